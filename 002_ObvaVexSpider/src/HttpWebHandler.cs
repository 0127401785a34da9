/*
 * Static ways to download page text: an external program, WebClient with or without a proxy, and
 * MSXML2's XMLHTTP, plus a query-string reader. Every downloader except GetRemoteHtmlCode returns
 * an empty string instead of throwing on failure; GetRemoteHtmlCode has no handler.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.Diagnostics;
using System.Text;
using MSXML2;

namespace ObvaVex.Spider
{
	/// <summary>
	/// 获取网页代码处理类
	/// </summary>
	public class HttpWebHandler
	{
        public static string CmdGetHtml(string strUrl)
        {
            // URLs shorter than ten characters return an empty string.
            if (strUrl.Length < 10)
            {
                return "";
            }
            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = "cmdhtml.exe";//批处理文件
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    // The error stream is read in the background, so a full pipe cannot stall
                    // the program. The URL and then exit are written to the program's input.
                    // ReadToEnd blocks until the program closes its output, and that output is
                    // returned as is.
                    p.BeginErrorReadLine();
                    p.StandardInput.WriteLine(strUrl);
                    p.StandardInput.WriteLine("exit");
                    return p.StandardOutput.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }

		public static string GetWebCode(string strUrl)
		{
			string strResult = "";
			try
			{
				using (WebClient wClient = new WebClient())
				{
					wClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1;.NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)");
					byte[] ByteStrResult = wClient.DownloadData(strUrl);//返回HTML源代码的字符流=HTML文件代码
					// The bytes are always decoded as UTF-8, whatever charset the page declares.
					strResult = Encoding.UTF8.GetString(ByteStrResult);
				}
			}
			catch (Exception ex)
			{
				return "";
			}
			return strResult;
		}
        public static string GetHtmlContent(string url, Encoding encoding)
        {
            return GetHtmlContent(url, encoding, null);
        }
		/// <summary>
		/// 获取Html内容并返回
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static string GetHtmlContent(string url, Encoding encoding, WebProxy proxy)
		{
            System.Text.Encoding currentEncoding;
			WebClient client = new WebClient();//声明一个WebClient
			// A null encoding falls back to UTF-8, and a null proxy leaves WebClient's default
			// proxy in place.
			if (encoding == null)
			{
				currentEncoding = Encoding.UTF8;
			}
			else
			{
                currentEncoding = encoding;
			}
            if (proxy != null)
            {
                client.Proxy = proxy;
            }
            string strResult = "";
            try
            {
                strResult = currentEncoding.GetString(client.DownloadData(url));
            }
            catch { }
            client.Dispose();
            client = null;
            GC.Collect();

			return strResult;
		}

        public static string GetRemoteHtmlCode(string Url)
        {
            string htmlCode = "";
            XMLHTTP xmlhttp = new XMLHTTPClass();
            xmlhttp.open("GET", Url, false, null, null);
            xmlhttp.send("");
            // The request is synchronous, so readyState 4, meaning complete, is expected here; any
            // other state returns the empty string. The body is decoded as UTF-8.
            if (xmlhttp.readyState == 4)
            {
                htmlCode = System.Text.Encoding.UTF8.GetString((byte[])xmlhttp.responseBody);
            }
            xmlhttp = null;
            return htmlCode;
        }

        /// <summary>
        /// 从URL地址获取QueryString参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="queryname"></param>
        /// <returns></returns>
        public static string GetUrlQueryString(string url, string queryname)
        {
            string c = "";
            if (string.IsNullOrEmpty(url)) return "";
            char cr='?';
            if (url.IndexOf("#") > 0)
            {
                cr='#';
            }
            // Everything up to and including the first separator is removed, and the rest is split
            // on &. For example, example.com/p?x=1&y=2 with queryname Y gives 2. When # appears
            // past the first character it becomes the separator, so p?x=1#y=2 offers only y=2.
            string[] arr = url.Replace(url.Split(cr)[0]+cr, "").Split('&');
            foreach (var item in arr)
            {
                if (string.IsNullOrEmpty(item)) continue;
                string[] arrs = item.Split('=');
                if (arrs[0].ToLower() == queryname.ToLower())
                {
                    // A matching name with no = yields an empty string, and for t=a=b only a is
                    // returned.
                    if (arrs.Length > 1)
                    {
                        c = arrs[1];
                        break;
                    }
                    c = "";
                    break;
                }
            }
            if (string.IsNullOrEmpty(c)) c = "";
            return c;
        }
    }
}
