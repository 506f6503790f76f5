/*
 * Implements the ILogistikService contract by handing each operation to a LogistikLib Service
 * object and turning any failure into an HTTP fault. Each method creates a new Service, passes the
 * incoming request to the matching Service method unchanged, and returns that method's response as
 * it comes back. Apart from a static logger, the class holds no state, so its operations need no
 * call order among themselves. Any exception thrown while building or calling the Service is
 * caught and rethrown as a WebFaultException. That fault carries only the exception message and
 * status 500, so clients see the text but not the exception type or stack trace.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using LogistikService;
using LogistikLib;
using log4net;
using System.Reflection;

namespace LogistikServiceImpl
{
    /// <summary>
    /// Every public method has the same shape: forward the call, return the result, and convert any
    /// exception to a 500 fault. An operation added to ILogistikService must also be implemented
    /// here, or the class will not compile against the interface.
    /// </summary>
    public class LogistikServiceImplementation : ILogistikService
    {

        /// <summary>
        /// The static log4net logger is shared by all instances. It takes its name from the
        /// declaring type, found through reflection, so it follows the class name without a
        /// hard-coded string.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public LogistikServiceImplementation()
        {
        }

		#region ILogistikService Members

        public CancelPicklistOrderResponse CancelPicklistOrder(CancelPicklistOrderRequest req)
        {
            try
            {
                // A new Service is constructed for every call, so anything Service keeps in
                // instance fields lives only for this one request. The request object, including a
                // null one, reaches Service untouched.
                CancelPicklistOrderResponse ret = new Service().CancelPicklistOrder(req);
                return ret;
            }
            catch (Exception e)
            {
                // Catching Exception also covers failures in the Service constructor. Every cause
                // becomes the same response: e.Message as the body with HTTP 500. A missing record
                // and a lost connection can therefore be told apart only by their message text.
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public CreateBookingResponse CreateBooking(CreateBookingRequest req)
        {
            try
            {
                // The booking response is Service's own object, with no copy or check here, so a
                // null returned by Service goes back to the client as a null result rather than a
                // fault.
                CreateBookingResponse ret = new Service().CreateBooking(req);
                return ret;
            }
            catch (Exception e)
            {
                // A WebFaultException thrown inside Service is a subtype of Exception, so it is
                // also caught here. It is replaced by a new fault with status 500, so a status
                // code chosen deeper down never reaches the client.
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest req)
        {
            try
            {
                // The delivery-note request goes on as received. Any validation happens inside
                // Service, and its failures reach the client only as the message text of the 500
                // fault.
                CreateDeliveryNoteResponse ret = new Service().CreateDeliveryNote(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public CreateManualDeliveryInResponse CreateManualDeliveryIn(CreateManualDeliveryInRequest req)
        {
            try
            {
                // Incoming and outgoing manual deliveries map one to one onto Service methods of
                // the same names, each with its own request and response types.
                CreateManualDeliveryInResponse ret = new Service().CreateManualDeliveryIn(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public CreateManualDeliveryOutResponse CreateManualDeliveryOut(CreateManualDeliveryOutRequest req)
        {
            try
            {
                CreateManualDeliveryOutResponse ret = new Service().CreateManualDeliveryOut(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetBookingRowForResponse GetBookingRowFor(GetBookingRowForRequest req)
        {
            try
            {
                // Booking rows, bookings and single bookings are three separate Service calls;
                // none of them reuses another's result within this class.
                GetBookingRowForResponse ret = new Service().GetBookingRowFor(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetBookingsResponse GetBookings(GetBookingsRequest req)
        {
            try
            {
                GetBookingsResponse ret = new Service().GetBookings(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetCountryCodesResponse GetCountryCodes(GetCountryCodesRequest req)
        {
            try
            {
                // Lookup lists such as country codes are fetched from Service on every request.
                // This class does no caching, so each call costs a full Service round trip.
                GetCountryCodesResponse ret = new Service().GetCountryCodes(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetDeliveryOrderResponse GetDeliveryOrder(GetDeliveryOrderRequest req)
        {
            try
            {
                GetDeliveryOrderResponse ret = new Service().GetDeliveryOrder(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetDispatchersResponse GetDispatchers(GetDispatchersRequest req)
        {
            try
            {
                // The dispatcher list is returned as Service builds it. An empty list is an
                // ordinary response, not a fault, because only exceptions reach the catch block.
                GetDispatchersResponse ret = new Service().GetDispatchers(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetDispatchNotePrintDataResponse GetDispatchNotePrintData(GetDispatchNotePrintDataRequest req)
        {
            try
            {
                GetDispatchNotePrintDataResponse ret = new Service().GetDispatchNotePrintData(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetOfflineArticlesResponse GetOfflineArticles(GetOfflineArticlesRequest req)
        {
            try
            {
                // The contract's GetOfflineArticles is served by a Service method named
                // GetOfflineArticlesRequest. The names differ, but the request and response types
                // line up, so renaming either side means changing this call.
                GetOfflineArticlesResponse ret = new Service().GetOfflineArticlesRequest(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetOrdersForDeliveryResponse GetOrdersForDelivery(GetOrdersForDeliveryRequest req)
        {
            try
            {
                // Orders for delivery and orders for pick are fetched by separate Service methods
                // with their own request types. Filtering by purpose is left to Service.
                GetOrdersForDeliveryResponse ret = new Service().GetOrdersForDelivery(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetOrdersForPickResponse GetOrdersForPick(GetOrdersForPickRequest req)
        {
            try
            {
                GetOrdersForPickResponse ret = new Service().GetOrdersForPick(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetPackageTypesResponse GetPackageTypes(GetPackageTypesRequest req)
        {
            try
            {
                // GetPackageTypes is served by Service.GetPackages. That method is typed to return
                // a GetPackageTypesResponse, which is why it can be returned here directly.
                GetPackageTypesResponse ret = new Service().GetPackages(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Unlike the other operations, GetPrinters takes no request object and returns a plain
        /// string array rather than a response wrapper.
        /// </summary>
        public string[] GetPrinters()
        {
            try
            {
                string[] ret = new Service().GetPrinters();
                return ret;
            }
            catch (Exception e)
            {
                // A failure to list printers, whether in the Service constructor or in
                // GetPrinters, reaches the client only as its message text with status 500.
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetProfitCentresResponse GetProfitCentres(GetProfitCentresRequest req)
        {
            try
            {
                GetProfitCentresResponse ret = new Service().GetProfitCentres(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetProjectsResponse GetProjects(GetProjectsRequest req)
        {
            try
            {
                // Projects and profit centres are read through their own Service calls. Each
                // request object is passed through without inspection, so any filtering it carries
                // is applied by Service.
                GetProjectsResponse ret = new Service().GetProjects(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetSettingsResponse GetSettings(GetSettingsRequest req)
        {
            try
            {
                // Settings come from Service on each call. Whatever Service reads them from is
                // consulted per request, since no value is kept in this class between calls.
                GetSettingsResponse ret = new Service().GetSettings(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetSignatureResponse GetSignature(GetSignatureRequest req)
        {
            try
            {
                // Signatures are read here and written by StoreSignature below. Each side creates
                // its own Service, so no Service instance links a store to a later read.
                GetSignatureResponse ret = new Service().GetSignature(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetSingleBookingResponse GetSingleBooking(GetSingleBookingRequest req)
        {
            try
            {
                GetSingleBookingResponse ret = new Service().GetSingleBooking(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetSinglePicklistResponse GetSinglePicklist(GetSinglePicklistRequest req)
        {
            try
            {
                // A single picklist is fetched independently of the picklist-report operations
                // further down. Those reports each create their own Service as well.
                GetSinglePicklistResponse ret = new Service().GetSinglePicklist(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetSupplierReferenceResponse GetSupplierReference(GetSupplierReferenceRequest req)
        {
            try
            {
                GetSupplierReferenceResponse ret = new Service().GetSupplierReference(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetWaysOfDeliveryResponse GetWaysOfDelivery(GetWaysOfDeliveryRequest req)
        {
            try
            {
                // The list of ways of delivery comes from one Service call. Setting a way of
                // delivery on an order is a separate operation, SetOrderWayOfDelivery.
                GetWaysOfDeliveryResponse ret = new Service().GetWaysOfDelivery(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public InventoryArticleResponse InventoryArticle(InventoryArticleRequest req)
        {
            try
            {
                // The inventory request is forwarded as is. Any change it makes to stock is
                // carried out inside Service, and if Service throws partway through, the client
                // sees only the 500 fault message.
                InventoryArticleResponse ret = new Service().InventoryArticle(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public ReportBackDeliveryResponse ReportBackDelivery(ReportBackDeliveryRequest req)
        {
            try
            {
                // Reporting back a delivery, a whole picklist or a single picklist row are three
                // distinct Service calls. A client reporting rows one by one makes one request,
                // with one new Service, per row.
                ReportBackDeliveryResponse ret = new Service().ReportBackDelivery(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public ReportPicklistResponse ReportPicklist(ReportPicklistRequest req)
        {
            try
            {
                ReportPicklistResponse ret = new Service().ReportPicklist(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public ReportPicklistRowResponse ReportPicklistRow(ReportPicklistRowRequest req)
        {
            try
            {
                // Each picklist row report is handled on its own, so nothing in this class ties
                // separate row reports to the same picklist.
                ReportPicklistRowResponse ret = new Service().ReportPicklistRow(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SearchArticleResponse SearchArticle(SearchArticleRequest req)
        {
            try
            {
                // Article, booking and supplier searches all pass their search criteria straight
                // to Service. Empty results come back as normal responses.
                SearchArticleResponse ret = new Service().SearchArticle(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SearchBookingResponse SearchBooking(SearchBookingRequest req)
        {
            try
            {
                SearchBookingResponse ret = new Service().SearchBooking(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SearchSupplierResponse SearchSupplier(SearchSupplierRequest req)
        {
            try
            {
                SearchSupplierResponse ret = new Service().SearchSupplier(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SetArticleBarcodeResponse SetArticleBarcode(SetArticleBarcodeRequest req)
        {
            try
            {
                // Changing an article's barcode or stock place is forwarded without checks in this
                // class. Service alone decides whether the change is allowed.
                SetArticleBarcodeResponse ret = new Service().SetArticleBarcode(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SetArticleStockplaceResponse SetArticleStockplace(SetArticleStockplaceRequest req)
        {
            try
            {
                SetArticleStockplaceResponse ret = new Service().SetArticleStockplace(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SetDispatcherForOrderResponse SetDispatcherForOrder(SetDispatcherForOrderRequest req)
        {
            try
            {
                // The dispatcher request for an order is handed to Service unchanged. The same
                // applies to the way-of-delivery update that follows.
                SetDispatcherForOrderResponse ret = new Service().SetDispatcherForOrder(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public SetOrderWayOfDeliveryResponse SetOrderWayOfDelivery(SetOrderWayOfDeliveryRequest req)
        {
            try
            {
                SetOrderWayOfDeliveryResponse ret = new Service().SetOrderWayOfDelivery(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public StoreSignatureResponse StoreSignature(StoreSignatureRequest req)
        {
            try
            {
                // Storing a signature is forwarded as one call. If the store fails, the exception
                // message becomes the 500 fault body.
                StoreSignatureResponse ret = new Service().StoreSignature(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        public GetCustomerResponse GetCustomer(GetCustomerRequest req)
        {
            try
            {
                // GetCustomer sits last in the interface region but is implemented the same way.
                // Method order within the class has no effect on how the interface is bound.
                GetCustomerResponse ret = new Service().GetCustomer(req);
                return ret;
            }
            catch (Exception e)
            {
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
        }

        #endregion
    }
}
