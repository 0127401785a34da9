/*
 * Edits one sender mail account in a small skinned window: a new one, or the stored one whose id
 * it is given. Saving inserts or updates the MailSet row, refreshes the account grid of the owning
 * EmailSetForm and closes the window; an account without an e-mail address is not saved.
 */
using System;
using System.Windows.Forms;

using Halo.UI.Forms;

using ObvaVex.Config.User;

namespace ObvaVex.App
{
    /// <summary>
    /// 邮箱账户编辑
    /// </summary>
    public class EmailAccountEdit : GeneralForm
    {
        Label label_UserName;
        Label label_Password;
        Label label_SMTP;
        Label label_EmailAddress;
        Label label_Port;
        TextBox txt_UserName;
        TextBox txt_Password;
        TextBox txt_SMTP;
        TextBox txt_EmailAddress;
        TextBox txt_Port;
        CheckBox chk_SSL;
        Button btn_Save;

        /// <summary>
        /// The account being edited; its Id is 0 until it has been stored.
        /// </summary>
        MailSet account;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent, so it stays null and only the
            // base form's disposal runs unless code elsewhere creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_SMTP = new System.Windows.Forms.Label();
            this.label_EmailAddress = new System.Windows.Forms.Label();
            this.label_Port = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.txt_SMTP = new System.Windows.Forms.TextBox();
            this.txt_EmailAddress = new System.Windows.Forms.TextBox();
            this.txt_Port = new System.Windows.Forms.TextBox();
            this.chk_SSL = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.label_EmailAddress);
            this.contentPanel.Controls.Add(this.txt_EmailAddress);
            this.contentPanel.Controls.Add(this.label_UserName);
            this.contentPanel.Controls.Add(this.txt_UserName);
            this.contentPanel.Controls.Add(this.label_Password);
            this.contentPanel.Controls.Add(this.txt_Password);
            this.contentPanel.Controls.Add(this.label_SMTP);
            this.contentPanel.Controls.Add(this.txt_SMTP);
            this.contentPanel.Controls.Add(this.label_Port);
            this.contentPanel.Controls.Add(this.txt_Port);
            this.contentPanel.Controls.Add(this.chk_SSL);
            this.contentPanel.Controls.Add(this.btn_Save);
            this.contentPanel.ForeColor = System.Drawing.Color.Black;
            this.contentPanel.Location = new System.Drawing.Point(1, 38);
            this.contentPanel.Size = new System.Drawing.Size(398, 257);
            // 
            // label_EmailAddress
            // 
            this.label_EmailAddress.AutoSize = true;
            this.label_EmailAddress.Location = new System.Drawing.Point(40, 24);
            this.label_EmailAddress.Name = "label_EmailAddress";
            this.label_EmailAddress.Size = new System.Drawing.Size(65, 12);
            this.label_EmailAddress.TabIndex = 0;
            this.label_EmailAddress.Text = "邮箱地址：";
            // 
            // txt_EmailAddress
            // 
            this.txt_EmailAddress.Location = new System.Drawing.Point(130, 20);
            this.txt_EmailAddress.Name = "txt_EmailAddress";
            this.txt_EmailAddress.Size = new System.Drawing.Size(220, 21);
            this.txt_EmailAddress.TabIndex = 1;
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(40, 56);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(53, 12);
            this.label_UserName.TabIndex = 2;
            this.label_UserName.Text = "登录名：";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(130, 52);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(220, 21);
            this.txt_UserName.TabIndex = 3;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(40, 88);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(41, 12);
            this.label_Password.TabIndex = 4;
            this.label_Password.Text = "密码：";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(130, 84);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(220, 21);
            this.txt_Password.TabIndex = 5;
            // 
            // label_SMTP
            // 
            this.label_SMTP.AutoSize = true;
            this.label_SMTP.Location = new System.Drawing.Point(40, 120);
            this.label_SMTP.Name = "label_SMTP";
            this.label_SMTP.Size = new System.Drawing.Size(77, 12);
            this.label_SMTP.TabIndex = 6;
            this.label_SMTP.Text = "SMTP服务器：";
            // 
            // txt_SMTP
            // 
            this.txt_SMTP.Location = new System.Drawing.Point(130, 116);
            this.txt_SMTP.Name = "txt_SMTP";
            this.txt_SMTP.Size = new System.Drawing.Size(220, 21);
            this.txt_SMTP.TabIndex = 7;
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(40, 152);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(65, 12);
            this.label_Port.TabIndex = 8;
            this.label_Port.Text = "发送端口：";
            // 
            // txt_Port
            // 
            this.txt_Port.Location = new System.Drawing.Point(130, 148);
            this.txt_Port.Name = "txt_Port";
            this.txt_Port.Size = new System.Drawing.Size(80, 21);
            this.txt_Port.TabIndex = 9;
            // 
            // chk_SSL
            // 
            this.chk_SSL.AutoSize = true;
            this.chk_SSL.Location = new System.Drawing.Point(240, 150);
            this.chk_SSL.Name = "chk_SSL";
            this.chk_SSL.Size = new System.Drawing.Size(66, 16);
            this.chk_SSL.TabIndex = 10;
            this.chk_SSL.Text = "启用SSL";
            this.chk_SSL.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(150, 196);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(96, 35);
            this.btn_Save.TabIndex = 11;
            this.btn_Save.Text = "保 存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // EmailAccountEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.MaximizeBox = false;
            this.Name = "EmailAccountEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSelectSkinButton = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusColor = System.Drawing.Color.Black;
            this.Text = "邮箱账户设置";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 新建账户
        /// </summary>
        public EmailAccountEdit()
        {
            InitializeComponent();
            ChangeSkin("azure");

            // A new account starts with the plain SMTP port and without SSL, the same defaults
            // that the account import gives blank cells.
            account = new MailSet();
            txt_Port.Text = "25";
        }

        /// <summary>
        /// 编辑账户
        /// </summary>
        public EmailAccountEdit(string id)
        {
            InitializeComponent();
            ChangeSkin("azure");

            // The id arrives as text and is converted to the decimal key that GetObjectById takes,
            // so a non-numeric id throws here; the loaded account keeps its stored nonzero Id,
            // which later makes Save update rather than insert.
            account = new MailSet_Op().GetObjectById(Convert.ToDecimal(id));
            txt_UserName.Text = account.UserName;
            txt_Password.Text = account.Password;
            txt_SMTP.Text = account.SMTP;
            txt_EmailAddress.Text = account.EmailAddress;
            // IsSSL is stored as the text "1" or "0"; any other stored value shows as unchecked
            // and is written back as "0" on save.
            chk_SSL.Checked = account.IsSSL == "1";
            txt_Port.Text = account.Port;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Only the address is required, because Sender uses it as the mail's From address; a
            // field of spaces counts as empty.
            if (string.IsNullOrEmpty(txt_EmailAddress.Text.Trim()))
            {
                MessageBox.Show("请输入邮箱地址");
                return;
            }

            account.UserName = txt_UserName.Text.Trim();
            // The password is kept exactly as typed, without Trim, because leading or trailing
            // spaces may belong to it.
            account.Password = txt_Password.Text;
            account.SMTP = txt_SMTP.Text.Trim();
            account.EmailAddress = txt_EmailAddress.Text.Trim();
            account.IsSSL = chk_SSL.Checked ? "1" : "0";
            // The port stays text here; Sender later passes it through Convert.ToInt32 as the SMTP
            // port.
            account.Port = txt_Port.Text.Trim();

            MailSet_Op op = new MailSet_Op();
            // Id 0 marks an account not yet stored, so it is inserted and the database assigns its
            // Id; otherwise UpdatePartObject with updateNull true rewrites every column of the row
            // with this Id.
            if (account.Id == 0)
                op.InsertObject(account);
            else
                op.UpdatePartObject(account, true);

            ((EmailSetForm)Owner).UpdateBoundAccount();
            // The owner's account grid is refreshed before closing, so the window must be shown
            // with an EmailSetForm as its Owner.
            Close();
        }
    }
}
