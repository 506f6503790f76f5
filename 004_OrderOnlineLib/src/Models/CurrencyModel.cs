namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to a currency
    /// </summary>
    public class CurrencyModel
    {
        /// <summary>
        /// Constructor Set defaults for decimals
        /// </summary>
        public CurrencyModel()
        {
            // Decimals is a string, so readers must parse it. ExchangeRate and Active stay at 0
            // and false.
            Decimals = "2";
        }

        /// <summary>
        /// The active status if the currency is active or not
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// The default exchange rate to swedish crowns.
        /// </summary>
        public double ExchangeRate { get; set; }

        /// <summary>
        /// The ISO code for currency, for example: SEK, USD, EUR
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Specified how many decimals that is used
        /// </summary>
        public string Decimals { get; set; }

        /// <summary>
        /// A text hint for this currency
        /// </summary>
        public string Text { get; set; }
    }
}
