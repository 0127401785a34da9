/*
 * Extracts the href value of every anchor in a page for the full-site crawler. It reports no page
 * count and no ad results.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ObvaVex.Spider.Action
{
    public class FullSiteAnalyze : ObvaVex.Spider.Interface.IAnalyze
    {
        #region IAnalyze 成员
        /// <summary>
        /// 获取页面总数
        /// </summary>
        public int GetPageCount(string html, int pagesize)
        {
            return 0;
        }
        /// <summary>
        /// 从Html内容中获取链接URL
        /// </summary>
        public List<string> GetResultUrl(string html)
        {
            List<string> sfList = new List<string>();
            // The three alternatives share the group name href, and there are no unnamed capturing
            // groups, so href is group 1. Groups[1] is therefore the link inside single, double or
            // no quotes; for example, <a href='/a'>x</a> gives /a.
            Regex regex = new Regex("<a[^>]+href=\\s*(?:'(?<href>[^']+)'|\"(?<href>[^\"]+)\"|(?<href>[^>\\s]+))\\s*[^>]*>(?<text>.*?)</a>", RegexOptions.IgnoreCase);
            // Without Singleline the anchor text cannot span a line break, so such anchors are not
            // matched. Order is kept, and duplicates, fragments and script links are returned as
            // found.
            MatchCollection matchCollection = regex.Matches(html);
            if (matchCollection.Count != 0)
            {
                for (int i = 0; i < matchCollection.Count; i++)
                {
                    if (!string.IsNullOrEmpty(matchCollection[i].Groups[1].Value))
                    {
                        sfList.Add(matchCollection[i].Groups[1].Value);
                    }
                }
            }
            return sfList;
        }

        public List<string> GetResultUrlBing(string html)
        {
            List<string> sfList = new List<string>();
            Regex regex = new Regex("<a[^>]+href=\\s*(?:'(?<href>[^']+)'|\"(?<href>[^\"]+)\"|(?<href>[^>\\s]+))\\s*[^>]*>(?<text>.*?)</a>", RegexOptions.IgnoreCase);
            MatchCollection matchCollection = regex.Matches(html);
            if (matchCollection.Count != 0)
            {
                for (int i = 0; i < matchCollection.Count; i++)
                {
                    if (!string.IsNullOrEmpty(matchCollection[i].Groups[1].Value))
                    {
                        sfList.Add(matchCollection[i].Groups[1].Value);
                    }
                }
            }
            return sfList;
        }

        /// <summary>
        /// 获取广告网站结果
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public List<string> GetResultUrlAd(string html)
        {
            return new List<string>();
        }
        #endregion
    }
}
