/*
 * Stand-in for the client of the vendor's account and ad service (ObvaVex.Logincomp.User), which
 * is not rebuilt. ServiceUrl comes from the ServiceUrl setting in the program's config, which
 * points at this machine; the stand-in has no ads, so GetTextAd answers no text.
 */
using System;
using System.Configuration;

namespace ObvaVex.Logincomp
{
    public class User
    {
        public string ServiceUrl
        {
            get
            {
                // Read from this AppDomain's config file itself: once System.Web is loaded, Mono's
                // ConfigurationManager may read another file.
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings["ServiceUrl"].Value;
            }
        }

        public string GetTextAd(string key)
        {
            return "";
        }
    }
}
