namespace NorriNia.Interfaces
{
    /// <summary>
    /// Interface for usage to render scanner usage inperative. All sub classes to inherit from this class are to implement these methods.
    /// </summary>
    public interface IScannerForm
    {
        /// <summary>
        /// Method to enable scan input
        /// </summary>
        void EnableScanner();

        /// <summary>
        /// Method to disable scan input
        /// </summary>
        void DisableScanner();

        /// <summary>
        /// Scanner has fetched a barcode
        /// </summary>
        /// <param name="sender">Argument sender</param>
        /// <param name="e">Event arguments</param>
        void ScannerRead(object sender, BelnolioScannerArgs e);

    }
}
