/*
 * Edits one mail template in a small skinned window: a new one, or the stored one whose id it is
 * given. The name is the subject of the mails and the content their HTML body. Saving inserts or
 * updates the MailTemplate row, refreshes the template grid of the owning EmailSetForm and closes
 * the window; a template without a name is not saved.
 */
using System;
using System.Windows.Forms;

using Halo.UI.Forms;

using ObvaVex.Config.User;

namespace ObvaVex.App
{
    /// <summary>
    /// 邮件模板编辑
    /// </summary>
    public class EmailTempEdit : GeneralForm
    {
        Label label_TempName;
        Label label_TempContent;
        TextBox txt_TempName;
        TextBox txt_TempContent;
        Button btn_Save;

        /// <summary>
        /// The template being edited; its Id is 0 until it has been stored.
        /// </summary>
        MailTemplate template;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never assigns it, so only the base
            // disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_TempName = new System.Windows.Forms.Label();
            this.label_TempContent = new System.Windows.Forms.Label();
            this.txt_TempName = new System.Windows.Forms.TextBox();
            this.txt_TempContent = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.label_TempName);
            this.contentPanel.Controls.Add(this.txt_TempName);
            this.contentPanel.Controls.Add(this.label_TempContent);
            this.contentPanel.Controls.Add(this.txt_TempContent);
            this.contentPanel.Controls.Add(this.btn_Save);
            this.contentPanel.ForeColor = System.Drawing.Color.Black;
            this.contentPanel.Location = new System.Drawing.Point(1, 38);
            this.contentPanel.Size = new System.Drawing.Size(598, 437);
            // 
            // label_TempName
            // 
            this.label_TempName.AutoSize = true;
            this.label_TempName.Location = new System.Drawing.Point(20, 20);
            this.label_TempName.Name = "label_TempName";
            this.label_TempName.Size = new System.Drawing.Size(41, 12);
            this.label_TempName.TabIndex = 0;
            this.label_TempName.Text = "标题：";
            // 
            // txt_TempName
            // 
            this.txt_TempName.Location = new System.Drawing.Point(70, 16);
            this.txt_TempName.Name = "txt_TempName";
            this.txt_TempName.Size = new System.Drawing.Size(505, 21);
            this.txt_TempName.TabIndex = 1;
            // 
            // label_TempContent
            // 
            this.label_TempContent.AutoSize = true;
            this.label_TempContent.Location = new System.Drawing.Point(20, 52);
            this.label_TempContent.Name = "label_TempContent";
            this.label_TempContent.Size = new System.Drawing.Size(41, 12);
            this.label_TempContent.TabIndex = 2;
            this.label_TempContent.Text = "内容：";
            // 
            // txt_TempContent
            // 
            this.txt_TempContent.Location = new System.Drawing.Point(70, 48);
            this.txt_TempContent.Multiline = true;
            this.txt_TempContent.Name = "txt_TempContent";
            this.txt_TempContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_TempContent.Size = new System.Drawing.Size(505, 320);
            this.txt_TempContent.TabIndex = 3;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(250, 384);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(96, 35);
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Text = "保 存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // EmailTempEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.MaximizeBox = false;
            this.Name = "EmailTempEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSelectSkinButton = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusColor = System.Drawing.Color.Black;
            this.Text = "邮件模板设置";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 新建模板
        /// </summary>
        public EmailTempEdit()
        {
            InitializeComponent();
            ChangeSkin("azure");

            // A new template has Id 0, which makes its first save an insert.
            template = new MailTemplate();
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        public EmailTempEdit(string id)
        {
            InitializeComponent();
            ChangeSkin("azure");

            // The id text is converted to the decimal key that GetObjectById takes; the loaded
            // template keeps its nonzero Id, so saving updates that row.
            template = new MailTemplate_Op().GetObjectById(Convert.ToDecimal(id));
            txt_TempName.Text = template.TempName;
            txt_TempContent.Text = template.TempContent;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Only the name is required, because Sender uses it as the mail subject; a name of
            // spaces counts as empty, while an empty content is accepted.
            if (string.IsNullOrEmpty(txt_TempName.Text.Trim()))
            {
                MessageBox.Show("请输入模板标题");
                return;
            }

            template.TempName = txt_TempName.Text.Trim();
            // The content is the HTML body and is stored untrimmed, so its line breaks and outer
            // whitespace stay as typed.
            template.TempContent = txt_TempContent.Text;

            MailTemplate_Op op = new MailTemplate_Op();
            // Id 0 means not yet stored, so the template is inserted; otherwise every column of
            // the row with this Id is rewritten, nulls included.
            if (template.Id == 0)
                op.InsertObject(template);
            else
                op.UpdatePartObject(template, true);

            ((EmailSetForm)Owner).UpdateBoundTemplate();
            // The template grid of the owning EmailSetForm is refreshed before closing, so the
            // window needs that form as its Owner.
            Close();
        }
    }
}
