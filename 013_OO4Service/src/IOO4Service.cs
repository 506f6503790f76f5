using System.ServiceModel;
using System.ServiceModel.Web;
namespace OO4Service
{
    /// <summary>
    /// Every operation takes a single request object and returns a single response object, so
    /// fields can be added later without changing the operation signatures.
    /// </summary>
    [ServiceContract]
    public interface IOO4Service
    {
        [OperationContract]
        CreateOrderResponse CreateOrder(CreateOrderRequest req);

        [OperationContract]
        CreateCustomerResponse CreateCustomer(CreateCustomerRequest req);

        [OperationContract]
        GetArticleResponse GetArticle(GetArticleRequest req);

        [OperationContract]
        GetArticlesResponse GetArticles(GetArticlesRequest req);

        [OperationContract]
        GetCustomerResponse GetCustomer(GetCustomerRequest req);

        [OperationContract]
        GetCustomersResponse GetCustomers(GetCustomersRequest req);

        /// <summary>
        /// Takes no request, unlike GetCustomer, yet returns the same response type.
        /// </summary>
        [OperationContract]
        GetCustomerResponse GetCustomer2();

        [OperationContract]
        GetRegisterResponse GetRegister(GetRegisterRequest req);

        [OperationContract]
        GetSettingsResponse GetSettings(GetSettingsRequest req);

        [OperationContract]
        GetCompanyInfoResponse GetCompanyInfo(GetCompanyInfoRequest req);

        /// <summary>
        /// Like GetCustomer2 and HeartBleed, this operation takes no arguments.
        /// </summary>
        [OperationContract]
        GetServerVersionResponse GetServerVersion();

        /// <summary>
        /// Returns a string rather than a response object, so it does not follow the State and
        /// ErrorMessage shape of the other operations.
        /// </summary>
        [OperationContract]
        string HeartBeat(string pulse);

        [OperationContract]
        string HeartBleed();

        [OperationContract]
        LoginResponse LogIn(LoginRequest req);

        [OperationContract]
        SearchArticleResponse SearchArticle(SearchArticleRequest req);

        [OperationContract]
        SearchCustomerResponse SearchCustomer(SearchCustomerRequest req);

        [OperationContract]
        SearchOrderResponse SearchOrder(SearchOrderRequest req);

        [OperationContract]
        UpdateArticleStockPlaceResponse UpdateArticleStockPlace(UpdateArticleStockPlaceRequest req);

        [OperationContract]
        UpdateArticleBarcodeResponse UpdateArticleBarcode(UpdateArticleBarcodeRequest req);

        [OperationContract]
        SaveFavoritesResponse SaveFavorites(SaveFavoritesRequest req);

        [OperationContract]
        GetFavoritesResponse GetFavorites(GetFavoritesRequest req);

        [OperationContract]
        GetOrderResponse GetOrder(GetOrderRequest req);

        [OperationContract]
        GetPricelistsResponse GetPricelists(GetPricelistsRequest req);

        [OperationContract]
        GetProjectResponse GetProject(GetProjectRequest req);

        [OperationContract]
        GetProjectsResponse GetProjects(GetProjectsRequest req);

        /// <summary>
        /// Uses the same request and response types as CreateOrder, so any change to those types
        /// affects both operations.
        /// </summary>
        [OperationContract]
        CreateOrderResponse UpdateOrder(CreateOrderRequest req);

        [OperationContract]
        PrintOrderAckResponse PrintOrderAck(PrintOrderAckRequest req);

        [OperationContract]
        PrintDeliveryNoteResponse PrintDeliveryNote(PrintDeliveryNoteRequest req);

        /// <summary>
        /// The request type is spelled PrintPicklistRequest while the response is
        /// PrintPickListResponse; both names are part of the contract as they stand.
        /// </summary>
        [OperationContract]
        PrintPickListResponse PrintPickList(PrintPicklistRequest req);

        [OperationContract]
        PrintDeliveryClaimResponse PrintDeliveryClaim(PrintDeliveryClaimRequest req);

        [OperationContract]
        UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest req);

        [OperationContract]
        GetArticlesAndArticleGroupsResponse GetArticlesAndGroups(GetArticlesAndArticleGroupsRequest req);

        /// <summary>
        /// The request type name is singular (Package) while the operation and response are plural.
        /// </summary>
        [OperationContract]
        GetPackagesForOrderResponse GetPackagesForOrder(GetPackageForOrderRequest req);

        [OperationContract]
        GetArticleBookingsResponse GetArticleBookings(GetArticleBookingsRequest req);

        [OperationContract]
        GetCustomerAddressResponse GetCustomerAddresses(GetCustomerAddressRequest req);

        [OperationContract]
        GetCustomerHistoryResponse GetCustomerHistory(GetCustomerHistoryRequest req);
    }
}
