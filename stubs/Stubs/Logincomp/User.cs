/*
 * Stand-in for the client of the vendor's account and ad service (ObvaVex.Logincomp.User), which
 * is not rebuilt. ServiceUrl comes from the ServiceUrl setting in the program's config, which
 * points at this machine; the stand-in has no ads, so GetTextAd answers no text.
 */
using System.Configuration;

namespace ObvaVex.Logincomp
{
    public class User
    {
        public string ServiceUrl
        {
            get { return ConfigurationManager.AppSettings["ServiceUrl"]; }
        }

        public string GetTextAd(string key)
        {
            return "";
        }
    }
}
