// Stand-in for the Datalogic scanner API (datalogic.pdc). There is no scanner here: a scan
// reaches the listeners only when a test calls DLScanner.SimulateScan.
using System.Collections.Generic;

namespace datalogic.pdc
{
    public enum DLScannerEvent { SCAN_EVENT_SCAN, SCAN_EVENT_STATUS_CNG, SCAN_EVENT_CMD_REPLY, SCAN_EVENT_ERROR }

    public enum SCAN_Parameters { SCAN_PARAM_DISABLE = 0, SCAN_PARAM_KEYBOARD_EMULATION = 1 }

    public delegate void DLScannerListener(DLScannerEvent scannerEvent, DLScanner sender);

    public class DLScanner
    {
        bool initialized, enabled;

        public event DLScannerListener Listeners;

        /// <summary>The text of the last scan.</summary>
        public string BarcodeDataAsText { get; private set; } = "";

        public void init()
        {
            initialized = true;
            enabled = true;
        }

        public bool isScanEnabled() => initialized && enabled;
        public void scanEnable() => enabled = true;
        public void scanDisable() => enabled = false;

        /// <summary>Stand-in only: delivers <paramref name="text"/> as a scan while scanning is enabled.</summary>
        public void SimulateScan(string text)
        {
            if (!isScanEnabled()) return;
            BarcodeDataAsText = text;
            Listeners?.Invoke(DLScannerEvent.SCAN_EVENT_SCAN, this);
        }
    }

    /// <summary>Scanner settings: setParameter changes a value, update applies the changes.</summary>
    public class DLScannerSetup
    {
        readonly Dictionary<SCAN_Parameters, int> applied = new Dictionary<SCAN_Parameters, int>();
        readonly Dictionary<SCAN_Parameters, int> changed = new Dictionary<SCAN_Parameters, int>();

        public void init() { }

        public int getParameter(SCAN_Parameters parameter) => applied.TryGetValue(parameter, out int v) ? v : 0;

        public void setParameter(SCAN_Parameters parameter, SCAN_Parameters value) => changed[parameter] = (int)value;

        public void update()
        {
            foreach (var c in changed) applied[c.Key] = c.Value;
            changed.Clear();
        }
    }
}
