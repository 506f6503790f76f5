/*
 * Process-wide registry of barcode parsers keyed by barcode type, reached through the lazily
 * created Instance. SetMode rebuilds the registry from the settings for a module. GuessType then
 * asks each registered parser in turn whether a code matches. CleanCode strips framing characters
 * from raw scans.
 */
using System;
using System.Collections.Generic;

using Logistik2Client;
using static Logistik2Client.Settings;

namespace Se.BELNOLIO.Utils
{
    public class BarcodeHelper
    {
        private static BarcodeHelper instance;

        /// <summary>
        /// Set by every GuessType call, whether or not a parser matched.
        /// </summary>
        string lastbarcode = string.Empty;

        public string LastBarcode
        {
            get { return lastbarcode; }
        }

        public static BarcodeHelper Instance
        {
            get { if (instance == null) { instance = new BarcodeHelper(); }
                return instance; }
        }

        private Dictionary<BarcodeTypes, IBarcodeParser> parsers = new Dictionary<BarcodeTypes, IBarcodeParser>();

        public Dictionary<BarcodeTypes, IBarcodeParser> Parsers
        {
            get { return parsers; }
        }

        /// <summary>
        /// Registering a type twice replaces the earlier parser instead of throwing.
        /// </summary>
        public void RegisterParser(BarcodeTypes parsertype, IBarcodeParser parser)
        {

            if (parsers.ContainsKey(parsertype))
            {
                parsers[parsertype] = parser;
            }
            else
            {
                parsers.Add(parsertype, parser);
            }
        }


        /// <summary>
        /// Guesses the type of a barcode by invoking all match functions in the registered parsers.
        /// </summary>
        /// <param name="str">Barcode to guess type of.</param>
        /// <returns>The barcode type of the provided barcode or Unknown.</returns>
        public BarcodeTypes GuessType(string str)
        {
            BarcodeTypes type = BarcodeTypes.Unknown;

            lastbarcode = str;

            // The first parser whose Match returns true decides the type. If a parser throws, the
            // loop stops and Unknown is returned.
            try
            {
                foreach (BarcodeTypes key in parsers.Keys)
                {
                    if (parsers[key].Match(str))
                    {
                        return key;
                    }
                }
            }
            catch (Exception)
            {
                // noop
            }

            return type;
        }

        /// <summary>
        /// Clears all parsers, then registers only the EAN-13, AI and delimited parsers that the
        /// settings enable for this module. A code that only a disabled parser would match
        /// therefore gets Unknown from GuessType.
        /// </summary>
        internal void SetMode(Modules mod)
        {
            if (parsers != null)
                parsers.Clear();

            if (Logistik2ClientI.setting.IsBarcodeEnabledForModule(BarcodeTypes.Ean13, mod)) Instance.RegisterParser(BarcodeTypes.Ean13, Logistik2ClientI.BarcodeParserEAN);
            if (Logistik2ClientI.setting.IsBarcodeEnabledForModule(BarcodeTypes.AiCode, mod)) Instance.RegisterParser(BarcodeTypes.AiCode, Logistik2ClientI.BarcodeParserAI);
            if (Logistik2ClientI.setting.IsBarcodeEnabledForModule(BarcodeTypes.Delimited, mod)) Instance.RegisterParser(BarcodeTypes.Delimited, Logistik2ClientI.BarcodeParserDelimited);
        }

        /// <summary>
        /// Removes a leading ]C1 or *, then trailing NUL characters, then one trailing *. For
        /// example, *12345* followed by NULs loses the leading *, then the NULs, then the final *,
        /// leaving 12345.
        /// </summary>
        internal static string CleanCode(string barcode)
        {
            string str = barcode;

            if (barcode.StartsWith("]C1"))
                str = str.Remove(0, 3);

            if (barcode.StartsWith("*"))
                str = str.Remove(0, 1);

            str = str.TrimEnd(new Char[] { '\0' });

            if (str.EndsWith("*"))
                str = str.Remove(str.Length - 1, 1);

            return str;
        }
 
    }
}
