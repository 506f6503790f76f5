/*
 * Connects to Visma Administration through AdkUtils and collects order data from it. The
 * constructor can connect right away. Otherwise ConnectAdk loads the ADK library and connects with
 * the paths and credentials from Settings. If connecting fails, it logs path diagnostics and
 * rethrows. GetVismaOrderModel runs the lookup chain: find the order by document number, load its
 * rows, collect the distinct articles, then read the customer and the payment terms. Each helper
 * logs through LogLog and throws on failure. Dispose disconnects and clears util. The lookup
 * methods create ADK model objects directly and do not check isConnected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using log4net;
using OrderOnlineLib.Models.Visma;
using OrderOnlineLib.Models;

namespace OrderOnlineLib.Controllers
{
    public class VismaController : IDisposable
    {
        /// <summary>
        /// Ladda och konfigurera log4net
        /// </summary>
        static ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// util is null until ConnectAdk runs and again after Dispose, so the Util property can
        /// return null.
        /// </summary>
        AdkUtils util;
        bool isConnected;

        /// <summary>
        /// Skapar en klass för att hantera kommunikation med visma i Pda Delivery
        /// </summary>
        public VismaController() : this(false)
        {
        }

        public AdkUtils Util
        {
            get { return util; }
        }


        /// <summary>
        /// Skapar ett Visma-interface 
        /// </summary>
        public VismaController(bool autoconnect)
        {
            isConnected = false;
            util = null;

            if (autoconnect)
                ConnectAdk();
        }

        /// <summary>
        /// Ansluter till Visma Administration med hjälp av ADK
        /// </summary>
        public void ConnectAdk()
        {
            // util is assigned before the connect attempt. Even if connecting throws, util stays
            // non-null, and Dispose will still call DisconnectAdk.
            util = new AdkUtils();

            AdkUtils.GetAdkDLL();

            try
            {
                util.ConnectAdk(Settings.GetCommonFiles(), Settings.GetCompanyPath(), Settings.CompanyUsername, Settings.CompanyPassword);
                isConnected = true;
            }
            catch (Exception e)
            {
                string companyPath = Settings.GetCompanyPath();

                logger.Error("Failed to connect to Admin", e);
                logger.ErrorFormat("  Company = {0}, Common = {1}", companyPath, Settings.GetCommonFiles());

                // Checks the folder only after a failure, so the log can show whether a missing
                // company folder caused it.
                if (!Directory.Exists(companyPath))
                {
                    logger.Fatal("Path to Administration does not exists: " + companyPath);
                    // GetPathRoot on "X:\Company" gives "X:\", which contains a colon. A UNC root
                    // such as \\server\name has no colon, so the mapped-drive hint is logged only
                    // for missing drive-letter roots.
                    var rootPath = Path.GetPathRoot(companyPath);
                    if (rootPath.Contains(":") && !Directory.Exists(rootPath))
                    {
                        logger.Fatal("It seems like the drive or mapped network path does not exists for the current user. Consider using UNC instead of mapped drives.");
                        logger.Fatal(@"I.e. prefer \\server\name rather than x:\ ");
                    }
                }

                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Koppla från ADK klassen
        /// </summary>
        public void Dispose()
        {
            // A second call finds util null and does nothing.
            if (util != null)
            {
                util.DisconnectAdk();
                isConnected = false;
            }

            util = null;
        }

        /// <summary>
        /// Sammanställer en VismaOrderModel med information från Adk
        /// för vald order
        /// </summary>
        /// <param name="docNr"></param>
        /// <returns></returns>
        public VismaOrderModel GetVismaOrderModel(double docNr)
        {
            // The model is created before the try so the catch block can dispose it when any step
            // fails.
            VismaOrderModel model = new VismaOrderModel();

            BELNOLIO.Adk.Models.Order orderModel = null;
            BELNOLIO.Adk.Models.Article[] articleModel = null;
            BELNOLIO.Adk.Models.Customer customerModel = null;
            BELNOLIO.Adk.Models.TermsOfPayment termsOfPaymentModel = null;

            try
            {
                orderModel = GetOrder(docNr);
                // Rows must be loaded before this step reads orderModel.rows for the articles.
                GetOrderRows(orderModel);
                model.OrderModel = orderModel;
                articleModel = GetArticlesFromOrderRows(orderModel.rows);
                customerModel = GetCustomer(orderModel.Customer_number);
                termsOfPaymentModel = GetPaymentTerms(orderModel.Code_of_terms_of_payment);

                model.OrderArticleModels = articleModel;
                model.OrderCustomer = customerModel;
                model.OrderTermsOfPaymentModel = termsOfPaymentModel;
                return model;
            }
            catch (Exception ex)
            {
                // A failure while disposing is only logged. The original exception is still the
                // one rethrown below.
                try
                {
                    model.Dispose();
                }
                catch (Exception exc)
                {
                    LogLog.Instance.ItemError("Kunde inte disposa order model", exc);
                }

                LogLog.Instance.ItemError(string.Format("Kunde inte skapa ordermodel från Visma för order: {0}", docNr), ex);
                throw;
            }
        }

        /// <summary>
        /// Hämtar PRM modell
        /// </summary>
        /// <returns></returns>
        public BELNOLIO.Adk.Models.Prm GetPrm()
        {
            BELNOLIO.Adk.Models.Prm prmModel = new BELNOLIO.Adk.Models.Prm();
            try
            {
                // Moves to the first PRM record. Only an exception is turned into the wrapped
                // error; the boolean result is not checked.
                prmModel.AdkNavFirst();
            }
            catch (Exception exc)
            {
                LogLog.Instance.ItemError("Kunde inte hämta PRM", exc);
                throw new Exception("Kunde inte hämta PRM", exc);
            }
            return prmModel;
        }

        /// <summary>
        /// Hämtar betalningsvillkor från Visma med termsOfPayment
        /// </summary>
        /// <param name="termsOfPayment">Ska ha ett nummer inskrivet i sig</param>
        /// <returns></returns>
        public BELNOLIO.Adk.Models.TermsOfPayment GetPaymentTerms(string termsOfPayment)
        {
            BELNOLIO.Adk.Models.TermsOfPayment model = new BELNOLIO.Adk.Models.TermsOfPayment();
            try
            {
                // A failed find throws a plain exception that the catch below wraps. Not-found and
                // ADK errors therefore reach the caller with the same message.
                if (model.AdkNavFind(termsOfPayment))
                    return model;
                else
                    throw new Exception();
            }
            catch (Exception exc)
            {
                LogLog.Instance.ItemError("Kunde inte hämta betalningsvillkor", exc);
                throw new Exception("Kunde inte hämta betalningsvillkor", exc);
            }
        }

        BELNOLIO.Adk.Models.Customer GetCustomer(string custNr)
        {
            try
            {
                var model = new BELNOLIO.Adk.Models.Customer();
                // Searches the customer number on ADK_INDEX_0. As in GetPaymentTerms, a miss
                // becomes a wrapped exception.
                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX_0;
                if (model.AdkNavFind(custNr))
                    return model;

                throw new Exception();
            }
            catch (Exception exc)
            {
                LogLog.Instance.ItemError(String.Format("Kunde inte hämta kund med nummer: {0}", custNr), exc);
                throw new Exception(String.Format("Kunde inte hämta kund med nummer: {0}", custNr), exc);
            }
        }


        BELNOLIO.Adk.Models.Order GetOrder(double docNr)
        {
            var model = new BELNOLIO.Adk.Models.Order();
            model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX_9;
            // The "#" format writes the number with no decimals, so 1234.0 becomes "1234" and
            // 1234.6 rounds to "1235". A miss is logged and thrown here directly. Exceptions from
            // AdkNavFind itself pass through without being logged.
            if (model.AdkNavFind(docNr.ToString("#")))
                return model;

            LogLog.Instance.ItemError(String.Format("Kunde inte hitta order med nr: {0}", docNr.ToString()));
            throw new Exception(String.Format("Kunde inte hitta order med nr: {0}", docNr.ToString()));
        }


        void GetOrderRows(BELNOLIO.Adk.Models.Order orderModel)
        {
            try
            {
                // A null order is turned into an exception so it goes through the same
                // log-and-wrap path as a LoadRows failure. The new exception carries no inner
                // exception, so the cause appears only in the log.
                if (orderModel == null)
                    throw new NullReferenceException();

                orderModel.LoadRows();
            }
            catch (Exception exc)
            {
                LogLog.Instance.ItemError("Kunde inte hämta orderrader från order", exc);
                throw new Exception("Kunde inte hämta orderrader från order");
            }
        }

        BELNOLIO.Adk.Models.Article[] GetArticlesFromOrderRows(OrderRow[] orderRowsModel)
        {
            try
            {
                Dictionary<string, BELNOLIO.Adk.Models.Article> unique = new Dictionary<string, Article>();

                foreach (var row in orderRowsModel)
                {
                    // Only rows with an empty Type_of_row and a non-blank article number are
                    // looked up. For example, rows A1, A1, a text row and B2 give two lookups and
                    // two articles.
                    if (row.Type_of_row == "")
                    {
                        if (!string.IsNullOrWhiteSpace(row.Article_number))
                        {
                            if (!unique.ContainsKey(row.Article_number))
                            {
                                var model = new BELNOLIO.Adk.Models.Article();
                                model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX_16;
                                // An article that is not found is skipped without an error, so the
                                // result can hold fewer articles than there are distinct numbers.
                                if (model.AdkNavFind(row.Article_number))
                                    unique.Add(model.ArticleNumber, model);
                            }
                        }
                    }
                }
                // The dictionary keeps one Article per number. Any failure, including a null rows
                // array, is wrapped with the article error message.
                return unique.Values.ToArray();
            }
            catch (Exception exc)
            {
                LogLog.Instance.ItemError("Kunde inte hämta artiklar för order", exc);
                throw new Exception("Kunde inte hämta artiklar för order", exc);
            }
        }
    }
}
