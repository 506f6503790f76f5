/*
 * Request and response contracts for reading articles. The request gives an article to start from
 * and a Quantity. The response returns an array of rows, each with article number, barcode, two
 * name lines and a unit code.
 */
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetOfflineArticlesRequest : GenericRequest
    {
        [DataMember()]
        public string StartFromArticle { get; set; }

        [DataMember()]
        public int Quantity { get; set; }
    }

    [DataContract()]
    public class GetOfflineArticlesResponse : GenericResponse
    {
        /// <summary>
        /// Items is an array with no initializer, so it stays null until the service assigns it.
        /// </summary>
        [DataMember()]
        public GetOfflineArticlesResponseItem[] Items { get; set; }
    }

    [DataContract()]
    public class GetOfflineArticlesResponseItem
    {
        [DataMember()]
        public string ArticleNo { get; set; }

        [DataMember()]
        public string Barcode { get; set; }

        [DataMember()]
        public string Name1 { get; set; }

        [DataMember()]
        public string Name2 { get; set; }

        [DataMember()]
        public string UnitCode { get; set; }
    }
}
