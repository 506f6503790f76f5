/*
 * Three single-instance controllers run a search on the server and pass both the hits and the
 * TSearchResult to a model. Each instance owns that model for its whole life, so views bound to
 * Model once see every later result. Every search first waits for the network, then calls the
 * server synchronously with the accesskey from the settings. The server calls do not share one
 * argument order, and the delivery list always searches by dispatcher.
 */
using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// Article search through the server (SokArtikel); one shared instance, whose model the
    /// search dialogs listen to.
    /// </summary>
    public class SearchArticleController
    {
        private static SearchArticleController instance;
        private readonly SearchArticleModel model = new SearchArticleModel();

        public static SearchArticleController Instance
        {
            get
            {
                // Created on the first access and reused afterwards.
                if (instance == null)
                    instance = new SearchArticleController();
                return instance;
            }
        }

        /// <summary>
        /// The same model object is always returned, so listeners attached once keep receiving new
        /// results.
        /// </summary>
        public SearchArticleModel Model { get { return model; } }

        public void SearchArticle(string searchvalue, TLogArtikelsokFalt field)
        {
            Logistik2ClientI.WaitForNetwork();
            TSearchResult result;
            // SokArtikel takes the search value before the accesskey and fills result through its
            // out parameter.
            TLogArtikel[] hits = Logistik2ClientI.theServer.SokArtikel(searchvalue, field, Logistik2ClientI.setting.Accesskey, out result);
            model.SetResult(hits, result);
        }
    }

    /// <summary>
    /// Supplier search through the server (SokLeverantor).
    /// </summary>
    public class SearchSupplierController
    {
        private static SearchSupplierController instance;
        private readonly SearchSupplierModel model = new SearchSupplierModel();

        public static SearchSupplierController Instance
        {
            get
            {
                if (instance == null)
                    instance = new SearchSupplierController();
                return instance;
            }
        }

        public SearchSupplierModel Model { get { return model; } }

        public void SearchSupplier(string searchvalue, TLevSokFalt field)
        {
            Logistik2ClientI.WaitForNetwork();
            TSearchResult result;
            // Unlike SokArtikel, SokLeverantor takes the accesskey first.
            TLeverantor[] hits = Logistik2ClientI.theServer.SokLeverantor(Logistik2ClientI.setting.Accesskey, searchvalue, field, out result);
            model.SetResult(hits, result);
        }
    }

    /// <summary>
    /// Orders ready for delivery for a dispatcher (getOrdersForDelivery).
    /// </summary>
    public class OrderForDeliveryListController
    {
        private static OrderForDeliveryListController instance;
        private readonly DeliveryOrderListModel model = new DeliveryOrderListModel();

        public static OrderForDeliveryListController Instance
        {
            get
            {
                if (instance == null)
                    instance = new OrderForDeliveryListController();
                return instance;
            }
        }

        /// <summary>
        /// The same list model is returned for the controller's lifetime.
        /// </summary>
        public DeliveryOrderListModel Model { get { return model; } }

        public void GetOrderList(string dispatcher)
        {
            Logistik2ClientI.WaitForNetwork();
            TSearchResult result;
            // The dispatcher text is always matched against the speditor field, never another
            // search field.
            TLogOrderinfo[] hits = Logistik2ClientI.theServer.getOrdersForDelivery(Logistik2ClientI.setting.Accesskey, dispatcher, TSearchOrderForDelivery.speditor, out result);
            model.SetResult(hits, result);
        }
    }
}
