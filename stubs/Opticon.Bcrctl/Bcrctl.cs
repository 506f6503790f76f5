// Stand-in for the Opticon barcode reader controls (Opticon.Bcrctl). There is no scanner here:
// a decoder raises DataHandler only when a test calls BarcodeDecoder.SimulateScan.
using System;
using System.Text;

namespace Opticon.Bcrctl
{
    /// <summary>The reader's settings.</summary>
    public class BarcodeReader
    {
        public enum DataOutput { SerialCom }
        public enum TriggerKey { TRIG1_ONLY }

        public DataOutput OutputMode { get; set; }
        public bool TriggerKeyEnabled { get; set; }
        public bool PowerOn { get; set; }
        public TriggerKey TriggerKeySetting { get; set; }
    }

    /// <summary>Hands decoded scans to DataHandler.</summary>
    public class BarcodeDecoder
    {
        public class ScanEventArgs : EventArgs
        {
            public ScanEventArgs(byte[] data) { BarcodeData = data; DataLength = (uint)data.Length; }
            public byte[] BarcodeData { get; }
            public uint DataLength { get; }
        }

        public delegate void ScanEventHandler(object sender, ScanEventArgs e);

        public event ScanEventHandler DataHandler;

        /// <summary>Stand-in only: a scan of <paramref name="text"/> (ASCII).</summary>
        public void SimulateScan(string text) => DataHandler?.Invoke(this, new ScanEventArgs(Encoding.ASCII.GetBytes(text)));
    }
}
