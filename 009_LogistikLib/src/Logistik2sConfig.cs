/*
 * Keeps application settings as raw text and exposes each one as a typed property that raises
 * change notifications. Getters turn the stored string into a string, bool, int or enum: exact
 * "True" checks, IniStringHelper.AsInteger with a fallback, IniStringHelper.AsBoolean, or
 * int.TryParse. Setters format the value back into text and then call FirePropertyChanged with the
 * property's own name. The field is always written before the event is raised, so a handler that
 * reads the property back sees the new value. The private string fields are the only state, and
 * this code needs no particular order of calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LogistikLib {
    public partial class Logistik2sConfig : INotifyPropertyChanged {
        /// <summary>
        /// Each setting is held as its text form, and the typed properties below parse it on every
        /// read rather than caching a converted value. A field stays null until something assigns
        /// it, so every getter must cope with null input.
        /// </summary>
        private string _RUN_PROGRAM_AFTER_PICKLIST_CMD;
        private string _RUN_PROGRAM_AFTER_PICKLIST_PARAMS;
        private string _PICKLIST_REMEMBER_SERIAL_ON_SPLIT;
        /// <summary>
        /// Section names for the settings file. As const strings they are compiled into any code
        /// that uses them.
        /// </summary>
        const string SECTION_GENERAL = "general";
        const string SECTION_PDA = "PDA";
        private string _SPCSSokvag;
        private string _SkrivareOE;
        private string _SkrivareFS;
        private string _SkrivareFS_local;
        private string _SkrivOE;
        private string _accesskey;
        private string _LicNr;
        private string _LicNamn;
        private string _SokvagAdkDll;
        private string _ServiceName;
        private string _MachineName;
        private string _AutoLevereraOrder;
        private string _PRINT_OE_NO_COPIES;
        private string _AntalSoktraffarArtiklar;
        private string _LicnrInventering;
        private string _LicnrManutlev;
        private string _LicnrManinlev;
        private string _Licnrinleverans;
        private string _AlltidDagensDatumInlev;
        private string _LicnrOrderplock;
        private string _ArtikelSort;
        private string _SokvagForLogos;
        private string _Namn;
        private string _Foljesedelspath;
        private string _ScriptEfterAterrapp;
        private string _SQLDatabase;

        /// <summary>
        /// Printing settings: flags, copy counts and file or folder paths for delivery-note output,
        /// read through the properties in the Printing configuration region.
        /// </summary>
        private string _PRINT_FS;
        private string _PRINT_FS_LOGOTYPE;
        private string _PRINT_FS_LOGO_FOLDER;
        private string _PRINT_FS_NO_COPIES;
        private string _PRINT_FS_PDF;
        private string _PRINT_FS_QRFILE;
        private string _PRINT_FS_LEV_QRFILE;
        private string _PRINT_FS_USE_CUSTOM_REPORTS;

        private string _ORDER_IGNORE_FOELJESEDEL;
        private string _ORDER_MAX_COUNT;
        private string _ORDER_SKIP_NO_QUANT_ROWS;
        private string _ORDER_SET_FLAG_FS_ON_COMPLETE;
        private string _DISABLE_LOCK_USING_REMARK;
        private string _DISABLE_ORDER_SKIP_NO_QUANT;

        /// <summary>
        /// Service and database connection values, surfaced by the properties in the server region.
        /// </summary>
        private string _SERVICEPORT;
        private string _SERVICEDISPLAYNAME;
        private string _DB_SERVER_NAME;
        private string _DB_USERNAME;
        private string _DB_PASSWORD;
        private string _DB_USEINTEGRATED_SECURITY;
        private string _DB_DATABASE;

        private string _PDF_ARCHIVE_PATH;
        private string _REMOVE_PICKLIST_ON_ZERO_ORDER;
        private string _ADD_TEXTROW_ON_ZERO_ORDER;
        private string _ORDER_BATCHNR_ENABLED;
        private string _ORDER_SERIENR_ENABLED;
        private string _ORDER_BASTFORE_ENABLED;
        private string _AICODE_GTIN_PREFIX;
        private string _AICODE_GTIN_STOPCHAR;
        private string _AntalSokTraffarLeverantorer;
        private string _AntalSokTraffarBestallningar;
        private string _WEB_SERVER_PORT;
        private string _WEB_SERVER_START;
        private string _SIGNATURE_ARCHIVE_FOLDER;
        private string _LOGFILE;
        private string _ArtikelSokEndastLagerVaror;
        private string _DELIVERY_ALWAYS_POSITIVE;
        private string _SPCSCommonFiles;
        private string _PRINT_FS_FRXFILE;
        private string _PRINT_LEV_FRXFILE;
        private string _PRINT_USE_FASTREPORTS;
        private string _SERVER_KOLLI_MODE;
        private string _BOOKING_SET_PRINTED_MODE;
        private string _PRINT_FS_ROWSFILTER;
        private string _SERVER_ORDER_DB_MODE;
        private string _DB_ENABLED;
        private string _ORDER_INSTRUCTION_FIELD;
        private string _ORDER_SET_FLAG_ED_ON_COMPLETE;
        private string _BARCODE_MAPPING_REGEX;
        private string _GUI_FRONT_BUTTON_ORDER;
        private string _GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS;
        private string _GUI_FS_POPULATE_TB_VANTAS;
        private string _GUI_FS_AUTO_REST;
        private string _GUI_FS_SCANNER_MODE;
        private string _GUI_ORDER_SHOW_KUNDNR;
        private string _GUI_ORDER_SHOW_KUNDNAMN;
        private string _GUI_ORDER_POPULATED_TB_VANTAS;
        private string _GUI_ORDER_POP_TB_VANTAS_WHAT;
        private string _GUI_ORDER_AUTOMATIC_PICK;
        private string _GUI_ORDER_SCANNER_MODE;
        private string _GUI_ORDER_SHOW_PRICE;
        private string _GUI_ORDER_ENABLE_KOLLI;
        private string _GUI_ORDER_WARN_ON_OVERDELIVERY;
        private string _GUI_ORDER_WARN_ON_UNDERDELIVERY;
        private string _GUI_ORDER_PACKAGES_METHOD;
        private string _GUI_ORDER_TEXTROWS_METHOD;
        private string _GUI_BEST_WARN_ON_OVERDELIVERY;
        private string _GUI_BEST_WARN_ON_UNDERDELIVERY;
        private string _GUI_BEST_SEARCH_ART_DEF_SORT;
        private string _GUI_BEST_SEARCH_SUP_DEF_SORT;
        private string _GUI_BEST_SEARCH_ART_MAX_HITS;
        private string _GUI_BEST_SEARCH_SUP_MAX_HITS;
        private string _GUI_BEST_CREATE_MODE;
        private string _GUI_LEVERANS_REQUIRE_SIGNATURE;
        private string _GUI_LEVERANS_PRINT_RECIEPT;
        private string _GUI_LEVERANS_COPIES;
        private string _GUI_ORDER_SEARCH_ORDER_DEF_SORT;
        private string _ORDERDETAIL_ON_GENERIC_BARCODE;
        private string _KOLLI_DEFAULT_QUANTITY;
        private string _KOLLI_DEFAULT_NETWEIGHT;
        private string _KOLLI_DEFAULT_NETVOLUME;
        private string _KOLLI_DEFAULT_GROSS_WEIGHT;
        private string _KOLLI_DEFAULT_GROSS_VOLUME;
        private string _KOLLI_DEFAULT_M2;
        private string _KOLLI_HIDE_DIALOG;
        private string _GUI_ORDER_TRANSACTION_MODE;
        private string _GUI_ORDER_SHOW_DISPATCHER_BAR;
        private string _GUI_ORDER_SHOW_COMMANDBAR;
        private string _KOLLI_DEFAULT_PACKAGE;
        private string _SCANNER_AICODEField;
        private string _SCANNER_AICODE_DEFAULT_VALUE;
        private string _SCANNER_AICODE_DEF_QTY_VAL;
        private string _SCANNER_USE_CODE_TYPE;
        private string _MAN_DELIN_PRICE_MODE;
        private string _GUI_ORDER_DETAIL_QUANTITY_MODE;
        private string _ORDER_BACK_ORDER_MODE;
        private string _SCANNER_USE_DELIM_CODES;
        private string _KOLLI_SUM_WEIGHT_MODE;
        private string _KOLLI_SUM_VOLUME_MODE;
        private string _SCANNER_INVEN_AICODE_ENABLED;
        private string _SCANNER_MAN_IN_AICODE_ENABLED;
        private string _SCANNER_MAN_OUT_AICODE_ENABLED;
        private string _SCANNER_MAN_IN_EANCODE_ENABLED;
        private string _SCANNER_MAN_IN_CODE39_ENABLED;
        private string _SCANNER_MAN_IN_DELIM_ENABLED;
        private string _SCANNER_MAN_OUT_EANCODE_ENABLED;
        private string _SCANNER_MAN_OUT_CODE39_ENABLED;
        private string _SCANNER_MAN_OUT_DELIM_ENABLED;
        private string _SCANNER_INVEN_EANCODE_ENABLED;
        private string _SCANNER_INVEN_CODE39_ENABLED;
        private string _SCANNER_INVEN_DELIM_ENABLED;
        private string _SCANNER_TEST_AICODE_ENABLED;
        private string _SCANNER_TEST_EANCODE_ENABLED;
        private string _SCANNER_TEST_CODE39_ENABLED;
        private string _SCANNER_TEST_DELIM_ENABLED;
        private string _SCANNER_ARTINFO_AICODE_ENABLED;
        private string _SCANNER_ARTINFO_EANCODE_ENABLED;
        private string _SCANNER_ARTINFO_CODE39_ENABLED;
        private string _SCANNER_ARTINFO_DELIM_ENABLED;
        private string _SCANNER_DEL_AICODE_ENABLED;
        private string _SCANNER_DEL_EANCODE_ENABLED;
        private string _SCANNER_DEL_CODE39_ENABLED;
        private string _SCANNER_DEL_DELIM_ENABLED;
        private string _SCANNER_ORD_ROW_AICODE_ENABLED;
        private string _SCANNER_ORD_ROW_EANCODE_ENABLED;
        private string _SCANNER_ORD_ROW_CODE39_ENABLED;
        private string _SCANNER_ORD_ROW_DELIM_ENABLED;
        private string _SCANNER_ORD_ART_AICODE_ENABLED;
        private string _SCANNER_ORD_ART_EANCODE_ENABLED;
        private string _SCANNER_ORD_ART_CODE39_ENABLED;
        private string _SCANNER_ORD_ART_DELIM_ENABLED;
        private string _SCANNER_BOOK_AICODE_ENABLED;
        private string _SCANNER_BOOK_EANCODE_ENABLED;
        private string _SCANNER_BOOK_CODE39_ENABLED;
        private string _SCANNER_BOOK_DELIM_ENABLED;
        private string _KOLLI_DEFAULT_HEIGHT;
        private string _KOLLI_DEFAULT_LENGTH;
        private string _KOLLI_DEFAULT_WIDTH;
        private string _PRINT_FS_ORDER;
        private string _GUI_ORDER_SHOW_ORDERED_QTY;
        private string _INVENTORY_INITIAL_VALUE;
        private string _INVENTORY_SCANNER_MODE;
        private string _ORDER_INITIAL_VALUE;
        private string _GUI_ORDER_SHOW_SHIPDATE;
        private string _PICKLIST_ORDER_MODE;
        private string _SHOW_CHANGEWAYOFDELIVERY;
        private string _SHOW_CHANGEDISPATCHER;
        private string _MAILDN_LEV_SEND_MAIL_FLAG;
        private string _MAILDN_LEV_DEFAULT_RECIPIENT;
        private string _MAILDN_LEV_BCC;
        private string _MAILDN_LEV_USE_USER_MAIL;
        private string _MAILDN_LEV_ONSEND_MAIL_EMPTY;
        private string _MAILDN_LEV_ONNOSEND_EMAIL_EMPTY;
        private string _MAILDN_LEV_ONNOSEND_EMAIL_NOTEMPTY;
        /// <summary>
        /// Unlike the other raw values this is a public field with no wrapping property here, so
        /// assigning it raises no PropertyChanged event.
        /// </summary>
        public string _DELIVERY_LIST_FILTER;

        /// <summary>
        /// Raised by every property setter, carrying the property name as a string, for data
        /// binding to pick up changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for subscribers first because invoking a null delegate throws. With no
        /// subscribers a setter just stores its value. The name passed in must match the property
        /// name exactly, or bound listeners will not refresh.
        /// </summary>
        public void FirePropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Properties (sorted)
        /// <summary>
        /// Plain string settings pass the stored text through unchanged, null included. No setter
        /// compares old and new values, so assigning the same value still raises PropertyChanged.
        /// </summary>
        public string SkrivareOE {
            get { return _SkrivareOE; }
            set { _SkrivareOE = value; this.FirePropertyChanged("SkrivareOE"); }
        }
        public string SkrivareFS {
            get { return _SkrivareFS; }
            set { _SkrivareFS = value; this.FirePropertyChanged("SkrivareFS"); }
        }
        public string SkrivareFS_local {
            get { return _SkrivareFS_local; }
            set { _SkrivareFS_local = value; this.FirePropertyChanged("SkrivareFS_local"); }
        }
        /// <summary>
        /// Two-state print setting stored as "True"/"False" text rather than as the enum's number.
        /// </summary>
        public PrintOEModes SkrivOE {
            get {
                // Only the exact, case-sensitive text "True" gives Always. "true", "1", an empty
                // string or null all read as Never.
                if ( _SkrivOE == "True") {
                    return PrintOEModes.Always;
                } else
                    return PrintOEModes.Never;
            }
            // Any value other than Always is written as "False", so reading back after a write
            // gives either Always or Never.
            set { _SkrivOE = value == PrintOEModes.Always ? "True" : "False"; this.FirePropertyChanged("SkrivOE"); }
        }

        /// <summary>
        /// Nullable copy count that falls back to 1 when the stored text does not yield an integer.
        /// </summary>
        public int? PRINT_OE_NO_COPIES {
            get { return IniStringHelper.AsInteger( _PRINT_OE_NO_COPIES, 1); }
            set { 
                // A null assignment stores an empty string rather than a number. A value such as 3
                // is stored as "3".
                if (value.HasValue)
                    _PRINT_OE_NO_COPIES = value.ToString();
                else
                    _PRINT_OE_NO_COPIES = string.Empty; 
                this.FirePropertyChanged("PRINT_OE_NO_COPIES"); 
            }
        }

        public string LicNr {
            get { return _LicNr; }
            set { _LicNr = value; this.FirePropertyChanged("LicNr"); }
        }
        public string LicNamn {
            get { return _LicNamn; }
            set { _LicNamn = value; this.FirePropertyChanged("LicNamn"); }
        }
        public string LicnrInventering {
            get { return _LicnrInventering; }
            set { _LicnrInventering = value; this.FirePropertyChanged("LicnrInventering"); }
        }
        public string LicnrManutlev {
            get { return _LicnrManutlev; }
            set { _LicnrManutlev = value; this.FirePropertyChanged("LicnrManutlev"); }
        }
        public string LicnrManinlev {
            get { return _LicnrManinlev; }
            set { _LicnrManinlev = value; this.FirePropertyChanged("LicnrManinlev"); }
        }
        public string Licnrinleverans {
            get { return _Licnrinleverans; }
            set { _Licnrinleverans = value; this.FirePropertyChanged("Licnrinleverans"); }
        }
        public string LicnrOrderplock {
            get { return _LicnrOrderplock; }
            set { _LicnrOrderplock = value; this.FirePropertyChanged("LicnrOrderplock"); }
        }
        public AutoDeliverOrder AutoLevereraOrder {
            get { return  _AutoLevereraOrder == "True" ? AutoDeliverOrder.Always : AutoDeliverOrder.Never; }
            set { _AutoLevereraOrder = value == AutoDeliverOrder.Always ? "True" : "False"; this.FirePropertyChanged("AutoLevereraOrder"); }
        }
        /// <summary>
        /// Unlike PRINT_OE_NO_COPIES, a null assignment here is stored as "0", so null never
        /// survives a write and read; it comes back as whatever AsInteger gives for "0".
        /// </summary>
        public int? AntalSoktraffarArtiklar {
            get { return IniStringHelper.AsInteger( _AntalSoktraffarArtiklar, 0 ); }
            set { _AntalSoktraffarArtiklar = value.GetValueOrDefault(0).ToString(); this.FirePropertyChanged("AntalSoktraffarArtiklar"); }
        }
        public AllwaysTodaysDateLev AlltidDagensDatumInlev {
            // The parsed integer, or 0 when parsing yields nothing, is cast straight to the enum.
            // C# does not check the cast, so stored text such as "7" reads as
            // (AllwaysTodaysDateLev)7 even if no member has that value.
            get { return (AllwaysTodaysDateLev)IniStringHelper.AsInteger(_AlltidDagensDatumInlev, 0).GetValueOrDefault(0); }
            // Stored as the enum's underlying number, not its name, so the number written here
            // must stay in step with what the getter casts back.
            set { _AlltidDagensDatumInlev = ((int)value).ToString(); this.FirePropertyChanged("AlltidDagensDatumInlev"); }
        }
        [NoClue]
        public string ArtikelSort {
            get { return _ArtikelSort; }
            set { _ArtikelSort = value; this.FirePropertyChanged("ArtikelSort"); }
        }
        public string SokvagForLogos {
            get { return _SokvagForLogos; }
            set { _SokvagForLogos = value; this.FirePropertyChanged("SokvagForLogos"); }
        }

        [NoClue]
        public string Namn {
            get { return _Namn; }
            set { _Namn = value; this.FirePropertyChanged("Namn"); }
        }
        
        [NoClue]
        public string SQLDatabase {
            get { return _SQLDatabase; }
            set { _SQLDatabase = value; this.FirePropertyChanged("SQLDatabase"); }
        }
        /// <summary>
        /// CategoryAttribute from System.ComponentModel groups the property under "Printing" in a
        /// property grid. It does not change how the value is stored.
        /// </summary>
        [Category("Printing")]
        public string Foljesedelspath {
            get { return _Foljesedelspath; }
            set { _Foljesedelspath = value; this.FirePropertyChanged("Foljesedelspath"); }
        }
        [Category("Scripting")]
        public string ScriptEfterAterrapp {
            get { return _ScriptEfterAterrapp; }
            set { _ScriptEfterAterrapp = value; this.FirePropertyChanged("ScriptEfterAterrapp"); }
        }

        #region Printing configuration
        [Category("Printing")]
        public PrintFSModes PRINT_FS {
            get {
                if (_PRINT_FS == "True") {
                    return PrintFSModes.Always;
                } else
                    return PrintFSModes.Never;
            }
            set {
                // Every non-zero member is written as "True" and so reads back as Always. Only the
                // zero member becomes "False".
                _PRINT_FS = value == 0 ? "False" : "True";
                FirePropertyChanged("PRINT_FS");
            }
        }

        [Category("Printing")]
        public string PRINT_FS_LOGOTYPE {
            get { return _PRINT_FS_LOGOTYPE; }
            set { _PRINT_FS_LOGOTYPE = value; FirePropertyChanged("PRINT_FS_LOGOTYPE"); }
        }

        [Category("Printing")]
        public string PRINT_FS_LOGO_FOLDER {
            get { return _PRINT_FS_LOGO_FOLDER; }
            set { _PRINT_FS_LOGO_FOLDER = value; FirePropertyChanged("PRINT_FS_LOGO_FOLDER"); }
        }

        /// <summary>
        /// Non-nullable copy count with a fallback of 1.
        /// </summary>
        [Category("Printing")]
        public int PRINT_FS_NO_COPIES {
            get {
                // Calls .Value on the nullable result from AsInteger instead of GetValueOrDefault,
                // so this getter relies on the fallback of 1 producing a non-null result.
                return IniStringHelper.AsInteger(_PRINT_FS_NO_COPIES, 1).Value;
            }
            set { _PRINT_FS_NO_COPIES = value.ToString(); FirePropertyChanged("PRINT_FS_NO_COPIES"); }
        }

        [Category("Printing")]
        public bool PRINT_FS_PDF {
            get {
                // Parsing of the stored text is left to IniStringHelper.AsBoolean, while the
                // setter always writes "True" or "False".
                return IniStringHelper.AsBoolean(_PRINT_FS_PDF);
            }
            set { _PRINT_FS_PDF = value ? "True" : "False"; FirePropertyChanged("PRINT_FS_PDF"); }
        }

        [Category("Printing")]
        public string PRINT_FS_QRFILE {
            get { return _PRINT_FS_QRFILE; }
            set { _PRINT_FS_QRFILE = value; FirePropertyChanged("PRINT_FS_QRFILE"); }
        }

        [Category("Printing")]
        public string PRINT_FS_LEV_QRFILE {
            get { return _PRINT_FS_LEV_QRFILE; }
            set { _PRINT_FS_LEV_QRFILE = value; FirePropertyChanged("PRINT_FS_LEV_QRFILE"); }
        }

        [Category("Printing")]
        public int PRINT_FS_USE_CUSTOM_REPORTS {
            // Integer switch with a fallback of 0. GetValueOrDefault(0) covers a null result as
            // well, so the getter always returns an int.
            get { return IniStringHelper.AsInteger(_PRINT_FS_USE_CUSTOM_REPORTS, 0).GetValueOrDefault(0); }
            set { _PRINT_FS_USE_CUSTOM_REPORTS = value.ToString(); FirePropertyChanged("PRINT_FS_USE_CUSTOM_REPORTS"); }
        }

        #endregion Printing configuration

        public IgnoreFoljesedelModes ORDER_IGNORE_FOELJESEDEL {
            // Text to int with fallback 0, then an unchecked cast to IgnoreFoljesedelModes. The
            // setter stores the enum's number, so a value round-trips as long as the member keeps
            // its number.
            get { return (IgnoreFoljesedelModes)IniStringHelper.AsInteger( _ORDER_IGNORE_FOELJESEDEL, 0).GetValueOrDefault(0); }
            set { _ORDER_IGNORE_FOELJESEDEL = ((int)value).ToString(); this.FirePropertyChanged("ORDER_IGNORE_FOELJESEDEL"); }
        }
        public int ORDER_MAX_COUNT {
            // A missing or unparsable value reads as 0. The setter accepts any int, negatives
            // included.
            get { return IniStringHelper.AsInteger(_ORDER_MAX_COUNT, 0).GetValueOrDefault(0); }
            set { _ORDER_MAX_COUNT = value.ToString(); this.FirePropertyChanged("ORDER_MAX_COUNT"); }
        }
        public bool ORDER_SKIP_NO_QUANT_ROWS {
            get {
                return IniStringHelper.AsBoolean(_ORDER_SKIP_NO_QUANT_ROWS);
            }
            set { _ORDER_SKIP_NO_QUANT_ROWS = value ? "True" : "False"; this.FirePropertyChanged("ORDER_SKIP_NO_QUANT_ROWS"); }
        }
        public OrderSetFSFlagOnComplete ORDER_SET_FLAG_FS_ON_COMPLETE {
            get {
                int n;
                // Parses with int.TryParse directly instead of IniStringHelper. int.TryParse
                // returns false for null, empty or non-numeric text, and those all give No; any
                // parsed number is cast without checking it against the enum's members.
                return int.TryParse(_ORDER_SET_FLAG_FS_ON_COMPLETE, out n) ? (OrderSetFSFlagOnComplete)n : OrderSetFSFlagOnComplete.No;
            }
            set { _ORDER_SET_FLAG_FS_ON_COMPLETE = ((int)value).ToString(); this.FirePropertyChanged("ORDER_SET_FLAG_FS_ON_COMPLETE"); }
        }

        
        public DisableUseLocalRemarModes DISABLE_LOCK_USING_REMARK {
            get {
                // The boolean is read through AsBoolean and mapped to a two-member enum: true
                // gives LockDisabled and false gives LockEnabled.
                bool lock_disable = IniStringHelper.AsBoolean(_DISABLE_LOCK_USING_REMARK);
                return lock_disable ? DisableUseLocalRemarModes.LockDisabled : DisableUseLocalRemarModes.LockEnabled;
            }
            // Unlike the other boolean-style settings, this one is written as "1"/"0" rather than
            // "True"/"False", so what it reads back depends on how AsBoolean treats those digits.
            set { _DISABLE_LOCK_USING_REMARK = value == DisableUseLocalRemarModes.LockDisabled ? "1" : "0"; 
                this.FirePropertyChanged("DISABLE_LOCK_USING_REMARK"); }
        }
        public DisableOrderRowsWhenNoQty DISABLE_ORDER_SKIP_NO_QUANT {
            get {
                int n;
                // Same TryParse pattern as ORDER_SET_FLAG_FS_ON_COMPLETE: unparsable or null text
                // gives No, and any parsed number is cast as is.
                return int.TryParse(_DISABLE_ORDER_SKIP_NO_QUANT, out n) ? ( DisableOrderRowsWhenNoQty)n : DisableOrderRowsWhenNoQty.No;
            }
            set { _DISABLE_ORDER_SKIP_NO_QUANT = ((int)value).ToString(); this.FirePropertyChanged("DISABLE_ORDER_SKIP_NO_QUANT"); }
        }

        #region server
        /// <summary>
        /// TCP port setting, defaulting to 9210 when the stored text gives no integer. No range
        /// check is done, so 0 or numbers above 65535 are stored and returned as they are.
        /// </summary>
        public int SERVICEPORT {
            get { return IniStringHelper.AsInteger(_SERVICEPORT, 9210).GetValueOrDefault(9210); }
            set { _SERVICEPORT = value.ToString(); this.FirePropertyChanged("SERVICEPORT"); }
        }

        public string SERVICEDISPLAYNAME {
            get { return _SERVICEDISPLAYNAME; }
            set { _SERVICEDISPLAYNAME = value; this.FirePropertyChanged("SERVICEDISPLAYNAME"); }
        }

        /// <summary>
        /// Database connection parts kept as separate settings. DB_USEINTEGRATED_SECURITY decides
        /// whether the username and password are meant to be used.
        /// </summary>
        public string DB_SERVER_NAME {
            get { return _DB_SERVER_NAME; }
            set { _DB_SERVER_NAME = value; this.FirePropertyChanged("DB_SERVER_NAME"); }
        }
        public string DB_USERNAME {
            get { return _DB_USERNAME; }
            set { _DB_USERNAME = value; this.FirePropertyChanged("DB_USERNAME"); }
        }
        public string DB_PASSWORD {
            get { return _DB_PASSWORD; }
            set { _DB_PASSWORD = value; this.FirePropertyChanged("DB_PASSWORD"); }
        }
        /// <summary>
        /// Boolean stored as "True"/"False" and read through AsBoolean, like PRINT_FS_PDF.
        /// </summary>
        public bool DB_USEINTEGRATED_SECURITY {
            get {
                return IniStringHelper.AsBoolean(_DB_USEINTEGRATED_SECURITY);
            }
            set { _DB_USEINTEGRATED_SECURITY = value ? "True" : "False"; this.FirePropertyChanged("DB_USEINTEGRATED_SECURITY"); }
        }
        public string DB_DATABASE {
            get { return _DB_DATABASE; }
            set { _DB_DATABASE = value; this.FirePropertyChanged("DB_DATABASE"); }
        }
        #endregion server

        public string PDF_ARCHIVE_PATH {
            get { return _PDF_ARCHIVE_PATH; }
            set { _PDF_ARCHIVE_PATH = value; this.FirePropertyChanged("PDF_ARCHIVE_PATH"); }
        }


        public RemoverPicklistOnZeroOrder REMOVE_PICKLIST_ON_ZERO_ORDER {
            get {
                int n;
                // int.TryParse with Never as the fallback when the text is null or not a number;
                // any parsed value is cast unchecked.
                return int.TryParse(_REMOVE_PICKLIST_ON_ZERO_ORDER, out n) ? (RemoverPicklistOnZeroOrder)n : RemoverPicklistOnZeroOrder.Never;
            }
            set { _REMOVE_PICKLIST_ON_ZERO_ORDER = ((int)value).ToString(); this.FirePropertyChanged("REMOVE_PICKLIST_ON_ZERO_ORDER"); }
        }

        /// <summary>
        /// Kept as raw text with no parsing, so callers receive exactly what was stored, null
        /// included.
        /// </summary>
        public string ADD_TEXTROW_ON_ZERO_ORDER {
            get { return _ADD_TEXTROW_ON_ZERO_ORDER; }
            set { _ADD_TEXTROW_ON_ZERO_ORDER = value; this.FirePropertyChanged("ADD_TEXTROW_ON_ZERO_ORDER"); }
        }

        /// <summary>
        /// The three order-row tracking settings below share one pattern: text parsed as an
        /// integer, fallback 0, cast to the matching enum, and written back as the enum's number.
        /// </summary>
        public BatchNrEnabledModes ORDER_BATCHNR_ENABLED {
            get {
                return (BatchNrEnabledModes)IniStringHelper.AsInteger(_ORDER_BATCHNR_ENABLED, 0).GetValueOrDefault(0);
            }
            set {
                _ORDER_BATCHNR_ENABLED = ((int)value).ToString();
                FirePropertyChanged("ORDER_BATCHNR_ENABLED");
            }
        }
        public SerieNrEnabledModes ORDER_SERIENR_ENABLED {
            get { return (SerieNrEnabledModes)IniStringHelper.AsInteger(_ORDER_SERIENR_ENABLED, 0).GetValueOrDefault(0); }
            set { _ORDER_SERIENR_ENABLED = ((int)value).ToString(); this.FirePropertyChanged("ORDER_SERIENR_ENABLED"); }
        }
        public BastForeEnabledModes ORDER_BASTFORE_ENABLED {
            get { return (BastForeEnabledModes)IniStringHelper.AsInteger(_ORDER_BASTFORE_ENABLED, 0).GetValueOrDefault(0); }
            set { _ORDER_BASTFORE_ENABLED = ((int)value).ToString(); this.FirePropertyChanged("ORDER_BASTFORE_ENABLED"); }
        }


        /// <summary>
        /// GTIN prefix and stop character for scanned codes, kept as raw strings. No length or
        /// format check is done here.
        /// </summary>
        public string AICODE_GTIN_PREFIX {
            get { return _AICODE_GTIN_PREFIX; }
            set { _AICODE_GTIN_PREFIX = value; this.FirePropertyChanged("AICODE_GTIN_PREFIX"); }
        }
        public string AICODE_GTIN_STOPCHAR {
            get { return _AICODE_GTIN_STOPCHAR; }
            set { _AICODE_GTIN_STOPCHAR = value; this.FirePropertyChanged("AICODE_GTIN_STOPCHAR"); }
        }

        
        /// <summary>
        /// Non-nullable hit-count limits with fallback 0. Unlike AntalSoktraffarArtiklar, these
        /// expose int, so callers never see null.
        /// </summary>
        public int AntalSokTraffarLeverantorer {
            get {
                return IniStringHelper.AsInteger(_AntalSokTraffarLeverantorer, 0).GetValueOrDefault(0);
            }
            set {
                _AntalSokTraffarLeverantorer = value.ToString();
                FirePropertyChanged("AntalSokTraffarLeverantorer");
            }
        }

        public int AntalSokTraffarBestallningar {
            get {
                return IniStringHelper.AsInteger( _AntalSokTraffarBestallningar, 0).GetValueOrDefault(0);
            }
            set {
                _AntalSokTraffarBestallningar = value.ToString();
                FirePropertyChanged("AntalSokTraffarBestallningar");
            }
        }

        /// <summary>
        /// Marked Obsolete, so any use gives a compiler warning that points to
        /// DefaultExportSettings.SignaturePath. The property itself still reads and writes its
        /// field as usual.
        /// </summary>
        [Obsolete("Use DefaultExportSettings.SignaturePath instead ")]
        public string SIGNATURE_ARCHIVE_FOLDER {
            get {
                return _SIGNATURE_ARCHIVE_FOLDER;
            }
            set {
                _SIGNATURE_ARCHIVE_FOLDER = value;
                FirePropertyChanged("SIGNATURE_ARCHIVE_FOLDER");
            }
        }

        /// <summary>
        /// Text to int with fallback 0, cast to ArtikelSokEndastLagervaror. The setter stores the
        /// member's number, e.g. a member with value 1 is stored as "1".
        /// </summary>
        public ArtikelSokEndastLagervaror ArtikelSokEndastLagerVaror {
            get {
                return (ArtikelSokEndastLagervaror)IniStringHelper.AsInteger(_ArtikelSokEndastLagerVaror, 0).GetValueOrDefault(0);
            }
            set {
                _ArtikelSokEndastLagerVaror = ((int)value).ToString();
                FirePropertyChanged("ArtikelSokEndastLagerVaror");
            }
        }

        /// <summary>
        /// Same integer-backed enum pattern with fallback 0. A value that cannot be parsed falls
        /// back to 0.
        /// </summary>
        public DeliveryAlwaysPositive DELIVERY_ALWAYS_POSITIVE {
            get {
                return (DeliveryAlwaysPositive)IniStringHelper.AsInteger(_DELIVERY_ALWAYS_POSITIVE, 0).GetValueOrDefault(0);
            }
            set {
                _DELIVERY_ALWAYS_POSITIVE = ((int)value).ToString();
                FirePropertyChanged("DELIVERY_ALWAYS_POSITIVE");
            }
        }

        /// <summary>
        /// Report file paths held as raw text. Nothing here checks that the file exists.
        /// </summary>
        public string PRINT_FS_FRXFILE {
            get {
                return _PRINT_FS_FRXFILE;
            }
            set {
                _PRINT_FS_FRXFILE = value;
                FirePropertyChanged("PRINT_FS_FRXFILE");
            }
        }

        public string PRINT_LEV_FRXFILE {
            get {
                return _PRINT_LEV_FRXFILE;
            }
            set {
                _PRINT_LEV_FRXFILE = value;
                FirePropertyChanged("PRINT_LEV_FRXFILE");
            }
        }
        /// <summary>
        /// Filter text for delivery-note rows, stored and returned unchanged with no parsing or
        /// validation.
        /// </summary>
        public string PRINT_FS_ROWSFILTER {
            get {
                return _PRINT_FS_ROWSFILTER;
            }
            set {
                _PRINT_FS_ROWSFILTER = value;
                FirePropertyChanged("PRINT_FS_ROWSFILTER");
            }
        }

        /// <summary>
        /// Mode enums for server-side order and package handling, each stored as its number, with 0
        /// as the fallback for missing or unparsable text.
        /// </summary>
        public ServerOrderDbModes SERVER_ORDER_DB_MODE {
            get {
                return (ServerOrderDbModes)IniStringHelper.AsInteger(_SERVER_ORDER_DB_MODE, 0).GetValueOrDefault(0);
            }
            set {
                _SERVER_ORDER_DB_MODE = ((int)value).ToString();
                FirePropertyChanged("SERVER_ORDER_DB_MODE");
            }
        }
        /// <summary>
        /// Like SERVER_ORDER_DB_MODE, the getter casts without checking, so a stored number with no
        /// matching ServerKolliModes member still comes back as that number.
        /// </summary>
        public ServerKolliModes SERVER_KOLLI_MODE {
            get {
                return (ServerKolliModes)IniStringHelper.AsInteger(_SERVER_KOLLI_MODE, 0).GetValueOrDefault(0);
            }
            set {
                _SERVER_KOLLI_MODE = ((int)value).ToString();
                FirePropertyChanged("SERVER_KOLLI_MODE");
            }
        }

        #endregion Properties (sorted)
    }
}
