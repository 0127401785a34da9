/*
 * Stand-in for the search engine and for the company web sites it finds, used in place of the
 * real internet: the program is started with http_proxy pointing here, so its WebClient sends
 * every request, with the full URL as the request target, to this server on 127.0.0.1. A request
 * whose path contains "search" and whose query has q= is answered as a result page listing the
 * site pages that contain every query word and none of its -words, in the markup GoogleAnalyze
 * and GoogleSearch read. Any other request is answered with the file sites/<host>/<path> next to
 * this program, or 404.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebServer
{
    class Program
    {
        static string _sitesDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites");

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + port + ", sites in " + _sitesDir);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(Serve, client);
            }
        }

        static void Serve(object state)
        {
            using (TcpClient client = (TcpClient)state)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    if (string.IsNullOrEmpty(requestLine)) return;
                    string host = "";
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                        if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                        {
                            host = line.Substring(5).Trim();
                        }
                    }
                    // The method is only logged, never acted on, so any method gets the answer a
                    // GET would, and any request body is left unread.
                    string[] parts = requestLine.Split(' ');
                    string target = parts.Length > 1 ? parts[1] : "/";
                    // An absolute target (proxy form) names its host; an origin-form target takes
                    // the Host header.
                    Uri uri = target.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                        ? new Uri(target) : new Uri("http://" + host + target);

                    int status = 200;
                    byte[] body;
                    Dictionary<string, string> query = ParseQuery(uri.Query);
                    if (uri.AbsolutePath.Contains("search") && query.ContainsKey("q"))
                    {
                        body = Encoding.UTF8.GetBytes(SearchPage(query));
                    }
                    else
                    {
                        string path = Uri.UnescapeDataString(uri.AbsolutePath);
                        if (path.EndsWith("/")) path += "index.html";
                        string file = Path.Combine(Path.Combine(_sitesDir, uri.Host.ToLower()), path.TrimStart('/'));
                        if (File.Exists(file))
                        {
                            body = File.ReadAllBytes(file);
                        }
                        else
                        {
                            status = 404;
                            body = Encoding.UTF8.GetBytes("<html><body><h1>404 Not Found</h1></body></html>");
                        }
                    }
                    // Every answer is labelled text/html in UTF-8, whatever the served file holds,
                    // and only 200 or 404 is ever sent.
                    string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\n"
                        + "Content-Type: text/html; charset=utf-8\r\n"
                        + "Content-Length: " + body.Length + "\r\n"
                        + "Connection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(body, 0, body.Length);
                    stream.Flush();
                    Console.WriteLine(parts[0] + " " + uri.AbsoluteUri + " " + status);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }

        static Dictionary<string, string> ParseQuery(string queryString)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string pair in queryString.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0) continue;
                string name = pair.Substring(0, eq).ToLower();
                if (!query.ContainsKey(name))
                {
                    query[name] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                }
            }
            return query;
        }

        static string SearchPage(Dictionary<string, string> query)
        {
            // A word with a leading '-' excludes the pages that contain it; quotes are ignored.
            string[] words = query["q"].ToLower().Replace("\"", "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int start = 0;
            int num = 10;
            if (query.ContainsKey("start")) int.TryParse(query["start"], out start);
            if (query.ContainsKey("num")) int.TryParse(query["num"], out num);

            // Every .html page under sites/, ordered by host then path, is a candidate.
            List<string[]> pages = new List<string[]>();
            if (Directory.Exists(_sitesDir))
            {
                foreach (string file in Directory.GetFiles(_sitesDir, "*.html", SearchOption.AllDirectories))
                {
                    string rel = file.Substring(_sitesDir.Length).TrimStart('/', '\\').Replace('\\', '/');
                    int slash = rel.IndexOf('/');
                    pages.Add(new string[] { rel.Substring(0, slash), rel.Substring(slash + 1), file });
                }
            }
            // Results come in host-then-path order, not ranked by relevance as a search engine
            // ranks them, so a query always lists the same pages in the same order.
            pages.Sort((a, b) => string.CompareOrdinal(a[0] + "/" + a[1], b[0] + "/" + b[1]));

            StringBuilder results = new StringBuilder();
            int matched = 0;
            foreach (string[] page in pages)
            {
                string html = File.ReadAllText(page[2], Encoding.UTF8);
                string lower = PlainText(html).ToLower();
                bool all = words.Length > 0;
                foreach (string word in words)
                {
                    bool except = word.Length > 1 && word[0] == '-';
                    if (except == lower.Contains(except ? word.Substring(1) : word)) { all = false; break; }
                }
                if (!all) continue;
                matched++;
                // Pages past the requested window are still read and matched, so every search
                // reads every page under sites/.
                if (matched <= start || matched > start + num) continue;

                int body = html.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
                string text = PlainText(body < 0 ? html : html.Substring(body));
                Match title = Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                string hostPath = page[0] + "/" + page[1];
                results.Append("<div class=\"g\"><h3 class=\"r\"><a href=\"/url?q=http://" + hostPath + "&amp;sa=U&amp;ei=" + matched + "\">"
                    + Escape(WebUtility.HtmlDecode(title.Groups[1].Value.Trim())) + "</a></h3>"
                    + "<div class=\"s\"><cite>" + hostPath + "</cite><br><span class=\"st\">"
                    + Escape(Snippet(text, text.ToLower().IndexOf(words[0]))) + "</span></div></div>\n");
            }
            return "<!doctype html><html><head><meta charset=\"utf-8\"><title>" + Escape(query["q"])
                + " - Search</title></head><body><div id=\"search\">\n" + results + "</div></body></html>";
        }

        // The page's text without tags and entities, whitespace collapsed.
        static string PlainText(string html)
        {
            string text = Regex.Replace(html, "<[^>]*>", " ");
            text = WebUtility.HtmlDecode(text);
            return Regex.Replace(text, "\\s+", " ").Trim();
        }

        static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        // About 150 characters around position at, widened to whole words so no address is cut.
        static string Snippet(string text, int at)
        {
            if (at < 0) at = 0;
            int from = Math.Max(0, at - 50);
            int to = Math.Min(text.Length, from + 150);
            while (from > 0 && text[from - 1] != ' ') from--;
            while (to < text.Length && text[to] != ' ') to++;
            return (from > 0 ? "... " : "") + text.Substring(from, to - from) + (to < text.Length ? " ..." : "");
        }
    }
}
