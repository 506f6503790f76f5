using Se.BELNOLIO.Utils;

namespace Logistik2Client.Interfaces
{
    /// <summary>
    /// A form the want to the enable/disable the Scanner needs to implement this interface.
    /// 
    /// EnableScanner:   This method is called when the form activated and you should
    /// 				 in this method enable the scanner.
    ///  
    /// DisableScanner:  This method is called when the form deactivates and you should
    ///  				 in this method disable the scanner.
    /// 
    /// OnScannerRead:	 This is the event that will be triggered once the barcode 
    ///  				 scanner reads a barcode. It contains the barcode of scanned
    ///  				 object and the sender (which scanner has triggered the event). 
    /// </summary>
    public interface IScannerForm
    {
        /// <summary>
        /// This method is called when the form activated and you should
        /// in this method enable the scanner.
        /// </summary>
        void EnableScanner();

        /// <summary>
        /// This method is called when the form deactivates and you should
        /// in this method disable the scanner.
        /// </summary>
        void DisableScanner();

        /// <summary>
        /// This is the event that will be triggered once the barcode 
        /// scanner reads a barcode. It contains the barcode of scanned
        /// object and the sender (which scanner has triggered the event). 
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args containing all the info that we need (including, the barcode)</param>
        void ScannerRead(object sender, BelnolioScannerArgs e);
    }
}
