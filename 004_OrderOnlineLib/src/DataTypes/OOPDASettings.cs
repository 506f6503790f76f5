/*
 * Holds the settings of the "PDA" section of an INI-style file, keeping every value as the raw
 * string read from or written to that file. Get builds an instance by reading each key through
 * IniParser and storing it straight into a backing field, with no change events raised. The public
 * properties turn those strings into typed values on each read, and turn values back into strings
 * on each write. Every property setter raises PropertyChanging before it writes and
 * PropertyChanged after. Save pushes the raw strings back under the same key names. The nested
 * enums fix the integer codes that the file stores for each choice.
 */
using BELNOLIO.Helpers;
using OrderOnlineLib.Helpers;
using System;
using System.ComponentModel;

namespace OrderOnlineLib.DataTypes {
    /// <summary>
    /// Settings object for one "PDA" section. Its state is only the string backing fields, so a
    /// typed property always reflects what the file holds or what a setter last wrote. Parsing
    /// happens again on every get and nothing is cached. Adding a setting takes four matching
    /// edits: a backing field, a property, a line in Get and a line in Save. All four must use the
    /// same key text, or a value will load without saving, or save without loading.
    /// </summary>
    public class OOPDASettings : INotifyPropertyChanged, INotifyPropertyChanging {

        /// <summary>
        /// Backing fields hold the exact text of each key. After Get they are never null and never
        /// whitespace-only, because blank input is stored as "". On an instance made with the
        /// constructor they stay null until something sets them. Typed getters read these strings
        /// every time. Save writes them out unchanged, so text that a getter cannot parse survives
        /// a load/save round trip.
        /// </summary>
        string _ART_SHOW_INPRICES;
        string _FLAG_CANCELLED;
        string _FLAG_CANCELLED_NEW;
        string _FLAG_DELIVERED;
        string _FLAG_DELIVERED_NEW;
        string _FLAG_NOT_DONE;
        string _FLAG_NOT_DONE_NEW;
        string _FLAG_ORDER_ACK;
        string _FLAG_ORDER_ACK_NEW;
        string _FLAG_PICKLIST;
        string _FLAG_PICKLIST_NEW;
        string _FLAG_ORDER_EXTRA_DOC_NEW;
        string _FLAG_ORDER_EXTRA_DOC;
        string _FLAG_TRANSIT_NOTE;
        string _FLAG_TRANSIT_NOTE_NEW;
        string _GUI_DEF_SOK_ART_FIELD;
        string _GUI_DEF_SOK_CUST_FIELD;
        string _GUI_DEF_SOK_ORDER_FIELD;
        /// <summary>
        /// The MAIL fields come in groups that share one set of eight suffixes (BCC,
        /// DEFAULT_RECIPIENT, EMPTY_HAS_BCC_SEND, ONNOSEND_MAIL_EMPTY, ONNOSEND_MAIL_NOTEMPTY,
        /// ONSEND_MAIL_EMPTY, SEND_MAIL_FLAG, USE_USER_MAIL). Each group is handled the same way by
        /// its properties, by Get and by Save.
        /// </summary>
        string _MAILDNA_BCC;
        string _MAILDNA_DEFAULT_RECIPIENT;
        string _MAILDNA_EMPTY_HAS_BCC_SEND;
        string _MAILDNA_ONNOSEND_MAIL_EMPTY;
        string _MAILDNA_ONNOSEND_MAIL_NOTEMPTY;
        string _MAILDNA_ONSEND_MAIL_EMPTY;
        string _MAILDNA_SEND_MAIL_FLAG;
        string _MAILDNA_USE_USER_MAIL;
        string _MAILDNE_BCC;
        string _MAILDNE_DEFAULT_RECIPIENT;
        string _MAILDNE_EMPTY_HAS_BCC_SEND;
        string _MAILDNE_ONNOSEND_MAIL_EMPTY;
        string _MAILDNE_ONNOSEND_MAIL_NOTEMPTY;
        string _MAILDNE_ONSEND_MAIL_EMPTY;
        string _MAILDNE_SEND_MAIL_FLAG;
        string _MAILDNE_USE_USER_MAIL;
        string _MAILOAE_BCC;
        string _MAILOAE_DEFAULT_RECIPIENT;
        string _MAILOAE_EMPTY_HAS_BCC_SEND;
        string _MAILOAE_ONNOSEND_MAIL_EMPTY;
        string _MAILOAE_ONNOSEND_MAIL_NOTEMPTY;
        string _MAILOAE_ONSEND_MAIL_EMPTY;
        string _MAILOAE_SEND_MAIL_FLAG;
        string _MAILOAE_USE_USER_MAIL;
        string _MAILOAN_BCC;
        string _MAILOAN_DEFAULT_RECIPIENT;
        string _MAILOAN_EMPTY_HAS_BCC_SEND;
        string _MAILOAN_ONNOSEND_MAIL_EMPTY;
        string _MAILOAN_ONNOSEND_MAIL_NOTEMPTY;
        string _MAILOAN_ONSEND_MAIL_EMPTY;
        string _MAILOAN_SEND_MAIL_FLAG;
        string _MAILOAN_USE_USER_MAIL;
        string _MAILPLA_BCC;
        string _MAILPLA_DEFAULT_RECIPIENT;
        string _MAILPLA_EMPTY_HAS_BCC_SEND;
        string _MAILPLA_ONNOSEND_MAIL_EMPTY;
        string _MAILPLA_ONNOSEND_MAIL_NOTEMPTY;
        string _MAILPLA_ONSEND_MAIL_EMPTY;
        string _MAILPLA_SEND_MAIL_FLAG;
        string _MAILPLA_USE_USER_MAIL;
        string _MAILPLE_BCC;
        string _MAILPLE_DEFAULT_RECIPIENT;
        string _MAILPLE_EMPTY_HAS_BCC_SEND;
        string _MAILPLE_ONNOSEND_MAIL_EMPTY;
        string _MAILPLE_ONNOSEND_MAIL_NOTEMPTY;
        string _MAILPLE_ONSEND_MAIL_EMPTY;
        string _MAILPLE_SEND_MAIL_FLAG;
        string _MAILPLE_USE_USER_MAIL;
        /// <summary>
        /// Free-text value that is stored and returned as is; no property checks its format.
        /// </summary>
        string _OO3_SERVER_ADDRESS;
        string _ORDER_ALLOW_SELECT_PRINTER;
        string _ORDER_ALLOW_TAX_REDUCTION;
        string _ORDER_AUTO_CREATE_NEW_ORDER;
        string _ORDER_AUTO_SOK_MODE;
        string _ORDER_AUTOFETCH_BOOKINGS;
        string _ORDER_DUPLICATE_ARTICLE_MODE;
        string _ORDER_EMAIL_QUESTION_MODE;
        string _ORDER_OUR_REF_COMBO_BEHAVIOUR;
        string _ORDER_PRINT_COPIES;
        string _ORDER_PRINT_MODE;
        string _ORDER_PRINT_ROWS;
        string _ORDER_PRINT_TOTAL;
        string _ORDER_REQUIRE_PROFIT_CENTRE;
        string _ORDER_SIGNATURES_MODE;
        string _ORDER_YOUR_REF_COMBO_BEHAVIOUR;
        /// <summary>
        /// The PRINT_* fields mix two kinds. The *_PRINT and *_SHOW_PRINTER(S) keys hold
        /// PrintOrderModes codes. The *_WEB_SHOW_PDF and *_DEFAULT_PRINTER keys are plain strings
        /// passed through untouched.
        /// </summary>
        string _PRINT_DN_DEFAULT_PRINTER;
        string _PRINT_DNE_PRINT;
        string _PRINT_DNN_PRINT;
        string _PRINT_DNN_SHOW_PRINTERS;
        string _PRINT_DNN_WEB_SHOW_PDF;
        string _PRINT_OE_DEFAULT_PRINTER;
        string _PRINT_OEE_PRINT;
        string _PRINT_OEN_PRINT;
        string _PRINT_OEN_SHOW_PRINTERS;
        string _PRINT_OEN_WEB_SHOW_PDF;
        string _PRINT_PL_DEFAULT_PRINTER;
        string _PRINT_PLE_PRINT;
        string _PRINT_PLN_PRINT;
        string _PRINT_PLN_SHOW_PRINTER;
        string _PRINT_PLN_WEB_SHOW_PDF;
        /// <summary>
        /// Holds a RequireLogonMode code as text; REQUIRE_LOGON parses it on each read.
        /// </summary>
        string _REQUIRE_LOGON;
        string _SEARCH_ARTICLE_INCLUDE_INACTIVE;
        /// <summary>
        /// The two non-DEF USERS_MAP fields hold "0", "1" or "" and are exposed as bool?. The _DEF
        /// fields beside them are plain strings.
        /// </summary>
        string _USERS_MAP_TO_OUR_REFERENCE;
        string _USERS_MAP_TO_OUR_REFERENCE_DEF;
        string _USERS_MAP_TO_SALESMAN;
        string _USERS_MAP_TO_SALESMAN_DEF;
        /// <summary>
        /// The WEB_* fields each hold the integer code of their own nested enum as text.
        /// </summary>
        string _WEB_DEFAULT_DISCOUNT_TYPE;
        string _WEB_DEFAULT_SEND_EMAIL;
        string _WEB_ORDER_ENABLE_BARCODE;
        string _WEB_SHOW_CUSTOMER_PRICE;
        string _WEB_SHOW_INVOICE_LINK;

        #region PDA.ORDER_ENTRY_INCREASE_MODE
        /// <summary>
        /// Reference pattern for the enum-backed properties in this class. The getter starts from a
        /// fixed fallback member and replaces it only if the text parses as an Int32. The setter
        /// stores the enum's integer as decimal text. So "" or null gives the fallback, and "2"
        /// gives WithQuantity.
        /// </summary>
        public OrderEntryIncreaseMode ORDER_ENTRY_INCREASE_MODE {
            get {
                // Fallback when the stored text is null, empty or not a number. Here it equals the
                // enum's 0 value, so blank and "0" read the same.
                OrderEntryIncreaseMode output = OrderEntryIncreaseMode.None;
                int val = 0;
                // Int32.TryParse with default styles accepts surrounding whitespace and a leading
                // sign, so " 3 " gives 3 and "-1" gives -1. Text such as "abc", "2.0" or a number
                // beyond the Int32 range fails, and output keeps its fallback.
                if (Int32.TryParse(_ORDER_ENTRY_INCREASE_MODE, out val)) {
                    // The cast does not check that val is a declared member. A stored "7" comes
                    // back as (OrderEntryIncreaseMode)7, which matches none of the four named
                    // values. Callers comparing against members will then see no match.
                    output = (OrderEntryIncreaseMode)val;
                }
                return output;
            }
            set {
                // Changing is raised before the write and Changed after it, so a PropertyChanging
                // handler can still read the old value through the getter. Both events fire on
                // every assignment, even when the new value equals the old one.
                FirePropertyChanging("ORDER_ENTRY_INCREASE_MODE");
                // The enum is stored as its underlying integer in decimal, for example
                // WithArticleQuantity becomes "3". Renumbering a member would therefore change the
                // meaning of already saved files.
                _ORDER_ENTRY_INCREASE_MODE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_ENTRY_INCREASE_MODE");
            }
        }
        #endregion
        /// <summary>
        /// Declared after its property rather than in the block above, but it is loaded by Get and
        /// written by Save under the key ORDER_ENTRY_INCREASE_MODE like the others.
        /// </summary>
        string _ORDER_ENTRY_INCREASE_MODE;

        #region PDA.ORDER_ENTRY_QTY_TO_INCREASE
        /// <summary>
        /// Plain string setting with no numeric parsing here. Any caller that needs a quantity must
        /// convert it itself and handle "" (blank after Get) or null (before Get).
        /// </summary>
        public string ORDER_ENTRY_QTY_TO_INCREASE {
            get { return _ORDER_ENTRY_QTY_TO_INCREASE; }
            set {
                FirePropertyChanging("ORDER_ENTRY_QTY_TO_INCREASE");
                _ORDER_ENTRY_QTY_TO_INCREASE = value;
                FirePropertyChanged("ORDER_ENTRY_QTY_TO_INCREASE");
            }
        }
        #endregion
        string _ORDER_ENTRY_QTY_TO_INCREASE;

        #region PDA.ORDER_ENTRY_DIALOG_ON_SCANNER
        /// <summary>
        /// Enum-backed like ORDER_ENTRY_INCREASE_MODE. Unparseable or blank text reads as Never,
        /// which is also what "0" gives.
        /// </summary>
        public OrderEntryShowDialog ORDER_ENTRY_DIALOG_ON_SCANNER {
            get {
                OrderEntryShowDialog output = OrderEntryShowDialog.Never;
                int val = 0;
                if (Int32.TryParse(_ORDER_ENTRY_DIALOG_ON_SCANNER, out val)) {
                    output = (OrderEntryShowDialog)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_ENTRY_DIALOG_ON_SCANNER");
                _ORDER_ENTRY_DIALOG_ON_SCANNER = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_ENTRY_DIALOG_ON_SCANNER");
            }
        }
        #endregion
        string _ORDER_ENTRY_DIALOG_ON_SCANNER;

        #region PDA.GUI_DEF_SOK_CUST_FIELD
        /// <summary>
        /// Reads through IntHelper.ToIntDef instead of the inline TryParse used elsewhere. The
        /// numeric code of CustomerName (0) is passed as the second argument and the returned int
        /// is cast to the enum. The setter follows the same store-as-integer rule as the other enum
        /// properties.
        /// </summary>
        public GuiDefSokCustomerFieldModes GUI_DEF_SOK_CUST_FIELD {
            get {
                // The second argument is (int)CustomerName, which is 0, matching the enum's first
                // declared value.
                return (GuiDefSokCustomerFieldModes)IntHelper.ToIntDef(_GUI_DEF_SOK_CUST_FIELD, (int)GuiDefSokCustomerFieldModes.CustomerName);
            }
            set {
                FirePropertyChanging("GUI_DEF_SOK_CUST_FIELD");
                _GUI_DEF_SOK_CUST_FIELD = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("GUI_DEF_SOK_CUST_FIELD");
            }
        }
        #endregion

        #region PDA.GUI_DEF_SOK_ART_FIELD
        /// <summary>
        /// The second argument here is (int)ArticleName, which is 2, while Barcode owns the code 0.
        /// A stored "0" therefore means Barcode; it does not select the same member as the argument
        /// passed for other input.
        /// </summary>
        public GuiDefSokArtFieldModes GUI_DEF_SOK_ART_FIELD {
            get {
                // The cast accepts any integer the helper returns, including codes outside 0..4.
                return (GuiDefSokArtFieldModes)IntHelper.ToIntDef(_GUI_DEF_SOK_ART_FIELD, (int)GuiDefSokArtFieldModes.ArticleName);
            }
            set {
                FirePropertyChanging("GUI_DEF_SOK_ART_FIELD");
                _GUI_DEF_SOK_ART_FIELD = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("GUI_DEF_SOK_ART_FIELD");
            }
        }
        #endregion

        #region PDA.GUI_DEF_SOK_ORDER_FIELD
        /// <summary>
        /// The argument passed is CustomerName (2), not OrderNo (0). A stored "0" selects OrderNo
        /// and "2" selects CustomerName.
        /// </summary>
        public GuiDefSokOrderFieldModes GUI_DEF_SOK_ORDER_FIELD {
            get {
                return (GuiDefSokOrderFieldModes)IntHelper.ToIntDef(_GUI_DEF_SOK_ORDER_FIELD, (int)GuiDefSokOrderFieldModes.CustomerName);
            }
            set {
                FirePropertyChanging("GUI_DEF_SOK_ORDER_FIELD");
                _GUI_DEF_SOK_ORDER_FIELD = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("GUI_DEF_SOK_ORDER_FIELD");
            }
        }
        #endregion

        #region PDA.FLAG_NOT_DONE
        /// <summary>
        /// FlagsStatus reads fall back to Unchanged_Changeable, whose code is 1, not 0. A blank key
        /// reads as Unchanged_Changeable, while an explicit "0" reads as Unchanged_Locked. Writing
        /// back what was read turns "" into "1", so the file changes even though the visible value
        /// does not.
        /// </summary>
        public FlagsStatus FLAG_NOT_DONE {
            get {
                // The fallback is code 1, so a missing key and a stored "1" are indistinguishable
                // to callers. Only the raw field tells them apart.
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                // "5" parses to Always_Checked_Changeable. "6" and above parse too, but match no
                // named member.
                if (Int32.TryParse(_FLAG_NOT_DONE, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_NOT_DONE");
                _FLAG_NOT_DONE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_NOT_DONE");
            }
        }
        #endregion

        #region PDA.FLAG_NOT_DONE_NEW
        /// <summary>
        /// Counterpart of FLAG_NOT_DONE stored under its own key FLAG_NOT_DONE_NEW. The two values
        /// are independent; nothing here copies or checks one against the other.
        /// </summary>
        public FlagsStatus FLAG_NOT_DONE_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_NOT_DONE_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_NOT_DONE_NEW");
                _FLAG_NOT_DONE_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_NOT_DONE_NEW");
            }
        }
        #endregion

        #region PDA.FLAG_DELIVERED
        /// <summary>
        /// Same FlagsStatus handling as FLAG_NOT_DONE, backed by the key FLAG_DELIVERED. Blank
        /// reads as Unchanged_Changeable (1).
        /// </summary>
        public FlagsStatus FLAG_DELIVERED {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_DELIVERED, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_DELIVERED");
                _FLAG_DELIVERED = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_DELIVERED");
            }
        }
        #endregion

        #region PDA.FLAG_DELIVERED_NEW
        /// <summary>
        /// Companion of FLAG_DELIVERED under the key FLAG_DELIVERED_NEW, parsed and stored the same
        /// way and with the same code-1 fallback.
        /// </summary>
        public FlagsStatus FLAG_DELIVERED_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_DELIVERED_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_DELIVERED_NEW");
                _FLAG_DELIVERED_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_DELIVERED_NEW");
            }
        }
        #endregion

        #region PDA.FLAG_CANCELLED
        /// <summary>
        /// FlagsStatus setting backed by FLAG_CANCELLED. For example, setting Never_Locked stores
        /// "2" and raises both change events with the name "FLAG_CANCELLED".
        /// </summary>
        public FlagsStatus FLAG_CANCELLED {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_CANCELLED, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_CANCELLED");
                _FLAG_CANCELLED = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_CANCELLED");
            }
        }
        #endregion

        #region PDA.FLAG_CANCELLED_NEW
        /// <summary>
        /// Companion under FLAG_CANCELLED_NEW. It has its own backing field, so setting it leaves
        /// FLAG_CANCELLED untouched.
        /// </summary>
        public FlagsStatus FLAG_CANCELLED_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_CANCELLED_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_CANCELLED_NEW");
                _FLAG_CANCELLED_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_CANCELLED_NEW");
            }
        }
        #endregion

        #region PDA.FLAG_ORDER_ACK
        /// <summary>
        /// FlagsStatus setting for the key FLAG_ORDER_ACK. Invalid text such as "x" falls back to
        /// Unchanged_Changeable.
        /// </summary>
        public FlagsStatus FLAG_ORDER_ACK {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_ORDER_ACK, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_ORDER_ACK");
                _FLAG_ORDER_ACK = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_ORDER_ACK");
            }
        }
        #endregion

        #region PDA.FLAG_ORDER_ACK_NEW
        /// <summary>
        /// Companion under FLAG_ORDER_ACK_NEW, same parse and fallback rules.
        /// </summary>
        public FlagsStatus FLAG_ORDER_ACK_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_ORDER_ACK_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_ORDER_ACK_NEW");
                _FLAG_ORDER_ACK_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_ORDER_ACK_NEW");
            }
        }
        #endregion

        #region PDA.FLAG_PICKLIST
        /// <summary>
        /// FlagsStatus setting for FLAG_PICKLIST. The event name passed to
        /// FirePropertyChanging/FirePropertyChanged must match the property name for data-bound
        /// listeners to react.
        /// </summary>
        public FlagsStatus FLAG_PICKLIST {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_PICKLIST, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_PICKLIST");
                _FLAG_PICKLIST = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_PICKLIST");
            }
        }
        #endregion

        #region PDA.FLAG_PICKLIST_NEW
        /// <summary>
        /// Companion under FLAG_PICKLIST_NEW.
        /// </summary>
        public FlagsStatus FLAG_PICKLIST_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_PICKLIST_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_PICKLIST_NEW");
                _FLAG_PICKLIST_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_PICKLIST_NEW");
            }
        }
        #endregion

        #region PDA.FLAG_ORDER_EXTRA_DOC_NEW
        /// <summary>
        /// FlagsStatus setting for FLAG_ORDER_EXTRA_DOC_NEW. Note that the _NEW variant is declared
        /// before its base key here, while Get and Save handle the pair in that same order.
        /// </summary>
        public FlagsStatus FLAG_ORDER_EXTRA_DOC_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_ORDER_EXTRA_DOC_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_ORDER_EXTRA_DOC_NEW");
                _FLAG_ORDER_EXTRA_DOC_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_ORDER_EXTRA_DOC_NEW");
            }
        }
        #endregion

        #region PDA.FLAG_ORDER_EXTRA_DOC
        /// <summary>
        /// Base key FLAG_ORDER_EXTRA_DOC, parsed like the other flags with fallback
        /// Unchanged_Changeable.
        /// </summary>
        public FlagsStatus FLAG_ORDER_EXTRA_DOC {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_ORDER_EXTRA_DOC, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_ORDER_EXTRA_DOC");
                _FLAG_ORDER_EXTRA_DOC = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_ORDER_EXTRA_DOC");
            }
        }
        #endregion

        #region PDA.FLAG_TRANSIT_NOTE
        /// <summary>
        /// FlagsStatus setting for FLAG_TRANSIT_NOTE.
        /// </summary>
        public FlagsStatus FLAG_TRANSIT_NOTE {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_TRANSIT_NOTE, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_TRANSIT_NOTE");
                _FLAG_TRANSIT_NOTE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_TRANSIT_NOTE");
            }
        }
        #endregion

        #region PDA.FLAG_TRANSIT_NOTE_NEW
        /// <summary>
        /// Companion under FLAG_TRANSIT_NOTE_NEW, the last of the FlagsStatus-backed properties.
        /// </summary>
        public FlagsStatus FLAG_TRANSIT_NOTE_NEW {
            get {
                FlagsStatus output = FlagsStatus.Unchanged_Changeable;
                int val = 0;
                if (Int32.TryParse(_FLAG_TRANSIT_NOTE_NEW, out val)) {
                    output = (FlagsStatus)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("FLAG_TRANSIT_NOTE_NEW");
                _FLAG_TRANSIT_NOTE_NEW = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("FLAG_TRANSIT_NOTE_NEW");
            }
        }
        #endregion

        #region PDA.USERS_MAP_TO_SALESMAN - (0=nej, 1=ja)
        /// <summary>
        /// Tri-state view of a "0"/"1" key: null means the key is unset or holds something other
        /// than exactly "0" or "1". Callers must decide what null means for them, since the getter
        /// never substitutes true or false.
        /// </summary>
        public bool? USERS_MAP_TO_SALESMAN {
            get {
                // IsNullOrEmpty covers both the null of a fresh instance and the "" that Get
                // stores for blank keys. Whitespace-only text cannot reach this point after Get,
                // because Get already turned it into "".
                if (String.IsNullOrEmpty(_USERS_MAP_TO_SALESMAN)) {
                    return null;
                }
                else if (_USERS_MAP_TO_SALESMAN == "0") {
                    return false;
                } else if (_USERS_MAP_TO_SALESMAN == "1") {
                    return true;
                }
                // Reached for any non-empty text other than "0" or "1", for example "2" or "yes".
                return null;
            }
            set {
                FirePropertyChanging("USERS_MAP_TO_SALESMAN");
                // True becomes "1" and false becomes "0", the only two texts the getter turns back
                // into a bool.
                if (value.HasValue) {
                    _USERS_MAP_TO_SALESMAN = value.Value ? "1" : "0";
                } else {
                    // Clearing stores String.Empty, not null, so Save writes the key with an empty
                    // value rather than passing null.
                    _USERS_MAP_TO_SALESMAN = String.Empty;
                }
                FirePropertyChanged("USERS_MAP_TO_SALESMAN");
            }
        }
        #endregion

        #region PDA.USERS_MAP_TO_SALESMAN_DEF
        /// <summary>
        /// Plain string companion of USERS_MAP_TO_SALESMAN. It is independent of the bool above and
        /// not validated here.
        /// </summary>
        public string USERS_MAP_TO_SALESMAN_DEF {
            get { return _USERS_MAP_TO_SALESMAN_DEF; }
            set {
                FirePropertyChanging("USERS_MAP_TO_SALESMAN_DEF");
                _USERS_MAP_TO_SALESMAN_DEF = value;
                FirePropertyChanged("USERS_MAP_TO_SALESMAN_DEF");
            }
        }
        #endregion

        #region PDA.USERS_MAP_TO_OUR_REFERENCE - (0=nej, 1=ja)
        /// <summary>
        /// Same tri-state mapping as USERS_MAP_TO_SALESMAN, for the key USERS_MAP_TO_OUR_REFERENCE.
        /// "" or null gives null, "0" gives false, "1" gives true, anything else gives null.
        /// </summary>
        public bool? USERS_MAP_TO_OUR_REFERENCE {
            get {
                if (String.IsNullOrEmpty(_USERS_MAP_TO_OUR_REFERENCE)) {
                    return null;
                } else if (_USERS_MAP_TO_OUR_REFERENCE == "0") {
                    return false;
                } else if (_USERS_MAP_TO_OUR_REFERENCE == "1") {
                    return true;
                }
                return null;
            }
            set {
                FirePropertyChanging("USERS_MAP_TO_OUR_REFERENCE");
                // A value round-trips: true is stored as "1" and read back as true, and false is
                // stored as "0" and read back as false.
                if (value.HasValue) {
                    _USERS_MAP_TO_OUR_REFERENCE = value.Value ? "1" : "0";
                } else {
                    // null is stored as "", which the getter reads back as null.
                    _USERS_MAP_TO_OUR_REFERENCE = String.Empty;
                }
                FirePropertyChanged("USERS_MAP_TO_OUR_REFERENCE");
            }
        }
        #endregion

        #region PDA.USERS_MAP_TO_OUR_REFERENCE_DEF
        /// <summary>
        /// Plain string companion of USERS_MAP_TO_OUR_REFERENCE, passed through without checks.
        /// </summary>
        public string USERS_MAP_TO_OUR_REFERENCE_DEF {
            get { return _USERS_MAP_TO_OUR_REFERENCE_DEF; }
            set {
                FirePropertyChanging("USERS_MAP_TO_OUR_REFERENCE_DEF");
                _USERS_MAP_TO_OUR_REFERENCE_DEF = value;
                FirePropertyChanged("USERS_MAP_TO_OUR_REFERENCE_DEF");
            }
        }
        #endregion

        #region PDA.ORDER_PRINT_ROWS
        /// <summary>
        /// Raw string setting; no numeric parsing, so callers receive "" for a blank key after Get.
        /// </summary>
        public string ORDER_PRINT_ROWS {
            get { return _ORDER_PRINT_ROWS; }
            set {
                FirePropertyChanging("ORDER_PRINT_ROWS");
                _ORDER_PRINT_ROWS = value;
                FirePropertyChanged("ORDER_PRINT_ROWS");
            }
        }
        #endregion

        #region PDA.ORDER_PRINT_COPIES
        /// <summary>
        /// Raw string setting. A copy count must be parsed by whoever uses it; this property only
        /// stores text.
        /// </summary>
        public string ORDER_PRINT_COPIES {
            get { return _ORDER_PRINT_COPIES; }
            set {
                FirePropertyChanging("ORDER_PRINT_COPIES");
                _ORDER_PRINT_COPIES = value;
                FirePropertyChanged("ORDER_PRINT_COPIES");
            }
        }
        #endregion

        #region PDA.ORDER_PRINT_TOTAL
        /// <summary>
        /// Raw string setting, stored and returned as is.
        /// </summary>
        public string ORDER_PRINT_TOTAL {
            get { return _ORDER_PRINT_TOTAL; }
            set {
                FirePropertyChanging("ORDER_PRINT_TOTAL");
                _ORDER_PRINT_TOTAL = value;
                FirePropertyChanged("ORDER_PRINT_TOTAL");
            }
        }
        #endregion

        #region PDA.ORDER_PRINT_MODE
        /// <summary>
        /// Raw string, unlike most *_MODE settings here, which go through an enum. Any text is
        /// accepted and saved back.
        /// </summary>
        public string ORDER_PRINT_MODE {
            get { return _ORDER_PRINT_MODE; }
            set {
                FirePropertyChanging("ORDER_PRINT_MODE");
                _ORDER_PRINT_MODE = value;
                FirePropertyChanged("ORDER_PRINT_MODE");
            }
        }
        #endregion

        #region PDA.ORDER_ALLOW_SELECT_PRINTER
        /// <summary>
        /// Raw string setting with no boolean or enum conversion.
        /// </summary>
        public string ORDER_ALLOW_SELECT_PRINTER {
            get { return _ORDER_ALLOW_SELECT_PRINTER; }
            set {
                FirePropertyChanging("ORDER_ALLOW_SELECT_PRINTER");
                _ORDER_ALLOW_SELECT_PRINTER = value;
                FirePropertyChanged("ORDER_ALLOW_SELECT_PRINTER");
            }
        }
        #endregion

        #region PDA.ORDER_AUTO_SOK_MODE
        /// <summary>
        /// Enum-backed; blank or unparseable text reads as Never, the same as "0".
        /// </summary>
        public OrderAutoSokMode ORDER_AUTO_SOK_MODE {
            get {
                OrderAutoSokMode output = OrderAutoSokMode.Never;
                int val = 0;
                if (Int32.TryParse(_ORDER_AUTO_SOK_MODE, out val)) {
                    output = (OrderAutoSokMode)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_AUTO_SOK_MODE");
                _ORDER_AUTO_SOK_MODE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_AUTO_SOK_MODE");
            }
        }
        #endregion

        #region PDA.ORDER_AUTO_CREATE_NEW_ORDER
        /// <summary>
        /// Blank reads as Never (0). Setting Always stores "1".
        /// </summary>
        public OrderAutoCreateNewOrder ORDER_AUTO_CREATE_NEW_ORDER {
            get {
                OrderAutoCreateNewOrder output = OrderAutoCreateNewOrder.Never;
                int val = 0;
                if (Int32.TryParse(_ORDER_AUTO_CREATE_NEW_ORDER, out val)) {
                    output = (OrderAutoCreateNewOrder)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_AUTO_CREATE_NEW_ORDER");
                _ORDER_AUTO_CREATE_NEW_ORDER = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_AUTO_CREATE_NEW_ORDER");
            }
        }
        #endregion

        #region PDA.ORDER_REQUIRE_PROFIT_CENTRE
        /// <summary>
        /// Three codes: 0 NeverRequired, 1 AlwaysRequired and 2 NotInUse. Blank falls back to
        /// NeverRequired, so an unset key and "0" behave alike, while "2" selects NotInUse.
        /// </summary>
        public OrderRequireProfitCentre ORDER_REQUIRE_PROFIT_CENTRE {
            get {
                OrderRequireProfitCentre output = OrderRequireProfitCentre.NeverRequired;
                int val = 0;
                if (Int32.TryParse(_ORDER_REQUIRE_PROFIT_CENTRE, out val)) {
                    output = (OrderRequireProfitCentre)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_REQUIRE_PROFIT_CENTRE");
                _ORDER_REQUIRE_PROFIT_CENTRE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_REQUIRE_PROFIT_CENTRE");
            }
        }
        #endregion

        #region PDA.ORDER_OUR_REF_COMBO_BEHAVIOUR
        /// <summary>
        /// Blank or invalid text reads as Editable (0). Setting Fixed stores "1".
        /// </summary>
        public OrderOurRefComboBehaviour ORDER_OUR_REF_COMBO_BEHAVIOUR {
            get {
                OrderOurRefComboBehaviour output = OrderOurRefComboBehaviour.Editable;
                int val = 0;
                if (Int32.TryParse(_ORDER_OUR_REF_COMBO_BEHAVIOUR, out val)) {
                    output = (OrderOurRefComboBehaviour)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_OUR_REF_COMBO_BEHAVIOUR");
                _ORDER_OUR_REF_COMBO_BEHAVIOUR = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_OUR_REF_COMBO_BEHAVIOUR");
            }
        }
        #endregion

        #region PDA.ORDER_YOUR_REF_COMBO_BEHAVIOUR
        /// <summary>
        /// Same layout as ORDER_OUR_REF_COMBO_BEHAVIOUR, with its own enum and key.
        /// </summary>
        public OrderYourRefComboBehaviour ORDER_YOUR_REF_COMBO_BEHAVIOUR {
            get {
                OrderYourRefComboBehaviour output = OrderYourRefComboBehaviour.Editable;
                int val = 0;
                if (Int32.TryParse(_ORDER_YOUR_REF_COMBO_BEHAVIOUR, out val)) {
                    output = (OrderYourRefComboBehaviour)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_YOUR_REF_COMBO_BEHAVIOUR");
                _ORDER_YOUR_REF_COMBO_BEHAVIOUR = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_YOUR_REF_COMBO_BEHAVIOUR");
            }
        }
        #endregion

        #region PDA.ORDER_AUTOFETCH_BOOKINGS
        /// <summary>
        /// Unlike the other enum properties, this getter compares text instead of parsing. Only
        /// text exactly equal to "1" (the string of Always) gives Always, and everything else gives
        /// Never. So " 1", "01" or "2" read as Never, although TryParse would have accepted the
        /// first two.
        /// </summary>
        public OrderAutoFetchBookings ORDER_AUTOFETCH_BOOKINGS {
            get {
                // The right-hand side is built from the enum each time, so it stays in step with
                // the code of Always. The comparison itself is an exact string equality.
                if (_ORDER_AUTOFETCH_BOOKINGS == ((int)OrderAutoFetchBookings.Always).ToString()) {
                    return OrderAutoFetchBookings.Always;
                }
                return OrderAutoFetchBookings.Never;
            }
            set {
                FirePropertyChanging("ORDER_AUTOFETCH_BOOKINGS");
                // The setter writes "0" or "1", both of which the getter reads back faithfully.
                _ORDER_AUTOFETCH_BOOKINGS = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_AUTOFETCH_BOOKINGS");
            }
        }
        #endregion


        #region PDA.ORDER_DUPLICATE_ARTICLE_MODE
        /// <summary>
        /// Fallback is AlwaysAdd, whose code is 1. A blank key therefore behaves as "1", while an
        /// explicit "0" selects EditOrAdd. Writing the read value back turns "" into "1".
        /// </summary>
        public OrderDuplicateArticleMode ORDER_DUPLICATE_ARTICLE_MODE {
            get {
                OrderDuplicateArticleMode output = OrderDuplicateArticleMode.AlwaysAdd;
                int val = 0;
                if (Int32.TryParse(_ORDER_DUPLICATE_ARTICLE_MODE, out val)) {
                    output = (OrderDuplicateArticleMode)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_DUPLICATE_ARTICLE_MODE");
                _ORDER_DUPLICATE_ARTICLE_MODE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_DUPLICATE_ARTICLE_MODE");
            }
        }
        #endregion

        #region PDA.ORDER_EMAIL_QUESTION_MODE
        /// <summary>
        /// Fallback NeverSend has code 1, while code 0 is Ask. So a missing key means never send,
        /// but an explicit "0" means ask.
        /// </summary>
        public OrderEmailQuestionMode ORDER_EMAIL_QUESTION_MODE {
            get {
                OrderEmailQuestionMode output = OrderEmailQuestionMode.NeverSend;
                int val = 0;
                if (Int32.TryParse(_ORDER_EMAIL_QUESTION_MODE, out val)) {
                    output = (OrderEmailQuestionMode)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_EMAIL_QUESTION_MODE");
                _ORDER_EMAIL_QUESTION_MODE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_EMAIL_QUESTION_MODE");
            }
        }
        #endregion


        #region PDA.WEB_ORDER_ENABLE_BARCODE
        /// <summary>
        /// Blank or invalid text reads as Never (0). Setting Always stores "1".
        /// </summary>
        public WebEnableBarcodeModes WEB_ORDER_ENABLE_BARCODE {
            get {
                WebEnableBarcodeModes output = WebEnableBarcodeModes.Never;
                int val = 0;
                if (Int32.TryParse(_WEB_ORDER_ENABLE_BARCODE, out val)) {
                    output = (WebEnableBarcodeModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("WEB_ORDER_ENABLE_BARCODE");
                _WEB_ORDER_ENABLE_BARCODE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("WEB_ORDER_ENABLE_BARCODE");
            }
        }
        #endregion


        #region PDA.ART_SHOW_INPRICES
        /// <summary>
        /// Blank reads as No (0). The key name ART_SHOW_INPRICES maps to the enum
        /// ShowArticleInPrice.
        /// </summary>
        public ShowArticleInPrice ART_SHOW_INPRICES {
            get {
                ShowArticleInPrice output = ShowArticleInPrice.No;
                int val = 0;
                if (Int32.TryParse(_ART_SHOW_INPRICES, out val)) {
                    output = (ShowArticleInPrice)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ART_SHOW_INPRICES");
                _ART_SHOW_INPRICES = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ART_SHOW_INPRICES");
            }
        }
        #endregion

        #region PDA.WEB_SHOW_CUSTOMER_PRICE
        /// <summary>
        /// Blank reads as Never (0). Setting Always stores "1".
        /// </summary>
        public WebShowCustomerPriceModes WEB_SHOW_CUSTOMER_PRICE {
            get {
                WebShowCustomerPriceModes output = WebShowCustomerPriceModes.Never;
                int val = 0;
                if (Int32.TryParse(_WEB_SHOW_CUSTOMER_PRICE, out val)) {
                    output = (WebShowCustomerPriceModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("WEB_SHOW_CUSTOMER_PRICE");
                _WEB_SHOW_CUSTOMER_PRICE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("WEB_SHOW_CUSTOMER_PRICE");
            }
        }
        #endregion

        #region PDA.WEB_DEFAULT_SEND_EMAIL
        /// <summary>
        /// Blank reads as No (0). Setting Yes stores "1".
        /// </summary>
        public WebDefaultSendEmail WEB_DEFAULT_SEND_EMAIL {
            get {
                WebDefaultSendEmail output = WebDefaultSendEmail.No;
                int val = 0;
                if (Int32.TryParse(_WEB_DEFAULT_SEND_EMAIL, out val)) {
                    output = (WebDefaultSendEmail)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("WEB_DEFAULT_SEND_EMAIL");
                _WEB_DEFAULT_SEND_EMAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("WEB_DEFAULT_SEND_EMAIL");
            }
        }
        #endregion

        #region PDA.WEB_DEFAULT_DISCOUNT_TYPE
        /// <summary>
        /// Four codes, 0 to 3. Blank falls back to DiscountPercent, which is also code 0, so only
        /// "1", "2" or "3" select another type.
        /// </summary>
        public WebDefaultDiscountTypes WEB_DEFAULT_DISCOUNT_TYPE {
            get {
                WebDefaultDiscountTypes output = WebDefaultDiscountTypes.DiscountPercent;
                int val = 0;
                if (Int32.TryParse(_WEB_DEFAULT_DISCOUNT_TYPE, out val)) {
                    output = (WebDefaultDiscountTypes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("WEB_DEFAULT_DISCOUNT_TYPE");
                _WEB_DEFAULT_DISCOUNT_TYPE = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("WEB_DEFAULT_DISCOUNT_TYPE");
            }
        }
        #endregion

        #region PDA.ORDER_ALLOW_TAX_REDUCTION
        /// <summary>
        /// Blank reads as Never (0). Stored under the key ORDER_ALLOW_TAX_REDUCTION.
        /// </summary>
        public AllowTaxReductionModes ORDER_ALLOW_TAX_REDUCTION {
            get {
                AllowTaxReductionModes output = AllowTaxReductionModes.Never;
                int val = 0;
                if (Int32.TryParse(_ORDER_ALLOW_TAX_REDUCTION, out val)) {
                    output = (AllowTaxReductionModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("ORDER_ALLOW_TAX_REDUCTION");
                _ORDER_ALLOW_TAX_REDUCTION = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("ORDER_ALLOW_TAX_REDUCTION");
            }
        }
        #endregion

        #region PDA.ORDER_SIGNATURES_MODE
        /// <summary>
        /// Raw string setting; no enum is applied to this mode, so its values are interpreted
        /// elsewhere.
        /// </summary>
        public string ORDER_SIGNATURES_MODE {
            get { return _ORDER_SIGNATURES_MODE; }
            set {
                FirePropertyChanging("ORDER_SIGNATURES_MODE");
                _ORDER_SIGNATURES_MODE = value;
                FirePropertyChanged("ORDER_SIGNATURES_MODE");
            }
        }
        #endregion

        #region PDA.PRINT_OEN_PRINT
        /// <summary>
        /// First of the print settings that share PrintOrderModes (0 Never, 1 Always). Blank or
        /// invalid text reads as Never.
        /// </summary>
        public PrintOrderModes PRINT_OEN_PRINT {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_OEN_PRINT, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_OEN_PRINT");
                _PRINT_OEN_PRINT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_OEN_PRINT");
            }
        }
        #endregion


        #region PDA.PRINT_OEE_PRINT
        /// <summary>
        /// Same PrintOrderModes handling under the key PRINT_OEE_PRINT.
        /// </summary>
        public PrintOrderModes PRINT_OEE_PRINT {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_OEE_PRINT, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_OEE_PRINT");
                _PRINT_OEE_PRINT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_OEE_PRINT");
            }
        }
        #endregion

        #region PDA.PRINT_OEN_SHOW_PRINTERS
        /// <summary>
        /// Also typed as PrintOrderModes, so "show printers" is a Never/Always switch here. Blank
        /// reads as Never.
        /// </summary>
        public PrintOrderModes PRINT_OEN_SHOW_PRINTERS {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_OEN_SHOW_PRINTERS, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_OEN_SHOW_PRINTERS");
                _PRINT_OEN_SHOW_PRINTERS = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_OEN_SHOW_PRINTERS");
            }
        }
        #endregion

        #region PDA.PRINT_OEN_WEB_SHOW_PDF
        /// <summary>
        /// Raw string; unlike the neighbouring print switches, it is not parsed.
        /// </summary>
        public string PRINT_OEN_WEB_SHOW_PDF {
            get { return _PRINT_OEN_WEB_SHOW_PDF; }
            set {
                FirePropertyChanging("PRINT_OEN_WEB_SHOW_PDF");
                _PRINT_OEN_WEB_SHOW_PDF = value;
                FirePropertyChanged("PRINT_OEN_WEB_SHOW_PDF");
            }
        }
        #endregion

        #region PDA.PRINT_DNN_PRINT
        /// <summary>
        /// PrintOrderModes switch for the key PRINT_DNN_PRINT; blank reads as Never.
        /// </summary>
        public PrintOrderModes PRINT_DNN_PRINT {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_DNN_PRINT, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_DNN_PRINT");
                _PRINT_DNN_PRINT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_DNN_PRINT");
            }
        }
        #endregion

        #region PDA.PRINT_DNE_PRINT
        /// <summary>
        /// PrintOrderModes switch for PRINT_DNE_PRINT.
        /// </summary>
        public PrintOrderModes PRINT_DNE_PRINT {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_DNE_PRINT, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_DNE_PRINT");
                _PRINT_DNE_PRINT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_DNE_PRINT");
            }
        }
        #endregion

        #region PDA.PRINT_DNN_SHOW_PRINTERS
        /// <summary>
        /// PrintOrderModes switch for PRINT_DNN_SHOW_PRINTERS.
        /// </summary>
        public PrintOrderModes PRINT_DNN_SHOW_PRINTERS {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_DNN_SHOW_PRINTERS, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_DNN_SHOW_PRINTERS");
                _PRINT_DNN_SHOW_PRINTERS = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_DNN_SHOW_PRINTERS");
            }
        }
        #endregion

        #region PDA.PRINT_DNN_WEB_SHOW_PDF
        /// <summary>
        /// Raw string passed through unchanged.
        /// </summary>
        public string PRINT_DNN_WEB_SHOW_PDF {
            get { return _PRINT_DNN_WEB_SHOW_PDF; }
            set {
                FirePropertyChanging("PRINT_DNN_WEB_SHOW_PDF");
                _PRINT_DNN_WEB_SHOW_PDF = value;
                FirePropertyChanged("PRINT_DNN_WEB_SHOW_PDF");
            }
        }
        #endregion

        #region PDA.PRINT_PLN_PRINT
        /// <summary>
        /// PrintOrderModes switch for PRINT_PLN_PRINT; blank reads as Never.
        /// </summary>
        public PrintOrderModes PRINT_PLN_PRINT {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_PLN_PRINT, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_PLN_PRINT");
                _PRINT_PLN_PRINT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_PLN_PRINT");
            }
        }
        #endregion

        #region PDA.PRINT_PLE_PRINT
        /// <summary>
        /// Same logic as the other PrintOrderModes getters. The var declarations infer
        /// PrintOrderModes and int, so the behaviour is identical.
        /// </summary>
        public PrintOrderModes PRINT_PLE_PRINT {
            get {
                var output = PrintOrderModes.Never;
                var val = 0;
                if (Int32.TryParse(_PRINT_PLE_PRINT, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_PLE_PRINT");
                _PRINT_PLE_PRINT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_PLE_PRINT");
            }
        }

        #endregion

        #region PDA.PRINT_PLN_SHOW_PRINTER
        /// <summary>
        /// PrintOrderModes switch. Its key is PRINT_PLN_SHOW_PRINTER (singular), unlike the OEN and
        /// DNN variants, and Get and Save use that same spelling.
        /// </summary>
        public PrintOrderModes PRINT_PLN_SHOW_PRINTER {
            get {
                PrintOrderModes output = PrintOrderModes.Never;
                int val = 0;
                if (Int32.TryParse(_PRINT_PLN_SHOW_PRINTER, out val)) {
                    output = (PrintOrderModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("PRINT_PLN_SHOW_PRINTER");
                _PRINT_PLN_SHOW_PRINTER = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("PRINT_PLN_SHOW_PRINTER");
            }
        }
        #endregion

        #region PDA.PRINT_PLN_WEB_SHOW_PDF
        /// <summary>
        /// Raw string passed through unchanged.
        /// </summary>
        public string PRINT_PLN_WEB_SHOW_PDF {
            get { return _PRINT_PLN_WEB_SHOW_PDF; }
            set {
                FirePropertyChanging("PRINT_PLN_WEB_SHOW_PDF");
                _PRINT_PLN_WEB_SHOW_PDF = value;
                FirePropertyChanged("PRINT_PLN_WEB_SHOW_PDF");
            }
        }
        #endregion

        #region PDA.PRINT_OE_DEFAULT_PRINTER
        /// <summary>
        /// Printer name as raw text; no existence or format check is made here.
        /// </summary>
        public string PRINT_OE_DEFAULT_PRINTER {
            get { return _PRINT_OE_DEFAULT_PRINTER; }
            set {
                FirePropertyChanging("PRINT_OE_DEFAULT_PRINTER");
                _PRINT_OE_DEFAULT_PRINTER = value;
                FirePropertyChanged("PRINT_OE_DEFAULT_PRINTER");
            }
        }
        #endregion

        #region PDA.PRINT_DN_DEFAULT_PRINTER
        /// <summary>
        /// Printer name as raw text.
        /// </summary>
        public string PRINT_DN_DEFAULT_PRINTER {
            get { return _PRINT_DN_DEFAULT_PRINTER; }
            set {
                FirePropertyChanging("PRINT_DN_DEFAULT_PRINTER");
                _PRINT_DN_DEFAULT_PRINTER = value;
                FirePropertyChanged("PRINT_DN_DEFAULT_PRINTER");
            }
        }
        #endregion

        #region PDA.PRINT_PL_DEFAULT_PRINTER
        /// <summary>
        /// Printer name as raw text.
        /// </summary>
        public string PRINT_PL_DEFAULT_PRINTER {
            get { return _PRINT_PL_DEFAULT_PRINTER; }
            set {
                FirePropertyChanging("PRINT_PL_DEFAULT_PRINTER");
                _PRINT_PL_DEFAULT_PRINTER = value;
                FirePropertyChanged("PRINT_PL_DEFAULT_PRINTER");
            }
        }
        #endregion

        #region PDA.REQUIRE_LOGON - Om inloggning krävs vid start av applikationen.
        /// <summary>
        /// Default behaviour is set to No logon required.
        /// </summary>
        [DisplayName("Kräv inloggning")]
        [Description("Om inloggning krävs vid start av applikationen.")]
        public RequireLogonMode REQUIRE_LOGON {
            // Parses like the other enum properties. Blank, invalid or "0" text gives No, "1"
            // gives Yes, and other numbers cast to unnamed RequireLogonMode values.
            get {
                RequireLogonMode output = RequireLogonMode.No;
                int val = 0;
                if (Int32.TryParse(_REQUIRE_LOGON, out val)) {
                    output = (RequireLogonMode)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("REQUIRE_LOGON");
                // Stored as the integer code, "0" or "1" for the named members.
                _REQUIRE_LOGON = ((int)value).ToString();
                FirePropertyChanged("REQUIRE_LOGON");
            }
        }
        #endregion

        /// <summary>
        /// If the check box for including inactive artiles should be check as default. (1=Yes, 0=No)
        /// </summary>
        #region PDA.SEARCH_ARTICLE_INCLUDE_INACTIVE
        public bool? SEARCH_ARTICLE_INCLUDE_INACTIVE {
            // Uses IsNullOrWhiteSpace where the USERS_MAP properties use IsNullOrEmpty. After Get
            // the two agree, but a whitespace value set directly on the field would read as null
            // here.
            get {
                if (String.IsNullOrWhiteSpace(_SEARCH_ARTICLE_INCLUDE_INACTIVE)) {
                    return null;
                }
                // Exact comparisons, as in USERS_MAP_TO_SALESMAN: only "0" and "1" map to a bool,
                // and anything else returns null.
                if (_SEARCH_ARTICLE_INCLUDE_INACTIVE == "0") {
                    return false;
                } else if (_SEARCH_ARTICLE_INCLUDE_INACTIVE == "1") {
                    return true;
                }
                return null;
            }

            set {
                FirePropertyChanging("SEARCH_ARTICLE_INCLUDE_INACTIVE");
                // Same mapping as the other bool? setters (null to "", true to "1", false to "0"),
                // with the branches written in reverse order.
                if (!value.HasValue) {
                    _SEARCH_ARTICLE_INCLUDE_INACTIVE = String.Empty;
                } else {
                    _SEARCH_ARTICLE_INCLUDE_INACTIVE = value.Value ? "1" : "0";
                }
                FirePropertyChanged("SEARCH_ARTICLE_INCLUDE_INACTIVE");
            }
        }
        #endregion


        #region PDA.WEB_SHOW_INVOICE_LINK
        /// <summary>
        /// Blank or invalid text reads as Never (0). Setting Always stores "1".
        /// </summary>
        public WebShowInvoiceLink WEB_SHOW_INVOICE_LINK {
            get {
                WebShowInvoiceLink output = WebShowInvoiceLink.Never;
                int val = 0;
                if (Int32.TryParse(_WEB_SHOW_INVOICE_LINK, out val)) {
                    output = (WebShowInvoiceLink)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("WEB_SHOW_INVOICE_LINK");
                _WEB_SHOW_INVOICE_LINK = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("WEB_SHOW_INVOICE_LINK");
            }
        }
        #endregion



        #region PDA.MAILOAN_SEND_MAIL_FLAG
        /// <summary>
        /// Start of the MAILOAN group. Seven of its eight keys are enum-backed with a fallback when
        /// blank, and BCC is a raw string. The OAE, PLA, PLE, DNE and DNA groups below repeat this
        /// layout exactly, only the key prefix changes. SEND_MAIL_FLAG has three codes, and blank
        /// reads as Never (0).
        /// </summary>
        public SendEmailFlagModes MAILOAN_SEND_MAIL_FLAG {

            get {
                SendEmailFlagModes output = SendEmailFlagModes.Never;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_SEND_MAIL_FLAG, out val)) {
                    output = (SendEmailFlagModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_SEND_MAIL_FLAG");
                _MAILOAN_SEND_MAIL_FLAG = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_SEND_MAIL_FLAG");
            }

        }
        #endregion

        #region PDA.MAILOAN_DEFAULT_RECIPIENT
        /// <summary>
        /// Fallback Empty is code 0, so blank and "0" both read as Empty, and "1" gives
        /// CustomersEmail.
        /// </summary>
        public DefaultEmailRecepientModes MAILOAN_DEFAULT_RECIPIENT {
            get {
                DefaultEmailRecepientModes output = DefaultEmailRecepientModes.Empty;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_DEFAULT_RECIPIENT, out val)) {
                    output = (DefaultEmailRecepientModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_DEFAULT_RECIPIENT");
                _MAILOAN_DEFAULT_RECIPIENT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_DEFAULT_RECIPIENT");
            }
        }
        #endregion

        #region PDA.MAILOAN_BCC
        /// <summary>
        /// Raw string that may hold any text. No address parsing or splitting happens here.
        /// </summary>
        public string MAILOAN_BCC {
            get { return _MAILOAN_BCC; }
            set {
                FirePropertyChanging("MAILOAN_BCC");
                _MAILOAN_BCC = value;
                FirePropertyChanged("MAILOAN_BCC");
            }
        }
        #endregion

        #region PDA.MAILOAN_ONSEND_MAIL_EMPTY
        /// <summary>
        /// SendEmailBehaviourModes: 0 Nothing, 1 RequireEmail, 2 Ask. Blank falls back to Nothing.
        /// </summary>
        public SendEmailBehaviourModes MAILOAN_ONSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_ONSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_ONSEND_MAIL_EMPTY");
                _MAILOAN_ONSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_ONSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILOAN_ONNOSEND_MAIL_EMPTY
        /// <summary>
        /// Same enum and fallback as MAILOAN_ONSEND_MAIL_EMPTY, but with its own key, so the two
        /// can differ.
        /// </summary>
        public SendEmailBehaviourModes MAILOAN_ONNOSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_ONNOSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_ONNOSEND_MAIL_EMPTY");
                _MAILOAN_ONNOSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_ONNOSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILOAN_ONNOSEND_MAIL_NOTEMPTY
        /// <summary>
        /// Codes 0 Never, 1 Always and 2 Ask. Note that Always is 1 here but 2 in
        /// SendEmailIfEmptySendToCopy, so codes cannot be copied between these two settings.
        /// </summary>
        public SendEmail_OnNotSend_EmailNotEmpty MAILOAN_ONNOSEND_MAIL_NOTEMPTY {
            get {
                SendEmail_OnNotSend_EmailNotEmpty output = SendEmail_OnNotSend_EmailNotEmpty.Never;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_ONNOSEND_MAIL_NOTEMPTY, out val)) {
                    output = (SendEmail_OnNotSend_EmailNotEmpty)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_ONNOSEND_MAIL_NOTEMPTY");
                _MAILOAN_ONNOSEND_MAIL_NOTEMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_ONNOSEND_MAIL_NOTEMPTY");
            }
        }
        #endregion

        #region PDA.MAILOAN_USE_USER_MAIL
        /// <summary>
        /// Blank reads as No (0). Setting Yes stores "1".
        /// </summary>
        public SendEmail_UserMailModes MAILOAN_USE_USER_MAIL {
            get {
                SendEmail_UserMailModes output = SendEmail_UserMailModes.No;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_USE_USER_MAIL, out val)) {
                    output = (SendEmail_UserMailModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_USE_USER_MAIL");
                _MAILOAN_USE_USER_MAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_USE_USER_MAIL");
            }
        }
        #endregion

        #region PDA.MAILOAN_EMPTY_HAS_BCC_SEND
        /// <summary>
        /// Codes 0 Never, 1 RequireEmail and 2 Always. Blank falls back to Never.
        /// </summary>
        public SendEmailIfEmptySendToCopy MAILOAN_EMPTY_HAS_BCC_SEND {
            get {
                SendEmailIfEmptySendToCopy output = SendEmailIfEmptySendToCopy.Never;
                int val = 0;
                if (Int32.TryParse(_MAILOAN_EMPTY_HAS_BCC_SEND, out val)) {
                    output = (SendEmailIfEmptySendToCopy)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAN_EMPTY_HAS_BCC_SEND");
                _MAILOAN_EMPTY_HAS_BCC_SEND = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAN_EMPTY_HAS_BCC_SEND");
            }
        }
        #endregion

        #region PDA.MAILOAE_SEND_MAIL_FLAG
        /// <summary>
        /// MAILOAE group, the same layout and fallbacks as MAILOAN: SEND_MAIL_FLAG falls back to
        /// Never.
        /// </summary>
        public SendEmailFlagModes MAILOAE_SEND_MAIL_FLAG {
            get {
                SendEmailFlagModes output = SendEmailFlagModes.Never;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_SEND_MAIL_FLAG, out val)) {
                    output = (SendEmailFlagModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_SEND_MAIL_FLAG");
                _MAILOAE_SEND_MAIL_FLAG = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_SEND_MAIL_FLAG");
            }
        }
        #endregion

        #region PDA.MAILOAE_DEFAULT_RECIPIENT
        /// <summary>
        /// Blank reads as Empty (0).
        /// </summary>
        public DefaultEmailRecepientModes MAILOAE_DEFAULT_RECIPIENT {

            get {
                DefaultEmailRecepientModes output = DefaultEmailRecepientModes.Empty;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_DEFAULT_RECIPIENT, out val)) {
                    output = (DefaultEmailRecepientModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_DEFAULT_RECIPIENT");
                _MAILOAE_DEFAULT_RECIPIENT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_DEFAULT_RECIPIENT");
            }
        }
        #endregion

        #region PDA.MAILOAE_ONSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILOAE_ONSEND_MAIL_EMPTY {

            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_ONSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_ONSEND_MAIL_EMPTY");
                _MAILOAE_ONSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_ONSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILOAE_ONNOSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0). Independent of MAILOAE_ONSEND_MAIL_EMPTY.
        /// </summary>
        public SendEmailBehaviourModes MAILOAE_ONNOSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_ONNOSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_ONNOSEND_MAIL_EMPTY");
                _MAILOAE_ONNOSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_ONNOSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILOAE_ONNOSEND_MAIL_NOTEMPTY
        /// <summary>
        /// Blank reads as Never (0). "2" gives Ask.
        /// </summary>
        public SendEmail_OnNotSend_EmailNotEmpty MAILOAE_ONNOSEND_MAIL_NOTEMPTY {
            get {
                SendEmail_OnNotSend_EmailNotEmpty output = SendEmail_OnNotSend_EmailNotEmpty.Never;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_ONNOSEND_MAIL_NOTEMPTY, out val)) {
                    output = (SendEmail_OnNotSend_EmailNotEmpty)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_ONNOSEND_MAIL_NOTEMPTY");
                _MAILOAE_ONNOSEND_MAIL_NOTEMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_ONNOSEND_MAIL_NOTEMPTY");
            }
        }
        #endregion

        #region PDA.MAILOAE_BCC
        /// <summary>
        /// Raw string, stored as is.
        /// </summary>
        public string MAILOAE_BCC {
            get { return _MAILOAE_BCC; }
            set {
                FirePropertyChanging("MAILOAE_BCC");
                _MAILOAE_BCC = value;
                FirePropertyChanged("MAILOAE_BCC");
            }
        }


        #endregion

        #region PDA.MAILOAE_USE_USER_MAIL
        /// <summary>
        /// Blank reads as No (0).
        /// </summary>
        public SendEmail_UserMailModes MAILOAE_USE_USER_MAIL {
            get {
                SendEmail_UserMailModes output = SendEmail_UserMailModes.No;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_USE_USER_MAIL, out val)) {
                    output = (SendEmail_UserMailModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_USE_USER_MAIL");
                _MAILOAE_USE_USER_MAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_USE_USER_MAIL");
            }
        }
        #endregion

        #region PDA.MAILOAE_EMPTY_HAS_BCC_SEND
        /// <summary>
        /// Blank reads as Never (0). "2" gives Always.
        /// </summary>
        public SendEmailIfEmptySendToCopy MAILOAE_EMPTY_HAS_BCC_SEND {
            get {
                SendEmailIfEmptySendToCopy output = SendEmailIfEmptySendToCopy.Never;
                int val = 0;
                if (Int32.TryParse(_MAILOAE_EMPTY_HAS_BCC_SEND, out val)) {
                    output = (SendEmailIfEmptySendToCopy)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILOAE_EMPTY_HAS_BCC_SEND");
                _MAILOAE_EMPTY_HAS_BCC_SEND = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILOAE_EMPTY_HAS_BCC_SEND");
            }
        }
        #endregion

        #region PDA.MAILPLA_SEND_MAIL_FLAG
        /// <summary>
        /// MAILPLA group, the same eight-key layout as MAILOAN.
        /// </summary>
        public SendEmailFlagModes MAILPLA_SEND_MAIL_FLAG {
            get {
                SendEmailFlagModes output = SendEmailFlagModes.Never;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_SEND_MAIL_FLAG, out val)) {
                    output = (SendEmailFlagModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_SEND_MAIL_FLAG");
                _MAILPLA_SEND_MAIL_FLAG = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_SEND_MAIL_FLAG");
            }
        }
        #endregion

        #region PDA.MAILPLA_DEFAULT_RECIPIENT
        /// <summary>
        /// Blank reads as Empty (0).
        /// </summary>
        public DefaultEmailRecepientModes MAILPLA_DEFAULT_RECIPIENT {
            get {
                DefaultEmailRecepientModes output = DefaultEmailRecepientModes.Empty;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_DEFAULT_RECIPIENT, out val)) {
                    output = (DefaultEmailRecepientModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_DEFAULT_RECIPIENT");
                _MAILPLA_DEFAULT_RECIPIENT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_DEFAULT_RECIPIENT");
            }
        }
        #endregion

        #region PDA.MAILPLA_ONSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILPLA_ONSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_ONSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_ONSEND_MAIL_EMPTY");
                _MAILPLA_ONSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_ONSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILPLA_ONNOSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILPLA_ONNOSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_ONNOSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_ONNOSEND_MAIL_EMPTY");
                _MAILPLA_ONNOSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_ONNOSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILPLA_ONNOSEND_MAIL_NOTEMPTY
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmail_OnNotSend_EmailNotEmpty MAILPLA_ONNOSEND_MAIL_NOTEMPTY {
            get {
                SendEmail_OnNotSend_EmailNotEmpty output = SendEmail_OnNotSend_EmailNotEmpty.Never;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_ONNOSEND_MAIL_NOTEMPTY, out val)) {
                    output = (SendEmail_OnNotSend_EmailNotEmpty)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_ONNOSEND_MAIL_NOTEMPTY");
                _MAILPLA_ONNOSEND_MAIL_NOTEMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_ONNOSEND_MAIL_NOTEMPTY");
            }
        }
        #endregion

        #region PDA.MAILPLA_USE_USER_MAIL
        /// <summary>
        /// Blank reads as No (0).
        /// </summary>
        public SendEmail_UserMailModes MAILPLA_USE_USER_MAIL {
            get {
                SendEmail_UserMailModes output = SendEmail_UserMailModes.No;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_USE_USER_MAIL, out val)) {
                    output = (SendEmail_UserMailModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_USE_USER_MAIL");
                _MAILPLA_USE_USER_MAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_USE_USER_MAIL");
            }
        }
        #endregion

        #region PDA.MAILPLA_EMPTY_HAS_BCC_SEND
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmailIfEmptySendToCopy MAILPLA_EMPTY_HAS_BCC_SEND {
            get {
                SendEmailIfEmptySendToCopy output = SendEmailIfEmptySendToCopy.Never;
                int val = 0;
                if (Int32.TryParse(_MAILPLA_EMPTY_HAS_BCC_SEND, out val)) {
                    output = (SendEmailIfEmptySendToCopy)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLA_EMPTY_HAS_BCC_SEND");
                _MAILPLA_EMPTY_HAS_BCC_SEND = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLA_EMPTY_HAS_BCC_SEND");
            }
        }
        #endregion

        #region PDA.MAILPLA_BCC
        /// <summary>
        /// Raw string, stored as is.
        /// </summary>
        public string MAILPLA_BCC {
            get { return _MAILPLA_BCC; }
            set {
                FirePropertyChanging("MAILPLA_BCC");
                _MAILPLA_BCC = value;
                FirePropertyChanged("MAILPLA_BCC");
            }
        }
        #endregion


        #region PDA.MAILPLE_SEND_MAIL_FLAG
        /// <summary>
        /// MAILPLE group, the same layout as MAILOAN. In this class the PLE properties appear after
        /// PLA, and Get and Save also handle PLA before PLE.
        /// </summary>
        public SendEmailFlagModes MAILPLE_SEND_MAIL_FLAG {
            get {
                SendEmailFlagModes output = SendEmailFlagModes.Never;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_SEND_MAIL_FLAG, out val)) {
                    output = (SendEmailFlagModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_SEND_MAIL_FLAG");
                _MAILPLE_SEND_MAIL_FLAG = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_SEND_MAIL_FLAG");
            }
        }
        #endregion

        #region PDA.MAILPLE_DEFAULT_RECIPIENT
        /// <summary>
        /// Blank reads as Empty (0).
        /// </summary>
        public DefaultEmailRecepientModes MAILPLE_DEFAULT_RECIPIENT {

            get {
                DefaultEmailRecepientModes output = DefaultEmailRecepientModes.Empty;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_DEFAULT_RECIPIENT, out val)) {
                    output = (DefaultEmailRecepientModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_DEFAULT_RECIPIENT");
                _MAILPLE_DEFAULT_RECIPIENT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_DEFAULT_RECIPIENT");
            }
        }
        #endregion

        #region PDA.MAILPLE_ONSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILPLE_ONSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_ONSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_ONSEND_MAIL_EMPTY");
                _MAILPLE_ONSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_ONSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILPLE_ONNOSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILPLE_ONNOSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_ONNOSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_ONNOSEND_MAIL_EMPTY");
                _MAILPLE_ONNOSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_ONNOSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILPLE_ONNOSEND_MAIL_NOTEMPTY
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmail_OnNotSend_EmailNotEmpty MAILPLE_ONNOSEND_MAIL_NOTEMPTY {
            get {
                SendEmail_OnNotSend_EmailNotEmpty output = SendEmail_OnNotSend_EmailNotEmpty.Never;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_ONNOSEND_MAIL_NOTEMPTY, out val)) {
                    output = (SendEmail_OnNotSend_EmailNotEmpty)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_ONNOSEND_MAIL_NOTEMPTY");
                _MAILPLE_ONNOSEND_MAIL_NOTEMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_ONNOSEND_MAIL_NOTEMPTY");
            }
        }
        #endregion
        #region PDA.MAILPLE_USE_USER_MAIL
        /// <summary>
        /// Blank reads as No (0).
        /// </summary>
        public SendEmail_UserMailModes MAILPLE_USE_USER_MAIL {
            get {
                SendEmail_UserMailModes output = SendEmail_UserMailModes.No;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_USE_USER_MAIL, out val)) {
                    output = (SendEmail_UserMailModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_USE_USER_MAIL");
                _MAILPLE_USE_USER_MAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_USE_USER_MAIL");
            }
        }
        #endregion

        #region PDA.MAILPLE_EMPTY_HAS_BCC_SEND
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmailIfEmptySendToCopy MAILPLE_EMPTY_HAS_BCC_SEND {
            get {
                SendEmailIfEmptySendToCopy output = SendEmailIfEmptySendToCopy.Never;
                int val = 0;
                if (Int32.TryParse(_MAILPLE_EMPTY_HAS_BCC_SEND, out val)) {
                    output = (SendEmailIfEmptySendToCopy)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILPLE_EMPTY_HAS_BCC_SEND");
                _MAILPLE_EMPTY_HAS_BCC_SEND = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILPLE_EMPTY_HAS_BCC_SEND");
            }
        }
        #endregion

        #region PDA.MAILPLE_BCC
        /// <summary>
        /// Raw string, stored as is.
        /// </summary>
        public string MAILPLE_BCC {
            get { return _MAILPLE_BCC; }
            set {
                FirePropertyChanging("MAILPLE_BCC");
                _MAILPLE_BCC = value;
                FirePropertyChanged("MAILPLE_BCC");
            }
        }
        #endregion


        #region PDA.MAILDNE_SEND_MAIL_FLAG
        /// <summary>
        /// MAILDNE group, the same layout as MAILOAN. The DNE properties are declared before DNA,
        /// while Get and Save process DNA before DNE. The order has no effect, because each key is
        /// handled independently.
        /// </summary>
        public SendEmailFlagModes MAILDNE_SEND_MAIL_FLAG {
            get {
                SendEmailFlagModes output = SendEmailFlagModes.Never;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_SEND_MAIL_FLAG, out val)) {
                    output = (SendEmailFlagModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_SEND_MAIL_FLAG");
                _MAILDNE_SEND_MAIL_FLAG = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_SEND_MAIL_FLAG");
            }
        }
        #endregion

        #region PDA.MAILDNE_DEFAULT_RECIPIENT
        /// <summary>
        /// Blank reads as Empty (0).
        /// </summary>
        public DefaultEmailRecepientModes MAILDNE_DEFAULT_RECIPIENT {
            get {
                DefaultEmailRecepientModes output = DefaultEmailRecepientModes.Empty;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_DEFAULT_RECIPIENT, out val)) {
                    output = (DefaultEmailRecepientModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_DEFAULT_RECIPIENT");
                _MAILDNE_DEFAULT_RECIPIENT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_DEFAULT_RECIPIENT");
            }
        }
        #endregion

        #region PDA.MAILDNE_ONSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILDNE_ONSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_ONSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_ONSEND_MAIL_EMPTY");
                _MAILDNE_ONSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_ONSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILDNE_ONNOSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILDNE_ONNOSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_ONNOSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_ONNOSEND_MAIL_EMPTY");
                _MAILDNE_ONNOSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_ONNOSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILDNE_ONNOSEND_MAIL_NOTEMPTY
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmail_OnNotSend_EmailNotEmpty MAILDNE_ONNOSEND_MAIL_NOTEMPTY {
            get {
                SendEmail_OnNotSend_EmailNotEmpty output = SendEmail_OnNotSend_EmailNotEmpty.Never;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_ONNOSEND_MAIL_NOTEMPTY, out val)) {
                    output = (SendEmail_OnNotSend_EmailNotEmpty)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_ONNOSEND_MAIL_NOTEMPTY");
                _MAILDNE_ONNOSEND_MAIL_NOTEMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_ONNOSEND_MAIL_NOTEMPTY");
            }
        }
        #endregion

        #region PDA.MAILDNE_USE_USER_MAIL
        /// <summary>
        /// Blank reads as No (0).
        /// </summary>
        public SendEmail_UserMailModes MAILDNE_USE_USER_MAIL {
            get {
                SendEmail_UserMailModes output = SendEmail_UserMailModes.No;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_USE_USER_MAIL, out val)) {
                    output = (SendEmail_UserMailModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_USE_USER_MAIL");
                _MAILDNE_USE_USER_MAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_USE_USER_MAIL");
            }
        }
        #endregion

        #region PDA.MAILDNE_EMPTY_HAS_BCC_SEND
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmailIfEmptySendToCopy MAILDNE_EMPTY_HAS_BCC_SEND {
            get {
                SendEmailIfEmptySendToCopy output = SendEmailIfEmptySendToCopy.Never;
                int val = 0;
                if (Int32.TryParse(_MAILDNE_EMPTY_HAS_BCC_SEND, out val)) {
                    output = (SendEmailIfEmptySendToCopy)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNE_EMPTY_HAS_BCC_SEND");
                _MAILDNE_EMPTY_HAS_BCC_SEND = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNE_EMPTY_HAS_BCC_SEND");
            }
        }
        #endregion

        #region PDA.MAILDNE_BCC
        /// <summary>
        /// Raw string, stored as is.
        /// </summary>
        public string MAILDNE_BCC {
            get { return _MAILDNE_BCC; }
            set {
                FirePropertyChanging("MAILDNE_BCC");
                _MAILDNE_BCC = value;
                FirePropertyChanged("MAILDNE_BCC");

            }
        }
        #endregion


        #region PDA.MAILDNA_SEND_MAIL_FLAG
        /// <summary>
        /// MAILDNA group, the last of the mail groups, with the same layout and fallbacks as
        /// MAILOAN.
        /// </summary>
        public SendEmailFlagModes MAILDNA_SEND_MAIL_FLAG {
            get {
                SendEmailFlagModes output = SendEmailFlagModes.Never;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_SEND_MAIL_FLAG, out val)) {
                    output = (SendEmailFlagModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_SEND_MAIL_FLAG");
                _MAILDNA_SEND_MAIL_FLAG = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_SEND_MAIL_FLAG");
            }
        }
        #endregion

        #region PDA.MAILDNA_DEFAULT_RECIPIENT
        /// <summary>
        /// Blank reads as Empty (0).
        /// </summary>
        public DefaultEmailRecepientModes MAILDNA_DEFAULT_RECIPIENT {
            get {
                DefaultEmailRecepientModes output = DefaultEmailRecepientModes.Empty;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_DEFAULT_RECIPIENT, out val)) {
                    output = (DefaultEmailRecepientModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_DEFAULT_RECIPIENT");
                _MAILDNA_DEFAULT_RECIPIENT = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_DEFAULT_RECIPIENT");
            }
        }
        #endregion

        #region PDA.MAILDNA_ONSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILDNA_ONSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_ONSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_ONSEND_MAIL_EMPTY");
                _MAILDNA_ONSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_ONSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILDNA_ONNOSEND_MAIL_EMPTY
        /// <summary>
        /// Blank reads as Nothing (0).
        /// </summary>
        public SendEmailBehaviourModes MAILDNA_ONNOSEND_MAIL_EMPTY {
            get {
                SendEmailBehaviourModes output = SendEmailBehaviourModes.Nothing;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_ONNOSEND_MAIL_EMPTY, out val)) {
                    output = (SendEmailBehaviourModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_ONNOSEND_MAIL_EMPTY");
                _MAILDNA_ONNOSEND_MAIL_EMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_ONNOSEND_MAIL_EMPTY");
            }
        }
        #endregion

        #region PDA.MAILDNA_ONNOSEND_MAIL_NOTEMPTY
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmail_OnNotSend_EmailNotEmpty MAILDNA_ONNOSEND_MAIL_NOTEMPTY {
            get {
                SendEmail_OnNotSend_EmailNotEmpty output = SendEmail_OnNotSend_EmailNotEmpty.Never;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_ONNOSEND_MAIL_NOTEMPTY, out val)) {
                    output = (SendEmail_OnNotSend_EmailNotEmpty)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_ONNOSEND_MAIL_NOTEMPTY");
                _MAILDNA_ONNOSEND_MAIL_NOTEMPTY = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_ONNOSEND_MAIL_NOTEMPTY");
            }
        }
        #endregion

        #region PDA.MAILDNA_USE_USER_MAIL
        /// <summary>
        /// Blank reads as No (0).
        /// </summary>
        public SendEmail_UserMailModes MAILDNA_USE_USER_MAIL {
            get {
                SendEmail_UserMailModes output = SendEmail_UserMailModes.No;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_USE_USER_MAIL, out val)) {
                    output = (SendEmail_UserMailModes)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_USE_USER_MAIL");
                _MAILDNA_USE_USER_MAIL = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_USE_USER_MAIL");
            }
        }
        #endregion

        #region PDA.MAILDNA_EMPTY_HAS_BCC_SEND
        /// <summary>
        /// Blank reads as Never (0).
        /// </summary>
        public SendEmailIfEmptySendToCopy MAILDNA_EMPTY_HAS_BCC_SEND {
            get {
                SendEmailIfEmptySendToCopy output = SendEmailIfEmptySendToCopy.Never;
                int val = 0;
                if (Int32.TryParse(_MAILDNA_EMPTY_HAS_BCC_SEND, out val)) {
                    output = (SendEmailIfEmptySendToCopy)val;
                }
                return output;
            }
            set {
                FirePropertyChanging("MAILDNA_EMPTY_HAS_BCC_SEND");
                _MAILDNA_EMPTY_HAS_BCC_SEND = ((int)value).ToString(); // Maps to int
                FirePropertyChanged("MAILDNA_EMPTY_HAS_BCC_SEND");
            }
        }
        #endregion

        #region PDA.MAILDNA_BCC
        /// <summary>
        /// Raw string, stored as is.
        /// </summary>
        public string MAILDNA_BCC {
            get { return _MAILDNA_BCC; }
            set {
                FirePropertyChanging("MAILDNA_BCC");
                _MAILDNA_BCC = value;
                FirePropertyChanged("MAILDNA_BCC");
            }
        }
        #endregion

        #region PDA.OO3_SERVER_ADDRESS
        /// <summary>
        /// Raw string. No URL or host validation is done here, and a blank key reads back as "".
        /// </summary>
        public string OO3_SERVER_ADDRESS {
            get { return _OO3_SERVER_ADDRESS; }
            set {
                FirePropertyChanging("OO3_SERVER_ADDRESS");
                _OO3_SERVER_ADDRESS = value;
                FirePropertyChanged("OO3_SERVER_ADDRESS");
            }
        }
        #endregion

        /// <summary>
        /// Leaves every backing string null. The typed getters still work on such an instance and
        /// return their fallbacks, and the bool? getters return null. Get is the path that fills
        /// the fields from a file.
        /// </summary>
        public OOPDASettings() {
        }

        #region PDA.GUI_DEFAULT_ORDER_VIEW
        /// <summary>
        /// Raw string setting, backed by a private auto-property instead of a field.
        /// </summary>
        public string GUI_DEFAULT_ORDER_VIEW {
            get { return _GUI_DEFAULT_ORDER_VIEW; }
            set {
                FirePropertyChanging("GUI_DEFAULT_ORDER_VIEW");
                _GUI_DEFAULT_ORDER_VIEW = value;
                FirePropertyChanged("GUI_DEFAULT_ORDER_VIEW");
            }
        }
        #endregion

        /// <summary>
        /// Private auto-property used as the backing store. Get and Save access it like the other
        /// backing fields, so its change is invisible to callers apart from the syntax.
        /// </summary>
        private string _GUI_DEFAULT_ORDER_VIEW {
            get;
            set;
        }

        /// <summary>
        /// Reading from file. Parsing the whole PDA settings file into a class.
        /// </summary>
        /// 
        /// <param name="filename">
        /// </param>
        /// 
        /// <returns>
        /// OOPDASetting poulated with values from the settings file.
        /// </returns>
        #region OOPDASettings.Get(string filename) - Reading from file. Parsing the whole PDA settings file into a class.
        public static OOPDASettings Get(String filename) {
            // Writes go straight to the backing fields, not through the properties, so loading
            // raises no PropertyChanging or PropertyChanged events. Listeners can only attach
            // after Get returns anyway.
            var output = new OOPDASettings();
            // Re-use this string object
            string tmp = String.Empty;

            // Passes true as the second argument, where Save passes false; every key below is read
            // from the section "PDA".
            var iniParsed = new IniParser(filename, true);

            // Reference pattern for every load line. The assignment inside the call stores
            // GetSetting's result in tmp, then IsNullOrWhiteSpace tests it. If the result is null,
            // "" or only spaces, the field gets "". Otherwise it gets tmp untrimmed. For example "
            // " becomes "", while " 2 " is kept as " 2 " and later parsed as 2 by the TryParse
            // getters.
            output._REQUIRE_LOGON = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "REQUIRE_LOGON")) ? "" : tmp;
            output._GUI_DEF_SOK_CUST_FIELD = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "GUI_DEF_SOK_CUST_FIELD")) ? "" : tmp;
            output._GUI_DEF_SOK_ART_FIELD = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "GUI_DEF_SOK_ART_FIELD")) ? "" : tmp;
            output._GUI_DEF_SOK_ORDER_FIELD = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "GUI_DEF_SOK_ORDER_FIELD")) ? "" : tmp;
            output._FLAG_NOT_DONE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_NOT_DONE")) ? "" : tmp;
            output._FLAG_NOT_DONE_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_NOT_DONE_NEW")) ? "" : tmp;
            output._FLAG_DELIVERED = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_DELIVERED")) ? "" : tmp;
            output._FLAG_DELIVERED_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_DELIVERED_NEW")) ? "" : tmp;
            output._FLAG_CANCELLED = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_CANCELLED")) ? "" : tmp;
            output._FLAG_CANCELLED_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_CANCELLED_NEW")) ? "" : tmp;
            output._FLAG_ORDER_ACK = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_ORDER_ACK")) ? "" : tmp;
            output._FLAG_ORDER_ACK_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_ORDER_ACK_NEW")) ? "" : tmp;
            output._FLAG_PICKLIST = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_PICKLIST")) ? "" : tmp;
            output._FLAG_PICKLIST_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_PICKLIST_NEW")) ? "" : tmp;
            output._FLAG_ORDER_EXTRA_DOC_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_ORDER_EXTRA_DOC_NEW")) ? "" : tmp;
            output._FLAG_ORDER_EXTRA_DOC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_ORDER_EXTRA_DOC")) ? "" : tmp;
            output._FLAG_TRANSIT_NOTE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_TRANSIT_NOTE")) ? "" : tmp;
            output._FLAG_TRANSIT_NOTE_NEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "FLAG_TRANSIT_NOTE_NEW")) ? "" : tmp;
            // USERS_MAP_* values are loaded as raw text too. The bool? getters only recognise the
            // exact texts "0" and "1", so " 1" loaded here later reads as null.
            output._USERS_MAP_TO_SALESMAN = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "USERS_MAP_TO_SALESMAN")) ? "" : tmp;
            output._USERS_MAP_TO_SALESMAN_DEF = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "USERS_MAP_TO_SALESMAN_DEF")) ? "" : tmp;
            output._USERS_MAP_TO_OUR_REFERENCE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "USERS_MAP_TO_OUR_REFERENCE")) ? "" : tmp;
            output._USERS_MAP_TO_OUR_REFERENCE_DEF = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "USERS_MAP_TO_OUR_REFERENCE_DEF")) ? "" : tmp;
            output._ORDER_PRINT_ROWS = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_PRINT_ROWS")) ? "" : tmp;
            output._ORDER_PRINT_COPIES = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_PRINT_COPIES")) ? "" : tmp;
            output._ORDER_PRINT_TOTAL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_PRINT_TOTAL")) ? "" : tmp;
            output._ORDER_PRINT_MODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_PRINT_MODE")) ? "" : tmp;
            output._ORDER_ALLOW_SELECT_PRINTER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_ALLOW_SELECT_PRINTER")) ? "" : tmp;
            output._ORDER_AUTO_SOK_MODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_AUTO_SOK_MODE")) ? "" : tmp;
            // Key text must match the string used in Save and the property's event name, so a typo
            // here would load a different key than the one saved.
            output._ORDER_AUTO_CREATE_NEW_ORDER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_AUTO_CREATE_NEW_ORDER")) ? "" : tmp;

            output._ORDER_REQUIRE_PROFIT_CENTRE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_REQUIRE_PROFIT_CENTRE")) ? "" : tmp;
            output._ORDER_OUR_REF_COMBO_BEHAVIOUR = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_OUR_REF_COMBO_BEHAVIOUR")) ? "" : tmp;
            output._ORDER_YOUR_REF_COMBO_BEHAVIOUR = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_YOUR_REF_COMBO_BEHAVIOUR")) ? "" : tmp;

            // Loaded untrimmed, which matters for ORDER_AUTOFETCH_BOOKINGS: its getter compares
            // exact text, so " 1" from the file reads as Never.
            output._ORDER_AUTOFETCH_BOOKINGS = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_AUTOFETCH_BOOKINGS")) ? "" : tmp;
            output._ORDER_DUPLICATE_ARTICLE_MODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_DUPLICATE_ARTICLE_MODE")) ? "" : tmp;
            output._WEB_ORDER_ENABLE_BARCODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "WEB_ORDER_ENABLE_BARCODE")) ? "" : tmp;
            output._ART_SHOW_INPRICES = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ART_SHOW_INPRICES")) ? "" : tmp;
            output._WEB_SHOW_CUSTOMER_PRICE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "WEB_SHOW_CUSTOMER_PRICE")) ? "" : tmp;
            output._WEB_DEFAULT_SEND_EMAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "WEB_DEFAULT_SEND_EMAIL")) ? "" : tmp;
            output._WEB_DEFAULT_DISCOUNT_TYPE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "WEB_DEFAULT_DISCOUNT_TYPE")) ? "" : tmp;
            output._ORDER_ALLOW_TAX_REDUCTION = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_ALLOW_TAX_REDUCTION")) ? "" : tmp;
            output._ORDER_SIGNATURES_MODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_SIGNATURES_MODE")) ? "" : tmp;
            output._ORDER_EMAIL_QUESTION_MODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_EMAIL_QUESTION_MODE")) ? "" : tmp;
            output._WEB_SHOW_INVOICE_LINK = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "WEB_SHOW_INVOICE_LINK")) ? "" : tmp;

            // The six mail groups follow, eight keys each, read in the order OAN, OAE, DNA, DNE,
            // PLA, PLE. The order is only cosmetic, since each line writes its own field.
            output._MAILOAN_SEND_MAIL_FLAG = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_SEND_MAIL_FLAG")) ? "" : tmp;
            output._MAILOAN_DEFAULT_RECIPIENT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_DEFAULT_RECIPIENT")) ? "" : tmp;
            output._MAILOAN_BCC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_BCC")) ? "" : tmp;
            output._MAILOAN_ONSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_ONSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILOAN_ONNOSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_ONNOSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILOAN_ONNOSEND_MAIL_NOTEMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_ONNOSEND_MAIL_NOTEMPTY")) ? "" : tmp;
            output._MAILOAN_USE_USER_MAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_USE_USER_MAIL")) ? "" : tmp;
            output._MAILOAN_EMPTY_HAS_BCC_SEND = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAN_EMPTY_HAS_BCC_SEND")) ? "" : tmp;

            output._MAILOAE_SEND_MAIL_FLAG = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_SEND_MAIL_FLAG")) ? "" : tmp;
            output._MAILOAE_DEFAULT_RECIPIENT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_DEFAULT_RECIPIENT")) ? "" : tmp;
            output._MAILOAE_BCC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_BCC")) ? "" : tmp;
            output._MAILOAE_ONSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_ONSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILOAE_ONNOSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_ONNOSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILOAE_ONNOSEND_MAIL_NOTEMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_ONNOSEND_MAIL_NOTEMPTY")) ? "" : tmp;
            output._MAILOAE_USE_USER_MAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_USE_USER_MAIL")) ? "" : tmp;
            output._MAILOAE_EMPTY_HAS_BCC_SEND = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILOAE_EMPTY_HAS_BCC_SEND")) ? "" : tmp;


            output._MAILDNA_SEND_MAIL_FLAG = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_SEND_MAIL_FLAG")) ? "" : tmp;
            output._MAILDNA_DEFAULT_RECIPIENT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_DEFAULT_RECIPIENT")) ? "" : tmp;
            output._MAILDNA_BCC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_BCC")) ? "" : tmp;
            output._MAILDNA_ONSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_ONSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILDNA_ONNOSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_ONNOSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILDNA_ONNOSEND_MAIL_NOTEMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_ONNOSEND_MAIL_NOTEMPTY")) ? "" : tmp;
            output._MAILDNA_USE_USER_MAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_USE_USER_MAIL")) ? "" : tmp;
            output._MAILDNA_EMPTY_HAS_BCC_SEND = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNA_EMPTY_HAS_BCC_SEND")) ? "" : tmp;


            output._MAILDNE_SEND_MAIL_FLAG = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_SEND_MAIL_FLAG")) ? "" : tmp;
            output._MAILDNE_DEFAULT_RECIPIENT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_DEFAULT_RECIPIENT")) ? "" : tmp;
            output._MAILDNE_BCC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_BCC")) ? "" : tmp;
            output._MAILDNE_ONSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_ONSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILDNE_ONNOSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_ONNOSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILDNE_ONNOSEND_MAIL_NOTEMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_ONNOSEND_MAIL_NOTEMPTY")) ? "" : tmp;
            output._MAILDNE_USE_USER_MAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_USE_USER_MAIL")) ? "" : tmp;
            output._MAILDNE_EMPTY_HAS_BCC_SEND = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILDNE_EMPTY_HAS_BCC_SEND")) ? "" : tmp;


            output._MAILPLA_SEND_MAIL_FLAG = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_SEND_MAIL_FLAG")) ? "" : tmp;
            output._MAILPLA_DEFAULT_RECIPIENT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_DEFAULT_RECIPIENT")) ? "" : tmp;
            output._MAILPLA_BCC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_BCC")) ? "" : tmp;
            output._MAILPLA_ONSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_ONSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILPLA_ONNOSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_ONNOSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILPLA_ONNOSEND_MAIL_NOTEMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_ONNOSEND_MAIL_NOTEMPTY")) ? "" : tmp;
            output._MAILPLA_USE_USER_MAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_USE_USER_MAIL")) ? "" : tmp;
            output._MAILPLA_EMPTY_HAS_BCC_SEND = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLA_EMPTY_HAS_BCC_SEND")) ? "" : tmp;


            output._MAILPLE_SEND_MAIL_FLAG = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_SEND_MAIL_FLAG")) ? "" : tmp;
            output._MAILPLE_DEFAULT_RECIPIENT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_DEFAULT_RECIPIENT")) ? "" : tmp;
            output._MAILPLE_BCC = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_BCC")) ? "" : tmp;
            output._MAILPLE_ONSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_ONSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILPLE_ONNOSEND_MAIL_EMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_ONNOSEND_MAIL_EMPTY")) ? "" : tmp;
            output._MAILPLE_ONNOSEND_MAIL_NOTEMPTY = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_ONNOSEND_MAIL_NOTEMPTY")) ? "" : tmp;
            output._MAILPLE_USE_USER_MAIL = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_USE_USER_MAIL")) ? "" : tmp;
            output._MAILPLE_EMPTY_HAS_BCC_SEND = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "MAILPLE_EMPTY_HAS_BCC_SEND")) ? "" : tmp;


            // Print switches and printer names. PRINT_PLN_SHOW_PRINTER is read with the singular
            // spelling that its property uses.
            output._PRINT_OEN_PRINT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_OEN_PRINT")) ? "" : tmp;
            output._PRINT_OEE_PRINT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_OEE_PRINT")) ? "" : tmp;
            output._PRINT_OEN_SHOW_PRINTERS = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_OEN_SHOW_PRINTERS")) ? "" : tmp;
            output._PRINT_OEN_WEB_SHOW_PDF = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_OEN_WEB_SHOW_PDF")) ? "" : tmp;

            output._PRINT_DNN_PRINT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_DNN_PRINT")) ? "" : tmp;
            output._PRINT_DNE_PRINT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_DNE_PRINT")) ? "" : tmp;
            output._PRINT_DNN_SHOW_PRINTERS = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_DNN_SHOW_PRINTERS")) ? "" : tmp;
            output._PRINT_DNN_WEB_SHOW_PDF = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_DNN_WEB_SHOW_PDF")) ? "" : tmp;

            output._PRINT_PLN_PRINT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_PLN_PRINT")) ? "" : tmp;
            output._PRINT_PLE_PRINT = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_PLE_PRINT")) ? "" : tmp;
            output._PRINT_PLN_SHOW_PRINTER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_PLN_SHOW_PRINTER")) ? "" : tmp;
            output._PRINT_PLN_WEB_SHOW_PDF = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_PLN_WEB_SHOW_PDF")) ? "" : tmp;

            output._PRINT_OE_DEFAULT_PRINTER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_OE_DEFAULT_PRINTER")) ? "" : tmp;
            output._PRINT_DN_DEFAULT_PRINTER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_DN_DEFAULT_PRINTER")) ? "" : tmp;
            output._PRINT_PL_DEFAULT_PRINTER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "PRINT_PL_DEFAULT_PRINTER")) ? "" : tmp;
            // Whitespace-only text becomes "" here, which the SEARCH_ARTICLE_INCLUDE_INACTIVE
            // getter reads as null.
            output._SEARCH_ARTICLE_INCLUDE_INACTIVE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "SEARCH_ARTICLE_INCLUDE_INACTIVE")) ? "" : tmp;
            output._OO3_SERVER_ADDRESS = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "OO3_SERVER_ADDRESS")) ? "" : tmp;

            // The ORDER_ENTRY keys are loaded last, though their properties are declared first in
            // the class.
            output._ORDER_ENTRY_DIALOG_ON_SCANNER = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_ENTRY_DIALOG_ON_SCANNER")) ? "" : tmp;
            output._ORDER_ENTRY_QTY_TO_INCREASE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_ENTRY_QTY_TO_INCREASE")) ? "" : tmp;
            output._ORDER_ENTRY_INCREASE_MODE = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "ORDER_ENTRY_INCREASE_MODE")) ? "" : tmp;
            // Fills the private auto-property GUI_DEFAULT_ORDER_VIEW is built on, with the same
            // blank-to-"" rule.
            output._GUI_DEFAULT_ORDER_VIEW = String.IsNullOrWhiteSpace(tmp = iniParsed.GetSetting("PDA", "GUI_DEFAULT_ORDER_VIEW")) ? "" : tmp;
            // Every backing value is now either "" or the untrimmed non-blank text from the file;
            // none is null.
            return output;
        }
        #endregion

        /// <summary>
        /// Parsing the class back to the settins file
        /// </summary>
        /// 
        /// <param name="filename">
        /// </param>
        public void Save(String filename) {

            // Builds a fresh IniParser on the target file, passing false as the second argument,
            // then adds each raw backing string under the same key name Get reads. Values are not
            // re-derived from the typed properties, so unparseable text such as "abc" is written
            // back unchanged. On an instance that never went through Get or the setters, the
            // values passed are null.
            var iniParsed = new IniParser(filename, false);
            // Save writes back every key that Get reads, under the same names and in much the same
            // order, so a Get followed by Save reproduces each value except for blank text
            // normalised to "".
            iniParsed.AddSetting("PDA", "REQUIRE_LOGON", _REQUIRE_LOGON);
            iniParsed.AddSetting("PDA", "GUI_DEF_SOK_CUST_FIELD", _GUI_DEF_SOK_CUST_FIELD);
            iniParsed.AddSetting("PDA", "GUI_DEF_SOK_ART_FIELD", _GUI_DEF_SOK_ART_FIELD);
            iniParsed.AddSetting("PDA", "GUI_DEF_SOK_ORDER_FIELD", _GUI_DEF_SOK_ORDER_FIELD);
            iniParsed.AddSetting("PDA", "FLAG_NOT_DONE", _FLAG_NOT_DONE);
            iniParsed.AddSetting("PDA", "FLAG_NOT_DONE_NEW", _FLAG_NOT_DONE_NEW);
            iniParsed.AddSetting("PDA", "FLAG_DELIVERED", _FLAG_DELIVERED);
            iniParsed.AddSetting("PDA", "FLAG_DELIVERED_NEW", _FLAG_DELIVERED_NEW);
            iniParsed.AddSetting("PDA", "FLAG_CANCELLED", _FLAG_CANCELLED);
            iniParsed.AddSetting("PDA", "FLAG_CANCELLED_NEW", _FLAG_CANCELLED_NEW);
            iniParsed.AddSetting("PDA", "FLAG_ORDER_ACK", _FLAG_ORDER_ACK);
            iniParsed.AddSetting("PDA", "FLAG_ORDER_ACK_NEW", _FLAG_ORDER_ACK_NEW);
            iniParsed.AddSetting("PDA", "FLAG_PICKLIST", _FLAG_PICKLIST);
            iniParsed.AddSetting("PDA", "FLAG_PICKLIST_NEW", _FLAG_PICKLIST_NEW);
            iniParsed.AddSetting("PDA", "FLAG_ORDER_EXTRA_DOC_NEW", _FLAG_ORDER_EXTRA_DOC_NEW);
            iniParsed.AddSetting("PDA", "FLAG_ORDER_EXTRA_DOC", _FLAG_ORDER_EXTRA_DOC);
            iniParsed.AddSetting("PDA", "FLAG_TRANSIT_NOTE", _FLAG_TRANSIT_NOTE);
            iniParsed.AddSetting("PDA", "FLAG_TRANSIT_NOTE_NEW", _FLAG_TRANSIT_NOTE_NEW);
            // Writes the raw "0", "1" or "" text. A null set through the bool? setter was stored
            // as "", so it appears here as an empty value.
            iniParsed.AddSetting("PDA", "USERS_MAP_TO_SALESMAN", _USERS_MAP_TO_SALESMAN);
            iniParsed.AddSetting("PDA", "USERS_MAP_TO_SALESMAN_DEF", _USERS_MAP_TO_SALESMAN_DEF);
            iniParsed.AddSetting("PDA", "USERS_MAP_TO_OUR_REFERENCE", _USERS_MAP_TO_OUR_REFERENCE);
            iniParsed.AddSetting("PDA", "USERS_MAP_TO_OUR_REFERENCE_DEF", _USERS_MAP_TO_OUR_REFERENCE_DEF);
            iniParsed.AddSetting("PDA", "ORDER_PRINT_ROWS", _ORDER_PRINT_ROWS);
            iniParsed.AddSetting("PDA", "ORDER_PRINT_COPIES", _ORDER_PRINT_COPIES);
            iniParsed.AddSetting("PDA", "ORDER_PRINT_TOTAL", _ORDER_PRINT_TOTAL);
            iniParsed.AddSetting("PDA", "ORDER_PRINT_MODE", _ORDER_PRINT_MODE);
            iniParsed.AddSetting("PDA", "ORDER_ALLOW_SELECT_PRINTER", _ORDER_ALLOW_SELECT_PRINTER);
            iniParsed.AddSetting("PDA", "ORDER_AUTO_SOK_MODE", _ORDER_AUTO_SOK_MODE);
            iniParsed.AddSetting("PDA", "ORDER_AUTO_CREATE_NEW_ORDER", _ORDER_AUTO_CREATE_NEW_ORDER);
            iniParsed.AddSetting("PDA", "ORDER_REQUIRE_PROFIT_CENTRE", _ORDER_REQUIRE_PROFIT_CENTRE);
            iniParsed.AddSetting("PDA", "ORDER_OUR_REF_COMBO_BEHAVIOUR", _ORDER_OUR_REF_COMBO_BEHAVIOUR);
            iniParsed.AddSetting("PDA", "ORDER_YOUR_REF_COMBO_BEHAVIOUR", _ORDER_YOUR_REF_COMBO_BEHAVIOUR);
            // Written as stored, so a hand-edited " 1" stays " 1", and ORDER_AUTOFETCH_BOOKINGS
            // keeps reading it as Never.
            iniParsed.AddSetting("PDA", "ORDER_AUTOFETCH_BOOKINGS", _ORDER_AUTOFETCH_BOOKINGS);
            iniParsed.AddSetting("PDA", "ORDER_DUPLICATE_ARTICLE_MODE", _ORDER_DUPLICATE_ARTICLE_MODE);
            iniParsed.AddSetting("PDA", "WEB_ORDER_ENABLE_BARCODE", _WEB_ORDER_ENABLE_BARCODE);
            iniParsed.AddSetting("PDA", "ART_SHOW_INPRICES", _ART_SHOW_INPRICES);
            iniParsed.AddSetting("PDA", "WEB_SHOW_CUSTOMER_PRICE", _WEB_SHOW_CUSTOMER_PRICE);
            iniParsed.AddSetting("PDA", "WEB_DEFAULT_SEND_EMAIL", _WEB_DEFAULT_SEND_EMAIL);
            iniParsed.AddSetting("PDA", "WEB_DEFAULT_DISCOUNT_TYPE", _WEB_DEFAULT_DISCOUNT_TYPE);
            iniParsed.AddSetting("PDA", "ORDER_ALLOW_TAX_REDUCTION", _ORDER_ALLOW_TAX_REDUCTION);
            iniParsed.AddSetting("PDA", "ORDER_SIGNATURES_MODE", _ORDER_SIGNATURES_MODE);
            iniParsed.AddSetting("PDA", "ORDER_EMAIL_QUESTION_MODE", _ORDER_EMAIL_QUESTION_MODE);
            iniParsed.AddSetting("PDA", "WEB_SHOW_INVOICE_LINK", _WEB_SHOW_INVOICE_LINK);
            // Mail groups are written in the same OAN, OAE, DNA, DNE, PLA, PLE order used by Get.
            iniParsed.AddSetting("PDA", "MAILOAN_SEND_MAIL_FLAG", _MAILOAN_SEND_MAIL_FLAG);
            iniParsed.AddSetting("PDA", "MAILOAN_DEFAULT_RECIPIENT", _MAILOAN_DEFAULT_RECIPIENT);
            iniParsed.AddSetting("PDA", "MAILOAN_BCC", _MAILOAN_BCC);
            iniParsed.AddSetting("PDA", "MAILOAN_ONSEND_MAIL_EMPTY", _MAILOAN_ONSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILOAN_ONNOSEND_MAIL_EMPTY", _MAILOAN_ONNOSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILOAN_ONNOSEND_MAIL_NOTEMPTY", _MAILOAN_ONNOSEND_MAIL_NOTEMPTY);
            iniParsed.AddSetting("PDA", "MAILOAN_USE_USER_MAIL", _MAILOAN_USE_USER_MAIL);
            iniParsed.AddSetting("PDA", "MAILOAN_EMPTY_HAS_BCC_SEND", _MAILOAN_EMPTY_HAS_BCC_SEND);
            iniParsed.AddSetting("PDA", "MAILOAE_SEND_MAIL_FLAG", _MAILOAE_SEND_MAIL_FLAG);
            iniParsed.AddSetting("PDA", "MAILOAE_DEFAULT_RECIPIENT", _MAILOAE_DEFAULT_RECIPIENT);
            iniParsed.AddSetting("PDA", "MAILOAE_BCC", _MAILOAE_BCC);
            iniParsed.AddSetting("PDA", "MAILOAE_ONSEND_MAIL_EMPTY", _MAILOAE_ONSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILOAE_ONNOSEND_MAIL_EMPTY", _MAILOAE_ONNOSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILOAE_ONNOSEND_MAIL_NOTEMPTY", _MAILOAE_ONNOSEND_MAIL_NOTEMPTY);
            iniParsed.AddSetting("PDA", "MAILOAE_USE_USER_MAIL", _MAILOAE_USE_USER_MAIL);
            iniParsed.AddSetting("PDA", "MAILOAE_EMPTY_HAS_BCC_SEND", _MAILOAE_EMPTY_HAS_BCC_SEND);
            iniParsed.AddSetting("PDA", "MAILDNA_SEND_MAIL_FLAG", _MAILDNA_SEND_MAIL_FLAG);
            iniParsed.AddSetting("PDA", "MAILDNA_DEFAULT_RECIPIENT", _MAILDNA_DEFAULT_RECIPIENT);
            iniParsed.AddSetting("PDA", "MAILDNA_BCC", _MAILDNA_BCC);
            iniParsed.AddSetting("PDA", "MAILDNA_ONSEND_MAIL_EMPTY", _MAILDNA_ONSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILDNA_ONNOSEND_MAIL_EMPTY", _MAILDNA_ONNOSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILDNA_ONNOSEND_MAIL_NOTEMPTY", _MAILDNA_ONNOSEND_MAIL_NOTEMPTY);
            iniParsed.AddSetting("PDA", "MAILDNA_USE_USER_MAIL", _MAILDNA_USE_USER_MAIL);
            iniParsed.AddSetting("PDA", "MAILDNA_EMPTY_HAS_BCC_SEND", _MAILDNA_EMPTY_HAS_BCC_SEND);
            iniParsed.AddSetting("PDA", "MAILDNE_SEND_MAIL_FLAG", _MAILDNE_SEND_MAIL_FLAG);
            iniParsed.AddSetting("PDA", "MAILDNE_DEFAULT_RECIPIENT", _MAILDNE_DEFAULT_RECIPIENT);
            iniParsed.AddSetting("PDA", "MAILDNE_BCC", _MAILDNE_BCC);
            iniParsed.AddSetting("PDA", "MAILDNE_ONSEND_MAIL_EMPTY", _MAILDNE_ONSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILDNE_ONNOSEND_MAIL_EMPTY", _MAILDNE_ONNOSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILDNE_ONNOSEND_MAIL_NOTEMPTY", _MAILDNE_ONNOSEND_MAIL_NOTEMPTY);
            iniParsed.AddSetting("PDA", "MAILDNE_USE_USER_MAIL", _MAILDNE_USE_USER_MAIL);
            iniParsed.AddSetting("PDA", "MAILDNE_EMPTY_HAS_BCC_SEND", _MAILDNE_EMPTY_HAS_BCC_SEND);
            iniParsed.AddSetting("PDA", "MAILPLA_SEND_MAIL_FLAG", _MAILPLA_SEND_MAIL_FLAG);
            iniParsed.AddSetting("PDA", "MAILPLA_DEFAULT_RECIPIENT", _MAILPLA_DEFAULT_RECIPIENT);
            iniParsed.AddSetting("PDA", "MAILPLA_BCC", _MAILPLA_BCC);
            iniParsed.AddSetting("PDA", "MAILPLA_ONSEND_MAIL_EMPTY", _MAILPLA_ONSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILPLA_ONNOSEND_MAIL_EMPTY", _MAILPLA_ONNOSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILPLA_ONNOSEND_MAIL_NOTEMPTY", _MAILPLA_ONNOSEND_MAIL_NOTEMPTY);
            iniParsed.AddSetting("PDA", "MAILPLA_USE_USER_MAIL", _MAILPLA_USE_USER_MAIL);
            iniParsed.AddSetting("PDA", "MAILPLA_EMPTY_HAS_BCC_SEND", _MAILPLA_EMPTY_HAS_BCC_SEND);
            iniParsed.AddSetting("PDA", "MAILPLE_SEND_MAIL_FLAG", _MAILPLE_SEND_MAIL_FLAG);
            iniParsed.AddSetting("PDA", "MAILPLE_DEFAULT_RECIPIENT", _MAILPLE_DEFAULT_RECIPIENT);
            iniParsed.AddSetting("PDA", "MAILPLE_BCC", _MAILPLE_BCC);
            iniParsed.AddSetting("PDA", "MAILPLE_ONSEND_MAIL_EMPTY", _MAILPLE_ONSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILPLE_ONNOSEND_MAIL_EMPTY", _MAILPLE_ONNOSEND_MAIL_EMPTY);
            iniParsed.AddSetting("PDA", "MAILPLE_ONNOSEND_MAIL_NOTEMPTY", _MAILPLE_ONNOSEND_MAIL_NOTEMPTY);
            iniParsed.AddSetting("PDA", "MAILPLE_USE_USER_MAIL", _MAILPLE_USE_USER_MAIL);
            iniParsed.AddSetting("PDA", "MAILPLE_EMPTY_HAS_BCC_SEND", _MAILPLE_EMPTY_HAS_BCC_SEND);
            // Print switches, web PDF flags and printer names follow, using the same key spellings
            // as Get, including PRINT_PLN_SHOW_PRINTER.
            iniParsed.AddSetting("PDA", "PRINT_OEN_PRINT", _PRINT_OEN_PRINT);
            iniParsed.AddSetting("PDA", "PRINT_OEE_PRINT", _PRINT_OEE_PRINT);
            iniParsed.AddSetting("PDA", "PRINT_OEN_SHOW_PRINTERS", _PRINT_OEN_SHOW_PRINTERS);
            iniParsed.AddSetting("PDA", "PRINT_OEN_WEB_SHOW_PDF", _PRINT_OEN_WEB_SHOW_PDF);
            iniParsed.AddSetting("PDA", "PRINT_DNN_PRINT", _PRINT_DNN_PRINT);
            iniParsed.AddSetting("PDA", "PRINT_DNE_PRINT", _PRINT_DNE_PRINT);
            iniParsed.AddSetting("PDA", "PRINT_DNN_SHOW_PRINTERS", _PRINT_DNN_SHOW_PRINTERS);
            iniParsed.AddSetting("PDA", "PRINT_DNN_WEB_SHOW_PDF", _PRINT_DNN_WEB_SHOW_PDF);
            iniParsed.AddSetting("PDA", "PRINT_PLN_PRINT", _PRINT_PLN_PRINT);
            iniParsed.AddSetting("PDA", "PRINT_PLE_PRINT", _PRINT_PLE_PRINT);
            iniParsed.AddSetting("PDA", "PRINT_PLN_SHOW_PRINTER", _PRINT_PLN_SHOW_PRINTER);
            iniParsed.AddSetting("PDA", "PRINT_PLN_WEB_SHOW_PDF", _PRINT_PLN_WEB_SHOW_PDF);
            iniParsed.AddSetting("PDA", "PRINT_OE_DEFAULT_PRINTER", _PRINT_OE_DEFAULT_PRINTER);
            iniParsed.AddSetting("PDA", "PRINT_DN_DEFAULT_PRINTER", _PRINT_DN_DEFAULT_PRINTER);
            iniParsed.AddSetting("PDA", "PRINT_PL_DEFAULT_PRINTER", _PRINT_PL_DEFAULT_PRINTER);
            iniParsed.AddSetting("PDA", "SEARCH_ARTICLE_INCLUDE_INACTIVE", _SEARCH_ARTICLE_INCLUDE_INACTIVE);
            iniParsed.AddSetting("PDA", "OO3_SERVER_ADDRESS", _OO3_SERVER_ADDRESS);
            iniParsed.AddSetting("PDA", "ORDER_ENTRY_DIALOG_ON_SCANNER", _ORDER_ENTRY_DIALOG_ON_SCANNER);
            iniParsed.AddSetting("PDA", "ORDER_ENTRY_QTY_TO_INCREASE", _ORDER_ENTRY_QTY_TO_INCREASE);
            iniParsed.AddSetting("PDA", "ORDER_ENTRY_INCREASE_MODE", _ORDER_ENTRY_INCREASE_MODE);
            // Last key. SaveSettings below must run after all AddSetting calls, or the settings
            // added so far would not be written.
            iniParsed.AddSetting("PDA", "GUI_DEFAULT_ORDER_VIEW", _GUI_DEFAULT_ORDER_VIEW);
            
            // Write the settings file.
            iniParsed.SaveSettings();
        }

        #region INotifyPropertyChanged - Raise the changed event
        /// <summary>
        /// Raised by every property setter after the new value is stored, with the property name as
        /// the argument.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void FirePropertyChanged(string p) {
            // Skips raising when no handler is attached. Handlers run synchronously on the thread
            // that called the setter.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(p));            
        }
        #endregion

        #region INotifyPropertyChanging - Raise the changing event
        /// <summary>
        /// Raised by every property setter before the backing value changes, so handlers still see
        /// the old value through the getter.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        private void FirePropertyChanging(string p) {
            // Same pattern as FirePropertyChanged: no handlers means no call, and handlers run
            // synchronously.
            if (PropertyChanging != null)
                PropertyChanging(this, new PropertyChangingEventArgs(p));
        }
        #endregion


        #region ENUMS BEGIN
        #region ENUM: AllowTaxReductionModes
        /// <summary>
        /// The integer values of the nested enums below are what the file stores. Renumbering a
        /// member changes how existing files are read. Each member carries a Description attribute
        /// with Swedish display text.
        /// </summary>
        public enum AllowTaxReductionModes {
            [Description("Nej")]
            Never = 0,
            [Description("Ja")]
            Always = 1
        }
        #endregion

        #region ENUM: DefaultEmailRecepientModes
        /// <summary>
        /// 0 Empty and 1 CustomersEmail. Empty is also the fallback used by every
        /// *_DEFAULT_RECIPIENT getter.
        /// </summary>
        public enum DefaultEmailRecepientModes {
            [Description("Tom")]
            Empty = 0,
            [Description("Kundens e-post")]
            CustomersEmail = 1
        }
        #endregion

        #region ENUM: FlagsStatus
        /// <summary>
        /// Six codes, 0 to 5, pairing unchanged, never and always with a locked or changeable
        /// state. Code 1 (Unchanged_Changeable) is the fallback every FLAG_* getter uses, so it
        /// does not share the value 0.
        /// </summary>
        public enum FlagsStatus {
            [Description("Oförändrad (Låst)")]
            Unchanged_Locked = 0,
            [Description("Oförändrad (ändringsbar)")]
            Unchanged_Changeable = 1,
            [Description("Aldrig (låst)")]
            Never_Locked = 2,
            [Description("Alltid (låst)")]
            Always_Locked = 3,
            [Description("Aldrig förbockad (ändringsbar)")]
            Never_Checked_Changeable = 4,
            [Description("Alltid förbockad (ändringsbar)")]
            Always_Checked_Changeable = 5
        }
        #endregion

        #region enum GuiDefSokArtFieldModes
        /// <summary>
        /// Declaration order is not code order: Barcode is 0, ArticleNo 1, ArticleName 2. Stored
        /// values follow the explicit numbers, so reordering the lines alone changes nothing, but
        /// changing a number does.
        /// </summary>
        public enum GuiDefSokArtFieldModes {
            [Description("Artnr")]
            ArticleNo = 1,            
            [Description("Benämning")]
            ArticleName = 2,
            [Description("Streckkod")]
            Barcode = 0,
            [Description("Kortnamn")]
            Shortname = 3,
            [Description("Sorteringsbegr.")]
            Sorting = 4,
        }
        #endregion

        #region enum GuiDefSokCustomerFieldModes
        /// <summary>
        /// Codes 0 to 9 with CustomerName at 0, which is also the code passed to IntHelper.ToIntDef
        /// by GUI_DEF_SOK_CUST_FIELD.
        /// </summary>
        public enum GuiDefSokCustomerFieldModes {
            [Description("Namn")]
            CustomerName = 0,
            [Description("Kundnr")]
            CustomerNo = 1,
            [Description("Telefonnr")]
            Phone = 2,
            [Description("Orgnr")]
            OrgNo = 3,
            [Description("Sorteringsbegr.")]
            Sorting = 4,
            [Description("Ny kund.")]
            NewCustomer = 5,
            [Description("Kundnr. exakt.")]
            CustomerNoExact = 6,
            [Description("Levnamn.")]
            DeliveryName = 7,
            [Description("Säljare.")]
            Salesman = 8,
            [Description("Kortnamn.")]
            ShortName = 9,
        }
        #endregion

        #region enum GuiDefSokOrderFieldModes
        /// <summary>
        /// Codes 0 to 9. GUI_DEF_SOK_ORDER_FIELD passes CustomerName (2), not the 0 member OrderNo.
        /// </summary>
        public enum GuiDefSokOrderFieldModes {
            [Description("Ordernr")]
            OrderNo = 0,
            [Description("Kundnr")]
            CustomerNo = 1,
            [Description("Kundnamn")]
            CustomerName = 2,
            [Description("Orgnr")]
            OrgNo = 3,
            [Description("Orderdatum")]
            OrderDate = 4,
            [Description("Leveransdatum")]
            DeliveryDate = 5,
            [Description("Fakturanr.")]
            InvoiceNo = 6,
            [Description("Smart.")]
            Smart = 7,
            [Description("Vår referens.")]
            OurReference = 8,
            [Description("Leveransnamn på order (ej från kundregister).")]
            DeliveryName = 9
        }
        #endregion

        #region ENUM OrderAutoCreateNewOrder
        /// <summary>
        /// Two-value switch, 0 Never and 1 Always. Never is also the getter's fallback.
        /// </summary>
        public enum OrderAutoCreateNewOrder {
            [Description("Nej")]
            Never = 0,
            [Description("Ja")]
            Always = 1
        }
        #endregion

        #region ENUM OrderAutoFetchBookings
        /// <summary>
        /// Two-value switch whose Always code, converted to text, is the only string
        /// ORDER_AUTOFETCH_BOOKINGS treats as Always.
        /// </summary>
        public enum OrderAutoFetchBookings {
            [Description("Nej")]
            Never = 0,
            [Description("Ja")]
            Always = 1
        }
        #endregion

        #region ENUM OrderAutoSokMode
        /// <summary>
        /// Two-value switch. Never (0) is the fallback.
        /// </summary>
        public enum OrderAutoSokMode {
            [Description("Nej")]
            Never = 0,
            [Description("Ja")]
            Always = 1
        }
        #endregion

        #region ENUM OrderDuplicateArticleMode
        /// <summary>
        /// Three codes. The property falls back to AlwaysAdd (1), so EditOrAdd (0) is selected only
        /// by an explicit "0".
        /// </summary>
        public enum OrderDuplicateArticleMode {
            [Description("Ändra existerande rad")]
            EditOrAdd = 0,
            [Description("Lägg alltid till ny rad")]
            AlwaysAdd = 1,
            [Description("Fråga om ny rad skall läggas till")]
            Ask = 2
        }
        #endregion


        #region ENUM OrderEmailQuestionMode
        /// <summary>
        /// Three codes. The property's fallback NeverSend is 1, so Ask (0) needs an explicit "0".
        /// </summary>
        public enum OrderEmailQuestionMode {
            [Description("Fråga")]
            Ask = 0,
            [Description("Visa inte dialog, skicka aldrig")]
            NeverSend = 1,
            [Description("Visa inte dialog, skicka alltid")]
            AlwaysSend = 2
        }
        #endregion

        #region enum OrderEntryIncreaseMode
        /// <summary>
        /// Four codes, 0 to 3. None (0) is both the fallback and code 0.
        /// </summary>
        public enum OrderEntryIncreaseMode {
            [Description("Tomt(inget värde)")]
            None = 0,
            [Description("Med ett(1)")]
            WithOne = 1,
            [Description("Från nedanstående antal")]
            WithQuantity = 2,
            [Description("Antal från artikel")]
            WithArticleQuantity = 3
        }
        #endregion

        #region enum OrderEntryShowDialog
        /// <summary>
        /// Two-value switch. Never (0) is the fallback.
        /// </summary>
        public enum OrderEntryShowDialog {
            [Description("Nej, visa ingen dialog")]
            Never = 0,
            [Description("Ja, visa dialog")]
            Always = 1,
        }
        #endregion
        #region ENUM OrderOurRefComboBehaviour
        /// <summary>
        /// Editable (0) is the fallback, and Fixed is 1.
        /// </summary>
        public enum OrderOurRefComboBehaviour {
            [Description("Redigerbar lista")]
            Editable = 0,
            [Description("Fast lista")]
            Fixed = 1
        }
        #endregion

        #region ENUM OrderRequireProfitCentre
        /// <summary>
        /// Three codes. NotInUse (2) is reachable only through an explicit "2".
        /// </summary>
        public enum OrderRequireProfitCentre {
            [Description("Nej")]
            NeverRequired = 0,
            [Description("Ja")]
            AlwaysRequired = 1,
            [Description("Används inte")]
            NotInUse = 2
        }
        #endregion

        #region ENUM OrderYourRefComboBehaviour
        /// <summary>
        /// Same values as OrderOurRefComboBehaviour, kept as a separate type for the other combo.
        /// </summary>
        public enum OrderYourRefComboBehaviour {
            [Description("Redigerbar lista")]
            Editable = 0,
            [Description("Fast lista")]
            Fixed = 1
        }
        #endregion

        #region ENUM PrintOrderModes
        /// <summary>
        /// Shared by every PRINT_* enum property. Never (0) is the fallback for all of them.
        /// </summary>
        public enum PrintOrderModes {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1
        }
        #endregion

        #region ENUM RequireLogonMode
        /// <summary>
        /// Two-value switch used only by REQUIRE_LOGON.
        /// </summary>
        public enum RequireLogonMode {
            [Description("Nej")]
            No = 0,
            [Description("Ja")]
            Yes = 1
        }
        #endregion

        #region ENUM SendEmailBehaviourModes
        /// <summary>
        /// Shared by the ONSEND_MAIL_EMPTY and ONNOSEND_MAIL_EMPTY properties of all mail groups.
        /// Nothing (0) is the fallback.
        /// </summary>
        public enum SendEmailBehaviourModes {
            [Description("Ingen händelse")]
            Nothing = 0,
            [Description("Kräv e-post")]
            RequireEmail = 1,
            [Description("Fråga")]
            Ask = 2
        }
        #endregion

        #region ENUM SendEmailFlagModes
        /// <summary>
        /// Shared by every *_SEND_MAIL_FLAG property. IfNotEmptyOrChanged is code 2.
        /// </summary>
        public enum SendEmailFlagModes {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1,
            [Description("Om e-post angiven, eller ändras.")]
            IfNotEmptyOrChanged = 2
        }
        #endregion

        #region ENUM SendEmailIfEmptySendToCopy
        /// <summary>
        /// Here Always is 2 and RequireEmail 1, a different numbering from
        /// SendEmail_OnNotSend_EmailNotEmpty, where Always is 1.
        /// </summary>
        public enum SendEmailIfEmptySendToCopy {
            [Description("Nej, skicka inte")]
            Never = 0,
            [Description("Kräv e-post")]
            RequireEmail = 1,
            [Description("Ja, skicka alltid")]
            Always = 2
        }
        #endregion


        #region ENUM SendEmail_OnNotSend_EmailNotEmpty
        /// <summary>
        /// Here Always is 1 and Ask 2. Code 2 therefore means Ask in this enum but Always in
        /// SendEmailIfEmptySendToCopy.
        /// </summary>
        public enum SendEmail_OnNotSend_EmailNotEmpty {
            [Description("Nej, skicka inte")]
            Never = 0,
            [Description("Ja, skicka alltid")]
            Always = 1,
            [Description("Fråga")]
            Ask = 2
        }
        #endregion

        #region SendEmail_UserMailModes
        /// <summary>
        /// Two-value switch shared by every *_USE_USER_MAIL property.
        /// </summary>
        public enum SendEmail_UserMailModes {
            [Description("Nej")]
            No = 0,
            [Description("Ja")]
            Yes = 1
        }
        #endregion

        #region enum ShowArticleInPrice
        /// <summary>
        /// Two-value switch used only by ART_SHOW_INPRICES.
        /// </summary>
        public enum ShowArticleInPrice {
            [Description("Nej")]
            No = 0,
            [Description("Ja, visa artikel inköpspris")]
            Yes = 1
        }
        #endregion

        #region WebDefaultDiscountTypes
        /// <summary>
        /// Four codes. DiscountPercent (0) is the fallback, and NoDiscount is 3.
        /// </summary>
        public enum WebDefaultDiscountTypes {
            [Description("Rabatt (-25%) ")]
            DiscountPercent = 0,
            [Description("Rabatt i valuta (-200:- SEK)")]
            DiscountCurrency = 1,
            [Description("Nytt pris (300:-)")]
            NewPrice = 2,
            [Description("Ingen rabatt")]
            NoDiscount = 3
        }
        #endregion

        #region WebDefaultSendEmail
        /// <summary>
        /// Two-value switch used by WEB_DEFAULT_SEND_EMAIL.
        /// </summary>
        public enum WebDefaultSendEmail {
            [Description("Nej")]
            No = 0,
            [Description("Ja")]
            Yes = 1
        }
        #endregion

        #region WebEnableBarcodeModes
        /// <summary>
        /// Two-value switch used by WEB_ORDER_ENABLE_BARCODE.
        /// </summary>
        public enum WebEnableBarcodeModes {
            [Description("Nej, visa inte sökfält")]
            Never = 0,
            [Description("Ja, visa sökfält")]
            Always = 1
        }
        #endregion

        #region WebShowCustomerPriceModes
        /// <summary>
        /// Two-value switch used by WEB_SHOW_CUSTOMER_PRICE.
        /// </summary>
        public enum WebShowCustomerPriceModes {
            [Description("Nej, visa inga priser")]
            Never = 0,
            [Description("Ja, visa priser")]
            Always = 1
        }
        #endregion

        #region WebShowInvoiceLink
        /// <summary>
        /// Two-value switch used by WEB_SHOW_INVOICE_LINK.
        /// </summary>
        public enum WebShowInvoiceLink {
            [Description("Nej, visa ingen länk")]
            Never = 0,
            [Description("Ja, visa länk")]
            Always = 1
        }
        #endregion
        #endregion
    }

}
