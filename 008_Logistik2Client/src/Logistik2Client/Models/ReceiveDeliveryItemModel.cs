using System;

namespace Logistik2Client.Models
{
    /// <summary>
    /// One booking row being received: the article and the received quantity.
    /// </summary>
    public class ReceiveDeliveryItemModel
    {
        public string BookingNo { get; set; }
        public string Artno { get; set; }
        public string Text { get; set; }
        public string ArticleName2 { get; set; }
        public string ArticleShortName { get; set; }
        public double ExpectedQuantity { get; set; }
        public double Quantity { get; set; }

        /// <summary>
        /// Throws when the received quantity is negative.
        /// </summary>
        public void Validate()
        {
            if (Quantity < 0)
            {
                throw new Exception("Antal kan inte vara negativt");
            }
        }
    }
}
