/*
 * Exposes the service's configuration settings as typed, change-notifying properties over raw
 * string backing members. Numeric and enum getters parse the stored text through
 * IniStringHelper.AsInteger, which yields a nullable int, then apply a per-setting fallback and
 * cast the result to the enum or int. Setters turn the value back into its numeric text so it
 * round-trips through the same parse, and then call FirePropertyChanged with the property's name.
 * String settings are stored and returned unchanged, with no parsing or validation. A few mode
 * settings use int.TryParse directly and fall back to a named enum member instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LogistikLib
{
    /// <summary>
    /// Config klass för alla config settings för LogistikService/LogistikLib.
    /// Denna klass anväds ej till något annat
    /// </summary>
    public partial class Logistik2sConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// The getter parses the stored text and uses GetValueOrDefault(0), so when AsInteger gives
        /// no value the setting reads as the member whose value is 0. The int-to-enum cast does no
        /// range check: a stored "9" comes back as (BookingSetPrintedModes)9 even if no member has
        /// that value. The setter stores the underlying number, not the member name, so a member
        /// with value 2 is saved as "2" and parses back to the same member.
        /// </summary>
        public Logistik2sConfig.BookingSetPrintedModes BOOKING_SET_PRINTED_MODE
        {
            get { return (Logistik2sConfig.BookingSetPrintedModes)IniStringHelper.AsInteger(this._BOOKING_SET_PRINTED_MODE).GetValueOrDefault(0); }
            // The string passed to FirePropertyChanged must stay identical to the property name,
            // because INotifyPropertyChanged listeners match on that text. Notification is raised
            // on every assignment, even when the new value equals the old one.
            set { this._BOOKING_SET_PRINTED_MODE = ((int)value).ToString(); FirePropertyChanged("BOOKING_SET_PRINTED_MODE"); }
        }
        /// <summary>
        /// Same parse-and-cast pattern; a setting that AsInteger cannot turn into a number reads as
        /// value 0.
        /// </summary>
        public Logistik2sConfig.DatabaseEnabled DB_ENABLED
        {
            get { return (Logistik2sConfig.DatabaseEnabled)IniStringHelper.AsInteger(this._DB_ENABLED).GetValueOrDefault(0); }
            set { this._DB_ENABLED = ((int)value).ToString(); FirePropertyChanged("DB_ENABLED"); }
        }
        /// <summary>
        /// Falls back to value 0 when the stored text yields no number.
        /// </summary>
        public Logistik2sConfig.OrderInstructionFields ORDER_INSTRUCTION_FIELD
        {
            get { return (Logistik2sConfig.OrderInstructionFields)IniStringHelper.AsInteger(this._ORDER_INSTRUCTION_FIELD).GetValueOrDefault(0); }
            set { this._ORDER_INSTRUCTION_FIELD = ((int)value).ToString(); FirePropertyChanged("ORDER_INSTRUCTION_FIELD"); }
        }
        /// <summary>
        /// Falls back to value 0; the stored form is the enum's numeric value as text.
        /// </summary>
        public Logistik2sConfig.OrderSetFlagEdOnCompleteModes ORDER_SET_FLAG_ED_ON_COMPLETE
        {
            get { return (Logistik2sConfig.OrderSetFlagEdOnCompleteModes)IniStringHelper.AsInteger(this._ORDER_SET_FLAG_ED_ON_COMPLETE).GetValueOrDefault(0); }
            set { this._ORDER_SET_FLAG_ED_ON_COMPLETE = ((int)value).ToString(); FirePropertyChanged("ORDER_SET_FLAG_ED_ON_COMPLETE"); }
        }
        /// <summary>
        /// Kept as raw text; the pattern is not compiled or checked here, so an invalid expression
        /// only surfaces where the string is used.
        /// </summary>
        public string BARCODE_MAPPING_REGEX
        {
            get { return this._BARCODE_MAPPING_REGEX; }
            set { this._BARCODE_MAPPING_REGEX = value; FirePropertyChanged("BARCODE_MAPPING_REGEX"); }
        }

        /// <summary>
        /// Stored and returned unchanged; any ordering syntax inside the string is interpreted by
        /// its consumers, not here.
        /// </summary>
        public string GUI_FRONT_BUTTON_ORDER
        {
            get { return this._GUI_FRONT_BUTTON_ORDER; }
            set { this._GUI_FRONT_BUTTON_ORDER = value; FirePropertyChanged("GUI_FRONT_BUTTON_ORDER"); }
        }
        /// <summary>
        /// Falls back to value 0 when AsInteger yields no number.
        /// </summary>
        public Logistik2sConfig.AutoCompleteOnAllRows GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS
        {
            get { return (Logistik2sConfig.AutoCompleteOnAllRows)IniStringHelper.AsInteger(this._GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS).GetValueOrDefault(0); }
            set { this._GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS = ((int)value).ToString(); FirePropertyChanged("GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS"); }
        }

        /// <summary>
        /// Reads from the private string member declared below and falls back to value 0.
        /// </summary>
        public Logistik2sConfig.LogistikRunProgramAfterPicklistSaveMode RUN_PROGRAM_AFTER_PICKLIST_ENABLED
        {
            get { return (Logistik2sConfig.LogistikRunProgramAfterPicklistSaveMode)IniStringHelper.AsInteger(this._RUN_PROGRAM_AFTER_PICKLIST_ENABLED).GetValueOrDefault(0); }
            set { this._RUN_PROGRAM_AFTER_PICKLIST_ENABLED = ((int)value).ToString(); FirePropertyChanged("RUN_PROGRAM_AFTER_PICKLIST_ENABLED"); }
        }
        /// <summary>
        /// Raw text form of the run-after-picklist mode; the public property parses it again on
        /// every read, so writing here directly bypasses change notification.
        /// </summary>
        private string _RUN_PROGRAM_AFTER_PICKLIST_ENABLED { get; set; }

        /// <summary>
        /// The command and its parameters are kept as two separate strings; nothing here quotes,
        /// joins or checks them.
        /// </summary>
        public string RUN_PROGRAM_AFTER_PICKLIST_CMD
        {
            get { return this._RUN_PROGRAM_AFTER_PICKLIST_CMD; }
            set { this._RUN_PROGRAM_AFTER_PICKLIST_CMD = value; FirePropertyChanged("RUN_PROGRAM_AFTER_PICKLIST_CMD"); }
        }

        public string RUN_PROGRAM_AFTER_PICKLIST_PARAMS
        {
            get { return this._RUN_PROGRAM_AFTER_PICKLIST_PARAMS; }
            set { this._RUN_PROGRAM_AFTER_PICKLIST_PARAMS = value; FirePropertyChanged("RUN_PROGRAM_AFTER_PICKLIST_PARAMS"); }
        }
        /// <summary>
        /// Held as plain text rather than parsed into a number or enum, so callers decide how its
        /// contents are read.
        /// </summary>
        public string PICKLIST_REMEMBER_SERIAL_ON_SPLIT
        {
            get { return this._PICKLIST_REMEMBER_SERIAL_ON_SPLIT; }
            set { this._PICKLIST_REMEMBER_SERIAL_ON_SPLIT = value; FirePropertyChanged("PICKLIST_REMEMBER_SERIAL_ON_SPLIT"); }
        }

        /// <summary>
        /// This and the following path-like and name settings are plain string pass-throughs:
        /// whatever is assigned, including null, is returned as is.
        /// </summary>
        public string SPCSSokvag
        {
            get { return this._SPCSSokvag; }
            set { this._SPCSSokvag = value; FirePropertyChanged("SPCSSokvag"); }
        }
        /// <summary>
        /// Notification uses the lowercase name to match this property's own casing exactly.
        /// </summary>
        public string accesskey
        {
            get { return this._accesskey; }
            set { this._accesskey = value; FirePropertyChanged("accesskey"); }
        }

        public string SokvagAdkDll
        {
            get { return this._SokvagAdkDll; }
            set { this._SokvagAdkDll = value; FirePropertyChanged("SokvagAdkDll"); }
        }

        public string ServiceName
        {
            get { return this._ServiceName; }
            set { this._ServiceName = value; FirePropertyChanged("ServiceName"); }
        }

        public string MachineName
        {
            get { return this._MachineName; }
            set { this._MachineName = value; FirePropertyChanged("MachineName"); }
        }

        /// <summary>
        /// Falls back through ?? when AsInteger gives no number, so an absent or non-numeric
        /// setting reads as port 8000. A stored "8080" reads as 8080; the setter writes the int
        /// back as text, e.g. 9000 becomes "9000".
        /// </summary>
        public int WEB_SERVER_PORT
        {
            get { return IniStringHelper.AsInteger(this._WEB_SERVER_PORT) ?? 8000; }
            set { this._WEB_SERVER_PORT = value.ToString(); FirePropertyChanged("WEB_SERVER_PORT"); }
        }

        /// <summary>
        /// Typed as a plain int rather than an enum; falls back to 0 when no number is parsed.
        /// </summary>
        public int WEB_SERVER_START
        {
            get { return IniStringHelper.AsInteger(this._WEB_SERVER_START) ?? 0; }
            set { this._WEB_SERVER_START = value.ToString(); FirePropertyChanged("WEB_SERVER_START"); }
        }

        public string LOGFILE
        {
            get { return this._LOGFILE; }
            set { this._LOGFILE = value; FirePropertyChanged("LOGFILE"); }
        }

        public string SPCSCommonFiles
        {
            get { return this._SPCSCommonFiles; }
            set { this._SPCSCommonFiles = value; FirePropertyChanged("SPCSCommonFiles"); }
        }
        /// <summary>
        /// Stored as text, not parsed into a flag; callers interpret its contents.
        /// </summary>
        public string PRINT_USE_FASTREPORTS
        {
            get { return this._PRINT_USE_FASTREPORTS; }
            set { this._PRINT_USE_FASTREPORTS = value; FirePropertyChanged("PRINT_USE_FASTREPORTS"); }
        }

        /// <summary>
        /// This getter uses the two-argument AsInteger overload and reads .Value directly instead
        /// of GetValueOrDefault, so it depends on that call returning a value. If it ever returned
        /// null, Nullable.Value would throw InvalidOperationException.
        /// </summary>
        public Logistik2sConfig.PopulateTBVantas GUI_FS_POPULATE_TB_VANTAS
        {
            get { return (Logistik2sConfig.PopulateTBVantas)IniStringHelper.AsInteger(this._GUI_FS_POPULATE_TB_VANTAS, 0).Value; }
            set { this._GUI_FS_POPULATE_TB_VANTAS = ((int)value).ToString(); FirePropertyChanged("GUI_FS_POPULATE_TB_VANTAS"); }
        }
        /// <summary>
        /// Unlike most enum settings here, the fallback is value 1, not 0.
        /// </summary>
        public Logistik2sConfig.AutoRest GUI_FS_AUTO_REST
        {
            get { return (Logistik2sConfig.AutoRest)IniStringHelper.AsInteger(this._GUI_FS_AUTO_REST).GetValueOrDefault(1); }
            set { this._GUI_FS_AUTO_REST = ((int)value).ToString(); FirePropertyChanged("GUI_FS_AUTO_REST"); }
        }
        /// <summary>
        /// Falls back to value 1 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.DispatchNoteScannerModes GUI_FS_SCANNER_MODE
        {
            get { return (Logistik2sConfig.DispatchNoteScannerModes)IniStringHelper.AsInteger(this._GUI_FS_SCANNER_MODE).GetValueOrDefault(1); }
            set { this._GUI_FS_SCANNER_MODE = ((int)value).ToString(); FirePropertyChanged("GUI_FS_SCANNER_MODE"); }
        }

        /// <summary>
        /// Falls back to value 1 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderShowCustomerNoModes GUI_ORDER_SHOW_KUNDNR
        {
            get { return (Logistik2sConfig.OrderShowCustomerNoModes)IniStringHelper.AsInteger(this._GUI_ORDER_SHOW_KUNDNR).GetValueOrDefault(1); }
            set { this._GUI_ORDER_SHOW_KUNDNR = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SHOW_KUNDNR"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [WindowsMobileOnly]
        public Logistik2sConfig.OrderShowCustomerName GUI_ORDER_SHOW_KUNDNAMN
        {
            get { return (Logistik2sConfig.OrderShowCustomerName)IniStringHelper.AsInteger(this._GUI_ORDER_SHOW_KUNDNAMN).GetValueOrDefault(0); }
            set { this._GUI_ORDER_SHOW_KUNDNAMN = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SHOW_KUNDNAMN"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.OrderPopulateVantas GUI_ORDER_POPULATED_TB_VANTAS
        {
            get { return (Logistik2sConfig.OrderPopulateVantas)IniStringHelper.AsInteger(this._GUI_ORDER_POPULATED_TB_VANTAS).GetValueOrDefault(0); }
            set { this._GUI_ORDER_POPULATED_TB_VANTAS = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_POPULATED_TB_VANTAS"); }
        }
        /// <summary>
        /// Falls back to value 2, so an unset setting does not read as the member with value 0.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderPopulateVantasWhat GUI_ORDER_POP_TB_VANTAS_WHAT
        {
            get { return (Logistik2sConfig.OrderPopulateVantasWhat)IniStringHelper.AsInteger(this._GUI_ORDER_POP_TB_VANTAS_WHAT).GetValueOrDefault(2); }
            set { this._GUI_ORDER_POP_TB_VANTAS_WHAT = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_POP_TB_VANTAS_WHAT"); }
        }
        /// <summary>
        /// Falls back to value 1 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.OrderAutomatedPick GUI_ORDER_AUTOMATIC_PICK
        {
            get { return (Logistik2sConfig.OrderAutomatedPick)IniStringHelper.AsInteger(this._GUI_ORDER_AUTOMATIC_PICK).GetValueOrDefault(1); }
            set { this._GUI_ORDER_AUTOMATIC_PICK = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_AUTOMATIC_PICK"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderScannerModes GUI_ORDER_SCANNER_MODE
        {
            get { return (Logistik2sConfig.OrderScannerModes)IniStringHelper.AsInteger(this._GUI_ORDER_SCANNER_MODE).GetValueOrDefault(0); }
            set { this._GUI_ORDER_SCANNER_MODE = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SCANNER_MODE"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.OrderShowPrice GUI_ORDER_SHOW_PRICE
        {
            get { return (Logistik2sConfig.OrderShowPrice)IniStringHelper.AsInteger(this._GUI_ORDER_SHOW_PRICE).GetValueOrDefault(0); }
            set { this._GUI_ORDER_SHOW_PRICE = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SHOW_PRICE"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderEnableKolliModes GUI_ORDER_ENABLE_KOLLI
        {
            get { return (Logistik2sConfig.OrderEnableKolliModes)IniStringHelper.AsInteger(this._GUI_ORDER_ENABLE_KOLLI).GetValueOrDefault(0); }
            set { this._GUI_ORDER_ENABLE_KOLLI = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_ENABLE_KOLLI"); }
        }
        /// <summary>
        /// Falls back to value 0; compare the booking over-delivery setting, whose fallback is 2.
        /// </summary>
        public Logistik2sConfig.OrderWarnOnOverDelivery GUI_ORDER_WARN_ON_OVERDELIVERY
        {
            get { return (Logistik2sConfig.OrderWarnOnOverDelivery)IniStringHelper.AsInteger(this._GUI_ORDER_WARN_ON_OVERDELIVERY).GetValueOrDefault(0); }
            set { this._GUI_ORDER_WARN_ON_OVERDELIVERY = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_WARN_ON_OVERDELIVERY"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.OrderWarnOnUnderDelivery GUI_ORDER_WARN_ON_UNDERDELIVERY
        {
            get { return (Logistik2sConfig.OrderWarnOnUnderDelivery)IniStringHelper.AsInteger(this._GUI_ORDER_WARN_ON_UNDERDELIVERY).GetValueOrDefault(0); }
            set { this._GUI_ORDER_WARN_ON_UNDERDELIVERY = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_WARN_ON_UNDERDELIVERY"); }
        }
        /// <summary>
        /// Falls back to value 3 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderPackagesModes GUI_ORDER_PACKAGES_METHOD
        {
            get { return (Logistik2sConfig.OrderPackagesModes)IniStringHelper.AsInteger(this._GUI_ORDER_PACKAGES_METHOD).GetValueOrDefault(3); }
            set { this._GUI_ORDER_PACKAGES_METHOD = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_PACKAGES_METHOD"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.TextrowsModes GUI_ORDER_TEXTROWS_METHOD
        {
            get { return (Logistik2sConfig.TextrowsModes)IniStringHelper.AsInteger(this._GUI_ORDER_TEXTROWS_METHOD).GetValueOrDefault(0); }
            set { this._GUI_ORDER_TEXTROWS_METHOD = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_TEXTROWS_METHOD"); }
        }

        /// <summary>
        /// Falls back to value 2, so an unset setting differs from the order-side over-delivery
        /// setting, which reads as 0.
        /// </summary>
        public Logistik2sConfig.BookingWarnOnOverDelivery GUI_BEST_WARN_ON_OVERDELIVERY
        {
            get { return (Logistik2sConfig.BookingWarnOnOverDelivery)IniStringHelper.AsInteger(this._GUI_BEST_WARN_ON_OVERDELIVERY).GetValueOrDefault(2); }
            set { this._GUI_BEST_WARN_ON_OVERDELIVERY = ((int)value).ToString(); FirePropertyChanged("GUI_BEST_WARN_ON_OVERDELIVERY"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.BookingWarnOnUnderDelivery GUI_BEST_WARN_ON_UNDERDELIVERY
        {
            get { return (Logistik2sConfig.BookingWarnOnUnderDelivery)IniStringHelper.AsInteger(this._GUI_BEST_WARN_ON_UNDERDELIVERY).GetValueOrDefault(0); }
            set { this._GUI_BEST_WARN_ON_UNDERDELIVERY = ((int)value).ToString(); FirePropertyChanged("GUI_BEST_WARN_ON_UNDERDELIVERY"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.BestSearchArtDefault GUI_BEST_SEARCH_ART_DEF_SORT
        {
            get { return (Logistik2sConfig.BestSearchArtDefault)IniStringHelper.AsInteger(this._GUI_BEST_SEARCH_ART_DEF_SORT).GetValueOrDefault(0); }
            set { this._GUI_BEST_SEARCH_ART_DEF_SORT = ((int)value).ToString(); FirePropertyChanged("GUI_BEST_SEARCH_ART_DEF_SORT"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.BestSearchSupDefault GUI_BEST_SEARCH_SUP_DEF_SORT
        {
            get { return (Logistik2sConfig.BestSearchSupDefault)IniStringHelper.AsInteger(this._GUI_BEST_SEARCH_SUP_DEF_SORT).GetValueOrDefault(0); }
            set { this._GUI_BEST_SEARCH_SUP_DEF_SORT = ((int)value).ToString(); FirePropertyChanged("GUI_BEST_SEARCH_SUP_DEF_SORT"); }
        }
        /// <summary>
        /// No fallback is applied, so whatever AsInteger returns, including null, reaches the
        /// caller unchanged.
        /// </summary>
        public int? GUI_BEST_SEARCH_ART_MAX_HITS
        {
            get { return IniStringHelper.AsInteger(this._GUI_BEST_SEARCH_ART_MAX_HITS); }
            // Assigning null stores String.Empty, not null; a number such as 50 is stored as "50".
            set { this._GUI_BEST_SEARCH_ART_MAX_HITS = value.HasValue ? value.ToString() : String.Empty; FirePropertyChanged("GUI_BEST_SEARCH_ART_MAX_HITS"); }
        }
        /// <summary>
        /// Same nullable behaviour as the article max-hits setting: null is stored as String.Empty.
        /// </summary>
        public int? GUI_BEST_SEARCH_SUP_MAX_HITS
        {
            get { return IniStringHelper.AsInteger(this._GUI_BEST_SEARCH_SUP_MAX_HITS); }
            set { this._GUI_BEST_SEARCH_SUP_MAX_HITS = value.HasValue ? value.ToString() : String.Empty; FirePropertyChanged("GUI_BEST_SEARCH_SUP_MAX_HITS"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.BestCreateModes GUI_BEST_CREATE_MODE
        {
            get { return (Logistik2sConfig.BestCreateModes)IniStringHelper.AsInteger(this._GUI_BEST_CREATE_MODE).GetValueOrDefault(0); }
            set { this._GUI_BEST_CREATE_MODE = ((int)value).ToString(); FirePropertyChanged("GUI_BEST_CREATE_MODE"); }
        }

        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.DeliveryRequiresSignatureModes GUI_LEVERANS_REQUIRE_SIGNATURE
        {
            get { return (Logistik2sConfig.DeliveryRequiresSignatureModes)IniStringHelper.AsInteger(this._GUI_LEVERANS_REQUIRE_SIGNATURE).GetValueOrDefault(0); }
            set { this._GUI_LEVERANS_REQUIRE_SIGNATURE = ((int)value).ToString(); FirePropertyChanged("GUI_LEVERANS_REQUIRE_SIGNATURE"); }
        }
        /// <summary>
        /// Falls back to value 1 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.DeliveryPrintRecieptModes GUI_LEVERANS_PRINT_RECIEPT
        {
            get { return (Logistik2sConfig.DeliveryPrintRecieptModes)IniStringHelper.AsInteger(this._GUI_LEVERANS_PRINT_RECIEPT).GetValueOrDefault(1); }
            set { this._GUI_LEVERANS_PRINT_RECIEPT = ((int)value).ToString(); FirePropertyChanged("GUI_LEVERANS_PRINT_RECIEPT"); }
        }

        /// <summary>
        /// Uses the two-argument AsInteger overload; the setter maps null to 0, so assigning null
        /// stores "0" rather than an empty string.
        /// </summary>
        public int? GUI_LEVERANS_COPIES
        {
            get { return IniStringHelper.AsInteger(this._GUI_LEVERANS_COPIES, 0); }
            set { this._GUI_LEVERANS_COPIES = (value ?? 0).ToString(); FirePropertyChanged("GUI_LEVERANS_COPIES"); }
        }

        /// <summary>
        /// Parses with int.TryParse instead of IniStringHelper. TryParse returns false for null,
        /// empty or non-numeric text, so "abc" reads as Extradocument, while "3" is cast to mode 3
        /// without a range check.
        /// </summary>
        public Logistik2sConfig.DeliveryListFilterMode DELIVERY_LIST_FILTER
        {
            get
            {
                int mode;
                if (int.TryParse(this._DELIVERY_LIST_FILTER, out mode))
                {
                    return (Logistik2sConfig.DeliveryListFilterMode)mode;
                }
                return Logistik2sConfig.DeliveryListFilterMode.Extradocument;
            }
            set { this._DELIVERY_LIST_FILTER = ((int)value).ToString(); FirePropertyChanged("DELIVERY_LIST_FILTER"); }
        }

        /// <summary>
        /// Same TryParse pattern; any text that is not an integer, including null, reads as Never.
        /// </summary>
        public Logistik2sConfig.SendEmailFlagModes MAILDN_LEV_SEND_MAIL_FLAG
        {
            get
            {
                int mode;
                if (int.TryParse(this._MAILDN_LEV_SEND_MAIL_FLAG, out mode))
                {
                    return (Logistik2sConfig.SendEmailFlagModes)mode;
                }
                return Logistik2sConfig.SendEmailFlagModes.Never;
            }
            set { this._MAILDN_LEV_SEND_MAIL_FLAG = ((int)value).ToString(); FirePropertyChanged("MAILDN_LEV_SEND_MAIL_FLAG"); }
        }
        /// <summary>
        /// Same TryParse pattern; any text that is not an integer, including null, reads as Empty.
        /// </summary>
        public Logistik2sConfig.DefaultEmailRecepientModes MAILDN_LEV_DEFAULT_RECIPIENT
        {
            get
            {
                int mode;
                if (int.TryParse(this._MAILDN_LEV_DEFAULT_RECIPIENT, out mode))
                {
                    return (Logistik2sConfig.DefaultEmailRecepientModes)mode;
                }
                return Logistik2sConfig.DefaultEmailRecepientModes.Empty;
            }
            set { this._MAILDN_LEV_DEFAULT_RECIPIENT = ((int)value).ToString(); FirePropertyChanged("MAILDN_LEV_DEFAULT_RECIPIENT"); }
        }
        /// <summary>
        /// Plain string pass-through; the text is not split or checked as addresses here.
        /// </summary>
        public string MAILDN_LEV_BCC
        {
            get
            {
                return this._MAILDN_LEV_BCC;
            }
            set
            {
                this._MAILDN_LEV_BCC = value; FirePropertyChanged("MAILDN_LEV_BCC");
            }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderSearchOrderDefaultSearchModes GUI_ORDER_SEARCH_ORDER_DEF_SORT
        {
            get { return (Logistik2sConfig.OrderSearchOrderDefaultSearchModes)IniStringHelper.AsInteger(this._GUI_ORDER_SEARCH_ORDER_DEF_SORT).GetValueOrDefault(0); }
            set { this._GUI_ORDER_SEARCH_ORDER_DEF_SORT = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SEARCH_ORDER_DEF_SORT"); }
        }
        /// <summary>
        /// Falls back to value 4, the highest fallback used among these settings.
        /// </summary>
        public Logistik2sConfig.OrderDetailOnGenericBarcode ORDERDETAIL_ON_GENERIC_BARCODE
        {
            get { return (Logistik2sConfig.OrderDetailOnGenericBarcode)IniStringHelper.AsInteger(this._ORDERDETAIL_ON_GENERIC_BARCODE).GetValueOrDefault(4); }
            set { this._ORDERDETAIL_ON_GENERIC_BARCODE = ((int)value).ToString(); FirePropertyChanged("ORDERDETAIL_ON_GENERIC_BARCODE"); }
        }

        /// <summary>
        /// The KOLLI default measures are kept as text, not numbers, so no numeric or
        /// culture-specific parsing happens here; consumers convert them when needed.
        /// </summary>
        public string KOLLI_DEFAULT_QUANTITY
        {
            get { return this._KOLLI_DEFAULT_QUANTITY; }
            set { this._KOLLI_DEFAULT_QUANTITY = value; FirePropertyChanged("KOLLI_DEFAULT_QUANTITY"); }
        }
        public string KOLLI_DEFAULT_NETWEIGHT
        {
            get { return this._KOLLI_DEFAULT_NETWEIGHT; }
            set { this._KOLLI_DEFAULT_NETWEIGHT = value; FirePropertyChanged("KOLLI_DEFAULT_NETWEIGHT"); }
        }
        public string KOLLI_DEFAULT_NETVOLUME
        {
            get { return this._KOLLI_DEFAULT_NETVOLUME; }
            set { this._KOLLI_DEFAULT_NETVOLUME = value; FirePropertyChanged("KOLLI_DEFAULT_NETVOLUME"); }
        }
        public string KOLLI_DEFAULT_GROSS_WEIGHT
        {
            get { return this._KOLLI_DEFAULT_GROSS_WEIGHT; }
            set { this._KOLLI_DEFAULT_GROSS_WEIGHT = value; FirePropertyChanged("KOLLI_DEFAULT_GROSS_WEIGHT"); }
        }
        public string KOLLI_DEFAULT_GROSS_VOLUME
        {
            get { return this._KOLLI_DEFAULT_GROSS_VOLUME; }
            set { this._KOLLI_DEFAULT_GROSS_VOLUME = value; FirePropertyChanged("KOLLI_DEFAULT_GROSS_VOLUME"); }
        }
        public string KOLLI_DEFAULT_M2
        {
            get { return this._KOLLI_DEFAULT_M2; }
            set { this._KOLLI_DEFAULT_M2 = value; FirePropertyChanged("KOLLI_DEFAULT_M2"); }
        }

        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.KolliHideDialogModes KOLLI_HIDE_DIALOG
        {
            get { return (Logistik2sConfig.KolliHideDialogModes)IniStringHelper.AsInteger(this._KOLLI_HIDE_DIALOG).GetValueOrDefault(0); }
            set { this._KOLLI_HIDE_DIALOG = ((int)value).ToString(); FirePropertyChanged("KOLLI_HIDE_DIALOG"); }
        }

        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderTransactionModes GUI_ORDER_TRANSACTION_MODE
        {
            get { return (Logistik2sConfig.OrderTransactionModes)IniStringHelper.AsInteger(this._GUI_ORDER_TRANSACTION_MODE).GetValueOrDefault(0); }
            set { this._GUI_ORDER_TRANSACTION_MODE = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_TRANSACTION_MODE"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderShowDispatcherBar GUI_ORDER_SHOW_DISPATCHER_BAR
        {
            get { return (Logistik2sConfig.OrderShowDispatcherBar)IniStringHelper.AsInteger(this._GUI_ORDER_SHOW_DISPATCHER_BAR).GetValueOrDefault(0); }
            set { this._GUI_ORDER_SHOW_DISPATCHER_BAR = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SHOW_DISPATCHER_BAR"); }
        }
        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        [NoClue]
        public Logistik2sConfig.OrderShowCommandBarModes GUI_ORDER_SHOW_COMMANDBAR
        {
            get { return (Logistik2sConfig.OrderShowCommandBarModes)IniStringHelper.AsInteger(this._GUI_ORDER_SHOW_COMMANDBAR).GetValueOrDefault(0); }
            set { this._GUI_ORDER_SHOW_COMMANDBAR = ((int)value).ToString(); FirePropertyChanged("GUI_ORDER_SHOW_COMMANDBAR"); }
        }

        /// <summary>
        /// Stored and returned as raw text.
        /// </summary>
        public string KOLLI_DEFAULT_PACKAGE
        {
            get { return this._KOLLI_DEFAULT_PACKAGE; }
            set { this._KOLLI_DEFAULT_PACKAGE = value; FirePropertyChanged("KOLLI_DEFAULT_PACKAGE"); }
        }

        /// <summary>
        /// Falls back to value 0 when no number is parsed.
        /// </summary>
        public Logistik2sConfig.AiMappableFields SCANNER_AICODEField
        {
            get { return (Logistik2sConfig.AiMappableFields)IniStringHelper.AsInteger(this._SCANNER_AICODEField).GetValueOrDefault(0); }
            set { this._SCANNER_AICODEField = ((int)value).ToString(); FirePropertyChanged("SCANNER_AICODEField"); }
        }
        /// <summary>
        /// Raw text paired with the field chosen above; nothing here checks it against that field's
        /// type.
        /// </summary>
        public string SCANNER_AICODE_DEFAULT_VALUE
        {
            get { return this._SCANNER_AICODE_DEFAULT_VALUE; }
            set { this._SCANNER_AICODE_DEFAULT_VALUE = value; FirePropertyChanged("SCANNER_AICODE_DEFAULT_VALUE"); }
        }

    }
}
