using System;
using System.ComponentModel;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using datalogic.pdc;

namespace NorriNia
{
    /// <summary>
    /// Scanner set-up and the helpers the forms share: licence check, network wait, combo
    /// selection and decimal input. One instance, FrmMain.cf, carries the scanner event.
    /// </summary>
    public class CommonFunctions
    {
        private static Symbol.Barcode.Reader symbolReader;
        private static Symbol.Barcode.ReaderData symbolReaderData;
        private static DLScanner dataLogicScanner;
        private static bool isSymbolScannerConnected;
        private static bool isDLScannerConnected;

        /// <summary>
        /// Raised for each scanned barcode, whichever scanner read it.
        /// </summary>
        public event BelnolioScannerHandler ScannerHandler;

        /// <summary>
        /// Starts every scanner the device may have; the ones that are missing are skipped.
        /// </summary>
        public CommonFunctions(FrmMain parent)
        {
            try
            {
                symbolReader = new Symbol.Barcode.Reader();
                symbolReaderData = new Symbol.Barcode.ReaderData(Symbol.Barcode.ReaderDataTypes.Text, Symbol.Barcode.ReaderDataLengths.MaximumLabel);
                symbolReader.Actions.Enable();
                symbolReader.ReadNotify += new EventHandler(SymbolReader_ReadNotify);
                isSymbolScannerConnected = true;
            }
            catch
            {
                isSymbolScannerConnected = false;
            }

            try
            {
                dataLogicScanner = new DLScanner();
                dataLogicScanner.Listeners += new DLScannerListener(DataLogicScanner_notify);
                dataLogicScanner.init();
                isDLScannerConnected = dataLogicScanner.isScanEnabled();
            }
            catch
            {
                isDLScannerConnected = false;
            }

            try
            {
                parent.opticonh22reader.OutputMode = Opticon.Bcrctl.BarcodeReader.DataOutput.SerialCom;
                parent.opticonh22reader.TriggerKeyEnabled = true;
                parent.opticonh22reader.PowerOn = true;
                parent.opticonh22decoder.DataHandler += new Opticon.Bcrctl.BarcodeDecoder.ScanEventHandler(Opticon_DataHandler);
            }
            catch
            {
            }
        }

        protected virtual void OnScan(BelnolioScannerArgs e)
        {
            if (ScannerHandler != null)
                ScannerHandler(this, e);
        }

        private void SymbolReader_ReadNotify(object sender, EventArgs e)
        {
            Symbol.Barcode.ReaderData d = symbolReader.GetNextReaderData();
            if (d != null && d.Result == Symbol.Results.SUCCESS)
            {
                OnScan(new BelnolioScannerArgs(d.Text));
                StartSymbolRead();
            }
        }

        private void DataLogicScanner_notify(DLScannerEvent scannerEvent, DLScanner sender)
        {
            if (scannerEvent == DLScannerEvent.SCAN_EVENT_SCAN)
                OnScan(new BelnolioScannerArgs(sender.BarcodeDataAsText));
        }

        private void Opticon_DataHandler(object sender, Opticon.Bcrctl.BarcodeDecoder.ScanEventArgs e)
        {
            string bc = System.Text.Encoding.ASCII.GetString(e.BarcodeData, 0, (int)e.DataLength);
            if (bc.EndsWith("\n"))
                bc = bc.Remove(bc.Length - 1, 1);
            OnScan(new BelnolioScannerArgs(bc));
        }

        private static void StartSymbolRead()
        {
            if (symbolReader != null && symbolReaderData != null && !symbolReaderData.IsPending)
                symbolReader.Actions.Read(symbolReaderData);
        }

        /// <summary>
        /// A scanning form became active: arm the scanners.
        /// </summary>
        public static void Form_Activated(object sender, EventArgs e)
        {
            if (isSymbolScannerConnected)
                StartSymbolRead();
            if (isDLScannerConnected)
                dataLogicScanner.scanEnable();
        }

        public static void Form_Deactivate(object sender, EventArgs e)
        {
            if (isSymbolScannerConnected)
                symbolReader.Actions.Flush();
            if (isDLScannerConnected)
                dataLogicScanner.scanDisable();
        }

        /// <summary>
        /// Scan trigger keys are handled by the scanner drivers; nothing to do on these devices.
        /// </summary>
        public static void BCR_KeyDown(object sender, KeyEventArgs e)
        {
        }

        public static void BCR_KeyUp(object sender, KeyEventArgs e)
        {
        }

        public static void DisposeStaticMembers()
        {
            if (symbolReader != null)
            {
                symbolReader.Dispose();
                symbolReader = null;
            }
            if (symbolReaderData != null)
            {
                symbolReaderData.Dispose();
                symbolReaderData = null;
            }
            dataLogicScanner = null;
            isSymbolScannerConnected = false;
            isDLScannerConnected = false;
        }

        /// <summary>
        /// Asks the server whether this device (by its device id) holds a licence. A refusal is
        /// told to the user here and returns false.
        /// </summary>
        public static bool CheckLicense(IMassService server)
        {
            waitForNetwork();
            string guid = new DeviceID.DeviceID().ToString();
            if (server.KollaLicens(guid))
                return true;

            MessageBox.Show("Enheten saknar giltig licens.\nKontakta administratören.", "Licens");
            return false;
        }

        /// <summary>
        /// Waits (at most 30 s) until a network interface is up, as a handheld may have to wake
        /// its radio first.
        /// </summary>
        public static void waitForNetwork()
        {
            for (int i = 0; i < 30; i++)
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus == OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        return;
                }
                Application.DoEvents();
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Selects the item whose value (ValueMember) is <paramref name="code"/>; none if no item has it.
        /// </summary>
        public static void SetSelValByCode(ComboBox cb, string code)
        {
            cb.SelectedIndex = IndexOf(cb, code, true);
        }

        /// <summary>
        /// Selects the item whose shown text is <paramref name="value"/>; none if no item shows it.
        /// </summary>
        public static void SetSelByValue(ComboBox cb, string value)
        {
            cb.SelectedIndex = IndexOf(cb, value, false);
        }

        /// <summary>
        /// Index of the item showing <paramref name="value"/>, or <paramref name="notFound"/>.
        /// </summary>
        public static int GetIndexOfValue(ComboBox cb, string value, int notFound)
        {
            int i = IndexOf(cb, value, false);
            return i == -1 ? notFound : i;
        }

        private static int IndexOf(ComboBox cb, string text, bool byValueMember)
        {
            if (text == null)
                return -1;
            for (int i = 0; i < cb.Items.Count; i++)
            {
                object item = cb.Items[i];
                string s;
                if (byValueMember && !string.IsNullOrEmpty(cb.ValueMember))
                {
                    PropertyDescriptor p = TypeDescriptor.GetProperties(item)[cb.ValueMember];
                    object v = p == null ? null : p.GetValue(item);
                    s = v == null ? null : v.ToString();
                }
                else
                {
                    s = cb.GetItemText(item);
                }
                if (text.Equals(s, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Writes the number in the box with this device's decimal separator, whether the user
        /// typed a point or a comma.
        /// </summary>
        public static void setCorrectDecimalSeparator(TextBox tb)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            tb.Text = tb.Text.Replace(".", sep).Replace(",", sep);
        }
    }
}
