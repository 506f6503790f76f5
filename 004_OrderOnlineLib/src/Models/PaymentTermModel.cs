namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to a payment term
    /// </summary>
    public class PaymentTermModel
    {
        /// <summary>
        /// The text to be displayed to the user
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The code
        /// </summary>
        public string Code { get; set; }
    }
}
