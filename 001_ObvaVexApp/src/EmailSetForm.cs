/*
 * Hosts two address-list tools on tabs, plus handlers for mail accounts and templates, inside one
 * skinned form. The merge tool reads each chosen text file, trims non-empty lines, passes them
 * through CommonHelper.RemoveDoubleEmail and saves the result as UTF-8. The removal tool
 * lowercases and de-duplicates a target file, drops every address that appears in an exclusion
 * file and saves what is left. Account import reads an Excel sheet through the Jet OLE DB provider
 * and inserts every row into MailSet in one batch; export renames MailSet columns to the exact
 * header names that import selects. Child editors open modally, and the last one is kept in a
 * field so that the next open closes it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;

using Halo.UI.Forms;

using ObvaVex.Config;
using ObvaVex.Config.User;
using ObvaVex.Spider;
using ObvaVex.Helper;
using ObvaVex.Logincomp;
using System.Data.OleDb;
using System.Data.SQLite;

namespace ObvaVex.App
{
    /// <summary>
    /// 邮箱设置主窗体
    /// </summary>
    public class EmailSetForm : GeneralForm
    {
        TabControl tab_EmailAll;
        TabPage tab_IntegerEmails;
        Button btn_CollectEmail;
        ListBox list_Attach;
        Button btn_AddAttach;

        /// <summary>
        /// The removal tab has no field for its file paths; the text of the two path labels is the
        /// only record of which files were chosen.
        /// </summary>
        TabPage tab_ExceptEmail;
        Label label_Except_Path2;
        Label label_Except_Path1;
        Button btn_ExceptEmail;
        Button btn_Except_Path2;
        Button btn_Except_Path1;

        /// <summary>
        /// The account tab lists every stored MailSet row with Id in the first column, which the
        /// row-header double-click reads; the template tab does the same for MailTemplate.
        /// </summary>
        TabPage tab_Account;
        DataGridView GridView_Account;
        DataGridViewTextBoxColumn Column_Account_ID;
        DataGridViewTextBoxColumn Column_Account_UserName;
        DataGridViewTextBoxColumn Column_Account_Password;
        DataGridViewTextBoxColumn Column_Account_SMTP;
        DataGridViewTextBoxColumn Column_Account_Address;
        DataGridViewCheckBoxColumn Column_Account_SSL;
        DataGridViewTextBoxColumn Column_Account_Port;
        Button btn_Account_Add;
        Button btn_Account_Import;
        Button btn_Account_Export;
        TabPage tab_Template;
        DataGridView GridView_Template;
        DataGridViewTextBoxColumn Column_Temp_Id;
        DataGridViewTextBoxColumn Column_Temp_Name;
        DataGridViewTextBoxColumn Column_Temp_Content;
        Button btn_Temp_Add;
        Button btn_Temp_Import;

        /// <summary>
        /// Holds the last account editor opened, so that opening another one closes it first.
        /// </summary>
        EmailAccountEdit childFormAccountEdit;
        EmailTempEdit childFormTempEdit;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The merge tab holds the file list and its two buttons, and the
        /// removal tab holds two path buttons, their labels and the start button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailSetForm));
            System.Windows.Forms.DataGridViewCellStyle accountHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle accountRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle templateHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle templateRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tab_Account = new System.Windows.Forms.TabPage();
            this.btn_Account_Add = new System.Windows.Forms.Button();
            this.btn_Account_Import = new System.Windows.Forms.Button();
            this.btn_Account_Export = new System.Windows.Forms.Button();
            this.GridView_Account = new System.Windows.Forms.DataGridView();
            this.Column_Account_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account_Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account_SMTP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account_SSL = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Account_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_Template = new System.Windows.Forms.TabPage();
            this.btn_Temp_Add = new System.Windows.Forms.Button();
            this.btn_Temp_Import = new System.Windows.Forms.Button();
            this.GridView_Template = new System.Windows.Forms.DataGridView();
            this.Column_Temp_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Temp_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Temp_Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_ExceptEmail = new System.Windows.Forms.TabPage();
            this.btn_Except_Path1 = new System.Windows.Forms.Button();
            this.btn_Except_Path2 = new System.Windows.Forms.Button();
            this.btn_ExceptEmail = new System.Windows.Forms.Button();
            this.label_Except_Path1 = new System.Windows.Forms.Label();
            this.label_Except_Path2 = new System.Windows.Forms.Label();
            this.tab_IntegerEmails = new System.Windows.Forms.TabPage();
            this.btn_AddAttach = new System.Windows.Forms.Button();
            this.list_Attach = new System.Windows.Forms.ListBox();
            this.btn_CollectEmail = new System.Windows.Forms.Button();
            this.tab_EmailAll = new System.Windows.Forms.TabControl();
            this.contentPanel.SuspendLayout();
            this.tab_Account.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Account)).BeginInit();
            this.tab_Template.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Template)).BeginInit();
            this.tab_ExceptEmail.SuspendLayout();
            this.tab_IntegerEmails.SuspendLayout();
            this.tab_EmailAll.SuspendLayout();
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
            // tab_Account
            // 
            this.tab_Account.Controls.Add(this.GridView_Account);
            this.tab_Account.Controls.Add(this.btn_Account_Export);
            this.tab_Account.Controls.Add(this.btn_Account_Import);
            this.tab_Account.Controls.Add(this.btn_Account_Add);
            this.tab_Account.Location = new System.Drawing.Point(4, 21);
            this.tab_Account.Name = "tab_Account";
            this.tab_Account.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Account.Size = new System.Drawing.Size(884, 509);
            this.tab_Account.TabIndex = 0;
            this.tab_Account.Text = "发送账号";
            this.tab_Account.UseVisualStyleBackColor = true;
            // 
            // btn_Account_Add
            // 
            this.btn_Account_Add.Location = new System.Drawing.Point(22, 16);
            this.btn_Account_Add.Name = "btn_Account_Add";
            this.btn_Account_Add.Size = new System.Drawing.Size(75, 23);
            this.btn_Account_Add.TabIndex = 0;
            this.btn_Account_Add.Text = "添加账号";
            this.btn_Account_Add.UseVisualStyleBackColor = true;
            this.btn_Account_Add.Click += new System.EventHandler(this.btn_Account_Add_Click);
            // 
            // btn_Account_Import
            // 
            this.btn_Account_Import.Location = new System.Drawing.Point(110, 16);
            this.btn_Account_Import.Name = "btn_Account_Import";
            this.btn_Account_Import.Size = new System.Drawing.Size(75, 23);
            this.btn_Account_Import.TabIndex = 1;
            this.btn_Account_Import.Text = "导入账号";
            this.btn_Account_Import.UseVisualStyleBackColor = true;
            this.btn_Account_Import.Click += new System.EventHandler(this.btn_Account_Import_Click);
            // 
            // btn_Account_Export
            // 
            this.btn_Account_Export.Location = new System.Drawing.Point(198, 16);
            this.btn_Account_Export.Name = "btn_Account_Export";
            this.btn_Account_Export.Size = new System.Drawing.Size(75, 23);
            this.btn_Account_Export.TabIndex = 2;
            this.btn_Account_Export.Text = "导出账号";
            this.btn_Account_Export.UseVisualStyleBackColor = true;
            this.btn_Account_Export.Click += new System.EventHandler(this.btn_Account_Export_Click);
            // 
            // GridView_Account
            // 
            this.GridView_Account.AllowUserToAddRows = false;
            this.GridView_Account.AllowUserToDeleteRows = false;
            this.GridView_Account.BackgroundColor = System.Drawing.Color.White;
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
            this.GridView_Account.EnableHeadersVisualStyles = false;
            this.GridView_Account.Location = new System.Drawing.Point(22, 54);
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
            this.GridView_Account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridView_Account.Size = new System.Drawing.Size(835, 436);
            this.GridView_Account.TabIndex = 3;
            // Mono raises no row-header mouse events; CellMouseDoubleClick comes for the row header
            // too on .NET (column -1) and for the cells on both.
            this.GridView_Account.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridView_Account_RowHeaderMouseDoubleClick);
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
            this.Column_Account_SMTP.Width = 170;
            // 
            // Column_Account_Address
            // 
            this.Column_Account_Address.DataPropertyName = "EmailAddress";
            this.Column_Account_Address.HeaderText = "邮箱地址";
            this.Column_Account_Address.Name = "Column_Account_Address";
            this.Column_Account_Address.ReadOnly = true;
            this.Column_Account_Address.Width = 190;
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
            // tab_Template
            // 
            this.tab_Template.Controls.Add(this.GridView_Template);
            this.tab_Template.Controls.Add(this.btn_Temp_Import);
            this.tab_Template.Controls.Add(this.btn_Temp_Add);
            this.tab_Template.Location = new System.Drawing.Point(4, 21);
            this.tab_Template.Name = "tab_Template";
            this.tab_Template.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Template.Size = new System.Drawing.Size(884, 509);
            this.tab_Template.TabIndex = 1;
            this.tab_Template.Text = "邮件模板";
            this.tab_Template.UseVisualStyleBackColor = true;
            // 
            // btn_Temp_Add
            // 
            this.btn_Temp_Add.Location = new System.Drawing.Point(22, 16);
            this.btn_Temp_Add.Name = "btn_Temp_Add";
            this.btn_Temp_Add.Size = new System.Drawing.Size(75, 23);
            this.btn_Temp_Add.TabIndex = 0;
            this.btn_Temp_Add.Text = "添加模板";
            this.btn_Temp_Add.UseVisualStyleBackColor = true;
            this.btn_Temp_Add.Click += new System.EventHandler(this.btn_Temp_Add_Click);
            // 
            // btn_Temp_Import
            // 
            this.btn_Temp_Import.Location = new System.Drawing.Point(110, 16);
            this.btn_Temp_Import.Name = "btn_Temp_Import";
            this.btn_Temp_Import.Size = new System.Drawing.Size(75, 23);
            this.btn_Temp_Import.TabIndex = 1;
            this.btn_Temp_Import.Text = "导入模板";
            this.btn_Temp_Import.UseVisualStyleBackColor = true;
            this.btn_Temp_Import.Click += new System.EventHandler(this.btn_Temp_Import_Click);
            // 
            // GridView_Template
            // 
            this.GridView_Template.AllowUserToAddRows = false;
            this.GridView_Template.AllowUserToDeleteRows = false;
            this.GridView_Template.BackgroundColor = System.Drawing.Color.White;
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
            this.GridView_Template.EnableHeadersVisualStyles = false;
            this.GridView_Template.Location = new System.Drawing.Point(22, 54);
            this.GridView_Template.MultiSelect = false;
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
            this.GridView_Template.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridView_Template.Size = new System.Drawing.Size(835, 436);
            this.GridView_Template.TabIndex = 2;
            // Mono raises no row-header mouse events; CellMouseDoubleClick comes for the row header
            // too on .NET (column -1) and for the cells on both.
            this.GridView_Template.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridView_Template_RowHeaderMouseDoubleClick);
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
            this.Column_Temp_Content.Width = 600;
            // 
            // tab_ExceptEmail
            // 
            this.tab_ExceptEmail.Controls.Add(this.label_Except_Path2);
            this.tab_ExceptEmail.Controls.Add(this.label_Except_Path1);
            this.tab_ExceptEmail.Controls.Add(this.btn_ExceptEmail);
            this.tab_ExceptEmail.Controls.Add(this.btn_Except_Path2);
            this.tab_ExceptEmail.Controls.Add(this.btn_Except_Path1);
            this.tab_ExceptEmail.Location = new System.Drawing.Point(4, 21);
            this.tab_ExceptEmail.Name = "tab_ExceptEmail";
            this.tab_ExceptEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExceptEmail.Size = new System.Drawing.Size(884, 509);
            this.tab_ExceptEmail.TabIndex = 3;
            this.tab_ExceptEmail.Text = "邮箱移除";
            this.tab_ExceptEmail.UseVisualStyleBackColor = true;
            // 
            // btn_Except_Path1
            // 
            this.btn_Except_Path1.Location = new System.Drawing.Point(39, 43);
            this.btn_Except_Path1.Name = "btn_Except_Path1";
            this.btn_Except_Path1.Size = new System.Drawing.Size(90, 23);
            this.btn_Except_Path1.TabIndex = 0;
            this.btn_Except_Path1.Text = "目标文件";
            this.btn_Except_Path1.UseVisualStyleBackColor = true;
            this.btn_Except_Path1.Click += new System.EventHandler(this.btn_Except_Path1_Click);
            // 
            // btn_Except_Path2
            // 
            this.btn_Except_Path2.Location = new System.Drawing.Point(39, 101);
            this.btn_Except_Path2.Name = "btn_Except_Path2";
            this.btn_Except_Path2.Size = new System.Drawing.Size(90, 23);
            this.btn_Except_Path2.TabIndex = 1;
            this.btn_Except_Path2.Text = "排除邮箱文件";
            this.btn_Except_Path2.UseVisualStyleBackColor = true;
            this.btn_Except_Path2.Click += new System.EventHandler(this.btn_Except_Path2_Click);
            // 
            // btn_ExceptEmail
            // 
            this.btn_ExceptEmail.Location = new System.Drawing.Point(166, 186);
            this.btn_ExceptEmail.Name = "btn_ExceptEmail";
            this.btn_ExceptEmail.Size = new System.Drawing.Size(96, 51);
            this.btn_ExceptEmail.TabIndex = 2;
            this.btn_ExceptEmail.Text = "开 始";
            this.btn_ExceptEmail.UseVisualStyleBackColor = true;
            this.btn_ExceptEmail.Click += new System.EventHandler(this.btn_ExceptEmail_Click);
            // 
            // label_Except_Path1
            // 
            this.label_Except_Path1.AutoSize = true;
            this.label_Except_Path1.Location = new System.Drawing.Point(164, 50);
            this.label_Except_Path1.Name = "label_Except_Path1";
            this.label_Except_Path1.Size = new System.Drawing.Size(0, 12);
            this.label_Except_Path1.TabIndex = 3;
            // 
            // label_Except_Path2
            // 
            this.label_Except_Path2.AutoSize = true;
            this.label_Except_Path2.Location = new System.Drawing.Point(165, 107);
            this.label_Except_Path2.Name = "label_Except_Path2";
            this.label_Except_Path2.Size = new System.Drawing.Size(0, 12);
            this.label_Except_Path2.TabIndex = 4;
            // 
            // tab_IntegerEmails
            // 
            this.tab_IntegerEmails.Controls.Add(this.btn_CollectEmail);
            this.tab_IntegerEmails.Controls.Add(this.list_Attach);
            this.tab_IntegerEmails.Controls.Add(this.btn_AddAttach);
            this.tab_IntegerEmails.Location = new System.Drawing.Point(4, 21);
            this.tab_IntegerEmails.Name = "tab_IntegerEmails";
            this.tab_IntegerEmails.Padding = new System.Windows.Forms.Padding(3);
            this.tab_IntegerEmails.Size = new System.Drawing.Size(884, 509);
            this.tab_IntegerEmails.TabIndex = 2;
            this.tab_IntegerEmails.Text = "邮箱整合";
            this.tab_IntegerEmails.UseVisualStyleBackColor = true;
            // 
            // btn_AddAttach
            // 
            this.btn_AddAttach.Location = new System.Drawing.Point(22, 16);
            this.btn_AddAttach.Name = "btn_AddAttach";
            this.btn_AddAttach.Size = new System.Drawing.Size(75, 23);
            this.btn_AddAttach.TabIndex = 2;
            this.btn_AddAttach.Text = "选择文件";
            this.btn_AddAttach.UseVisualStyleBackColor = true;
            this.btn_AddAttach.Click += new System.EventHandler(this.btn_AddAttach_Click);
            // 
            // list_Attach
            // 
            this.list_Attach.FormattingEnabled = true;
            this.list_Attach.ItemHeight = 12;
            this.list_Attach.Location = new System.Drawing.Point(23, 54);
            this.list_Attach.Name = "list_Attach";
            this.list_Attach.Size = new System.Drawing.Size(835, 436);
            this.list_Attach.TabIndex = 3;
            // 
            // btn_CollectEmail
            // 
            this.btn_CollectEmail.Location = new System.Drawing.Point(130, 16);
            this.btn_CollectEmail.Name = "btn_CollectEmail";
            this.btn_CollectEmail.Size = new System.Drawing.Size(75, 23);
            this.btn_CollectEmail.TabIndex = 4;
            this.btn_CollectEmail.Text = "开始整合";
            this.btn_CollectEmail.UseVisualStyleBackColor = true;
            this.btn_CollectEmail.Click += new System.EventHandler(this.btn_CollectEmail_Click);
            // 
            // tab_EmailAll
            // 
            this.tab_EmailAll.Controls.Add(this.tab_Account);
            this.tab_EmailAll.Controls.Add(this.tab_Template);
            this.tab_EmailAll.Controls.Add(this.tab_IntegerEmails);
            this.tab_EmailAll.Controls.Add(this.tab_ExceptEmail);
            this.tab_EmailAll.Location = new System.Drawing.Point(3, 3);
            this.tab_EmailAll.Name = "tab_EmailAll";
            this.tab_EmailAll.SelectedIndex = 0;
            this.tab_EmailAll.Size = new System.Drawing.Size(892, 534);
            this.tab_EmailAll.TabIndex = 0;
            // 
            // EmailSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EmailSetForm";
            this.ShowIcon = false;
            this.ShowSelectSkinButton = false;
            this.StatusColor = System.Drawing.Color.Black;
            this.Text = "环球快客2012版 系统邮箱设置";
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Account)).EndInit();
            this.tab_Account.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Template)).EndInit();
            this.tab_Template.ResumeLayout(false);
            this.tab_ExceptEmail.ResumeLayout(false);
            this.tab_ExceptEmail.PerformLayout();
            this.tab_IntegerEmails.ResumeLayout(false);
            this.tab_EmailAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 初始化编辑器
        /// </summary>
        public EmailSetForm()
        {
            InitializeComponent();
            ChangeSkin("azure");
            // Draws the thin border around the content panel on every repaint.
            contentPanel.Paint += new PaintEventHandler(contentPanel_Paint);

            UpdateBoundAccount();
            UpdateBoundTemplate();

            // Fills the status bar with the text ad once the form is built.
            LoadAd();
        }

        #region 通用设置

        /// <summary>
        /// ShowDialog returns only after the editor is closed, and only then is the form stored in
        /// the field.
        /// </summary>
        private void btn_Account_Add_Click(object sender, EventArgs e)
        {
            if (childFormAccountEdit != null)
                childFormAccountEdit.Close();

            EmailAccountEdit childForm = new EmailAccountEdit();
            childForm.Owner = this;
            childForm.ShowDialog();

            childFormAccountEdit = childForm;
        }

        #endregion

        #region 邮箱账户设置

        private void btn_Account_Export_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel工作薄(*.xls)|*.xls";
            dialog.RestoreDirectory = true;

            // Renaming these columns makes the sheet's headers match the names the import selects.
            // Id is dropped because the import's INSERT never supplies it.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files/Account");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;

                DataTable targetTable = new MailSet_Op().Find(null, null);
                targetTable.TableName = "Emails";
                targetTable.Columns.Remove("Id");

                targetTable.Columns["UserName"].ColumnName = "登录名";
                targetTable.Columns["Password"].ColumnName = "密码";
                targetTable.Columns["SMTP"].ColumnName = "SMTP服务器";
                targetTable.Columns["EmailAddress"].ColumnName = "邮箱地址";
                targetTable.Columns["IsSSL"].ColumnName = "启用SSL";
                targetTable.Columns["Port"].ColumnName = "发送端口";

                DataSet set = new DataSet();
                set.Tables.Add(targetTable);

                // RenderXls reports success as a bool, and only that bool chooses which message is
                // shown.
                if (XlsHelper.RenderXls(set, path))
                {
                    MessageBox.Show("导出成功，路径： " + path);
                    return;
                }
                else
                {
                    MessageBox.Show("导出失败，请检查文件夹权限 : " + path);
                    return;
                }
            }
        }
        private void btn_Account_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel工作薄(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filepath = openFileDialog.FileName;
                // The Jet 4.0 provider with Excel 8.0 reads .xls workbooks. The chosen path is
                // placed directly into the connection string.
                string strConn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Extended Properties='Excel 8.0'";
                // The workbook must contain a sheet named Emails with all six headers; otherwise
                // Fill throws and the catch shows the generic failure message.
                string strExcel = "SELECT [登录名],[密码],[SMTP服务器],[邮箱地址],[启用SSL],[发送端口] FROM [Emails$]";
                DataSet excelDataSet = new DataSet();
                SQLiteHelper sqlHelper = new SQLiteHelper(DbConn.QCUserDbConnection);
                // The helper is created before the try, so the finally block can always close its
                // connection, including on the early returns.
                sqlHelper.SetConn();
                try
                {
                    OleDbConnection conn = new OleDbConnection(strConn);
                    OleDbCommand cmdExcel = new OleDbCommand(strExcel, conn);

                    OleDbDataAdapter adapterExcel = new OleDbDataAdapter(cmdExcel);

                    adapterExcel.Fill(excelDataSet, "Emails");

                    // An empty sheet returns without any message; the finally block still runs.
                    if (excelDataSet.Tables.Count == 0)
                    {
                        return;
                    }

                    if (excelDataSet.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }

                    DataTable dt = excelDataSet.Tables[0];
                    sqlHelper.OpenConn();

                    // One command is built per row, and all of them are handed to
                    // ExecuteTransaction in a single call.
                    SQLiteCommand[] sqlArray = new SQLiteCommand[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];

                        // Blank cells get defaults. For example, a row with an empty port and SSL
                        // set to 1 is stored with Port "25" and IsSSL "1"; both values are passed
                        // as strings.
                        string port = TransNull(row["发送端口"]);
                        if (string.IsNullOrEmpty(port))
                            port = "25";

                        string issl = TransNull(row["启用SSL"]);
                        if (string.IsNullOrEmpty(issl))
                            issl = "0";

                        string sql = "INSERT INTO MailSet(UserName,Password,SMTP,EmailAddress,IsSSL,Port) VALUES(@UserName,@Password,@SMTP,@EmailAddress,@IsSSL,@Port)";

                        // Cell text is bound as parameters, so it is never spliced into the SQL
                        // text.
                        sqlArray[i] = sqlHelper.BuildSqlCommand(sql, System.Data.CommandType.Text);
                        sqlArray[i].Parameters.AddWithValue("@UserName", TransNull(row["登录名"]));
                        sqlArray[i].Parameters.AddWithValue("@Password", TransNull(row["密码"]));
                        sqlArray[i].Parameters.AddWithValue("@SMTP", TransNull(row["SMTP服务器"]));
                        sqlArray[i].Parameters.AddWithValue("@EmailAddress", TransNull(row["邮箱地址"]));
                        sqlArray[i].Parameters.AddWithValue("@IsSSL", issl);
                        sqlArray[i].Parameters.AddWithValue("@Port", port);
                    }

                    sqlHelper.ExecuteTransaction(sqlArray, false);
                    sqlHelper.CloseConn();
                    UpdateBoundAccount();

                    MessageBox.Show("导入邮箱成功");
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
        }

        #endregion

        #region 整合邮箱

        /// <summary>
        /// Each pick appends one path to the list. Nothing is read until the merge runs, so the
        /// same file can be listed twice.
        /// </summary>
        private void btn_AddAttach_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "文本文档(*.txt)|*.txt";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string attach = dlg.FileName;

                list_Attach.Items.Add(attach);
            }
        }

        private void btn_CollectEmail_Click(object sender, EventArgs e)
        {
            if (list_Attach.Items.Count == 0)
            {
                MessageBox.Show("请选择文件");
                return;
            }

            List<string> lst = new List<string>();

            foreach (object item in list_Attach.Items)
            {
                // Listed paths that no longer exist are skipped silently.
                if (File.Exists(item.ToString()))
                {
                    // Input is decoded with the system ANSI code page (Encoding.Default), but the
                    // output at the write below is UTF-8.
                    string[] lstFile = File.ReadAllLines(item.ToString(), Encoding.Default);

                    foreach (string strLine in lstFile)
                    {
                        if (!string.IsNullOrEmpty(strLine))
                        {
                            lst.Add(strLine.Trim());
                        }
                    }
                }
            }

            lst = ObvaVex.Helper.CommonHelper.RemoveDoubleEmail(lst);
            // If no lines are left after filtering, the method stops before any save dialog is
            // shown.
            if (lst.Count == 0)
            {
                MessageBox.Show("所选文件中没有可整合的邮箱");
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "文本文档(*.txt)|*.txt";
            dialog.RestoreDirectory = true;

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files/Collect");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;

                try
                {
                    File.WriteAllLines(path, lst.ToArray(), Encoding.UTF8);
                    // The file list is cleared only after a successful write, so if the write
                    // fails the selection stays for a retry.
                    list_Attach.Items.Clear();
                    MessageBox.Show("整合成功，路径： " + path);
                }
                catch
                {
                    MessageBox.Show("整合失败，请检查文件夹权限 : " + path);
                }
            }
        }

        #endregion

        #region 邮箱移除

        private void btn_Except_Path1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "文本文档(*.txt)|*.txt";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string txtPath = dlg.FileName;

                label_Except_Path1.Text = txtPath;
            }
        }

        private void btn_Except_Path2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "文本文档(*.txt)|*.txt";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string txtPath = dlg.FileName;

                label_Except_Path2.Text = txtPath;
            }
        }

        private void btn_ExceptEmail_Click(object sender, EventArgs e)
        {
            // The labels start with empty text, so empty text here means no file has been picked
            // yet.
            if (string.IsNullOrEmpty(label_Except_Path1.Text) || string.IsNullOrEmpty(label_Except_Path2.Text))
            {
                MessageBox.Show("请选择文件");
                return;
            }

            if ((!File.Exists(label_Except_Path1.Text)) || (!File.Exists(label_Except_Path2.Text)))
            {
                MessageBox.Show("文件不存在");
                return;
            }

            List<string> lst = new List<string>();

            // Each target line is lowercased and trimmed before the check. Contains scans the
            // whole list, so the run time grows with the square of the line count.
            string[] arrLines = File.ReadAllLines(label_Except_Path1.Text, Encoding.Default);
            foreach (string item in arrLines)
            {
                if (!string.IsNullOrEmpty(item) && !lst.Contains(item.ToLower().Trim()))
                {
                    lst.Add(item.ToLower().Trim());
                }
            }

            arrLines = File.ReadAllLines(label_Except_Path2.Text, Encoding.Default);
            foreach (string item in arrLines)
            {
                if (!string.IsNullOrEmpty(item) && lst.Contains(item.ToLower().Trim()))
                {
                    // The list holds no duplicates, so removing the first match removes the
                    // address entirely.
                    lst.Remove(item.ToLower().Trim());
                }
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "文本文档(*.txt)|*.txt";
            dialog.RestoreDirectory = true;

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files/Except");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;

                try
                {
                    // An empty result is still written as an empty file.
                    File.WriteAllLines(path, lst.ToArray(), Encoding.UTF8);

                    // The paths are reset only on success, so the same pair can be retried after a
                    // failed write.
                    label_Except_Path1.Text = "";
                    label_Except_Path2.Text = "";

                    MessageBox.Show("移除成功，路径： " + path);
                }
                catch
                {
                    MessageBox.Show("移除失败，请检查文件夹权限 : " + path);
                }
            }
        }

        #endregion

        #region 群发模版

        private void btn_Temp_Add_Click(object sender, EventArgs e)
        {
            if (childFormTempEdit != null)
                childFormTempEdit.Close();

            EmailTempEdit childForm = new EmailTempEdit();
            childForm.Owner = this;
            childForm.ShowDialog();

            childFormTempEdit = childForm;
        }

        private void btn_Temp_Export_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each selected file becomes one template: its file name without the extension is the
        /// template name, and its full text is the content.
        /// </summary>
        private void btn_Temp_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "网页(*.htm)|*.htm|网页(*.html)|*.html|文本文档(*.txt)|*.txt";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] paths = dlg.FileNames;

                try
                {
                    // Templates are inserted one at a time. If a later file fails, the ones
                    // already inserted remain, and the failure message is shown.
                    for (int i = 0; i < paths.Length; i++)
                    {
                        string tempname = Path.GetFileNameWithoutExtension(paths[i]);
                        string tempcontent = File.ReadAllText(paths[i]);

                        MailTemplate_Op templateOp = new MailTemplate_Op();
                        MailTemplate emailTemp = new MailTemplate();

                        emailTemp.TempName = tempname;
                        emailTemp.TempContent = tempcontent;

                        templateOp.InsertObject(emailTemp);
                    }

                    UpdateBoundTemplate();
                    MessageBox.Show("导入邮件模板成功");
                }
                catch
                {
                    MessageBox.Show("导入邮件模板失败");
                }
            }
        }

        #endregion

        #region 管理界面

        private void contentPanel_Paint(object sender, PaintEventArgs e)
        {
            Color innerColor = Color.FromArgb(113, 157, 206);
            // DrawBorder takes left, top, right and bottom in that order. With widths 0, 1, 0 and
            // 1, only the top and bottom edges get a one-pixel line.
            ControlPaint.DrawBorder(e.Graphics, contentPanel.ClientRectangle, innerColor, 0, ButtonBorderStyle.Solid, innerColor, 1, ButtonBorderStyle.Solid, innerColor, 0, ButtonBorderStyle.Solid, innerColor, 1, ButtonBorderStyle.Solid);
        }

        #endregion

        #region 选项卡

        #region 邮箱账户管理

        /// <summary>
        /// 通用邮箱账户管理界面
        /// </summary>
        private void GridView_Account_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The first cell of the selected row is read as the record id and passed to the
            // editor's constructor.
            string id = ((DataGridView)sender).SelectedRows[0].Cells[0].Value.ToString();

            if (childFormAccountEdit != null)
                childFormAccountEdit.Close();

            EmailAccountEdit childForm = new EmailAccountEdit(id);
            childForm.Owner = this;
            childForm.ShowDialog();

            childFormAccountEdit = childForm;
        }

        #endregion

        #region 邮箱模板管理

        /// <summary>
        /// 邮箱模板管理界面
        /// </summary>
        private void GridView_Template_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Works the same way as the account grid: the first cell of the selected row becomes
            // the id passed to the template editor.
            string id = ((DataGridView)sender).SelectedRows[0].Cells[0].Value.ToString();

            if (childFormTempEdit != null)
                childFormTempEdit.Close();

            EmailTempEdit childForm = new EmailTempEdit(id);
            childForm.Owner = this;
            childForm.ShowDialog();

            childFormTempEdit = childForm;
        }

        #endregion

        #endregion

        #region 自定义方法

        /// <summary>
        /// 加载广告
        /// </summary>
        private void LoadAd()
        {
            User userCls = new User();
            string adPath = userCls.ServiceUrl.Substring(0, userCls.ServiceUrl.LastIndexOf("/")) + "/LoginAd.aspx";

            // The ad text fetched for the "login" key goes into the status bar, indented by two
            // spaces, in dark blue 9-point type.
            this.StatusTitle = "  " + userCls.GetTextAd("login");
            this.StatusColor = Color.DarkBlue;
            this.StatusFont = new Font("宋体", 9);
        }

        /// <summary>
        /// Returns an empty string for null, DBNull or any value whose string form is empty;
        /// otherwise it returns Convert.ToString of the value. For example, DBNull gives "" and a
        /// numeric cell holding 465 gives "465".
        /// </summary>
        private string TransNull(object fieldvalue)
        {
            if (fieldvalue == null || fieldvalue == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(fieldvalue)))
            {
                return "";
            }
            return Convert.ToString(fieldvalue);
        }

        /// <summary>
        /// Binds every stored account to the account grid in ascending Id order; the editor calls
        /// this after a save.
        /// </summary>
        public void UpdateBoundAccount()
        {
            GridView_Account.DataSource = new MailSet_Op().Find(null, "Id asc");
        }

        public void UpdateBoundTemplate()
        {
            GridView_Template.DataSource = new MailTemplate_Op().Find(null, "Id asc");
        }
        #endregion
    }
}
