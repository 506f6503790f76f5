/*
 * Declares barcode kinds, the fields a scan can map to, and a parser contract that tests whether a
 * string matches.
 */
using System.Text.RegularExpressions;

namespace Se.BELNOLIO.Utils
{
    public enum BarcodeTypes { Unknown, Ean13, AiCode, Delimited }

    public enum FieldMap { ArticleNo, Barcode, SerialNo, BatchNo, BestBeforeDate }

    public interface IBarcodeParser
    {
        bool Match(string str);
    }
}
