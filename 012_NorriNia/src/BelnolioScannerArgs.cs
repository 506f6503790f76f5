using System;

namespace NorriNia
{
    /// <summary>
    /// One scanned barcode, as the scanner's handler decoded it.
    /// </summary>
    public class BelnolioScannerArgs : EventArgs
    {
        private readonly string barcodedata;

        public BelnolioScannerArgs(string barcode)
        {
            barcodedata = barcode;
        }

        public string BarcodeData
        {
            get { return barcodedata; }
        }
    }
}
