/*
 * Maps a unit code through the Settings.UnitConversion table, comparing FromUnit
 * case-insensitively. It returns ToUnit of the first match, and returns the input unchanged when
 * there is no table or no match.
 */
using System.Linq;
using LogistikLib.Models.Settings;
namespace LogistikLib.Helpers
{
    class UnitHelper
    {
        internal static string ConvertUnit(string unit)
        {
            try
            {
                if (Settings.UnitConversion == null)
                {
                    return unit;
                }
                var u = (unit ?? string.Empty).ToUpper();
                // Null on either side is compared as "", so "st" matches FromUnit "ST", and when
                // codes repeat the first entry wins.
                var result = Settings.UnitConversion.FirstOrDefault(w => (w.FromUnit ?? string.Empty).ToUpper() == u);
                if (result != null)
                {
                    return result.ToUnit;
                }
                return unit;
            }
            catch { throw; }
        }
    }

}
