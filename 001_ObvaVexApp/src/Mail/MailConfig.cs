/*
 * Gives the sending limits of a sender address's mail provider. The limits are read from
 * MailConfig.xml next to the program: a Mail element per provider domain with its EmailPerDay,
 * and a Default element for every other domain.
 */
using System;
using System.IO;
using System.Xml;

using ObvaVex.Helper;

namespace ObvaVex.Mail
{
    /// <summary>
    /// 邮箱服务商配置
    /// </summary>
    public class MailConfig
    {
        /// <summary>
        /// 每天可发送的邮件数
        /// </summary>
        public int EmailPerDay { get; set; }

        /// <summary>
        /// Returns the configuration of the provider of `address`, chosen by the text after its @
        /// (for example "163.com" for user@163.com, compared without case).
        /// </summary>
        public MailConfig RouteMailConfig(string address)
        {
            XmlDocument doc = XmlHelper.LoadXmlFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MailConfig.xml"));
            string domain = address.Substring(address.IndexOf('@') + 1).Trim().ToLower();

            XmlNode node = XmlHelper.GetXmlNode(doc, "/MailConfig/Mail", "Domain", domain) ?? XmlHelper.GetXmlNode(doc, "/MailConfig/Default");

            MailConfig config = new MailConfig();
            config.EmailPerDay = Convert.ToInt32(XmlHelper.GetXmlNodeAttributeValue(node, "EmailPerDay"));
            return config;
        }
    }
}
