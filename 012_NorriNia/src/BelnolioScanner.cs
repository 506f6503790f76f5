using Microsoft.WindowsCE.Forms;

using datalogic.pdc;

using Symbol.Barcode;


namespace NorriNia
{
    /// <summary>
    /// Handler signature for scanner events; the event data arrives as BelnolioScannerArgs.
    /// </summary>
    public delegate void BelnolioScannerHandler(object sender, BelnolioScannerArgs e);
}
