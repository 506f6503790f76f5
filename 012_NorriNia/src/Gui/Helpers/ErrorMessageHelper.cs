/*
 * Supplies fixed error-text prefixes and rewrites server exception text by replacing every
 * occurrence of one known phrase with a given message; the one-argument overload passes
 * DefaultError.
 */
using System;

namespace NorriNia.Gui.Helpers
{
    public class ErrorMessageHelper
    {
        /// <summary>
        /// These prefixes end in a colon and a space, so detail text can follow directly.
        /// </summary>
        public static string DefaultError
        {
            get
            {
                return "Ett fel uppstod: ";
            }
        }

        public static string ScannerError
        {
            get
            {
                return "Scannerfel: ";
            }
        }


        public static string DefaultNetworkError
        {
            get
            {
                return "Nätverksproblem: ";
            }
        }

        public static string CleanMessage(string str, string message)
        {
            if (str == null)
            {
                return String.Empty;
            }

            if (String.Empty == str)
            {
                return String.Empty;
            }
            // A null message removes the phrase; for example, "An exception occured on the server
            // x" with "E: " gives "E:  x".
            string returnedMessage = String.Empty;
            if (message != null)
            {
                returnedMessage = message;
            }

            //Clean the text message in order to make it more readable
            string exceptionMessage = str.Replace("An exception occured on the server", returnedMessage);
            return exceptionMessage;
        }

        public static string CleanMessage(string str)
        {
            return CleanMessage(str, ErrorMessageHelper.DefaultError);
        }
    }
}
