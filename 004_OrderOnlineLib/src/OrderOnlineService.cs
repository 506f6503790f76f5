/*
 * Exposes the order-online operations through one class: each public method takes a request,
 * checks its access key against the configured key, and hands the request to a newly created
 * controller whose response it returns. Most operations call the controller only after
 * Locks.EnterTheLock succeeds, and release Locks.TheLock with Monitor.Exit in a finally block; if
 * entry fails, they throw a TimeoutException and the controller is never called.
 * GetArticlesAndGroups, GetCustomerAddresses, GetSettings and GetCustomerHistory skip the lock
 * entirely. SearchCustomer and SearchOrder reload the AuthServiceImpl settings under the lock
 * before querying. GetArticlesAndGroups alone builds its response here and reports failure through
 * its State field instead of throwing.
 */
using log4net;
using OO4Service;
using System;
using System.Linq;
using CommonsLib;
using OrderOnlineLib.Controllers;
using System.Reflection;
using System.Threading;
using OrderOnlineLib.DataTypes;

namespace OrderOnlineLib
{
    /// <summary>
    /// Has no instance fields; every call creates its own controller, so the only state shared
    /// between calls is the static lock in Locks and the static settings.
    /// </summary>
    public class OrderOnlineService
    {

        /// <summary>
        /// GetCurrentMethod inside a static field initializer is the type initializer, so
        /// DeclaringType is OrderOnlineService and the logger is named after this class.
        /// </summary>
        private static ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SearchCustomerResponse SearchCustomer(SearchCustomerRequest req)
        {
            // The key is checked before the lock is attempted, so a request with a wrong key
            // throws UnauthorizedAccessException without ever waiting on or taking the lock.
            CheckAccessKey(req);
            SearchCustomerResponse res;

            // The lock call receives this method's own name, here "SearchCustomer"; only a true
            // result leads into the try block, so the finally below never releases a monitor that
            // this call did not enter.
            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Settings are reloaded while the lock is held and before the controller is
                    // created; SearchOrder does the same, but the other operations call their
                    // controllers without a reload.
                    AuthServiceImpl.Settings.Instance.Load();
                    
                    SearchCustomerController con = new SearchCustomerController();

                    res = con.SearchCustomer(req);
                }
                finally
                {
                    
                    // Runs after a normal return and after an exception from Load or the
                    // controller; without it, an exception would leave Locks.TheLock owned by this
                    // thread and block other locked operations.
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                // The same exception type and message are used by every locked operation, so
                // callers cannot tell from the exception which operation failed to get the lock.
                throw new TimeoutException("Failed to lock item");
            }

            // res is always assigned here, because the only path that skips the assignment throws.
            return res;
        }

        public SearchArticleResponse SearchArticle(SearchArticleRequest req)
        {
            CheckAccessKey(req);
            SearchArticleResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Unlike SearchCustomer, there is no settings reload before the article
                    // search.
                    SearchArticleController con = new SearchArticleController();

                    res = con.SearchArticle(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public SearchOrderResponse SearchOrder(SearchOrderRequest req)
        {
            CheckAccessKey(req);

            SearchOrderResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Same reload step as in SearchCustomer, done under the lock before the order
                    // controller is built.
                    AuthServiceImpl.Settings.Instance.Load();

                    OrderController con = new OrderController();
                    res = con.SearchOrder(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// Shared guard for every public operation. The comparison uses string !=, which is ordinal
        /// and case-sensitive: with a configured key "abc", a request carrying "ABC" or null
        /// throws. When the configured key is null or empty, the whole condition is false and every
        /// request passes, whatever its AccessKey holds.
        /// </summary>
        private void CheckAccessKey(GenericRequest req)
        {
            if (!string.IsNullOrEmpty(Settings.OldConfig.accesskey) && req.AccessKey != Settings.OldConfig.accesskey)
            {
                throw new UnauthorizedAccessException("Invalid access key");
            }
        }

        /// <summary>
        /// Single-article lookup; GetArticles and GetArticleBookings use the same ArticleController
        /// type but get separate instances.
        /// </summary>
        public GetArticleResponse GetArticle(GetArticleRequest req)
        {
            CheckAccessKey(req);
            GetArticleResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    ArticleController con = new ArticleController();
                    res = con.GetArticle(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetArticlesResponse GetArticles(GetArticlesRequest req)
        {
            CheckAccessKey(req);

            GetArticlesResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // A new controller per call, so nothing is carried over from an earlier
                    // GetArticle or GetArticles request.
                    ArticleController con = new ArticleController();
                    res = con.GetArticles(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// GetCustomer, GetCustomers, UpdateCustomer and CreateCustomer all go through
        /// CustomerController, each under the lock; GetCustomerAddresses uses the same controller
        /// without it.
        /// </summary>
        public GetCustomerResponse GetCustomer(GetCustomerRequest req)
        {
            CheckAccessKey(req);

            GetCustomerResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    CustomerController con = new CustomerController();
                    res = con.GetCustomer(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetCustomersResponse GetCustomers(GetCustomersRequest req)
        {
            CheckAccessKey(req);

            GetCustomersResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    CustomerController con = new CustomerController();
                    res = con.GetCustomers(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// The controller's CreateOrder runs entirely while the lock is held, so no other locked
        /// operation can run in parallel with it on another thread.
        /// </summary>
        public CreateOrderResponse CreateOrder(CreateOrderRequest req)
        {
            CheckAccessKey(req);

            CreateOrderResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    OrderController con = new OrderController();
                    res = con.CreateOrder(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// GetRegister, GetCompanyInfo, GetProjects and GetProject all route to MiscController
        /// under the lock.
        /// </summary>
        public GetRegisterResponse GetRegister(GetRegisterRequest req)
        {
            CheckAccessKey(req);

            GetRegisterResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    MiscController con = new MiscController();
                    res = con.GetRegister(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// SaveFavorites and GetFavorites share FavoritesController and both take the lock, so a
        /// read cannot overlap a save made through this class.
        /// </summary>
        public SaveFavoritesResponse SaveFavorites(SaveFavoritesRequest req)
        {
            CheckAccessKey(req);

            SaveFavoritesResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    FavoritesController con = new FavoritesController();
                    res = con.SaveFavorites(req);
                }
                finally
                {
                   
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetFavoritesResponse GetFavorites(GetFavoritesRequest req)
        {
            CheckAccessKey(req);

            GetFavoritesResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    FavoritesController con = new FavoritesController();
                    res = con.GetFavorites(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest req)
        {
            CheckAccessKey(req);

            UpdateCustomerResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    CustomerController con = new CustomerController();
                    res = con.UpdateCustomer(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetCompanyInfoResponse GetCompanyInfo(GetCompanyInfoRequest req)
        {
            CheckAccessKey(req);

            GetCompanyInfoResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    MiscController con = new MiscController();
                    res = con.GetCompanyInfo(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public CreateCustomerResponse CreateCustomer(CreateCustomerRequest req)
        {
            CheckAccessKey(req);

            CreateCustomerResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    CustomerController con = new CustomerController();
                    res = con.CreateCustomer(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// Builds its result here instead of delegating a response, and never takes the lock.
        /// Failures do not escape as exceptions, except an access-key failure, which is thrown
        /// before the try block; they come back as State -1 with the exception message.
        /// </summary>
        public GetArticlesAndArticleGroupsResponse GetArticlesAndGroups(GetArticlesAndArticleGroupsRequest req)
        {
            CheckAccessKey(req);
            // The response object exists before the try block so that the catch block can still
            // fill in the error fields and return it.
            GetArticlesAndArticleGroupsResponse res = new GetArticlesAndArticleGroupsResponse();

            // State 0 marks success; the catch block overwrites it with -1.
            res.State = 0;

            try
            {
                // Static call, unlike the other operations, which build an ArticleController
                // instance.
                var artAndGroups = ArticleController.GetArticlesAndGroups();

                // The query is deferred and only runs at ToArray below, which is still inside the
                // try, so errors raised while grouping are also caught. Rows are grouped by
                // GroupNo: rows (G1, A1), (G1, A2), (G2, A3) give two groups, G1 with two articles
                // and G2 with one.
                var groups = from w in artAndGroups
                                            group w by w.GroupNo into g
                                            select new GetArticlesAndArticleGroupsRequestArticleGroup
                                            {
                                                // The group name comes from the first row of each
                                                // group, so if rows with the same GroupNo carry
                                                // different GroupName values, the later names are
                                                // ignored.
                                                Code = g.Key,
                                                Description = g.First().GroupName,
                                                Articles = (from w in g
                                                            select new GetArticlesAndArticleGroupsRequestArticle
                                                            {
                                                                // Each article repeats its group key, so an article
                                                                // still identifies its group when read apart from
                                                                // the array that contains it.
                                                                ArticleGroup = g.Key,
                                                                ArticleNo = w.ArticleNo,
                                                                Description = w.ArticleName
                                                            }).ToArray()
                                            };
                // Groups appear in the order in which each GroupNo first occurs in the source,
                // because GroupBy keeps first-seen order.
                res.ArticleGroups = groups.ToArray();

            }
            catch (Exception ex)
            {
                // Only the top-level message is kept; inner exceptions and the stack trace are not
                // copied into the response.
                res.ErrorMessage = ex.Message;
                res.State = -1;
            }
            return res;
        }

        public GetPackagesForOrderResponse GetPackagesForOrder(GetPackageForOrderRequest req)
        {
            CheckAccessKey(req);
            GetPackagesForOrderResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Package lookup for an order, done under the same lock as the order
                    // operations.
                    PackageController con = new PackageController();
                    res = con.GetPackagesForOrder(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// Not locked: the controller call can run while a locked operation is in progress on
        /// another thread.
        /// </summary>
        public GetCustomerAddressResponse GetCustomerAddresses(GetCustomerAddressRequest req)
        {
            CheckAccessKey(req);

            // Created without the lock, unlike the other CustomerController calls.
            CustomerController con = new CustomerController();
            return con.GetAddresses(req);
        }

        public GetPricelistsResponse GetPricelists(GetPricelistsRequest req)
        {
            CheckAccessKey(req);

            GetPricelistsResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Price lists are fetched through their own controller, under the lock.
                    PricelistController con = new PricelistController();
                    res = con.GetPricelists(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetProjectsResponse GetProjects(GetProjectsRequest req)
        {
            CheckAccessKey(req);
            GetProjectsResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    MiscController con = new MiscController();
                    res = con.GetProjects(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetProjectResponse GetProject(GetProjectRequest req)
        {
            CheckAccessKey(req);

            GetProjectResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Single-project lookup, paired with GetProjects above; both go to
                    // MiscController.
                    MiscController con = new MiscController();
                    res = con.GetProject(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetOrderResponse GetOrder(GetOrderRequest req)
        {
            CheckAccessKey(req);

            GetOrderResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Order lookup uses the same controller type as CreateOrder, UpdateOrder and
                    // SearchOrder, each with its own instance.
                    OrderController con = new OrderController();
                    res = con.GetOrder(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        public GetArticleBookingsResponse GetArticleBookings(GetArticleBookingsRequest req)
        {
            CheckAccessKey(req);

            GetArticleBookingsResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    // Bookings for articles also go through ArticleController, under the lock.
                    ArticleController con = new ArticleController();
                    res = con.GetArticleBookings(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// Not locked, and it calls a static controller method, so no controller instance is
        /// created.
        /// </summary>
        public GetSettingsResponse GetSettings(GetSettingsRequest req)
        {
            CheckAccessKey(req);

            return SettingsController.GetSettings(req);
        }

        /// <summary>
        /// Takes the same request and response types as CreateOrder but calls the controller's
        /// UpdateOrder, so the two are told apart only by the operation called, not by the payload
        /// type.
        /// </summary>
        public CreateOrderResponse UpdateOrder(CreateOrderRequest req)
        {
            CheckAccessKey(req);

            CreateOrderResponse res;

            if (Locks.EnterTheLock(MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    OrderController con = new OrderController();
                    // The update runs under the lock, like order creation.
                    res = con.UpdateOrder(req);
                }
                finally
                {
                    
                    Monitor.Exit(Locks.TheLock);
                }
            }
            else
            {
                throw new TimeoutException("Failed to lock item");
            }

            return res;
        }

        /// <summary>
        /// Not locked: the history query can run at the same time as any locked operation.
        /// </summary>
        public GetCustomerHistoryResponse GetCustomerHistory(GetCustomerHistoryRequest req)
        {
            CheckAccessKey(req);

            // A new controller per call, as in the locked operations, but with no try/finally
            // because there is no lock to release.
            HistoryController con = new HistoryController();
            return con.GetCustomerHistory(req);
        }
    }
}
