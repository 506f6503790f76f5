/*
 * Service contract for the order, customer, article, register, printing and settings operations,
 * exposed as HTTP with JSON through WCF's web programming model. Most operations are POST with no
 * UriTemplate, so each is reached at its own method name. Because WebInvoke's default body style
 * is Bare, the whole JSON body maps to the single request parameter. Three operations are GET with
 * fixed templates and take no body. Every response is sent back as JSON built from the returned
 * object.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
namespace OO4Service
{
    /// <summary>
    /// Both ServiceContract and the per-method OperationContract are needed; a method added here
    /// without OperationContract is not exposed.
    /// </summary>
    [ServiceContract]
    public interface IOO4Service
    {
        /// <summary>
        /// Bare body style allows only one body parameter, so each POST operation takes a single
        /// request object; adding a second parameter would need a wrapped body style.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateOrderResponse CreateOrder(CreateOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateCustomerResponse CreateCustomer(CreateCustomerRequest req);

        /// <summary>
        /// GetArticle and GetArticles are distinct endpoints at distinct paths, each with its own
        /// request and response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetArticleResponse GetArticle(GetArticleRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetArticlesResponse GetArticles(GetArticlesRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCustomerResponse GetCustomer(GetCustomerRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCustomersResponse GetCustomers(GetCustomersRequest req);

        /// <summary>
        /// GET on the template customer2, so it takes nothing from the caller yet returns the same
        /// response type as GetCustomer; RequestFormat has no effect without a body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "customer2")]
        GetCustomerResponse GetCustomer2();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetRegisterResponse GetRegister(GetRegisterRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetSettingsResponse GetSettings(GetSettingsRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCompanyInfoResponse GetCompanyInfo(GetCompanyInfoRequest req);

        /// <summary>
        /// Plain GET on serverversion with no input; it returns the version response object as
        /// JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "serverversion")]
        GetServerVersionResponse GetServerVersion();

        /// <summary>
        /// The {pulse} segment binds to the pulse parameter by name, so renaming either side breaks
        /// the binding; for example, GET heartbeat/abc passes "abc". The string result is
        /// JSON-encoded, so it arrives quoted.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "heartbeat/{pulse}")]
        string HeartBeat(string pulse);

        /// <summary>
        /// POST with no parameters, so no request body is read; like the other POST operations, it
        /// is reached at its method name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        string HeartBleed();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        LoginResponse LogIn(LoginRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SearchArticleResponse SearchArticle(SearchArticleRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SearchCustomerResponse SearchCustomer(SearchCustomerRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SearchOrderResponse SearchOrder(SearchOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateArticleStockPlaceResponse UpdateArticleStockPlace(UpdateArticleStockPlaceRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateArticleBarcodeResponse UpdateArticleBarcode(UpdateArticleBarcodeRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SaveFavoritesResponse SaveFavorites(SaveFavoritesRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetFavoritesResponse GetFavorites(GetFavoritesRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetOrderResponse GetOrder(GetOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetPricelistsResponse GetPricelists(GetPricelistsRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetProjectResponse GetProject(GetProjectRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetProjectsResponse GetProjects(GetProjectsRequest req);

        /// <summary>
        /// UpdateOrder reuses CreateOrderRequest and CreateOrderResponse, so any change to those
        /// types alters the JSON of both the create and the update operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        CreateOrderResponse UpdateOrder(CreateOrderRequest req);

        /// <summary>
        /// Each print operation has its own request and response type, so the four can change
        /// separately. PrintPickList takes PrintPicklistRequest, whose casing differs from the
        /// operation name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        PrintOrderAckResponse PrintOrderAck(PrintOrderAckRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        PrintDeliveryNoteResponse PrintDeliveryNote(PrintDeliveryNoteRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        PrintPickListResponse PrintPickList(PrintPicklistRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        PrintDeliveryClaimResponse PrintDeliveryClaim(PrintDeliveryClaimRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest req);

        /// <summary>
        /// The operation name GetArticlesAndGroups differs from its types' names, and the path
        /// follows the operation name, not the types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetArticlesAndArticleGroupsResponse GetArticlesAndGroups(GetArticlesAndArticleGroupsRequest req);

        /// <summary>
        /// GetPackagesForOrder takes GetPackageForOrderRequest, in the singular, but returns
        /// GetPackagesForOrderResponse, in the plural.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetPackagesForOrderResponse GetPackagesForOrder(GetPackageForOrderRequest req);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetArticleBookingsResponse GetArticleBookings(GetArticleBookingsRequest req);

        /// <summary>
        /// The path is GetCustomerAddresses, in the plural, while both of its types use the
        /// singular Address.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCustomerAddressResponse GetCustomerAddresses(GetCustomerAddressRequest req);

        /// <summary>
        /// As with the other operations, the URL segment is the method name, so renaming the method
        /// changes the path clients call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetCustomerHistoryResponse GetCustomerHistory(GetCustomerHistoryRequest req);
    }
}
