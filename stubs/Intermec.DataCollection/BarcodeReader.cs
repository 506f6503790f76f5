// Stand-in for the Intermec data collection API. There is no scanner here: BarcodeRead is
// raised only when a test calls BarcodeReader.SimulateScan.
using System;

namespace Intermec.DataCollection
{
    public class BarcodeReadEventArgs : EventArgs
    {
        public BarcodeReadEventArgs(string data) { strDataBuffer = data; }
        public string strDataBuffer;
    }

    public delegate void BarcodeReadEventHandler(object sender, BarcodeReadEventArgs bre);

    public class BarcodeReader : IDisposable
    {
        bool threaded;

        public event BarcodeReadEventHandler BarcodeRead;

        public bool ScannerEnable { get; set; } = true;

        /// <summary>Turns continuous reading (one BarcodeRead per scan) on or off.</summary>
        public void ThreadedRead(bool on) => threaded = on;

        /// <summary>Stand-in only: a scan of <paramref name="text"/> while reading is on.</summary>
        public void SimulateScan(string text)
        {
            if (threaded && ScannerEnable) BarcodeRead?.Invoke(this, new BarcodeReadEventArgs(text));
        }

        public void Dispose() => threaded = false;
    }
}
