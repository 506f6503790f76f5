// Stand-in for the Opticon H1x device SDK. There is no scanner here: BarcodeDataReceived is
// raised only when a test calls ScanBarcode.SimulateScan.
using System;
using System.Text;

namespace H1xSDK
{
    /// <summary>The reader hardware: its registry switch, options and trigger.</summary>
    public class BarcodeDevice : IDisposable
    {
        public enum MaskOptions { TriggerKeysOnly }

        public bool BarcodeReaderEnabled { get; set; }
        public bool KeyboardHook { get; set; }
        public string Options { get; private set; }
        public bool TriggerPressed { get; private set; }

        public void SetOptions(string options, MaskOptions mask) => Options = options;
        public void TriggerPress() => TriggerPressed = true;
        public void TriggerRelease() => TriggerPressed = false;
        public void Dispose() { }
    }

    /// <summary>Receives scans: BarcodeDataReceived tells that ReadBarcodeData has data.</summary>
    public class ScanBarcode : IDisposable
    {
        public delegate void BarcodeDataReceivedEventHandler();

        byte[] data = new byte[0];

        public event BarcodeDataReceivedEventHandler BarcodeDataReceived;

        /// <summary>Copies the last scan into <paramref name="buffer"/>; returns the byte count.</summary>
        public int ReadBarcodeData(byte[] buffer)
        {
            int n = Math.Min(data.Length, buffer.Length);
            Array.Copy(data, buffer, n);
            data = new byte[0];
            return n;
        }

        /// <summary>Stand-in only: a scan of <paramref name="text"/> (ASCII).</summary>
        public void SimulateScan(string text)
        {
            data = Encoding.ASCII.GetBytes(text);
            BarcodeDataReceived?.Invoke();
        }

        public void Dispose() { }
    }
}
