namespace OrderOnlineLib.Models.Registers
{
    /// <summary>
    /// Holds information to a specified text
    /// </summary>
    public class SpeedText
    {
        /// <summary>
        /// The speedtext
        /// </summary>
        public string Text { get; set; }
    }
}
