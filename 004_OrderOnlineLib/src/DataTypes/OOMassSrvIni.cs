/*
 * Keeps the settings of the "general" section of an INI file in an object that raises change
 * notifications when a property is set. The static Get reads each key of that section into a
 * private string field, turning blank or absent values into empty strings. Save writes all those
 * fields back under the same key names and then calls SaveSettings. The public properties sit
 * between the raw strings and callers: most pass a string straight through, while others parse it
 * into an int? or an enum and format it back. So an entry that cannot be parsed reads as a
 * default, yet it is still saved exactly as it was loaded unless its setter is called. Each setter
 * raises PropertyChanging, stores the new text, then raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using OrderOnlineLib.Helpers;
using System.Security.AccessControl;
using BELNOLIO.Helpers;
using OrderOnlineLib.DataTypes;

namespace OrderOnlineLib.DataTypes
{
    /// <summary>
    /// Private string fields hold all of the object's state, and every typed property converts to
    /// or from them on each access, so nothing is cached. Get and Save work on the fields directly
    /// rather than through the properties, so loading and saving raise no change events for a
    /// setting.
    /// </summary>
    public class OOMassSrvIni : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging
    {
        #region fields
        /// <summary>
        /// Like every backing field in this class, this is null on an instance made with new and
        /// becomes at least an empty string after Get, because Get replaces null, empty or
        /// whitespace values with "".
        /// </summary>
        private string _accesskey;

        /// <summary>
        /// PDA_TillatRabatt stores this as the text "1" for Always and "0" for anything else by
        /// comparing members, not by writing the enum's integer. Renaming members therefore leaves
        /// the file format alone, but the getter's "1" test and the setter's strings must stay
        /// paired.
        /// </summary>
        public enum AllowChangeDiscount
        {
            /// <summary>
            /// The Description text on each member is metadata that can be read through
            /// System.ComponentModel; nothing in this class reads it, so changing it does not
            /// affect what is loaded or saved.
            /// </summary>
            [Description("Nej")]
            Never,
            [Description("Ja")]
            Always
        }

        /// <summary>
        /// PDA_TillatPrisAndring stores this the same way as AllowChangeDiscount: "1" means Always,
        /// and any other text, including an empty string, reads back as Never.
        /// </summary>
        public enum AllowChangePrice
        {
            [Description("Nej")]
            Never,
            [Description("Alltid")]
            Always
        }

        /// <summary>
        /// Holds an integer setting as text. The int? property over it returns null for any text
        /// that int.TryParse rejects, including the empty string that Get stores for a missing key.
        /// </summary>
        private string _AntalSoktraffarArtiklar;
        private string _AntalSoktraffarKunder;
        private string _AntalSoktraffarOrder;
        private string _ArtSokningSlutet;
        /// <summary>
        /// Plain text setting that this class never interprets; whatever form the INI file uses is
        /// what callers receive.
        /// </summary>
        private string _AutoLevereraOrder;
        /// <summary>
        /// The four Bus fields are pass-through strings, each read from and written to an INI key
        /// spelled exactly like the field without its underscore.
        /// </summary>
        private string _BusAnvnamn;
        private string _BusID;
        private string _BusMethod;
        private string _BusPW;

        /// <summary>
        /// Members have implicit values 0 to 3 in declaration order (Unknown 0, DontSendMail 1,
        /// Indy 2, JMail 3), and EMAILCLIENT writes that number into the file. Inserting or
        /// reordering members would change what existing files mean.
        /// </summary>
        public enum EmailClientEnum
        {
            [Description("Obestämd (Indy tills vidare)")]
            Unknown,
            [Description("Skicka ingen e-post")]
            DontSendMail,
            [Description("Indy")]
            Indy,
            [Description("JMail")]
            JMail
        }

        /// <summary>
        /// The EMAIL fields back properties marked Obsolete, but Get and Save still read and write
        /// them, so their keys survive a load and save unchanged.
        /// </summary>
        private string _EMAIL_ALWAYS_BCC_TO;
        private string _EMAIL_DEFAULT_BCC;
        private string _EMAIL_HOSTNAME;
        private string _EMAIL_ORDERERK_FILENAME;
        private string _EMAIL_ORDERERK_SUBJECT;
        private string _EMAIL_PASSWORD;
        private string _EMAIL_PORT;
        private string _EMAIL_REPLY_TO;
        private string _EMAIL_SENDER_EMAIL;
        private string _EMAIL_SENDER_NAME;
        private string _EMAIL_THANKYOU_TEXT;
        private string _EMAIL_USERNAME;
        /// <summary>
        /// Holds the integer of an EmailClientEnum member as text, for example "3" after
        /// EMAILCLIENT is set to JMail.
        /// </summary>
        private string _EMAILCLIENT;
        /// <summary>
        /// The FAX fields back obsolete properties and are still carried through Get and Save like
        /// every other field.
        /// </summary>
        private string _FAX_Notification_Email;
        private string _FAX_Passwd;
        private string _FAX_Port;
        private string _FAX_Sender_Email;
        private string _FAX_Server;
        private string _FAX_Use_Notification;
        private string _FAX_User;

        /// <summary>
        /// No is 0 and Yes is 1; FILTER_CUSTOMERS writes that integer as text, so the member order
        /// is part of the file format.
        /// </summary>
        public enum FilterCustomer
        {
            [Description("Nej")]
            No,
            [Description("Ja")]
            Yes
        }

        /// <summary>
        /// Expected to hold "0" or "1" once FILTER_CUSTOMERS has been set; after Get it holds
        /// whatever text the file had.
        /// </summary>
        private string _FILTER_CUSTOMERS;

        /// <summary>
        /// Same 0/1 scheme as FilterCustomer, used by FILTERORDER, so its member order is likewise
        /// part of the file format.
        /// </summary>
        public enum FilterOrder
        {
            [Description("Nej")]
            No,
            [Description("Ja")]
            Yes
        }

        private string _FILTERORDER;
        /// <summary>
        /// Kept as raw text. The neighbouring IGNORE_BOOKINGS field uses "TRUE"/"FALSE" rather than
        /// a number.
        /// </summary>
        private string _IGNORE_BACKORDER;
        private string _IGNORE_BOOKINGS;
        /// <summary>
        /// Filter text is stored and returned exactly as entered; this class neither parses nor
        /// changes it.
        /// </summary>
        private string _KundFilterSQL;
        private string _KundSokningExaktKundnr;
        private string _KundSokningSlutet;
        private string _LicNamn;
        private string _LicNr;
        private string _MachineName;
        private string _MAP_USER_EMAIL_TO_BCC;
        private string _MassProjekt;
        private string _NamnPaKvitto;
        private string _OO3_SERVER_ADDRESS;
        private string _ORDERFILTER_SQL;
        private string _PATH_TO_SIGNATURES;
        private string _PATH_TO_USERDB;

        /// <summary>
        /// AskIfLessOrEqualToZero is 0 and is also what PDA_FragaDisponibelt returns when its text
        /// is blank or not an integer, so an empty key behaves like 0.
        /// </summary>
        public enum OrderAskDisponibeltModes
        {
            [Description("Fråga")]
            AskIfLessOrEqualToZero,
            [Description("Fråga inte")]
            NoQuestion
        }

        /// <summary>
        /// Holds the integer of an OrderAskDisponibeltModes member as text.
        /// </summary>
        private string _PDA_FragaDisponibelt;
        private string _PDA_HindraKunder;
        /// <summary>
        /// These two fields hold "1" or "0" once their typed setters run; any other text loaded by
        /// Get reads as the Never member.
        /// </summary>
        private string _PDA_TillatPrisAndring;
        private string _PDA_TillatRabatt;
        /// <summary>
        /// The PDF and PRINT fields back obsolete properties and are still round-tripped through
        /// Get and Save.
        /// </summary>
        private string _PDF_ARCHIVE_PATH;
        private string _PRINT_FS_FRXFILE;
        private string _PRINT_FS_NO_COPIES;
        private string _PRINT_FS_PDF;
        private string _PRINT_FS_QRFILE;
        private string _PRINT_OE_FRXFILE;
        private string _PRINT_OE_NO_COPIES;
        private string _PRINT_OE_PDF;
        private string _PRINT_OE_QRFILE;
        private string _PRINT_USE_FASTREPORTS;
        private string _PrinterLicnr;
        private string _PrintOEOnFirstSave;
        private string _PrintOnDelivery;
        private string _RatingMinst;
        private string _RUN_PROGRAM_ON_SAVE_CMD;

        /// <summary>
        /// No is 0 and Yes is 1, written as integer text by RUN_PROGRAM_ON_SAVE_ENABLED.
        /// </summary>
        public enum RunProgramOnSaveMode
        {
            [Description("Nej")]
            No,
            [Description("Ja")]
            Yes
        }

        /// <summary>
        /// Parsed by RUN_PROGRAM_ON_SAVE_ENABLED; the CMD and PARAMS fields next to it are plain
        /// text that this class never runs or interprets.
        /// </summary>
        private string _RUN_PROGRAM_ON_SAVE_ENABLED;
        private string _RUN_PROGRAM_ON_SAVE_PARAMS;
        private string _ServiceName;
        private string _SkrivareFS;
        private string _SkrivareFS_local;
        private string _SkrivareOE;
        private string _SkrivareOE_local;
        private string _SkrivFS;
        private string _SkrivFS2;
        private string _SkrivOE;
        private string _SkrivOE2;
        private string _SnabbtexterCDSFile;
        private string _SoktexterCDSFile;
        private string _SokvagAdkDll;
        private string _SokvagRave;
        private string _SPCSAdmin1000;
        private string _SPCSSokvag;
        /// <summary>
        /// Declared last and also read last in Get and written last in Save; holds "1" or "0" once
        /// FORCE_DELIVERED_QTY is set.
        /// </summary>
        private string _FORCE_DELIVERED_QTY;
        #endregion
        #region properties

        /// <summary>
        /// Raised only from FirePropertyChanging and FirePropertyChanged, which every setter calls
        /// in that order around its field write. Get and Save assign fields directly, so they never
        /// raise these events.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Pass-through string. The setter raises PropertyChanging before the field changes, so a
        /// handler there still reads the old value, and PropertyChanged after. No equality check is
        /// made, so assigning the same value again still raises both events.
        /// </summary>
        [DisplayName("Acessnyckel"), Description("Accessnyckel för anslutning")]
        public string accesskey
        {
            get
            {
                return _accesskey;
            }
            set
            {
                FirePropertyChanging("accesskey");
                _accesskey = value;
                FirePropertyChanged("accesskey");
            }
        }

        /// <summary>
        /// Converts between text and int?. For example, "25" reads as 25, while "", "abc" and
        /// "2147483648" (too large for int) all read as null.
        /// </summary>
        [Description("Det maximala antalet sökträffar för artikelsök."), DisplayName("Antalet sökträffar för artiklar")]
        public int? AntalSoktraffarArtiklar
        {
            get
            {
                int val;
                // int.TryParse with its default style accepts surrounding whitespace and a leading
                // sign, so " -5 " returns -5. No range check follows, so zero and negative counts
                // pass through.
                if (int.TryParse(_AntalSoktraffarArtiklar, out val))
                    return val;
                return null;
            }
            set
            {
                FirePropertyChanging("AntalSoktraffarArtiklar");

                // Null is stored as string.Empty. Save writes that empty value, and the next Get
                // stores "" again, which reads back as null, so null survives a save and load.
                if (value.HasValue)
                    _AntalSoktraffarArtiklar = value.Value.ToString();
                else
                    _AntalSoktraffarArtiklar = string.Empty;

                FirePropertyChanged("AntalSoktraffarArtiklar");
            }
        }

        /// <summary>
        /// Same text-to-int? conversion as AntalSoktraffarArtiklar, over its own field and the
        /// AntalSoktraffarKunder key.
        /// </summary>
        [Description("Det maximala antalet sökträffar för kunder."), DisplayName("Antalet sökträffar för kunder")]
        public int? AntalSoktraffarKunder
        {
            get
            {
                int val;
                if (int.TryParse(_AntalSoktraffarKunder, out val))
                    return val;
                return null;
            }
            set
            {
                FirePropertyChanging("AntalSoktraffarKunder");

                if (value.HasValue)
                    _AntalSoktraffarKunder = value.Value.ToString();
                else
                    _AntalSoktraffarKunder = string.Empty;

                FirePropertyChanged("AntalSoktraffarKunder");
            }
        }

        /// <summary>
        /// Same conversion again, over _AntalSoktraffarOrder and the AntalSoktraffarOrder key.
        /// </summary>
        [Description("Det maximala antalet sökträffar för kunder."), DisplayName("Antalet sökträffar för kunder")]
        public int? AntalSoktraffarOrder
        {
            get
            {
                int val;
                if (int.TryParse(_AntalSoktraffarOrder, out val))
                    return val;
                return null;
            }
            set
            {
                FirePropertyChanging("AntalSoktraffarOrder");

                if (value.HasValue)
                    _AntalSoktraffarOrder = value.Value.ToString();
                else
                    _AntalSoktraffarOrder = string.Empty;

                FirePropertyChanged("AntalSoktraffarOrder");
            }
        }

        /// <summary>
        /// Pass-through string with no conversion. An empty string here means the key was blank or
        /// missing when Get ran.
        /// </summary>
        public string ArtSokningSlutet
        {
            get
            {
                return _ArtSokningSlutet;
            }
            set
            {
                FirePropertyChanging("ArtSokningSlutet");
                _ArtSokningSlutet = value;
                FirePropertyChanged("ArtSokningSlutet");
            }
        }

        /// <summary>
        /// Returned exactly as stored, so callers must handle whatever spelling the file uses; this
        /// class applies no true/false or number parsing.
        /// </summary>
        public string AutoLevereraOrder
        {
            get
            {
                return _AutoLevereraOrder;
            }
            set
            {
                FirePropertyChanging("AutoLevereraOrder");
                _AutoLevereraOrder = value;
                FirePropertyChanged("AutoLevereraOrder");
            }
        }

        /// <summary>
        /// Like the other Bus properties, a plain string whose setter raises the two change events
        /// around the assignment.
        /// </summary>
        public string BusAnvnamn
        {
            get
            {
                return _BusAnvnamn;
            }
            set
            {
                FirePropertyChanging("BusAnvnamn");
                _BusAnvnamn = value;
                FirePropertyChanged("BusAnvnamn");
            }
        }

        public string BusID
        {
            get
            {
                return _BusID;
            }
            set
            {
                FirePropertyChanging("BusID");
                _BusID = value;
                FirePropertyChanged("BusID");
            }
        }

        public string BusMethod
        {
            get
            {
                return _BusMethod;
            }
            set
            {
                FirePropertyChanging("BusMethod");
                _BusMethod = value;
                FirePropertyChanged("BusMethod");
            }
        }

        /// <summary>
        /// Kept as an ordinary string in memory and written back unchanged by Save under the BusPW
        /// key.
        /// </summary>
        public string BusPW
        {
            get
            {
                return _BusPW;
            }
            set
            {
                FirePropertyChanging("BusPW");
                _BusPW = value;
                FirePropertyChanged("BusPW");
            }
        }

        /// <summary>
        /// Obsolete only makes the compiler warn at call sites. The field is still loaded and
        /// saved, so the key survives a load and save cycle even if nothing sets it.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string EMAIL_ALWAYS_BCC_TO
        {
            get
            {
                return _EMAIL_ALWAYS_BCC_TO;
            }
            set
            {
                FirePropertyChanging("EMAIL_ALWAYS_BCC_TO");
                _EMAIL_ALWAYS_BCC_TO = value;
                FirePropertyChanged("EMAIL_ALWAYS_BCC_TO");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_DEFAULT_BCC
        {
            get
            {
                return _EMAIL_DEFAULT_BCC;
            }
            set
            {
                FirePropertyChanging("EMAIL_DEFAULT_BCC");
                _EMAIL_DEFAULT_BCC = value;
                FirePropertyChanged("EMAIL_DEFAULT_BCC");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_HOSTNAME
        {
            get
            {
                return _EMAIL_HOSTNAME;
            }
            set
            {
                FirePropertyChanging("EMAIL_HOSTNAME");
                _EMAIL_HOSTNAME = value;
                FirePropertyChanged("EMAIL_HOSTNAME");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_ORDERERK_FILENAME
        {
            get
            {
                return _EMAIL_ORDERERK_FILENAME;
            }
            set
            {
                FirePropertyChanging("EMAIL_ORDERERK_FILENAME");
                _EMAIL_ORDERERK_FILENAME = value;
                FirePropertyChanged("EMAIL_ORDERERK_FILENAME");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_ORDERERK_SUBJECT
        {
            get
            {
                return _EMAIL_ORDERERK_SUBJECT;
            }
            set
            {
                FirePropertyChanging("EMAIL_ORDERERK_SUBJECT");
                _EMAIL_ORDERERK_SUBJECT = value;
                FirePropertyChanged("EMAIL_ORDERERK_SUBJECT");
            }
        }

        /// <summary>
        /// Another obsolete pass-through; Save writes its field back under the EMAIL_PASSWORD key
        /// just as Get read it.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string EMAIL_PASSWORD
        {
            get
            {
                return _EMAIL_PASSWORD;
            }
            set
            {
                FirePropertyChanging("EMAIL_PASSWORD");
                _EMAIL_PASSWORD = value;
                FirePropertyChanged("EMAIL_PASSWORD");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_PORT
        {
            get
            {
                return _EMAIL_PORT;
            }
            set
            {
                FirePropertyChanging("EMAIL_PORT");
                _EMAIL_PORT = value;
                FirePropertyChanged("EMAIL_PORT");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_REPLY_TO
        {
            get
            {
                return _EMAIL_REPLY_TO;
            }
            set
            {
                FirePropertyChanging("EMAIL_REPLY_TO");
                _EMAIL_REPLY_TO = value;
                FirePropertyChanged("EMAIL_REPLY_TO");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_SENDER_EMAIL
        {
            get
            {
                return _EMAIL_SENDER_EMAIL;
            }
            set
            {
                FirePropertyChanging("EMAIL_SENDER_EMAIL");
                _EMAIL_SENDER_EMAIL = value;
                FirePropertyChanged("EMAIL_SENDER_EMAIL");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_SENDER_NAME
        {
            get
            {
                return _EMAIL_SENDER_NAME;
            }
            set
            {
                FirePropertyChanging("EMAIL_SENDER_NAME");
                _EMAIL_SENDER_NAME = value;
                FirePropertyChanged("EMAIL_SENDER_NAME");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_THANKYOU_TEXT
        {
            get
            {
                return _EMAIL_THANKYOU_TEXT;
            }
            set
            {
                FirePropertyChanging("EMAIL_THANKYOU_TEXT");
                _EMAIL_THANKYOU_TEXT = value;
                FirePropertyChanged("EMAIL_THANKYOU_TEXT");
            }
        }

        [Obsolete("This property has been removed")]
        public string EMAIL_USERNAME
        {
            get
            {
                return _EMAIL_USERNAME;
            }
            set
            {
                FirePropertyChanging("EMAIL_USERNAME");
                _EMAIL_USERNAME = value;
                FirePropertyChanged("EMAIL_USERNAME");
            }
        }

        /// <summary>
        /// Stored as the enum's integer text. The getter converts through IntHelper.ToIntDef and
        /// passes JMail as its default argument.
        /// </summary>
        [Obsolete("This property has been removed")]
        public EmailClientEnum EMAILCLIENT
        {
            get
            {
                // (int)EmailClientEnum.JMail is 3. The value ToIntDef returns is cast straight to
                // the enum, so whatever integer it yields becomes the member.
                return (EmailClientEnum)IntHelper.ToIntDef(_EMAILCLIENT, (int)EmailClientEnum.JMail);
            }
            set
            {
                FirePropertyChanging("EMAILCLIENT");
                // Writes the number, not the name; for example, Indy becomes "2".
                _EMAILCLIENT = ((int)value).ToString();
                FirePropertyChanged("EMAILCLIENT");
            }
        }

        /// <summary>
        /// The FAX properties are obsolete pass-throughs whose fields Get and Save still handle.
        /// </summary>
        [Obsolete("This attribute has been removed")]
        public string FAX_Notification_Email
        {
            get
            {
                return _FAX_Notification_Email;
            }
            set
            {
                FirePropertyChanging("FAX_Notification_Email");
                _FAX_Notification_Email = value;
                FirePropertyChanged("FAX_Notification_Email");
            }
        }

        [Obsolete("This attribute has been removed")]
        public string FAX_Passwd
        {
            get
            {
                return _FAX_Passwd;
            }
            set
            {
                FirePropertyChanging("FAX_Passwd");
                _FAX_Passwd = value;
                FirePropertyChanged("FAX_Passwd");
            }
        }

        [Obsolete("This attribute has been removed")]
        public string FAX_Port
        {
            get
            {
                return _FAX_Port;
            }
            set
            {
                FirePropertyChanging("FAX_Port");
                _FAX_Port = value;
                FirePropertyChanged("FAX_Port");
            }
        }

        [Obsolete("This attribute has been removed")]
        public string FAX_Sender_Email
        {
            get
            {
                return _FAX_Sender_Email;
            }
            set
            {
                FirePropertyChanging("FAX_Sender_Email");
                _FAX_Sender_Email = value;
                FirePropertyChanged("FAX_Sender_Email");
            }
        }

        [Obsolete("This attribute has been removed")]
        public string FAX_Server
        {
            get
            {
                return _FAX_Server;
            }
            set
            {
                FirePropertyChanging("FAX_Server");
                _FAX_Server = value;
                FirePropertyChanged("FAX_Server");
            }
        }

        [Obsolete("This attribute has been removed")]
        public string FAX_Use_Notification
        {
            get
            {
                return _FAX_Use_Notification;
            }
            set
            {
                FirePropertyChanging("FAX_Use_Notification");
                _FAX_Use_Notification = value;
                FirePropertyChanged("FAX_Use_Notification");
            }
        }

        [Obsolete("This attribute has been removed")]
        public string FAX_User
        {
            get
            {
                return _FAX_User;
            }
            set
            {
                FirePropertyChanging("FAX_User");
                _FAX_User = value;
                FirePropertyChanged("FAX_User");
            }
        }

        /// <summary>
        /// "1" reads as Yes, while "0", "", or text such as "yes" that int.TryParse rejects reads
        /// as No. A number with no named member, such as "5", is cast through unchanged as
        /// (FilterCustomer)5.
        /// </summary>
        public FilterCustomer FILTER_CUSTOMERS
        {
            get
            {
                int val = 0;
                if (int.TryParse(_FILTER_CUSTOMERS, out val))
                    return (FilterCustomer)val;

                return FilterCustomer.No;
            }
            set
            {
                FirePropertyChanging("FILTER_CUSTOMERS");
                // Writes "0" for No and "1" for Yes, so a value that was loaded as "5" is replaced
                // only when this setter runs.
                _FILTER_CUSTOMERS = ((int)value).ToString();
                FirePropertyChanged("FILTER_CUSTOMERS");
            }
        }

        /// <summary>
        /// Same parsing and fallback as FILTER_CUSTOMERS, over the FILTERORDER key: unparsable text
        /// gives No, and any integer is cast through.
        /// </summary>
        public FilterOrder FILTERORDER
        {
            get
            {
                int val = 0;
                if (int.TryParse(_FILTERORDER, out val))
                    return (FilterOrder)val;

                return FilterOrder.No;
            }
            set
            {
                FirePropertyChanging("FILTERORDER");
                _FILTERORDER = ((int)value).ToString();
                FirePropertyChanged("FILTERORDER");
            }
        }

        /// <summary>
        /// Plain string, unlike IGNORE_BOOKINGS, which maps its text to an enum.
        /// </summary>
        public string IGNORE_BACKORDER
        {
            get
            {
                return _IGNORE_BACKORDER;
            }
            set
            {
                FirePropertyChanging("IGNORE_BACKORDER");
                _IGNORE_BACKORDER = value;
                FirePropertyChanged("IGNORE_BACKORDER");
            }
        }

        /// <summary>
        /// Reads text as an enum using "TRUE"/"FALSE" rather than a number. Blank text and "TRUE"
        /// both give Ignore, and any other text gives Include.
        /// </summary>
        [Description("Skall beställningsinformation hämtas om artikeln"), DisplayName("Bortse från beställningsinformation")]
        public IgnoreBookingsModes IGNORE_BOOKINGS
        {
            get
            {
                // A missing or blank key therefore means Ignore, so a file without this entry
                // behaves like one holding "TRUE".
                if (string.IsNullOrWhiteSpace(_IGNORE_BOOKINGS))
                    return IgnoreBookingsModes.Ignore;


                // The comparison is exact and case-sensitive. "TRUE" falls through to Ignore,
                // while "true", "FALSE", "1" and "yes" all return Include.
                if (!((_IGNORE_BOOKINGS ?? string.Empty) == "TRUE"))
                    return IgnoreBookingsModes.Include;
                return IgnoreBookingsModes.Ignore;
            }
            set
            {
                FirePropertyChanging("IGNORE_BOOKINGS");
                // Ignore is explicitly 0, so it writes "TRUE" and Include writes "FALSE". This
                // mapping depends on Ignore keeping the value 0.
                _IGNORE_BOOKINGS = ((int)value == 0 ? "TRUE" : "FALSE");
                FirePropertyChanged("IGNORE_BOOKINGS");
            }
        }

        /// <summary>
        /// The explicit values matter because the IGNORE_BOOKINGS setter tests the integer against
        /// 0 instead of comparing members.
        /// </summary>
        public enum IgnoreBookingsModes
        {
            [Description("Ladda inte beställningsinformation")]
            Ignore = 0,
            [Description("Ladda beställningsinformation")]
            Include = 1
        }



        /// <summary>
        /// Filter text is stored and returned exactly as given; no parsing or formatting happens in
        /// this class.
        /// </summary>
        public string KundFilterSQL
        {
            get
            {
                return _KundFilterSQL;
            }
            set
            {
                FirePropertyChanging("KundFilterSQL");
                _KundFilterSQL = value;
                FirePropertyChanged("KundFilterSQL");
            }
        }

        /// <summary>
        /// Pass-through string read from and written to the KundSokningExaktKundnr key.
        /// </summary>
        public string KundSokningExaktKundnr
        {
            get
            {
                return _KundSokningExaktKundnr;
            }
            set
            {
                FirePropertyChanging("KundSokningExaktKundnr");
                _KundSokningExaktKundnr = value;
                FirePropertyChanged("KundSokningExaktKundnr");
            }
        }

        /// <summary>
        /// Pass-through string like ArtSokningSlutet, with its own field and key.
        /// </summary>
        public string KundSokningSlutet
        {
            get
            {
                return _KundSokningSlutet;
            }
            set
            {
                FirePropertyChanging("KundSokningSlutet");
                _KundSokningSlutet = value;
                FirePropertyChanged("KundSokningSlutet");
            }
        }

        /// <summary>
        /// DisplayName and Description are metadata only. The value is a plain string that Get and
        /// Save copy between the field and the LicNamn key.
        /// </summary>
        [Description("Licensnamn om onlineregistrering inte är möjlig"), DisplayName("Licensnamn")]
        public string LicNamn
        {
            get
            {
                return _LicNamn;
            }
            set
            {
                FirePropertyChanging("LicNamn");
                _LicNamn = value;
                FirePropertyChanged("LicNamn");
            }
        }

        /// <summary>
        /// Plain string paired with LicNamn; no format is checked here.
        /// </summary>
        [Description("Licensnummer om onlineregistrering inte är möjlig"), DisplayName("Licensnr")]
        public string LicNr
        {
            get
            {
                return _LicNr;
            }
            set
            {
                FirePropertyChanging("LicNr");
                _LicNr = value;
                FirePropertyChanged("LicNr");
            }
        }

        /// <summary>
        /// Stored as text from the file; nothing here compares it with the actual machine name.
        /// </summary>
        public string MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                FirePropertyChanging("MachineName");
                _MachineName = value;
                FirePropertyChanged("MachineName");
            }
        }

        /// <summary>
        /// Raw text; the class does not parse it as an address or a flag.
        /// </summary>
        public string MAP_USER_EMAIL_TO_BCC
        {
            get
            {
                return _MAP_USER_EMAIL_TO_BCC;
            }
            set
            {
                FirePropertyChanging("MAP_USER_EMAIL_TO_BCC");
                _MAP_USER_EMAIL_TO_BCC = value;
                FirePropertyChanged("MAP_USER_EMAIL_TO_BCC");
            }
        }

        /// <summary>
        /// Pass-through string, saved back under MassProjekt.
        /// </summary>
        [Description("Standardprojekt som sätts på samtliga order"), DisplayName("Standardprojekt")]
        public string MassProjekt
        {
            get
            {
                return _MassProjekt;
            }
            set
            {
                FirePropertyChanging("MassProjekt");
                _MassProjekt = value;
                FirePropertyChanged("MassProjekt");
            }
        }

        /// <summary>
        /// Obsolete, but its field is still loaded and saved, so an existing value is kept in the
        /// file.
        /// </summary>
        [Obsolete("This setting is now obsolete")]
        public string NamnPaKvitto
        {
            get
            {
                return _NamnPaKvitto;
            }
            set
            {
                FirePropertyChanging("NamnPaKvitto");
                _NamnPaKvitto = value;
                FirePropertyChanged("NamnPaKvitto");
            }
        }

        /// <summary>
        /// Returned exactly as loaded; no address parsing takes place here.
        /// </summary>
        public string OO3_SERVER_ADDRESS
        {
            get
            {
                return _OO3_SERVER_ADDRESS;
            }
            set
            {
                FirePropertyChanging("OO3_SERVER_ADDRESS");
                _OO3_SERVER_ADDRESS = value;
                FirePropertyChanged("OO3_SERVER_ADDRESS");
            }
        }

        /// <summary>
        /// Filter text is stored and returned exactly as given, like KundFilterSQL.
        /// </summary>
        public string ORDERFILTER_SQL
        {
            get
            {
                return _ORDERFILTER_SQL;
            }
            set
            {
                FirePropertyChanging("ORDERFILTER_SQL");
                _ORDERFILTER_SQL = value;
                FirePropertyChanged("ORDERFILTER_SQL");
            }
        }

        /// <summary>
        /// Marked Obsolete with a pointer to another setting, yet its field is still read and
        /// written, so an old value stays in the file.
        /// </summary>
        [Description("Mapp där signaturer sparas"), DisplayName("Sökväg för signaturer")]
        [Obsolete("Use DefaultExportSettings.SignaturePath instead ")]
        public string PATH_TO_SIGNATURES
        {
            get
            {
                return _PATH_TO_SIGNATURES;
            }
            set
            {
                FirePropertyChanging("PATH_TO_SIGNATURES");
                _PATH_TO_SIGNATURES = value;
                FirePropertyChanged("PATH_TO_SIGNATURES");
            }
        }

        /// <summary>
        /// Path string returned as loaded; this class does not check that the file exists.
        /// </summary>
        [Description("Filnamn där användare finns"), DisplayName("Sökväg för användare")]
        public string PATH_TO_USERDB
        {
            get
            {
                return _PATH_TO_USERDB;
            }
            set
            {
                FirePropertyChanging("PATH_TO_USERDB");
                _PATH_TO_USERDB = value;
                FirePropertyChanged("PATH_TO_USERDB");
            }
        }

        /// <summary>
        /// "1" reads as NoQuestion, and "0", blank or unparsable text reads as
        /// AskIfLessOrEqualToZero. As with the other integer-backed enums, an unnamed number is
        /// cast through unchanged.
        /// </summary>
        [Description("Vad händer när disponibelt är mindre än noll"), DisplayName("När disponibelt antal är mindre än noll")]
        public OrderAskDisponibeltModes PDA_FragaDisponibelt
        {
            get
            {
                int val = 0;
                if (int.TryParse(_PDA_FragaDisponibelt, out val))
                    return (OrderAskDisponibeltModes)val;
                return OrderAskDisponibeltModes.AskIfLessOrEqualToZero;
            }
            set
            {
                FirePropertyChanging("PDA_FragaDisponibelt");
                _PDA_FragaDisponibelt = ((int)value).ToString();
                FirePropertyChanged("PDA_FragaDisponibelt");
            }
        }

        /// <summary>
        /// Pass-through string with no conversion.
        /// </summary>
        public string PDA_HindraKunder
        {
            get
            {
                return _PDA_HindraKunder;
            }
            set
            {
                FirePropertyChanging("PDA_HindraKunder");
                _PDA_HindraKunder = value;
                FirePropertyChanged("PDA_HindraKunder");
            }
        }

        /// <summary>
        /// Only the exact text "1" gives Always. ToUpper changes nothing for a digit, and "0", "",
        /// "true" or " 1" with a space all read as Never.
        /// </summary>
        [Description("Skall klient få ändra pris?"), DisplayName("Tillåt klient att ändra pris")]
        public AllowChangePrice PDA_TillatPrisAndring
        {
            get
            {
                if ((_PDA_TillatPrisAndring ?? string.Empty).ToUpper() == "1")
                    return AllowChangePrice.Always;
                return AllowChangePrice.Never;
            }
            set
            {
                FirePropertyChanging("PDA_TillatPrisAndring");
                // Always writes "1" and every other member writes "0", so the stored text stays
                // one of those two strings after a set.
                if (value == AllowChangePrice.Always)
                    _PDA_TillatPrisAndring = "1";
                else
                    _PDA_TillatPrisAndring = "0";

                FirePropertyChanged("PDA_TillatPrisAndring");
            }
        }


        /// <summary>
        /// Same "1"-or-not scheme as PDA_TillatPrisAndring, applied to the discount setting and
        /// AllowChangeDiscount.
        /// </summary>
        [Description("Skall klient få ge rabatt"), DisplayName("Tillåt klient att ge rabatt")]
        public AllowChangeDiscount PDA_TillatRabatt
        {
            get
            {
                if ((_PDA_TillatRabatt ?? string.Empty).ToUpper() == "1")
                    return AllowChangeDiscount.Always;
                return AllowChangeDiscount.Never;
            }
            set
            {
                FirePropertyChanging("PDA_TillatRabatt");
                if (value == AllowChangeDiscount.Always)
                    _PDA_TillatRabatt = "1";
                else
                    _PDA_TillatRabatt = "0";

                FirePropertyChanged("PDA_TillatRabatt");
            }
        }

        /// <summary>
        /// Same "1"-or-not reading and "1"/"0" writing as the two PDA permission properties. It has
        /// no DisplayName or Description attributes.
        /// </summary>
        public ForceDeliveredQtyModes FORCE_DELIVERED_QTY
        {
            get
            {
                if ((_FORCE_DELIVERED_QTY ?? string.Empty).ToUpper() == "1")
                    return ForceDeliveredQtyModes.Always;
                return ForceDeliveredQtyModes.Never;
            }
            set
            {
                FirePropertyChanging("FORCE_DELIVERED_QTY");
                if (value == ForceDeliveredQtyModes.Always)
                    _FORCE_DELIVERED_QTY = "1";
                else
                    _FORCE_DELIVERED_QTY = "0";

                FirePropertyChanged("FORCE_DELIVERED_QTY");
            }
        }



        /// <summary>
        /// Obsolete pass-through; its field is still loaded and saved.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string PDF_ARCHIVE_PATH
        {
            get
            {
                return _PDF_ARCHIVE_PATH;
            }
            set
            {
                FirePropertyChanging("PDF_ARCHIVE_PATH");
                _PDF_ARCHIVE_PATH = value;
                FirePropertyChanged("PDF_ARCHIVE_PATH");
            }
        }

        /// <summary>
        /// The PRINT properties from here on are obsolete pass-throughs. Get and Save still carry
        /// their fields, so their keys are preserved.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string PRINT_FS_FRXFILE
        {
            get
            {
                return _PRINT_FS_FRXFILE;
            }
            set
            {
                FirePropertyChanging("PRINT_FS_FRXFILE");
                _PRINT_FS_FRXFILE = value;
                FirePropertyChanged("PRINT_FS_FRXFILE");
            }
        }

        /// <summary>
        /// Holds a copy count as raw text; no integer parsing happens here, unlike the
        /// AntalSoktraffar properties.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string PRINT_FS_NO_COPIES
        {
            get
            {
                return _PRINT_FS_NO_COPIES;
            }
            set
            {
                FirePropertyChanging("PRINT_FS_NO_COPIES");
                _PRINT_FS_NO_COPIES = value;
                FirePropertyChanged("PRINT_FS_NO_COPIES");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_FS_PDF
        {
            get
            {
                return _PRINT_FS_PDF;
            }
            set
            {
                FirePropertyChanging("PRINT_FS_PDF");
                _PRINT_FS_PDF = value;
                FirePropertyChanged("PRINT_FS_PDF");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_FS_QRFILE
        {
            get
            {
                return _PRINT_FS_QRFILE;
            }
            set
            {
                FirePropertyChanging("PRINT_FS_QRFILE");
                _PRINT_FS_QRFILE = value;
                FirePropertyChanged("PRINT_FS_QRFILE");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_OE_FRXFILE
        {
            get
            {
                return _PRINT_OE_FRXFILE;
            }
            set
            {
                FirePropertyChanging("PRINT_OE_FRXFILE");
                _PRINT_OE_FRXFILE = value;
                FirePropertyChanged("PRINT_OE_FRXFILE");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_OE_NO_COPIES
        {
            get
            {
                return _PRINT_OE_NO_COPIES;
            }
            set
            {
                FirePropertyChanging("PRINT_OE_NO_COPIES");
                _PRINT_OE_NO_COPIES = value;
                FirePropertyChanged("PRINT_OE_NO_COPIES");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_OE_PDF
        {
            get
            {
                return _PRINT_OE_PDF;
            }
            set
            {
                FirePropertyChanging("PRINT_OE_PDF");
                _PRINT_OE_PDF = value;
                FirePropertyChanged("PRINT_OE_PDF");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_OE_QRFILE
        {
            get
            {
                return _PRINT_OE_QRFILE;
            }
            set
            {
                FirePropertyChanging("PRINT_OE_QRFILE");
                _PRINT_OE_QRFILE = value;
                FirePropertyChanged("PRINT_OE_QRFILE");
            }
        }

        [Obsolete("This property has been removed")]
        public string PRINT_USE_FASTREPORTS
        {
            get
            {
                return _PRINT_USE_FASTREPORTS;
            }
            set
            {
                FirePropertyChanging("PRINT_USE_FASTREPORTS");
                _PRINT_USE_FASTREPORTS = value;
                FirePropertyChanged("PRINT_USE_FASTREPORTS");
            }
        }

        /// <summary>
        /// Obsolete pass-through, still round-tripped under the PrinterLicnr key.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string PrinterLicnr
        {
            get
            {
                return _PrinterLicnr;
            }
            set
            {
                FirePropertyChanging("PrinterLicnr");
                _PrinterLicnr = value;
                FirePropertyChanged("PrinterLicnr");
            }
        }

        [Obsolete("This property has been removed")]
        public string PrintOEOnFirstSave
        {
            get
            {
                return _PrintOEOnFirstSave;
            }
            set
            {
                FirePropertyChanging("PrintOEOnFirstSave");
                _PrintOEOnFirstSave = value;
                FirePropertyChanged("PrintOEOnFirstSave");
            }
        }

        [Obsolete("This property has been removed")]
        public string PrintOnDelivery
        {
            get
            {
                return _PrintOnDelivery;
            }
            set
            {
                FirePropertyChanging("PrintOnDelivery");
                _PrintOnDelivery = value;
                FirePropertyChanged("PrintOnDelivery");
            }
        }

        /// <summary>
        /// Raw text. Although the value may look numeric, no parsing or range check happens in this
        /// class.
        /// </summary>
        public string RatingMinst
        {
            get
            {
                return _RatingMinst;
            }
            set
            {
                FirePropertyChanging("RatingMinst");
                _RatingMinst = value;
                FirePropertyChanged("RatingMinst");
            }
        }

        /// <summary>
        /// Command text stored as entered. This class only stores it and never starts any process.
        /// </summary>
        public string RUN_PROGRAM_ON_SAVE_CMD
        {
            get
            {
                return _RUN_PROGRAM_ON_SAVE_CMD;
            }
            set
            {
                FirePropertyChanging("RUN_PROGRAM_ON_SAVE_CMD");
                _RUN_PROGRAM_ON_SAVE_CMD = value;
                FirePropertyChanged("RUN_PROGRAM_ON_SAVE_CMD");
            }
        }

        /// <summary>
        /// Same integer parsing as FILTER_CUSTOMERS: "1" gives Yes, and blank or unparsable text
        /// gives No.
        /// </summary>
        public RunProgramOnSaveMode RUN_PROGRAM_ON_SAVE_ENABLED
        {
            get
            {
                int val = 0;
                if (int.TryParse(_RUN_PROGRAM_ON_SAVE_ENABLED, out val))
                    return (RunProgramOnSaveMode)val;

                return RunProgramOnSaveMode.No;
            }
            set
            {
                FirePropertyChanging("RUN_PROGRAM_ON_SAVE_ENABLED");
                _RUN_PROGRAM_ON_SAVE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("RUN_PROGRAM_ON_SAVE_ENABLED");
            }
        }

        /// <summary>
        /// Argument text kept verbatim alongside RUN_PROGRAM_ON_SAVE_CMD.
        /// </summary>
        public string RUN_PROGRAM_ON_SAVE_PARAMS
        {
            get
            {
                return _RUN_PROGRAM_ON_SAVE_PARAMS;
            }
            set
            {
                FirePropertyChanging("RUN_PROGRAM_ON_SAVE_PARAMS");
                _RUN_PROGRAM_ON_SAVE_PARAMS = value;
                FirePropertyChanged("RUN_PROGRAM_ON_SAVE_PARAMS");
            }
        }

        /// <summary>
        /// Plain string read from and written to the ServiceName key.
        /// </summary>
        public string ServiceName
        {
            get
            {
                return _ServiceName;
            }
            set
            {
                FirePropertyChanging("ServiceName");
                _ServiceName = value;
                FirePropertyChanged("ServiceName");
            }
        }

        /// <summary>
        /// The printer properties that follow are obsolete pass-throughs whose fields Get and Save
        /// still handle.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string SkrivareFS
        {
            get
            {
                return _SkrivareFS;
            }
            set
            {
                FirePropertyChanging("SkrivareFS");
                _SkrivareFS = value;
                FirePropertyChanged("SkrivareFS");
            }
        }

        [Obsolete("This property has been removed")]
        public string SkrivareFS_local
        {
            get
            {
                return _SkrivareFS_local;
            }
            set
            {
                FirePropertyChanging("SkrivareFS_local");
                _SkrivareFS_local = value;
                FirePropertyChanged("SkrivareFS_local");
            }
        }

        [Obsolete("This property has been removed")]
        public string SkrivareOE
        {
            get
            {
                return _SkrivareOE;
            }
            set
            {
                FirePropertyChanging("SkrivareOE");
                _SkrivareOE = value;
                FirePropertyChanged("SkrivareOE");
            }
        }

        [Obsolete("This property has been removed")]
        public string SkrivareOE_local
        {
            get
            {
                return _SkrivareOE_local;
            }
            set
            {
                FirePropertyChanging("SkrivareOE_local");
                _SkrivareOE_local = value;
                FirePropertyChanged("SkrivareOE_local");
            }
        }

        /// <summary>
        /// Like the other Skriv properties, obsolete, but still loaded and saved so the file keeps
        /// its entry.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string SkrivFS
        {
            get
            {
                return _SkrivFS;
            }
            set
            {
                FirePropertyChanging("SkrivFS");
                _SkrivFS = value;
                FirePropertyChanged("SkrivFS");
            }
        }

        [Obsolete("This property has been removed")]
        public string SkrivFS2
        {
            get
            {
                return _SkrivFS2;
            }
            set
            {
                FirePropertyChanging("SkrivFS2");
                _SkrivFS2 = value;
                FirePropertyChanged("SkrivFS2");
            }
        }

        [Obsolete("This property has been removed")]
        public string SkrivOE
        {
            get
            {
                return _SkrivOE;
            }
            set
            {
                FirePropertyChanging("SkrivOE");
                _SkrivOE = value;
                FirePropertyChanged("SkrivOE");
            }
        }

        [Obsolete("This property has been removed")]
        public string SkrivOE2
        {
            get
            {
                return _SkrivOE2;
            }
            set
            {
                FirePropertyChanging("SkrivOE2");
                _SkrivOE2 = value;
                FirePropertyChanged("SkrivOE2");
            }
        }

        /// <summary>
        /// Path string returned exactly as stored; this class does not open or check the file.
        /// </summary>
        [Description("Komplett sökväg till fil med förifyllda textrader"), DisplayName("Sökväg till filer med förifyllda textrader")]
        public string SnabbtexterCDSFile
        {
            get
            {
                return _SnabbtexterCDSFile;
            }
            set
            {
                FirePropertyChanging("SnabbtexterCDSFile");
                _SnabbtexterCDSFile = value;
                FirePropertyChanged("SnabbtexterCDSFile");
            }
        }

        /// <summary>
        /// Same as SnabbtexterCDSFile, over its own field and key.
        /// </summary>
        [Description("Komplett sökväg till fil med förifyllda söktexter"), DisplayName("Sökväg till filer med förifyllda söktexter")]
        public string SoktexterCDSFile
        {
            get
            {
                return _SoktexterCDSFile;
            }
            set
            {
                FirePropertyChanging("SoktexterCDSFile");
                _SoktexterCDSFile = value;
                FirePropertyChanged("SoktexterCDSFile");
            }
        }

        /// <summary>
        /// Obsolete pass-through, still round-tripped.
        /// </summary>
        [Obsolete("This property has been removed")]
        public string SokvagRave
        {
            get
            {
                return _SokvagRave;
            }
            set
            {
                FirePropertyChanging("SokvagRave");
                _SokvagRave = value;
                FirePropertyChanged("SokvagRave");
            }
        }

        /// <summary>
        /// Path text kept verbatim; the class does not load or probe it.
        /// </summary>
        public string SokvagAdkDll
        {
            get
            {
                return _SokvagAdkDll;
            }
            set
            {
                FirePropertyChanging("SokvagAdkDll");
                _SokvagAdkDll = value;
                FirePropertyChanged("SokvagAdkDll");
            }
        }

        /// <summary>
        /// Pass-through string saved back under the SPCSAdmin1000 key.
        /// </summary>
        public string SPCSAdmin1000
        {
            get
            {
                return _SPCSAdmin1000;
            }
            set
            {
                FirePropertyChanging("SPCSAdmin1000");
                _SPCSAdmin1000 = value;
                FirePropertyChanged("SPCSAdmin1000");
            }
        }

        /// <summary>
        /// Pass-through string. Get sets it twice: once through this property and once directly on
        /// the field.
        /// </summary>
        public string SPCSSokvag
        {
            get
            {
                return _SPCSSokvag;
            }
            set
            {
                FirePropertyChanging("SPCSSokvag");
                _SPCSSokvag = value;
                FirePropertyChanged("SPCSSokvag");
            }
        }

        /// <summary>
        /// Always returns No. It has no backing field and no setter, is not read by Get or written
        /// by Save, and never raises change events.
        /// </summary>
        public UseWorstDateAsDeliveryDateModes UseWorstDateAsDeliveryDate { get { return UseWorstDateAsDeliveryDateModes.No; } }

        #endregion
        #region methods
        /// <summary>
        /// Builds a new instance from the "general" section of the named file. A null, empty or
        /// whitespace filename throws ArgumentException before any parser is created. Each key
        /// whose GetSetting result is null, empty or whitespace is stored as "", and any other text
        /// is stored verbatim. Nothing is parsed here, so malformed numbers only surface later as
        /// defaults when a typed property is read.
        /// </summary>
        public static OOMassSrvIni Get(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename))
                throw new ArgumentException("Filename may not be null.");

            // Get passes true as the second IniParser argument and Save passes false; what the
            // flag controls is decided inside IniParser.
            var parser = new IniParser(filename, true);
            var response = new OOMassSrvIni();
            // p is reassigned inside each condition and used in the same expression, so the text
            // that is tested is the same text that gets stored, and each key is looked up only
            // once per line.
            string p;


            // This assignment goes through the property setter, but on an object just created no
            // handler can be subscribed yet, so no event reaches anyone. The next statement then
            // writes the field from a second lookup of the same key.
            response.SPCSSokvag = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SPCSSokvag"))) ? "" : p);

            response._SPCSSokvag = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SPCSSokvag"))) ? "" : p);


            // From here every line writes a field directly. Adding a setting needs a field, a line
            // here and a matching line in Save, or the value will not round-trip.
            response._SokvagAdkDll = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SokvagAdkDll"))) ? "" : p);
            response._MassProjekt = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "MassProjekt"))) ? "" : p);
            response._BusID = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "BusID"))) ? "" : p);
            response._BusAnvnamn = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "BusAnvnamn"))) ? "" : p);
            response._BusPW = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "BusPW"))) ? "" : p);
            response._SkrivareOE = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivareOE"))) ? "" : p);
            response._SkrivareFS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivareFS"))) ? "" : p);
            response._SokvagRave = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SokvagRave"))) ? "" : p);
            response._RatingMinst = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "RatingMinst"))) ? "" : p);
            response._SkrivFS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivFS"))) ? "" : p);
            response._SkrivOE = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivOE"))) ? "" : p);
            response._accesskey = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "accesskey"))) ? "" : p);
            response._LicNr = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "LicNr"))) ? "" : p);
            response._LicNamn = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "LicNamn"))) ? "" : p);
            response._SnabbtexterCDSFile = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SnabbtexterCDSFile"))) ? "" : p);
            response._ServiceName = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "ServiceName"))) ? "" : p);
            response._MachineName = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "MachineName"))) ? "" : p);
            response._FAX_Server = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_Server"))) ? "" : p);
            response._FAX_Port = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_Port"))) ? "" : p);
            response._FAX_User = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_User"))) ? "" : p);
            response._FAX_Passwd = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_Passwd"))) ? "" : p);
            response._FAX_Use_Notification = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_Use_Notification"))) ? "" : p);
            response._FAX_Notification_Email = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_Notification_Email"))) ? "" : p);
            response._FAX_Sender_Email = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FAX_Sender_Email"))) ? "" : p);
            response._AutoLevereraOrder = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "AutoLevereraOrder"))) ? "" : p);
            response._EMAIL_HOSTNAME = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_HOSTNAME"))) ? "" : p);
            response._EMAIL_USERNAME = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_USERNAME"))) ? "" : p);
            response._EMAIL_PASSWORD = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_PASSWORD"))) ? "" : p);
            response._EMAIL_PORT = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_PORT"))) ? "" : p);
            response._EMAIL_REPLY_TO = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_REPLY_TO"))) ? "" : p);
            response._EMAIL_SENDER_NAME = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_SENDER_NAME"))) ? "" : p);
            response._EMAIL_SENDER_EMAIL = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_SENDER_EMAIL"))) ? "" : p);
            response._EMAIL_ORDERERK_SUBJECT = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_ORDERERK_SUBJECT"))) ? "" : p);
            response._EMAIL_ORDERERK_FILENAME = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_ORDERERK_FILENAME"))) ? "" : p);
            response._PDF_ARCHIVE_PATH = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PDF_ARCHIVE_PATH"))) ? "" : p);
            response._PDA_FragaDisponibelt = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PDA_FragaDisponibelt"))) ? "" : p);
            response._PDA_TillatRabatt = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PDA_TillatRabatt"))) ? "" : p);
            response._PDA_TillatPrisAndring = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PDA_TillatPrisAndring"))) ? "" : p);
            response._PDA_HindraKunder = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PDA_HindraKunder"))) ? "" : p);
            response._EMAIL_THANKYOU_TEXT = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_THANKYOU_TEXT"))) ? "" : p);
            response._PRINT_OE_NO_COPIES = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_OE_NO_COPIES"))) ? "" : p);
            response._PRINT_FS_NO_COPIES = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_FS_NO_COPIES"))) ? "" : p);
            response._KundFilterSQL = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "KundFilterSQL"))) ? "" : p);
            response._KundSokningSlutet = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "KundSokningSlutet"))) ? "" : p);
            response._SoktexterCDSFile = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SoktexterCDSFile"))) ? "" : p);
            response._AntalSoktraffarArtiklar = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "AntalSoktraffarArtiklar"))) ? "" : p);
            response._AntalSoktraffarKunder = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "AntalSoktraffarKunder"))) ? "" : p);
            response._PrinterLicnr = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PrinterLicnr"))) ? "" : p);
            response._ArtSokningSlutet = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "ArtSokningSlutet"))) ? "" : p);
            response._NamnPaKvitto = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "NamnPaKvitto"))) ? "" : p);
            response._KundSokningExaktKundnr = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "KundSokningExaktKundnr"))) ? "" : p);
            response._PrintOnDelivery = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PrintOnDelivery"))) ? "" : p);
            response._PrintOEOnFirstSave = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PrintOEOnFirstSave"))) ? "" : p);
            response._SPCSAdmin1000 = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SPCSAdmin1000"))) ? "" : p);
            response._PATH_TO_USERDB = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PATH_TO_USERDB"))) ? "" : p);
            response._PRINT_FS_QRFILE = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_FS_QRFILE"))) ? "" : p);
            response._PRINT_FS_PDF = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_FS_PDF"))) ? "" : p);
            response._PRINT_OE_QRFILE = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_OE_QRFILE"))) ? "" : p);
            response._PRINT_OE_PDF = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_OE_PDF"))) ? "" : p);
            response._SkrivareOE_local = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivareOE_local"))) ? "" : p);
            response._SkrivareFS_local = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivareFS_local"))) ? "" : p);
            response._FILTER_CUSTOMERS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FILTER_CUSTOMERS"))) ? "" : p);
            response._IGNORE_BOOKINGS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "IGNORE_BOOKINGS"))) ? "" : p);
            response._AntalSoktraffarOrder = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "AntalSoktraffarOrder"))) ? "" : p);
            response._BusMethod = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "BusMethod"))) ? "" : p);
            response._SkrivOE2 = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivOE2"))) ? "" : p);
            response._SkrivFS2 = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "SkrivFS2"))) ? "" : p);
            response._PRINT_USE_FASTREPORTS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_USE_FASTREPORTS"))) ? "" : p);
            response._PRINT_FS_FRXFILE = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_FS_FRXFILE"))) ? "" : p);
            response._PRINT_OE_FRXFILE = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PRINT_OE_FRXFILE"))) ? "" : p);
            response._RUN_PROGRAM_ON_SAVE_ENABLED = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "RUN_PROGRAM_ON_SAVE_ENABLED"))) ? "" : p);
            response._RUN_PROGRAM_ON_SAVE_CMD = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "RUN_PROGRAM_ON_SAVE_CMD"))) ? "" : p);
            response._RUN_PROGRAM_ON_SAVE_PARAMS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "RUN_PROGRAM_ON_SAVE_PARAMS"))) ? "" : p);
            response._EMAIL_DEFAULT_BCC = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_DEFAULT_BCC"))) ? "" : p);
            response._ORDERFILTER_SQL = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "ORDERFILTER_SQL"))) ? "" : p);
            response._MAP_USER_EMAIL_TO_BCC = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "MAP_USER_EMAIL_TO_BCC"))) ? "" : p);
            response._FILTERORDER = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FILTERORDER"))) ? "" : p);
            response._EMAILCLIENT = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAILCLIENT"))) ? "" : p);
            response._EMAIL_ALWAYS_BCC_TO = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "EMAIL_ALWAYS_BCC_TO"))) ? "" : p);
            response._PATH_TO_SIGNATURES = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "PATH_TO_SIGNATURES"))) ? "" : p);
            response._OO3_SERVER_ADDRESS = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "OO3_SERVER_ADDRESS"))) ? "" : p);
            response._IGNORE_BACKORDER = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "IGNORE_BACKORDER"))) ? "" : p);
            response._FORCE_DELIVERED_QTY = (string.IsNullOrWhiteSpace((p = parser.GetSetting("general", "FORCE_DELIVERED_QTY"))) ? "" : p);
            // Every field has now been assigned, so none is null on an instance returned from Get.
            return response;
        }

        /// <summary>
        /// Writes every field to the "general" section under the key names Get reads and then calls
        /// SaveSettings. It throws ArgumentException for a blank filename. A field never set on an
        /// instance made with new instead of Get is still null, and that null is passed to
        /// AddSetting as is.
        /// </summary>
        public void Save(string filename)
        {

            if (string.IsNullOrWhiteSpace(filename))
                throw new ArgumentException("Filename may not be null.");

            // The false flag differs from Get's true; the two methods use IniParser in different
            // modes.
            var parser = new IniParser(filename, false);

            // Key names must match Get's exactly. A misspelling would write the value under one
            // key and read it from another, silently dropping it on the next load.
            parser.AddSetting("general", "SPCSSokvag", _SPCSSokvag);
            parser.AddSetting("general", "SokvagAdkDll", _SokvagAdkDll);
            parser.AddSetting("general", "MassProjekt", _MassProjekt);
            parser.AddSetting("general", "BusID", _BusID);
            parser.AddSetting("general", "BusAnvnamn", _BusAnvnamn);
            parser.AddSetting("general", "BusPW", _BusPW);
            parser.AddSetting("general", "SkrivareOE", _SkrivareOE);
            parser.AddSetting("general", "SkrivareFS", _SkrivareFS);
            parser.AddSetting("general", "SokvagRave", _SokvagRave);
            parser.AddSetting("general", "RatingMinst", _RatingMinst);
            parser.AddSetting("general", "SkrivFS", _SkrivFS);
            parser.AddSetting("general", "SkrivOE", _SkrivOE);
            parser.AddSetting("general", "accesskey", _accesskey);
            parser.AddSetting("general", "LicNr", _LicNr);
            parser.AddSetting("general", "LicNamn", _LicNamn);
            parser.AddSetting("general", "SnabbtexterCDSFile", _SnabbtexterCDSFile);
            parser.AddSetting("general", "ServiceName", _ServiceName);
            parser.AddSetting("general", "MachineName", _MachineName);
            parser.AddSetting("general", "FAX_Server", _FAX_Server);
            parser.AddSetting("general", "FAX_Port", _FAX_Port);
            parser.AddSetting("general", "FAX_User", _FAX_User);
            parser.AddSetting("general", "FAX_Passwd", _FAX_Passwd);
            parser.AddSetting("general", "FAX_Use_Notification", _FAX_Use_Notification);
            parser.AddSetting("general", "FAX_Notification_Email", _FAX_Notification_Email);
            parser.AddSetting("general", "FAX_Sender_Email", _FAX_Sender_Email);
            parser.AddSetting("general", "AutoLevereraOrder", _AutoLevereraOrder);
            parser.AddSetting("general", "EMAIL_HOSTNAME", _EMAIL_HOSTNAME);
            parser.AddSetting("general", "EMAIL_USERNAME", _EMAIL_USERNAME);
            parser.AddSetting("general", "EMAIL_PASSWORD", _EMAIL_PASSWORD);
            parser.AddSetting("general", "EMAIL_PORT", _EMAIL_PORT);
            parser.AddSetting("general", "EMAIL_REPLY_TO", _EMAIL_REPLY_TO);
            parser.AddSetting("general", "EMAIL_SENDER_NAME", _EMAIL_SENDER_NAME);
            parser.AddSetting("general", "EMAIL_SENDER_EMAIL", _EMAIL_SENDER_EMAIL);
            parser.AddSetting("general", "EMAIL_ORDERERK_SUBJECT", _EMAIL_ORDERERK_SUBJECT);
            parser.AddSetting("general", "EMAIL_ORDERERK_FILENAME", _EMAIL_ORDERERK_FILENAME);
            parser.AddSetting("general", "PDF_ARCHIVE_PATH", _PDF_ARCHIVE_PATH);
            parser.AddSetting("general", "PDA_FragaDisponibelt", _PDA_FragaDisponibelt);
            parser.AddSetting("general", "PDA_TillatRabatt", _PDA_TillatRabatt);
            parser.AddSetting("general", "PDA_TillatPrisAndring", _PDA_TillatPrisAndring);
            parser.AddSetting("general", "PDA_HindraKunder", _PDA_HindraKunder);
            parser.AddSetting("general", "EMAIL_THANKYOU_TEXT", _EMAIL_THANKYOU_TEXT);
            parser.AddSetting("general", "PRINT_OE_NO_COPIES", _PRINT_OE_NO_COPIES);
            parser.AddSetting("general", "PRINT_FS_NO_COPIES", _PRINT_FS_NO_COPIES);
            parser.AddSetting("general", "KundFilterSQL", _KundFilterSQL);
            parser.AddSetting("general", "KundSokningSlutet", _KundSokningSlutet);
            parser.AddSetting("general", "SoktexterCDSFile", _SoktexterCDSFile);
            parser.AddSetting("general", "AntalSoktraffarArtiklar", _AntalSoktraffarArtiklar);
            parser.AddSetting("general", "AntalSoktraffarKunder", _AntalSoktraffarKunder);
            parser.AddSetting("general", "PrinterLicnr", _PrinterLicnr);
            parser.AddSetting("general", "ArtSokningSlutet", _ArtSokningSlutet);
            parser.AddSetting("general", "NamnPaKvitto", _NamnPaKvitto);
            parser.AddSetting("general", "KundSokningExaktKundnr", _KundSokningExaktKundnr);
            parser.AddSetting("general", "PrintOnDelivery", _PrintOnDelivery);
            parser.AddSetting("general", "PrintOEOnFirstSave", _PrintOEOnFirstSave);
            parser.AddSetting("general", "SPCSAdmin1000", _SPCSAdmin1000);
            parser.AddSetting("general", "PATH_TO_USERDB", _PATH_TO_USERDB);
            parser.AddSetting("general", "PRINT_FS_QRFILE", _PRINT_FS_QRFILE);
            parser.AddSetting("general", "PRINT_FS_PDF", _PRINT_FS_PDF);
            parser.AddSetting("general", "PRINT_OE_QRFILE", _PRINT_OE_QRFILE);
            parser.AddSetting("general", "PRINT_OE_PDF", _PRINT_OE_PDF);
            parser.AddSetting("general", "SkrivareOE_local", _SkrivareOE_local);
            parser.AddSetting("general", "SkrivareFS_local", _SkrivareFS_local);
            parser.AddSetting("general", "FILTER_CUSTOMERS", _FILTER_CUSTOMERS);
            parser.AddSetting("general", "IGNORE_BOOKINGS", _IGNORE_BOOKINGS);
            parser.AddSetting("general", "AntalSoktraffarOrder", _AntalSoktraffarOrder);
            parser.AddSetting("general", "BusMethod", _BusMethod);
            parser.AddSetting("general", "SkrivOE2", _SkrivOE2);
            parser.AddSetting("general", "SkrivFS2", _SkrivFS2);
            parser.AddSetting("general", "PRINT_USE_FASTREPORTS", _PRINT_USE_FASTREPORTS);
            parser.AddSetting("general", "PRINT_FS_FRXFILE", _PRINT_FS_FRXFILE);
            parser.AddSetting("general", "PRINT_OE_FRXFILE", _PRINT_OE_FRXFILE);
            parser.AddSetting("general", "RUN_PROGRAM_ON_SAVE_ENABLED", _RUN_PROGRAM_ON_SAVE_ENABLED);
            parser.AddSetting("general", "RUN_PROGRAM_ON_SAVE_CMD", _RUN_PROGRAM_ON_SAVE_CMD);
            parser.AddSetting("general", "RUN_PROGRAM_ON_SAVE_PARAMS", _RUN_PROGRAM_ON_SAVE_PARAMS);
            parser.AddSetting("general", "EMAIL_DEFAULT_BCC", _EMAIL_DEFAULT_BCC);
            parser.AddSetting("general", "ORDERFILTER_SQL", _ORDERFILTER_SQL);
            parser.AddSetting("general", "MAP_USER_EMAIL_TO_BCC", _MAP_USER_EMAIL_TO_BCC);
            parser.AddSetting("general", "FILTERORDER", _FILTERORDER);
            parser.AddSetting("general", "EMAILCLIENT", _EMAILCLIENT);
            parser.AddSetting("general", "EMAIL_ALWAYS_BCC_TO", _EMAIL_ALWAYS_BCC_TO);
            parser.AddSetting("general", "PATH_TO_SIGNATURES", _PATH_TO_SIGNATURES);
            parser.AddSetting("general", "OO3_SERVER_ADDRESS", _OO3_SERVER_ADDRESS);
            parser.AddSetting("general", "IGNORE_BACKORDER", _IGNORE_BACKORDER);
            parser.AddSetting("general", "FORCE_DELIVERED_QTY", _FORCE_DELIVERED_QTY);
            
            // Called once, after every AddSetting, so the whole section is handed over together.
            parser.SaveSettings();
        }

        /// <summary>
        /// The null check stops invocation when there are no subscribers. Handlers run
        /// synchronously on the caller's thread before the setter returns.
        /// </summary>
        private void FirePropertyChanged(string p)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(p));
        }

        /// <summary>
        /// Called before the field is assigned, so PropertyChanging handlers observe the previous
        /// value; otherwise it works like FirePropertyChanged.
        /// </summary>
        private void FirePropertyChanging(string p)
        {
            if (PropertyChanging != null)
                PropertyChanging(this, new PropertyChangingEventArgs(p));
        }
        #endregion


        /// <summary>
        /// FORCE_DELIVERED_QTY maps this with string comparison, "1" for Always and "0" otherwise,
        /// not by writing the member's integer.
        /// </summary>
        public enum ForceDeliveredQtyModes
        {
            [Description("Nej")]
            Never,
            [Description("Ja")]
            Always
        }

        /// <summary>
        /// Used only by UseWorstDateAsDeliveryDate, which always returns No; no field, INI key or
        /// setter exists for it.
        /// </summary>
        public enum UseWorstDateAsDeliveryDateModes
        {
            [Description("Nej")]
            No,
            [Description("Ja")]
            Yes
        }
    }
}
