// Stand-in replacement for the RemObjects server "OrderOnlineLibrary": its licence answers
// (KollaLicens, GetLicenseFeatures, the FEATURE_* properties) come from 007's BELNOLIOLicence,
// validated against the licence server; with no valid licence every feature is off.
using System;
using System.IO;
using BELNOLIO.License;

namespace OrderOnlineLibrary
{
    static class Licence
    {
        const string AppName = "Logistik2s";
        const string FileName = "licence.xml";

        /// <summary>The client features the licence can switch on (009's Defs).</summary>
        public static readonly string[] LogistikFeatures =
        {
            LogistikLib.Defs.FEATURE_ORDERPLOCKNING, LogistikLib.Defs.FEATURE_INLEVERANS, LogistikLib.Defs.FEATURE_INLEVERANS_MIXED,
            LogistikLib.Defs.FEATURE_INVENTERING, LogistikLib.Defs.FEATURE_MANUELLUTLEVERANS, LogistikLib.Defs.FEATURE_MANUELLINLEVERANS,
            LogistikLib.Defs.FEATURE_BEST, LogistikLib.Defs.FEATURE_ORDERLEVERANS, LogistikLib.Defs.FEATURE_LEVERANS
        };

        /// <summary>The company's licence when it validates, else null.</summary>
        public static BELNOLIOLicence Validated()
        {
            var licence = new BELNOLIOLicence(Path.Combine(LogistikLib.Settings.CommonFiles ?? string.Empty, FileName));
            licence.App.appname = AppName;
            try
            {
                return licence.Validate() ? licence : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>"1" when the valid licence holds the feature, else "0".</summary>
        public static string Feature(BELNOLIOLicence licence, string name)
        {
            return licence != null && licence.GetFeatureAsBool(name) ? "1" : "0";
        }
    }
}
