/*
 * Holds the client's global configuration, from two sources: a few values read from the local
 * machine registry, and a larger set fetched from the server. LoadRegistry has to run first
 * because it supplies ServerName and Accesskey. InitServerConnection then builds the remoting
 * proxy from NiceServerName. BuildPropertyList then pulls the server's well-defined settings
 * object and its key/value property list. Many mode getters read that list lazily through
 * GetProperty and GetFormattedProperty, caching the result in a field whose Undefined value means
 * "not read yet". Lookup lists such as dispatchers, package types, country codes and grid layouts
 * are fetched by separate Get/Build methods and exposed through read-only properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Logistik2Client.Controllers;
using Logistik2Client.Models;
using Microsoft.Win32;
using RemObjects.SDK;
using System.Reflection;
using System.ComponentModel;
using System.IO;
using Se.BELNOLIO.Utils;
using System.Text.RegularExpressions;
using System.Drawing;

namespace Logistik2Client
{
    /// <summary>
    /// Global settings class
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Subkey under HKEY_LOCAL_MACHINE that LoadRegistry opens, creating it when absent. The
        /// Value* constants that follow are the value names read inside it.
        /// </summary>
        public const string BaseRegistryKey = @"Software\DraraLix\LogistikClient2s";
        public const string ValueServer = "ServerName";
        public const string ValueServers = "Servers";
        public const string ValueUsername = "Username";
        public const string ValueDefaultDispatcher = "OrderLevDispatcher";
        public const string ValueDefaultSearchOrderValue = "OrderDefaultSearchValue";
        public const string ValueStoreIDInventerory = "InvStoreID";
        public const string ValueAccessKey = "AccessKey";
        public const string ValueDispatchNotePrinter = "DispatchNotePrinter";

        public static readonly System.Drawing.Color OrderRaderListaColorFore = Color.Black;
        public static readonly System.Drawing.Color OrderRaderListaColorBack = Color.LightGray;
        

        /// <summary>
        /// Selects which server settings section IsBarcodeEnabledForModule consults. Order and
        /// OrderArtInfo both read order_settings but different fields of it, and Test is a real
        /// case there.
        /// </summary>
        public enum Modules : int
        {
            Order = 0,
            Booking = 1,
            Test = 2,
            Inventory = 3,
            ArtInfo = 4,
            DeliveryIn = 5,
            OrderArtInfo = 6,
            ManIn = 7,
            ManUt = 8
        }

        /// <summary>
        /// Client-side mirror of the server's TOrderDetailOnGenericBarcode, filled by
        /// SetOrderDetailGenericMode. The server's DueDate arrives here as BestByDate.
        /// </summary>
        public enum OrderDetailsOnGenericBarcodeBehaviour : int
        {
            Fail = 0,
            Batchnr = 1,
            Serial = 2,
            BestByDate = 3,
            Increment = 4
        }

        public enum AFormBehaviour : int
        {
            SingleQuery = 0,
            Persistent = 1
        }

        /// <summary>
        /// The TServerDefinedSettings object from the last fully successful BuildPropertyList. It
        /// is null before then, and DisplayOrderedAmount, OrderdisplayShipDateModes and
        /// IsBarcodeEnabledForModule fall back to defaults while it is null.
        /// </summary>
        private TServerDefinedSettings welldefs = null;

        #region Scanner delimited codes
        /// <summary>
        /// Delimited barcode mappings copied from the server. It stays null when the server sends
        /// no delimited settings.
        /// </summary>
        private TDelimitedBarcodeMapping[] scannerDelimitedCodes = null;
        #endregion


		/// <summary>
		/// Created in the constructor, so it is non-null on every instance unless a caller replaces
		/// it.
		/// </summary>
		public TROAuth Authentic = null;

        private string username = String.Empty;
        private string orderDefaultSearchValue = String.Empty;

        public enum TOrderRowPopulateQuantityMode { 
            Never = 0,
            Always = 1
        }
        /// <summary>
        /// Set by BuildPropertyList from GetOrderPopulateQuantity, and reset to Never at the start
        /// of each build.
        /// </summary>
        private TOrderRowPopulateQuantityMode orderpopulatequantity = TOrderRowPopulateQuantityMode.Never;
        private TOrderRowQuantitySource orderrowquantitysource = TOrderRowQuantitySource.None;


        /// <summary>
        /// Read from the registry in LoadRegistry and passed to the server calls in GetDispatchers
        /// and GetPackageCodes. GetCountryCodes and BuildPropertyList read it through
        /// Logistik2ClientI.setting instead of this instance.
        /// </summary>
        public string Accesskey = null;


        /// <summary>
        /// Raw server text from the registry. It is the literal "Empty" when the registry key has
        /// no values, and null when the key has values but lacks this one. NiceServerName turns it
        /// into a URL.
        /// </summary>
        public string ServerName = null;
        public string ServerNames = null;
        public string StoreIDInventerory = null;
        private string orderLevDefaultDispatcher = String.Empty;

        /// <summary>
        /// Reads GUI_ORDER_POPULATED_TB_VANTAS through the shared Logistik2ClientI.setting
        /// instance, not through an instance of its own. It parses the first value as an int and
        /// casts it. Any failure falls back to Never: no property table, a missing property (null,
        /// then NullReferenceException), an empty values array, or non-numeric text. The cast does
        /// no range check, so "5" yields (TOrderRowPopulateQuantityMode)5 rather than a named
        /// member.
        /// </summary>
        public static TOrderRowPopulateQuantityMode GetOrderPopulateQuantity()
        {
            TOrderRowPopulateQuantityMode m;
            try
            {
                // GetProperty returns null for an unknown key, so a missing setting fails on the
                // .values access and lands in the catch.
                TProperty settingValue = Logistik2ClientI.setting.GetProperty("GUI_ORDER_POPULATED_TB_VANTAS");
                int i = int.Parse(settingValue.values[0].ToString());
                m = (TOrderRowPopulateQuantityMode)i;
            }
            catch
            {
                m = TOrderRowPopulateQuantityMode.Never;
            }
            return m;
        }
        /// <summary>
        /// Same pattern as GetOrderPopulateQuantity, for GUI_ORDER_POP_TB_VANTAS_WHAT, with None as
        /// the fallback for any parse or lookup failure.
        /// </summary>
        public static TOrderRowQuantitySource GetOrderQuantitySource()
        {
            TOrderRowQuantitySource m;
            try
            {
                TProperty settingValue = Logistik2ClientI.setting.GetProperty("GUI_ORDER_POP_TB_VANTAS_WHAT");
                int i = int.Parse(settingValue.values[0].ToString());
                m = (TOrderRowQuantitySource)i;
            }
            catch
            {
                m = TOrderRowQuantitySource.None;
            }
            return m;
        }

        public string NiceServerName
        {
            get
            {
                    String ServName = ServerName;
                    if (ServerName.Trim() == String.Empty)
                    {
                        return String.Empty;
                    }
                    if (!ServName.StartsWith("http://"))
                    {
                        ServName = "http://" + ServerName;
                    }
                    // Anchored at the end of the string: it matches a colon with digits,
                    // optionally followed by "/bin". Group 1 captures that "/bin", and its length
                    // is 0 when the suffix is absent.
                    Regex regexport = new Regex(@":[0-9]+(/bin)?$");
                    Match m = regexport.Match(ServName);
                    if (!m.Success)
                    {
                        // No trailing port at all, so the default port 9201 and the /bin path are
                        // both appended.
                        ServName += ":9201/bin";
                    }
                    else
                    {
                        if (m.Groups[1].Length == 0)
                        {
                            ServName += "/bin";
                        }
                    }
                    return ServName;
            }
            set
            {
                // Stores the raw text. The normalisation above runs again on each read, so setting
                // a full URL and setting a bare host are both accepted.
                ServerName = value;
            }
        }

        /// <summary>
        /// Used only inside LoadRegistry, which opens it and closes it again before returning.
        /// </summary>
        private RegistryKey registryKey;

        /// <summary>
        /// Both flags stay false until BuildPropertyList copies the server's order_show_* switches,
        /// treating only Enabled as true.
        /// </summary>
        private bool orderDisplayChangeDispatcher = false;
        private bool orderDisplayDirectCommandBar = false;

        /// <summary>
        /// Maps each upper-cased property key from getSettings to its TProperty. It is null before
        /// BuildPropertyList runs and after a failed one; GetProperty then throws and
        /// GetServerProperties returns null.
        /// </summary>
        private Hashtable serversidesettingshashtable = null;

        public String Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }
        public String OrderDefaultSearchValue
        {
            get
            {
                return orderDefaultSearchValue;
            }
            set
            {
                orderDefaultSearchValue = value;
            }
        }

        public TOrderRowPopulateQuantityMode OrderPopulateQuantity
        {
            get
            {
                return orderpopulatequantity;
            }
        }

        public TOrderRowQuantitySource OrderRowQuantitySource
        {
            get
            {
                return orderrowquantitysource;
            }
        }

        /// <summary>
        /// RegistryKey.GetValue without a default returns null for a missing value. The getter
        /// therefore turns null into String.Empty and keeps that, so callers never see null here.
        /// </summary>
        public string OrderLevDefaultDispatcher
        {
            get
            {
                if (orderLevDefaultDispatcher == null)
                {
                    orderLevDefaultDispatcher = String.Empty;
                }
                return orderLevDefaultDispatcher;
            }
            set
            {
                orderLevDefaultDispatcher = value;
            }
        }

        private string dispatchnoteprinter = String.Empty;
        public string DispatchNotePrinter
        {
            get
            {
                return dispatchnoteprinter;
            }
            set
            {
                dispatchnoteprinter = value;
            }
        }
        public bool OrderDisplayChangeDispatcher
        {
            get
            {
                return orderDisplayChangeDispatcher;
            }
        }
        public bool OrderDisplayDirectCommandBar
        {
            get
            {
                return orderDisplayDirectCommandBar;
            }
        }

        /// <summary>
        /// Starts as Serial, which the constructor also sets. BuildPropertyList overwrites it
        /// through SetOrderDetailGenericMode; the setter lets a caller override it in between.
        /// </summary>
        private OrderDetailsOnGenericBarcodeBehaviour orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.Serial;
        public OrderDetailsOnGenericBarcodeBehaviour OrderDetailOnGenericBarcode
        {
            get { return this.orderdetailongenericdetail; }
            set { this.orderdetailongenericdetail = value; }
        }

        private TOrderDetailQuantityMode orderDetailQuantityMode = TOrderDetailQuantityMode.Quantity;
        public TOrderDetailQuantityMode OrderDetailQuantityMode
        {
            get { return this.orderDetailQuantityMode; }
            set { this.orderDetailQuantityMode = value; }
        }

        /// <summary>
        /// Lazily reads GUI_ORDER_ENABLE_KOLLI while the cached value is Undefined. A missing
        /// property makes GetFormattedProperty return null, and unboxing null throws; that lands in
        /// the catch. On failure the field stays Undefined, so the next read queries again, unlike
        /// the warn-mode getters, which cache a concrete fallback. BuildPropertyList resets it to
        /// Undefined.
        /// </summary>
        public Logistik2ClientI.KolliMode KolliMode
        {
            get
            {
                if (kollimode == Logistik2ClientI.KolliMode.Undefined)
                {
                    try
                    {
                        kollimode = (Logistik2ClientI.KolliMode)GetFormattedProperty("GUI_ORDER_ENABLE_KOLLI", typeof(Logistik2ClientI.KolliMode));
                    }
                    catch
                    {
                        kollimode = Logistik2ClientI.KolliMode.Undefined;
                    }
                }
                return kollimode;
            }
            set
            {
                kollimode = value;
            }
        }

        /// <summary>
        /// AlwaysValue is used only until BuildPropertyList copies orderbackordermode from the
        /// server.
        /// </summary>
        private TOrderBackOrderMode orderBackOrderMode = TOrderBackOrderMode.AlwaysValue;
        /// <summary>
        /// Hur systemet skall hantera back order
        /// </summary>
        public TOrderBackOrderMode OrderBackOrderMode
        {
            get { return this.orderBackOrderMode; }
            set { this.orderBackOrderMode = value; }
        }

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until BuildPropertyList assigns
        /// the server value.
        /// </summary>
        private TManualDeliveryInPriceMode manualdeliveryinpricemode;
        public TManualDeliveryInPriceMode ManualDeliveryInPriceMode
        {
            get { return this.manualdeliveryinpricemode; }
            set { this.manualdeliveryinpricemode = value; }
        }

        /// <summary>
        /// These three search defaults, and defaultCreateBestMode, are also reset to the same
        /// values at the start of BuildPropertyList. A failed fetch therefore leaves the defaults
        /// rather than stale server values.
        /// </summary>
        private TLogArtikelsokFalt defaultArticleSearchField = TLogArtikelsokFalt.artnr_fuzzy;
        public TLogArtikelsokFalt DefaultArticleSearchField
        {
            get
            {
                return defaultArticleSearchField; 
            }
        }

        private TSearchOrderForPick defaultOrderForPickSearchField = TSearchOrderForPick.All;
        public TSearchOrderForPick DefaultOrderForPickSearchField
        {
            get
            {
                return defaultOrderForPickSearchField;

            }
        }

        private TLevSokFalt defaultSupplierSearchField = TLevSokFalt.levnr;
        public TLevSokFalt DefaultSupplierSearchField
        {
            get
            {
                return defaultSupplierSearchField;
            }
        }

        /// <summary>
        /// Undefined = -1 is the "not read yet" sentinel for the lazy getters below. The four
        /// warn-mode enums share the same numbering, 0 to 3.
        /// </summary>
        public enum OrderFormWarnOnUnderDeliveryMode : int
        {
            Undefined = -1,
            NoWarnings = 0,
            WarnIfDeliveredLtBestAsk = 1,
            FailIfDeliveredLtBest = 2,
            ValidateDeliveredBest = 3
        }
        private OrderFormWarnOnUnderDeliveryMode orderwarnunderdelivery = OrderFormWarnOnUnderDeliveryMode.Undefined;

        public enum OrderFormWarnOnOverDeliveryMode : int
        {
            Undefined = -1,
            NoWarnings = 0,
            WarnIfDeliveredGtBestAsk = 1,
            FailIfDeliveredGtBest = 2,
            ValidateDeliveredBest = 3
        }
        private OrderFormWarnOnOverDeliveryMode orderwarnoverdelivery = OrderFormWarnOnOverDeliveryMode.Undefined;

        public enum BestFormWarnOnUnderDeliveryMode : int
        {
            Undefined = -1,
            NoWarnings = 0,
            WarnIfDeliveredLtBestAsk = 1,
            FailIfDeliveredLtBest = 2,
            ValidateDeliveredBest = 3
        }
        private BestFormWarnOnUnderDeliveryMode bestwarnunderdelivery = BestFormWarnOnUnderDeliveryMode.Undefined;

        public enum BestFormWarnOnOverDeliveryMode : int
        {
            Undefined = -1,
            NoWarnings = 0,
            WarnIfDeliveredGtBestAsk = 1,
            FailIfDeliveredGtBest = 2,
            ValidateDeliveredBest = 3
        }
        private BestFormWarnOnOverDeliveryMode bestwarnoverdelivery = BestFormWarnOnOverDeliveryMode.Undefined;

        /// <summary>
        /// Reads GUI_ORDER_WARN_ON_OVERDELIVERY once and caches it. Enum.Parse is case-sensitive
        /// and accepts a member name or its number, so "FailIfDeliveredGtBest" and "2" give the
        /// same result. BuildPropertyList does not reset this field or the other three warn fields,
        /// so a value read once stays until a new Settings is constructed.
        /// </summary>
        public OrderFormWarnOnOverDeliveryMode OrderFormWarnOnOverDelivery
        {
            get
            {
                try
                {
                    if (orderwarnoverdelivery != OrderFormWarnOnOverDeliveryMode.Undefined)
                    {
                        return orderwarnoverdelivery;
                    }
                    orderwarnoverdelivery = (OrderFormWarnOnOverDeliveryMode)GetFormattedProperty("GUI_ORDER_WARN_ON_OVERDELIVERY", typeof(OrderFormWarnOnOverDeliveryMode));
                }
                catch
                {
                    // Any failure (no table, missing property, unknown name) caches NoWarnings.
                    // Later reads return it without querying again.
                    orderwarnoverdelivery = OrderFormWarnOnOverDeliveryMode.NoWarnings;
                }
                return orderwarnoverdelivery;
            }
        }

        /// <summary>
        /// Same caching and fallback as OrderFormWarnOnOverDelivery, for
        /// GUI_ORDER_WARN_ON_UNDERDELIVERY.
        /// </summary>
        public OrderFormWarnOnUnderDeliveryMode OrderFormWarnOnUnderDelivery
        {
            get
            {
                try
                {
                    if (orderwarnunderdelivery != OrderFormWarnOnUnderDeliveryMode.Undefined)
                    {
                        return orderwarnunderdelivery;
                    }
                    orderwarnunderdelivery = (OrderFormWarnOnUnderDeliveryMode)GetFormattedProperty("GUI_ORDER_WARN_ON_UNDERDELIVERY", typeof(OrderFormWarnOnUnderDeliveryMode));
                }
                catch
                {
                    orderwarnunderdelivery = OrderFormWarnOnUnderDeliveryMode.NoWarnings;
                }
                return orderwarnunderdelivery;
            }
        }

        /// <summary>
        /// Same caching and fallback, for GUI_BEST_WARN_ON_OVERDELIVERY, with NoWarnings used on
        /// any failure.
        /// </summary>
        public BestFormWarnOnOverDeliveryMode BestFormWarnOnOverDelivery
        {
            get
            {
                try
                {
                    if (bestwarnoverdelivery != BestFormWarnOnOverDeliveryMode.Undefined)
                    {
                        return bestwarnoverdelivery;
                    }
                    bestwarnoverdelivery = (BestFormWarnOnOverDeliveryMode)GetFormattedProperty("GUI_BEST_WARN_ON_OVERDELIVERY", typeof(BestFormWarnOnOverDeliveryMode));
                }
                catch
                {
                    bestwarnoverdelivery = BestFormWarnOnOverDeliveryMode.NoWarnings;
                }
                return bestwarnoverdelivery;
            }
        }

        /// <summary>
        /// Same caching and fallback, for GUI_BEST_WARN_ON_UNDERDELIVERY.
        /// </summary>
        public BestFormWarnOnUnderDeliveryMode BestFormWarnOnUnderDelivery
        {
            get
            {
                try
                {
                    if (bestwarnunderdelivery != BestFormWarnOnUnderDeliveryMode.Undefined)
                    {
                        return bestwarnunderdelivery;
                    }
                    bestwarnunderdelivery = (BestFormWarnOnUnderDeliveryMode)GetFormattedProperty("GUI_BEST_WARN_ON_UNDERDELIVERY", typeof(BestFormWarnOnUnderDeliveryMode));
                }
                catch
                {
                    bestwarnunderdelivery = BestFormWarnOnUnderDeliveryMode.NoWarnings;
                }
                return bestwarnunderdelivery;
            }
        }

        private TCreateBestMode defaultCreateBestMode = TCreateBestMode.ByMainSupplier;

        public TCreateBestMode BestCreateMode
        {
            get
            {
                return defaultCreateBestMode;
            }
        }

        /// <summary>
        /// Stays null until GetCountryCodes receives a non-empty array. A null here is what makes
        /// GetCountryCodes try the server again.
        /// </summary>
        private BindingList<TCountryCode> countrycodes = null;

        public BindingList<TCountryCode> CountryCodes
        {
            get
            {
                return countrycodes;
            }
        }

        /// <summary>
        /// Keyed by lower-cased grid name; filled by BuildGridPropertyList and read by GetGridProp.
        /// </summary>
        private Hashtable gridproperties = null;

        /// <summary>
        /// Orders TGridColumn objects by sortorder or by fieldname. SortBy is static, so one
        /// setting is shared by every comparer instance, and ApplyGridProperties sets it to
        /// BySortOrder before each sort. Any exception, such as a non-TGridColumn argument or a
        /// null fieldname, makes Compare return -1.
        /// </summary>
        public class TGridPropertyComparer : IComparer
        {
            public enum SortMethods
            {
                BySortOrder = 0,
                ByName = 1
            }

            public static SortMethods SortBy;

            #region IComparer Members

            public int Compare(object o, object o2)
            {
                try
                {
                    TGridColumn first = (TGridColumn)o;
                    TGridColumn second = (TGridColumn)o2;
                    if (SortBy == SortMethods.ByName)
                    {
                        return first.fieldname.CompareTo(second.fieldname);
                    }
                    else
                    {
                        return first.sortorder.CompareTo(second.sortorder);
                    }
                }
                catch
                {
                    return -1;
                }
            }

            #endregion
        }

        /// <summary>
        /// Undefined until BuildPropertyList copies orderpackagespickmode from the server.
        /// </summary>
        private TOrderPackagesPickMethod orderPackagesPickMethod = TOrderPackagesPickMethod.Undefined;
        public TOrderPackagesPickMethod OrderPackagesPickMethod
        {
            get
            {
                return orderPackagesPickMethod;
            }
            set
            {
                orderPackagesPickMethod = value;
            }
        }

        private TLogPrinterSettings orderDeliveryPrinterSettings = null;
        /// <summary>
        /// Falls back to a freshly built default (one copy, printer enabled, Ask mode) when the
        /// server has not supplied settings or sent null. The default is cached, so later reads
        /// return the same object.
        /// </summary>
        public TLogPrinterSettings OrderDeliveryPrinterSettings
        {
            get
            {
                if (orderDeliveryPrinterSettings == null)
                {
                    orderDeliveryPrinterSettings = CreateDefaultOrderDeliveryPrinterSettings();
                }
                return orderDeliveryPrinterSettings;
            }
        }

        /// <summary>
        /// Returns 1 in every case; it does not consult OrderDeliveryPrinterSettings.PrintCopies.
        /// </summary>
        public int OrderDeliveryPrintCopies
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The three feature modes stay Disabled until BuildPropertyList copies them.
        /// OrderExtendedRowsEnabled combines them.
        /// </summary>
        private TGenericFeatureMode orderBatchnrMode = TGenericFeatureMode.Disabled;

        private TGenericFeatureMode orderSerienrMode = TGenericFeatureMode.Disabled;

        private TGenericFeatureMode orderBastForeMode = TGenericFeatureMode.Disabled;
        
        public TGenericFeatureMode OrderBatchnrMode
        {
            get { return this.orderBatchnrMode; }
        }

        public TGenericFeatureMode OrderSerienrMode
        {
            get { return this.orderSerienrMode; }
        }

        public TGenericFeatureMode OrderBastForeMode
        {
            get { return this.orderBastForeMode; }
        }

        /// <summary>
        /// True when at least one of the best-before, batch or serial modes equals Enabled. For
        /// example, with only batch numbers enabled the result is true; with all three Disabled it
        /// is false.
        /// </summary>
        public bool OrderExtendedRowsEnabled
        {
            get
            {
                bool bast = TGenericFeatureMode.Enabled == orderBastForeMode;
                bool batch = TGenericFeatureMode.Enabled == orderBatchnrMode;
                bool serie = TGenericFeatureMode.Enabled == orderSerienrMode;
                
                if (bast || batch || serie)
                {
                    return true;
                }
                return false;
            }
        }

        private ScannerModes scannermodebest = ScannerModes.Undefined;

        private ScannerModes scannermodeorder = ScannerModes.Undefined;
        /// <summary>
        /// Reads GUI_FS_SCANNER_MODE once and caches it. Any failure caches Details instead, and
        /// BuildPropertyList resets the field to Undefined so a reload reads it afresh.
        /// </summary>
        public ScannerModes ScannermodeBest
        {
            get
            {
                try
                {
                    if (scannermodebest != ScannerModes.Undefined)
                    {
                        return scannermodebest;
                    }
                    scannermodebest = (ScannerModes)GetFormattedProperty("GUI_FS_SCANNER_MODE", typeof(ScannerModes));
                }
                catch
                {
                    scannermodebest = ScannerModes.Details;
                }
                return scannermodebest;
            }
        }

        /// <summary>
        /// Same caching as ScannermodeBest, for GUI_ORDER_SCANNER_MODE, also falling back to
        /// Details.
        /// </summary>
        public ScannerModes ScannermodeOrder
        {
            get
            {
                try
                {
                    if (scannermodeorder != ScannerModes.Undefined)
                    {
                        return scannermodeorder;
                    }
                    scannermodeorder = (ScannerModes)GetFormattedProperty("GUI_ORDER_SCANNER_MODE", typeof(ScannerModes));
                }
                catch
                {
                    scannermodeorder = ScannerModes.Details;
                }
                return scannermodeorder;
            }
        }

        private OrderRowPickModes orderrowpickmode = OrderRowPickModes.Undefined;
        /// <summary>
        /// Reads GUI_ORDER_AUTOMATIC_PICK once and caches it. A failure caches the fixed member in
        /// the catch below; BuildPropertyList resets the cache to Undefined.
        /// </summary>
        public OrderRowPickModes OrderRowPickMode
        {
            get
            {
                try
                {
                    if (orderrowpickmode != OrderRowPickModes.Undefined)
                    {
                        return orderrowpickmode;
                    }
                    orderrowpickmode = (OrderRowPickModes)GetFormattedProperty("GUI_ORDER_AUTOMATIC_PICK", typeof(OrderRowPickModes));
                }
                catch
                {
                    orderrowpickmode = OrderRowPickModes.ReportToVisma;
                }
                return orderrowpickmode;
            }
        }


        private BackorderMode backordermode = BackorderMode.Undefined;
        /// <summary>
        /// Backorderinställning
        /// </summary>
        public BackorderMode BackorderPrefs
        {
            // Reads GUI_FS_AUTO_REST once and caches it, falling back to Always on failure. The
            // setter pins a value until the next BuildPropertyList resets it to Undefined.
            get
            {
                try
                {
                    if (backordermode != BackorderMode.Undefined)
                    {
                        return backordermode;
                    }
                    backordermode = (BackorderMode)GetFormattedProperty("GUI_FS_AUTO_REST", typeof(BackorderMode));
                }
                catch
                {
                    backordermode = BackorderMode.Always;
                }
                return backordermode;
            }
            set
            {
                backordermode = value;
            }
        }

        /// <summary>
        /// Only creates the auth object and puts the lazy caches and summarize modes in their
        /// initial states. No registry or server access happens until LoadRegistry,
        /// InitServerConnection and BuildPropertyList are called.
        /// </summary>
        public Settings()
        {
            Authentic = new TROAuth();
            serversidesettingshashtable = null;
            orderwarnoverdelivery = OrderFormWarnOnOverDeliveryMode.Undefined;
            orderwarnunderdelivery = OrderFormWarnOnUnderDeliveryMode.Undefined;
            orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.Serial;
            bestwarnoverdelivery = BestFormWarnOnOverDeliveryMode.Undefined;
            bestwarnunderdelivery = BestFormWarnOnUnderDeliveryMode.Undefined;
            scannerDelimitedCodes = null;
            summarizeKolliWeightMode = TSummarizeKolliWeightMode.Never;
            summarizeKolliVolumeMode = TSummarizeKolliVolumeMode.Never;
        }

        #region Dispatchers

        /// <summary>
        /// Null until GetDispatchers succeeds at least once.
        /// </summary>
        private List<TDispatcher> dispatchers = null;

        public List<TDispatcher> Dispatchers
        {
            get { return dispatchers; }
        }

        /// <summary>
        /// Replaces the dispatcher list with the server's current one. A null array from the server
        /// gives an empty list. The old list is cleared before it is dropped, so a caller still
        /// holding that reference sees it emptied. Every exception is swallowed; if the server call
        /// throws, the previous list is left untouched.
        /// </summary>
        public void GetDispatchers()
        {
            try
            {
                Logistik2ClientI.WaitForNetwork();
                TDispatcher[] disp = Logistik2ClientI.theServer.getDispatchers(Accesskey);
                if (dispatchers != null)
                {
                    dispatchers.Clear();
                    dispatchers = null;
                }
                dispatchers = new List<TDispatcher>();
                if (disp != null)
                {
                    foreach (TDispatcher d in disp)
                    {
                        dispatchers.Add(d);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region PackageTypes

        private List<TPackageType> packageTypes = null;

        public List<TPackageType> PackageCodes
        {
            get { return packageTypes; }
        }

        /// <summary>
        /// Same flow as GetDispatchers, for package types: a null response gives an empty list, and
        /// a failed call keeps the previous list, with all exceptions swallowed.
        /// </summary>
        public void GetPackageCodes()
        {
            try
            {
                Logistik2ClientI.WaitForNetwork();
                TPackageType[] disp = Logistik2ClientI.theServer.getPackageTypes(Accesskey);
                if (packageTypes != null)
                {
                    packageTypes.Clear();
                    packageTypes = null;
                }
                packageTypes = new List<TPackageType>();
                if (disp != null)
                {
                    foreach (TPackageType p in disp)
                    {
                        packageTypes.Add(p);
                    }
                }
            }
            catch
            {
            }

        }
        #endregion

        /// <summary>
        /// Needs LoadRegistry first, since NiceServerName is built from ServerName. It registers
        /// this assembly with the remoting TypeManager so the SDK can find the generated types. It
        /// then points the channel at the normalised URL, turns on message compression, and stores
        /// the new proxy in Logistik2ClientI.theServer, which the fetch methods here use.
        /// </summary>
        public void InitServerConnection()
        {
            InitializeAppEventController.Instance.AddEvent("Ansluter till server");
            TypeManager.TypeAssemblies.Add(System.Reflection.Assembly.GetExecutingAssembly());
            winInetHttpChannel.TargetUrl = NiceServerName;
            binMessage.UseCompression = true;
            Logistik2ClientI.theServer = CoLogistik_SPCS_Server.Create(binMessage, winInetHttpChannel);
            ServerManager.CreateOrderOnlineServer(NiceServerName);
        }

        private Se.BELNOLIO.Utils.AiCodeExtractorHelper aiextractor = null;

        // Miscellaneous.
        private WinInetHttpClientChannel winInetHttpChannel = new WinInetHttpClientChannel();
        /// <summary>
        /// Created once per Settings instance and reused by every InitServerConnection call on it.
        /// </summary>
        private BinMessage binMessage = new BinMessage();

        /// <summary>
        /// Undefined is the "not read yet" marker used by the KolliMode getter and reset by
        /// BuildPropertyList.
        /// </summary>
        private Logistik2ClientI.KolliMode kollimode = Logistik2ClientI.KolliMode.Undefined;

        #region Inställningar pickup
        /// <summary>
        /// Enabled until BuildPropertyList copies orderdelivery_requiresignature from the server.
        /// </summary>
        private TGenericFeatureMode orderDeliveryRequireSignature = TGenericFeatureMode.Enabled;

        public TGenericFeatureMode OrderDeliveryRequireSignature
        {
            get { return orderDeliveryRequireSignature; }
        }
        #endregion

        /// <summary>
        /// Server-supplied defaults, possibly null. The summarize modes are copied from it only
        /// when it is non-null.
        /// </summary>
        private TKolliSettings kollidefaultvalues = null;

        public TKolliSettings KolliDefaultValues
        {
            get { return kollidefaultvalues; }
            set { kollidefaultvalues = value; }
        }

        private TScannerBarcodeType orderbarcodetype;

        /// <summary>
        /// CreateSubKey opens the key or creates it, so on a first run it returns an empty key. It
        /// returns false then, with ServerName set to "Empty". The (string) casts throw
        /// InvalidCastException if a value is stored with a non-string registry type. Values read
        /// without a default become null when absent; a null ServerName would make NiceServerName
        /// throw.
        /// </summary>
        public bool LoadRegistry()
        {
            InitializeAppEventController.Instance.AddEvent("Laddar registervärden.");
            bool retval = true;
            this.registryKey = Registry.LocalMachine.CreateSubKey(BaseRegistryKey);
            if (this.registryKey.ValueCount == 0)
            {
                this.ServerName = "Empty";
                retval = false;
            }
            else
            {
                this.ServerName = (string)this.registryKey.GetValue(ValueServer);
                this.ServerNames = (string)this.registryKey.GetValue(ValueServers);
                this.Username = (string)this.registryKey.GetValue(ValueUsername);
                this.Accesskey = (string)this.registryKey.GetValue(ValueAccessKey);
                // Empty when absent, since the inventory forms test it against String.Empty.
                this.StoreIDInventerory = (string)this.registryKey.GetValue(ValueStoreIDInventerory, String.Empty);
                orderLevDefaultDispatcher = (string)this.registryKey.GetValue(ValueDefaultDispatcher);
                orderDefaultSearchValue = (string)this.registryKey.GetValue(ValueDefaultSearchOrderValue, String.Empty);
                dispatchnoteprinter = (string)this.registryKey.GetValue(ValueDispatchNotePrinter, String.Empty);
                retval = true;
            }
            this.registryKey.Close();
            return retval;
        }
        
        /// <summary>
        /// Get a property from the settings hashtable
        /// </summary>
        /// <param name="Property">Name of the property wanted</param>
        /// <returns>A TProperty-object containing the requested property</returns>
        public TProperty GetProperty(string property)
        {
            property.ToUpper();
            // A null table means BuildPropertyList has not run or has failed, so the lookup fails
            // loudly rather than returning null.
            if (serversidesettingshashtable == null)
            {
                throw new Exception("No properties defined, are you connected?");
            }
            try
            {
                // Lookup is case-insensitive for callers because keys are stored upper-cased.
                // Hashtable's indexer returns null for an unknown key, so a missing property comes
                // back as null rather than reaching the catch. A null property name throws
                // earlier, when ToUpper is called.
                TProperty p = (TProperty)serversidesettingshashtable[property.ToUpper()];
                return p;
            }
            catch (Exception e)
            {
                throw new Exception("Could not find requested property: " + property + "\n" + e.Message);
            }
        }

        /// <summary>
        /// Get the settings and return them as keyvalue
        /// </summary>
        /// <returns></returns>
        public KeyValue[] GetServerProperties()
        {
            // Flattens each property into a KeyValue whose value is its values joined with commas.
            // For example, {"A","B"} gives "A,B", and {"A","","B"} gives "A,,B". A leading empty
            // value is dropped, so {"","B"} gives "B", and a null values array gives "". The order
            // follows Hashtable enumeration, which is unspecified.
            if (serversidesettingshashtable == null)
            {
                return null;
            }
            // Sized from the key count before iterating, so each key fills exactly one slot.
            KeyValue[] returnvalue = new KeyValue[serversidesettingshashtable.Keys.Count];

            int i = 0;
            foreach (string propname in serversidesettingshashtable.Keys)
            {
                string alltogether = String.Empty;
                string[] values = (serversidesettingshashtable[propname] as TProperty).values;
                if (values != null)
                {
                    foreach (string p in values)
                    {
                        if (alltogether != String.Empty)
                        {
                            alltogether = alltogether + "," + p;
                        }
                        else
                        {
                            alltogether = p;
                        }
                    }
                }
                returnvalue[i] = new KeyValue(propname, alltogether);
                i++;
            }
            return returnvalue;
        }

        // Gets a list of country codes from the server
        public void GetCountryCodes()
        {
            // Fetches only while countrycodes is null, so a successful fetch happens once per
            // instance. A null or empty response returns early and leaves it null, so the next
            // call retries. Errors are reported to the startup event log, not thrown.
            if (countrycodes == null)
            {
                try
                {
                    InitializeAppEventController.Instance.AddEvent("Hämtar landskoder.");
                    Logistik2ClientI.WaitForNetwork();
                    TCountryCode[] countries = Logistik2ClientI.theServer.getCountryCodes(Logistik2ClientI.setting.Accesskey);
                    if (countries == null)
                    {
                        return;
                    }
                    if (countries.Length == 0)
                    {
                        return;
                    }
                    countrycodes = new BindingList<TCountryCode>();
                    foreach (TCountryCode c in countries)
                    {
                        countrycodes.Add(c);
                    }
                }
                catch(Exception exception)
                {
                    InitializeAppEventController.Instance.AddEvent("Misslyckades: " + exception.Message);
                }
            }
        }

        /// <summary>
        /// Discards any earlier table and rebuilds it from the server. This call takes no access
        /// key. Two grid names differing only in case make Hashtable.Add throw; the catch shows the
        /// message, and the table keeps the entries added before the duplicate.
        /// </summary>
        public void BuildGridPropertyList()
        {
            if (gridproperties != null)
            {
                gridproperties.Clear();
                gridproperties = null;
            }
            GC.Collect();
            gridproperties = new Hashtable();
            try
            {
                InitializeAppEventController.Instance.AddEvent("Hämtar tabellinställningar.");
                Logistik2ClientI.WaitForNetwork();
                TGridProperty[] props = Logistik2ClientI.theServer.getGridProperties();
                if (props != null)
                {
                    foreach (TGridProperty prop in props)
                    {
                        gridproperties.Add(prop.gridname.ToLower(), prop);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns a gridproperty for the grid name submitted
        /// </summary>
        /// <param name="gridname"></param>
        /// <returns></returns>
        public TGridProperty GetGridProp(string gridname)
        {
            string gridproppy = gridname.ToLower();
            if (gridproperties == null)
            {
                return null;
            }
            if (gridproperties.ContainsKey(gridproppy))
            {
                return gridproperties[gridproppy] as TGridProperty;
            }
            return null;
        }
        /// <summary>
        /// Rebuilds ts's column styles in the server's sortorder. It keeps only columns that exist
        /// in the data table and already have a style with the same MappingName. Visible columns
        /// get the server width; columns whose DataColumn is mapped Hidden are kept regardless of
        /// the visible flag, with width untouched. Styles the server does not list are dropped. A
        /// null gridprop or empty columns array leaves ts unchanged.
        /// </summary>
        public void ApplyGridProperties(ref DataGridTableStyle ts, TGridProperty gridprop, ref DataTable adataTable)
        {
            if (gridprop != null)
            {
                if (gridprop.columns.Length > 0)
                {
                    // Chosen styles collect here so that ts.GridColumnStyles is not modified while
                    // the inner loop enumerates it. They are copied back only after every column
                    // is processed.
                    DataGridTableStyle tempgridstyle = new DataGridTableStyle();
                    TGridColumn[] gridcols = gridprop.columns;
                    TGridPropertyComparer.SortBy = TGridPropertyComparer.SortMethods.BySortOrder;
                    // Sorts gridprop.columns in place, since gridcols is the same array. The
                    // TGridProperty cached in gridproperties therefore stays sorted afterwards.
                    Array.Sort(gridcols, new TGridPropertyComparer());
                    foreach (TGridColumn col in gridcols)
                    {
                        if (adataTable.Columns.IndexOf(col.fieldname) != -1)
                        {
                            foreach (DataGridColumnStyle dgstyle in ts.GridColumnStyles)
                            {
                                if (col.fieldname == dgstyle.MappingName)
                                {
                                    if (adataTable.Columns[col.fieldname].ColumnMapping != System.Data.MappingType.Hidden )
                                    {
                                        if (col.visible)
                                        {
                                            int curindex = ts.GridColumnStyles.IndexOf(dgstyle);
                                            dgstyle.Width = col.width;
                                            tempgridstyle.GridColumnStyles.Add(dgstyle);
                                        }
                                    }
                                    else
                                    {
                                        tempgridstyle.GridColumnStyles.Add(dgstyle);
                                    }
                                    // Only the first style with a matching MappingName is used for
                                    // each server column.
                                    break;
                                }
                            }
                        }
                    }
                    // Replaces the original styles with the filtered, reordered set. ts is passed
                    // by ref, but the same object is modified.
                    ts.GridColumnStyles.Clear();
                    foreach (DataGridColumnStyle dgstyle in tempgridstyle.GridColumnStyles)
                    {
                        ts.GridColumnStyles.Add(dgstyle);
                    }
                }
            }
        }

        /// <summary>
        /// Both summarize modes stay Never until a BuildPropertyList call receives non-null
        /// kollidefaultvalues.
        /// </summary>
        TSummarizeKolliWeightMode summarizeKolliWeightMode = TSummarizeKolliWeightMode.Never;
        public TSummarizeKolliWeightMode SummarizeKolliWeightMode { get { return summarizeKolliWeightMode; } }

        TSummarizeKolliVolumeMode summarizeKolliVolumeMode = TSummarizeKolliVolumeMode.Never;
        public TSummarizeKolliVolumeMode SummarizeKolliVolumeMode { get { return summarizeKolliVolumeMode; } }


        /// <summary>
        /// Resets the lazy caches and several defaults, installs placeholder AI settings, then
        /// fetches the well-defined settings and the key/value list. The quantity modes are derived
        /// only after the list is filled. Any failure nulls the property table and rethrows. Fields
        /// copied before the failure keep their new values, while welldefs keeps its previous
        /// object because it is assigned last.
        /// </summary>
        public void BuildPropertyList()
        {
            backordermode = BackorderMode.Undefined;
            scannermodebest = ScannerModes.Undefined;
            scannermodeorder = ScannerModes.Undefined;
            orderrowpickmode = OrderRowPickModes.Undefined;
            orderPackagesPickMethod = TOrderPackagesPickMethod.Undefined;
            kollimode = Logistik2ClientI.KolliMode.Undefined;
            defaultArticleSearchField = TLogArtikelsokFalt.artnr_fuzzy;
            defaultSupplierSearchField = TLevSokFalt.levnr;
            defaultCreateBestMode = TCreateBestMode.ByMainSupplier;
            defaultOrderForPickSearchField = TSearchOrderForPick.All;
            orderrowquantitysource = TOrderRowQuantitySource.None;
            orderpopulatequantity = TOrderRowPopulateQuantityMode.Never;
            CreateDefaultAiProps();
            InitializeAppEventController.Instance.AddEvent("Hämtar inställningar från server.");
            try
            {
                // A new, empty table replaces the old one right away, so lazy getters called
                // during the build see no properties until the getSettings loop fills it.
                serversidesettingshashtable = new Hashtable();
                Logistik2ClientI.WaitForNetwork();
                InitializeAppEventController.Instance.AddEvent("Hämtar inställningar");
                TServerDefinedSettings custkey = null;
                try
                {
                    custkey = Logistik2ClientI.theServer.getWellDefinedSettings(Logistik2ClientI.setting.Accesskey);
                }
                catch (RemObjects.SDK.Exceptions.InvalidStreamException exception)
                {
                    // A stream-format mismatch from the remoting SDK is reported as a version
                    // conflict, separately from other fetch errors.
                    throw new Exception("Versionskonflikt vid inställningar\n" + exception.Message);
                }
                catch(Exception e)
                {
                    throw new Exception("Misslyckades att hämta inställningar:\n" + e.Message);
                }
                InitializeAppEventController.Instance.AddEvent("Hämtar inställningar");

                // A null custkey from the server fails here with NullReferenceException, which the
                // outer catch treats like any other failure.
                orderPackagesPickMethod = custkey.orderpackagespickmode;
                orderBatchnrMode = custkey.orderbatchnrenabled;
                orderSerienrMode = custkey.orderserienrenabled;
                orderBastForeMode = custkey.orderbastforeenabled;
                defaultArticleSearchField = custkey.default_search_article;
                defaultCreateBestMode = custkey.default_createbest_mode;
                defaultOrderForPickSearchField = custkey.orderforpick_default_searchfield;
                defaultSupplierSearchField = custkey.default_search_supplier;
                orderDeliveryRequireSignature = custkey.orderdelivery_requiresignature;
                orderDeliveryPrinterSettings = custkey.orderdelivery_printersettings;
                kollidefaultvalues = custkey.kollidefaultvalues;
                orderDisplayChangeDispatcher = custkey.order_show_change_dispatcher == TGenericFeatureMode.Enabled;
                orderDisplayDirectCommandBar = custkey.order_show_commandbar == TGenericFeatureMode.Enabled;

                ManualDeliveryInPriceMode = custkey.manualdeliveryin_pricemode;
                OrderDetailQuantityMode = custkey.orderdetailquantitymode;
                OrderBackOrderMode = custkey.orderbackordermode;
                
                // Throws for any unmapped server mode, which aborts the whole build after the
                // fields above have already been copied.
                SetOrderDetailGenericMode(custkey);
                Logistik2ClientI.BarcodeParserAI.GTINPrefix = custkey.aicode_gtinprefix;

                InitializeAppEventController.Instance.AddEvent(" ... ");

				// A null array fails at props.Length. Two keys differing only in case collide
				// after ToUpper and make Add throw, failing the build.
				TProperty[] props = Logistik2ClientI.theServer.getSettings(Logistik2ClientI.setting.Accesskey);
                for (int i = 0; i < props.Length; i++)
                {
                    serversidesettingshashtable.Add(props[i].key.ToUpper(), props[i]);
                }
                aiextractor = Se.BELNOLIO.Utils.AiCodeExtractorHelper.CreateAiCodeExtractor(custkey.aicode_properties);
                // Must come after the loop has filled the table. These static readers go through
                // Logistik2ClientI.setting, so they see this table only when this instance is that
                // shared one.
                orderrowquantitysource = GetOrderQuantitySource();
                orderpopulatequantity = GetOrderPopulateQuantity();
                // Replaces the placeholder from CreateDefaultAiProps. If the server sends null,
                // AiCodeProps becomes null after a successful build.
                aicodeprops = custkey.aicode_properties;
                // Cleared first, so a reload without delimited settings does not keep an older
                // mapping.
                scannerDelimitedCodes = null;
                if(custkey.barcode_delimited_settings != null){
                    scannerDelimitedCodes = custkey.barcode_delimited_settings.Maps;
                }
                // Without server kolli defaults, the summarize modes keep their earlier values:
                // Never from the constructor, or whatever a previous build set.
                if (custkey.kollidefaultvalues != null)
                {
                    summarizeKolliWeightMode = custkey.kollidefaultvalues.SummarizeKolliWeightMode;
                    summarizeKolliVolumeMode = custkey.kollidefaultvalues.SummarizeKolliVolumeMode;
                }
                InventorySettings = new InventorySettings(custkey.inventory_settings);
                ManualDeliveryInSettings = new ManualDeliveryInSettings(custkey.manual_delivery_in_settings);
                ManualDeliveryOutSettings = new ManualDeliveryOutSettings(custkey.manual_delivery_out_settings);
                
                // Assigned only after every earlier step has succeeded, so the getters that read
                // welldefs never see a half-applied load.
                welldefs = custkey;
            }
            catch (Exception e)
            {
                serversidesettingshashtable = null;
                throw e;
            }
        }

        public TDisplayOrderedAmountModes DisplayOrderedAmount
        {
            get
            {
                // Never is the fallback both before any successful build and when the server omits
                // order_settings.
                if (welldefs == null || welldefs.order_settings == null)
                {
                    return TDisplayOrderedAmountModes.Never;
                }
                return welldefs.order_settings.DisplayOrderedAmount;
            }
        }
        
        public TOrderDisplayShipDateModes OrderdisplayShipDateModes { get{
            // Same fallback rule as DisplayOrderedAmount, giving Never while welldefs or its
            // order_settings is null.
            if(welldefs == null || welldefs.order_settings == null){
                return TOrderDisplayShipDateModes.Never;
            }
            return welldefs.order_settings.DisplayShipDateMode;
        } }

        public TServerDefinedSettings WellDefs { get { return welldefs; } }

        Models.InventorySettings inventorySettings = null;
        public Models.InventorySettings InventorySettings {
            get { return inventorySettings; }
            set { inventorySettings = value; }
        }

        Models.ManualDeliveryInSettings manualDeliveryInSettings = null;

        public Models.ManualDeliveryInSettings ManualDeliveryInSettings
        {
            get { return manualDeliveryInSettings; }
            set { manualDeliveryInSettings = value; }
        }

        Models.ManualDeliveryOutSettings manualDeliveryOutSettings = null;
        public Models.ManualDeliveryOutSettings ManualDeliveryOutSettings
        {
            get { return manualDeliveryOutSettings; }
            set { manualDeliveryOutSettings = value; }
        }

        private void SetOrderDetailGenericMode(TServerDefinedSettings welldefsettings)
        {
            // The server's DueDate becomes BestByDate; the other four members map by name. Any
            // other value throws, which makes BuildPropertyList fail.
            switch (welldefsettings.orderdetailongenericbarcode)
            {
                case TOrderDetailOnGenericBarcode.Batchnr:
                    orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.Batchnr;
                    break;
                case TOrderDetailOnGenericBarcode.DueDate:
                    orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.BestByDate;
                    break;
                case TOrderDetailOnGenericBarcode.Fail:
                    orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.Fail;
                    break;
                case TOrderDetailOnGenericBarcode.Serial:
                    orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.Serial;
                    break;
                case TOrderDetailOnGenericBarcode.Increment:
                    orderdetailongenericdetail = OrderDetailsOnGenericBarcodeBehaviour.Increment;
                    break;
                default:
                    throw new Exception("Invalid orderdetailongenericbarcode mode");
            }
        }
        public TDelimitedBarcodeMapping[] ScannerDelimitedCodes { get { return scannerDelimitedCodes; } }


        public bool ScannerEnableAiCodes
        {
            // Returns false in every case; it reads no setting.
            get { return false; }
        }

        public bool ScannerEnableEan
        {
            // Returns false in every case; it reads no setting.
            get { return false; }
        }

        private TAiCodeSettings aicodeprops = null;
        public TAiCodeSettings AiCodeProps {
            get { return aicodeprops; }
        }

        /// <summary>
        /// Gives AiCodeProps a non-null value with no mappings before server data arrives. It also
        /// remains in place when a build fails before aicodeprops is replaced.
        /// </summary>
        private void CreateDefaultAiProps()
        {
            aicodeprops = new TAiCodeSettings();
            aicodeprops.mappedrowfield = TAiMappableFields.none;
            aicodeprops.defaultvaluefield = TAiCodeField.one;
            aicodeprops.mappings = new TAiCodeMapping[0];
        }

        /// <summary>
        /// Throws through GetProperty when no table is loaded. A missing property returns null,
        /// which callers that cast to an enum turn into a NullReferenceException and handle in
        /// their catch. For enum types the first value is parsed case-sensitively by name or
        /// number; an unknown name throws ArgumentException and an empty values array throws
        /// IndexOutOfRangeException. For any other type the TProperty itself is returned,
        /// unconverted.
        /// </summary>
        public object GetFormattedProperty(string prop, Type t)
        {
            TProperty property = GetProperty(prop);
            if (property == null)
            {
                return null;
            }
            if (t.IsEnum)
            {
                return Enum.Parse(t, property.values[0].ToString(), false);
            }
            else
            {
                return property;
            }
        }

        /// <summary>
        /// Returns the first value as an int, e.g. "12" gives 12, while "abc", an empty values
        /// array or a missing property give default_value. GetProperty is called outside the try,
        /// so a missing property table still throws to the caller.
        /// </summary>
        public int GetFormattedProperty(string prop, int default_value)
        {
            TProperty property = GetProperty(prop);
            if (property == null)
            {
                return default_value;
            }
            try
            {
                return int.Parse(property.values[0]);
            }
            catch
            {
                return default_value;
            }
        }

        public void ResetBarcodeParser()
        {
            // Assigns the parser's current GTINPrefix back to itself, so whatever the property's
            // setter does runs again with an unchanged value.
            Logistik2ClientI.BarcodeParserAI.GTINPrefix = Logistik2ClientI.BarcodeParserAI.GTINPrefix;
        }

        public Se.BELNOLIO.Utils.AiCodeExtractorHelper AiExtractor
        {
            get
            {
                // Null until BuildPropertyList creates the extractor from the server's AI code
                // properties.
                return aiextractor;
            }
        }
        private string identity = String.Empty;
        public string Identity
        {
            get { return identity; }
            set { identity = value; }
        }

        /// <summary>
        /// String.Empty marks "not computed yet" for GetAbsolutePath.
        /// </summary>
        private string path = String.Empty;

        /// <summary>
        /// Returns the absolute path of the application
        /// </summary>
        /// <returns></returns>
        public string GetAbsolutePath()
        {
            // Takes the directory of the executing assembly's first module, computes it once and
            // caches it for later calls.
            if (path == String.Empty)
            {
                path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            }
            return path;
        }

        public string GetTempFile( string filename )
        {
            // Joins the application directory and the name with a backslash, e.g. "x.pdf" gives
            // "<appdir>\x.pdf". The file is placed beside the application, not in a system temp
            // folder.
            return GetAbsolutePath() + "\\" + filename;
        }
        private TLogPrinterSettings CreateDefaultOrderDeliveryPrinterSettings()
        {
            // Defaults used when the server supplies no delivery printer settings: one copy,
            // printer enabled, Ask mode.
            TLogPrinterSettings retval = new TLogPrinterSettings();
            retval.PrintCopies = 1;
            retval.PrinterEnabled = true;
            retval.PrinterMode = TPrintMode.Ask;
            return retval;
        }

        /// <summary>
        /// If the requested barcode is enabled for the current module
        /// </summary>
        /// <param name="barcodeTypes">Barcode type to check that it's not one of these in the enabled list</param>
        /// <param name="p">Current module</param>
        /// <returns>If this module has the current barcode type enabled</returns>
        internal bool IsBarcodeEnabledForModule(BarcodeTypes barcodeTypes, Modules p)
        {
            // Starts with all four barcode kinds enabled. This object is the answer whenever the
            // module section cannot be read.
            TBarcodeTypesAllowed enabledTypes = new TBarcodeTypesAllowed();
            enabledTypes.AiCodeEnabled = true;
            enabledTypes.Code38 = true;
            enabledTypes.Delimited = true;
            enabledTypes.EANEnabled = true;
            // Keeps a reference to the all-enabled object, because enabledTypes may be overwritten
            // with null by the switch.
            TBarcodeTypesAllowed defaultTypes = enabledTypes;
            // A null welldefs or a missing module section throws NullReferenceException when a
            // field is read. The catch swallows it, and enabledTypes keeps the all-enabled object;
            // modules not listed in the switch keep it too.
            try
            {
                switch (p)
                {
                    case Modules.Order:
                        // A null section assigned here, rather than thrown on, leaves enabledTypes
                        // null, and the defaults are then restored below.
                        enabledTypes = welldefs.order_settings.BarcodeTypesAllowed_OrderRows;
                        break;
                    case Modules.OrderArtInfo:
                        enabledTypes = welldefs.order_settings.BarcodeTypesAllowed_ArtInfo;
                        break;
                    case Modules.Test:
                        enabledTypes = welldefs.test_settings.BarcodeTypesAllowed;
                        break;
                    case Modules.ManUt:
                        enabledTypes = welldefs.manual_delivery_out_settings.BarcodeTypesAllowed;
                        break;
                    case Modules.ManIn:
                        enabledTypes = welldefs.manual_delivery_in_settings.BarcodeTypesAllowed;
                        break;
                    case Modules.Inventory:
                        enabledTypes = welldefs.inventory_settings.BarcodeTypesAllowed;
                        break;
                    case Modules.DeliveryIn:
                        enabledTypes = welldefs.delivery_settings.BarcodeTypesAllowed;
                        break;
                    case Modules.Booking:
                        enabledTypes = welldefs.booking_settings.BarcodeTypesAllowed;
                        break;
                    case Modules.ArtInfo:
                        enabledTypes = welldefs.artinfo_settings.BarcodeTypesAllowed;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Det här kan inträffa t.ex. om servern inte känner till en modul, gör inget
            }
            if (enabledTypes == null)
            {
                enabledTypes = defaultTypes;
            }

            // Unknown is answered by the Code38 flag. For example, a module whose server section
            // disables Code38 rejects barcodes classified as Unknown.
            switch (barcodeTypes)
            {
                case BarcodeTypes.Ean13: return enabledTypes.EANEnabled;
                case BarcodeTypes.AiCode: return enabledTypes.AiCodeEnabled;
                case BarcodeTypes.Delimited: return enabledTypes.Delimited;
                case BarcodeTypes.Unknown: return enabledTypes.Code38;
            }
            // Any BarcodeTypes member not handled above is always allowed.
            return true;
        }
    }
}
