using System;

namespace Logistik2Client.Gui.Helpers
{
    public class ErrorMessageHelper
    {
        public static string DefaultError
        {
            get { return "Ett fel uppstod: "; }
        }

        public static string DefaultNetworkError
        {
            get { return "Nätverksproblem: "; }
        }

        /// <summary>
        /// The server's error text with its generic phrase replaced by message; empty for no
        /// text.
        /// </summary>
        public static string CleanMessage(string str, string message)
        {
            if (String.IsNullOrEmpty(str))
            {
                return String.Empty;
            }
            return str.Replace("An exception occured on the server", message ?? String.Empty);
        }

        public static string CleanMessage(string str)
        {
            return CleanMessage(str, DefaultError);
        }
    }
}
