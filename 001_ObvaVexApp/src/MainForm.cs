/*
 * Runs the main window: it starts keyword searches through a search engine, shows the stored
 * company and e-mail records in a paged grid, and imports, exports, deletes or clears those
 * records. Button handlers read the form's controls, turn them into SQL filter strings or engine
 * settings, and pass them to the `*_Op` data classes or to an `ISearch` engine from `Router`.
 * While an engine runs, the `engine` or `engineFull` field is non-null; a 5-second timer keeps
 * reloading the grid, and the engine reports progress through `UpdateStatus` or
 * `UpdateFullSiteStatus`. Those callbacks clear the field and re-enable the submit button when the
 * task finishes or is stopped. The paging fields `_curPage`, `_pageCount` and `_recordCount` are
 * shared by the page buttons and `LoadEmailList`, which must run after every change to them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Data.SQLite;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

using Halo.UI.Forms;

using ObvaVex.Config;
using ObvaVex.Config.User;
using ObvaVex.Config.Sys;
using ObvaVex.Spider;
using ObvaVex.Spider.Interface;
using ObvaVex.Helper;
using ObvaVex.Logincomp;


namespace ObvaVex.App
{
    public partial class MainForm : GeneralForm
    {
        /// <summary>
        /// Total number of pages returned by `FindByPager` on the last load. `Btn_Page4` jumps to
        /// this page, and `LoadEmailList` compares `_curPage` with it to disable the next and last
        /// buttons.
        /// </summary>
        private int _pageCount;

        /// <summary>
        /// Number of rows per page passed to `FindByPager`.
        /// </summary>
        private int _pageSize = 30;

        /// <summary>
        /// Current page, counted from 1. The page buttons change it before calling `LoadEmailList`,
        /// which is the only code that reads it.
        /// </summary>
        private int _curPage = 1;

        /// <summary>
        /// Total matching record count, filled through the out parameter of `FindByPager` and shown
        /// in `label_RecordCount`.
        /// </summary>
        private int _recordCount;

        /// <summary>
        /// Engine for the keyword search. It is non-null from submit until `UpdateStatus` sees a
        /// finish or stop status, or until `btn_Set_Stop_Click` clears it. While it is non-null,
        /// `_timer_Tick` keeps refreshing the grid.
        /// </summary>
        private ISearch engine;

        /// <summary>
        /// Engine for the full-site crawl. It follows the same life cycle as `engine`, but is
        /// cleared by `UpdateFullSiteStatus`.
        /// </summary>
        private ISearch engineFull;

        /// <summary>
        /// Refresh timer created in `MainForm_Load` with a 5000 ms interval. It is separate from
        /// the designer's `timer1`, which fires every 1000 ms to trim memory.
        /// </summary>
        private Timer _timer;

        public MainForm()
        {
            // Designer controls must exist before the skin images, paint handlers and layout below
            // can touch them.
            InitializeComponent();
            // Loads button images from files under `Skin\Res`. `Image.FromFile` throws if a file
            // is missing, so a missing image stops the form from being built.
            ReadCtrlImage();
            ChangeSkin("azure");
            this.contentPanel.Paint += new PaintEventHandler(this.contentPanel_Paint);
            this.panel_Menu.Paint += new PaintEventHandler(this.panel_Menu_Paint);
            // Sizes the panels and grid columns from the current form size. Resizes repeat this
            // through `GeneralForm_Resized`.
            this.CalcuCtrlPos();
            // Without this, the grid would add a column for every field in the bound table. With
            // it, only the five designer columns appear, each bound by its `DataPropertyName`.
            this.GridView_List.AutoGenerateColumns = false;

            // The full-site tab is taken out of the tab control, so at startup only the
            // search-engine tab is shown.
            this.tabControl_SearchType.Controls.Remove(this.tabPage_FullSite);
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // The grid is reloaded only while at least one engine is running, so new results
            // appear every 5 seconds without reloading an idle list.
            if (engine != null || engineFull!=null)
            {
                LoadEmailList();
            }
        }

        private void btn_EmailClear_Click(object sender, EventArgs e)
        {
            // Clearing deletes every stored record, so it asks for a Yes/No confirmation first.
            if (MessageBox.Show("清空后无法恢复，是否继续清空?", "清空采集结果", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ClearEmails();
            }
        }

        private void btn_EmailDelete_Click(object sender, EventArgs e)
        {
            DeleteEmails();
        }

        private void btn_EmailFind_Click(object sender, EventArgs e)
        {
            // Reuses the first-page handler, so a new search always starts at page 1 with the
            // current key and order settings.
            Btn_Page1_Click(null, null);
        }
        private void btn_Full_Submit_Click(object sender, EventArgs e)
        {
            // Empties the status label so that text from an earlier run does not stay visible.
            this.label_Full_Status.Text = "";
            if (string.IsNullOrEmpty(this.txt_Full_Url.Text))
            {
                this.txt_Full_Url.Focus();
                MessageBox.Show("请输入网址");
                return;
            }
            // A URL containing `{0}` is a multi-page pattern and needs a page count. For example,
            // `list_{0}.html` with an empty page box is rejected here.
            if (this.txt_Full_Url.Text.Trim().IndexOf("{0}") >= 0 && string.IsNullOrEmpty(this.txt_Full_Page.Text))
            {
                this.txt_Full_Page.Focus();
                MessageBox.Show("搜索多页时，请输入总页数");
                return;
            }

            // The reverse rule: a page count with no `{0}` in the URL is rejected, so the two
            // inputs are either both used or both absent.
            if (this.txt_Full_Url.Text.Trim().IndexOf("{0}") == -1 && !string.IsNullOrEmpty(this.txt_Full_Page.Text))
            {
                this.txt_Full_Page.Focus();
                MessageBox.Show("您输入了总页数，但是Url中未包含{0}");
                return;
            }

            // Builds one e-mail "contains" filter rule from each comma-separated entry in the
            // full-site exclusion box, with full-width commas first turned into ASCII ones.
            List<FilterRule> filters = new List<FilterRule>();
            if (!string.IsNullOrEmpty(this.txt_Full_Except.Text))
            {
                char[] separator = new char[] { ',' };
                foreach (string word in this.txt_Full_Except.Text.Trim().Replace("，", ",").Split(separator))
                {
                    filters.Add(new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, word.Trim()));
                }
            }
            Encoding encoding = Encoding.UTF8;
            // A new full-site engine is created on every submit. The URL and page count go to
            // `CombineSearchUrl`, and `Init` receives the trimmed URL, the filters and
            // `UpdateFullSiteStatus` as its progress callback.
            this.engineFull = Router.InitEngine(EngineType.FullSite);
            this.engineFull.CombineSearchUrl(this.txt_Full_Url.Text, this.txt_Full_Page.Text, null, null, null, null, null, encoding);
            this.engineFull.Init(this.txt_Full_Url.Text.Trim(), filters, null, encoding, true, new SearchHandler.EngineTaskDelegate(this.UpdateFullSiteStatus));
            // The submit button stays disabled and shows its "down" image until
            // `UpdateFullSiteStatus` or Stop re-enables it.
            this.btn_Full_Submit.Enabled = false;
            this.ChangeButtonSkin(this.btn_Full_Submit, false, null);
        }
        private void Btn_Page1_Click(object sender, EventArgs e)
        {
            // Jumps to page 1. `LoadEmailList` then recomputes `_pageCount` and the button states.
            this._curPage = 1;
            LoadEmailList();
        }

        private void Btn_Page2_Click(object sender, EventArgs e)
        {
            // No bounds check is made here. `LoadEmailList` disables this button when `_curPage`
            // is 1 or less, which keeps the page from going below 1 through the UI.
            this._curPage--;
            LoadEmailList();
        }

        private void Btn_Page3_Click(object sender, EventArgs e)
        {
            // No bounds check is made here either. `LoadEmailList` disables this button once
            // `_curPage` reaches the page count.
            this._curPage++;
            LoadEmailList();
        }

        private void Btn_Page4_Click(object sender, EventArgs e)
        {
            // Uses the page count from the previous load. If that count was 0, `_curPage` becomes
            // 0, but the button is disabled in that case.
            this._curPage = this._pageCount;
            LoadEmailList();
        }



        private void btn_Set_Stop_Click(object sender, EventArgs e)
        {
            // Stops whichever engines are running, passing the same callback each one was started
            // with.
            if (this.engine != null)
            {
                try
                {
                    this.engine.StopTask(new SearchHandler.EngineTaskDelegate(this.UpdateStatus));
                    // Clearing the field before the engine's final status arrives makes
                    // `UpdateStatus` ignore any later reports. That is why the button reset is
                    // done here instead.
                    this.engine = null;
                    this.btn_Set_Submit.Enabled = true;
                    this.chkFastSpeed.Enabled = true;
                    this.ChangeButtonSkin(this.btn_Set_Submit, true, null);
                }
                catch
                {
                }
            }

            if (this.engineFull != null)
            {
                try
                {
                    this.engineFull.StopTask(new SearchHandler.EngineTaskDelegate(this.UpdateFullSiteStatus));
                    this.engineFull = null;
                    this.btn_Full_Submit.Enabled = true;
                    this.ChangeButtonSkin(this.btn_Full_Submit, true, null);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The checks run in order (engine, then country, then keyword) and show one message for
        /// the first missing input. The placeholder text `请输入关键字` counts as an empty keyword.
        /// </summary>
        private void btn_Submit_Click(object sender, EventArgs e)
        {
            this.label1.Text = "";
            if (string.IsNullOrEmpty(this.combo_Set_Engine.Text))
            {
                MessageBox.Show("请选择搜索引擎", "输入");
            }
            else if (string.IsNullOrEmpty(this.combo_Set_Nation.Text))
            {
                MessageBox.Show("请选择搜索引擎的国家", "输入");
            }
            else if (string.IsNullOrEmpty(this.txt_Set_Keyword.Text) || (this.txt_Set_Keyword.Text.Trim() == "请输入关键字"))
            {
                MessageBox.Show("请填写搜索关键词", "输入");
            }
            else
            {
                // Saves the keyword to `QuickSys.config` before the search starts, so `ReadUser`
                // can restore it next time.
                this.ProcessLUser();
                try
                {
                    // The text " mail" is appended to the user's keyword inside `StartSearch`. An
                    // exception while starting the search drops the engine and is shown.
                    this.StartSearch(" mail");
                }
                catch (Exception exception)
                {
                    this.engine = null;
                    MessageBox.Show(exception.Message, "异常");
                }
            }
        }

        /// <summary>
        /// Lays out the panels, the menu buttons and the grid column widths from the form's current
        /// size and the frame parts of `GeneralForm`.
        /// </summary>
        private void CalcuCtrlPos()
        {
            // The menu spans the inner width, which is the form width minus the left and right
            // frame parts.
            this.panel_Menu.Width = (base.Width - base.CenterLeft.Width) - base.CenterRight.Width;
            Point leftLocation = this.panel_Left.Location;
            leftLocation.Y = this.panel_Menu.Location.Y + this.panel_Menu.Height;
            this.panel_Left.Location = leftLocation;
            Point rightLocation = this.panel_Right.Location;
            rightLocation.Y = this.panel_Menu.Location.Y + this.panel_Menu.Height;
            this.panel_Right.Location = rightLocation;
            // The left panel fills the height between the top and bottom frame parts, below the
            // menu, with 3 pixels to spare. The right panel is given the same height.
            this.panel_Left.Height = ((base.Height - base.TopMiddle.Height) - base.BottomMiddle.Height) - this.panel_Menu.Height - 3;
            this.panel_Right.Height = this.panel_Left.Height;
            // The right panel takes the remaining inner width after the left panel, less 18
            // pixels.
            this.panel_Right.Width = (((base.Width - base.CenterLeft.Width) - base.CenterRight.Width) - this.panel_Left.Width) - 18;
            Point advancedLocation = this.groupBox_Advanced.Location;
            // The advanced-settings group stretches from its own top to 2 pixels above the bottom
            // of the left panel.
            this.groupBox_Advanced.Height = (this.panel_Left.Height - advancedLocation.Y) - 2;
            Point sendLocation = this.panel_Menu.Location;
            // Menu buttons are placed right to left. The first sits at menu width − 50 − 42, and
            // each label sits 5 pixels left of its button. With a menu width of 958, this gives
            // `Ibtn_EmailSend` X = 866 and its label X = 861.
            sendLocation.X = (this.panel_Menu.Width - 50) - 42;
            sendLocation.Y = this.Ibtn_EmailSend.Location.Y;
            this.Ibtn_EmailSend.Location = sendLocation;
            sendLocation.X -= 5;
            sendLocation.Y = this.label_EmailSend.Location.Y;
            this.label_EmailSend.Location = sendLocation;
            // Each next button goes 45 + 42 = 87 pixels left of the previous label's X. Continuing
            // the 958 example gives 774 (import), 682 (settings), 590 (export text), 498 (export
            // Excel) and 406 (translate).
            Point importLocation = new Point(((sendLocation.X - 45) - 42), this.Ibtn_ImportXls.Location.Y);
            this.Ibtn_ImportXls.Location = importLocation;
            importLocation.X -= 5;
            importLocation.Y = this.label_ImportXls.Location.Y;
            this.label_ImportXls.Location = importLocation;
            Point settingLocation = new Point(((importLocation.X - 45) - 42), this.Ibtn_EmailSetting.Location.Y);
            this.Ibtn_EmailSetting.Location = settingLocation;
            settingLocation.X -= 5;
            settingLocation.Y = this.label_EmailSend.Location.Y;
            this.label_EmailSetting.Location = settingLocation;
            Point exportTxtLocation = new Point(((settingLocation.X - 45) - 42), this.Ibtn_ExportTxt.Location.Y);
            this.Ibtn_ExportTxt.Location = exportTxtLocation;
            exportTxtLocation.X -= 5;
            exportTxtLocation.Y = this.label_ExportXls.Location.Y;
            this.label_ExportTxt.Location = exportTxtLocation;
            Point exportXlsLocation = new Point(((exportTxtLocation.X - 45) - 42), this.Ibtn_ExportXls.Location.Y);
            this.Ibtn_ExportXls.Location = exportXlsLocation;
            exportXlsLocation.X -= 5;
            exportXlsLocation.Y = this.label_ExportXls.Location.Y;
            this.label_ExportXls.Location = exportXlsLocation;
            Point translateLocation = new Point(((exportXlsLocation.X - 45) - 42), this.Ibtn_ExportXls.Location.Y);
            // Unlike the other labels, the translate label keeps the button's X with no 5-pixel
            // shift.
            this.Ibtn_Translate.Location = translateLocation;
            translateLocation.Y = this.label_Translate.Location.Y;
            this.label_Translate.Location = translateLocation;
            int listWidth = this.panel_Right_List.Width;
            // Column widths are 5%, 30%, 35% and 30% of the list panel width. For a width of 744
            // they come to 37, 223, 260 and 223, after `Convert.ToInt32` rounds to the nearest
            // integer.
            this.CbxColumn.Width = Convert.ToInt32(listWidth * 0.05);
            this.CompanyName.Width = Convert.ToInt32(listWidth * 0.3);
            this.Emails.Width = Convert.ToInt32(listWidth * 0.35);
            this.WebSiteUrl.Width = Convert.ToInt32(listWidth * 0.3);
        }

        /// <summary>
        /// Swaps the button's image between `&lt;name&gt;Normal.bmp` (enabled look) and
        /// `&lt;name&gt;Down.bmp` (busy look) under `Skin\Res`. A null or empty name defaults to
        /// `SearchBtn`, so `(btn, false, null)` loads `Skin\Res\SearchBtnDown.bmp`.
        /// </summary>
        private void ChangeButtonSkin(Halo.UI.Controls.Button btn, bool enabled, string imgname)
        {
            if (string.IsNullOrEmpty(imgname))
            {
                imgname = "SearchBtn";
            }
            // The replaced image is disposed, which also releases its file.
            Image oldImage = btn.BackgroundImage;
            if (enabled)
            {
                btn.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/" + imgname + "Normal.bmp")) as Bitmap;
                btn.NormalImage = btn.BackgroundImage;
            }
            else
            {
                btn.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/" + imgname + "Down.bmp")) as Bitmap;
                btn.NormalImage = btn.BackgroundImage;
            }
            if (oldImage != null) oldImage.Dispose();
        }

        private void ClearEmails()
        {
            // Deletes all stored records through the always-true filter `1=1`. An error is shown,
            // and the grid is then reloaded from page 1.
            Customes_Op op = new Customes_Op();
            try
            {
                op.DeleteLines("1=1");
            }
            catch
            {
                MessageBox.Show("清空失败");
            }
            btn_EmailFind_Click(null, null);
        }

        private void combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combos use `OwnerDrawFixed`, so each item is drawn here. Index −1 arrives for an
            // empty combo and is skipped. Every item must be a `ComboBoxItem`, or the cast throws.
            if (e.Index != -1)
            {
                ComboBox box = (ComboBox) sender;
                e.DrawBackground();
                ComboBoxItem item = (ComboBoxItem)box.Items[e.Index];
                e.Graphics.DrawString(item.Text, e.Font, Brushes.Black, e.Bounds);
                e.DrawFocusRectangle();
            }
        }

        private void combo_Set_Engine_SelectedValueChanged(object sender, EventArgs e)
        {
            // Fills the country list for the selected engine. This also runs when `InitSysSetting`
            // selects the first engine.
            this.GetNationsByEngine();
           
        }

        private void combo_Set_Nation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the country changes, the language combo is moved to that country's default
            // language, looked up by the country's English name.
            ComboBoxItem item = (ComboBoxItem)combo_Set_Nation.SelectedItem;
            Nation_Op op = new Nation_Op();
            DataTable table = op.Find("NameEn='" + item.Value + "'", null);
            if (table.Rows.Count > 0)
            {
                Nation nation = op.ConvertToObject(table.Rows[0]);
                // Selects the first language item whose value equals `Nation.Language`. If none
                // matches, or the country row is not found, the language selection is left as it
                // was.
                for (int i = 0; i < combo_Set_Language.Items.Count; i++)
                {
                    ComboBoxItem item2 = (ComboBoxItem)combo_Set_Language.Items[i];
                    if (item2.Value.ToString() == nation.Language)
                    {
                        combo_Set_Language.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void contentPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a border in one colour with left 2, top 0, right 2 and bottom 3 pixels, which
            // leaves the top edge open below the title area.
            Color selectedBorderColor = Color.FromArgb(113, 157, 206);
            ControlPaint.DrawBorder(e.Graphics, contentPanel.ClientRectangle,
                selectedBorderColor, 2, ButtonBorderStyle.Solid,
                selectedBorderColor, 0, ButtonBorderStyle.Solid,
                selectedBorderColor, 2, ButtonBorderStyle.Solid,
                selectedBorderColor,
                3,
                ButtonBorderStyle.Solid);
        }

        private void DeleteEmails()
        {
            // Builds a comma-separated list of record Ids from the rows whose checkbox cell
            // (column 0) is true. A null or `DBNull` cell counts as unchecked.
            string str = "";
            for (int i = 0; i < this.GridView_List.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell) this.GridView_List.Rows[i].Cells[0];
                if ((cell.Value != null) && (cell.Value != DBNull.Value) && ((bool) cell.Value))
                {
                    // Cell 4 is the hidden `IdColumn`, which is bound to the `Id` field.
                    str = str + this.GridView_List.Rows[i].Cells[4].Value.ToString() + ",";
                }
            }
            char[] trimChars = new char[] { ',' };
            // Removes the trailing comma. For example, "3,8,12," becomes "3,8,12". An empty result
            // means no row was checked.
            str = str.Trim(trimChars);
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show("未选择任何行");
            }
            else if (MessageBox.Show("是否删除选中的行?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Produces `Id in (3,8,12)`. The Ids come from the bound data, not from user text.
                // After deleting, the grid reloads from page 1.
                string lineWhere = "Id in (" + str + ")";
                Customes_Op op = new Customes_Op();
                try
                {
                    op.DeleteLines(lineWhere);
                }
                catch
                {
                    MessageBox.Show("删除失败");
                }
                btn_EmailFind_Click(null, null);
            }
        }

        /// <summary>
        /// Exports every record that matches the current key, date and order settings (not only the
        /// visible page) to an `.xls` file chosen by the user.
        /// </summary>
        private void ExportEmails()
        {
            string fileName;
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Excel工作薄(*.xls)|*.xls";
            saveDialog.RestoreDirectory = true;
            fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Files/Xls");

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveDialog.FileName;
                Customes_Op op = new Customes_Op();
                // Builds the same WHERE text as `LoadEmailList`. Single quotes in the key are
                // doubled so they stay inside the SQL string literal. For example, O'Neil becomes
                // `O''Neil`.
                string lineWhere = "1=1 ";
                if (!string.IsNullOrEmpty(this.txt_EmailKey.Text))
                {
                    string key = this.txt_EmailKey.Text.Trim().Replace("'", "''");
                    lineWhere = lineWhere + " and (CompanyName like'%" + key + "%' or Emails like'%" + key + "%' or WebSiteUrl like'%" + key + "%')";
                }
                if (cbx_EmailDate.Checked)
                {
                    DateTime time = Convert.ToDateTime(this.datePicker_EmailDate.Text);
                    // Selects one whole day D: `AddTime` must be later than (D−1) 23:59:59 and
                    // earlier than (D+1) 00:00:00.
                    lineWhere = lineWhere + " and AddTime>'" + time.AddDays(-1.0).ToString( "yyyy-MM-dd") +
                                " 23:59:59' and AddTime<'" + time.AddDays(1.0).ToString("yyyy-MM-dd") + " 00:00:00'";
                }
                // The default order is newest first. Text in the sort combo that matches none of
                // the cases keeps this default, and the desc checkbox picks the direction for the
                // rest.
                string orderBy = "AddTime desc";
                if (!string.IsNullOrEmpty(this.combo_EmailOrder.Text))
                {
                    string direction = this.cbx_EmailOrderDesc.Checked ? " desc" : " asc";
                    string text = this.combo_EmailOrder.Text;
                    if (text != null)
                    {
                        if (!(text == "时间"))
                        {
                            if (text == "网址")
                            {
                                orderBy = "WebSiteUrl" + direction;
                            }
                            else if (text == "公司")
                            {
                                orderBy = "CompanyName" + direction;
                            }
                            else if (text == "邮箱")
                            {
                                orderBy = "Emails" + direction;
                            }
                            else if (text == "引擎")
                            {
                                orderBy = "FromEngine" + direction;
                            }
                        }
                        else
                        {
                            orderBy = "AddTime" + direction;
                        }
                    }
                }

                // `Find` returns all matching rows. Internal columns are then dropped, so the
                // sheet keeps only site, company and e-mails.
                DataTable dt = op.Find(lineWhere, orderBy);
                // The table name and the renamed columns below are the same sheet and column names
                // that `Ibtn_ImportXls_Click` selects from.
                dt.TableName = "公司名单";
                dt.Columns.Remove("Id");
                dt.Columns.Remove("Tels");
                dt.Columns.Remove("Address");
                dt.Columns.Remove("AddTime");
                dt.Columns.Remove("FromEngine");
                dt.Columns["WebSiteUrl"].ColumnName = "网址";
                dt.Columns["CompanyName"].ColumnName = "公司";
                dt.Columns["Emails"].ColumnName = "邮箱";

                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                // `XlsHelper.RenderXls` returns false on failure, and the user is then told to
                // check folder permissions.
                bool result = XlsHelper.RenderXls(ds, fileName);
                if (result)
                {
                    MessageBox.Show("导出成功，路径： " + fileName);
                    return;
                }
                else
                {
                    MessageBox.Show("导出失败，请检查文件夹权限 : " + fileName);
                }
            }
        }

        /// <summary>
        /// Writes every distinct e-mail address from all stored records, one per line, to a UTF-8
        /// text file. Key and date filters are not applied.
        /// </summary>
        private void ExportTxt()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "文本文档(*.txt)|*.txt";
            saveDialog.RestoreDirectory = true;
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Files/Txt");

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveDialog.FileName;
                List<string> list = new List<string>();
                Customes_Op op = new Customes_Op();
                // Passing null for both filter and order reads the whole table.
                DataTable table = op.Find(null, null);
                foreach (DataRow row in table.Rows)
                {
                    Customes customes = op.ConvertToObject(row);
                    if (!string.IsNullOrEmpty(customes.Emails))
                    {
                        char[] separator = new char[] { ',' };
                        foreach (string str in customes.Emails.Split(separator))
                        {
                            if (!(string.IsNullOrEmpty(str) || list.Contains(str.ToLower().Trim())))
                            {
                                list.Add(str.ToLower().Trim());
                            }
                        }
                    }
                }

                try
                {
                    // Any write error, such as a denied path, is caught and reported as an export
                    // failure.
                    File.WriteAllLines(fileName, list.ToArray(), Encoding.UTF8);
                    MessageBox.Show("导出成功，路径： " + fileName);
                }
                catch
                {
                    MessageBox.Show("导出失败，请检查文件夹权限 : " + fileName);
                }
            }
        }

        private void FixSomeBackground()
        {
            // Resets both tab pages to the panel background colour. It is called again on every
            // activation.
            this.tabPage_Engine.BackColor = Color.FromArgb(229, 238, 242);
            this.tabPage_FullSite.BackColor = Color.FromArgb(229, 238, 242);
        }

        public static void FlushMemory()
        {
            // Forces a full collection and then asks Windows to trim the process working set.
            // `timer1` calls this every second.
            GarbageCollect();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing −1 for both sizes to `SetProcessWorkingSetSize` asks Windows to remove
                // as many pages as possible from the working set. This call exists only on
                // NT-based platforms, hence the check.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        public static void GarbageCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The second collection reclaims objects released by the finalizers that ran during
            // `WaitForPendingFinalizers`.
            GC.Collect();
        }

        protected override void GeneralForm_Resized()
        {
            base.GeneralForm_Resized();
            // Recomputes the layout after the base class handles the resize. `ClientSizeChanged`
            // also routes here.
            this.CalcuCtrlPos();
        }

        /// <summary>
        /// 获取联系方式 URL
        /// </summary>
        /// <param name="html">网页html</param>
        /// <param name="contactConfig">联系方式关键字配置</param>
        /// <returns>联系方式页</returns>
        public string GetContactPageUrl(string html, List<SpideConfig> contactConfig)
        {
            string url = string.Empty;
            // Matches whole anchor tags. The `href` value may be in single quotes, double quotes
            // or unquoted. The pattern has only named groups, so `Groups[1]` is the `href` value.
            Regex aMailReg = new Regex(@"<a[^>]+href=\s*(?:'(?<href>[^']+)'|""(?<href>[^""]+)""|(?<href>[^>\s]+))\s*[^>]*>(?<text>.*?)</a>", RegexOptions.IgnoreCase);
            MatchCollection aHrefMC = aMailReg.Matches(html);
            if (aHrefMC.Count == 0)
            {
                return "";
            }
            // With no configured keywords, the fallback keyword "contact" is used, and the first
            // anchor whose markup contains it wins.
            if (contactConfig.Count == 0)
            {
                string contactWords = "contact";
                // The keyword is inserted into the pattern unescaped, so any regular-expression
                // characters in a configured keyword are read as pattern syntax.
                Regex contactReg = new Regex("<a.*?href=(.*)>(.|\\n|\\r\\n)*?" + contactWords + "(.|\n|\r\n)*?</a>", RegexOptions.IgnoreCase);
                for (int i = 0; i < aHrefMC.Count; i++)
                {
                    if (contactReg.IsMatch(aHrefMC[i].Value))
                    {
                        // Returns the `href` of the first matching anchor as written in the page,
                        // which may be relative.
                        return aHrefMC[i].Groups[1].Value;
                    }
                }
            }
            else
            {
                // Configs are tried in list order, and for each config the anchors are tried in
                // page order. The first config that matches any anchor decides the result. If
                // nothing matches, the result is the empty string.
                foreach (SpideConfig cfg in contactConfig)
                {
                    Regex contactReg = new Regex("<a.*?href=(.*)>(.|\\n|\\r\\n)*?" + cfg.Keywords + "(.|\n|\r\n)*?</a>", RegexOptions.IgnoreCase);
                    bool find = false;
                    for (int i = 0; i < aHrefMC.Count; i++)
                    {
                        if (contactReg.IsMatch(aHrefMC[i].Value))
                        {
                            url = aHrefMC[i].Groups[1].Value;
                            find = true;
                            break;
                        }
                    }
                    if (find)
                    {
                        return url;
                    }
                }
            }
            return url;
        }

        private string GetEmails(string html)
        {
            string tmpHtml = html;
            // Matching is done on a lowercased copy, so every returned address is lowercase.
            html = html.ToLower();//邮箱正则忽略大小写有bug，故转换成小字，匹配之后再还原大小写
            // Only the text from the first "mail" to 20 characters after the last "@" is searched.
            // If either is absent, the result is empty, and addresses before the first "mail" are
            // never found.
            int tmpPos = 0;
            int backposEnd = 0;
            //先找到含mail文字的pos
            tmpPos = html.IndexOf("mail");
            if (tmpPos < 0)
            {
                return "";
            }
            html = html.Substring(tmpPos);
            //再找到最后一个@，这是离个之后的字可能是邮箱
            backposEnd = html.LastIndexOf("@");
            if (backposEnd < 0)
            {
                return "";
            }
            // `Math.Min` keeps the cut inside the string when the last "@" is near the end.
            html = html.Substring(0, Math.Min(backposEnd + 20, html.Length));
            // Accepts either a name@domain address with a 2–4 letter or 1–3 digit last label, or
            // an address whose domain is a bracketed IPv4 prefix.
            Regex aMailReg = new Regex(@"([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)", RegexOptions.IgnoreCase);
            string emails = "";
            MatchCollection mc = aMailReg.Matches(html);
            foreach (Match match in mc)
            {
                emails = emails + ((emails.Length == 0) ? "" : ",") + match.Value;
            }
            html = tmpHtml;
            return emails;
        }

        private void GetNationsByEngine()
        {
            // The country list is rebuilt from scratch, so any previous country selection is lost.
            this.combo_Set_Nation.Items.Clear();
            if (!string.IsNullOrEmpty(this.combo_Set_Engine.Text))
            {
                ComboBoxItem item = (ComboBoxItem) this.combo_Set_Engine.SelectedItem;
                string str = item.Value.ToString();
                Nation_Op op = new Nation_Op();
                // Countries come from the `EngineNation` link table for the engine's English name
                // and are sorted by Chinese name. Each item shows `NameChs` and carries `NameEn`
                // as its value.
                foreach (DataRow row in op.Find("NameEn in (select NationName from EngineNation where EngineName='" + str + "')", "NameChs asc").Select("1=1", "NameChs asc"))
                {
                    Nation nation = op.ConvertToObject(row);
                    this.combo_Set_Nation.Items.Add(new ComboBoxItem(nation.NameChs, nation.NameEn));
                }
            }
        }

        private string GetTels(string html)
        {
            // Always returns the empty string.
            return "";
        }

        private void GridView_List_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid and its columns are read-only, so a click does not tick the checkbox by
            // itself. This handler toggles column 0 instead, treating null or `DBNull` as
            // unchecked.
            if (e.ColumnIndex == 0 && e.RowIndex > -1)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)this.GridView_List.Rows[e.RowIndex].Cells[0];
                if (cell.Value == null || DBNull.Value.Equals(cell.Value) || ((bool)cell.Value) == false)
                {
                    cell.Value = true;
                }
                else
                {
                    cell.Value = false;
                }
            }
        }

        private void GridView_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the site column opens that URL in `IEXPLORE.EXE`. Values of 5
            // characters or fewer are ignored, and launch errors are discarded.
            if (e.ColumnIndex == 1 && e.RowIndex > -1)
            {
                string strURL = this.GridView_List.Rows[e.RowIndex].Cells[1].Value.ToString();
                if (strURL.Length > 5)
                {
                    try
                    {
                        Process.Start("IEXPLORE.EXE", QuoteArgument(strURL));
                    }
                    catch
                    {
                    }
                }
            }
        }

        private static string QuoteArgument(string value)
        {
            // Builds one quoted command-line argument. Double quotes become `%22`, and trailing
            // backslashes are doubled so that the closing quote is not read as escaped.
            string quoted = value.Replace("\"", "%22");
            int end = quoted.Length;
            // Counts the trailing backslashes. For `a\b\\` the loop stops at index 3, so two more
            // backslashes are added, giving `"a\b\\\\"`.
            while (end > 0 && quoted[end - 1] == '\\')
            {
                end--;
            }
            return "\"" + quoted + new string('\\', quoted.Length - end) + "\"";
        }

        private void GridView_List_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex > -1)
            {
                try
                {
                    string str = this.GridView_List.Rows[e.RowIndex].Cells[3].Value.ToString();
                    if (string.IsNullOrEmpty(str))
                    {
                        str = "邮箱数 : 0";
                    }
                    else
                    {
                        char[] separator = new char[] { ',' };
                        str = "邮箱数 : " + str.Split(separator).Length + "\n" + str;
                    }
                    this.GridView_List.Rows[e.RowIndex].Cells[3].ToolTipText = str;
                }
                catch
                {
                }
            }
        }

        private void Ibtn_EmailSend_Click(object sender, EventArgs e)
        {
            // Opens the sending window modally, so the main form waits until it is closed.
            new EmailSendForm().ShowDialog();
        }

        private void Ibtn_EmailSetting_Click(object sender, EventArgs e)
        {
            new EmailSetForm().ShowDialog();
        }

        private void Ibtn_ExportTxt_Click(object sender, EventArgs e)
        {
            this.ExportTxt();
        }

        private void Ibtn_ExportXls_Click(object sender, EventArgs e)
        {
            this.ExportEmails();
        }

        /// <summary>
        /// Imports addresses from a user-chosen `.txt` or `.xls` file. The extension decides the
        /// path, and any extension containing "xls" takes the Excel path.
        /// </summary>
        private void Ibtn_ImportXls_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文档(*.txt)|*.txt|Excel工作薄(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (Path.GetExtension(fileName).ToLower().Contains("xls"))
                {
                    // Reads the Excel file through the Jet OLE DB provider. The sheet name and
                    // column names are the same ones that `ExportEmails` writes.
                    string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0'";
                    string selectString = "SELECT [公司],[网址],[邮箱] FROM [公司名单$]";

                    DataSet ds = new DataSet();
                    SQLiteHelper sqlHelper = new SQLiteHelper(DbConn.QCUserDbConnection);
                    sqlHelper.SetConn();

                    try
                    {
                        OleDbCommand command = new OleDbCommand(selectString, new OleDbConnection(connectionString));
                        new OleDbDataAdapter(command).Fill(ds, "Emails");

                        if (ds.Tables.Count != 0 && ds.Tables[0].Rows.Count != 0)
                        {
                            DataTable Table = ds.Tables[0];

                            sqlHelper.OpenConn();
                            // Builds one parameterized INSERT per sheet row. Empty cells become
                            // empty strings through `TransNull`, and every row gets the current
                            // time.
                            SQLiteCommand[] commands = new SQLiteCommand[Table.Rows.Count];
                            for (int i = 0; i < Table.Rows.Count; i++)
                            {
                                DataRow dr = Table.Rows[i];
                                string emails = this.TransNull(dr["邮箱"]);
                                string sql = "INSERT INTO Customes(CompanyName,WebSiteUrl,Emails,AddTime) VALUES(@CompanyName,@WebSiteUrl,@Emails,@AddTime)";

                                commands[i] = sqlHelper.BuildSqlCommand(sql, CommandType.Text);
                                commands[i].Parameters.AddWithValue("@CompanyName", this.TransNull(dr["公司"]));
                                commands[i].Parameters.AddWithValue("@WebSiteUrl", this.TransNull(dr["网址"]));
                                commands[i].Parameters.AddWithValue("@Emails", emails);
                                commands[i].Parameters.AddWithValue("@AddTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            }

                            // All inserts are handed to `ExecuteTransaction` together. The grid is
                            // refreshed only after they have run.
                            sqlHelper.ExecuteTransaction(commands, false);
                            sqlHelper.CloseConn();

                            LoadEmailList();
                            MessageBox.Show("导入邮箱成功");


                        }
                    }
                    catch
                    {
                        MessageBox.Show("导入邮箱失败");
                    }
                    finally
                    {
                        // The connection is closed in every case. This repeats the close after the
                        // transaction on the success path.
                        sqlHelper.CloseConn();
                    }
                }
                else
                {
                    try
                    {
                        List<string> list = new List<string>();
                        // Text files are read with the system default code page. Every non-empty
                        // line is trimmed and treated as one address.
                        string[] lines = File.ReadAllLines(fileName, Encoding.Default);
                        foreach (string line in lines)
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                list.Add(line.Trim());
                            }
                        }
                        // Duplicates are removed by `CommonHelper.RemoveDoubleEmail` before the
                        // addresses are joined with commas.
                        list = CommonHelper.RemoveDoubleEmail(list);
                        string emails = "";
                        foreach (string email in list)
                        {
                            if (emails == "")
                            {
                                emails = emails + email;
                            }
                            else
                            {
                                emails = emails + "," + email;
                            }
                        }
                        Customes customes = new Customes();
                        // The whole text file becomes a single record. Its site field is `Import_`
                        // followed by the current tick count, which distinguishes one import from
                        // the next.
                        customes.WebSiteUrl = "Import_" + DateTime.Now.Ticks;
                        customes.AddTime = DateTime.Now;
                        customes.Emails = emails;
                        // `InsertObject` must return 1 for success. An exception on the text
                        // path is reported as a failed import too.
                        if (new Customes_Op().InsertObject(customes) == 1)
                        {
                            this.LoadEmailList();
                            MessageBox.Show("导入邮箱成功");
                        }
                        else
                        {
                            MessageBox.Show("导入邮箱失败");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("导入邮箱失败");
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same Excel and text import as `Ibtn_ImportXls_Click`, reading the e-mail
        /// cell directly in the parameter call.
        /// </summary>
        private void Ibtn_ImportXls_Clickbak(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文档(*.txt)|*.txt|Excel工作薄(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (Path.GetExtension(fileName).ToLower().Contains("xls"))
                {
                    string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0'";
                    string selectString = "SELECT [公司],[网址],[邮箱] FROM [公司名单$]";

                    DataSet ds = new DataSet();
                    SQLiteHelper sqlHelper = new SQLiteHelper(DbConn.QCUserDbConnection);
                    sqlHelper.SetConn();

                    try
                    {
                        OleDbCommand command = new OleDbCommand(selectString, new OleDbConnection(connectionString));
                        new OleDbDataAdapter(command).Fill(ds, "Emails");

                        if (ds.Tables.Count != 0 && ds.Tables[0].Rows.Count != 0)
                        {
                            DataTable Table = ds.Tables[0];

                            sqlHelper.OpenConn();
                            SQLiteCommand[] commands = new SQLiteCommand[Table.Rows.Count];
                            for (int i = 0; i < Table.Rows.Count; i++)
                            {
                                DataRow dr = Table.Rows[i];
                                string sql = "INSERT INTO Customes(CompanyName,WebSiteUrl,Emails,AddTime) VALUES(@CompanyName,@WebSiteUrl,@Emails,@AddTime)";

                                commands[i] = sqlHelper.BuildSqlCommand(sql, CommandType.Text);
                                commands[i].Parameters.AddWithValue("@CompanyName", this.TransNull(dr["公司"]));
                                commands[i].Parameters.AddWithValue("@WebSiteUrl", this.TransNull(dr["网址"]));
                                commands[i].Parameters.AddWithValue("@Emails", this.TransNull(dr["邮箱"]));
                                commands[i].Parameters.AddWithValue("@AddTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            }

                            sqlHelper.ExecuteTransaction(commands, false);
                            sqlHelper.CloseConn();

                            LoadEmailList();
                            MessageBox.Show("导入邮箱成功");


                        }
                    }
                    catch
                    {
                        MessageBox.Show("导入邮箱失败");
                    }
                    finally
                    {
                        sqlHelper.CloseConn();
                    }
                }
                else
                {
                    try
                    {
                        List<string> list = new List<string>();
                        string[] lines = File.ReadAllLines(fileName, Encoding.Default);
                        foreach (string line in lines)
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                list.Add(line.Trim());
                            }
                        }
                        list = CommonHelper.RemoveDoubleEmail(list);
                        string emails = "";
                        foreach (string email in list)
                        {
                            if (emails == "")
                            {
                                emails = emails + email;
                            }
                            else
                            {
                                emails = emails + "," + email;
                            }
                        }
                        Customes customes = new Customes();
                        customes.WebSiteUrl = "Import_" + DateTime.Now.Ticks;
                        customes.AddTime = DateTime.Now;
                        customes.Emails = emails;
                        if (new Customes_Op().InsertObject(customes) == 1)
                        {
                            this.LoadEmailList();
                            MessageBox.Show("导入邮箱成功");
                        }
                        else
                        {
                            MessageBox.Show("导入邮箱失败");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("导入邮箱失败");
                    }
                }
            }
        }

        private void Ibtn_Translate_Click(object sender, EventArgs e)
        {
            // Setting `Owner` keeps the translation window tied to the main form while it is shown
            // modally.
            TransForm form = new TransForm();
            form.Owner = this;
            form.ShowDialog();
        }

        private void InitSysSetting()
        {
            // Fills the engine, language and advanced-country combos from the configuration
            // tables, sorted by Chinese name, then restores the saved keyword.
            Engine_Op engineOp = new Engine_Op();
            DataTable table = engineOp.Find(null, "NameChs asc");
            DataRow[] rowArray = table.Select("1=1", "NameChs asc");
            foreach (DataRow row in rowArray)
            {
                Engine engineConfig = engineOp.ConvertToObject(row);
                this.combo_Set_Engine.Items.Add(new ComboBoxItem(engineConfig.NameChs, engineConfig.NameEn));
            }
            if (table.Rows.Count > 0)
            {
                // Selecting the first engine raises `SelectedValueChanged`, which fills the
                // country combo through `GetNationsByEngine`.
                this.combo_Set_Engine.SelectedIndex = 0;
            }
            Language_Op languageOp = new Language_Op();
            rowArray = languageOp.Find(null, "ChsName asc").Select("1=1", "ChsName asc");
            foreach (DataRow row in rowArray)
            {
                Language language = languageOp.ConvertToObject(row);
                this.combo_Set_Language.Items.Add(new ComboBoxItem(language.ChsName, language.LangName));
            }
            // English is inserted at index 0 and then the blank item is inserted at index 0, so
            // the final order is blank, English, then the table's languages.
            this.combo_Set_Language.Items.Insert(0, new ComboBoxItem("英语", "en"));
            this.combo_Set_Language.Items.Insert(0, new ComboBoxItem("", ""));
            Nation_Op nationOp = new Nation_Op();
            rowArray = nationOp.Find(null, "NameChs asc").Select("1=1", "NameChs asc");
            foreach (DataRow row in rowArray)
            {
                Nation nation = nationOp.ConvertToObject(row);
                this.combo_SetAdv_Nation.Items.Add(new ComboBoxItem(nation.NameChs, nation.NameEn));
            }
            this.ReadUser();
        }

        private void LoadEmailList()
        {
            // Loads one page of records into the grid, using the key, date and order settings and
            // the `_curPage` and `_pageSize` fields.
            int pageCount = 0;
            string lineWhere = "1=1 ";
            if (!string.IsNullOrEmpty(this.txt_EmailKey.Text))
            {
                // Doubling single quotes keeps user text inside the SQL literal. The key is
                // matched with LIKE against company, e-mails and site.
                string key = this.txt_EmailKey.Text.Trim().Replace("'", "''");
                lineWhere = lineWhere + " and (CompanyName like'%" + key + "%' or Emails like'%" + key + "%' or WebSiteUrl like'%" + key + "%')";
            }
            if (cbx_EmailDate.Checked)
            {
                // The date box is read through its `yyyy-MM-dd` text. The filter keeps rows added
                // on that one day D.
                DateTime time = Convert.ToDateTime(this.datePicker_EmailDate.Text);
                lineWhere = lineWhere + " and AddTime>'" + time.AddDays(-1.0).ToString("yyyy-MM-dd") +
                            " 23:59:59' and AddTime<'" + time.AddDays(1.0).ToString("yyyy-MM-dd") + " 00:00:00'";
            }
            string orderBy = "AddTime desc";
            if (!string.IsNullOrEmpty(this.combo_EmailOrder.Text))
            {
                string direction = this.cbx_EmailOrderDesc.Checked ? " desc" : " asc";
                string text = this.combo_EmailOrder.Text;
                if (text != null)
                {
                    if (!(text == "时间"))
                    {
                        if (text == "网址")
                        {
                            orderBy = "WebSiteUrl" + direction;
                        }
                        else if (text == "公司")
                        {
                            orderBy = "CompanyName" + direction;
                        }
                        else if (text == "邮箱")
                        {
                            orderBy = "Emails" + direction;
                        }
                        else if (text == "引擎")
                        {
                            orderBy = "FromEngine" + direction;
                        }
                    }
                    else
                    {
                        orderBy = "AddTime" + direction;
                    }
                }
            }

            // `FindByPager` returns the rows for the page and sets `_recordCount` and the page
            // count through out parameters.
            DataTable table = new Customes_Op().FindByPager(this._curPage, this._pageSize, lineWhere, orderBy, out this._recordCount, out pageCount);
            this.GridView_List.DataSource = table;
            this._pageCount = pageCount;
            // All four buttons are first disabled and then enabled according to the page count and
            // position. With one page, only "first" stays on until the position checks below.
            this.Btn_Page1.Enabled = false;
            this.Btn_Page2.Enabled = false;
            this.Btn_Page3.Enabled = false;
            this.Btn_Page4.Enabled = false;
            if (this._pageCount == 1)
            {
                this.Btn_Page1.Enabled = true;
            }
            if (this._pageCount > 1)
            {
                this.Btn_Page1.Enabled = true;
                this.Btn_Page2.Enabled = true;
                this.Btn_Page3.Enabled = true;
                this.Btn_Page4.Enabled = true;
            }
            // Example with 3 pages: on page 1, "first" and "previous" are off; on page 3, "next"
            // and "last" are off; on page 2, all four are on.
            if (this._curPage <= 1)
            {
                this.Btn_Page1.Enabled = false;
                this.Btn_Page2.Enabled = false;
            }
            // This compares against the local page count. With 0 pages (no records), page 1 ≥ 0,
            // so "next" and "last" are off too.
            if (this._curPage >= pageCount)
            {
                this.Btn_Page3.Enabled = false;
                this.Btn_Page4.Enabled = false;
            }
            // Shown as "current / total". With no records this reads "1 / 0".
            this.label_PageIndex.Text = this._curPage.ToString() + " / " + this._pageCount.ToString();
            this.label_RecordCount.Text = this._recordCount.ToString();
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Reapplies the tab background every time the window is activated.
            this.FixSomeBackground();
        }

        private void MainForm_ClientSizeChanged(object sender, EventArgs e)
        {
            this.GeneralForm_Resized();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // `Environment.Exit(0)` ends the process even if other threads are still running.
                // Errors are discarded.
                Application.Exit();
                Environment.Exit(0);
            }
            catch
            {
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Combos must be filled before the first list load. `ReadUser` inside it may throw if
            // `QuickSys.config` is missing, and that exception is not caught here.
            this.InitSysSetting();
            this.LoadEmailList();


            // Hides the owner form, if one was set, once the main window has loaded.
            if (this.Owner != null)
            {
                this.Owner.Visible = false;
            }


            // In the normal window state, the form is set to 980 wide when the working area is
            // wider than 1024 pixels, and 698 high when the working area is taller than
            // 700. Otherwise the current size is kept.
            if (this.WindowState == FormWindowState.Normal)
            {
                int width = base.Width;
                int height = base.Height;
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                if (workingArea.Height > 700)
                {
                    height = 698;
                }
                if (Screen.PrimaryScreen.WorkingArea.Width > 1024)
                {
                    width = 980;
                }
                base.Size = new Size(width, height);
            }
            if (base.WindowState != FormWindowState.Minimized)
            {
                this.FixSomeBackground();
            }

            // Starts the 5-second refresh timer, which reloads the grid only while an engine is
            // running.
            this._timer = new Timer();
            this._timer.Interval = 5000;
            this._timer.Tick += new EventHandler(this._timer_Tick);
            this._timer.Start();

            // Loads the banner page into the bottom web browser. Errors are discarded.
            LoadAd();
        }

        private void panel_Left_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel border in a light colour on the left, top and bottom, with a darker
            // right edge.
            ControlPaint.DrawBorder(e.Graphics, this.panel_Left.ClientRectangle, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid, Color.FromArgb(157, 175, 195), 1, ButtonBorderStyle.Solid, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid);
        }

        private void panel_Menu_Paint(object sender, PaintEventArgs e)
        {
            // Only the bottom edge gets a width, so a single 3-pixel line is drawn under the menu.
            Color selectedBorderColor = Color.FromArgb(113, 157, 206);
            ControlPaint.DrawBorder(e.Graphics, this.panel_Menu.ClientRectangle,
            selectedBorderColor, 0, ButtonBorderStyle.Solid,
            selectedBorderColor, 0, ButtonBorderStyle.Solid,
            selectedBorderColor, 0, ButtonBorderStyle.Solid,
            selectedBorderColor,
            3,
            ButtonBorderStyle.Solid);
        }

        private void panel_Right_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel border in the same light colour on all four sides.
            ControlPaint.DrawBorder(e.Graphics, this.panel_Right.ClientRectangle, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid, Color.FromArgb(237, 238, 240), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Stores the keyword as the third `|`-separated field of the last node's text in
        /// `QuickSys.config`, keeping the first two fields. Any error is discarded.
        /// </summary>
        private void ProcessLUser()
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(Path.Combine(Environment.CurrentDirectory, "QuickSys.config"));
                // Examples: empty text becomes "||kw", "a|b|old" becomes "a|b|kw", and "a" becomes
                // "a||kw". Fields after the third are dropped.
                string innerText = document.LastChild.InnerText;
                if (string.IsNullOrEmpty(innerText))
                {
                    document.LastChild.InnerText = "||" + this.txt_Set_Keyword.Text.Trim();
                }
                else
                {
                    char[] separator = new char[] { '|' };
                    string[] fields = innerText.Split(separator);
                    string newText = "";
                    if (fields.Length > 0)
                    {
                        newText = newText + fields[0] + "|";
                    }
                    else
                    {
                        newText = newText + "|";
                    }
                    if (fields.Length > 1)
                    {
                        newText = newText + fields[1] + "|";
                    }
                    else
                    {
                        newText = newText + "|";
                    }
                    newText = newText + this.txt_Set_Keyword.Text.Trim();
                    document.LastChild.InnerText = newText;
                }
                document.Save(Path.Combine(Environment.CurrentDirectory, "QuickSys.config"));
            }
            catch
            {
            }
        }

        private void ReadCtrlImage()
        {
            // Each menu button uses the same image for normal and pressed states, with a second
            // "2" file for hover. The search buttons use separate Normal, Move and Down bitmaps,
            // which `ChangeButtonSkin` swaps later.
            this.Ibtn_EmailSetting.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/MailSet.png")) as Bitmap;
            this.Ibtn_EmailSetting.NormalImage = this.Ibtn_EmailSetting.BackgroundImage;
            this.Ibtn_EmailSetting.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/MailSet2.png")) as Bitmap;
            this.Ibtn_EmailSetting.DownImage = this.Ibtn_EmailSetting.BackgroundImage;
            this.Ibtn_EmailSend.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/post.png")) as Bitmap;
            this.Ibtn_EmailSend.NormalImage = this.Ibtn_EmailSend.BackgroundImage;
            this.Ibtn_EmailSend.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/post2.png")) as Bitmap;
            this.Ibtn_EmailSend.DownImage = this.Ibtn_EmailSend.BackgroundImage;
            this.Ibtn_ExportXls.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/ExportXls.png")) as Bitmap;
            this.Ibtn_ExportXls.NormalImage = this.Ibtn_ExportXls.BackgroundImage;
            this.Ibtn_ExportXls.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/ExportXls2.png")) as Bitmap;
            this.Ibtn_ExportXls.DownImage = this.Ibtn_ExportXls.BackgroundImage;
            this.Ibtn_ExportTxt.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/ExportTxt.png")) as Bitmap;
            this.Ibtn_ExportTxt.NormalImage = this.Ibtn_ExportTxt.BackgroundImage;
            this.Ibtn_ExportTxt.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/ExportTxt2.png")) as Bitmap;
            this.Ibtn_ExportTxt.DownImage = this.Ibtn_ExportTxt.BackgroundImage;
            this.Ibtn_ImportXls.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/ImportXls.png")) as Bitmap;
            this.Ibtn_ImportXls.NormalImage = this.Ibtn_ImportXls.BackgroundImage;
            this.Ibtn_ImportXls.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/ImportXls2.png")) as Bitmap;
            this.Ibtn_ImportXls.DownImage = this.Ibtn_ImportXls.BackgroundImage;
            this.Ibtn_Translate.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/yi.png")) as Bitmap;
            this.Ibtn_Translate.NormalImage = this.Ibtn_Translate.BackgroundImage;
            this.Ibtn_Translate.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/yi2.png")) as Bitmap;
            this.Ibtn_Translate.DownImage = this.Ibtn_Translate.BackgroundImage;
            this.btn_Set_Submit.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/SearchBtnNormal.bmp")) as Bitmap;
            this.btn_Set_Submit.NormalImage = this.btn_Set_Submit.BackgroundImage;
            this.btn_Set_Submit.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/SearchBtnMove.bmp")) as Bitmap;
            this.btn_Set_Submit.DownImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/SearchBtnDown.bmp")) as Bitmap;
            this.btn_Full_Submit.BackgroundImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/SearchBtnNormal.bmp")) as Bitmap;
            this.btn_Full_Submit.NormalImage = this.btn_Full_Submit.BackgroundImage;
            this.btn_Full_Submit.MoveImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/SearchBtnMove.bmp")) as Bitmap;
            this.btn_Full_Submit.DownImage = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/SearchBtnDown.bmp")) as Bitmap;
            this.pictureBox_Logo.Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, @"Skin/Res/Logo.png")) as Bitmap;
            // Sets the placeholder text. The Enter and Leave handlers and the submit check all
            // compare against this same string.
            this.txt_Set_Keyword.Text = "请输入关键字";
        }

        private void ReadUser()
        {
            // Reads back the keyword saved by `ProcessLUser`. The third `|`-separated field is
            // used only when at least three fields exist.
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(Environment.CurrentDirectory, "QuickSys.config"));
            string innerText = document.LastChild.InnerText;
            if (!string.IsNullOrEmpty(innerText))
            {
                char[] separator = new char[] { '|' };
                string[] strArray = innerText.Split(separator);
                if (strArray.Length > 2)
                {
                    this.txt_Set_Keyword.Text = strArray[2].Trim();
                }
            }
        }

        private void TestExportXls()
        {
            // Builds a two-row sample table and renders it to `Files/Xls/<ticks>.xls` under the
            // application folder, then shows the `bool` result.
            DataTable tableToExport = new DataTable();
            tableToExport.TableName = "客户名单";
            DataColumn c1 = new DataColumn("姓名", typeof(string));
            tableToExport.Columns.Add(c1);
            c1 = new DataColumn("电话", typeof(string));
            tableToExport.Columns.Add(c1);
            c1 = new DataColumn("余额", typeof(decimal));
            tableToExport.Columns.Add(c1);

            tableToExport.Rows.Add(new object[] { "jeff", "xxxxx", 20.45});
            tableToExport.Rows.Add(new object[] { "gege", "xxxxx", 200.45 });

            DataSet ds = new DataSet();
            ds.Tables.Add(tableToExport);
            string strFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Files/Xls/" + System.DateTime.Now.Ticks + ".xls");
            MessageBox.Show(XlsHelper.RenderXls(ds, strFileName).ToString());
        }

        private void StartSearch(string keywordSuffix)
        {
            // The engine combo's value is parsed case-insensitively into `EngineType`. A value
            // with no matching enum member makes `Enum.Parse` throw, which `btn_Submit_Click`
            // shows.
            ComboBoxItem engineItem = (ComboBoxItem)this.combo_Set_Engine.SelectedItem;
            EngineType type = (EngineType)Enum.Parse(typeof(EngineType), engineItem.Value.ToString(), true);
            this.engine = Router.InitEngine(type);
            EngineNation_Op op = new EngineNation_Op();
            // Looks up the URL and encoding configuration for this engine and country pair. With
            // no row, the engine is dropped, a message is shown and no task starts.
            DataTable table = op.Find("EngineName='" + engineItem.Value.ToString() + "' and NationName='" + ((ComboBoxItem)this.combo_Set_Nation.SelectedItem).Value.ToString() + "'", null);
            if (table.Rows.Count == 0)
            {
                this.engine = null;
                MessageBox.Show("未找到该搜索引擎所在国家的配置", "异常");
            }
            else
            {
                EngineNation engineNation = op.ConvertToObject(table.Rows[0]);
                // The page encoding named in the config row is used both to build the URL and by
                // the engine.
                Encoding encoding = Encoding.GetEncoding(engineNation.Encoding);
                string nationName = ((ComboBoxItem)this.combo_Set_Nation.SelectedItem).Value.ToString();
                string timeLimit = "";
                // When the month-limit box is checked, a fixed query fragment is appended to the
                // default URL.
                if (cbx_Set_MonthLimit.Checked)
                {
                    timeLimit = "&tbs=,qdr:m";
                }

                string exceptString = "";
                // Exclusion words may be separated by ASCII or full-width commas. Both become
                // spaces, so "a，b,c" turns into "a b c".
                if (!string.IsNullOrEmpty(txt_SetAdv_Except.Text))
                {
                    exceptString = txt_SetAdv_Except.Text.Trim().Replace("，", " ").Replace(",", " ");
                }

                // Builds the search URL from the base URL, language value, country value, keyword
                // plus suffix, exact phrase, optional words, exclusions and encoding.
                string homeUrl = this.engine.CombineSearchUrl(engineNation.UrlDefault + timeLimit, ((ComboBoxItem)this.combo_Set_Language.SelectedItem).Value.ToString(), nationName, this.txt_Set_Keyword.Text.Trim() + keywordSuffix, this.txt_SetAdv_Full.Text.Trim(), this.txt_SetAdv_More.Text.Trim(), exceptString, encoding);
                List<FilterRule> filters = new List<FilterRule>();
                // Three fixed "contains" filters always apply. Entries from the user's exclusion
                // box are added after them, with full-width commas first turned into ASCII ones.
                filters.Add(new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, "rating@mail.ru"));
                filters.Add(new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, "@apps.messenger.live.com"));
                filters.Add(new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, ".jpg"));
                if (!string.IsNullOrEmpty(this.txt_SetAdv_EmailExcept.Text))
                {
                    char[] separator = new char[] { ',' };
                    foreach (string word in this.txt_SetAdv_EmailExcept.Text.Trim().Replace("，", ",").Split(separator))
                    {
                        filters.Add(new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, word.Trim()));
                    }
                }
                // Contact-page keywords come from the `SpideConfig` table. Each entry in the
                // extension box adds one more config named "Contact". These are the same kind of
                // keyword list that `GetContactPageUrl` matches against anchors.
                List<SpideConfig> contactConfigs = new List<SpideConfig>();
                SpideConfig_Op spideConfigOp = new SpideConfig_Op();
                table = spideConfigOp.Find(null, null);
                foreach (DataRow row in table.Rows)
                {
                    SpideConfig config = spideConfigOp.ConvertToObject(row);
                    contactConfigs.Add(config);
                }
                if (!string.IsNullOrEmpty(this.txt_SetAdv_Extend.Text))
                {
                    char[] separator = new char[] { ',' };
                    foreach (string keyword in this.txt_SetAdv_Extend.Text.Trim().Replace("，", ",").Split(separator))
                    {
                        SpideConfig extraConfig = new SpideConfig();
                        extraConfig.Keywords = keyword.Trim();
                        extraConfig.SpideName = "Contact";
                        contactConfigs.Add(extraConfig);
                    }
                }
                if (this.cbx_SetAdv_ThreadInterval.Checked)
                {
                    this.engine.SetRandomInterval(true);
                }

                // A thread count of 5 is used only when the fast-speed box is checked. Otherwise
                // the count is set to 0.
                if (chkFastSpeed.Checked)
                {
                    this.engine.ThreadCount = 5;
                }
                else
                {
                    this.engine.ThreadCount = 0;
                }

                // Before `Init`, the URL is extended with the marker "tttttt:", the country item's
                // string form, the marker "xx:" and the country value, in that order.
                homeUrl += "tttttt:";
                homeUrl += ((ComboBoxItem)this.combo_Set_Nation.SelectedItem).ToString();
                homeUrl += "xx:";
                homeUrl += ((ComboBoxItem)this.combo_Set_Nation.SelectedItem).Value.ToString();
                this.engine.Init(homeUrl, filters, contactConfigs, encoding, true, new SearchHandler.EngineTaskDelegate(this.UpdateStatus));
                // Disables the button and the speed box until `UpdateStatus` or Stop resets them.
                this.btn_Set_Submit.Enabled = false;
                this.chkFastSpeed.Enabled = false;
                this.ChangeButtonSkin(this.btn_Set_Submit, false, null);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fires every 1000 ms from the designer timer, whether or not a search is running.
            FlushMemory();
        }

        private string TransNull(object fieldvalue)
        {
            // Converts a data cell to text, mapping null, `DBNull` and empty values to "". For
            // example, a `DBNull` cell gives "".
            if ((fieldvalue == null) || (fieldvalue == DBNull.Value) || string.IsNullOrEmpty(Convert.ToString(fieldvalue)))
            {
                return "";
            }
            return Convert.ToString(fieldvalue);
        }

        private void txt_Set_Keyword_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder on focus, so typing starts from an empty box.
            if (this.txt_Set_Keyword.Text.Trim() == "请输入关键字")
            {
                this.txt_Set_Keyword.Text = "";
            }
        }

        private void txt_Set_Keyword_Leave(object sender, EventArgs e)
        {
            // Puts the placeholder back when the box is left empty.
            if (string.IsNullOrEmpty(this.txt_Set_Keyword.Text))
            {
                this.txt_Set_Keyword.Text = "请输入关键字";
            }
        }

        /// <summary>
        /// Progress callback given to the keyword engine. It can be called from a worker thread,
        /// and statuses that arrive after `engine` is cleared are ignored.
        /// </summary>
        public void UpdateStatus(string status)
        {
            if (this.engine != null)
            {
                // From a worker thread, the call is re-run synchronously on the UI thread through
                // `Invoke`. That inner call sets the label and handles completion, so when the
                // outer call reaches the check below, `engine` is already null.
                if (this.InvokeRequired)
                {
                    MyInvokeDelegate method = new MyInvokeDelegate(this.UpdateStatus);
                    object[] args = new object[] { status };
                    this.Invoke(method, args);
                }
                else
                {
                    this.label1.Text = status;
                }
                // A status equal to "Finish", or containing the task-terminated text, ends the
                // run: it clears `engine`, which stops the grid refresh, and restores the submit
                // button and speed box.
                if (((status == "Finish") || (status.Contains("任务已终止"))) && (this.engine != null))
                {
                    this.engine = null;
                    GC.Collect();
                    this.btn_Set_Submit.Enabled = true;
                    this.chkFastSpeed.Enabled = true;
                    this.ChangeButtonSkin(this.btn_Set_Submit, true, null);
                }
            }
        }

        public void UpdateFullSiteStatus(string status)
        {
            // Same pattern as `UpdateStatus`, applied to `engineFull`, `label_Full_Status` and the
            // full-site submit button.
            if (this.engineFull != null)
            {
                if (this.InvokeRequired)
                {
                    MyInvokeDelegate method = new MyInvokeDelegate(this.UpdateFullSiteStatus);
                    object[] args = new object[] { status };
                    this.Invoke(method, args);
                }
                else
                {
                    this.label_Full_Status.Text = status;
                }
                if (((status == "Finish") || (status.Contains("任务已终止"))) && (this.engineFull != null))
                {
                    this.engineFull = null;
                    GC.Collect();
                    this.btn_Full_Submit.Enabled = true;
                    this.ChangeButtonSkin(this.btn_Full_Submit, true, null);
                }
            }
        }

        /// <summary>
        /// 加载广告
        /// </summary>
        private void LoadAd()
        {
            try
            {
                User user = new User();
                // Replaces the last path segment of the service URL with `MainAd.aspx`. For
                // example, "a/b/svc" becomes "a/b/MainAd.aspx". A URL with no "/" makes
                // `Substring` throw, and the exception is discarded.
                string url = user.ServiceUrl.Substring(0, user.ServiceUrl.LastIndexOf("/")) + "/MainAd.aspx";
                this.webBrowser1.Navigate(url);
            }
            catch
            {
               
            }
        }

        private void pictureBox_Logo_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a fixed address in `IEXPLORE.EXE`. Launch errors are discarded.
                Process.Start("IEXPLORE.EXE", "http://www.vendor.example/soft.html");
            }
            catch
            {
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has the same signature as `UpdateStatus` and `UpdateFullSiteStatus`, so either can be
        /// passed to `Invoke` to re-enter itself on the UI thread.
        /// </summary>
        private delegate void MyInvokeDelegate(string name);
    }
}
