/*
 * The mail windows' jobs: in EmailSetForm adding and editing sender accounts and templates through
 * their editors, exporting the accounts to .xls and importing them back, importing templates from
 * files, merging address files and removing listed addresses; in EmailSendForm checking the
 * accounts' capacity, sending to every stored address by rotating accounts or through one chosen
 * company mailbox, and exporting the failed addresses. The mails go to a small SMTP server on
 * 127.0.0.1 that this file starts; it refuses every recipient whose address begins with "bad".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ObvaVex.App;
using ObvaVex.Config.User;
using Xunit;

namespace ObvaVex.Tests
{
    [Collection("Db")]
    public class MailTests
    {
        /// <summary>
        /// One mail as the server received it: the envelope and the raw message text.
        /// </summary>
        private class Received
        {
            public string From;
            public string To;
            public string Data;
        }

        private static readonly List<Received> _mails = new List<Received>();
        private static int _port;

        /// <summary>
        /// Starts the SMTP server once and forgets the mails received before.
        /// </summary>
        private static int Smtp()
        {
            lock (_mails)
            {
                _mails.Clear();
                if (_port == 0)
                {
                    TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    _port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    Thread accept = new Thread(delegate ()
                    {
                        while (true)
                        {
                            TcpClient client = listener.AcceptTcpClient();
                            new Thread(delegate () { Serve(client); }) { IsBackground = true }.Start();
                        }
                    });
                    accept.IsBackground = true;
                    accept.Start();
                }
            }
            return _port;
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 localhost");
                Received mail = new Received();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.ToUpper();
                    if (command.StartsWith("MAIL FROM:"))
                    {
                        mail.From = line.Substring(10).Trim('<', '>', ' ');
                    }
                    else if (command.StartsWith("RCPT TO:"))
                    {
                        mail.To = line.Substring(8).Trim('<', '>', ' ');
                        if (mail.To.StartsWith("bad"))
                        {
                            writer.WriteLine("550 no such user");
                            continue;
                        }
                    }
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 go ahead");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        }
                        mail.Data = data.ToString();
                        lock (_mails)
                        {
                            _mails.Add(mail);
                        }
                        mail = new Received();
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        return;
                    }
                    writer.WriteLine("250 OK");
                }
            }
        }

        /// <summary>
        /// The decoded base64 part of a mail that follows the first occurrence of `header`.
        /// </summary>
        private static string Part(string data, string header)
        {
            int start = data.IndexOf("\r\n\r\n", data.IndexOf(header)) + 4;
            return Encoding.UTF8.GetString(Convert.FromBase64String(data.Substring(start, data.IndexOf("\r\n--", start) - start)));
        }

        private static EmailSetForm SetForm()
        {
            new MailSet_Op().DeleteLines("1=1");
            new MailTemplate_Op().DeleteLines("1=1");
            EmailSetForm form = new EmailSetForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs `open`, which shows an editor modally, and meanwhile hands that editor to `fill`.
        /// </summary>
        private static void Edit(Action open, Action<Form> fill)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f is EmailAccountEdit || f is EmailTempEdit) && f.Visible);
                if (editor != null)
                {
                    timer.Stop();
                    fill(editor);
                }
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        private static void Type(Form form, string box, string text)
        {
            Dialogs.Get<TextBox>(form, box).Text = text;
        }

        /// <summary>
        /// Double-clicks the header of the first row of `grid`, which opens its editor.
        /// </summary>
        private static void DoubleClickRow(EmailSetForm form, string grid, string handler)
        {
            DataGridView view = Dialogs.Get<DataGridView>(form, grid);
            view.Rows[0].Selected = true;
            typeof(EmailSetForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { view, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
        }

        /// <summary>
        /// A path for a file that a save dialog writes; an existing file would make the dialog ask
        /// before overwriting it.
        /// </summary>
        private static string NewFile(string name)
        {
            string path = TempFile(name);
            File.Delete(path);
            return path;
        }

        private static string TempFile(string name, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "obvavex-mail", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void AccountEditorAddsAndEditsAnAccount()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                Dialogs.Start();
                Edit(() => Dialogs.Click(form, "btn_Account_Add_Click"), editor =>
                {
                    Dialogs.Click(editor, "btn_Save_Click");
                    Type(editor, "txt_EmailAddress", "sales@163.com");
                    Type(editor, "txt_UserName", "sales");
                    Type(editor, "txt_Password", "secret");
                    Type(editor, "txt_SMTP", "smtp.163.com");
                    Dialogs.Get<CheckBox>(editor, "chk_SSL").Checked = true;
                    Dialogs.Click(editor, "btn_Save_Click");
                });
                string shown = null;
                Edit(() => DoubleClickRow(form, "GridView_Account", "GridView_Account_RowHeaderMouseDoubleClick"), editor =>
                {
                    shown = Dialogs.Get<TextBox>(editor, "txt_EmailAddress").Text;
                    Type(editor, "txt_Port", "465");
                    Dialogs.Click(editor, "btn_Save_Click");
                });
                Dialogs.Stop();
                Assert.Equal(new[] { "请输入邮箱地址" }, Dialogs.Messages);
                Assert.Equal("sales@163.com", shown);
                MailSet stored = new MailSet_Op().ConvertToObject(new MailSet_Op().Find(null, null).Rows.Cast<DataRow>().Single());
                Assert.Equal("sales|secret|smtp.163.com|sales@163.com|1|465", string.Join("|", stored.UserName, stored.Password, stored.SMTP, stored.EmailAddress, stored.IsSSL, stored.Port));
                DataGridViewRow row = Dialogs.Get<DataGridView>(form, "GridView_Account").Rows[0];
                Assert.Equal("465", row.Cells["Column_Account_Port"].Value);
                form.Close();
            });
        }

        [Fact]
        public void TemplateEditorAddsAndEditsATemplate()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                Dialogs.Start();
                Edit(() => Dialogs.Click(form, "btn_Temp_Add_Click"), editor =>
                {
                    Dialogs.Click(editor, "btn_Save_Click");
                    Type(editor, "txt_TempName", "Angebot");
                    Type(editor, "txt_TempContent", "<p>Hallo</p>");
                    Dialogs.Click(editor, "btn_Save_Click");
                });
                Edit(() => DoubleClickRow(form, "GridView_Template", "GridView_Template_RowHeaderMouseDoubleClick"), editor =>
                {
                    Type(editor, "txt_TempContent", Dialogs.Get<TextBox>(editor, "txt_TempContent").Text + "<p>Neu</p>");
                    Dialogs.Click(editor, "btn_Save_Click");
                });
                Dialogs.Stop();
                Assert.Equal(new[] { "请输入模板标题" }, Dialogs.Messages);
                DataGridViewRow row = Dialogs.Get<DataGridView>(form, "GridView_Template").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Angebot", row.Cells["Column_Temp_Name"].Value);
                Assert.Equal("<p>Hallo</p><p>Neu</p>", row.Cells["Column_Temp_Content"].Value);
                Assert.Equal(1, new MailTemplate_Op().Find("TempContent='<p>Hallo</p><p>Neu</p>'", null).Rows.Count);
                form.Close();
            });
        }

        [Fact]
        public void AccountExportWritesTheAccountsToXlsAndImportAddsThemAgain()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                new MailSet_Op().InsertObject(new MailSet { UserName = "info", Password = "pw", SMTP = "smtp.qq.com", EmailAddress = "info@qq.com", IsSSL = "1", Port = "465" });
                string xls = NewFile("accounts.xls");
                Dialogs.Start();
                Dialogs.Files.Enqueue(xls);
                Dialogs.Click(form, "btn_Account_Export_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "导出成功，路径： " + xls }, Dialogs.Messages);
                using (FileStream fs = File.OpenRead(xls))
                {
                    ISheet sheet = new HSSFWorkbook(fs).GetSheet("Emails");
                    Assert.Equal("登录名,密码,SMTP服务器,邮箱地址,启用SSL,发送端口", string.Join(",", sheet.GetRow(0).Cells.Select(c => c.ToString())));
                    Assert.Equal("info,pw,smtp.qq.com,info@qq.com,1,465", string.Join(",", sheet.GetRow(1).Cells.Select(c => c.ToString())));
                }

                Dialogs.Start();
                Dialogs.Files.Enqueue(xls);
                Dialogs.Click(form, "btn_Account_Import_Click");
                Dialogs.Stop();
                Assert.Equal("导入邮箱成功", Dialogs.Messages[Dialogs.Messages.Count - 1]);
                Assert.Equal(2, new MailSet_Op().Find("UserName='info' AND Password='pw' AND SMTP='smtp.qq.com' AND EmailAddress='info@qq.com' AND IsSSL='1' AND Port='465'", null).Rows.Count);
                Assert.Equal(2, Dialogs.Get<DataGridView>(form, "GridView_Account").Rows.Count);
                form.Close();
            });
        }

        [Fact]
        public void AccountImportOfAWorkbookWithoutTheSheetFailsAndTheProgramGoesOn()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                string xls = NewFile("other.xls");
                HSSFWorkbook book = new HSSFWorkbook();
                book.CreateSheet("Sheet1").CreateRow(0).CreateCell(0).SetCellValue("登录名");
                using (FileStream fs = File.Create(xls))
                {
                    book.Write(fs);
                }
                Dialogs.Start();
                Dialogs.Files.Enqueue(xls);
                Dialogs.Click(form, "btn_Account_Import_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "导入邮箱失败" }, Dialogs.Messages);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.Equal(0, new MailSet_Op().Find(null, null).Rows.Count);
                form.Close();
            });
        }

        [Fact]
        public void TemplateImportMakesOneTemplatePerFile()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                string htm = TempFile("Offer.htm", "<p>offer</p>");
                string html = TempFile("Fair.html", "<p>fair</p>");
                string txt = TempFile("Plain.txt", "plain text");
                Dialogs.Start();
                // The open dialog takes several files as quoted names.
                Dialogs.Files.Enqueue("\"" + htm + "\" \"" + html + "\" \"" + txt + "\"");
                Dialogs.Click(form, "btn_Temp_Import_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "导入邮件模板成功" }, Dialogs.Messages);
                DataGridView grid = Dialogs.Get<DataGridView>(form, "GridView_Template");
                Assert.Equal(new[] { "Fair:<p>fair</p>", "Offer:<p>offer</p>", "Plain:plain text" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_Temp_Name"].Value + ":" + ((string)r.Cells["Column_Temp_Content"].Value).Trim()).OrderBy(s => s));
                form.Close();
            });
        }

        [Fact]
        public void MergeWritesEveryAddressOfTheFilesOnce()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                string output = NewFile("merged.txt");
                Dialogs.Start();
                Dialogs.Files.Enqueue(TempFile("merge1.txt", "a@x.de", "", " B@x.de "));
                Dialogs.Click(form, "btn_AddAttach_Click");
                Dialogs.Files.Enqueue(TempFile("merge2.txt", "b@x.de", "c@x.de"));
                Dialogs.Click(form, "btn_AddAttach_Click");
                Dialogs.Files.Enqueue(output);
                Dialogs.Click(form, "btn_CollectEmail_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "a@x.de", "b@x.de", "c@x.de" }, File.ReadAllLines(output));
                Assert.Equal(new[] { "整合成功，路径： " + output }, Dialogs.Messages);
                form.Close();
            });
        }

        [Fact]
        public void RemovalDropsTheListedAddresses()
        {
            Dialogs.Run(delegate
            {
                EmailSetForm form = SetForm();
                string output = NewFile("removed.txt");
                Dialogs.Start();
                Dialogs.Files.Enqueue(TempFile("target.txt", "A@x.de", "b@x.de", "c@x.de", "a@x.de"));
                Dialogs.Click(form, "btn_Except_Path1_Click");
                Dialogs.Files.Enqueue(TempFile("except.txt", "B@X.DE"));
                Dialogs.Click(form, "btn_Except_Path2_Click");
                Dialogs.Files.Enqueue(output);
                Dialogs.Click(form, "btn_ExceptEmail_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "a@x.de", "c@x.de" }, File.ReadAllLines(output));
                Assert.Equal(new[] { "移除成功，路径： " + output }, Dialogs.Messages);
                form.Close();
            });
        }

        /// <summary>
        /// Stores the sender accounts, two templates and the customers, and opens the send window.
        /// </summary>
        private static EmailSendForm SendForm(string[] senders, params string[] customerEmails)
        {
            int port = Smtp();
            new MailSet_Op().DeleteLines("1=1");
            new MailTemplate_Op().DeleteLines("1=1");
            new Customes_Op().DeleteLines("1=1");
            foreach (string sender in senders)
            {
                new MailSet_Op().InsertObject(new MailSet { UserName = sender, Password = "pw", SMTP = "127.0.0.1", EmailAddress = sender, IsSSL = "0", Port = port.ToString() });
            }
            new MailTemplate_Op().InsertObject(new MailTemplate { TempName = "First offer", TempContent = "<p>Erstes Angebot</p>" });
            new MailTemplate_Op().InsertObject(new MailTemplate { TempName = "Second offer", TempContent = "<p>Zweites Angebot</p>" });
            foreach (string emails in customerEmails)
            {
                new Customes_Op().InsertObject(new Customes { CompanyName = "Firma", WebSiteUrl = "www.firma.de", Emails = emails, AddTime = DateTime.Now });
            }
            EmailSendForm form = new EmailSendForm();
            form.Show();
            return form;
        }

        private static string Label(Form form, string name)
        {
            return Dialogs.Get<Label>(form, name).Text;
        }

        [Fact]
        public void CapacityCheckAddsTheProvidersDailyQuotas()
        {
            Dialogs.Run(delegate
            {
                EmailSendForm form = SendForm(new[] { "a@163.com", "b@gmail.com", "c@firma.de" }, "x@kunde.de");
                Dialogs.Start();
                Dialogs.Click(form, "btn_CheckAccount_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "账号列表可发送 600, 可以使用该配置发送" }, Dialogs.Messages);
                form.Close();

                // Before any send, the stored addresses are what the quota is compared with.
                form = SendForm(new[] { "a@firma.de" }, string.Join(",", Enumerable.Range(0, 51).Select(i => "x" + i + "@kunde.de")));
                Dialogs.Start();
                Dialogs.Click(form, "btn_CheckAccount_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "账号列表仅能发送 50/51, 您需要添加更多的账号" }, Dialogs.Messages);
                form.Close();
            });
        }

        [Fact]
        public void RotatingSendUsesEachAccountUpToItsQuota()
        {
            Dialogs.Run(delegate
            {
                // Both senders are at a domain without an entry of its own, so each may send the
                // default 50 mails: the first takes 50 of the 51 addresses, the second the last.
                string[] to = Enumerable.Range(0, 51).Select(i => "x" + i.ToString("00") + "@kunde.de").ToArray();
                EmailSendForm form = SendForm(new[] { "a@firma.de", "b@firma.de" }, string.Join(",", to));
                string attach = TempFile("Katalog.txt", "Katalog 2012");
                Dialogs.Start();
                Dialogs.Files.Enqueue(attach);
                Dialogs.Click(form, "btn_AddAttach_Click");
                Dialogs.Click(form, "btn_SendMail_Click");
                Assert.True(Dialogs.Wait(() => Label(form, "label_SentNum") == "51", 20));
                Dialogs.Stop();
                Assert.Equal("51", Label(form, "label_AllNum"));
                Assert.Equal("0", Label(form, "label_FailNum"));
                Assert.Equal(new[] { "您正在用邮箱列表发邮件" }, Dialogs.Messages);
                List<Received> mails;
                lock (_mails)
                {
                    mails = _mails.OrderBy(m => m.To).ToList();
                }
                Assert.Equal(to.Select((t, i) => (i < 50 ? "a@firma.de>" : "b@firma.de>") + t), mails.Select(m => m.From + ">" + m.To));
                Assert.Contains("Subject: First offer\r\n", mails[0].Data);
                Assert.Equal("<p>Erstes Angebot</p>", Part(mails[0].Data, "text/html"));
                Assert.Contains("Subject: Second offer\r\n", mails[1].Data);
                Assert.Equal("<p>Zweites Angebot</p>", Part(mails[1].Data, "text/html"));
                Assert.Contains("Subject: First offer\r\n", mails[50].Data);
                Assert.All(mails, m => Assert.Equal("Katalog 2012" + Environment.NewLine, Part(m.Data, "filename=Katalog.txt")));
                form.Close();
            });
        }

        [Fact]
        public void CompanyMailboxSendsEveryMailAndExportsTheFailed()
        {
            Dialogs.Run(delegate
            {
                EmailSendForm form = SendForm(new[] { "a@163.com", "corp@firma.de" }, "ok1@kunde.de,bad@kunde.de", "ok2@kunde.de");
                DataGridView grid = Dialogs.Get<DataGridView>(form, "GridView_Account");
                grid.Rows[1].Selected = true;
                typeof(EmailSendForm).GetMethod("GridView_Account_RowHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { grid, new DataGridViewCellMouseEventArgs(-1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Dialogs.Get<CheckedListBox>(form, "cbl_AccountUseType").SelectedIndex = 1;
                string failed = NewFile("failed.txt");
                Dialogs.Start();
                Dialogs.Click(form, "btn_SendMail_Click");
                Assert.True(Dialogs.Wait(() => Label(form, "label_SentNum") == "2" && Label(form, "label_FailNum") == "1", 20));
                Dialogs.Files.Enqueue(failed);
                Dialogs.Click(form, "btn_ExportFail_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "使用企业邮箱", "导出成功，路径： " + failed }, Dialogs.Messages);
                Assert.Equal(new[] { "bad@kunde.de" }, File.ReadAllLines(failed));
                lock (_mails)
                {
                    Assert.Equal(new[] { "corp@firma.de>ok1@kunde.de", "corp@firma.de>ok2@kunde.de" }, _mails.Select(m => m.From + ">" + m.To).OrderBy(s => s));
                }
                form.Close();
            });
        }
    }
}
