using System.Xml.Serialization;

namespace OO4Service
{
    /// <summary>
    /// Searches are exact or prefix matches except Barcode, SortingCode and Shortname, whose match
    /// rule is not encoded in the name.
    /// </summary>
    public enum SearchArticleFields
    {
        NrExact,
        NrStartsWith,
        NameStartsWith,
        Barcode,
        SortingCode,
        Shortname,
    }
}
