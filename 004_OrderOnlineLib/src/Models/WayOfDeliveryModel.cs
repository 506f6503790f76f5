namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to a way of delivery
    /// </summary>
    public class WayOfDeliveryModel
    {
        /// <summary>
        /// The text to be displayed to the user
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The way of delivery
        /// </summary>
        public string Code { get; set; }
    }
}
