    /*
     * Sends one mail per stored customer address, using either a rotation of the configured sender
     * accounts, each within its own daily quota, or a single chosen company mailbox. The
     * constructor loads the account and template pools and sets rotating accounts as the default
     * mode. Clicking send collects and de-duplicates the recipients into _queueTask, then starts a
     * background thread running SendByCorp or SendByTurn. Each started send is recorded in
     * _queueFinish and its SmtpClient in _queueSmtp. Each completion goes through
     * SendMailCompleted to UpdateStatus, which marshals to the UI thread before it updates the
     * success and fail lists and the counters.
     */
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Halo.UI.Forms;
    using ObvaVex.Config.User;
    using System.Net.Mail;
    using System.Timers;
    using ObvaVex.Logincomp;
    using ObvaVex.Mail;
    using System.Text;
    using Timer = System.Timers.Timer;

    #endregion

    namespace ObvaVex.App
    {
        /// <summary>
        /// 邮件群发
        /// </summary>
        public partial class EmailSendForm : GeneralForm
        {
            /// <summary>
            /// Shared (string, bool) signature that lets UpdateMessages and UpdateStatus re-invoke
            /// themselves on the UI thread.
            /// </summary>
            private delegate void MyInvokeDelegate(string address, bool status);

            #region 字段

            /// <summary>
            /// 接收人队列
            /// </summary>
            private List<string> _queueTask = new List<string>();

            /// <summary>
            /// 邮箱账号池
            /// </summary>
            private List<MailSet> _mailAccounts = new List<MailSet>();

            /// <summary>
            /// 邮件模板池
            /// </summary>
            private List<MailTemplate> _mailTemplates = new List<MailTemplate>();

            /// <summary>
            /// 进度定时器
            /// </summary>
            private Timer _timer;

            /// <summary>
            /// 使用企业邮箱发送
            /// </summary>
            private bool _useCorpMail;

            /// <summary>
            /// 已选中的企业邮箱
            /// </summary>
            private MailSet _corpMail;

            /// <summary>
            /// 发送成功的接收人队列
            /// </summary>
            private List<string> _queueSuccess = new List<string>();

            /// <summary>
            /// 发送失败的接收人队列
            /// </summary>
            private List<string> _queueFail = new List<string>();

            /// <summary>
            /// 发送完毕的接收人队列
            /// </summary>
            private List<string> _queueFinish = new List<string>();

            /// <summary>
            /// 邮件客户端队列
            /// </summary>
            private List<SmtpClient> _queueSmtp = new List<SmtpClient>();

            /// <summary>
            /// 是否已经发送完毕
            /// </summary>
            private bool _isPushQueue;

            #endregion

            #region 初始化

            /// <summary>
            /// The pools are filled before item 0 (rotating accounts) is checked as the default
            /// send mode and before the single-choice handler is attached.
            /// </summary>
            public EmailSendForm()
            {
                InitializeComponent();

                ChangeSkin("azure");
                UpdateBoundAccount();
                UpdateBoundTemplate();
                cbl_AccountUseType.SetItemChecked(0, true);
                cbl_AccountUseType.SelectedIndexChanged += cbl_AccountUseType_SelectedIndexChanged;
                toolStripMenuItem_Delete.Click += toolStripMenuItem_Delete_Click;
                LoadAd();
            }

            #endregion

            #region -加载广告

            /// <summary>
            /// Sets the status strip text to the user's "login" text, shown in dark blue with a 9
            /// pt font.
            /// </summary>
            private void LoadAd()
            {
                var user = new User();
                var url = user.ServiceUrl.Substring(0, user.ServiceUrl.LastIndexOf("/")) + "/LoginAd.aspx";
                StatusTitle = "  " + user.GetTextAd("login");
                StatusColor = Color.DarkBlue;
                StatusFont = new Font("宋体", 9);
            }

            #endregion

            #region 绑定账号

            /// <summary>
            /// 绑定账号
            /// </summary>
            public void UpdateBoundAccount()
            {
                // Rows come back in ascending Id order; that order is the order SendByTurn uses
                // the accounts in, one after another.
                var op = new MailSet_Op();
                var dt = op.Find(null, "Id asc");
                GridView_Account.DataSource = dt;

                // 获取绑定的邮箱组
                foreach (DataRow dr in dt.Rows)
                    _mailAccounts.Add(op.ConvertToObject(dr));
            }

            #endregion

            #region 绑定模板

            public void UpdateBoundTemplate()
            {
                // Templates are kept in ascending Id order, so _mailTemplates[0] is the lowest-Id
                // template, which company mode sends to every recipient.
                var op = new MailTemplate_Op();
                var dt = op.Find(null, "Id asc");
                GridView_Template.DataSource = dt;

                // 获取绑定的邮件模板
                foreach (DataRow dr in dt.Rows)
                    _mailTemplates.Add(op.ConvertToObject(dr));
            }

            #endregion

            #region 操作-添加附件

            /// <summary>
            /// Adds the full path of the chosen file to list_Attach; the send methods later join
            /// these paths with commas.
            /// </summary>
            private void btn_AddAttach_Click(object sender, EventArgs e)
            {
                var dialog = new OpenFileDialog { Filter = "全部(*.*)|*.*" };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // 得到文件路径
                    var path = dialog.FileName;
                    list_Attach.Items.Add(path);
                }
            }

            #endregion

            #region 操作-检测账号

            private void btn_CheckAccount_Click(object sender, EventArgs e)
            {
                if (_mailAccounts.Count == 0)
                {
                    MessageBox.Show("没有设置任何发送账号");
                    return;
                }

                if (_mailTemplates.Count == 0)
                {
                    MessageBox.Show("没有设置任何邮件模板");
                    return;
                }

                if (cbl_AccountUseType.CheckedIndices.Count == 0)
                {
                    MessageBox.Show("请选择一种发送类型");
                    return;
                }

                // Index 1 is the company mailbox mode, which has no per-account quota to check, so
                // only rotating mode reaches the capacity sum.
                if (cbl_AccountUseType.CheckedIndices[0] == 1)
                {
                    MessageBox.Show("您选择的是无限制的企业邮箱发送");
                    return;
                }

                // Adds up each account's daily quota; for example, accounts allowing 200 and 50
                // give 250, which is then compared with the number of recipients. Before a send
                // the queue is still empty, so they are counted from the customers as the send
                // collects them.
                var totalMails = 0;
                var recipients = new List<string>(_queueTask);
                var customerOp = new Customes_Op();
                foreach (DataRow dr in customerOp.Find(null, null).Rows)
                {
                    var target = customerOp.ConvertToObject(dr);
                    if (string.IsNullOrEmpty(target.Emails)) continue;
                    foreach (var email in target.Emails.Split(','))
                    {
                        if (!string.IsNullOrEmpty(email) && !recipients.Contains(email.ToLower().Trim()))
                            recipients.Add(email.ToLower().Trim());
                    }
                }

                for (var i = 0; i < _mailAccounts.Count; i++)
                {
                    var acc = _mailAccounts[i];
                    var info = new MailConfig().RouteMailConfig(acc.EmailAddress);
                    totalMails += info.EmailPerDay;
                }

                if (totalMails >= recipients.Count)
                    MessageBox.Show("账号列表可发送 " + totalMails + ", 可以使用该配置发送");
                else
                    MessageBox.Show("账号列表仅能发送 " + totalMails + "/" + recipients.Count + ", 您需要添加更多的账号");
            }

            #endregion

            #region 操作-导出错误邮箱

            /// <summary>
            /// Writes the failed addresses one per line in UTF-8, replacing any existing file at
            /// the chosen path.
            /// </summary>
            private void btn_ExportFail_Click(object sender, EventArgs e)
            {
                var sfd = new SaveFileDialog { Filter = "文本文档(*.txt)|*.txt", RestoreDirectory = true };
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files/Txt");

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    path = sfd.FileName;

                    try
                    {
                        File.WriteAllLines(path, _queueFail.ToArray(), Encoding.UTF8);
                        MessageBox.Show("导出成功，路径： " + path);
                    }
                    catch
                    {
                        MessageBox.Show("导出失败，请检查文件夹权限 : " + path);
                        return;
                    }
                }
            }

            #endregion

            #region 操作-开始发送

            /// <summary>
            /// The first three checks mirror btn_CheckAccount_Click; after them, company mode also
            /// needs a selected grid row and the address filled in by the row-header click.
            /// </summary>
            private void btn_SendMail_Click(object sender, EventArgs e)
            {
                if (_mailAccounts.Count == 0)
                {
                    MessageBox.Show("没有设置任何发送账号");
                    return;
                }

                if (_mailTemplates.Count == 0)
                {
                    MessageBox.Show("没有设置任何邮件模板");
                    return;
                }

                if (cbl_AccountUseType.CheckedIndices.Count == 0)
                {
                    MessageBox.Show("请选择一种发送类型");
                    return;
                }

                // 判断是否使用企业邮箱
                if (cbl_AccountUseType.CheckedIndices[0] == 1)
                {
                    if (GridView_Account.SelectedRows.Count == 0 ||
                        string.IsNullOrEmpty(txt_SelectedEmail.Text))
                    {
                        MessageBox.Show("该类型发送请选择您的企业邮箱");
                        return;
                    }

                    _useCorpMail = true;
                    var op = new MailSet_Op();
                    // Cells[0] is the Id column, so the selected account is reloaded by its
                    // decimal id rather than taken from _mailAccounts.
                    _corpMail = op.GetObjectById(Convert.ToDecimal(GridView_Account.SelectedRows[0].Cells[0].Value));
                }

                // 获取客户信息
                // 发生到发送列表中去
                var customerOp = new Customes_Op();
                var dataTable = customerOp.Find(null, null); // 获取用户信息
                // 循环从客户信息找出E-MAIL 放到 _queueTask

                foreach (DataRow dr in dataTable.Rows)
                {
                    var target = customerOp.ConvertToObject(dr);

                    // 处理邮箱数量
                    if (string.IsNullOrEmpty(target.Emails)) continue;

                    // Emails holds several addresses separated by commas.
                    var emails = target.Emails.Split(',');
                    foreach (var email in emails)
                    {
                        if (string.IsNullOrEmpty(email)) continue;

                        if (!_queueTask.Contains(email.ToLower().Trim()))
                            _queueTask.Add(email.ToLower().Trim());
                    }
                }

                label_AllNum.Text = _queueTask.Count.ToString(CultureInfo.InvariantCulture);

                // 禁用按键
                btn_SendMail.Enabled = false;

                if (_queueTask.Count == 0)
                {
                    MessageBox.Show("没有要发送的邮箱");
                    btn_SendMail.Enabled = true;
                    return;
                }

                // 开始发送
                if (_useCorpMail)
                {
                    // Sending runs on its own thread so the window stays responsive; the worker
                    // reaches the UI only through Invoke.
                    var corpThread = new Thread(SendByCorp);
                    corpThread.Start();
                }
                else
                {
                    var turnThread = new Thread(SendByTurn);
                    turnThread.Start();
                }

                // 启动定时器
                btn_ExportFail.Enabled = false;
                // System.Timers.Timer (aliased above) takes milliseconds, so Elapsed fires every
                // two seconds on a thread-pool thread.
                _timer = new Timer { Interval = 2 * 1000, AutoReset = true };
                _timer.Elapsed += _timer_Elapsed;
                _timer.Start();
                btn_ExportFail.Enabled = true;
            }

            /// <summary>
            /// 使用企业邮箱发送
            /// </summary>
            private void SendByCorp()
            {
                // Invoke is synchronous, so this worker waits until the user closes the modal
                // message box, then pauses one second before sending.
                MyInvokeDelegate method = UpdateMessages;
                Invoke(method, new object[] { "使用企业邮箱", true });
                Thread.Sleep(1 * 1000);

                // 组合邮件附件
                try
                {
                    var sender = new Sender();
                    // Builds a comma list of attachments: items a.txt and b.pdf give
                    // "a.txt,b.pdf," and Trim(',') removes the trailing comma; with no attachments
                    // the path stays empty.
                    var path = "";
                    for (var i = 0; i < list_Attach.Items.Count; i++)
                        path += list_Attach.Items[i] + ",";
                    path = path.Trim(',');

                    // 转发邮件
                    foreach (var item in _queueTask)
                    {
                        // Every recipient gets the first template; the returned client is kept so
                        // closing the form can cancel it, and _queueFinish records that the send
                        // was started, not that it succeeded.
                        var smtp = sender.SendEmail(_corpMail, item, _mailTemplates[0], path, SendMailCompleted);
                        lock (_queueSmtp) _queueSmtp.Add(smtp);
                        _queueFinish.Add(item);
                        Thread.Sleep(50);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the thread, so the addresses after the failing one are
                    // not sent.
                    MessageBox.Show(ex.Message, "SMTP错误Corp");
                    return;
                }
            }

            /// <summary>
            /// 账号轮番发送
            /// </summary>
            private void SendByTurn()
            {
                MyInvokeDelegate method = UpdateMessages;
                Invoke(method, new object[] { "您正在用邮箱列表发邮件", true });
                Thread.Sleep(1 * 1000);

                // 将邮寄队列分批赋值
                try
                {
                    var sender = new Sender();
                    var path = "";
                    for (var i = 0; i < list_Attach.Items.Count; i++)
                        path += list_Attach.Items[i] + ",";
                    path = path.Trim(',');

                    for (var i = 0; i < _mailAccounts.Count; i++)
                    {
                        if (_isPushQueue) break;

                        var index = 0;
                        // _queueFinish.Count is how many recipients earlier accounts have already
                        // taken, so it is this account's starting offset into _queueTask.
                        var offset = _queueFinish.Count;
                        var acc = _mailAccounts[i];
                        // The account's address selects a mail configuration whose EmailPerDay is
                        // this account's quota for the loop below.
                        var info = new MailConfig().RouteMailConfig(acc.EmailAddress);

                        for (var j = 0; j < info.EmailPerDay; j++)
                        {
                            // Example: with quotas of 3 and 3 and 5 recipients, the first account
                            // sends items 0 to 2; the second starts at offset 3 and sends items 3
                            // and 4; at j = 2, 3 + 2 reaches 5, so the queue is marked done.
                            if ((offset + j) >= _queueTask.Count)
                            {
                                _isPushQueue = true;
                                break;
                            }

                            var addr = _queueTask[offset + j];

                            // index restarts at 0 for each account and wraps at the template
                            // count; with two templates, an account sends t0, t1, t0, and the next
                            // account starts again at t0.
                            var smtp = sender.SendEmail(acc, addr, _mailTemplates[index], path, SendMailCompleted);
                            lock (_queueSmtp) _queueSmtp.Add(smtp);
                            _queueFinish.Add(addr);
                            Thread.Sleep(100);
                            index++;

                            if (index >= _mailTemplates.Count)
                                index = 0;
                        }
                    }

                    // Reached both when the queue ran out and when every account's quota was used;
                    // a remainder means the summed quotas were smaller than the queue, e.g. quotas
                    // totalling 6 against 10 recipients leave 4 unsent.
                    _isPushQueue = true;
                    if (_queueFinish.Count < _queueTask.Count)
                    {
                        var str = new[]
                                      {
                                          "由于当前的邮箱列表的各服务器发送量的限制，今天总共只能发送 ",
                                          _queueFinish.Count.ToString(),
                                          " 封邮件，还有 ",
                                          (_queueTask.Count - _queueFinish.Count).ToString(),
                                          " 封未能发出；如果您有自己的企业邮箱，请选择企业邮箱无限发送。"
                                      };
                        MessageBox.Show(str[0] + str[1] + str[2] + str[3] + str[4]);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "SMTP错误");
                    return;
                }
            }

            /// <summary>
            /// 操作UI的发送后回调函数
            /// </summary>
            /// <param name="msg">信息</param>
            /// <param name="status">状态</param>
            public void UpdateMessages(string msg, bool status)
            {
                // Called from worker threads, the method re-enters itself through Invoke so the
                // message box is shown on the UI thread.
                if (InvokeRequired)
                {
                    MyInvokeDelegate method = UpdateMessages;
                    Invoke(method, new object[] { msg, status });
                    return;
                }

                MessageBox.Show(msg);
            }

            #endregion

            #region 操作-定时器

            private void _timer_Elapsed(object sender, ElapsedEventArgs e)
            {
            }

            #endregion

            #region 操作-发送回调

            /// <summary>
            /// 更新状态信息
            /// </summary>
            /// <param name="address">邮箱账号</param>
            /// <param name="status">是否成功</param>
            public void UpdateStatus(string address, bool status)
            {
                // Re-invoking on the UI thread means _queueSuccess, _queueFail and the labels are
                // only changed there, even though completions arrive from other threads.
                if (InvokeRequired)
                {
                    MyInvokeDelegate method = UpdateStatus;
                    Invoke(method, new object[] { address, status });
                    return;
                }

                if (status)
                    _queueSuccess.Add(address);
                else
                    _queueFail.Add(address);

                label_FailNum.Text = _queueFail.Count.ToString(CultureInfo.InvariantCulture);
                label_SentNum.Text = _queueSuccess.Count.ToString(CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// 邮件客户端发送后操作
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void SendMailCompleted(object sender, AsyncCompletedEventArgs e)
            {
                // The cast expects the user state of each asynchronous send to be the recipient
                // address string.
                var address = (string)e.UserState;

                // A cancelled send or an error counts the address as failed and returns before the
                // success branch below.
                if (e.Cancelled)
                {
                    UpdateStatus(address, false);
                    return;
                }
                if (e.Error != null)
                {
                    UpdateStatus(address, false);
                    return;
                }

                UpdateStatus(address, true);
            }

            #endregion

            #region 界面刷新

            /// <summary>
            /// DrawBorder takes left, top, right and bottom in that order, so widths 0, 1, 0, 1
            /// draw only the top and bottom lines.
            /// </summary>
            private void contentPanel_Paint(object sender, PaintEventArgs e)
            {
                var myPaintColor = Color.FromArgb(113, 157, 206);
                var rect = contentPanel.ClientRectangle;

                ControlPaint.DrawBorder(e.Graphics, rect, myPaintColor, 0, ButtonBorderStyle.Solid,
                                        myPaintColor, 1, ButtonBorderStyle.Solid,
                                        myPaintColor, 0, ButtonBorderStyle.Solid,
                                        myPaintColor, 1, ButtonBorderStyle.Solid);
            }

            #endregion

            #region --界面右键菜单--附件移除

            private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
            {
                // Returns when the list is empty or has no selection, because RemoveAt needs a
                // valid index.
                if (list_Attach.Items.Count == 0) return;
                if (list_Attach.SelectedIndex == -1) return;
                list_Attach.Items.RemoveAt(list_Attach.SelectedIndex);
            }

            #endregion

            #region 界面输入

            private void GridView_Account_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                // RowIndex -1 is the column header row, which has no account.
                if (e.RowIndex == -1) return;
                var dataGrid = (DataGridView)sender;
                // Cells[4] is the EmailAddress column; with MultiSelect off, SelectedRows[0] is
                // the only selected row, and its address fills the box that company mode requires.
                txt_SelectedEmail.Text = dataGrid.SelectedRows[0].Cells[4].Value.ToString();
            }

            #endregion

            #region 事件-发送方式

            private void cbl_AccountUseType_SelectedIndexChanged(object sender, EventArgs e)
            {
                // 取消ITEM2的时候要先选择为Selected
                var check = (CheckedListBox)sender;
                // Makes the checked list act as a single choice: every item is unchecked and only
                // the selected one is re-checked, so CheckedIndices[0] gives the mode.
                var selectedIndex = check.SelectedIndex;

                if (selectedIndex == -1) return;
                // Clearing the selection at the end raises this event again with index -1, and
                // this guard and the one above end that second call at once.
                if (!check.GetSelected(selectedIndex)) return;

                for (var i = 0; i < check.Items.Count; i++)
                    check.SetItemChecked(i, false);

                check.SetItemChecked(selectedIndex, true);
                check.SetSelected(selectedIndex, false);
            }

            #endregion

            #region 关闭窗口

            private void EmailSendForm_FormClosed(object sender, FormClosedEventArgs e)
            {
                // Stops the timer, then cancels every pending asynchronous send; null entries are
                // skipped and exceptions are swallowed, so one client that fails still lets the
                // loop cancel the others. The sending thread adds clients under the same lock.
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer.Dispose();
                }
                lock (_queueSmtp)
                foreach (var send in _queueSmtp)
                {
                    try
                    {
                        if (send != null)
                            send.SendAsyncCancel();
                    }
                    catch
                    {
                    }
                }
            }

            #endregion
        }
    }
