/*
 * Pulls contact details from a page's HTML: the title text as a company name, the first absolute
 * http link holding a configured contact keyword, and a comma-terminated list of email addresses
 * that no e-mail filter rule excludes. Email extraction keeps duplicates, and RemoveDoubleEmail
 * rebuilds such a list with each address
 * once. The address and telephone getters return an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ObvaVex.Config.User;

namespace ObvaVex.Spider
{
    public class NormalAnalyze
    {
        Regex regEmail = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", RegexOptions.IgnoreCase);
        Regex regTitle = new Regex("<title.*?>((.|\n|\r\n)*?)</title>", RegexOptions.IgnoreCase);

        public string GetCompanyAddress(string html)
        {
            return "";
        }

        public string GetCompanyName(string html)
        {
            return GetCompanyNameFromTitle(html);
        }

        public string GetCompanyNameFromTitle(string html)
        {
            // Tags are found in a lowercased copy, but the name is cut from the original html, so
            // "<TITLE>Acme Ltd</TITLE>" gives "Acme Ltd".
            string html_ = html.ToLower();

            int s = html_.IndexOf("<title");
            if (s == -1)
            {
                return "";
            }
            s = html_.IndexOf(">", s) + 1;

            int e = html_.IndexOf("</title>", s);
            if (e == -1)
            {
                return "";
            }

            html_ = html.Substring(s, e - s);

            // Line breaks and tabs are deleted rather than turned into spaces, so the lines of a
            // split title join directly.
            html_ = html_.Trim().Replace("\r", "").Replace("\n", "").Replace("\t", "");

            return html_;

        }

        public string GetContactPageUrl(string html, List<SpideConfig> contactConfig)
        {
            // The default "contact" entry is added to the caller's own list and stays there after
            // this call.
            if (contactConfig.Count == 0)
            {
                SpideConfig config = new SpideConfig();
                config.SpideName = "Contact";
                config.Keywords = "contact";
                contactConfig.Add(config);
            }
            string keyname = "";
            foreach (SpideConfig con in contactConfig)
            {
                if (keyname != "")
                    keyname += "|";
                keyname += con.Keywords;
            }
            Regex regContactPage = new Regex(@"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?", RegexOptions.IgnoreCase);
            AsyncRegex asyncRegExpress = new AsyncRegex(10000);
            MatchCollection mcCpage = asyncRegExpress.Matchs(regContactPage, html);
            if (mcCpage != null && mcCpage.Count > 0)
            {
                foreach (Match m in mcCpage)
                {
                    string url = m.Value.ToLower();
                    foreach (SpideConfig con in contactConfig)
                    {
                        if (url.IndexOf(con.Keywords.ToLower()) > 0)
                        {
                            return url;
                        }
                    }
                }
            }
            return "";
        }
        const int EmailLength = 1024;
        public string GetEmailAddress(string html,List<FilterRule> filterRules)
        {
            Regex re = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            MatchCollection mc = re.Matches(html);
            string mailboxs = "";
            string mailboxtemp = "";
            foreach (Match m in mc)
            {
                mailboxtemp = m.Groups[0].Value;
                // A match under 10 characters is dropped; a listed domain is dropped only when its
                // case-sensitive "@" marker starts at index 3 or later.
                if (mailboxtemp.Length < 10)
                    continue;
                if (mailboxtemp.IndexOf("@qq.") > 2)
                    continue;
                if (mailboxtemp.IndexOf("@126.") > 2)
                    continue;
                if (mailboxtemp.IndexOf("@163.") > 2)
                    continue;
                if (mailboxtemp.IndexOf("@sina.") > 2)
                    continue;
                if (mailboxtemp.IndexOf("@sohu.") > 2)
                    continue;
                if (mailboxtemp.IndexOf("@163.") > 2)
                    continue;
                if (mailboxtemp.IndexOf("@189.") > 2)
                    continue;
                // An e-mail rule drops an address that contains its value, whatever the case; a
                // rule with an empty value drops nothing.
                if (filterRules.Exists(rule => rule.Type == FilterType.EmailFilter && rule.Condition == FilterCondition.Contain
                        && !string.IsNullOrEmpty(rule.FilterValue) && mailboxtemp.ToLower().Contains(rule.FilterValue.ToLower())))
                    continue;
                mailboxs += mailboxtemp;
                mailboxs += ",";
                if (mailboxs.Length > EmailLength)
                    break;
            }

            return mailboxs;
        }
        public string GetTels(string html)
        {
            return "";
        }
        public string RemoveDoubleEmail(string emails)
        {
            if (string.IsNullOrEmpty(emails))
            {
                return "";
            }
            string[] emailarr = emails.Split(',');
            string re = ",";
            foreach (string email in emailarr)
            {
                if (!re.Contains("," + email + ","))
                {
                    re = re + email + ",";
                }
            }
            re = re.Trim(',');
            return re;
        }
    }
}
