/*
 * Declares the wire contracts for article operations: text search, single and batch lookup,
 * purchase-order bookings, a grouped article listing, and two update calls. Each request derives
 * from GenericRequest and so carries AccessKey. Each response derives from GenericResponse and so
 * carries State and ErrorMessage next to its own data. Only members marked [DataMember] travel,
 * each under its property name, so renaming a property changes the message a client sees. Search
 * items carry amounts as Double while single lookups use Decimal, so code that fills both from one
 * source converts to each type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OO4Service
{
    [DataContract]
    public class SearchArticleRequest : GenericRequest
    {
        /// <summary>
        /// Together with SearchValue this forms the search; if a client omits it, it arrives as the
        /// enum's zero value.
        /// </summary>
        [DataMember] public SearchArticleFields SearchField { get; set; }
        [DataMember] public String SearchValue { get; set; }
        /// <summary>
        /// Empty gives no prices on the items.
        /// </summary>
        [DataMember] public String Pricelist { get; set; }
    }

    [DataContract]
    public class SearchArticleResponse : GenericResponse
    {
        public SearchArticleResponse()
        {
            // Starts the list empty so server code can add hits without a null check.
            // Data-contract serializers do not run this constructor when they read a message, so a
            // received response without Items has a null list.
            Items = new List<SearchArticleResponseItem>();
        }

        [DataMember] public List<SearchArticleResponseItem> Items { get; set; }
        /// <summary>
        /// Carries the counts of the search next to Items. Nothing here initializes it, so it stays
        /// null until the server sets it.
        /// </summary>
        [DataMember] public SearchResult SearchResult { get; set; }
    }

    [DataContract]
    public class SearchArticleResponseItem
    {
        [DataMember] public String Nr { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String ExtraName { get; set; }
        [DataMember] public String ShortName { get; set; }
        [DataMember] public String SortingCode { get; set; }
        [DataMember] public String Unit { get; set; }
        [DataMember] public String Barcode { get; set; }
        [DataMember] public String Remark1 { get; set; }
        [DataMember] public String Remark2 { get; set; }
        [DataMember] public String StockPlace { get; set; }
        /// <summary>
        /// Available, the quantities and the Calc amounts are Double here, while GetArticleResponse
        /// carries the same kinds of values as Decimal.
        /// </summary>
        [DataMember] public Double Available { get; set; }
        [DataMember] public Double QuantityOrdered { get; set; }
        [DataMember] public Double QuantityInStock { get; set; }
        [DataMember] public Double CalcPurchase { get; set; }
        [DataMember] public Double CalcOther { get; set; }
        [DataMember] public Double CalcShipping { get; set; }
        [DataMember] public Boolean NoBackOrder { get; set; }
        [DataMember] public Double Weight { get; set; }
        /// <summary>
        /// The price for quantity 0 in the requested pricelist; the quantity breaks are in Prices.
        /// </summary>
        [DataMember] public Double? Price { get; set; }
        /// <summary>
        /// Each entry names its own Nr and Pricelist, so breaks from more than one pricelist can
        /// sit in one array. No constructor sets it, so it may be null.
        /// </summary>
        [DataMember] public SearchArticlePriceItem[] Prices { get; set; }
    }

    [DataContract]
    public class SearchArticlePriceItem
    {
        [DataMember] public String Nr { get; set; }
        [DataMember] public String Pricelist { get; set; }
        [DataMember] public Double QtyFrom { get; set; }
        [DataMember] public Double Price { get; set; }
    }

    [DataContract]
    public class GetArticleRequest : GenericRequest
    {
        [DataMember] public String Nr { get; set; }
        /// <summary>
        /// 1 includes the prices.
        /// </summary>
        [DataMember] public Int32? IncludePrice { get; set; }
    }

    [DataContract]
    public class GetArticleResponse : GenericResponse
    {
        [DataMember] public String Nr { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String Name2 { get; set; }
        [DataMember] public String ShortName { get; set; }
        [DataMember] public String SortCode { get; set; }
        [DataMember] public String Barcode { get; set; }
        [DataMember] public String Remark1 { get; set; }
        [DataMember] public String Remark2 { get; set; }
        [DataMember] public String Unit { get; set; }
        [DataMember] public String StockPlace { get; set; }
        [DataMember] public String MainSupplierNo { get; set; }
        [DataMember] public Decimal LastPurchasePrice { get; set; }
        [DataMember] public Decimal QtyDisposable { get; set; }
        [DataMember] public Decimal QtyInStock { get; set; }
        [DataMember] public Decimal QtyInventoried { get; set; }
        [DataMember] public Decimal QtyOrderedInStock { get; set; }
        [DataMember] public Decimal CalcInPrice { get; set; }
        [DataMember] public Decimal CalcOther { get; set; }
        [DataMember] public Decimal CalcShipping { get; set; }
        [DataMember] public Decimal CalcTotal { get; set; }
        [DataMember] public Decimal Weight { get; set; }
        /// <summary>
        /// No constructor initializes Prices, so it is null unless the server fills it.
        /// </summary>
        [DataMember] public List<GetArticlePriceItem> Prices { get; set; }
    }

    [DataContract]
    public class GetArticlePriceItem
    {
        [DataMember] public String Pricelist { get; set; }
        [DataMember] public Decimal Price { get; set; }
    }

    [DataContract]
    public class GetArticlesRequest : GenericRequest
    {
        /// <summary>
        /// Each element is a whole GetArticleRequest, so besides Nr it also carries its own
        /// AccessKey and IncludePrice next to the batch-wide AccessKey and IncludePrices.
        /// </summary>
        [DataMember] public GetArticleRequest[] Nrs { get; set; }
        /// <summary>
        /// 1 includes the prices of all the articles.
        /// </summary>
        [DataMember] public Int32? IncludePrices { get; set; }
    }

    [DataContract]
    public class GetArticlesResponse : GenericResponse
    {
        /// <summary>
        /// Unlike the search and bookings responses, this list is not created in a constructor, so
        /// it stays null until filled.
        /// </summary>
        [DataMember] public List<GetArticleResponse> Items { get; set; }
    }

    [DataContract]
    public class GetArticleBookingsRequest : GenericRequest
    {
        [DataMember] public String ArticleNo { get; set; }
    }

    [DataContract]
    public class GetArticleBookingsResponse : GenericResponse
    {
        public GetArticleBookingsResponse()
        {
            // Same pattern as SearchArticleResponse: the list is empty when the response is built
            // in code, but a deserialized response does not pass through here.
            Items = new List<GetArticleBookingResponseItem>();
        }

        [DataMember] public List<GetArticleBookingResponseItem> Items { get; set; }
    }

    /// <summary>
    /// One purchase order row for the article.
    /// </summary>
    [DataContract]
    public class GetArticleBookingResponseItem
    {
        [DataMember] public Int64 DocumentNo { get; set; }
        [DataMember] public Double Quantity { get; set; }
        /// <summary>
        /// A plain DateTime, so it is never null; an unset date arrives as DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime Date { get; set; }
        [DataMember] public String Unit { get; set; }
    }

    [DataContract]
    public class GetArticlesAndArticleGroupsRequest : GenericRequest
    {
    }

    [DataContract]
    public class GetArticlesAndArticleGroupsResponse : GenericResponse
    {
        /// <summary>
        /// Although its element type names say Request, this is the response's payload, and each
        /// group holds its own nested Articles array.
        /// </summary>
        [DataMember] public GetArticlesAndArticleGroupsRequestArticleGroup[] ArticleGroups { get; set; }
    }

    [DataContract]
    public class GetArticlesAndArticleGroupsRequestArticleGroup
    {
        [DataMember] public String Code { get; set; }
        [DataMember] public String Description { get; set; }
        [DataMember] public GetArticlesAndArticleGroupsRequestArticle[] Articles { get; set; }
    }

    [DataContract]
    public class GetArticlesAndArticleGroupsRequestArticle
    {
        /// <summary>
        /// Each article repeats the code of its group, so it still names that group when taken out
        /// of the nesting.
        /// </summary>
        [DataMember] public String ArticleGroup { get; set; }
        [DataMember] public String ArticleNo { get; set; }
        [DataMember] public String Description { get; set; }
    }

    /// <summary>
    /// This class and the three after it add no members, so each message holds only what its base
    /// class gives: AccessKey for the requests, State and ErrorMessage for the responses.
    /// </summary>
    [DataContract]
    public class UpdateArticleStockPlaceRequest : GenericRequest
    {
    }

    [DataContract]
    public class UpdateArticleStockPlaceResponse : GenericResponse
    {
    }

    [DataContract]
    public class UpdateArticleBarcodeRequest : GenericRequest
    {
    }

    [DataContract]
    public class UpdateArticleBarcodeResponse : GenericResponse
    {
    }
}
