namespace Logistik2Client.Barcodes.Scanners
{
    /// <summary>
    /// The scanner of Handheld's devices. Its scans arrive as key input, so the class only
    /// switches the scanner on. This platform has no Handheld scanner interface: Init finds no
    /// scanner and IsConnected stays false.
    /// </summary>
    public class Handheld : IScannerInit
    {
        private bool connected;

        public bool Init()
        {
            connected = false;
            return connected;
        }

        public bool IsConnected()
        {
            return connected;
        }

        public void Dispose()
        {
            connected = false;
        }
    }
}
