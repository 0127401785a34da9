/*
 * Static URL and text helpers for the crawler: stripping unwanted characters, reducing a URL to
 * scheme plus host, flipping the www form of a host, choosing a search implementation and spotting
 * forum addresses.
 */
using System;
using System.Text.RegularExpressions;

using ObvaVex.Spider.Interface;

namespace ObvaVex.Spider
{
    public class Router
    {
        static Regex regErrorEmail = new Regex(@"[^a-zA-Z0-9@_.-]+", RegexOptions.None);
        static Regex regErrorText = new Regex(@"[^a-zA-Z0-9@_.-><;'""!&*()^$#\s-]+", RegexOptions.None);

        /// <summary>
        /// 移除错误字符
        /// </summary>
        public static string RemoveErrorString(string str, bool isEmail)
        {
            // In email mode, one character outside letters, digits, @, _, . and - rejects the
            // whole string as empty. Otherwise each run of characters outside regErrorText's set is
            // deleted; for example, "Tel, +1 (555)" becomes "Tel 1 (555)", and a hyphen stays.
            if (isEmail)
            {
                if (regErrorEmail.IsMatch(str))
                {
                    return "";
                }
                else
                {
                    return str;
                }
            }
            else
            {
                return regErrorText.Replace(str, "");
            }
        }

        /// <summary>
        /// 测试URL地址并获取域名
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string FetchDomain(string url)
        {
            url = url.ToLower();
            string scheme="";
            if (url.StartsWith("http://"))
            {
                scheme = "http://";
            }
            if (url.StartsWith("https://"))
            {
                scheme = "https://";
            }
            string[] parts = url.Split(':');
            if (parts.Length > 1)
            {
                url = parts[1].TrimStart('/').TrimStart('/');
            }
            return scheme + url.Split('/')[0];
        }

        public static string FetchDomainWww(string url)
        {
            url = url.ToLower();
            string scheme = "";
            if (url.StartsWith("http://"))
            {
                scheme = "http://";
            }
            if (url.StartsWith("https://"))
            {
                scheme = "https://";
            }
            string[] parts = url.Split(':');
            if (parts.Length > 1)
            {
                url = parts[1].TrimStart('/').TrimStart('/');
            }
            url = url.Split('/')[0];
            if (url.Split('.').Length < 3)
            {
                url = "www." + url;
            }
            else if (url.IndexOf("www.") == 0)
            {
                url = url.Remove(0, 4);
            }
            return scheme + url.Split('/')[0];
        }

        public static ISearch InitEngine(EngineType engine)
        {
            switch (engine)
            {
                case EngineType.Google:
                    return new Action.GoogleSearch();
                case EngineType.FullSite:
                    return new Action.FullSiteSearch();
                // Any value other than the two known engines falls back to the Google search
                // implementation.
                default:
                    return new Action.GoogleSearch();
            }
        }

        /// <summary>
        /// 判断是否为BBS网址URL
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsForumDomain(string url)
        {
            // A null or empty URL counts as a forum address.
            if (string.IsNullOrEmpty(url)) return true;
            bool isForum = false;
            url = url.ToLower();
            if (url.Contains("bbs.") || url.Contains("forum.") || url.Contains("forums.")
                || url.Contains("/bbs/") || url.Contains("/forum/") || url.Contains("/forums/"))
            {
                isForum = true;
            }
            return isForum;
        }

    }
}
