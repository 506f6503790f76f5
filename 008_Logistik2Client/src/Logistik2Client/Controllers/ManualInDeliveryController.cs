using System.Globalization;
using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
    public class ManualInDeliveryController
    {
        /// <summary>
        /// A stock-in model for the article. The price follows the server's
        /// manualdeliveryin_pricemode: UseInPriceOnly gives the calculated in-price and its
        /// freight apart, UseTotal gives in-price, freight and other costs as one price.
        /// </summary>
        public static ModelManInlev CreateModel(TLogArtikel article)
        {
            ModelManInlev model = new ModelManInlev();
            if (article == null)
            {
                return model;
            }
            model.Artnr = article.artnr;
            double price = article.klk_inpris;
            double shipping = article.klk_frakt;
            if (Logistik2ClientI.setting.ManualDeliveryInPriceMode == TManualDeliveryInPriceMode.UseTotal)
            {
                price = article.klk_inpris + article.klk_frakt + article.klk_ovrigt;
                shipping = 0;
            }
            model.DefaultPrice = price.ToString(CultureInfo.CurrentCulture);
            model.Price = model.DefaultPrice;
            model.Shipping = shipping.ToString(CultureInfo.CurrentCulture);
            return model;
        }
    }
}
