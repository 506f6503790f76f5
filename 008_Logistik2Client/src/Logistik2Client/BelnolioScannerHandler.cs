namespace Logistik2Client
{
    /// <summary>
    /// Receives the scans that Logistik2ClientI.OnScan passes on.
    /// </summary>
    public delegate void BelnolioScannerHandler(object sender, BelnolioScannerArgs e);
}
