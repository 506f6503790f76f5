using System;
using Logistik2Client.Interfaces;

namespace Logistik2Client.Barcodes.Scanners
{
    /// <summary>
    /// Implementations are disposable, so callers dispose a scanner when they are done with it,
    /// whether or not Init succeeded.
    /// </summary>
    public interface IScannerInit : IDisposable
    {
        /// <summary>
        /// Initialization of scanner.
        /// </summary>
        bool Init();

        /// <summary>
        /// Signals when a scanner has been correctly initialized.
        /// </summary>
        bool IsConnected();
    }
}
