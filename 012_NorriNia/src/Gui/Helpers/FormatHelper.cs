/*
 * Rewrites a number string so its decimal mark matches the current culture's decimal separator.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace NorriNia.Gui.Helpers
{
    public static class FormatHelper
    {
        public static string GetCorrectDecimal(string text)
        {
            string dectype =
              CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Every occurrence is swapped; with separator "," the text "3.5" becomes "3,5".
            if (dectype == ".")
            {
                return text.Replace(',', '.');                
            }
            return text.Replace('.', ',');
        }
    }
}
