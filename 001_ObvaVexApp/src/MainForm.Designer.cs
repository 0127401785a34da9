namespace ObvaVex.App
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Windows Form Designer support method - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_Menu = new System.Windows.Forms.Panel();
            this.label_Translate = new System.Windows.Forms.Label();
            this.Ibtn_Translate = new Halo.UI.Controls.Button();
            this.label_ExportTxt = new System.Windows.Forms.Label();
            this.Ibtn_ExportTxt = new Halo.UI.Controls.Button();
            this.pictureBox_Logo = new System.Windows.Forms.PictureBox();
            this.label_ImportXls = new System.Windows.Forms.Label();
            this.Ibtn_ImportXls = new Halo.UI.Controls.Button();
            this.label_ExportXls = new System.Windows.Forms.Label();
            this.Ibtn_ExportXls = new Halo.UI.Controls.Button();
            this.label_EmailSend = new System.Windows.Forms.Label();
            this.Ibtn_EmailSend = new Halo.UI.Controls.Button();
            this.label_EmailSetting = new System.Windows.Forms.Label();
            this.Ibtn_EmailSetting = new Halo.UI.Controls.Button();
            this.panel_Left = new System.Windows.Forms.Panel();
            this.tabControl_SearchType = new System.Windows.Forms.TabControl();
            this.tabPage_Engine = new System.Windows.Forms.TabPage();
            this.btn_Set_Stop = new System.Windows.Forms.Button();
            this.chkFastSpeed = new Halo.UI.Controls.CheckBox();
            this.btn_Set_Submit = new Halo.UI.Controls.Button();
            this.combo_Set_Nation = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Set_Keyword = new Halo.UI.Controls.TextBoxEx();
            this.groupBox_Advanced = new System.Windows.Forms.GroupBox();
            this.cbx_SetAdv_ThreadInterval = new System.Windows.Forms.CheckBox();
            this.txt_SetAdv_Extend = new Halo.UI.Controls.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.combo_Set_Engine = new System.Windows.Forms.ComboBox();
            this.txt_SetAdv_EmailExcept = new Halo.UI.Controls.TextBoxEx();
            this.cbx_Set_MonthLimit = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.combo_SetAdv_Nation = new System.Windows.Forms.ComboBox();
            this.txt_SetAdv_Except = new Halo.UI.Controls.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_SetAdv_More = new Halo.UI.Controls.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_SetAdv_Full = new Halo.UI.Controls.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.combo_Set_Language = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage_FullSite = new System.Windows.Forms.TabPage();
            this.txt_Full_Page = new Halo.UI.Controls.TextBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_Full_Status = new System.Windows.Forms.Label();
            this.btn_Full_Submit = new Halo.UI.Controls.Button();
            this.txt_Full_Except = new Halo.UI.Controls.TextBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Full_Url = new Halo.UI.Controls.TextBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel_Right_List = new System.Windows.Forms.Panel();
            this.GridView_List = new System.Windows.Forms.DataGridView();
            this.CbxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WebSiteUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Emails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Right_Pager = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_EmailClear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_EmailDelete = new System.Windows.Forms.Button();
            this.label_RecordCount = new System.Windows.Forms.Label();
            this.label_PageIndex = new System.Windows.Forms.Label();
            this.Btn_Page2 = new System.Windows.Forms.Button();
            this.Btn_Page3 = new System.Windows.Forms.Button();
            this.Btn_Page4 = new System.Windows.Forms.Button();
            this.Btn_Page1 = new System.Windows.Forms.Button();
            this.panel_Right_Filter = new System.Windows.Forms.Panel();
            this.cbx_EmailDate = new System.Windows.Forms.CheckBox();
            this.cbx_EmailOrderDesc = new System.Windows.Forms.CheckBox();
            this.combo_EmailOrder = new System.Windows.Forms.ComboBox();
            this.label_EmailOrder = new System.Windows.Forms.Label();
            this.datePicker_EmailDate = new System.Windows.Forms.DateTimePicker();
            this.btn_EmailFind = new System.Windows.Forms.Button();
            this.txt_EmailKey = new System.Windows.Forms.TextBox();
            this.label_EmailKey = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contentPanel.SuspendLayout();
            this.panel_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
            this.panel_Left.SuspendLayout();
            this.tabControl_SearchType.SuspendLayout();
            this.tabPage_Engine.SuspendLayout();
            this.groupBox_Advanced.SuspendLayout();
            this.tabPage_FullSite.SuspendLayout();
            this.panel_Right.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Right_List.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_List)).BeginInit();
            this.panel_Right_Pager.SuspendLayout();
            this.panel_Right_Filter.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contentPanel.BackgroundImage")));
            this.contentPanel.Controls.Add(this.panel_Right);
            this.contentPanel.Controls.Add(this.panel_Left);
            this.contentPanel.Controls.Add(this.panel_Menu);
            this.contentPanel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contentPanel.ForeColor = System.Drawing.Color.Black;
            this.contentPanel.Location = new System.Drawing.Point(1, 38);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.contentPanel.Size = new System.Drawing.Size(958, 567);
            // 
            // panel_Menu
            // 
            this.panel_Menu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel_Menu.Controls.Add(this.label_Translate);
            this.panel_Menu.Controls.Add(this.Ibtn_Translate);
            this.panel_Menu.Controls.Add(this.label_ExportTxt);
            this.panel_Menu.Controls.Add(this.Ibtn_ExportTxt);
            this.panel_Menu.Controls.Add(this.pictureBox_Logo);
            this.panel_Menu.Controls.Add(this.label_ImportXls);
            this.panel_Menu.Controls.Add(this.Ibtn_ImportXls);
            this.panel_Menu.Controls.Add(this.label_ExportXls);
            this.panel_Menu.Controls.Add(this.Ibtn_ExportXls);
            this.panel_Menu.Controls.Add(this.label_EmailSend);
            this.panel_Menu.Controls.Add(this.Ibtn_EmailSend);
            this.panel_Menu.Controls.Add(this.label_EmailSetting);
            this.panel_Menu.Controls.Add(this.Ibtn_EmailSetting);
            this.panel_Menu.Location = new System.Drawing.Point(0, 0);
            this.panel_Menu.Name = "panel_Menu";
            this.panel_Menu.Size = new System.Drawing.Size(958, 80);
            this.panel_Menu.TabIndex = 2;
            // 
            // label_Translate
            // 
            this.label_Translate.AutoSize = true;
            this.label_Translate.BackColor = System.Drawing.Color.Transparent;
            this.label_Translate.Font = new System.Drawing.Font("SimSun", 8F);
            this.label_Translate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(133)))), ((int)(((byte)(197)))));
            this.label_Translate.Location = new System.Drawing.Point(456, 50);
            this.label_Translate.Name = "label_Translate";
            this.label_Translate.Size = new System.Drawing.Size(39, 11);
            this.label_Translate.TabIndex = 12;
            this.label_Translate.Text = "翻  译";
            // 
            // Ibtn_Translate
            // 
            this.Ibtn_Translate.BackColor = System.Drawing.Color.Transparent;
            this.Ibtn_Translate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_Translate.BackgroundImage")));
            this.Ibtn_Translate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Ibtn_Translate.Caption = "";
            this.Ibtn_Translate.DownImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_Translate.DownImage")));
            this.Ibtn_Translate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_Translate.Location = new System.Drawing.Point(455, 4);
            this.Ibtn_Translate.MoveImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_Translate.MoveImage")));
            this.Ibtn_Translate.Name = "Ibtn_Translate";
            this.Ibtn_Translate.NormalImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_Translate.NormalImage")));
            this.Ibtn_Translate.Size = new System.Drawing.Size(42, 42);
            this.Ibtn_Translate.TabIndex = 11;
            this.Ibtn_Translate.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_Translate.Click += new System.EventHandler(this.Ibtn_Translate_Click);
            // 
            // label_ExportTxt
            // 
            this.label_ExportTxt.AutoSize = true;
            this.label_ExportTxt.BackColor = System.Drawing.Color.Transparent;
            this.label_ExportTxt.Font = new System.Drawing.Font("SimSun", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ExportTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(133)))), ((int)(((byte)(197)))));
            this.label_ExportTxt.Location = new System.Drawing.Point(790, 49);
            this.label_ExportTxt.Name = "label_ExportTxt";
            this.label_ExportTxt.Size = new System.Drawing.Size(49, 11);
            this.label_ExportTxt.TabIndex = 10;
            this.label_ExportTxt.Text = "导出邮箱";
            // 
            // Ibtn_ExportTxt
            // 
            this.Ibtn_ExportTxt.BackColor = System.Drawing.Color.Transparent;
            this.Ibtn_ExportTxt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportTxt.BackgroundImage")));
            this.Ibtn_ExportTxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Ibtn_ExportTxt.Caption = "";
            this.Ibtn_ExportTxt.DownImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportTxt.DownImage")));
            this.Ibtn_ExportTxt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_ExportTxt.Location = new System.Drawing.Point(794, 3);
            this.Ibtn_ExportTxt.MoveImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportTxt.MoveImage")));
            this.Ibtn_ExportTxt.Name = "Ibtn_ExportTxt";
            this.Ibtn_ExportTxt.NormalImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportTxt.NormalImage")));
            this.Ibtn_ExportTxt.Size = new System.Drawing.Size(42, 42);
            this.Ibtn_ExportTxt.TabIndex = 9;
            this.Ibtn_ExportTxt.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_ExportTxt.Click += new System.EventHandler(this.Ibtn_ExportTxt_Click);
            // 
            // pictureBox_Logo
            // 
            this.pictureBox_Logo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Logo.Location = new System.Drawing.Point(19, 0);
            this.pictureBox_Logo.Name = "pictureBox_Logo";
            this.pictureBox_Logo.Size = new System.Drawing.Size(285, 70);
            this.pictureBox_Logo.TabIndex = 8;
            this.pictureBox_Logo.TabStop = false;
            this.pictureBox_Logo.Click += new System.EventHandler(this.pictureBox_Logo_Click);
            // 
            // label_ImportXls
            // 
            this.label_ImportXls.AutoSize = true;
            this.label_ImportXls.BackColor = System.Drawing.Color.Transparent;
            this.label_ImportXls.Font = new System.Drawing.Font("SimSun", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ImportXls.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(133)))), ((int)(((byte)(197)))));
            this.label_ImportXls.Location = new System.Drawing.Point(865, 49);
            this.label_ImportXls.Name = "label_ImportXls";
            this.label_ImportXls.Size = new System.Drawing.Size(55, 11);
            this.label_ImportXls.TabIndex = 7;
            this.label_ImportXls.Text = "导入邮箱 ";
            this.label_ImportXls.Visible = false;
            // 
            // Ibtn_ImportXls
            // 
            this.Ibtn_ImportXls.BackColor = System.Drawing.Color.Transparent;
            this.Ibtn_ImportXls.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ImportXls.BackgroundImage")));
            this.Ibtn_ImportXls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Ibtn_ImportXls.Caption = "";
            this.Ibtn_ImportXls.DownImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ImportXls.DownImage")));
            this.Ibtn_ImportXls.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_ImportXls.Location = new System.Drawing.Point(869, 3);
            this.Ibtn_ImportXls.MoveImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ImportXls.MoveImage")));
            this.Ibtn_ImportXls.Name = "Ibtn_ImportXls";
            this.Ibtn_ImportXls.NormalImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ImportXls.NormalImage")));
            this.Ibtn_ImportXls.Size = new System.Drawing.Size(42, 42);
            this.Ibtn_ImportXls.TabIndex = 6;
            this.Ibtn_ImportXls.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_ImportXls.Visible = false;
            this.Ibtn_ImportXls.Click += new System.EventHandler(this.Ibtn_ImportXls_Click);
            // 
            // label_ExportXls
            // 
            this.label_ExportXls.AutoSize = true;
            this.label_ExportXls.BackColor = System.Drawing.Color.Transparent;
            this.label_ExportXls.Font = new System.Drawing.Font("SimSun", 8F);
            this.label_ExportXls.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(133)))), ((int)(((byte)(197)))));
            this.label_ExportXls.Location = new System.Drawing.Point(717, 49);
            this.label_ExportXls.Name = "label_ExportXls";
            this.label_ExportXls.Size = new System.Drawing.Size(49, 11);
            this.label_ExportXls.TabIndex = 5;
            this.label_ExportXls.Text = "导出全部";
            // 
            // Ibtn_ExportXls
            // 
            this.Ibtn_ExportXls.BackColor = System.Drawing.Color.Transparent;
            this.Ibtn_ExportXls.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportXls.BackgroundImage")));
            this.Ibtn_ExportXls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Ibtn_ExportXls.Caption = "";
            this.Ibtn_ExportXls.DownImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportXls.DownImage")));
            this.Ibtn_ExportXls.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_ExportXls.Location = new System.Drawing.Point(721, 3);
            this.Ibtn_ExportXls.MoveImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportXls.MoveImage")));
            this.Ibtn_ExportXls.Name = "Ibtn_ExportXls";
            this.Ibtn_ExportXls.NormalImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_ExportXls.NormalImage")));
            this.Ibtn_ExportXls.Size = new System.Drawing.Size(42, 42);
            this.Ibtn_ExportXls.TabIndex = 4;
            this.Ibtn_ExportXls.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_ExportXls.Click += new System.EventHandler(this.Ibtn_ExportXls_Click);
            // 
            // label_EmailSend
            // 
            this.label_EmailSend.AutoSize = true;
            this.label_EmailSend.BackColor = System.Drawing.Color.Transparent;
            this.label_EmailSend.Font = new System.Drawing.Font("SimSun", 8F);
            this.label_EmailSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(133)))), ((int)(((byte)(197)))));
            this.label_EmailSend.Location = new System.Drawing.Point(631, 49);
            this.label_EmailSend.Name = "label_EmailSend";
            this.label_EmailSend.Size = new System.Drawing.Size(49, 11);
            this.label_EmailSend.TabIndex = 3;
            this.label_EmailSend.Text = "发送邮件";
            this.label_EmailSend.Visible = false;
            // 
            // Ibtn_EmailSend
            // 
            this.Ibtn_EmailSend.BackColor = System.Drawing.Color.Transparent;
            this.Ibtn_EmailSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSend.BackgroundImage")));
            this.Ibtn_EmailSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Ibtn_EmailSend.Caption = "";
            this.Ibtn_EmailSend.DownImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSend.DownImage")));
            this.Ibtn_EmailSend.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_EmailSend.Location = new System.Drawing.Point(634, 3);
            this.Ibtn_EmailSend.MoveImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSend.MoveImage")));
            this.Ibtn_EmailSend.Name = "Ibtn_EmailSend";
            this.Ibtn_EmailSend.NormalImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSend.NormalImage")));
            this.Ibtn_EmailSend.Size = new System.Drawing.Size(42, 42);
            this.Ibtn_EmailSend.TabIndex = 2;
            this.Ibtn_EmailSend.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_EmailSend.Visible = false;
            this.Ibtn_EmailSend.Click += new System.EventHandler(this.Ibtn_EmailSend_Click);
            // 
            // label_EmailSetting
            // 
            this.label_EmailSetting.AutoSize = true;
            this.label_EmailSetting.BackColor = System.Drawing.Color.Transparent;
            this.label_EmailSetting.Font = new System.Drawing.Font("SimSun", 8F);
            this.label_EmailSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(133)))), ((int)(((byte)(197)))));
            this.label_EmailSetting.Location = new System.Drawing.Point(540, 49);
            this.label_EmailSetting.Name = "label_EmailSetting";
            this.label_EmailSetting.Size = new System.Drawing.Size(49, 11);
            this.label_EmailSetting.TabIndex = 1;
            this.label_EmailSetting.Text = "邮箱设置";
            // 
            // Ibtn_EmailSetting
            // 
            this.Ibtn_EmailSetting.BackColor = System.Drawing.Color.Transparent;
            this.Ibtn_EmailSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSetting.BackgroundImage")));
            this.Ibtn_EmailSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Ibtn_EmailSetting.Caption = "";
            this.Ibtn_EmailSetting.DownImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSetting.DownImage")));
            this.Ibtn_EmailSetting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_EmailSetting.Location = new System.Drawing.Point(542, 3);
            this.Ibtn_EmailSetting.MoveImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSetting.MoveImage")));
            this.Ibtn_EmailSetting.Name = "Ibtn_EmailSetting";
            this.Ibtn_EmailSetting.NormalImage = ((System.Drawing.Image)(resources.GetObject("Ibtn_EmailSetting.NormalImage")));
            this.Ibtn_EmailSetting.Size = new System.Drawing.Size(42, 42);
            this.Ibtn_EmailSetting.TabIndex = 0;
            this.Ibtn_EmailSetting.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ibtn_EmailSetting.Click += new System.EventHandler(this.Ibtn_EmailSetting_Click);
            // 
            // panel_Left
            // 
            this.panel_Left.BackColor = System.Drawing.Color.Transparent;
            this.panel_Left.Controls.Add(this.tabControl_SearchType);
            this.panel_Left.ForeColor = System.Drawing.Color.Black;
            this.panel_Left.Location = new System.Drawing.Point(5, 70);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(200, 472);
            this.panel_Left.TabIndex = 3;
            this.panel_Left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Left_Paint);
            // 
            // tabControl_SearchType
            // 
            this.tabControl_SearchType.Controls.Add(this.tabPage_Engine);
            this.tabControl_SearchType.Controls.Add(this.tabPage_FullSite);
            this.tabControl_SearchType.Location = new System.Drawing.Point(0, 3);
            this.tabControl_SearchType.Name = "tabControl_SearchType";
            this.tabControl_SearchType.SelectedIndex = 0;
            this.tabControl_SearchType.Size = new System.Drawing.Size(197, 544);
            this.tabControl_SearchType.TabIndex = 13;
            // 
            // tabPage_Engine
            // 
            this.tabPage_Engine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tabPage_Engine.CausesValidation = false;
            this.tabPage_Engine.Controls.Add(this.btn_Set_Stop);
            this.tabPage_Engine.Controls.Add(this.chkFastSpeed);
            this.tabPage_Engine.Controls.Add(this.btn_Set_Submit);
            this.tabPage_Engine.Controls.Add(this.combo_Set_Nation);
            this.tabPage_Engine.Controls.Add(this.label5);
            this.tabPage_Engine.Controls.Add(this.label6);
            this.tabPage_Engine.Controls.Add(this.txt_Set_Keyword);
            this.tabPage_Engine.Controls.Add(this.groupBox_Advanced);
            this.tabPage_Engine.Controls.Add(this.combo_Set_Language);
            this.tabPage_Engine.Controls.Add(this.label4);
            this.tabPage_Engine.Controls.Add(this.label1);
            this.tabPage_Engine.Location = new System.Drawing.Point(4, 21);
            this.tabPage_Engine.Name = "tabPage_Engine";
            this.tabPage_Engine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Engine.Size = new System.Drawing.Size(189, 519);
            this.tabPage_Engine.TabIndex = 0;
            this.tabPage_Engine.Text = "搜索引擎";
            // 
            // btn_Set_Stop
            // 
            this.btn_Set_Stop.Location = new System.Drawing.Point(103, 142);
            this.btn_Set_Stop.Name = "btn_Set_Stop";
            this.btn_Set_Stop.Size = new System.Drawing.Size(66, 23);
            this.btn_Set_Stop.TabIndex = 10;
            this.btn_Set_Stop.Text = "停止";
            this.btn_Set_Stop.UseVisualStyleBackColor = true;
            this.btn_Set_Stop.Click += new System.EventHandler(this.btn_Set_Stop_Click);
            // 
            // chkFastSpeed
            // 
            this.chkFastSpeed.BackColor = System.Drawing.Color.Transparent;
            this.chkFastSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkFastSpeed.CheckBoxText = "提速";
            this.chkFastSpeed.Checked = false;
            this.chkFastSpeed.Location = new System.Drawing.Point(103, 151);
            this.chkFastSpeed.MinimumSize = new System.Drawing.Size(70, 13);
            this.chkFastSpeed.Name = "chkFastSpeed";
            this.chkFastSpeed.Size = new System.Drawing.Size(70, 14);
            this.chkFastSpeed.TabIndex = 13;
            this.toolTip1.SetToolTip(this.chkFastSpeed, "提速将大量消耗CPU，如果你的电脑不处于空闲或CPU性能不高则不要使用");
            this.chkFastSpeed.Visible = false;
            // 
            // btn_Set_Submit
            // 
            this.btn_Set_Submit.BackColor = System.Drawing.Color.Transparent;
            this.btn_Set_Submit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Set_Submit.BackgroundImage")));
            this.btn_Set_Submit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Set_Submit.Caption = "";
            this.btn_Set_Submit.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Set_Submit.DownImage")));
            this.btn_Set_Submit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Set_Submit.Location = new System.Drawing.Point(8, 137);
            this.btn_Set_Submit.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_Set_Submit.MoveImage")));
            this.btn_Set_Submit.Name = "btn_Set_Submit";
            this.btn_Set_Submit.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Set_Submit.NormalImage")));
            this.btn_Set_Submit.Size = new System.Drawing.Size(89, 40);
            this.btn_Set_Submit.TabIndex = 12;
            this.btn_Set_Submit.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Set_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // combo_Set_Nation
            // 
            this.combo_Set_Nation.BackColor = System.Drawing.Color.White;
            this.combo_Set_Nation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_Set_Nation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Set_Nation.ItemHeight = 18;
            this.combo_Set_Nation.Location = new System.Drawing.Point(28, 11);
            this.combo_Set_Nation.Name = "combo_Set_Nation";
            this.combo_Set_Nation.Size = new System.Drawing.Size(158, 24);
            this.combo_Set_Nation.TabIndex = 5;
            this.combo_Set_Nation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
            this.combo_Set_Nation.SelectedIndexChanged += new System.EventHandler(this.combo_Set_Nation_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-1, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "语言";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "关键字";
            // 
            // txt_Set_Keyword
            // 
            this.txt_Set_Keyword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_Set_Keyword.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_Set_Keyword.BackColor = System.Drawing.Color.Transparent;
            this.txt_Set_Keyword.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_Set_Keyword.Caption = "";
            this.txt_Set_Keyword.ForeImage = null;
            this.txt_Set_Keyword.Location = new System.Drawing.Point(6, 108);
            this.txt_Set_Keyword.Multiline = false;
            this.txt_Set_Keyword.Name = "txt_Set_Keyword";
            this.txt_Set_Keyword.PasswordChar = '\0';
            this.txt_Set_Keyword.Radius = 10;
            this.txt_Set_Keyword.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txt_Set_Keyword.Size = new System.Drawing.Size(174, 23);
            this.txt_Set_Keyword.TabIndex = 11;
            this.txt_Set_Keyword.UseSystemPasswordChar = false;
            this.txt_Set_Keyword.WaterMark = null;
            this.txt_Set_Keyword.WaterMarkColor = System.Drawing.Color.Silver;
            this.txt_Set_Keyword.Enter += new System.EventHandler(this.txt_Set_Keyword_Enter);
            this.txt_Set_Keyword.Leave += new System.EventHandler(this.txt_Set_Keyword_Leave);
            // 
            // groupBox_Advanced
            // 
            this.groupBox_Advanced.Controls.Add(this.cbx_SetAdv_ThreadInterval);
            this.groupBox_Advanced.Controls.Add(this.txt_SetAdv_Extend);
            this.groupBox_Advanced.Controls.Add(this.label3);
            this.groupBox_Advanced.Controls.Add(this.combo_Set_Engine);
            this.groupBox_Advanced.Controls.Add(this.txt_SetAdv_EmailExcept);
            this.groupBox_Advanced.Controls.Add(this.cbx_Set_MonthLimit);
            this.groupBox_Advanced.Controls.Add(this.label11);
            this.groupBox_Advanced.Controls.Add(this.combo_SetAdv_Nation);
            this.groupBox_Advanced.Controls.Add(this.txt_SetAdv_Except);
            this.groupBox_Advanced.Controls.Add(this.label9);
            this.groupBox_Advanced.Controls.Add(this.txt_SetAdv_More);
            this.groupBox_Advanced.Controls.Add(this.label8);
            this.groupBox_Advanced.Controls.Add(this.txt_SetAdv_Full);
            this.groupBox_Advanced.Controls.Add(this.label7);
            this.groupBox_Advanced.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Advanced.Location = new System.Drawing.Point(-5, 203);
            this.groupBox_Advanced.Name = "groupBox_Advanced";
            this.groupBox_Advanced.Size = new System.Drawing.Size(194, 296);
            this.groupBox_Advanced.TabIndex = 10;
            this.groupBox_Advanced.TabStop = false;
            this.groupBox_Advanced.Text = "高级设置";
            // 
            // cbx_SetAdv_ThreadInterval
            // 
            this.cbx_SetAdv_ThreadInterval.AutoSize = true;
            this.cbx_SetAdv_ThreadInterval.Checked = true;
            this.cbx_SetAdv_ThreadInterval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_SetAdv_ThreadInterval.Location = new System.Drawing.Point(15, 285);
            this.cbx_SetAdv_ThreadInterval.Name = "cbx_SetAdv_ThreadInterval";
            this.cbx_SetAdv_ThreadInterval.Size = new System.Drawing.Size(96, 16);
            this.cbx_SetAdv_ThreadInterval.TabIndex = 13;
            this.cbx_SetAdv_ThreadInterval.Text = "随机间隔采集";
            this.cbx_SetAdv_ThreadInterval.UseVisualStyleBackColor = true;
            this.cbx_SetAdv_ThreadInterval.Visible = false;
            // 
            // txt_SetAdv_Extend
            // 
            this.txt_SetAdv_Extend.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_SetAdv_Extend.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_SetAdv_Extend.BackColor = System.Drawing.Color.Transparent;
            this.txt_SetAdv_Extend.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_SetAdv_Extend.Caption = "";
            this.txt_SetAdv_Extend.ForeImage = null;
            this.txt_SetAdv_Extend.Location = new System.Drawing.Point(9, 227);
            this.txt_SetAdv_Extend.Multiline = false;
            this.txt_SetAdv_Extend.Name = "txt_SetAdv_Extend";
            this.txt_SetAdv_Extend.PasswordChar = '\0';
            this.txt_SetAdv_Extend.Radius = 10;
            this.txt_SetAdv_Extend.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_SetAdv_Extend.Size = new System.Drawing.Size(179, 23);
            this.txt_SetAdv_Extend.TabIndex = 11;
            this.txt_SetAdv_Extend.UseSystemPasswordChar = false;
            this.txt_SetAdv_Extend.WaterMark = null;
            this.txt_SetAdv_Extend.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "扩展采集(英文逗号,隔开)";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // combo_Set_Engine
            // 
            this.combo_Set_Engine.BackColor = System.Drawing.Color.White;
            this.combo_Set_Engine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_Set_Engine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Set_Engine.FormattingEnabled = true;
            this.combo_Set_Engine.ItemHeight = 18;
            this.combo_Set_Engine.Location = new System.Drawing.Point(91, -6);
            this.combo_Set_Engine.Name = "combo_Set_Engine";
            this.combo_Set_Engine.Size = new System.Drawing.Size(77, 24);
            this.combo_Set_Engine.TabIndex = 3;
            this.combo_Set_Engine.Visible = false;
            this.combo_Set_Engine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
            this.combo_Set_Engine.SelectedValueChanged += new System.EventHandler(this.combo_Set_Engine_SelectedValueChanged);
            // 
            // txt_SetAdv_EmailExcept
            // 
            this.txt_SetAdv_EmailExcept.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_SetAdv_EmailExcept.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_SetAdv_EmailExcept.BackColor = System.Drawing.Color.Transparent;
            this.txt_SetAdv_EmailExcept.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_SetAdv_EmailExcept.Caption = "";
            this.txt_SetAdv_EmailExcept.ForeImage = null;
            this.txt_SetAdv_EmailExcept.Location = new System.Drawing.Point(8, 182);
            this.txt_SetAdv_EmailExcept.Multiline = false;
            this.txt_SetAdv_EmailExcept.Name = "txt_SetAdv_EmailExcept";
            this.txt_SetAdv_EmailExcept.PasswordChar = '\0';
            this.txt_SetAdv_EmailExcept.Radius = 10;
            this.txt_SetAdv_EmailExcept.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_SetAdv_EmailExcept.Size = new System.Drawing.Size(180, 23);
            this.txt_SetAdv_EmailExcept.TabIndex = 9;
            this.txt_SetAdv_EmailExcept.UseSystemPasswordChar = false;
            this.txt_SetAdv_EmailExcept.WaterMark = null;
            this.txt_SetAdv_EmailExcept.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // cbx_Set_MonthLimit
            // 
            this.cbx_Set_MonthLimit.AutoSize = true;
            this.cbx_Set_MonthLimit.Location = new System.Drawing.Point(15, 264);
            this.cbx_Set_MonthLimit.Name = "cbx_Set_MonthLimit";
            this.cbx_Set_MonthLimit.Size = new System.Drawing.Size(102, 16);
            this.cbx_Set_MonthLimit.TabIndex = 5;
            this.cbx_Set_MonthLimit.Text = "搜1个月内结果";
            this.cbx_Set_MonthLimit.UseVisualStyleBackColor = true;
            this.cbx_Set_MonthLimit.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 166);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(143, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "排除邮箱(英文逗号,隔开)";
            // 
            // combo_SetAdv_Nation
            // 
            this.combo_SetAdv_Nation.BackColor = System.Drawing.Color.White;
            this.combo_SetAdv_Nation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_SetAdv_Nation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_SetAdv_Nation.FormattingEnabled = true;
            this.combo_SetAdv_Nation.ItemHeight = 18;
            this.combo_SetAdv_Nation.Location = new System.Drawing.Point(68, 224);
            this.combo_SetAdv_Nation.Name = "combo_SetAdv_Nation";
            this.combo_SetAdv_Nation.Size = new System.Drawing.Size(120, 24);
            this.combo_SetAdv_Nation.TabIndex = 7;
            this.combo_SetAdv_Nation.Visible = false;
            this.combo_SetAdv_Nation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
            // 
            // txt_SetAdv_Except
            // 
            this.txt_SetAdv_Except.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_SetAdv_Except.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_SetAdv_Except.BackColor = System.Drawing.Color.Transparent;
            this.txt_SetAdv_Except.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_SetAdv_Except.Caption = "blog .CN .edu. yeah.";
            this.txt_SetAdv_Except.ForeImage = null;
            this.txt_SetAdv_Except.Location = new System.Drawing.Point(11, 135);
            this.txt_SetAdv_Except.Multiline = false;
            this.txt_SetAdv_Except.Name = "txt_SetAdv_Except";
            this.txt_SetAdv_Except.PasswordChar = '\0';
            this.txt_SetAdv_Except.Radius = 10;
            this.txt_SetAdv_Except.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_SetAdv_Except.Size = new System.Drawing.Size(173, 23);
            this.txt_SetAdv_Except.TabIndex = 5;
            this.txt_SetAdv_Except.UseSystemPasswordChar = false;
            this.txt_SetAdv_Except.WaterMark = null;
            this.txt_SetAdv_Except.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 119);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "排除的词";
            // 
            // txt_SetAdv_More
            // 
            this.txt_SetAdv_More.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_SetAdv_More.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_SetAdv_More.BackColor = System.Drawing.Color.Transparent;
            this.txt_SetAdv_More.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_SetAdv_More.Caption = "";
            this.txt_SetAdv_More.ForeImage = null;
            this.txt_SetAdv_More.Location = new System.Drawing.Point(9, 86);
            this.txt_SetAdv_More.Multiline = false;
            this.txt_SetAdv_More.Name = "txt_SetAdv_More";
            this.txt_SetAdv_More.PasswordChar = '\0';
            this.txt_SetAdv_More.Radius = 10;
            this.txt_SetAdv_More.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_SetAdv_More.Size = new System.Drawing.Size(175, 23);
            this.txt_SetAdv_More.TabIndex = 3;
            this.txt_SetAdv_More.UseSystemPasswordChar = false;
            this.txt_SetAdv_More.WaterMark = null;
            this.txt_SetAdv_More.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "一个或多";
            // 
            // txt_SetAdv_Full
            // 
            this.txt_SetAdv_Full.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_SetAdv_Full.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_SetAdv_Full.BackColor = System.Drawing.Color.Transparent;
            this.txt_SetAdv_Full.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_SetAdv_Full.Caption = "";
            this.txt_SetAdv_Full.ForeImage = null;
            this.txt_SetAdv_Full.Location = new System.Drawing.Point(8, 39);
            this.txt_SetAdv_Full.Multiline = false;
            this.txt_SetAdv_Full.Name = "txt_SetAdv_Full";
            this.txt_SetAdv_Full.PasswordChar = '\0';
            this.txt_SetAdv_Full.Radius = 10;
            this.txt_SetAdv_Full.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_SetAdv_Full.Size = new System.Drawing.Size(176, 23);
            this.txt_SetAdv_Full.TabIndex = 1;
            this.txt_SetAdv_Full.UseSystemPasswordChar = false;
            this.txt_SetAdv_Full.WaterMark = null;
            this.txt_SetAdv_Full.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "完全匹配";
            // 
            // combo_Set_Language
            // 
            this.combo_Set_Language.BackColor = System.Drawing.SystemColors.Window;
            this.combo_Set_Language.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_Set_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Set_Language.FormattingEnabled = true;
            this.combo_Set_Language.ItemHeight = 18;
            this.combo_Set_Language.Location = new System.Drawing.Point(28, 47);
            this.combo_Set_Language.Name = "combo_Set_Language";
            this.combo_Set_Language.Size = new System.Drawing.Size(158, 24);
            this.combo_Set_Language.TabIndex = 7;
            this.combo_Set_Language.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-1, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "国家";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(-1, 181);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Status Monitor";
            // 
            // tabPage_FullSite
            // 
            this.tabPage_FullSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tabPage_FullSite.CausesValidation = false;
            this.tabPage_FullSite.Controls.Add(this.txt_Full_Page);
            this.tabPage_FullSite.Controls.Add(this.label13);
            this.tabPage_FullSite.Controls.Add(this.textBox1);
            this.tabPage_FullSite.Controls.Add(this.label_Full_Status);
            this.tabPage_FullSite.Controls.Add(this.btn_Full_Submit);
            this.tabPage_FullSite.Controls.Add(this.txt_Full_Except);
            this.tabPage_FullSite.Controls.Add(this.label12);
            this.tabPage_FullSite.Controls.Add(this.txt_Full_Url);
            this.tabPage_FullSite.Controls.Add(this.label10);
            this.tabPage_FullSite.Location = new System.Drawing.Point(4, 21);
            this.tabPage_FullSite.Name = "tabPage_FullSite";
            this.tabPage_FullSite.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FullSite.Size = new System.Drawing.Size(189, 519);
            this.tabPage_FullSite.TabIndex = 1;
            this.tabPage_FullSite.Text = "全站搜索";
            // 
            // txt_Full_Page
            // 
            this.txt_Full_Page.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_Full_Page.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_Full_Page.BackColor = System.Drawing.Color.Transparent;
            this.txt_Full_Page.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_Full_Page.Caption = "";
            this.txt_Full_Page.ForeImage = null;
            this.txt_Full_Page.Location = new System.Drawing.Point(4, 133);
            this.txt_Full_Page.Multiline = false;
            this.txt_Full_Page.Name = "txt_Full_Page";
            this.txt_Full_Page.PasswordChar = '\0';
            this.txt_Full_Page.Radius = 10;
            this.txt_Full_Page.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_Full_Page.Size = new System.Drawing.Size(173, 23);
            this.txt_Full_Page.TabIndex = 17;
            this.txt_Full_Page.UseSystemPasswordChar = false;
            this.txt_Full_Page.WaterMark = null;
            this.txt_Full_Page.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 109);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 16;
            this.label13.Text = "总页数";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(3, 63);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(174, 32);
            this.textBox1.TabIndex = 15;
            this.textBox1.Text = "如果多页搜索，请将Url中的页码部分用{0}代替";
            // 
            // label_Full_Status
            // 
            this.label_Full_Status.AutoSize = true;
            this.label_Full_Status.ForeColor = System.Drawing.Color.Red;
            this.label_Full_Status.Location = new System.Drawing.Point(1, 289);
            this.label_Full_Status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Full_Status.Name = "label_Full_Status";
            this.label_Full_Status.Size = new System.Drawing.Size(89, 12);
            this.label_Full_Status.TabIndex = 14;
            this.label_Full_Status.Text = "Status Monitor";
            // 
            // btn_Full_Submit
            // 
            this.btn_Full_Submit.BackColor = System.Drawing.Color.Transparent;
            this.btn_Full_Submit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Full_Submit.BackgroundImage")));
            this.btn_Full_Submit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Full_Submit.Caption = "";
            this.btn_Full_Submit.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Full_Submit.DownImage")));
            this.btn_Full_Submit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Full_Submit.Location = new System.Drawing.Point(3, 238);
            this.btn_Full_Submit.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_Full_Submit.MoveImage")));
            this.btn_Full_Submit.Name = "btn_Full_Submit";
            this.btn_Full_Submit.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Full_Submit.NormalImage")));
            this.btn_Full_Submit.Size = new System.Drawing.Size(89, 40);
            this.btn_Full_Submit.TabIndex = 13;
            this.btn_Full_Submit.TextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Full_Submit.Click += new System.EventHandler(this.btn_Full_Submit_Click);
            // 
            // txt_Full_Except
            // 
            this.txt_Full_Except.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_Full_Except.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_Full_Except.BackColor = System.Drawing.Color.Transparent;
            this.txt_Full_Except.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_Full_Except.Caption = "";
            this.txt_Full_Except.ForeImage = null;
            this.txt_Full_Except.Location = new System.Drawing.Point(4, 203);
            this.txt_Full_Except.Multiline = false;
            this.txt_Full_Except.Name = "txt_Full_Except";
            this.txt_Full_Except.PasswordChar = '\0';
            this.txt_Full_Except.Radius = 10;
            this.txt_Full_Except.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_Full_Except.Size = new System.Drawing.Size(176, 23);
            this.txt_Full_Except.TabIndex = 11;
            this.txt_Full_Except.UseSystemPasswordChar = false;
            this.txt_Full_Except.WaterMark = null;
            this.txt_Full_Except.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 181);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(143, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "排除邮箱(英文逗号,隔开)";
            // 
            // txt_Full_Url
            // 
            this.txt_Full_Url.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txt_Full_Url.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_Full_Url.BackColor = System.Drawing.Color.Transparent;
            this.txt_Full_Url.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(208)))), ((int)(((byte)(226)))));
            this.txt_Full_Url.Caption = "";
            this.txt_Full_Url.ForeImage = null;
            this.txt_Full_Url.Location = new System.Drawing.Point(3, 34);
            this.txt_Full_Url.Multiline = false;
            this.txt_Full_Url.Name = "txt_Full_Url";
            this.txt_Full_Url.PasswordChar = '\0';
            this.txt_Full_Url.Radius = 10;
            this.txt_Full_Url.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(212)))), ((int)(((byte)(228)))));
            this.txt_Full_Url.Size = new System.Drawing.Size(176, 23);
            this.txt_Full_Url.TabIndex = 3;
            this.txt_Full_Url.UseSystemPasswordChar = false;
            this.txt_Full_Url.WaterMark = null;
            this.txt_Full_Url.WaterMarkColor = System.Drawing.Color.Silver;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "网址";
            // 
            // panel_Right
            // 
            this.panel_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel_Right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_Right.Controls.Add(this.panel1);
            this.panel_Right.Controls.Add(this.panel_Right_List);
            this.panel_Right.Controls.Add(this.panel_Right_Pager);
            this.panel_Right.Controls.Add(this.panel_Right_Filter);
            this.panel_Right.Location = new System.Drawing.Point(211, 70);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(744, 472);
            this.panel_Right.TabIndex = 4;
            this.panel_Right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Right_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 383);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 55);
            this.panel1.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(744, 55);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // panel_Right_List
            // 
            this.panel_Right_List.Controls.Add(this.GridView_List);
            this.panel_Right_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Right_List.Location = new System.Drawing.Point(0, 0);
            this.panel_Right_List.Name = "panel_Right_List";
            this.panel_Right_List.Size = new System.Drawing.Size(744, 438);
            this.panel_Right_List.TabIndex = 1;
            // 
            // GridView_List
            // 
            this.GridView_List.AllowUserToAddRows = false;
            this.GridView_List.AllowUserToDeleteRows = false;
            this.GridView_List.BackgroundColor = System.Drawing.Color.White;
            this.GridView_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(8);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridView_List.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CbxColumn,
            this.WebSiteUrl,
            this.CompanyName,
            this.Emails,
            this.IdColumn});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridView_List.DefaultCellStyle = dataGridViewCellStyle5;
            this.GridView_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridView_List.EnableHeadersVisualStyles = false;
            this.GridView_List.Location = new System.Drawing.Point(0, 0);
            this.GridView_List.MultiSelect = false;
            this.GridView_List.Name = "GridView_List";
            this.GridView_List.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridView_List.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.GridView_List.RowHeadersVisible = false;
            this.GridView_List.RowTemplate.Height = 23;
            this.GridView_List.Size = new System.Drawing.Size(744, 438);
            this.GridView_List.TabIndex = 0;
            this.GridView_List.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_List_CellClick);
            this.GridView_List.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_List_CellDoubleClick);
            this.GridView_List.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_List_CellMouseEnter);
            // 
            // CbxColumn
            // 
            this.CbxColumn.HeaderText = "";
            this.CbxColumn.Name = "CbxColumn";
            this.CbxColumn.ReadOnly = true;
            // 
            // WebSiteUrl
            // 
            this.WebSiteUrl.DataPropertyName = "WebSiteUrl";
            this.WebSiteUrl.HeaderText = "网址";
            this.WebSiteUrl.Name = "WebSiteUrl";
            this.WebSiteUrl.ReadOnly = true;
            this.WebSiteUrl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CompanyName
            // 
            this.CompanyName.DataPropertyName = "CompanyName";
            this.CompanyName.HeaderText = "公司";
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.ReadOnly = true;
            // 
            // Emails
            // 
            this.Emails.DataPropertyName = "Emails";
            this.Emails.HeaderText = "邮箱";
            this.Emails.Name = "Emails";
            this.Emails.ReadOnly = true;
            // 
            // IdColumn
            // 
            this.IdColumn.DataPropertyName = "Id";
            this.IdColumn.HeaderText = "Id";
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.ReadOnly = true;
            this.IdColumn.Visible = false;
            // 
            // panel_Right_Pager
            // 
            this.panel_Right_Pager.Controls.Add(this.label14);
            this.panel_Right_Pager.Controls.Add(this.btn_EmailClear);
            this.panel_Right_Pager.Controls.Add(this.label2);
            this.panel_Right_Pager.Controls.Add(this.btn_EmailDelete);
            this.panel_Right_Pager.Controls.Add(this.label_RecordCount);
            this.panel_Right_Pager.Controls.Add(this.label_PageIndex);
            this.panel_Right_Pager.Controls.Add(this.Btn_Page2);
            this.panel_Right_Pager.Controls.Add(this.Btn_Page3);
            this.panel_Right_Pager.Controls.Add(this.Btn_Page4);
            this.panel_Right_Pager.Controls.Add(this.Btn_Page1);
            this.panel_Right_Pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Right_Pager.Location = new System.Drawing.Point(0, 438);
            this.panel_Right_Pager.Name = "panel_Right_Pager";
            this.panel_Right_Pager.Size = new System.Drawing.Size(744, 34);
            this.panel_Right_Pager.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(679, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "共";
            // 
            // btn_EmailClear
            // 
            this.btn_EmailClear.Location = new System.Drawing.Point(99, 5);
            this.btn_EmailClear.Name = "btn_EmailClear";
            this.btn_EmailClear.Size = new System.Drawing.Size(67, 23);
            this.btn_EmailClear.TabIndex = 9;
            this.btn_EmailClear.Text = "清空";
            this.btn_EmailClear.UseVisualStyleBackColor = true;
            this.btn_EmailClear.Click += new System.EventHandler(this.btn_EmailClear_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(576, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "页";
            // 
            // btn_EmailDelete
            // 
            this.btn_EmailDelete.Location = new System.Drawing.Point(19, 5);
            this.btn_EmailDelete.Name = "btn_EmailDelete";
            this.btn_EmailDelete.Size = new System.Drawing.Size(67, 23);
            this.btn_EmailDelete.TabIndex = 8;
            this.btn_EmailDelete.Text = "删除";
            this.btn_EmailDelete.UseVisualStyleBackColor = true;
            this.btn_EmailDelete.Click += new System.EventHandler(this.btn_EmailDelete_Click);
            // 
            // label_RecordCount
            // 
            this.label_RecordCount.AutoSize = true;
            this.label_RecordCount.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RecordCount.Location = new System.Drawing.Point(708, 10);
            this.label_RecordCount.Name = "label_RecordCount";
            this.label_RecordCount.Size = new System.Drawing.Size(12, 12);
            this.label_RecordCount.TabIndex = 7;
            this.label_RecordCount.Text = "0";
            // 
            // label_PageIndex
            // 
            this.label_PageIndex.AutoSize = true;
            this.label_PageIndex.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PageIndex.Location = new System.Drawing.Point(612, 10);
            this.label_PageIndex.Name = "label_PageIndex";
            this.label_PageIndex.Size = new System.Drawing.Size(12, 12);
            this.label_PageIndex.TabIndex = 5;
            this.label_PageIndex.Text = "0";
            // 
            // Btn_Page2
            // 
            this.Btn_Page2.Enabled = false;
            this.Btn_Page2.Location = new System.Drawing.Point(279, 5);
            this.Btn_Page2.Name = "Btn_Page2";
            this.Btn_Page2.Size = new System.Drawing.Size(75, 23);
            this.Btn_Page2.TabIndex = 3;
            this.Btn_Page2.Text = "上一页";
            this.Btn_Page2.UseVisualStyleBackColor = true;
            this.Btn_Page2.Click += new System.EventHandler(this.Btn_Page2_Click);
            // 
            // Btn_Page3
            // 
            this.Btn_Page3.Enabled = false;
            this.Btn_Page3.Location = new System.Drawing.Point(374, 5);
            this.Btn_Page3.Name = "Btn_Page3";
            this.Btn_Page3.Size = new System.Drawing.Size(75, 23);
            this.Btn_Page3.TabIndex = 2;
            this.Btn_Page3.Text = "下一页";
            this.Btn_Page3.UseVisualStyleBackColor = true;
            this.Btn_Page3.Click += new System.EventHandler(this.Btn_Page3_Click);
            // 
            // Btn_Page4
            // 
            this.Btn_Page4.Enabled = false;
            this.Btn_Page4.Location = new System.Drawing.Point(468, 5);
            this.Btn_Page4.Name = "Btn_Page4";
            this.Btn_Page4.Size = new System.Drawing.Size(75, 23);
            this.Btn_Page4.TabIndex = 1;
            this.Btn_Page4.Text = "尾页";
            this.Btn_Page4.UseVisualStyleBackColor = true;
            this.Btn_Page4.Click += new System.EventHandler(this.Btn_Page4_Click);
            // 
            // Btn_Page1
            // 
            this.Btn_Page1.Enabled = false;
            this.Btn_Page1.Location = new System.Drawing.Point(185, 5);
            this.Btn_Page1.Name = "Btn_Page1";
            this.Btn_Page1.Size = new System.Drawing.Size(75, 23);
            this.Btn_Page1.TabIndex = 0;
            this.Btn_Page1.Text = "首页";
            this.Btn_Page1.UseVisualStyleBackColor = true;
            this.Btn_Page1.Click += new System.EventHandler(this.Btn_Page1_Click);
            // 
            // panel_Right_Filter
            // 
            this.panel_Right_Filter.Controls.Add(this.cbx_EmailDate);
            this.panel_Right_Filter.Controls.Add(this.cbx_EmailOrderDesc);
            this.panel_Right_Filter.Controls.Add(this.combo_EmailOrder);
            this.panel_Right_Filter.Controls.Add(this.label_EmailOrder);
            this.panel_Right_Filter.Controls.Add(this.datePicker_EmailDate);
            this.panel_Right_Filter.Controls.Add(this.btn_EmailFind);
            this.panel_Right_Filter.Controls.Add(this.txt_EmailKey);
            this.panel_Right_Filter.Controls.Add(this.label_EmailKey);
            this.panel_Right_Filter.Location = new System.Drawing.Point(3, 16);
            this.panel_Right_Filter.Name = "panel_Right_Filter";
            this.panel_Right_Filter.Size = new System.Drawing.Size(738, 34);
            this.panel_Right_Filter.TabIndex = 0;
            this.panel_Right_Filter.Visible = false;
            // 
            // cbx_EmailDate
            // 
            this.cbx_EmailDate.AutoSize = true;
            this.cbx_EmailDate.Location = new System.Drawing.Point(616, 10);
            this.cbx_EmailDate.Name = "cbx_EmailDate";
            this.cbx_EmailDate.Size = new System.Drawing.Size(15, 14);
            this.cbx_EmailDate.TabIndex = 7;
            this.cbx_EmailDate.UseVisualStyleBackColor = true;
            this.cbx_EmailDate.Visible = false;
            // 
            // cbx_EmailOrderDesc
            // 
            this.cbx_EmailOrderDesc.AutoSize = true;
            this.cbx_EmailOrderDesc.Checked = true;
            this.cbx_EmailOrderDesc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_EmailOrderDesc.Location = new System.Drawing.Point(389, 8);
            this.cbx_EmailOrderDesc.Name = "cbx_EmailOrderDesc";
            this.cbx_EmailOrderDesc.Size = new System.Drawing.Size(48, 16);
            this.cbx_EmailOrderDesc.TabIndex = 6;
            this.cbx_EmailOrderDesc.Text = "倒序";
            this.cbx_EmailOrderDesc.UseVisualStyleBackColor = true;
            // 
            // combo_EmailOrder
            // 
            this.combo_EmailOrder.FormattingEnabled = true;
            this.combo_EmailOrder.Items.AddRange(new object[] {
            "网址",
            "公司",
            "邮箱"});
            this.combo_EmailOrder.Location = new System.Drawing.Point(279, 6);
            this.combo_EmailOrder.Name = "combo_EmailOrder";
            this.combo_EmailOrder.Size = new System.Drawing.Size(100, 20);
            this.combo_EmailOrder.TabIndex = 5;
            // 
            // label_EmailOrder
            // 
            this.label_EmailOrder.AutoSize = true;
            this.label_EmailOrder.Location = new System.Drawing.Point(232, 11);
            this.label_EmailOrder.Name = "label_EmailOrder";
            this.label_EmailOrder.Size = new System.Drawing.Size(41, 12);
            this.label_EmailOrder.TabIndex = 4;
            this.label_EmailOrder.Text = "排序：";
            // 
            // datePicker_EmailDate
            // 
            this.datePicker_EmailDate.CustomFormat = "yyyy-MM-dd";
            this.datePicker_EmailDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePicker_EmailDate.Location = new System.Drawing.Point(637, 7);
            this.datePicker_EmailDate.Name = "datePicker_EmailDate";
            this.datePicker_EmailDate.Size = new System.Drawing.Size(98, 21);
            this.datePicker_EmailDate.TabIndex = 1;
            this.datePicker_EmailDate.Visible = false;
            // 
            // btn_EmailFind
            // 
            this.btn_EmailFind.Location = new System.Drawing.Point(443, 4);
            this.btn_EmailFind.Name = "btn_EmailFind";
            this.btn_EmailFind.Size = new System.Drawing.Size(72, 23);
            this.btn_EmailFind.TabIndex = 2;
            this.btn_EmailFind.Text = "查找";
            this.btn_EmailFind.UseVisualStyleBackColor = true;
            this.btn_EmailFind.Click += new System.EventHandler(this.btn_EmailFind_Click);
            // 
            // txt_EmailKey
            // 
            this.txt_EmailKey.Location = new System.Drawing.Point(56, 7);
            this.txt_EmailKey.Name = "txt_EmailKey";
            this.txt_EmailKey.Size = new System.Drawing.Size(158, 21);
            this.txt_EmailKey.TabIndex = 1;
            // 
            // label_EmailKey
            // 
            this.label_EmailKey.AutoSize = true;
            this.label_EmailKey.Location = new System.Drawing.Point(5, 12);
            this.label_EmailKey.Name = "label_EmailKey";
            this.label_EmailKey.Size = new System.Drawing.Size(53, 12);
            this.label_EmailKey.TabIndex = 0;
            this.label_EmailKey.Text = "关键字：";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.ClientSize = new System.Drawing.Size(960, 630);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowSelectSkinButton = false;
            this.SizeAble = true;
            this.SkinFolder = "";
            this.StatusColor = System.Drawing.Color.DimGray;
            this.StatusFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.StatusTitle = "";
            this.Text = "环球快客2012版";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ClientSizeChanged += new System.EventHandler(this.MainForm_ClientSizeChanged);
            this.contentPanel.ResumeLayout(false);
            this.panel_Menu.ResumeLayout(false);
            this.panel_Menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).EndInit();
            this.panel_Left.ResumeLayout(false);
            this.tabControl_SearchType.ResumeLayout(false);
            this.tabPage_Engine.ResumeLayout(false);
            this.tabPage_Engine.PerformLayout();
            this.groupBox_Advanced.ResumeLayout(false);
            this.groupBox_Advanced.PerformLayout();
            this.tabPage_FullSite.ResumeLayout(false);
            this.tabPage_FullSite.PerformLayout();
            this.panel_Right.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_Right_List.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_List)).EndInit();
            this.panel_Right_Pager.ResumeLayout(false);
            this.panel_Right_Pager.PerformLayout();
            this.panel_Right_Filter.ResumeLayout(false);
            this.panel_Right_Filter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(System.IntPtr process,
            int minSize, int maxSize);

        private System.Windows.Forms.Panel panel_Menu;
        private System.Windows.Forms.Label label_Translate;
        private Halo.UI.Controls.Button Ibtn_Translate;
        private System.Windows.Forms.Label label_ExportTxt;
        private Halo.UI.Controls.Button Ibtn_ExportTxt;
        private System.Windows.Forms.PictureBox pictureBox_Logo;
        private System.Windows.Forms.Label label_ImportXls;
        private Halo.UI.Controls.Button Ibtn_ImportXls;
        private System.Windows.Forms.Label label_ExportXls;
        private Halo.UI.Controls.Button Ibtn_ExportXls;
        private System.Windows.Forms.Label label_EmailSend;
        private Halo.UI.Controls.Button Ibtn_EmailSend;
        private System.Windows.Forms.Label label_EmailSetting;
        private Halo.UI.Controls.Button Ibtn_EmailSetting;
        private System.Windows.Forms.Panel panel_Left;
        private System.Windows.Forms.Button btn_Set_Stop;
        private Halo.UI.Controls.CheckBox chkFastSpeed;
        private Halo.UI.Controls.Button btn_Set_Submit;
        private System.Windows.Forms.ComboBox combo_Set_Nation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Halo.UI.Controls.TextBoxEx txt_Set_Keyword;
        private System.Windows.Forms.GroupBox groupBox_Advanced;
        private System.Windows.Forms.CheckBox cbx_SetAdv_ThreadInterval;
        private Halo.UI.Controls.TextBoxEx txt_SetAdv_Extend;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox combo_Set_Engine;
        private Halo.UI.Controls.TextBoxEx txt_SetAdv_EmailExcept;
        private System.Windows.Forms.CheckBox cbx_Set_MonthLimit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox combo_SetAdv_Nation;
        private Halo.UI.Controls.TextBoxEx txt_SetAdv_Except;
        private System.Windows.Forms.Label label9;
        private Halo.UI.Controls.TextBoxEx txt_SetAdv_More;
        private System.Windows.Forms.Label label8;
        private Halo.UI.Controls.TextBoxEx txt_SetAdv_Full;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox combo_Set_Language;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.Panel panel_Right_List;
        private System.Windows.Forms.DataGridView GridView_List;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CbxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WebSiteUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Emails;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdColumn;
        private System.Windows.Forms.Panel panel_Right_Pager;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_EmailClear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_EmailDelete;
        private System.Windows.Forms.Label label_RecordCount;
        private System.Windows.Forms.Label label_PageIndex;
        private System.Windows.Forms.Button Btn_Page2;
        private System.Windows.Forms.Button Btn_Page3;
        private System.Windows.Forms.Button Btn_Page4;
        private System.Windows.Forms.Button Btn_Page1;
        private System.Windows.Forms.Panel panel_Right_Filter;
        private System.Windows.Forms.CheckBox cbx_EmailDate;
        private System.Windows.Forms.CheckBox cbx_EmailOrderDesc;
        private System.Windows.Forms.ComboBox combo_EmailOrder;
        private System.Windows.Forms.Label label_EmailOrder;
        private System.Windows.Forms.DateTimePicker datePicker_EmailDate;
        private System.Windows.Forms.Button btn_EmailFind;
        private System.Windows.Forms.TextBox txt_EmailKey;
        private System.Windows.Forms.Label label_EmailKey;
        private System.Windows.Forms.TabControl tabControl_SearchType;
        private System.Windows.Forms.TabPage tabPage_Engine;
        private System.Windows.Forms.TabPage tabPage_FullSite;
        private System.Windows.Forms.Label label_Full_Status;
        private Halo.UI.Controls.Button btn_Full_Submit;
        private Halo.UI.Controls.TextBoxEx txt_Full_Except;
        private System.Windows.Forms.Label label12;
        private Halo.UI.Controls.TextBoxEx txt_Full_Url;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox1;
        private Halo.UI.Controls.TextBoxEx txt_Full_Page;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
