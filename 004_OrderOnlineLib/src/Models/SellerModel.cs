namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to a Seller and Referrer
    /// </summary>
    public class SellerModel
    {
        /// <summary>
        /// The databsae code for the seller
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The name of the seller
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Is this a seller or a referer?
        /// </summary>
        public bool IsSeller { get; set; }

        /// <summary>
        /// Is this a referer? otherwise seller
        /// </summary>
        public bool IsReference { get; set; }
    }
}
