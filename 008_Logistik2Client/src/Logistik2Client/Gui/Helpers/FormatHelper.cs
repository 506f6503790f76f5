using System;
using System.Globalization;

namespace Logistik2Client.Gui.Helpers
{
	public static class FormatHelper
	{

		/// <summary>
		/// Returns a correct formatted decimal string according to the
		/// current CultureInfo
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string GetCorrectDecimal(string text)
		{
			string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			// Any culture whose separator is not "." is treated as using ",", so both characters
			// are mapped to the one the device expects.
			if(decSep == ".")
				return text.Replace(',', '.');
			else
				return text.Replace('.', ',');
		}

		/// <summary>
		/// Returns a correct formatted double according to the
		/// current CultureInfo
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static double GetDouble(string text)
		{
			string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string StringAsDouble = string.Empty;
			if(decSep == ".")
				StringAsDouble = text.Replace(',', '.');
			else
				StringAsDouble = text.Replace('.', ',');	

			// A trailing separator gets a zero appended, e.g. "12," becomes "12,0" under a comma
			// culture.
			if(StringAsDouble.EndsWith(decSep))
				StringAsDouble += "0";
			
			// Non-numeric text throws here, and null text throws at Replace.
			return Convert.ToDouble(StringAsDouble);
		}
	}
}
