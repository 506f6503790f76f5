namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to a profit centre
    /// </summary>
    public class ProfitCentreModel
    {
        /// <summary>
        /// The profit centre code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The profit centre name
        /// </summary>
        public string Name { get; set; }
    }
}
