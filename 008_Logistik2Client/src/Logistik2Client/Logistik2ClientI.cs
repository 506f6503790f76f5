/*
 * Detects and drives whichever barcode scanner SDKs the handheld supports (a generic handheld
 * wrapper, Intermec, Symbol, Datalogic and three Opticon variants) and converges every decoded
 * read into one BelnolioScannerArgs raised through the instance ScannerHandler event via OnScan.
 * Form_Activated and Form_Deactivate switch the connected readers on and off as forms gain and
 * lose focus, using flags set during InitScanners, and CleanScanners releases the Opticon,
 * Intermec and handheld devices. The class also holds shared application state: settings, order
 * fields, lazily built barcode parsers and reusable dialogs. It also provides a kolli prompt and
 * two network checks, one polling a server over HTTP and one driving a waiting form.
 */
#region Using directives

using System.Collections.Generic;

using System;
using System.Windows.Forms;
using datalogic.pdc;
using Logistik2Client.Barcodes.Scanners;

#endregion

namespace Logistik2Client
{
    /// <summary>
    /// Mixes static shared state with one instance role: the scanner callbacks are instance methods
    /// that call OnScan on the object InitScanners ran on, so ScannerHandler subscribers must
    /// attach to that same instance.
    /// </summary>
    public class Logistik2ClientI
    {
        #region Fields

        /// <summary>
        /// Must be assigned before BarcodeParserDelimited, GetKolliFromDialog or IsConnected2 run,
        /// since each reads it without a null check.
        /// </summary>
        public static Settings setting;        

        /// <summary>
        /// Set to null by CleanScanners as part of shutdown.
        /// </summary>
        public static ILogistik_SPCS_Server theServer = null;

        /// <summary>
        /// Captured in InitIntermecScanner right after threaded reading starts, and written back to
        /// ScannerEnable in FinalizeIntermecScanner before disposal.
        /// </summary>
        static bool intermecInitialState = false; //What was the state before we started init

        #region Render Scanner

        private static DLScanner dataLogicScannerDevice;        

        /// <summary>
        /// These three flags decide which readers Form_Activated and Form_Deactivate touch; each is
        /// set only by its own Init method.
        /// </summary>
        private static bool isDLScannerConnected = false;
        private static bool isIntermecScannerConnected = false;
        private static bool isSymbolScannerConnected = false;

        #region SYMBOL

        /// <summary>
        /// Symbol reader state is static so the static StartRead/StopRead and the activation
        /// handlers can reach it; SymbolScannerEnabled must be true or StartRead does nothing.
        /// </summary>
        public static Symbol.Barcode.Reader SymbolReader = null;
        public static Symbol.Barcode.ReaderData SymbolReaderData = null;
        public static EventHandler SymbolEventHandler = null;
        public static bool SymbolScannerEnabled = false;

        #endregion

        public static Intermec.DataCollection.BarcodeReader intermecBarcodeReader;

        /// <summary>
        /// Created by InitHandHeldScanner even if its Init fails, so later code only tests it for
        /// null.
        /// </summary>
        public static Handheld hhscannerdevice = null;

        #region Opticon

        // Must be declared static and on the same thread as the BCR related fields/params
        private static H1xSDK.BarcodeDevice barcodeDevice = null;
        private static H1xSDK.ScanBarcode scanBarcode = null;
        /// <summary>
        /// Fixed 4096-byte buffer that ScanBarcode_BarcodeDataReceived fills and decodes;
        /// FinalizeOpticonScanner sets it to null.
        /// </summary>
        private static byte[] barcodeBuffer = new byte[4096];

        #endregion

        #endregion

        public static string MessageScanner;        

        public static TLogArtikel InvArtikel;

        public static TLogOrder Orderhuvud;

        public static DateTime OrderShipDate;

        public static string Ordernr;
        public static int Orderrad;

        public static bool ArtPlockOK;

        /// <summary>
        /// When Persistent, GetKolliFromDialog asks for confirmation before accepting a zero
        /// quantity or a cancelled dialog.
        /// </summary>
        public static Settings.AFormBehaviour KolliDialogBehaviour;

        /// <summary>
        /// Backing fields for the lazily created parser properties below; each is built on first
        /// access and then reused.
        /// </summary>
        private static Se.BELNOLIO.Utils.AiParser _barcodeParserAI;
        private static Se.BELNOLIO.Utils.EANParser _barocdeParserEAN;
        private static Se.BELNOLIO.Utils.DelimitedParser _barcodeParserDelimited;

        #region Global Forms

        /// <summary>
        /// Cached dialog instances behind the Form Instances properties; CleanGlobalForms disposes
        /// only formgenericinfo.
        /// </summary>
        private static Dialogs.FormGenericArtikelInformation formgenericinfo = null;
        private static Dialogs.DialogOrderTransForm formViewOrderTrans = null;
        private static Dialogs.DialogKolliFrm formKolli = null;

        #endregion

        #endregion

        #region Statics

        /// <summary>
        /// Binds PlaySound in coredll, the Windows CE system library, so it resolves only on that
        /// platform.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "PlaySound")]
        public extern static int PlaySound(string szSound, IntPtr hModule, int flags);
        public enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined id */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004  /* name is resource name or atom */
        }

        /// <summary>
        /// Passes only SND_FILENAME, so SND_ASYNC is not set and the call waits until the sound
        /// finishes; any exception, including a failed native binding, is swallowed so a missing
        /// sound never stops a scan flow.
        /// </summary>
        public static void Beep()
        {
            try
            {
                PlaySound("\\Windows\\Alarm1", IntPtr.Zero, (int)PlaySoundFlags.SND_FILENAME);
            }
            catch { }
        }

        #endregion Statics

        /// <summary>
        /// Values after Off are implicit: Basic is 1, FromTransactions 2 and Advanced 3.
        /// </summary>
        public enum KolliMode
        {
            Undefined = -1,
            Off = 0,
            Basic,
            FromTransactions,
            Advanced
        }

        /// <summary>
        /// Each finalizer runs in its own try so one device that throws on disposal does not
        /// prevent releasing the next.
        /// </summary>
        public static void CleanScanners()
        {
            try
            {
                FinalizeOpticonScanner();
            }
            catch
            {
            }

            try
            {
                FinalizeIntermecScanner();
            }
            catch { }

            try
            { 
                FinalizeHandHeldScanner(); 
            } 
            catch { }

            theServer = null;
        }

        /// <summary>
        /// Disposes the device but keeps the reference, so hhscannerdevice stays non-null
        /// afterwards.
        /// </summary>
        private static void FinalizeHandHeldScanner()
        {
            try
            {
                if (hhscannerdevice != null)
                {
                    hhscannerdevice.Dispose();
                }
            }
            catch (Exception x)
            {
            }
        }

        /// <summary>
        /// Nulling barcodeDevice also turns BCR_KeyDown and BCR_KeyUp into no-ops, since both test
        /// it before calling the trigger.
        /// </summary>
        private static void FinalizeOpticonScanner()
        {
            barcodeBuffer = null;

            if (barcodeDevice != null)
                barcodeDevice.Dispose();
            barcodeDevice = null;

            if (scanBarcode != null)
                scanBarcode.Dispose();
            scanBarcode = null;
        }

        /// <summary>
        /// The enable state is restored before Dispose so the reader is left as it was found when
        /// the app started.
        /// </summary>
        private static void FinalizeIntermecScanner()
        {
            if (intermecBarcodeReader != null)
            {
                intermecBarcodeReader.ScannerEnable = intermecInitialState;
                intermecBarcodeReader.Dispose();
            }
        }

        public static void CleanGlobalForms()
        {
            if (formgenericinfo!=null)
            {
                formgenericinfo.Dispose();
            }
        }

        /// <summary>
        /// Tries every SDK in turn on the same device; each init except the Opticon H22/H21 setup
        /// catches its own failures, so an absent SDK leaves its flag false and the next init still
        /// runs.
        /// </summary>
        public void InitScanners(Logistik2Client.FrmMain parent)
        {
            InitHandHeldScanner();
            InitIntermecScanner();
            InitSymbolScanner();
            InitDLScanner();
            InitOpticonScanner(parent);
        }        

        /// <summary>
        /// Any exception from construction or Init is ignored, so hhscannerdevice may hold an
        /// uninitialised object.
        /// </summary>
        private void InitHandHeldScanner()
        {
            try
            {
                hhscannerdevice = new Handheld();
                hhscannerdevice.Init();
            }
            catch (Exception x)
            {                
            }

        }

        /// <summary>
        /// Acts only when the platform name starts with OPTICON. Platform info is upper-cased and
        /// matched exactly: OPTICON_H22 and H-21 use the FrmMain reader components, and any other
        /// Opticon model falls back to the H1xSDK path.
        /// </summary>
        private void InitOpticonScanner(Logistik2Client.FrmMain parent)
        {
            string platform = DeviceInfoMiner.GetPlatformName().ToUpper();

            if (platform.StartsWith("OPTICON"))
            {
                string platformInfo = DeviceInfoMiner.GetPlaformInfo();

                if (platformInfo.ToUpper().Equals("OPTICON_H22"))
                {
                    // Nu kör vi H22 men fungerar nog samma för alla typer                    
                    InitOpticonH22(parent);
                    return;
                    
                }
                if (platformInfo.ToUpper().Equals("H-21"))
                {
                    InitOpticonH21(parent);
                    return;
                }

                try
                { 
                    InitOpticonScannerOld();
                }
                catch (Exception x)
                { 
                }
            }
        }

        /// <summary>
        /// Subscribes Bcr_BarcodeRead before ThreadedRead(true) so reads arriving once threading
        /// starts are not lost; on any exception the message is logged to
        /// InitializeAppEventController and false returned, leaving isIntermecScannerConnected
        /// false only if the failure came before it was set.
        /// </summary>
        private bool InitIntermecScanner()
        {
            try
            {
                intermecBarcodeReader = new Intermec.DataCollection.BarcodeReader();
                intermecBarcodeReader.BarcodeRead += new Intermec.DataCollection.BarcodeReadEventHandler(Bcr_BarcodeRead);
                intermecBarcodeReader.ThreadedRead(true);
                isIntermecScannerConnected = true;

                // Save the initial state off and restore on close
                intermecInitialState = intermecBarcodeReader.ScannerEnable;

                return true;
            }
            catch (Exception x)
            {                
                Logistik2Client.Controllers.InitializeAppEventController.Instance.AddEvent(x.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the H1xSDK device and scan objects, forces the reader on in the registry if
        /// disabled, limits it to trigger keys, and routes data through BarcodeDataReceived instead
        /// of keyboard input.
        /// </summary>
        private bool InitOpticonScannerOld() 
        {
            try
            {
                barcodeDevice = new H1xSDK.BarcodeDevice();
                scanBarcode = new H1xSDK.ScanBarcode();
                if (!barcodeDevice.BarcodeReaderEnabled)
                {
                    // Make sure the barcode reader is enabled in the registry for the device
                    barcodeDevice.BarcodeReaderEnabled = true;
                }
                // Set COM options and register softkeys (shortcut do not work anymore)
                barcodeDevice.SetOptions("RZ", H1xSDK.BarcodeDevice.MaskOptions.TriggerKeysOnly);
                barcodeDevice.KeyboardHook = false;

                // Register the callback for the dataready event and set the dataready event in the form
                scanBarcode.BarcodeDataReceived += new H1xSDK.ScanBarcode.BarcodeDataReceivedEventHandler(this.ScanBarcode_BarcodeDataReceived);
                return true;

            }
            catch (Exception )
            {
                // Only barcodeDevice is cleared here, which disables the trigger key handlers;
                // scanBarcode keeps whatever was created.
                barcodeDevice = null;
                return false;
            }

        }

        /// <summary>
        /// Uses the reader and decoder components owned by the parent form, so the form must be
        /// constructed first; data goes to the serial output mode and arrives through
        /// decoder_DataHandler.
        /// </summary>
        private void InitOpticonH22(Logistik2Client.FrmMain parent)
        {
            parent.opticonh22reader.OutputMode = Opticon.Bcrctl.BarcodeReader.DataOutput.SerialCom;
            parent.opticonh22reader.TriggerKeyEnabled = true;
            parent.opticonh22reader.PowerOn = true;
            parent.opticonh22decoder.DataHandler += new Opticon.Bcrctl.BarcodeDecoder.ScanEventHandler(decoder_DataHandler);
        }

        /// <summary>
        /// Same setup as the H22 path on the same opticonh22reader component, plus restricting the
        /// trigger to TRIG1_ONLY.
        /// </summary>
        private void InitOpticonH21(Logistik2Client.FrmMain parent)
        {
            parent.opticonh22reader.OutputMode = Opticon.Bcrctl.BarcodeReader.DataOutput.SerialCom;
            parent.opticonh22reader.TriggerKeyEnabled = true;
            parent.opticonh22reader.PowerOn = true;

            //Set trigger to TRIG1_ONLY
            parent.opticonh22reader.TriggerKeySetting = Opticon.Bcrctl.BarcodeReader.TriggerKey.TRIG1_ONLY;

            parent.opticonh22decoder.DataHandler += new Opticon.Bcrctl.BarcodeDecoder.ScanEventHandler(decoder_DataHandler);
        }

        /// <summary>
        /// Decodes the first DataLength bytes as ASCII and drops a single trailing newline, e.g.
        /// "12345\n" becomes "12345"; with "12345\r\n" only the "\n" is removed.
        /// </summary>
        private void decoder_DataHandler(object sender, Opticon.Bcrctl.BarcodeDecoder.ScanEventArgs e)
        {
            System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
            String bc = ae.GetString(e.BarcodeData, 0, (int)e.DataLength);

            //Remove trailing newline character if scanner adds it.
            if (bc.EndsWith("\n"))
            {
                bc = bc.Remove(bc.Length - 1, 1);
            }

            BelnolioScannerArgs args = new BelnolioScannerArgs(bc);
            OnScan(args);
        }

        #region Trigger

        /// <summary>
        /// Releases the H1xSDK trigger on Enter or key code 244; marking the event handled stops
        /// the key reaching the focused control.
        /// </summary>
        public static void BCR_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (barcodeDevice != null)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Enter:
                    case (System.Windows.Forms.Keys)244:
                        barcodeDevice.TriggerRelease();
                        e.Handled = true;
                        break;
                }
            }

        }

        /// <summary>
        /// Pairs with BCR_KeyUp: pressing Enter or key code 244 starts a scan, and only while the
        /// H1xSDK device exists.
        /// </summary>
        public static void BCR_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (barcodeDevice != null)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Enter:
                    case (System.Windows.Forms.Keys)244:
                        barcodeDevice.TriggerPress();
                        e.Handled = true;
                        break;
                }
            }
        }

        #region Barcode Handling

        /// <summary>
        /// Reads the pending data into the shared buffer and decodes exactly the returned byte
        /// count, so leftover bytes from a longer earlier barcode are ignored.
        /// </summary>
        public void ScanBarcode_BarcodeDataReceived()
        {
            int Amount = scanBarcode.ReadBarcodeData(barcodeBuffer);

            System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
            String bc = ae.GetString(barcodeBuffer, 0, Amount);
            BelnolioScannerArgs args = new BelnolioScannerArgs(bc);
            OnScan(args);
        }

        #endregion

        #endregion

        #region Barcode Parsers

        /// <summary>
        /// Created on first access and reused for the rest of the process.
        /// </summary>
        public static Se.BELNOLIO.Utils.EANParser BarcodeParserEAN
        {
            get
            {
                if (_barocdeParserEAN == null)
                {
                    _barocdeParserEAN = new Se.BELNOLIO.Utils.EANParser();
                }
                return _barocdeParserEAN;
            }
        }

        public static Se.BELNOLIO.Utils.AiParser BarcodeParserAI
        {
            get
            {
                if (_barcodeParserAI == null)
                {
                    _barcodeParserAI = new Se.BELNOLIO.Utils.AiParser();
                    // Init runs once, at creation, before the parser is handed out.
                    _barcodeParserAI.Init();
                }
                return _barcodeParserAI;
            }
        }

        /// <summary>
        /// Built once from setting.ScannerDelimitedCodes on first access; later changes to those
        /// settings are not seen because the cached parser is returned from then on.
        /// </summary>
        public static Se.BELNOLIO.Utils.DelimitedParser BarcodeParserDelimited
        {
            get
            {
                if (_barcodeParserDelimited == null)
                {
                    _barcodeParserDelimited = new Se.BELNOLIO.Utils.DelimitedParser();

                    Se.BELNOLIO.Utils.DelimitedParserInstance di;
                    // Each mapping becomes one parser instance carrying its separator, name, field
                    // limit and the field positions for article number, barcode, batch,
                    // best-before date and serial number.
                    foreach (TDelimitedBarcodeMapping mapping in setting.ScannerDelimitedCodes)
                    {
                        di = new Se.BELNOLIO.Utils.DelimitedParserInstance();
                        di.Delimitor = mapping.Separator;
                        di.Name = mapping.MapName;
                        di.MaxFields = mapping.MaxFields;
                        di.Add(Se.BELNOLIO.Utils.FieldMap.ArticleNo, mapping.ArtnoField);
                        di.Add(Se.BELNOLIO.Utils.FieldMap.Barcode, mapping.BarcodeField);
                        di.Add(Se.BELNOLIO.Utils.FieldMap.BatchNo, mapping.BatchNoField);
                        di.Add(Se.BELNOLIO.Utils.FieldMap.BestBeforeDate, mapping.BestBeforeDateField);
                        di.Add(Se.BELNOLIO.Utils.FieldMap.SerialNo, mapping.SerialNoField);

                        _barcodeParserDelimited.Add(di);
                    }

                }
                return _barcodeParserDelimited;
            }
        }

        #endregion

        #region Form Instances

        /// <summary>
        /// Each dialog property creates its form on first use and returns the same instance
        /// afterwards, so state left in a form carries over to the next caller.
        /// </summary>
        public static Dialogs.FormGenericArtikelInformation FormGenericArtInfo
        {
            get
            {
                if (formgenericinfo == null)
                {
                    formgenericinfo=new Logistik2Client.Dialogs.FormGenericArtikelInformation();
                }
                return formgenericinfo;
            }
        }

        public static Dialogs.DialogOrderTransForm FormViewOrderTrans
        {
            get
            {
                if (formViewOrderTrans == null)
                {
                    formViewOrderTrans = new Logistik2Client.Dialogs.DialogOrderTransForm();

                }
                return formViewOrderTrans;
            }
        }

        public static Dialogs.DialogKolliFrm FormKolli
        {
            get
            {
                if (formKolli == null)
                {
                    formKolli = new Logistik2Client.Dialogs.DialogKolliFrm();
                }
                return formKolli;
            }
        }

        /// <summary>
        /// Starts from the configured kolli defaults, optionally overwrites weight and volume with
        /// order totals, then shows the dialog or skips it. Returns the edited kolli on OK; null on
        /// cancel unless the Persistent behaviour makes the user confirm, where choosing Cancel
        /// restarts the whole method recursively.
        /// </summary>
        public static Models.KolliModel GetKolliFromDialog()
        {
            Models.KolliModel KolliData = null;
            Models.KolliModel UsedKolliData = Models.KolliModel.CreateNew(setting.KolliDefaultValues);

            decimal summarizeWeigth;

            switch (setting.SummarizeKolliWeightMode)
            {
                case TSummarizeKolliWeightMode.AlwaysByArticleWeight:
                    summarizeWeigth = Logistik2Client.Controllers.OrderController.SummarizeWeight();
                    // The order sum is passed through its string form into GetCorrectDecimal, so
                    // the stored weight follows that helper's formatting rules.
                    UsedKolliData.GrossWeight = Gui.Helpers.FormatHelper.GetCorrectDecimal(summarizeWeigth.ToString());
                    break;
            }

            decimal summarizeVolume;

            switch (setting.SummarizeKolliVolumeMode)
            {
                case TSummarizeKolliVolumeMode.AlwaysByArticleVolume:
                    summarizeVolume = Logistik2Client.Controllers.OrderController.SummarizeVolume();
                    UsedKolliData.GrossVolume = Gui.Helpers.FormatHelper.GetCorrectDecimal(summarizeVolume.ToString());
                    break;
            }

            // Overwrites whatever the reused dialog held from a previous call.
            FormKolli.Kolli = UsedKolliData;

            System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.Cancel;
            // With hidekollidialog set the defaults, including any summed weight and volume, are
            // accepted as if OK were pressed.
            if (setting.KolliDefaultValues.hidekollidialog)
            {
                res = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                FormKolli.ResetFocus();
                res = FormKolli.ShowDialog();
            }

            if (System.Windows.Forms.DialogResult.OK == res)
            {
                KolliData = FormKolli.Kolli;
                // A zero quantity under Persistent behaviour asks for confirmation; Cancel there
                // reopens the dialog through recursion and its result replaces KolliData.
                if (KolliData.Quantity == 0 && KolliDialogBehaviour == Settings.AFormBehaviour.Persistent)
                    if (System.Windows.Forms.DialogResult.Cancel ==
                        System.Windows.Forms.MessageBox.Show("Ingen kollidata har matats in, OK?", "Ingen kolliinformation",
                                                              System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                              System.Windows.Forms.MessageBoxIcon.Question,
                                                              System.Windows.Forms.MessageBoxDefaultButton.Button1))
                        KolliData = GetKolliFromDialog();
            }
            else
            {
                // Under non-Persistent behaviour a cancelled dialog falls through and null is
                // returned without asking.
                if (KolliDialogBehaviour == Settings.AFormBehaviour.Persistent)
                    if (System.Windows.Forms.DialogResult.Cancel == System.Windows.Forms.MessageBox.Show("Ingen kolliinformation angiven, OK?", "Ingen kolliinformation", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))
                        KolliData = GetKolliFromDialog();
            }
            // Null whenever the dialog was not accepted and the user confirmed the empty result or
            // no confirmation was required.
            return KolliData;
        }

        #endregion

        #region Intermec/Datalogic

        #region SymbolScanner

        /// <summary>
        /// Returns false without changes if a reader already exists. Creates the reader and a text
        /// buffer of maximum label length, builds the read handler without attaching it (StartRead
        /// does that), silences the success beep and sets a success wave file.
        /// </summary>
        private bool InitSymbolScanner()
        {
            if (SymbolReader != null)
                return false;

            try
            {
                SymbolReader = new Symbol.Barcode.Reader();
                SymbolReaderData = new Symbol.Barcode.ReaderData(Symbol.Barcode.ReaderDataTypes.Text, Symbol.Barcode.ReaderDataLengths.MaximumLabel);

                SymbolEventHandler = new EventHandler(this.SymbolReader_ReadNotify);

                // Enable the Actions class instance to translate client mode scanner
                // commands such as Read and Flush into imager-specific commands
                SymbolReader.Actions.Enable();

                // Disable the success feedback beep
                SymbolReader.Parameters.Feedback.Success.BeepTime = 0;

                // Assign a custom success sound file and associate a successful read 
                // with the Wave device
                SymbolReader.Parameters.Feedback.Success.WaveFile = "\\windows\\alarm3.wav";

                isSymbolScannerConnected = true;
                return true;
            }
            catch
            {
                isSymbolScannerConnected = false;
                return false;
            }
        }

        #endregion

        #region SymbolScanner

        /// <summary>
        /// Disables Actions before disposing the reader, then releases the data buffer; both
        /// references are nulled so a later InitSymbolScanner can create them again.
        /// </summary>
        private void TermReader()
        {
            if (SymbolReader != null)
            {
                SymbolReader.Actions.Disable();
                SymbolReader.Dispose();
                SymbolReader = null;
            }

            if (SymbolReaderData != null)
            {
                SymbolReaderData.Dispose();
                SymbolReaderData = null;
            }
        }

        /// <summary>
        /// Only clears the flag; StartRead checks it, so this blocks new read cycles without
        /// touching the device.
        /// </summary>
        private static void DisableReader()
        {
            SymbolScannerEnabled = false;
        }

        private static void EnableReader()
        {
            SymbolScannerEnabled = true;
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription, since this runs
        /// both from Form_Activated and after each successful read.
        /// </summary>
        private static void StartRead()
        {
            // Check that we have a valid reader, live data buffer and the scanner is enabled
            if (SymbolReader != null && SymbolReaderData != null && SymbolScannerEnabled)
            {
                // Register for the read notify event
                SymbolReader.ReadNotify -= SymbolEventHandler;
                SymbolReader.ReadNotify += SymbolEventHandler;

                // Purge any old data and issue a trigger pull read cycle to the Reader
                SymbolReader.Actions.Read(SymbolReaderData);
            }
        }

        /// <summary>
        /// Unsubscribes first so a flushed, cancelled read cycle does not reach
        /// SymbolReader_ReadNotify.
        /// </summary>
        private static void StopRead()
        {
            if (SymbolReader != null)
            {
                // Deregister the read notify event
                SymbolReader.ReadNotify -= SymbolEventHandler;

                // Purge any data in the buffer and send a flush to the
                // scanner to cancel the read cycle
                SymbolReader.Actions.Flush();
            }
        }
        #endregion

        #region SymbolScanner

        /// <summary>
        /// On success the text is raised through OnScan and StartRead immediately arms the next
        /// read cycle. On any other result a message box is shown and no new read is issued, so
        /// scanning resumes only on the next StartRead, for example from Form_Activated.
        /// </summary>
        private void SymbolReader_ReadNotify(object sender, EventArgs e)
        {
            // Retrieve the ReaderData object from the device
            Symbol.Barcode.ReaderData d = SymbolReader.GetNextReaderData();

            //Check the read result
            if (d.Result == Symbol.Results.SUCCESS)
            {
                BelnolioScannerArgs args = new BelnolioScannerArgs(d.Text);

                OnScan(args);
                
                StartRead();
            }
            else
            {
                MessageBox.Show("Result was error: " + d.Result.ToString());
            }
        }
        #endregion

        #region SymbolScanner

        // Enable and disable the reader (and start/stop reads) as the form is activated/deactivated (must occur in the main thread)
        public static void Form_Activated(object sender, EventArgs e)
        {
            // IsPending guards against issuing a second read while a cycle is still outstanding.
            if (isSymbolScannerConnected)
            {
                EnableReader();
                if (!SymbolReaderData.IsPending)
                {
                    StartRead();
                }
            }

            if (isDLScannerConnected)
            {
                dataLogicScannerDevice.scanEnable();
            }

            if (isIntermecScannerConnected)
            {
                intermecBarcodeReader.ScannerEnable = true;
            }

            // Calls IsConnected only for its side effects; the result is discarded.
            if (hhscannerdevice != null)
                hhscannerdevice.IsConnected();

        }

        /// <summary>
        /// Mirrors Form_Activated for the Symbol, Datalogic and Intermec readers; the handheld
        /// device is left untouched.
        /// </summary>
        public static void Form_Deactivate(object sender, EventArgs e)
        {

            if (isSymbolScannerConnected)
            {
                StopRead();
                DisableReader();
            }

            if (isDLScannerConnected)
            {
                dataLogicScannerDevice.scanDisable();
            }

            if (isIntermecScannerConnected)
            {
                intermecBarcodeReader.ScannerEnable = false;
            }
        }

        #endregion

        #endregion

        #region Teltelix

        /// <summary>
        /// First tries to switch off keyboard emulation on the Datalogic setup interface if it is
        /// non-zero, showing a message when that fails but continuing either way. The scanner is
        /// then created, Scanner_notify attached before init, and the connected flag taken from
        /// isScanEnabled, so true can be returned while the flag stays false.
        /// </summary>
        private bool InitDLScanner()
        {
            try
            {
                try
                {

                    // Temporary fix for wrong keybord emu state on Teltelix device
                    DLScannerSetup dls = new DLScannerSetup();
                    dls.init();

                    try
                    {
                        if (dls.getParameter(SCAN_Parameters.SCAN_PARAM_KEYBOARD_EMULATION) != 0)
                        {
                            dls.setParameter(SCAN_Parameters.SCAN_PARAM_KEYBOARD_EMULATION, SCAN_Parameters.SCAN_PARAM_DISABLE);
                            dls.update();
                        }
                    }
                    catch (Exception x)
                    {
                        System.Windows.Forms.MessageBox.Show("OBS! Scanner, kunde inte stänga av tangentbordsemulering!\n" + x.Message);
                    }
                }
                catch
                {
                }

                dataLogicScannerDevice = new DLScanner();
                dataLogicScannerDevice.Listeners += new DLScannerListener(Scanner_notify);
                dataLogicScannerDevice.init();
                isDLScannerConnected = dataLogicScannerDevice.isScanEnabled();
            }
            catch
            {
                isDLScannerConnected = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only SCAN_EVENT_SCAN produces a scan; status, reply and error events are ignored.
        /// Exceptions from ScannerHandler subscribers end up in the message box here.
        /// </summary>
        void Scanner_notify(DLScannerEvent scannerEvent, DLScanner sender)
        {
            try
            {
                //Get event type
                switch (scannerEvent)
                {
                    case DLScannerEvent.SCAN_EVENT_SCAN:
                        BelnolioScannerArgs args = new BelnolioScannerArgs(sender.BarcodeDataAsText);

                        OnScan(args);
                        break;
                    case DLScannerEvent.SCAN_EVENT_STATUS_CNG:
                        break;
                    case DLScannerEvent.SCAN_EVENT_CMD_REPLY:
                        break;
                    case DLScannerEvent.SCAN_EVENT_ERROR:
                        break;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Fel uppstod i scanner_notify: " + x.Message);                
            }
        }
        #endregion

        #region Scanner Events

        /// <summary>
        /// Single outlet for all scanner types; subscribers receive plain barcode text regardless
        /// of which SDK read it.
        /// </summary>
        public event BelnolioScannerHandler ScannerHandler;

        /// <summary>
        /// Passes the Intermec data buffer through as-is, without the newline trimming applied on
        /// the Opticon H22/H21 path.
        /// </summary>
        private void Bcr_BarcodeRead(object sender, Intermec.DataCollection.BarcodeReadEventArgs bre)
        {
            BelnolioScannerArgs args = new BelnolioScannerArgs(bre.strDataBuffer);
            OnScan(args);
        }

        /// <summary>
        /// Copying is not done before the null check, so the event is read twice; subscribers are
        /// invoked synchronously on the SDK's callback thread.
        /// </summary>
        public virtual void OnScan(BelnolioScannerArgs e)
        {
            if (ScannerHandler != null)
                ScannerHandler(this, e);
        }
        #endregion

        
        /// <summary>
        /// Written as a side effect of IsConnected2 with the first address the host resolves to.
        /// </summary>
        static string localIpAddress;

        /// <summary>
        /// Checks in three stages: the device's own first address being non-loopback returns true
        /// at once; otherwise up to 30 HTTP GETs to setting.NiceServerName, each after a 1 s pause
        /// with a 15 s timeout, return true on the first response; finally the address list is
        /// checked again. Worst case is about 30 × (1 + 15) = 480 s before false.
        /// </summary>
        public static bool IsConnected2
        {
            get
            {
                bool isConnected = false;                

                try
                {
                    System.Net.IPHostEntry iphe;
                    try
                    {
                        //Get ip Address for localhost

                        iphe = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

                        if (iphe.AddressList != null && iphe.AddressList.Length > 0)
                        {
                            localIpAddress = iphe.AddressList[0].ToString();

                            if (localIpAddress != System.Net.IPAddress.Parse("127.0.0.1").ToString())
                            {
                                return true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lookup failure is reported and rethrown as a generic exception, which
                        // the outer catch turns into a false result without trying the server.
                        MessageBox.Show("First host" + ex.Message);
                        throw new Exception("Failed to get host by name");
                    }

                    //Try to reach the server for 30 seconds

                    System.Net.WebResponse resp;
                    for (int i = 0; i<30;i++)
                    {
                        try
                        {           
                            System.Threading.Thread.Sleep(1000);

                            // The loop runs on the calling thread, so DoEvents keeps the UI
                            // pumping between attempts.
                            System.Windows.Forms.Application.DoEvents();

                            System.Net.HttpWebRequest objRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(setting.NiceServerName);

                            objRequest.Method = "GET";

                            objRequest.Timeout = 15000; //15 sekunder

                            objRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                            // GetResponse throws on HTTP error statuses as well as on timeouts, so
                            // only a successful response counts as reachable.
                            resp = objRequest.GetResponse();

                            resp.Close();

                            return true;
                        }
                        catch (Exception)
                        {
                            //Try next...
                        }                    
                    }

                    
                    // Reached after all 30 requests fail; a non-loopback address here still
                    // reports connected.
                    try
                    {
                        //Get ip Address for localhost
                        iphe = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

                        if (iphe.AddressList != null && iphe.AddressList.Length > 0)
                        {
                            localIpAddress = iphe.AddressList[0].ToString();

                            // Added 2010-10-06, sometimes the request above went through but the address
                            // list contains the localhost address (wwan0), so check this...
                            if (localIpAddress != System.Net.IPAddress.Parse("127.0.0.1").ToString())
                            {
                                return true;
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // Diagnostic message boxes only; after them the method falls through to
                        // return false.
                        MessageBox.Show("Second call to GetHostEntry" + ex.Message);
                        try
                        {
                            MessageBox.Show("Hostname " + System.Net.Dns.GetHostName());
                            MessageBox.Show("Hostname " + System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString());                            
                            
                        }
                        catch (Exception x)
                        {
                            MessageBox.Show(x.Message);
                        }
                    }
                }
                catch (Exception)
                {
                    isConnected = false;
                }
                // Only reached when no stage succeeded, so this is always false.
                return isConnected;
            }


        }


        /// <summary>
        /// Shared with the static NetWorkHelper handlers, which have no other way to reach the
        /// form.
        /// </summary>
        static WaitNetworkFrm waitFrm;
        public static void WaitForNetwork()
        {
            WaitForNetwork("Väntar på nätverk");
        }
        /// <summary>
        /// Creates a fresh waiting form, subscribes the progress handlers and starts the search;
        /// once BeginSearchForNet returns or throws, the finally block detaches the handlers and
        /// closes and disposes the form, ignoring errors from that cleanup.
        /// </summary>
        public static void WaitForNetwork(string reason)
        {            
            waitFrm = new WaitNetworkFrm();
            waitFrm.SetTitle(reason);            
            
            
            NetWorkHelper nwh = new NetWorkHelper();
            try
            {
                
                nwh.OnAttempt += new OnNetWorkHelperEvent(nwh_OnAttempt);
                nwh.OnFinish += new OnNetWorkHelperFinishEvent(nwh_OnFinish);
                nwh.OnError += new OnNetWorkHelperErrorEvent(nwh_OnError);
                nwh.BeginSearchForNet(reason);
            }
            finally
            {
                // Removing with a newly created delegate works because delegates compare equal
                // when target and method match.
                nwh.OnAttempt -= new OnNetWorkHelperEvent(nwh_OnAttempt);
                nwh.OnFinish -= new OnNetWorkHelperFinishEvent(nwh_OnFinish);

                nwh.OnError -= new OnNetWorkHelperErrorEvent(nwh_OnError);
                try
                {
                    waitFrm.Close();
                    waitFrm.Dispose();
                }
                catch 
                { 
                }
            }

        }

        /// <summary>
        /// Forwards the error to the waiting form so it can be displayed.
        /// </summary>
        static void nwh_OnError(object sender, NetWorkHelperErrorEvent e)
        {
            waitFrm.SetError(e);
        }
        

        static void nwh_OnFinish(object sender, NetWorkHelperFinishEvent e)
        {
        }

        /// <summary>
        /// The form stays hidden for the first three attempts; from ProgressCount 4 on it is shown
        /// and updated with the message and progress values.
        /// </summary>
        static void nwh_OnAttempt(object sender, NetWorkHelperEvent e)
        {
            if (e.ProgressCount > 3)
            {
                waitFrm.Show();
                waitFrm.Update(e.Message, e.ProgressCount, e.ProgressMax);
            }
        }


        public static bool connectedLastStatus = false;

        /// <summary>
        /// Keeps a reference to the form in storedforms, which lives as long as the process.
        /// </summary>
        internal static void Addform(FrmInleverans2 frmInleverans2)
        {
            storedforms.Add(frmInleverans2);
        }

        private static List<Form> storedforms = new List<Form>();

    }


    /// <summary>
    /// Immutable event payload carrying the decoded barcode text from any scanner type to
    /// ScannerHandler subscribers.
    /// </summary>
    public class BelnolioScannerArgs : EventArgs {
        private readonly string barcodedata;
        public BelnolioScannerArgs( string barcode ) {
            barcodedata = barcode;
        }

        public string BarcodeData {
            get { return barcodedata; }
        }
    }

}
