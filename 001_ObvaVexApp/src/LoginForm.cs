/*
 * The login window that Program runs as the main window. Logging in keeps the user name and
 * password in MyInfor and shows a new MainForm owned by this window, which MainForm hides once it
 * has loaded; closing MainForm ends the process. No sign-in service is called.
 */
using System;
using System.Windows.Forms;

using Halo.UI.Forms;

namespace ObvaVex.App
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public class LoginForm : GeneralForm
    {
        Label label_UserName;
        Label label_Password;
        Halo.UI.Controls.TextBoxEx txt_UserName;
        Halo.UI.Controls.TextBoxEx txt_Password;
        Button btn_Login;

        public LoginForm()
        {
            InitializeComponent();
            ChangeSkin("azure");
        }

        private void InitializeComponent()
        {
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.txt_UserName = new Halo.UI.Controls.TextBoxEx();
            this.txt_Password = new Halo.UI.Controls.TextBoxEx();
            this.btn_Login = new System.Windows.Forms.Button();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.label_UserName);
            this.contentPanel.Controls.Add(this.txt_UserName);
            this.contentPanel.Controls.Add(this.label_Password);
            this.contentPanel.Controls.Add(this.txt_Password);
            this.contentPanel.Controls.Add(this.btn_Login);
            this.contentPanel.Location = new System.Drawing.Point(1, 38);
            this.contentPanel.Size = new System.Drawing.Size(318, 150);
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(30, 28);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Text = "用户名：";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(100, 24);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(180, 21);
            this.txt_UserName.TabIndex = 0;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(30, 64);
            this.label_Password.Name = "label_Password";
            this.label_Password.Text = "密  码：";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(100, 60);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(180, 21);
            this.txt_Password.TabIndex = 1;
            // 
            // btn_Login
            // 
            this.btn_Login.Location = new System.Drawing.Point(120, 100);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(80, 28);
            this.btn_Login.TabIndex = 2;
            this.btn_Login.Text = "登 录";
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btn_Login;
            this.ClientSize = new System.Drawing.Size(320, 220);
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.ShowSelectSkinButton = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "环球快客2012版 登录";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            // Only the user name is required and an empty password is accepted; focus returns to
            // the name box so it can be typed at once.
            if (string.IsNullOrEmpty(txt_UserName.Text.Trim()))
            {
                MessageBox.Show("请输入用户名");
                txt_UserName.Focus();
                return;
            }
            // The name is trimmed, but the password is kept exactly as typed, spaces included.
            MyInfor.MyUserName = txt_UserName.Text.Trim();
            MyInfor.MyPassword = txt_Password.Text;

            MainForm main = new MainForm();
            // Owner is set before Show so that MainForm can reach this window; each click that
            // passes the check creates and shows another MainForm.
            main.Owner = this;
            main.Show();
        }
    }
}
