using System.Xml.Serialization;

namespace OO4Service
{
    /// <summary>
    /// Searches are exact or prefix matches except BARCODE, SORT_CODE and SHORT_NAME, whose match
    /// rule is not encoded in the name.
    /// </summary>
    public enum SearchArticleFields
    {
        ARTICLE,
        ARTICLE_PARTIAL,
        NAME_PARTIAL,
        BARCODE,
        SORT_CODE,
        SHORT_NAME,
    }
}
