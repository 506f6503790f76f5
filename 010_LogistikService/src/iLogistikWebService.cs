/*
 * Declares the JSON web contract of a logistics service. Each operation is reached by an HTTP
 * POST, takes one request object and returns one response object; GetPrinters is the exception,
 * taking nothing and returning a string array. Some operations carry an OldName attribute with a
 * second name. The enums below give the search fields, the order row kinds and the row edit modes
 * that the messages use. The two search-field enums declared here are also registered as known
 * types on the contract, so the serializer accepts them in any operation's messages.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Management;
using System.Security.Cryptography;

namespace LogistikService
{
    /// <summary>
    /// Known types declared on the contract apply to every operation, not just one. The data
    /// contract serializer can then read and write these types where a member's declared type does
    /// not name them, such as a field typed as object. A new search-field enum used in such a place
    /// must be added to this list as well.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SearchArticleFields))]
    [ServiceKnownType(typeof(SearchSupplierFields))]
    [ServiceKnownType(typeof(GetOrdersForPickSearchFields))]
    [ServiceKnownType(typeof(GetOrdersForDeliverySearchField))]
    public interface ILogistikService
    {
        /// <summary>
        /// Every operation has the same WebInvoke setup: a POST with a JSON body and a JSON reply.
        /// With one parameter and no BodyStyle given, the default Bare style applies, so the JSON
        /// body is the request object itself and is not wrapped in a member named after the
        /// parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CancelPicklistOrderResponse CancelPicklistOrder(
            CancelPicklistOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateManualDeliveryInResponse CreateManualDeliveryIn(
            CreateManualDeliveryInRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateManualDeliveryOutResponse CreateManualDeliveryOut(
            CreateManualDeliveryOutRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCountryCodesResponse GetCountryCodes(
            GetCountryCodesRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetDispatchersResponse GetDispatchers(
            GetDispatchersRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetOfflineArticlesResponse GetOfflineArticles(
            GetOfflineArticlesRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetPackageTypesResponse GetPackageTypes(
            GetPackageTypesRequest req);

        /// <summary>
        /// There are no parameters, so the POST needs no body. This is the only operation whose
        /// result is a plain string array and not a response type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        string[] GetPrinters();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetProfitCentresResponse GetProfitCentres(
            GetProfitCentresRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetProjectsResponse GetProjects(
            GetProjectsRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetWaysOfDeliveryResponse GetWaysOfDelivery(
            GetWaysOfDeliveryRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        InventoryArticleResponse InventoryArticle(
            InventoryArticleRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SetArticleBarcodeResponse SetArticleBarcode(
            SetArticleBarcodeRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SetArticleStockplaceResponse SetArticleStockplace(
            SetArticleStockplaceRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SetDispatcherForOrderResponse SetDispatcherForOrder(
            SetDispatcherForOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SetOrderWayOfDeliveryResponse SetOrderWayOfDelivery(
            SetOrderWayOfDeliveryRequest req);

        // Methods that have more than one name:

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("HamtaBest")]
        GetSingleBookingResponse GetSingleBooking(
            GetSingleBookingRequest req);

        /// <summary>
        /// The OldName attribute is added on top of the usual operation and WebInvoke attributes,
        /// so the method is still exposed under its own name as well.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("HamtaOrder")]
        GetSinglePicklistResponse GetSinglePicklist(
            GetSinglePicklistRequest req);

        /// <summary>
        /// The name passed to OldName here is exactly the method's own name, so it adds no second
        /// spelling.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("GetBookingRowFor")]
        GetBookingRowForResponse GetBookingRowFor(
            GetBookingRowForRequest req);

        /// <summary>
        /// This old name and the next one differ from the method names only in the case of the
        /// first letter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("getOrdersForDelivery")]
        GetOrdersForDeliveryResponse GetOrdersForDelivery(
            GetOrdersForDeliveryRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("getOrdersForPick")]
        GetOrdersForPickResponse GetOrdersForPick(
            GetOrdersForPickRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("SokLeverantor")]
        SearchSupplierResponse SearchSupplier(
            SearchSupplierRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("SokArtikel")]
        SearchArticleResponse SearchArticle(
            SearchArticleRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("SokBest")]
        SearchBookingResponse SearchBooking(
            SearchBookingRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("GetBookings")]
        GetBookingsResponse GetBookings(
            GetBookingsRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OldName("getSupplierReferences")]
        GetSupplierReferenceResponse GetSupplierReference(
            GetSupplierReferenceRequest req);

        /// <summary>
        /// From here on the operations carry no OldName and are exposed under their method names
        /// only.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetSettingsResponse GetSettings(
            GetSettingsRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateDeliveryNoteResponse CreateDeliveryNote(
            CreateDeliveryNoteRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateBookingResponse CreateBooking(
            CreateBookingRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        StoreSignatureResponse StoreSignature(
            StoreSignatureRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetSignatureResponse GetSignature(
            GetSignatureRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ReportPicklistResponse ReportPicklist(
            ReportPicklistRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ReportPicklistRowResponse ReportPicklistRow(
            ReportPicklistRowRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ReportBackDeliveryResponse ReportBackDelivery(
            ReportBackDeliveryRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetDeliveryOrderResponse GetDeliveryOrder(
            GetDeliveryOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetDispatchNotePrintDataResponse GetDispatchNotePrintData(
            GetDispatchNotePrintDataRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCustomerResponse GetCustomer(
            GetCustomerRequest req);
    }

    /// <summary>
    /// Undefined has the value 0 and is therefore the enum's default value. A JSON message carries
    /// enum values as their underlying numbers, so inserting or reordering members changes what
    /// existing clients send and receive.
    /// </summary>
    public enum OrderRowType
    {
        Undefined,
        PackageHead,
        PackageRow,
    }

    /// <summary>
    /// The values are Add 0, Edit 1 and Delete 2. Like the other enums, they travel as these
    /// numbers in JSON, so their order must stay fixed.
    /// </summary>
    public enum ReportPicklistRowRequestModes
    {
        Add,
        Edit,
        Delete,
    }

    /// <summary>
    /// On an enum marked DataContract, only members marked EnumMember belong to the contract, and
    /// all eight members here are marked. A new member added without EnumMember could not be
    /// serialized.
    /// </summary>
    [DataContract]
    public enum SearchArticleFields
    {
        /// <summary>
        /// FuzzyArticle is 0, the default value of this enum type.
        /// </summary>
        [EnumMember]
        FuzzyArticle,
        [EnumMember]
        ArticleName,
        [EnumMember]
        Barcode,
        [EnumMember]
        ArticleExact,
        [EnumMember]
        ArticleNoThroughVisma,
        [EnumMember]
        BarcodeThroughVisma,
        /// <summary>
        /// The library's search fields without a client name; it answers both with "not
        /// implemented".
        /// </summary>
        [EnumMember]
        Beftrad,
        /// <summary>
        /// StockPlace is last, with the value 7. Adding new fields after it keeps the numbers of
        /// the earlier members unchanged for clients.
        /// </summary>
        [EnumMember]
        StockPlace,
    }

    /// <summary>
    /// The Description attributes come from System.ComponentModel. They attach display text that
    /// can be read by reflection, but they are not part of the data contract and do not change how
    /// the values are serialized.
    /// </summary>
    [DataContract]
    public enum SearchSupplierFields
    {
        /// <summary>
        /// SupplierNo is 0 and SupplierName is 1; these numbers, not the description texts, are
        /// what travel in JSON.
        /// </summary>
        [EnumMember]
        [Description("Levnr.")]
        SupplierNo,
        [EnumMember]
        [Description("Lev. namn")]
        SupplierName,
    }
}
