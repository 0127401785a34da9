/*
 * Parses search-result HTML by finding fixed markup markers. GetPageCount reads the number in the
 * result-count area. GetResultUrl and GetResultUrlBing cut successive marker-to-terminator slices
 * out of the page and strip inline formatting tags. GetResultUrlByRegex narrows the page to the
 * first matching ordered list, then takes one link per result heading; every regex there goes
 * through AsyncRegex, so one call can stall only for the set timeout. GetResultUrlAd always yields
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ObvaVex.Spider.Action
{
	public class GoogleAnalyze : ObvaVex.Spider.Interface.IAnalyze
	{
		public GoogleAnalyze()
		{

		}
		/// <summary>
		/// 获取总页面数
		/// </summary>
		/// <param name="html"></param>
		/// <returns></returns>
		public int GetPageCount(string html, int pagesize)
		{
			// Empty input yields 0, a page without the count marker yields 1, and a marker with no
			// <b> or no closing </b> after the number yields 0.
			if (string.IsNullOrEmpty(html)) return 0;
			int index = html.IndexOf(@"<td><span class=""csb");
			if (index == -1) return 1;
			index += @"<td><span class=""csb".Length;
			index = html.IndexOf(@"<b>", index);
			if (index == -1) return 0;
			index += @"<b>".Length;
			int endIndex = html.IndexOf(@"</b>", index);
			if (endIndex == -1) return 0;
			// Example: bold count text "1 2" becomes "12" once spaces and quotes are removed, and
			// parses to 12. Text that will not parse leaves num at 0, which is reported as 1.
			string countText = html.Substring(index, endIndex - index);
			if (string.IsNullOrEmpty(countText)) return 1;
            countText = countText.Replace(" ", "").Replace("\"", "");
			int num = 0;
            int.TryParse(countText, out num);
            if (num == 0) num = 1;
            return num;
		}

        /// <summary>
        /// 获取网站结果
        /// </summary>
        /// <param name="htmlO"></param>
        /// <returns></returns>
        public List<string> GetResultUrl(string htmlO)
        {
            int index = 0;
            int index1 = 0;
            string html = htmlO;
            string initVal = @"<h3 class=""r""><a href=""";
            List<string> list = new List<string>();
            index = (html.IndexOf(initVal));
            // Each pass cuts html down to the text after the current marker, so the next IndexOf
            // finds the following result. The loop ends when no later marker remains or no </span>
            // follows.
            while (index > 0)
            {
                html = html.Substring(index + initVal.Length);
                index1 = html.IndexOf("</span>");
                if (index1 < 0) break;

                string ss = html.Substring(0, index1);
                ss = ss.Replace("<b>", "");
                ss = ss.Replace("</b>", "");
                ss = ss.Replace("<em>", "");
                ss = ss.Replace("</em>", "");
                ss = ss.Replace(". ", " ");
                list.Add(ss);
                index = (html.IndexOf(initVal));
            }
            return list;

        }

        /// <summary>
        /// 获取网站结果
        /// </summary>
        /// <param name="htmlO"></param>
        /// <returns></returns>
        public List<string> GetResultUrlBing(string htmlO)
        {
            int index = 0;
            int index1 = 0;
            string html = htmlO;
            string initVal = @"class=""sb_tlst""><h3>";
                        
            List<string> list = new List<string>();
            index = (html.IndexOf(initVal));
            while (index > 0)
            {
                // This uses the same slicing as GetResultUrl with the Bing markers. Each item runs
                // from just after the title heading to the next sb_meta div, with heading,
                // paragraph, strong and closing div tags removed; anchors and any other tags stay
                // in the text.
                html = html.Substring(index + initVal.Length);
                index1 = html.IndexOf(@"<div class=""sb_meta"">");
                if (index1 < 0) break;

                string ss = html.Substring(0, index1);
                ss = ss.Replace(@"</h3>", "");
                ss = ss.Replace(@"</p>", "");
                ss = ss.Replace(@"<p>", "");
                ss = ss.Replace(@"<strong>", "");
                ss = ss.Replace(@"</strong>", "");
                ss = ss.Replace(@"</div>", "");
                ss = ss.Replace(". ", " ");
                list.Add(ss);
                index = (html.IndexOf(initVal));
            }
            return list;

        }
        
        /// <summary>
		/// 通过Html内容获取网站结果
		/// </summary>
		/// <param name="htmlO"></param>
		/// <returns></returns>
		public List<string> GetResultUrlByRegex(string htmlO)
        {
            Regex listReg = new Regex("<ol>[\\s\\S]*?</ol>", RegexOptions.IgnoreCase);
            List<string> list = new List<string>();
            Regex headingReg = new Regex("<h3 class=\"r\">[\\s\\S]*?</h3>", RegexOptions.IgnoreCase);
            Regex linkReg = new Regex("http[\\s\\S]*?target", RegexOptions.IgnoreCase);
            string html = "";
            AsyncRegex ar = new AsyncRegex(10000);
            // The four list patterns are tried in order, and the first one that finds a list
            // supplies html. If none matches, html stays empty and the returned list is empty.
            MatchCollection values = ar.Matchs(listReg, htmlO);
            if (values != null && values.Count != 0)
            {
                html = values[0].Value;
            }
            if (string.IsNullOrEmpty(html))
            {
                listReg = new Regex("<ol id=rso>[\\s\\S]*?</ol>", RegexOptions.IgnoreCase);
                values = ar.Matchs(listReg, htmlO);
                if (values != null && values.Count != 0)
                {
                    html = values[0].Value;
                }
            }
            if (string.IsNullOrEmpty(html))
            {
                listReg = new Regex("<ol id=\"rso\">[\\s\\S]*?</ol>", RegexOptions.IgnoreCase);
                values = ar.Matchs(listReg, htmlO);
                if (values != null && values.Count != 0)
                {
                    html = values[0].Value;
                }
            }
            if (string.IsNullOrEmpty(html))
            {
                listReg = new Regex("<ol eid=\"[\\s\\S]*?</ol>", RegexOptions.IgnoreCase);
                values = ar.Matchs(listReg, htmlO);
                if (values != null && values.Count != 0)
                {
                    html = values[0].Value;
                }
            }
            // A null collection means either that nothing matched or that AsyncRegex aborted the
            // scan after 10000 ms; both cases add nothing.
            values = ar.Matchs(headingReg, html);
            if (values != null && values.Count != 0)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    Match m = values[i];
                    MatchCollection linkMatches = ar.Matchs(linkReg, m.Value);
                    if (linkMatches != null && linkMatches.Count != 0)
                    {
                        string str = linkMatches[0].Value.Replace("target", "").Replace("\"", "");
                        if (!string.IsNullOrEmpty(str))
                        {
                            list.Add(str);
                        }
                    }

                }
            }
            return list;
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
	}
}
