using System;

namespace Se.BELNOLIO.Utils
{
    /// <summary>
    /// EAN-13 and EAN-8 codes with a valid check digit. EAN-13 codes with prefix 20-29 are
    /// in-store codes with a variable part (digits 8-12): prefix 23 carries a weight in grams,
    /// 20-22 and 24-29 a price. Their article is the code with the variable part as zeros and
    /// the check digit recomputed (CompositeArtno).
    /// </summary>
    public class EANParser : IBarcodeParser
    {
        public class EanBarcode
        {
            public enum BarcodeType { Plain, Weight, Price }

            public BarcodeType TypeOfBarcode { get; set; }

            /// <summary>The scanned code.</summary>
            public string Barcode { get; set; }

            /// <summary>The article's own code for Weight and Price codes, else the code.</summary>
            public string CompositeArtno { get; set; }

            /// <summary>Kilograms for a Weight code, else 1.</summary>
            public double Quantity { get; set; }

            /// <summary>The price of a Price code (variable part in hundredths).</summary>
            public double Price { get; set; }
        }

        public bool Match(string str)
        {
            if (str == null || (str.Length != 13 && str.Length != 8))
            {
                return false;
            }
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return CheckDigit(str.Substring(0, str.Length - 1)) == str[str.Length - 1];
        }

        public EanBarcode GetBarcode(string str)
        {
            if (!Match(str))
            {
                throw new Exception("Ogiltig EAN-kod: " + str);
            }
            EanBarcode code = new EanBarcode();
            code.Barcode = str;
            code.CompositeArtno = str;
            code.Quantity = 1;
            code.TypeOfBarcode = EanBarcode.BarcodeType.Plain;
            if (str.Length == 13 && str[0] == '2')
            {
                string article = str.Substring(0, 7) + "00000";
                code.CompositeArtno = article + CheckDigit(article);
                int variable = int.Parse(str.Substring(7, 5));
                if (str[1] == '3')
                {
                    code.TypeOfBarcode = EanBarcode.BarcodeType.Weight;
                    code.Quantity = variable / 1000.0;
                }
                else
                {
                    code.TypeOfBarcode = EanBarcode.BarcodeType.Price;
                    code.Price = variable / 100.0;
                }
            }
            return code;
        }

        /// <summary>
        /// The GS1 check digit of the digits (weights 3 and 1 from the right).
        /// </summary>
        private static char CheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int weight = (digits.Length - i) % 2 == 1 ? 3 : 1;
                sum += (digits[i] - '0') * weight;
            }
            return (char)('0' + (10 - sum % 10) % 10);
        }
    }
}
