namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to an article price
    /// </summary>
    public class ArticlePricedata
    {
        /// <summary>
        /// The article
        /// </summary>
        public string ArticleNo { get; set; }

        /// <summary>
        /// Pricelist
        /// </summary>
        public string Pricelist { get; set; }

        /// <summary>
        /// The article price
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// The quantity
        /// </summary>
        public double? Qty { get; set; }
    }
}
