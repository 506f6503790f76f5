namespace NorriNia.UserControls
{
    /// <summary>
    /// Error levels for input validation
    /// </summary>
    public enum ErrorLevels
    {
        /// <summary>
        /// Values rise with severity, so the larger of two levels is the worse one.
        /// </summary>
        OK = 0,
        Warning = 1,
        Error = 2
    }
}
