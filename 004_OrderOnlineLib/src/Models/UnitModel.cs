namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to an measuring unit
    /// </summary>
    public class UnitModel
    {
        /// <summary>
        /// The description text of the unit
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The unit
        /// </summary>
        public string Code { get; set; }
    }
}
