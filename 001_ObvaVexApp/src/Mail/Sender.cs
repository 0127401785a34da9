/*
 * Sends one template mail from a sender account to one recipient without waiting for it. The
 * template's name is the subject and its content the HTML body, both in UTF-8; every path in the
 * comma-separated list becomes an attachment. The mail goes out through the account's SMTP host
 * and port with its login, over SSL when IsSSL is "1", and the recipient address is the user state
 * that the completion handler receives.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

using ObvaVex.Config.User;

namespace ObvaVex.Mail
{
    /// <summary>
    /// 邮件发送
    /// </summary>
    public class Sender
    {
        /// <summary>
        /// Starts the send and returns its client, so that the caller can cancel it; `completed`
        /// runs when the send has ended, on a thread of the pool.
        /// </summary>
        public SmtpClient SendEmail(MailSet account, string to, MailTemplate template, string attachmentPaths, SendCompletedEventHandler completed)
        {
            MailMessage message = new MailMessage(account.EmailAddress, to);
            message.Subject = template.TempName;
            message.SubjectEncoding = Encoding.UTF8;
            message.Body = template.TempContent;
            // Without a byte-order mark, which Mono would otherwise put before the body.
            message.BodyEncoding = new UTF8Encoding(false);
            message.IsBodyHtml = true;

            foreach (string path in attachmentPaths.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                message.Attachments.Add(new Attachment(path));
            }

            SmtpClient smtp = new SmtpClient(account.SMTP, Convert.ToInt32(account.Port));
            smtp.Credentials = new NetworkCredential(account.UserName, account.Password);
            smtp.EnableSsl = account.IsSSL == "1";
            smtp.SendCompleted += completed;
            // The attachments keep their files open until the message is disposed.
            smtp.SendCompleted += delegate { message.Dispose(); };
            smtp.SendAsync(message, to);
            return smtp;
        }
    }
}
