/*
 * Acts as a single entry point for the warehouse operations. Each method forwards its request to a
 * controller and hands back that controller's response unchanged. Every method except GetPrinters,
 * GetSignature, GetSettings and StoreSignature first calls Locks.EnterTheLock with its own method
 * name and throws TimeoutException when that returns false. It then releases Locks.TheLock in a
 * finally block, so all guarded calls are serialized on that one monitor. Service has no fields
 * and builds a new controller for each call, so no state passes between calls through this class.
 */
using System;
using System.Linq;
using CommonsLib;
using LogistikLib.Controllers;
using LogistikLib.Models.Settings;
using LogistikService;
using PrinterController = OrderOnlineLib.Controllers.PrinterController;

namespace LogistikLib
{
    public class Service
    {
       
        #region Public methods
        /// <summary>
        /// Cancels the loaded picklist
        /// </summary>
        public CancelPicklistOrderResponse CancelPicklistOrder(CancelPicklistOrderRequest req)
        {
            // GetCurrentMethod().Name yields the running method's name, here
            // "CancelPicklistOrder", as the lock argument. The check stays outside the try: if
            // entering fails, the finally never runs, so Monitor.Exit is not called on a lock this
            // thread does not hold.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            // Only the finally is attached, so any controller exception reaches the caller
            // unchanged after the lock is released.
            try
            {
                // A new controller is created for each call, so nothing is reused from an earlier
                // request.
                OrderController OrderController = new OrderController();
                return OrderController.CancelPicklistOrder(req);
            }
            finally
            {
                // Monitor.Exit throws SynchronizationLockException when the calling thread does
                // not own the monitor. The pairing therefore depends on a true result from
                // EnterTheLock leaving this thread holding Locks.TheLock.
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Creates a manual delivery in.
        /// </summary>
        public CreateManualDeliveryInResponse CreateManualDeliveryIn(CreateManualDeliveryInRequest req)
        {
            // The lock argument is "CreateManualDeliveryIn", but the released monitor is the same
            // Locks.TheLock. A manual delivery in therefore waits for any other guarded call, such
            // as a picklist report, to finish.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                // The local is named OrderController but holds a ManualDeliveryController, the
                // same type CreateManualDeliveryOut uses.
                ManualDeliveryController OrderController = new ManualDeliveryController();
                return OrderController.CreateManualDeliveryIn(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Creates a booking for a given material
        /// </summary>
        public CreateBookingResponse CreateBooking(CreateBookingRequest req)
        {
            // The name passed is "CreateBooking", the public method name, not the controller's
            // CreateBookings.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                BookingController BookingController = new BookingController();
                // The whole request goes to the plural CreateBookings, and its response is
                // returned as is.
                return BookingController.CreateBookings(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Creates a delivery note for an order
        /// </summary>
        public CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest req)
        {
            // A delivery note is created only while this thread holds the shared lock, so two
            // notes are never created at the same time through this class.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                // Built per call and discarded afterwards; any failure inside it propagates as an
                // exception, not as a response flag.
                DeliveryNoteController DeliveryNoteController = new DeliveryNoteController();
                return DeliveryNoteController.CreateDeliveryNote(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Creates a manual delivery out
        /// </summary>
        public CreateManualDeliveryOutResponse CreateManualDeliveryOut(CreateManualDeliveryOutRequest req)
        {
            // Mirrors CreateManualDeliveryIn, with "CreateManualDeliveryOut" as the name passed to
            // the lock.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ManualDeliveryController OrderController = new ManualDeliveryController();
                return OrderController.CreateManualDeliveryOut(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrive the delivery order by the document number
        /// </summary>
        public GetDeliveryOrderResponse GetDeliveryOrder(GetDeliveryOrderRequest req)
        {
            // This is a read, yet it takes the same exclusive lock as the writing methods, so it
            // waits for any running update.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.GetDeliveryOrder(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrive the cumulative print data
        /// </summary>
        public GetDispatchNotePrintDataResponse GetDispatchNotePrintData(GetDispatchNotePrintDataRequest req)
        {
            // The lock name is "GetDispatchNotePrintData".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                // PrintController is this library's controller, unlike the aliased OrderOnlineLib
                // PrinterController used in GetPrinters. The local name OrderController is only a
                // variable name here.
                PrintController OrderController = new PrintController();
                return OrderController.GetDispatchNotePrintData(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrieves all bookings
        /// </summary>
        public GetBookingsResponse GetBookings(GetBookingsRequest req)
        {
            // Retrieving all bookings holds the shared lock for the whole controller call, so a
            // large result blocks every other guarded method until it returns.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                BookingController BookingController = new BookingController();
                return BookingController.GetBookings(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }

        }

        /// <summary>
        /// Gets the local printers
        /// </summary>
        public string[] GetPrinters()
        {

            // Takes no lock, so it can run alongside guarded calls. PrinterController resolves
            // through the using alias to the OrderOnlineLib controller.
            PrinterController p = new PrinterController();
            return p.GetLocalPrinters();
        }

        /// <summary>
        /// Retrieve the booking for a given (category,identity,batchnumber,stockplace) combination
        /// </summary>
        public GetBookingRowForResponse GetBookingRowFor(GetBookingRowForRequest req)
        {
            // Lock name "GetBookingRowFor". The request carries the lookup combination and is not
            // inspected here, so a null request goes straight to the controller.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                BookingController BookingController = new BookingController();
                return BookingController.GetBookingRowFor(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Get a list of all country codes
        /// </summary>
        public GetCountryCodesResponse GetCountryCodes(GetCountryCodesRequest req)
        {
            // Even a plain list lookup like country codes is serialized behind Locks.TheLock.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                MiscController MiscController = new MiscController();
                return MiscController.GetCountryCodes(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Get a list of orders for the picklist
        /// </summary>
        public GetOrdersForPickResponse GetOrdersForPick(GetOrdersForPickRequest req)
        {
            // The lock name is "GetOrdersForPick". The released monitor is the same one used by
            // ReportPicklist and ReportPicklistRow, so a pick query never overlaps a picklist
            // report.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.GetOrdersForPick(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrieves the signature for an order
        /// </summary>
        public GetSignatureResponse GetSignature(GetSignatureRequest req)
        {
            // The response starts as a success with an empty message and is changed only in the
            // catch block.
            GetSignatureResponse res = new GetSignatureResponse { ErrorMessage = "", State = ErrorState.OK, Success = true };
            try
            {
                // Called on the OrderController type itself, with no instance and no lock, so it
                // can run during any guarded call.
                byte[] data = OrderController.GetSignature(req);
                res.Data = data;
            }
            catch (Exception ex)
            {
                res.ErrorMessage = ex.Message;
                res.Success = false;
                res.State = ErrorState.General;
            }
            return res;
        }

        /// <summary>
        /// Retrieves all orders for delivery based on the given parameters
        /// </summary>
        public GetOrdersForDeliveryResponse GetOrdersForDelivery(GetOrdersForDeliveryRequest req)
        {
            // The lock name is "GetOrdersForDelivery".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.GetOrdersForDelivery(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Gets the companies settings from the registry
        /// </summary>
        public GetSettingsResponse GetSettings(GetSettingsRequest req)
        {
            // Not guarded by the lock, so reading settings can overlap any other call, and
            // exceptions from the controller propagate.
            SettingsController SettingsController = new SettingsController();
            return SettingsController.GetSettings(req);
        }

        /// <summary>
        /// Gets the dispatchers
        /// </summary>
        public GetDispatchersResponse GetDispatchers(GetDispatchersRequest req)
        {
            // The lock name is "GetDispatchers".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                MiscController MiscController = new MiscController();
                return MiscController.GetDispatchers(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Reports back a delivery from the handheld
        /// </summary>
        public ReportBackDeliveryResponse ReportBackDelivery(ReportBackDeliveryRequest req)
        {
            // The lock name is "ReportBackDelivery". Reporting a delivery back holds the shared
            // monitor until the controller returns or throws.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.ReportBackDelivery(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Reports a picklist row back
        /// </summary>
        public ReportPicklistRowResponse ReportPicklistRow(ReportPicklistRowRequest req)
        {
            // A single picklist row report and a full ReportPicklist use the same monitor, so they
            // never interleave through this class.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.ReportPicklistRow(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Reports a picklist back
        /// </summary>
        public ReportPicklistResponse ReportPicklist(ReportPicklistRequest req)
        {
            // The lock name is "ReportPicklist".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.ReportPicklist(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrieves a supplier reference
        /// </summary>
        public GetSupplierReferenceResponse GetSupplierReference(GetSupplierReferenceRequest req)
        {
            // The lock name is "GetSupplierReference".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                SupplierController SupplierController = new SupplierController();
                return SupplierController.GetSupplierReference(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrieves am articles for offline use
        /// </summary>
        public GetOfflineArticlesResponse GetOfflineArticlesRequest(GetOfflineArticlesRequest req)
        {
            // The public method shares its name with its request type, so the lock argument is
            // "GetOfflineArticlesRequest".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.GetOfflineArticlesRequest(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Gets a single picklist
        /// </summary>
        public GetSinglePicklistResponse GetSinglePicklist(GetSinglePicklistRequest req)
        {
            // The lock name is "GetSinglePicklist".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.GetSinglePicklist(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrieves a booking by an barcode
        /// </summary>
        public SearchBookingResponse SearchBooking(SearchBookingRequest req)
        {
            // A barcode search goes through the same exclusive lock as the booking writes in
            // CreateBooking.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                BookingController BookingController = new BookingController();
                return BookingController.SearchBooking(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Stores a signature
        /// </summary>
        public StoreSignatureResponse StoreSignature(StoreSignatureRequest req)
        {
            // Like GetSignature, this starts as a success and takes no lock.
            StoreSignatureResponse res = new StoreSignatureResponse { ErrorMessage = "", State = ErrorState.OK, Success = true };
            try
            {
                // A static call whose return value, if any, is not used; only an exception changes
                // the response.
                OrderController.StoreSignature(req);
            }
            catch (Exception ex)
            {
                // The exception is swallowed into the response, so callers must check Success, not
                // catch.
                res.ErrorMessage = ex.Message;
                res.Success = false;
                res.State = ErrorState.General;
            }
            return res;
        }

        /// <summary>
        /// Searches for an article by a given (ArticleId,Name,Barcode) combination
        /// </summary>
        public SearchArticleResponse SearchArticle(SearchArticleRequest req)
        {
            // Lock name "SearchArticle". How many results come back is decided by the controller,
            // not here.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.SearchArticle(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Searches for a supplier article by a given (ArticleId,Name,Barcode) combination
        /// </summary>
        public SearchSupplierResponse SearchSupplier(SearchSupplierRequest req)
        {
            // The lock name is "SearchSupplier".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                SupplierController SupplierController = new SupplierController();
                return SupplierController.SearchSupplier(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Inventories an article
        /// </summary>
        public InventoryArticleResponse InventoryArticle(InventoryArticleRequest req)
        {
            // Taking an inventory of an article is serialized with every other guarded call,
            // including the inventory flag and date setters below.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.InventoryArticle(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Gets a single booking by the bookingId
        /// </summary>
        public GetSingleBookingResponse GetSingleBooking(GetSingleBookingRequest req)
        {
            // The lock name is "GetSingleBooking".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                BookingController BookingController = new BookingController();
                return BookingController.GetSingleBooking(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Gets a list of all package types in Fenixweb
        /// </summary>
        public GetPackageTypesResponse GetPackages(GetPackageTypesRequest req)
        {
            // The public name differs from its types, so the lock argument is "GetPackages", not
            // "GetPackageTypes".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                MiscController MiscController = new MiscController();
                return MiscController.GetPackages(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Gets a list of profit centres
        /// </summary>
        public GetProfitCentresResponse GetProfitCentres(GetProfitCentresRequest req)
        {
            // The lock name is "GetProfitCentres".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                MiscController MiscController = new MiscController();
                return MiscController.GetProfitCentres(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Gets alla projects for the company
        /// </summary>
        public GetProjectsResponse GetProjects(GetProjectsRequest req)
        {
            // The lock name is "GetProjects".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                MiscController MiscController = new MiscController();
                return MiscController.GetProjects(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Retrieves all ways of delivery from fenixweb
        /// </summary>
        public GetWaysOfDeliveryResponse GetWaysOfDelivery(GetWaysOfDeliveryRequest req)
        {
            // The lock name is "GetWaysOfDelivery".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                MiscController MiscController = new MiscController();
                return MiscController.GetWaysOfDelivery(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Sets the barcode for an article
        /// </summary>
        public SetArticleBarcodeResponse SetArticleBarcode(SetArticleBarcodeRequest req)
        {
            // The lock name is "SetArticleBarcode".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.SetArticleBarcode(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Sets the stockplace for an article
        /// </summary>
        public SetArticleStockplaceResponse SetArticleStockplace(SetArticleStockplaceRequest req)
        {
            // The lock name is "SetArticleStockplace".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.SetArticleStockplace(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Sets the dispatcher for an order
        /// </summary>
        public SetDispatcherForOrderResponse SetDispatcherForOrder(SetDispatcherForOrderRequest req)
        {
            // The lock name is "SetDispatcherForOrder".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.SetDispatcherForOrder(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Sets the way of delivery for an order
        /// </summary>
        public SetOrderWayOfDeliveryResponse SetOrderWayOfDelivery(SetOrderWayOfDeliveryRequest req)
        {

            // The lock name is "SetOrderWayOfDelivery".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                OrderController OrderController = new OrderController();
                return OrderController.SetOrderWayOfDelivery(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }

        }

        /// <summary>
        /// Gets a customer registered in the database
        /// </summary>
        public GetCustomerResponse GetCustomer(GetCustomerRequest req)
        {
            // The lock name is "GetCustomer".
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                CustomerController CustomerController = new CustomerController();
                return CustomerController.GetCustomer(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Clears the inventory flag 
        /// </summary>
        public ClearInventoryFlagResponse ClearInventoryFlag(ClearInventoryFlagRequest req)
        {
            // Checking for null before entering the lock means a null request fails with
            // ArgumentNullException without ever taking or releasing the monitor. Only this
            // method, SetInventoryToZero and SetInventoryDate check this way.
            if (req == null)
                throw new ArgumentNullException("req");

            // Reached only with a non-null request.
            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.ClearInventoryFlag(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Set the numinvent field to zero for an article
        /// </summary>
        public SetInventoryToZeroResponse SetInventoryToZero(SetInventoryToZeroRequest req)
        {
            // The null check comes first for the same reason as in ClearInventoryFlag, so the lock
            // is never entered for a null request.
            if (req == null)
                throw new ArgumentNullException("req");

            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.SetInventoryToZero(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }

        /// <summary>
        /// Sets the inventory date for an article
        /// </summary>
        public SetInventoryDateResponse SetInventoryDate(SetInventoryDateRequest req)
        {
            // The same null-first ordering applies: ArgumentNullException is thrown before
            // EnterTheLock is called.
            if (req == null)
                throw new ArgumentNullException("req");

            if (!Locks.EnterTheLock(System.Reflection.MethodBase.GetCurrentMethod().Name))
                throw new TimeoutException("Failed to lock item");

            try
            {
                ArticleController ArticleController = new ArticleController();
                return ArticleController.SetInventoryDate(req);
            }
            finally
            {
                System.Threading.Monitor.Exit(Locks.TheLock);
            }
        }
        #endregion
    }
}
