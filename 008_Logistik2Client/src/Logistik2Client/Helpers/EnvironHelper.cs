/*
 * Checks whether the user's culture is Swedish (Sweden) and makes sure a fixed temporary directory
 * exists, returning its path.
 */
using System.Windows.Forms;
using System.Globalization;
using System.IO;

namespace Logistik2Client.Helpers
{
    public class EnvironHelper
    {
        public static bool CheckRegionalSettings()
        {
            string lang = CultureInfo.CurrentCulture.Name;
            // Exact name match, so "sv-FI" or neutral "sv" gives false.
            return "sv-SE" == lang;
        }

        internal static string CreateTemporaryDir(string tmpdir)
        {
           tmpdir = "/Temp";
            // Creation happens only when the directory is missing, so repeated calls return the
            // same path.
            if (!Directory.Exists(tmpdir))
            {
                Directory.CreateDirectory(tmpdir);
            }
           

            return tmpdir;
        }
    }
}
