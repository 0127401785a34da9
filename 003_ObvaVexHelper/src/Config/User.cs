/*
 * The user's own records: collected companies with their e-mail addresses, contact-page keywords,
 * sender mail accounts and mail templates, each with the operations class for its table.
 */
using System;

namespace ObvaVex.Config.User
{
    /// <summary>
    /// 采集到的客户
    /// </summary>
    public class Customes
    {
        public decimal Id { get; set; }
        public string CompanyName { get; set; }
        public string WebSiteUrl { get; set; }
        /// <summary>
        /// Comma-separated addresses.
        /// </summary>
        public string Emails { get; set; }
        public string Tels { get; set; }
        public string Address { get; set; }
        public DateTime AddTime { get; set; }
        public string FromEngine { get; set; }
    }

    public class Customes_Op : DbOp<Customes>
    {
    }

    /// <summary>
    /// 联系方式页关键字
    /// </summary>
    public class SpideConfig
    {
        public string SpideName { get; set; }
        public string Keywords { get; set; }
    }

    public class SpideConfig_Op : DbOp<SpideConfig>
    {
    }

    /// <summary>
    /// 发送邮箱账号
    /// </summary>
    public class MailSet
    {
        public decimal Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SMTP { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// "1" sends with SSL, "0" without.
        /// </summary>
        public string IsSSL { get; set; }
        public string Port { get; set; }
    }

    public class MailSet_Op : DbOp<MailSet>
    {
    }

    /// <summary>
    /// 邮件模板
    /// </summary>
    public class MailTemplate
    {
        public decimal Id { get; set; }
        public string TempName { get; set; }
        public string TempContent { get; set; }
    }

    public class MailTemplate_Op : DbOp<MailTemplate>
    {
    }
}
