/*
 * The main window's jobs, reached through the program's own start path (LoginForm, then the
 * MainForm it shows) over the database that the data layer creates: the paged list with its counts
 * and e-mail tooltip, deleting the checked rows, clearing all, the text export and import, the
 * Excel export and import, and the search tab's country and language lists.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ObvaVex.App;
using ObvaVex.Config.User;
using Xunit;

namespace ObvaVex.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Shared by every test in this class and by SpiderTests, so all of them drive the same
        /// window and the same database.
        /// </summary>
        private static MainForm _main;

        /// <summary>
        /// The window the program shows after login, made once: MainForm ends the process when it
        /// closes, so it stays open.
        /// </summary>
        public static MainForm Main()
        {
            // Only the first call builds the window; later calls return the same instance,
            // whatever earlier tests left in its text boxes.
            if (_main == null)
            {
                // Relative paths opened by the program then resolve against the folder the test
                // assembly runs from.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                LoginForm login = new LoginForm();
                login.Show();
                // The login goes through the form's own button handler with a filled-in user name,
                // not by constructing MainForm directly.
                Dialogs.Get<TextBox>(login, "txt_UserName").Text = "tester";
                Dialogs.Click(login, "btn_Login_Click");
                // The shown window is looked up among the open forms by its Name, because the
                // login handler creates it itself.
                _main = (MainForm)Application.OpenForms["MainForm"];
                // Lets messages queued while the window was shown run before any test reads its
                // controls.
                Application.DoEvents();
            }
            return _main;
        }

        /// <summary>
        /// Reads the Text of any named control on the main window, such as a count or page label.
        /// </summary>
        private static string Text(string control)
        {
            return Dialogs.Get<Control>(Main(), control).Text;
        }

        /// <summary>
        /// Gives the table bound to the grid, which holds only the rows of the current page.
        /// </summary>
        private static DataTable Shown()
        {
            return (DataTable)Dialogs.Get<DataGridView>(Main(), "GridView_List").DataSource;
        }

        /// <summary>
        /// Replaces all records with count generated ones, then refreshes the list through the find
        /// button so the labels and grid match the database.
        /// </summary>
        private static void Store(int count)
        {
            Customes_Op op = new Customes_Op();
            // The condition 1=1 holds for every row, so the table is emptied.
            op.DeleteLines("1=1");
            for (int i = 0; i < count; i++)
            {
                // Each record is a minute later than the one before, so the last one inserted is
                // the newest; every record gets two addresses, the first with a capital letter.
                op.InsertObject(new Customes { CompanyName = "Firma " + i, WebSiteUrl = "www.site" + i + ".de", Emails = "Info@site" + i + ".de,sales@site" + i + ".de", AddTime = DateTime.Now.AddMinutes(i) });
            }
            // Refreshing the list here is what later assertions on the count and page labels
            // depend on.
            Dialogs.Click(Main(), "btn_EmailFind_Click");
        }

        [Fact]
        public void LoginShowsTheMainWindowAndHidesItself()
        {
            Dialogs.Run(delegate
            {
                MainForm main = Main();
                // The login form owns the main window and is hidden rather than closed.
                Assert.IsType<LoginForm>(main.Owner);
                Assert.False(main.Owner.Visible);
                Assert.True(main.Visible);
                Assert.Equal("tester", MyInfor.MyUserName);
            });
        }

        [Fact]
        public void LoginWithoutUserNameOnlyAsks()
        {
            Dialogs.Run(delegate
            {
                // Makes sure the main window exists first, so closing this second login form does
                // not affect it.
                Main();
                LoginForm login = new LoginForm();
                login.Show();
                // Dialogs.Start and Stop bracket the click so that the message it raises is
                // collected in Dialogs.Messages.
                Dialogs.Start();
                Dialogs.Click(login, "btn_Login_Click");
                Dialogs.Stop();
                // Exactly one message is raised for the empty user name.
                Assert.Equal(new[] { "请输入用户名" }, Dialogs.Messages);
                // No owned form means no second main window was opened.
                Assert.Empty(login.OwnedForms);
                login.Close();
            });
        }

        [Fact]
        public void ListPagesTheRecordsWithCountAndEmailTooltip()
        {
            Dialogs.Run(delegate
            {
                Store(31);
                Assert.Equal("31", Text("label_RecordCount"));
                Assert.Equal("1 / 2", Text("label_PageIndex"));
                // Page size is 30: with 31 records page one shows 30 rows and the label reads "1 /
                // 2".
                Assert.Equal(30, Shown().Rows.Count);
                // Newest first: site30 has the latest AddTime, so it heads page one and site0 is
                // left alone on page two.
                Assert.Equal("www.site30.de", Shown().Rows[0]["WebSiteUrl"]);
                // On the first page Btn_Page2 is disabled; on the last page Btn_Page3 is disabled.
                Assert.False(Dialogs.Get<Button>(Main(), "Btn_Page2").Enabled);

                Dialogs.Click(Main(), "Btn_Page3_Click");
                Assert.Equal("2 / 2", Text("label_PageIndex"));
                Assert.Equal("www.site0.de", Shown().Rows[0]["WebSiteUrl"]);
                Assert.False(Dialogs.Get<Button>(Main(), "Btn_Page3").Enabled);

                DataGridView grid = Dialogs.Get<DataGridView>(Main(), "GridView_List");
                // The handler is private, so it is called through reflection with column 3 of row
                // 0, the e-mail cell.
                Main().GetType().GetMethod("GridView_List_CellMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Main(), new object[] { grid, new DataGridViewCellEventArgs(3, 0) });
                // The tooltip gives the address count, a newline, then the stored address list
                // unchanged.
                Assert.Equal("邮箱数 : 2\nInfo@site0.de,sales@site0.de", grid.Rows[0].Cells[3].ToolTipText);
            });
        }

        [Fact]
        public void DeleteRemovesOnlyTheCheckedRowsAndClearRemovesAll()
        {
            Dialogs.Run(delegate
            {
                Store(3);
                DataGridView grid = Dialogs.Get<DataGridView>(Main(), "GridView_List");
                // Column 0 is the check box; with newest first, row 1 of three is site1, the
                // record expected to be gone.
                grid.Rows[1].Cells[0].Value = true;
                Dialogs.Start();
                Dialogs.Click(Main(), "btn_EmailDelete_Click");
                Assert.Equal("2", Text("label_RecordCount"));
                Assert.Equal(0, new Customes_Op().Find("WebSiteUrl='www.site1.de'", null).Rows.Count);

                // A second delete with no row checked removes nothing and only raises a message.
                Dialogs.Click(Main(), "btn_EmailDelete_Click");
                Assert.Equal("未选择任何行", Dialogs.Messages[Dialogs.Messages.Count - 1]);

                Dialogs.Click(Main(), "btn_EmailClear_Click");
                Dialogs.Stop();
                Assert.Equal("0", Text("label_RecordCount"));
                // With no records the page label still shows page 1, out of 0 pages.
                Assert.Equal("1 / 0", Text("label_PageIndex"));
            });
        }

        [Fact]
        public void TextExportWritesEachAddressOnceAndTextImportMakesOneRecord()
        {
            Dialogs.Run(delegate
            {
                Store(2);
                // This extra record repeats an address of site0 in capitals, to show the export
                // drops it.
                new Customes_Op().InsertObject(new Customes { WebSiteUrl = "www.site9.de", Emails = "INFO@site0.de", AddTime = DateTime.Now });
                string txt = Path.Combine(Path.GetTempPath(), "obvavex-export.txt");
                Dialogs.Start();
                Dialogs.Files.Enqueue(txt);
                Dialogs.Click(Main(), "Ibtn_ExportTxt_Click");
                Assert.Equal(new[] { "info@site0.de", "sales@site0.de", "info@site1.de", "sales@site1.de" }, File.ReadAllLines(txt));

                new Customes_Op().DeleteLines("1=1");
                // The file holds a blank line, a padded capitalised address and a repeat, each of
                // which must not give an extra address.
                File.WriteAllLines(txt, new[] { "a@import.de", "", " B@import.de ", "a@import.de" });
                Dialogs.Files.Enqueue(txt);
                // The text file is read back through the same import button as the Excel file.
                Dialogs.Click(Main(), "Ibtn_ImportXls_Click");
                Dialogs.Stop();
                Assert.Equal("导入邮箱成功", Dialogs.Messages[Dialogs.Messages.Count - 1]);
                DataTable all = new Customes_Op().Find(null, null);
                Assert.Equal(1, all.Rows.Count);
                // One record holds the two distinct addresses, trimmed and lowercased, joined by a
                // comma.
                Assert.Equal("a@import.de,b@import.de", all.Rows[0]["Emails"]);
                Assert.StartsWith("Import_", (string)all.Rows[0]["WebSiteUrl"]);
                Assert.Equal("1", Text("label_RecordCount"));
            });
        }

        [Fact]
        public void ExcelExportWritesTheFilteredRecordsAndExcelImportReadsThemBack()
        {
            Dialogs.Run(delegate
            {
                Store(3);
                // The key limits the export to records matching site2, so only Firma 2 is
                // expected.
                Dialogs.Get<TextBox>(Main(), "txt_EmailKey").Text = "site2";
                string xls = Path.Combine(Path.GetTempPath(), "obvavex-export.xls");
                // Deleting first keeps a file left by an earlier run from passing the checks.
                File.Delete(xls);
                Dialogs.Start();
                Dialogs.Files.Enqueue(xls);
                Dialogs.Click(Main(), "Ibtn_ExportXls_Click");
                Dialogs.Stop();
                // Cleared before the import so the list and its count afterwards cover every
                // record.
                Dialogs.Get<TextBox>(Main(), "txt_EmailKey").Text = "";
                using (FileStream fs = File.OpenRead(xls))
                {
                    ISheet sheet = new HSSFWorkbook(fs).GetSheet("公司名单");
                    // Row 0 is the header of the three columns company, web site and e-mail.
                    Assert.Equal("公司,网址,邮箱", sheet.GetRow(0).GetCell(0) + "," + sheet.GetRow(0).GetCell(1) + "," + sheet.GetRow(0).GetCell(2));
                    Assert.Equal("Firma 2", sheet.GetRow(1).GetCell(0).StringCellValue);
                    // A missing row 2 shows the one matching record was the only one written.
                    Assert.Null(sheet.GetRow(2));
                }

                Dialogs.Start();
                Dialogs.Files.Enqueue(xls);
                Dialogs.Click(Main(), "Ibtn_ImportXls_Click");
                Dialogs.Stop();
                Assert.Equal("导入邮箱成功", Dialogs.Messages[Dialogs.Messages.Count - 1]);
                // Sorting by Id puts the original first, so Rows[1] is the record the import added
                // for the same site.
                DataRow imported = new Customes_Op().Find("WebSiteUrl='www.site2.de'", "Id").Rows[1];
                Assert.Equal("Firma 2,Info@site2.de,sales@site2.de", imported["CompanyName"] + "," + imported["Emails"]);
                // 3 stored records plus 1 imported gives 4.
                Assert.Equal("4", Text("label_RecordCount"));
            });
        }

        [Fact]
        public void CountryListComesFromTheEngineAndBringsItsLanguage()
        {
            Dialogs.Run(delegate
            {
                ComboBox nations = Dialogs.Get<ComboBox>(Main(), "combo_Set_Nation");
                // Each country item carries its display text and a two-letter code as Value.
                Assert.Contains(nations.Items.Cast<ComboBoxItem>(), i => i.Text == "德国" && i.Value == "DE");
                nations.SelectedIndex = nations.Items.Cast<ComboBoxItem>().ToList().FindIndex(i => i.Value == "FR");
                // Picking a country selects its language in the language box, fr for FR.
                Assert.Equal("fr", ((ComboBoxItem)Dialogs.Get<ComboBox>(Main(), "combo_Set_Language").SelectedItem).Value);
                nations.SelectedIndex = nations.Items.Cast<ComboBoxItem>().ToList().FindIndex(i => i.Value == "US");
                Assert.Equal("英语", ((ComboBoxItem)Dialogs.Get<ComboBox>(Main(), "combo_Set_Language").SelectedItem).Text);
            });
        }
    }
}
