    namespace ObvaVex.App
    {
        partial class EmailSendForm
        {
            /// <summary>
            /// 必需的设计器变量。
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// 清理所有正在使用的资源。
            /// </summary>
            /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows 窗体设计器生成的代码

            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailSendForm));
                System.Windows.Forms.DataGridViewCellStyle accountHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle accountRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle templateHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle templateRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
                this.GridView_Account = new System.Windows.Forms.DataGridView();
                this.Column_Account_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Account_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Account_Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Account_SMTP = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Account_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Account_SSL = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                this.Column_Account_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.tabPage_Template = new System.Windows.Forms.TabPage();
                this.GridView_Template = new System.Windows.Forms.DataGridView();
                this.Column_Temp_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Temp_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Column_Temp_Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.tab_EmailAll = new System.Windows.Forms.TabControl();
                this.tabPage_Account = new System.Windows.Forms.TabPage();
                this.tabPage_Attach = new System.Windows.Forms.TabPage();
                this.list_Attach = new System.Windows.Forms.ListBox();
                this.contextMenu_Attach = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
                this.btn_AddAttach = new System.Windows.Forms.Button();
                this.panel1 = new System.Windows.Forms.Panel();
                this.btn_CheckAccount = new System.Windows.Forms.Button();
                this.groupBox_Status = new System.Windows.Forms.GroupBox();
                this.btn_ExportFail = new System.Windows.Forms.Button();
                this.label_FailNum = new System.Windows.Forms.Label();
                this.label_SentNum = new System.Windows.Forms.Label();
                this.label_AllNum = new System.Windows.Forms.Label();
                this.label5 = new System.Windows.Forms.Label();
                this.label4 = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.btn_SendMail = new System.Windows.Forms.Button();
                this.txt_SelectedEmail = new System.Windows.Forms.TextBox();
                this.label2 = new System.Windows.Forms.Label();
                this.label1 = new System.Windows.Forms.Label();
                this.cbl_AccountUseType = new System.Windows.Forms.CheckedListBox();
                this.contentPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.GridView_Account)).BeginInit();
                this.tabPage_Template.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.GridView_Template)).BeginInit();
                this.tab_EmailAll.SuspendLayout();
                this.tabPage_Account.SuspendLayout();
                this.tabPage_Attach.SuspendLayout();
                this.contextMenu_Attach.SuspendLayout();
                this.panel1.SuspendLayout();
                this.groupBox_Status.SuspendLayout();
                this.SuspendLayout();
                // 
                // contentPanel
                // 
                this.contentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contentPanel.BackgroundImage")));
                this.contentPanel.Controls.Add(this.tab_EmailAll);
                this.contentPanel.ForeColor = System.Drawing.Color.Black;
                this.contentPanel.Location = new System.Drawing.Point(1, 38);
                this.contentPanel.Size = new System.Drawing.Size(898, 537);
                // 
                // GridView_Account
                // 
                this.GridView_Account.AllowUserToAddRows = false;
                this.GridView_Account.AllowUserToDeleteRows = false;
                this.GridView_Account.BackgroundColor = System.Drawing.Color.White;
                this.GridView_Account.BorderStyle = System.Windows.Forms.BorderStyle.None;
                accountHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                accountHeaderStyle.BackColor = System.Drawing.Color.FromArgb(229, 238, 242);
                accountHeaderStyle.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                accountHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                accountHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                accountHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                accountHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.GridView_Account.ColumnHeadersDefaultCellStyle = accountHeaderStyle;
                this.GridView_Account.ColumnHeadersHeight = 25;
                this.GridView_Account.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_Account_ID,
                this.Column_Account_UserName,
                this.Column_Account_Password,
                this.Column_Account_SMTP,
                this.Column_Account_Address,
                this.Column_Account_SSL,
                this.Column_Account_Port});
                this.GridView_Account.Dock = System.Windows.Forms.DockStyle.Fill;
                this.GridView_Account.EnableHeadersVisualStyles = false;
                this.GridView_Account.Location = new System.Drawing.Point(3, 3);
                this.GridView_Account.MultiSelect = false;
                this.GridView_Account.Name = "GridView_Account";
                this.GridView_Account.ReadOnly = true;
                accountRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                accountRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
                accountRowHeaderStyle.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                accountRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                accountRowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(229, 238, 242);
                accountRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                accountRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.GridView_Account.RowHeadersDefaultCellStyle = accountRowHeaderStyle;
                this.GridView_Account.RowTemplate.Height = 23;
                this.GridView_Account.Size = new System.Drawing.Size(881, 296);
                this.GridView_Account.TabIndex = 0;
                this.GridView_Account.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridView_Account_RowHeaderMouseClick);
                // 
                // Column_Account_ID
                // 
                this.Column_Account_ID.DataPropertyName = "Id";
                this.Column_Account_ID.HeaderText = "ID";
                this.Column_Account_ID.Name = "Column_Account_ID";
                this.Column_Account_ID.ReadOnly = true;
                this.Column_Account_ID.Width = 50;
                // 
                // Column_Account_UserName
                // 
                this.Column_Account_UserName.DataPropertyName = "UserName";
                this.Column_Account_UserName.HeaderText = "登录名";
                this.Column_Account_UserName.Name = "Column_Account_UserName";
                this.Column_Account_UserName.ReadOnly = true;
                // 
                // Column_Account_Password
                // 
                this.Column_Account_Password.DataPropertyName = "Password";
                this.Column_Account_Password.HeaderText = "密码";
                this.Column_Account_Password.Name = "Column_Account_Password";
                this.Column_Account_Password.ReadOnly = true;
                // 
                // Column_Account_SMTP
                // 
                this.Column_Account_SMTP.DataPropertyName = "SMTP";
                this.Column_Account_SMTP.HeaderText = "SMTP服务器";
                this.Column_Account_SMTP.Name = "Column_Account_SMTP";
                this.Column_Account_SMTP.ReadOnly = true;
                this.Column_Account_SMTP.Width = 190;
                // 
                // Column_Account_Address
                // 
                this.Column_Account_Address.DataPropertyName = "EmailAddress";
                this.Column_Account_Address.HeaderText = "邮箱地址";
                this.Column_Account_Address.Name = "Column_Account_Address";
                this.Column_Account_Address.ReadOnly = true;
                this.Column_Account_Address.Width = 200;
                // 
                // Column_Account_SSL
                // 
                this.Column_Account_SSL.DataPropertyName = "IsSSL";
                this.Column_Account_SSL.FalseValue = "0";
                this.Column_Account_SSL.HeaderText = "启用SSL";
                this.Column_Account_SSL.Name = "Column_Account_SSL";
                this.Column_Account_SSL.ReadOnly = true;
                this.Column_Account_SSL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                this.Column_Account_SSL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                this.Column_Account_SSL.TrueValue = "1";
                // 
                // Column_Account_Port
                // 
                this.Column_Account_Port.DataPropertyName = "Port";
                this.Column_Account_Port.HeaderText = "发送端口";
                this.Column_Account_Port.Name = "Column_Account_Port";
                this.Column_Account_Port.ReadOnly = true;
                // 
                // tabPage_Template
                // 
                this.tabPage_Template.Controls.Add(this.GridView_Template);
                this.tabPage_Template.Location = new System.Drawing.Point(4, 21);
                this.tabPage_Template.Name = "tabPage_Template";
                this.tabPage_Template.Padding = new System.Windows.Forms.Padding(3);
                this.tabPage_Template.Size = new System.Drawing.Size(887, 302);
                this.tabPage_Template.TabIndex = 1;
                this.tabPage_Template.Text = "邮件模板预览";
                this.tabPage_Template.UseVisualStyleBackColor = true;
                // 
                // GridView_Template
                // 
                this.GridView_Template.AllowUserToAddRows = false;
                this.GridView_Template.AllowUserToDeleteRows = false;
                this.GridView_Template.BackgroundColor = System.Drawing.Color.White;
                this.GridView_Template.BorderStyle = System.Windows.Forms.BorderStyle.None;
                templateHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                templateHeaderStyle.BackColor = System.Drawing.Color.FromArgb(229, 238, 242);
                templateHeaderStyle.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                templateHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                templateHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                templateHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                templateHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.GridView_Template.ColumnHeadersDefaultCellStyle = templateHeaderStyle;
                this.GridView_Template.ColumnHeadersHeight = 25;
                this.GridView_Template.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column_Temp_Id,
                this.Column_Temp_Name,
                this.Column_Temp_Content});
                this.GridView_Template.Dock = System.Windows.Forms.DockStyle.Fill;
                this.GridView_Template.EnableHeadersVisualStyles = false;
                this.GridView_Template.Location = new System.Drawing.Point(3, 3);
                this.GridView_Template.Name = "GridView_Template";
                this.GridView_Template.ReadOnly = true;
                templateRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                templateRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
                templateRowHeaderStyle.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                templateRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                templateRowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(229, 238, 242);
                templateRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                templateRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.GridView_Template.RowHeadersDefaultCellStyle = templateRowHeaderStyle;
                this.GridView_Template.RowTemplate.Height = 23;
                this.GridView_Template.Size = new System.Drawing.Size(881, 295);
                this.GridView_Template.TabIndex = 3;
                // 
                // Column_Temp_Id
                // 
                this.Column_Temp_Id.DataPropertyName = "Id";
                this.Column_Temp_Id.HeaderText = "ID";
                this.Column_Temp_Id.Name = "Column_Temp_Id";
                this.Column_Temp_Id.ReadOnly = true;
                this.Column_Temp_Id.Width = 50;
                // 
                // Column_Temp_Name
                // 
                this.Column_Temp_Name.DataPropertyName = "TempName";
                this.Column_Temp_Name.HeaderText = "标题";
                this.Column_Temp_Name.Name = "Column_Temp_Name";
                this.Column_Temp_Name.ReadOnly = true;
                this.Column_Temp_Name.Width = 140;
                // 
                // Column_Temp_Content
                // 
                this.Column_Temp_Content.DataPropertyName = "TempContent";
                this.Column_Temp_Content.HeaderText = "内容";
                this.Column_Temp_Content.Name = "Column_Temp_Content";
                this.Column_Temp_Content.ReadOnly = true;
                this.Column_Temp_Content.Width = 650;
                // 
                // tab_EmailAll
                // 
                this.tab_EmailAll.Controls.Add(this.tabPage_Account);
                this.tab_EmailAll.Controls.Add(this.tabPage_Template);
                this.tab_EmailAll.Controls.Add(this.tabPage_Attach);
                this.tab_EmailAll.Location = new System.Drawing.Point(3, 210);
                this.tab_EmailAll.Name = "tab_EmailAll";
                this.tab_EmailAll.SelectedIndex = 0;
                this.tab_EmailAll.Size = new System.Drawing.Size(895, 327);
                this.tab_EmailAll.TabIndex = 0;
                // 
                // tabPage_Account
                // 
                this.tabPage_Account.Controls.Add(this.GridView_Account);
                this.tabPage_Account.Location = new System.Drawing.Point(4, 21);
                this.tabPage_Account.Name = "tabPage_Account";
                this.tabPage_Account.Padding = new System.Windows.Forms.Padding(3);
                this.tabPage_Account.Size = new System.Drawing.Size(887, 302);
                this.tabPage_Account.TabIndex = 0;
                this.tabPage_Account.Text = "发送账号预览";
                this.tabPage_Account.UseVisualStyleBackColor = true;
                // 
                // tabPage_Attach
                // 
                this.tabPage_Attach.Controls.Add(this.list_Attach);
                this.tabPage_Attach.Controls.Add(this.btn_AddAttach);
                this.tabPage_Attach.Location = new System.Drawing.Point(4, 21);
                this.tabPage_Attach.Name = "tabPage_Attach";
                this.tabPage_Attach.Size = new System.Drawing.Size(887, 302);
                this.tabPage_Attach.TabIndex = 2;
                this.tabPage_Attach.Text = "添加附件";
                this.tabPage_Attach.UseVisualStyleBackColor = true;
                // 
                // list_Attach
                // 
                this.list_Attach.ContextMenuStrip = this.contextMenu_Attach;
                this.list_Attach.FormattingEnabled = true;
                this.list_Attach.ItemHeight = 12;
                this.list_Attach.Location = new System.Drawing.Point(34, 49);
                this.list_Attach.Name = "list_Attach";
                this.list_Attach.Size = new System.Drawing.Size(529, 244);
                this.list_Attach.TabIndex = 1;
                // 
                // contextMenu_Attach
                // 
                this.contextMenu_Attach.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem_Delete});
                this.contextMenu_Attach.Name = "contextMenu_Attach";
                this.contextMenu_Attach.ShowImageMargin = false;
                this.contextMenu_Attach.Size = new System.Drawing.Size(76, 26);
                // 
                // toolStripMenuItem_Delete
                // 
                this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
                this.toolStripMenuItem_Delete.Size = new System.Drawing.Size(75, 22);
                this.toolStripMenuItem_Delete.Text = "移除";
                // 
                // btn_AddAttach
                // 
                this.btn_AddAttach.Location = new System.Drawing.Point(31, 12);
                this.btn_AddAttach.Name = "btn_AddAttach";
                this.btn_AddAttach.Size = new System.Drawing.Size(75, 23);
                this.btn_AddAttach.TabIndex = 0;
                this.btn_AddAttach.Text = "选择附件";
                this.btn_AddAttach.UseVisualStyleBackColor = true;
                this.btn_AddAttach.Click += new System.EventHandler(this.btn_AddAttach_Click);
                // 
                // panel1
                // 
                this.panel1.BackColor = System.Drawing.Color.White;
                this.panel1.Controls.Add(this.btn_CheckAccount);
                this.panel1.Controls.Add(this.groupBox_Status);
                this.panel1.Controls.Add(this.btn_SendMail);
                this.panel1.Controls.Add(this.txt_SelectedEmail);
                this.panel1.Controls.Add(this.label2);
                this.panel1.Controls.Add(this.label1);
                this.panel1.Controls.Add(this.cbl_AccountUseType);
                this.panel1.ForeColor = System.Drawing.Color.Black;
                this.panel1.Location = new System.Drawing.Point(4, 38);
                this.panel1.Name = "panel1";
                this.panel1.Size = new System.Drawing.Size(892, 194);
                this.panel1.TabIndex = 1;
                // 
                // btn_CheckAccount
                // 
                this.btn_CheckAccount.Location = new System.Drawing.Point(58, 138);
                this.btn_CheckAccount.Name = "btn_CheckAccount";
                this.btn_CheckAccount.Size = new System.Drawing.Size(96, 43);
                this.btn_CheckAccount.TabIndex = 6;
                this.btn_CheckAccount.Text = "检测账号容量";
                this.btn_CheckAccount.UseVisualStyleBackColor = true;
                this.btn_CheckAccount.Click += new System.EventHandler(this.btn_CheckAccount_Click);
                // 
                // groupBox_Status
                // 
                this.groupBox_Status.Controls.Add(this.btn_ExportFail);
                this.groupBox_Status.Controls.Add(this.label_FailNum);
                this.groupBox_Status.Controls.Add(this.label_SentNum);
                this.groupBox_Status.Controls.Add(this.label_AllNum);
                this.groupBox_Status.Controls.Add(this.label5);
                this.groupBox_Status.Controls.Add(this.label4);
                this.groupBox_Status.Controls.Add(this.label3);
                this.groupBox_Status.Location = new System.Drawing.Point(415, 8);
                this.groupBox_Status.Name = "groupBox_Status";
                this.groupBox_Status.Size = new System.Drawing.Size(473, 176);
                this.groupBox_Status.TabIndex = 5;
                this.groupBox_Status.TabStop = false;
                this.groupBox_Status.Text = "状态信息";
                // 
                // btn_ExportFail
                // 
                this.btn_ExportFail.Enabled = false;
                this.btn_ExportFail.Location = new System.Drawing.Point(268, 114);
                this.btn_ExportFail.Name = "btn_ExportFail";
                this.btn_ExportFail.Size = new System.Drawing.Size(89, 23);
                this.btn_ExportFail.TabIndex = 7;
                this.btn_ExportFail.Text = "导出失败邮箱";
                this.btn_ExportFail.UseVisualStyleBackColor = true;
                this.btn_ExportFail.Click += new System.EventHandler(this.btn_ExportFail_Click);
                // 
                // label_FailNum
                // 
                this.label_FailNum.AutoSize = true;
                this.label_FailNum.ForeColor = System.Drawing.Color.Red;
                this.label_FailNum.Location = new System.Drawing.Point(182, 119);
                this.label_FailNum.Name = "label_FailNum";
                this.label_FailNum.Size = new System.Drawing.Size(11, 12);
                this.label_FailNum.TabIndex = 6;
                this.label_FailNum.Text = "0";
                // 
                // label_SentNum
                // 
                this.label_SentNum.AutoSize = true;
                this.label_SentNum.ForeColor = System.Drawing.Color.Green;
                this.label_SentNum.Location = new System.Drawing.Point(182, 86);
                this.label_SentNum.Name = "label_SentNum";
                this.label_SentNum.Size = new System.Drawing.Size(11, 12);
                this.label_SentNum.TabIndex = 5;
                this.label_SentNum.Text = "0";
                // 
                // label_AllNum
                // 
                this.label_AllNum.AutoSize = true;
                this.label_AllNum.ForeColor = System.Drawing.Color.Blue;
                this.label_AllNum.Location = new System.Drawing.Point(182, 51);
                this.label_AllNum.Name = "label_AllNum";
                this.label_AllNum.Size = new System.Drawing.Size(11, 12);
                this.label_AllNum.TabIndex = 4;
                this.label_AllNum.Text = "0";
                // 
                // label5
                // 
                this.label5.AutoSize = true;
                this.label5.Location = new System.Drawing.Point(78, 119);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(65, 12);
                this.label5.TabIndex = 2;
                this.label5.Text = "失败数量：";
                // 
                // label4
                // 
                this.label4.AutoSize = true;
                this.label4.Location = new System.Drawing.Point(78, 86);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(53, 12);
                this.label4.TabIndex = 1;
                this.label4.Text = "已发送：";
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Location = new System.Drawing.Point(78, 51);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(65, 12);
                this.label3.TabIndex = 0;
                this.label3.Text = "邮件总数：";
                // 
                // btn_SendMail
                // 
                this.btn_SendMail.Location = new System.Drawing.Point(216, 138);
                this.btn_SendMail.Name = "btn_SendMail";
                this.btn_SendMail.Size = new System.Drawing.Size(96, 43);
                this.btn_SendMail.TabIndex = 4;
                this.btn_SendMail.Text = "开始发送";
                this.btn_SendMail.UseVisualStyleBackColor = true;
                this.btn_SendMail.Click += new System.EventHandler(this.btn_SendMail_Click);
                // 
                // txt_SelectedEmail
                // 
                this.txt_SelectedEmail.Enabled = false;
                this.txt_SelectedEmail.Location = new System.Drawing.Point(110, 100);
                this.txt_SelectedEmail.Name = "txt_SelectedEmail";
                this.txt_SelectedEmail.Size = new System.Drawing.Size(202, 21);
                this.txt_SelectedEmail.TabIndex = 3;
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.label2.Location = new System.Drawing.Point(17, 104);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(96, 12);
                this.label2.TabIndex = 2;
                this.label2.Text = "已选中的邮箱：";
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.label1.Location = new System.Drawing.Point(17, 15);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(96, 12);
                this.label1.TabIndex = 1;
                this.label1.Text = "发送类型设定：";
                // 
                // cbl_AccountUseType
                // 
                this.cbl_AccountUseType.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.cbl_AccountUseType.CheckOnClick = true;
                this.cbl_AccountUseType.Font = new System.Drawing.Font("SimSun", 10F);
                this.cbl_AccountUseType.FormattingEnabled = true;
                this.cbl_AccountUseType.Items.AddRange(new object[] {
                "智能账号发送",
                "我选择了我的企业邮箱, 使用它无限发送"});
                this.cbl_AccountUseType.Location = new System.Drawing.Point(40, 41);
                this.cbl_AccountUseType.Name = "cbl_AccountUseType";
                this.cbl_AccountUseType.Size = new System.Drawing.Size(283, 36);
                this.cbl_AccountUseType.TabIndex = 0;
                // 
                // EmailSendForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.ClientSize = new System.Drawing.Size(900, 600);
                this.Controls.Add(this.panel1);
                this.ForeColor = System.Drawing.Color.FromArgb(0, 129, 193);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.Name = "EmailSendForm";
                this.ShowIcon = false;
                this.ShowSelectSkinButton = false;
                this.StatusColor = System.Drawing.Color.Black;
                this.Text = "环球快客2012版 发送邮件";
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EmailSendForm_FormClosed);
                this.Controls.SetChildIndex(this.contentPanel, 0);
                this.Controls.SetChildIndex(this.panel1, 0);
                this.contentPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.GridView_Account)).EndInit();
                this.tabPage_Template.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.GridView_Template)).EndInit();
                this.tab_EmailAll.ResumeLayout(false);
                this.tabPage_Account.ResumeLayout(false);
                this.tabPage_Attach.ResumeLayout(false);
                this.contextMenu_Attach.ResumeLayout(false);
                this.panel1.ResumeLayout(false);
                this.panel1.PerformLayout();
                this.groupBox_Status.ResumeLayout(false);
                this.groupBox_Status.PerformLayout();
                this.ResumeLayout(false);
            }

            #endregion

            private System.Windows.Forms.Button btn_AddAttach;
            private System.Windows.Forms.Button btn_CheckAccount;
            private System.Windows.Forms.Button btn_ExportFail;
            private System.Windows.Forms.Button btn_SendMail;
            private System.Windows.Forms.CheckedListBox cbl_AccountUseType;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_Address;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_ID;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_Password;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_Port;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_SMTP;
            private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Account_SSL;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_UserName;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Temp_Content;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Temp_Id;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column_Temp_Name;
            private System.Windows.Forms.ContextMenuStrip contextMenu_Attach;
            private System.Windows.Forms.DataGridView GridView_Account;
            private System.Windows.Forms.DataGridView GridView_Template;
            private System.Windows.Forms.GroupBox groupBox_Status;
            private System.Windows.Forms.Label label_AllNum;
            private System.Windows.Forms.Label label_FailNum;
            private System.Windows.Forms.Label label_SentNum;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.Label label5;
            private System.Windows.Forms.ListBox list_Attach;
            private System.Windows.Forms.Panel panel1;
            private System.Windows.Forms.TabControl tab_EmailAll;
            private System.Windows.Forms.TabPage tabPage_Account;
            private System.Windows.Forms.TabPage tabPage_Attach;
            private System.Windows.Forms.TabPage tabPage_Template;
            private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
            private System.Windows.Forms.TextBox txt_SelectedEmail;
        }
    }
