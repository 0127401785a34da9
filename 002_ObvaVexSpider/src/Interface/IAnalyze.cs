/*
 * Declares how a result page's HTML is parsed into a page count and lists of result and ad URLs.
 */
using System.Collections.Generic;


namespace ObvaVex.Spider.Interface
{
    public interface IAnalyze
    {
        int GetPageCount(string html, int pagesize);
        List<string> GetResultUrl(string html);
        List<string> GetResultUrlBing(string html);
        List<string> GetResultUrlAd(string html);
    }
}
