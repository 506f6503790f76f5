/*
 * Bundles one order with its customer, articles and terms of payment from the BELNOLIO.Adk models
 * so they can be released together. Dispose wraps each part in its own try/catch so that one
 * failure does not stop the others. It collects one message line for each part that failed. After
 * all four attempts it logs the combined message and throws a single Exception.
 */
using System;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using OrderOnlineLib.Controllers;

namespace OrderOnlineLib.Models.Visma
{
    /// <summary>
    /// Holds information for a specific Visma order, customer and if exists a project
    /// </summary>
    public class VismaOrderModel : IDisposable
    {
        public Order OrderModel { get; set; }
        public Article[] OrderArticleModels { get; set; }
        public Customer OrderCustomer { get; set; }
        public TermsOfPayment OrderTermsOfPaymentModel { get; set; }

        public void Dispose()
        {
            bool success = true;
            var tempFailedMessage = string.Empty;

            try
            {
                if (OrderModel != null)
                    OrderModel.Dispose();
            }
            catch
            {
                success = false;
                tempFailedMessage += "Kunde inte disposa orderModel\n";
            }

            try
            {
                if (OrderCustomer != null) 
                    OrderCustomer.Dispose();
            }
            catch
            {
                success = false;
                tempFailedMessage += "Kunde inte disposa OrderCustomer\n";
            }

            try
            {
                // Each element is cast to AdkHelper by the foreach; an element of another type, or
                // a null one, throws, and the remaining articles are skipped.
                if (OrderArticleModels != null)
                    foreach (AdkHelper helper in OrderArticleModels)
                        helper.Dispose();
            }
            catch
            {
                success = false;
                tempFailedMessage += "Kunde inte disposa OrderAricleModels\n";
            }

            try
            {
                if (OrderTermsOfPaymentModel != null)
                    OrderTermsOfPaymentModel.Dispose();
            }
            catch
            {
                success = false;
                tempFailedMessage += "Kunde inte disposa OrderTermsOfPayment\n";
            }

            // Example: if the customer and the terms fail, the message has two lines in disposal
            // order and the thrown exception carries both; the caught exceptions themselves are
            // discarded.
            if (!success)
            {
                LogLog.Instance.ItemError(string.Format("Kunde inte disposa modeller, {0}", tempFailedMessage));
                throw new Exception(string.Format("Kunde inte disposa VismaOrderModel, {0}", tempFailedMessage));
            }

        }
    }
}
