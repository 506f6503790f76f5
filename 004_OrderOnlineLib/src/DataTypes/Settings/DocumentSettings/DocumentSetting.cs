using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using OrderOnlineLib.Controllers;
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.DataTypes.Settings.DocumentSettings
{
    /// <summary>
    /// This class holds all information that a document have, and all the settings of exports, printing, mailing, etc.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(DeliverNoteSetting))]
    [XmlInclude(typeof(InvoiceSetting))]
    [XmlInclude(typeof(OrderAckSetting))]
    [XmlInclude(typeof(PicklistSetting))]
    [XmlInclude(typeof(DeliveryClaimSetting))]
    public class DocumentSetting : INotifyPropertyChanged
    {
        private bool archivePDF;
        private bool email;
        private bool print;
        private string documentID;
        private string documentName;
        private Enums.DocumentType documentType;
        private string reporttemplate;
        private bool useSpecificEmailSettings;
        private bool useSpecificSMTPSettings;
        private bool useSpecificMailMessageSettings;
        private ExportSettings exportSettings;
        private PrintSettings printSettings;
        private MailSettings mailSettings;

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentSetting()
        {
            // This constructor leaves DocumentId and DocumentName null and DocumentType at
            // DeliveryNote, the enum's zero value. XML deserialization of a plain DocumentSetting
            // starts from this state.
            archivePDF = false;
            email = false;
            print = false;
            reporttemplate = string.Empty;
            useSpecificEmailSettings = false;
            useSpecificMailMessageSettings = false;
            useSpecificSMTPSettings = false;

            // Every profile gets its own mail, print and export objects, so editing one profile
            // does not change another.
            mailSettings = new MailSettings();
            printSettings = new PrintSettings();
            exportSettings = new ExportSettings();
        }

        /// <summary>
        /// Constructs a new document setting
        /// </summary>
        /// <param name="type">They documentType</param>
        public DocumentSetting(Enums.DocumentType type) : this()
        {
            // Generic name; the subclass constructors replace it as soon as this returns.
            documentName = "Ny dokumentprofil";
            // Runs before documentType is assigned. createUniqueDocId takes the type as a
            // parameter and does not read the field.
            documentID = createUniqueDocId(type);
            documentType = type;
        }

        /// <summary>
        /// Returns the type's default id if no profile of that type uses it, otherwise the first
        /// free one of default_0, default_1 and so on. Example: with D and D_0 taken, the result is
        /// D_1. Only profiles already in OrderOnlineLib.Settings.DocumentSettings are checked, and
        /// the match is case-sensitive.
        /// </summary>
        private string createUniqueDocId(Enums.DocumentType type)
        {
            try
            {
                var defaultId = DocumentHelper.GetDefaultIdFor(type, false);

                string id = defaultId;

                // If no profile list is loaded yet, the default id is returned without checking.
                if (OrderOnlineLib.Settings.DocumentSettings == null)
                    return id;

                var ids = OrderOnlineLib.Settings.DocumentSettings.Where(x => x.documentType == type).Select(x => x.documentID).ToList();

                int j = 0;
                while (ids.Contains(id))
                {
                    // {1:D} writes j without padding, so the first retry gives _0 and the eleventh
                    // gives _10.
                    id = string.Format("{0}_{1:D}", defaultId, j);
                    j++;
                }
                return id;
            }
            catch (NullReferenceException)
            {
                // A null reference anywhere above, such as a null entry in the profile list,
                // yields an empty id instead of an exception.
                return string.Empty;
            }
            catch (Exception e)
            {
                // Any other failure is logged and rethrown wrapped, with the original kept as the
                // inner exception.
                LogLog.Instance.ItemError(string.Format("Kunde inte skapa unikt dokument id för typ {0}", type), e);
                throw new Exception(string.Format("Kunde inte skapa unikt dokument id för typ {0}", type), e);
            }
        }

        /// <summary>
        /// The doucument type
        /// </summary>
        public Enums.DocumentType DocumentType
        {
            get { return documentType; }
            set { documentType = value;}
        }

        /// <summary>
        /// The path for the specified report template
        /// </summary>
        public string ReportTemplate
        {
            get { return reporttemplate; }
            set { reporttemplate = value; }
        }

        /// <summary>
        /// Gets or sets whether specific SMPT-settings apply to this email, otherwise the default one will be used
        /// </summary>
        public bool UseSpecificSMTPSettings
        {
            get { return useSpecificSMTPSettings; }
            set
            {
                useSpecificSMTPSettings = value;
            }
        }

        /// <summary>
        /// Should specific MailMessageSettings apply, otherwise the default one will be used
        /// </summary>
        public bool UseSpecificMailMessageSettings
        {
            get { return useSpecificMailMessageSettings; }
            set
            {
                useSpecificMailMessageSettings = value;
            }
        }

        /// <summary>
        /// The ID of this specific document
        /// </summary>
        public string DocumentId
        {
            get { return documentID; }
            set { documentID = value;}
        }

        /// <summary>
        /// The name of the document, should be something that is easily understandable.
        /// </summary>
        public string DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }

        /// <summary>
        /// Should the PDF be archived?
        /// </summary>
        public bool ShouldArchivePDF
        {
            get { return archivePDF; }
            set
            {
                archivePDF = value;
                FirePropertyChanged("ShouldArchivePDF");
            }
        }

        /// <summary>
        /// Should specific EMailsettings apply, otherwise the default one will be used
        /// </summary>
        public bool UseSpecificEmailSettings
        {
            get { return useSpecificEmailSettings; }
            set { useSpecificEmailSettings = value; }
        }

        /// <summary>
        /// Should the document be mailed?
        /// </summary>
        public bool ShouldSendMail
        {
            get { return email; }
            // Listeners are told "Email", not "ShouldSendMail", so handlers that filter on the
            // name must use that string.
            set { email = value; FirePropertyChanged("Email");}
        }

        /// <summary>
        /// Should the document be printed?
        /// </summary>
        public bool ShouldPrint
        {
            get { return print; }
            // Listeners are told "Print", not "ShouldPrint".
            set { print = value; FirePropertyChanged("Print"); }
        }

        /// <summary>
        /// To be used in compositionname, for example Delivery-Note
        /// </summary>
        public string DocumentFileName
        {
            get
            {
                // Example: an invoice profile with DocumentId F1 gives Faktura_F1. A null
                // DocumentId formats as empty, which gives Faktura_.
                return string.Format("{0}_{1}", GetNameForDocument(DocumentType), DocumentId);
            }
        }

        /// <summary>
        /// The name to be displayed in the UI
        /// </summary>
        public string DocumentDisplayName
        {
            get { return string.Format("{0} - {1}", GetNameForDocument(DocumentType), DocumentId); }
        }

        /// <summary>
        /// Uses its own names, not the Description attributes on Enums.DocumentType. NA and Default
        /// fall through to the member name, so an NA profile's file name starts with NA_.
        /// </summary>
        private string GetNameForDocument(Enums.DocumentType pt)
        {
            switch (pt)
            {
                case Enums.DocumentType.DeliveryNote:
                    return "Följesedel";
                case Enums.DocumentType.Picklist:
                    return "Plocklista";
                case Enums.DocumentType.Invoice:
                    return "Faktura";
                case Enums.DocumentType.OrderAck:
                    return "Ordererkännande";
                case Enums.DocumentType.DeliveryClaim:
                    return "Leveransbesked";
                default:
                    return pt.ToString();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) 
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public MailSettings MailSettings
        {
            get { return mailSettings; }
            set { mailSettings = value; }
        }

        public PrintSettings PrintSettings
        {
            get { return printSettings; }
            set { printSettings = value; }
        }

        public ExportSettings ExportSettings
        {
            get { return exportSettings; }
            set { exportSettings = value; }
        }
    }
}
