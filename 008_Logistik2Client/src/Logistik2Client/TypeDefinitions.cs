/*
 * Defines payloads that a RemObjects SDK client and server exchange for per-document output
 * settings: print, mail, SMTP and export settings, a request and response for document settings,
 * and a printer request body. Every complex type streams its own fields in ReadComplex and
 * WriteComplex, and each is paired with an activator named in its RemotableAttribute, whose
 * CreateInstance returns a new empty instance. Both methods choose a field sequence from the
 * serializer's RecordStrictOrder flag. When the flag is set, a type uses its declaration order,
 * except the two document-setting subclasses, which hand that case to their base class. When it is
 * clear, a type uses field names sorted alphabetically with case ignored. Property setters store
 * the value and then raise a property-changed notification, so every field assigned during
 * ReadComplex raises one notification.
 */
namespace Logistik2Client
{
    using RemObjects.SDK;

    /// <summary>
    /// Declares no members of its own: both methods stream only the properties inherited from
    /// TDocumentSetting, and the class differs from its base only in its type and its activator.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TDocumentSettingInvoice_Activator))]
    public class TDocumentSettingInvoice : TDocumentSetting
    {
        public override void ReadComplex(Serializer aSerializer)
        {
            // In strict mode the inherited fields are read by TDocumentSetting.ReadComplex, so the
            // strict sequence is whatever the base class defines and nothing below runs.
            if (aSerializer.RecordStrictOrder)
            {
                base.ReadComplex(aSerializer);
                return;
            }
            // Non-strict path reads the eight inherited properties in alphabetical order of name.
            // The nested settings are read through the generic Read and then cast directly, so a
            // null result is stored as null, while an object of another type throws
            // InvalidCastException.
            this.DocumentId = aSerializer.ReadWideString("DocumentId");
            this.DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
            this.ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
            this.MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
            this.PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
            this.ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
            this.ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
            this.ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            // Mirrors ReadComplex: strict mode delegates to base.WriteComplex, and non-strict mode
            // writes the same eight names in the same sorted sequence. Any change to the field
            // list has to be made in both methods.
            if (aSerializer.RecordStrictOrder)
            {
                base.WriteComplex(aSerializer);
                return;
            }
            aSerializer.WriteWideString("DocumentId", this.DocumentId);
            aSerializer.Write("DocumentType", this.DocumentType, typeof(TDocumentType), StreamingFormat.Default);
            aSerializer.Write("ExportSettings", this.ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
            aSerializer.Write("MailSettings", this.MailSettings, typeof(TMailSettings), StreamingFormat.Default);
            aSerializer.Write("PrintSettings", this.PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
            aSerializer.WriteBoolean("ShouldArchive", this.ShouldArchive);
            aSerializer.WriteBoolean("ShouldPrint", this.ShouldPrint);
            aSerializer.WriteBoolean("ShouldSendMail", this.ShouldSendMail);
        }
    }

    /// <summary>
    /// Overrides the base setting's activator so that CreateInstance yields this subclass rather
    /// than a plain TDocumentSetting.
    /// </summary>
    [RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TDocumentSettingInvoice_Activator : TDocumentSetting_Activator
    {
        public override object CreateInstance()
        {
            return new TDocumentSettingInvoice();
        }
    }

    /// <summary>
    /// Same shape as TDocumentSettingInvoice, with no own members and the identical field list and
    /// branching. A property added to TDocumentSetting therefore has to be repeated in the
    /// non-strict paths of both subclasses.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TDocumentSettingDeliveryNote_Activator))]
    public class TDocumentSettingDeliveryNote : TDocumentSetting
    {
        public override void ReadComplex(Serializer aSerializer)
        {
            // Strict mode defers entirely to TDocumentSetting, exactly as in the invoice class.
            if (aSerializer.RecordStrictOrder)
            {
                base.ReadComplex(aSerializer);
                return;
            }
            this.DocumentId = aSerializer.ReadWideString("DocumentId");
            this.DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
            this.ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
            this.MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
            this.PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
            this.ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
            this.ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
            this.ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
        }

        /// <summary>
        /// Writes the same sorted sequence that the non-strict branch of ReadComplex reads, so the
        /// two must stay in step.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                base.WriteComplex(aSerializer);
                return;
            }
            aSerializer.WriteWideString("DocumentId", this.DocumentId);
            aSerializer.Write("DocumentType", this.DocumentType, typeof(TDocumentType), StreamingFormat.Default);
            aSerializer.Write("ExportSettings", this.ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
            aSerializer.Write("MailSettings", this.MailSettings, typeof(TMailSettings), StreamingFormat.Default);
            aSerializer.Write("PrintSettings", this.PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
            aSerializer.WriteBoolean("ShouldArchive", this.ShouldArchive);
            aSerializer.WriteBoolean("ShouldPrint", this.ShouldPrint);
            aSerializer.WriteBoolean("ShouldSendMail", this.ShouldSendMail);
        }
    }

    /// <summary>
    /// Returns the delivery-note subclass so that the created object is not the base setting type.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [RemObjects.SDK.ActivatorAttribute()]
    public class TDocumentSettingDeliveryNote_Activator : TDocumentSetting_Activator
    {
        public override object CreateInstance()
        {
            return new TDocumentSettingDeliveryNote();
        }
    }

    /// <summary>
    /// Printer choice and copy count. NumCopies is an unchecked Int32, so zero or negative values
    /// are stored and streamed as given, and PrinterName may be null.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TPrintSettings_Activator))]
    public class TPrintSettings : RemObjects.SDK.Types.ComplexType
    {
        private int __NumCopies;
        private string __PrinterName;

        public virtual int NumCopies
        {
            get
            {
                return this.__NumCopies;
            }
            set
            {
                // The field is assigned before the notification, so handlers that read the
                // property see the new value. There is no equality check, so assigning the current
                // value still raises PropertyChanged.
                this.__NumCopies = value;
                this.TriggerPropertyChanged("NumCopies");
            }
        }

        /// <summary>
        /// StreamAs(WideString) matches the ReadWideString and WriteWideString calls used for this
        /// property in both methods.
        /// </summary>
        [StreamAs(StreamingFormat.WideString)]
        public virtual string PrinterName
        {
            get
            {
                return this.__PrinterName;
            }
            set
            {
                this.__PrinterName = value;
                this.TriggerPropertyChanged("PrinterName");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // Both branches read the same two fields in the same order because declaration order
            // and sorted order coincide here: NumCopies is declared first and 'N' sorts before
            // 'P'. A new property inserted out of alphabetical order would make the branches
            // differ.
            if (aSerializer.RecordStrictOrder)
            {
                this.NumCopies = aSerializer.ReadInt32("NumCopies");
                this.PrinterName = aSerializer.ReadWideString("PrinterName");
                return;
            }
            this.NumCopies = aSerializer.ReadInt32("NumCopies");
            this.PrinterName = aSerializer.ReadWideString("PrinterName");
        }

        /// <summary>
        /// Writes NumCopies then PrinterName in both modes, matching ReadComplex.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteInt32("NumCopies", this.NumCopies);
                aSerializer.WriteWideString("PrinterName", this.PrinterName);
                return;
            }
            aSerializer.WriteInt32("NumCopies", this.NumCopies);
            aSerializer.WriteWideString("PrinterName", this.PrinterName);
        }
    }

    /// <summary>
    /// CreateInstance returns an object with default field values: NumCopies 0 and PrinterName
    /// null.
    /// </summary>
    [RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TPrintSettings_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TPrintSettings();
        }
    }

    /// <summary>
    /// Holds a sender address and name, the HiddenCopyEmail address and a nested
    /// TMailMessageSettings object. Every string setter accepts null.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TMailSettings_Activator))]
    public class TMailSettings : RemObjects.SDK.Types.ComplexType
    {
        private string __FromEmail;
        private string __HiddenCopyEmail;
        private string __FromName;
        private TMailMessageSettings __MailMessageSettings;

        [StreamAs(StreamingFormat.WideString)]
        public virtual string FromEmail
        {
            get
            {
                return this.__FromEmail;
            }
            set
            {
                this.__FromEmail = value;
                this.TriggerPropertyChanged("FromEmail");
            }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string HiddenCopyEmail
        {
            get
            {
                return this.__HiddenCopyEmail;
            }
            set
            {
                this.__HiddenCopyEmail = value;
                this.TriggerPropertyChanged("HiddenCopyEmail");
            }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string FromName
        {
            get
            {
                return this.__FromName;
            }
            set
            {
                this.__FromName = value;
                this.TriggerPropertyChanged("FromName");
            }
        }

        /// <summary>
        /// The setter stores the reference it is given without copying it. Later edits made through
        /// that reference therefore show up here without raising PropertyChanged on this object.
        /// </summary>
        public virtual TMailMessageSettings MailMessageSettings
        {
            get
            {
                return this.__MailMessageSettings;
            }
            set
            {
                this.__MailMessageSettings = value;
                this.TriggerPropertyChanged("MailMessageSettings");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // Strict sequence follows declaration: FromEmail, HiddenCopyEmail, FromName,
            // MailMessageSettings.
            if (aSerializer.RecordStrictOrder)
            {
                this.FromEmail = aSerializer.ReadWideString("FromEmail");
                this.HiddenCopyEmail = aSerializer.ReadWideString("HiddenCopyEmail");
                this.FromName = aSerializer.ReadWideString("FromName");
                this.MailMessageSettings = (TMailMessageSettings)aSerializer.Read("MailMessageSettings", typeof(TMailMessageSettings), StreamingFormat.Default);
                return;
            }
            // Non-strict sequence sorts by name: FromEmail, FromName, HiddenCopyEmail,
            // MailMessageSettings. FromName and HiddenCopyEmail therefore swap places compared
            // with the strict branch.
            this.FromEmail = aSerializer.ReadWideString("FromEmail");
            this.FromName = aSerializer.ReadWideString("FromName");
            this.HiddenCopyEmail = aSerializer.ReadWideString("HiddenCopyEmail");
            // The generic Read result is cast directly: null passes through, and any other type
            // throws InvalidCastException.
            this.MailMessageSettings = (TMailMessageSettings)aSerializer.Read("MailMessageSettings", typeof(TMailMessageSettings), StreamingFormat.Default);
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            // Strict writes use declaration order, the same sequence as the strict branch of
            // ReadComplex.
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteWideString("FromEmail", this.FromEmail);
                aSerializer.WriteWideString("HiddenCopyEmail", this.HiddenCopyEmail);
                aSerializer.WriteWideString("FromName", this.FromName);
                aSerializer.Write("MailMessageSettings", this.MailMessageSettings, typeof(TMailMessageSettings), StreamingFormat.Default);
                return;
            }
            // Non-strict writes use the sorted sequence, so FromName comes before HiddenCopyEmail
            // here, as it does in the non-strict reader.
            aSerializer.WriteWideString("FromEmail", this.FromEmail);
            aSerializer.WriteWideString("FromName", this.FromName);
            aSerializer.WriteWideString("HiddenCopyEmail", this.HiddenCopyEmail);
            aSerializer.Write("MailMessageSettings", this.MailMessageSettings, typeof(TMailMessageSettings), StreamingFormat.Default);
        }
    }

    /// <summary>
    /// A new instance starts with all three strings null and MailMessageSettings null, since no
    /// nested object is created.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [RemObjects.SDK.ActivatorAttribute()]
    public class TMailSettings_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TMailSettings();
        }
    }

    /// <summary>
    /// Has no properties, so it puts no fields into the stream. It still gives TDocumentSetting's
    /// ExportSettings property a distinct remotable type with its own activator.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TExportSettings_Activator))]
    public class TExportSettings : RemObjects.SDK.Types.ComplexType
    {
        public override void ReadComplex(Serializer aSerializer)
        {
            // The flag is read and discarded, so strict and non-strict modes both read and write
            // nothing.
            _ = aSerializer.RecordStrictOrder;
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            _ = aSerializer.RecordStrictOrder;
        }
    }

    [RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TExportSettings_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TExportSettings();
        }
    }

    /// <summary>
    /// Carries only a Subject string. With one field, the strict and non-strict sequences are the
    /// same.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TMailMessageSettings_Activator))]
    public class TMailMessageSettings : RemObjects.SDK.Types.ComplexType
    {
        private string __Subject;

        [StreamAs(StreamingFormat.WideString)]
        public virtual string Subject
        {
            get
            {
                return this.__Subject;
            }
            set
            {
                this.__Subject = value;
                this.TriggerPropertyChanged("Subject");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                this.Subject = aSerializer.ReadWideString("Subject");
                return;
            }
            this.Subject = aSerializer.ReadWideString("Subject");
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteWideString("Subject", this.Subject);
                return;
            }
            aSerializer.WriteWideString("Subject", this.Subject);
        }
    }

    /// <summary>
    /// CreateInstance returns an object whose Subject is null until it is assigned or read from a
    /// stream.
    /// </summary>
    [RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TMailMessageSettings_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TMailMessageSettings();
        }
    }

    /// <summary>
    /// SMTP relay connection data: address, port, user name, password and an SSL switch. SMTPort is
    /// a plain Int32 with no check against the TCP port range 0 to 65535.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TSMTPSettings_Activator))]
    public class TSMTPSettings : RemObjects.SDK.Types.ComplexType
    {
        private string __SMTPRelayAddress;
        private int __SMTPort;
        private string __SMTPPassword;
        private string __SMTPUserName;
        private bool __SMTPUseSSL;

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SMTPRelayAddress
        {
            get
            {
                return this.__SMTPRelayAddress;
            }
            set
            {
                this.__SMTPRelayAddress = value;
                this.TriggerPropertyChanged("SMTPRelayAddress");
            }
        }

        public virtual int SMTPort
        {
            get
            {
                return this.__SMTPort;
            }
            set
            {
                this.__SMTPort = value;
                this.TriggerPropertyChanged("SMTPort");
            }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SMTPPassword
        {
            get
            {
                return this.__SMTPPassword;
            }
            set
            {
                this.__SMTPPassword = value;
                this.TriggerPropertyChanged("SMTPPassword");
            }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SMTPUserName
        {
            get
            {
                return this.__SMTPUserName;
            }
            set
            {
                this.__SMTPUserName = value;
                this.TriggerPropertyChanged("SMTPUserName");
            }
        }

        public virtual bool SMTPUseSSL
        {
            get
            {
                return this.__SMTPUseSSL;
            }
            set
            {
                this.__SMTPUseSSL = value;
                this.TriggerPropertyChanged("SMTPUseSSL");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // Strict sequence follows declaration: SMTPRelayAddress, SMTPort, SMTPPassword,
            // SMTPUserName, SMTPUseSSL.
            if (aSerializer.RecordStrictOrder)
            {
                this.SMTPRelayAddress = aSerializer.ReadWideString("SMTPRelayAddress");
                this.SMTPort = aSerializer.ReadInt32("SMTPort");
                this.SMTPPassword = aSerializer.ReadWideString("SMTPPassword");
                this.SMTPUserName = aSerializer.ReadWideString("SMTPUserName");
                this.SMTPUseSSL = aSerializer.ReadBoolean("SMTPUseSSL");
                return;
            }
            // Sorting ignores case here. 'SMTPort' comes before 'SMTPPassword' because 'o'
            // precedes 'p' once case is folded, and 'SMTPUserName' comes before 'SMTPUseSSL'
            // because 'r' precedes 's'. An ordinal comparison would put both pairs the other way
            // round.
            this.SMTPort = aSerializer.ReadInt32("SMTPort");
            this.SMTPPassword = aSerializer.ReadWideString("SMTPPassword");
            this.SMTPRelayAddress = aSerializer.ReadWideString("SMTPRelayAddress");
            this.SMTPUserName = aSerializer.ReadWideString("SMTPUserName");
            this.SMTPUseSSL = aSerializer.ReadBoolean("SMTPUseSSL");
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            // Strict writes follow the same declaration sequence as the strict reader.
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteWideString("SMTPRelayAddress", this.SMTPRelayAddress);
                aSerializer.WriteInt32("SMTPort", this.SMTPort);
                aSerializer.WriteWideString("SMTPPassword", this.SMTPPassword);
                aSerializer.WriteWideString("SMTPUserName", this.SMTPUserName);
                aSerializer.WriteBoolean("SMTPUseSSL", this.SMTPUseSSL);
                return;
            }
            // Writes exactly the sequence that the non-strict branch of ReadComplex reads. A new
            // SMTP field needs its sorted slot in both methods.
            aSerializer.WriteInt32("SMTPort", this.SMTPort);
            aSerializer.WriteWideString("SMTPPassword", this.SMTPPassword);
            aSerializer.WriteWideString("SMTPRelayAddress", this.SMTPRelayAddress);
            aSerializer.WriteWideString("SMTPUserName", this.SMTPUserName);
            aSerializer.WriteBoolean("SMTPUseSSL", this.SMTPUseSSL);
        }
    }

    /// <summary>
    /// A new instance has SMTPort 0, SMTPUseSSL false and all strings null.
    /// </summary>
    [RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TSMTPSettings_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TSMTPSettings();
        }
    }

    /// <summary>
    /// Holds a document type and a document id. Nothing here validates either value, so a default
    /// type or a null id is streamed as is.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TDocumentSettingsRequest_Activator))]
    public class TDocumentSettingsRequest : RemObjects.SDK.Types.ComplexType
    {
        private TDocumentType __DocumentType;
        private string __DocumentId;

        public virtual TDocumentType DocumentType
        {
            get
            {
                return this.__DocumentType;
            }
            set
            {
                this.__DocumentType = value;
                this.TriggerPropertyChanged("DocumentType");
            }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string DocumentId
        {
            get
            {
                return this.__DocumentId;
            }
            set
            {
                this.__DocumentId = value;
                this.TriggerPropertyChanged("DocumentId");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // Strict mode reads DocumentType first because it is declared first.
            if (aSerializer.RecordStrictOrder)
            {
                this.DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
                this.DocumentId = aSerializer.ReadWideString("DocumentId");
                return;
            }
            // Non-strict mode reads DocumentId first because 'DocumentId' sorts before
            // 'DocumentType' ('I' precedes 'T').
            this.DocumentId = aSerializer.ReadWideString("DocumentId");
            this.DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            // Strict writes use the same order as the strict reader: DocumentType, then
            // DocumentId.
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.Write("DocumentType", this.DocumentType, typeof(TDocumentType), StreamingFormat.Default);
                aSerializer.WriteWideString("DocumentId", this.DocumentId);
                return;
            }
            // Non-strict writes put DocumentId first, matching the non-strict reader.
            aSerializer.WriteWideString("DocumentId", this.DocumentId);
            aSerializer.Write("DocumentType", this.DocumentType, typeof(TDocumentType), StreamingFormat.Default);
        }
    }

    [RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TDocumentSettingsRequest_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TDocumentSettingsRequest();
        }
    }

    /// <summary>
    /// Groups one array of settings per document subclass plus a single DefaultSettings object. Any
    /// array may be null or empty, and nothing here relates the arrays to each other or to the
    /// default.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TDocumentSettingsResponse_Activator))]
    public class TDocumentSettingsResponse : RemObjects.SDK.Types.ComplexType
    {
        private TDocumentSettingPickList[] __PickListSettings;
        private TDocumentSettingInvoice[] __InvoiceSettings;
        private TDocumentSettingOrderAck[] __OrderAckSettings;
        private TDocumentSettingDeliveryNote[] __DeliveryNoteSettings;
        /// <summary>
        /// Declared as the base TDocumentSetting rather than an array, so it can hold a base
        /// instance or a subclass instance.
        /// </summary>
        private TDocumentSetting __DefaultSettings;

        public virtual TDocumentSettingPickList[] PickListSettings
        {
            get
            {
                return this.__PickListSettings;
            }
            set
            {
                this.__PickListSettings = value;
                this.TriggerPropertyChanged("PickListSettings");
            }
        }

        public virtual TDocumentSettingInvoice[] InvoiceSettings
        {
            get
            {
                return this.__InvoiceSettings;
            }
            set
            {
                this.__InvoiceSettings = value;
                this.TriggerPropertyChanged("InvoiceSettings");
            }
        }

        public virtual TDocumentSettingOrderAck[] OrderAckSettings
        {
            get
            {
                return this.__OrderAckSettings;
            }
            set
            {
                this.__OrderAckSettings = value;
                this.TriggerPropertyChanged("OrderAckSettings");
            }
        }

        public virtual TDocumentSettingDeliveryNote[] DeliveryNoteSettings
        {
            get
            {
                return this.__DeliveryNoteSettings;
            }
            set
            {
                this.__DeliveryNoteSettings = value;
                this.TriggerPropertyChanged("DeliveryNoteSettings");
            }
        }

        public virtual TDocumentSetting DefaultSettings
        {
            get
            {
                return this.__DefaultSettings;
            }
            set
            {
                this.__DefaultSettings = value;
                this.TriggerPropertyChanged("DefaultSettings");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            // Strict sequence follows field declaration: PickListSettings, InvoiceSettings,
            // OrderAckSettings, DeliveryNoteSettings, DefaultSettings. Each array is read with its
            // full array type and cast directly.
            if (aSerializer.RecordStrictOrder)
            {
                this.PickListSettings = (TDocumentSettingPickList[])aSerializer.Read("PickListSettings", typeof(TDocumentSettingPickList[]), StreamingFormat.Default);
                this.InvoiceSettings = (TDocumentSettingInvoice[])aSerializer.Read("InvoiceSettings", typeof(TDocumentSettingInvoice[]), StreamingFormat.Default);
                this.OrderAckSettings = (TDocumentSettingOrderAck[])aSerializer.Read("OrderAckSettings", typeof(TDocumentSettingOrderAck[]), StreamingFormat.Default);
                this.DeliveryNoteSettings = (TDocumentSettingDeliveryNote[])aSerializer.Read("DeliveryNoteSettings", typeof(TDocumentSettingDeliveryNote[]), StreamingFormat.Default);
                this.DefaultSettings = (TDocumentSetting)aSerializer.Read("DefaultSettings", typeof(TDocumentSetting), StreamingFormat.Default);
                return;
            }
            // Non-strict sequence sorts by name: DefaultSettings, DeliveryNoteSettings,
            // InvoiceSettings, OrderAckSettings, PickListSettings. DefaultSettings comes before
            // DeliveryNoteSettings because 'f' precedes 'l'.
            this.DefaultSettings = (TDocumentSetting)aSerializer.Read("DefaultSettings", typeof(TDocumentSetting), StreamingFormat.Default);
            this.DeliveryNoteSettings = (TDocumentSettingDeliveryNote[])aSerializer.Read("DeliveryNoteSettings", typeof(TDocumentSettingDeliveryNote[]), StreamingFormat.Default);
            this.InvoiceSettings = (TDocumentSettingInvoice[])aSerializer.Read("InvoiceSettings", typeof(TDocumentSettingInvoice[]), StreamingFormat.Default);
            this.OrderAckSettings = (TDocumentSettingOrderAck[])aSerializer.Read("OrderAckSettings", typeof(TDocumentSettingOrderAck[]), StreamingFormat.Default);
            this.PickListSettings = (TDocumentSettingPickList[])aSerializer.Read("PickListSettings", typeof(TDocumentSettingPickList[]), StreamingFormat.Default);
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            // Strict writes follow the declaration sequence that the strict branch of ReadComplex
            // expects.
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.Write("PickListSettings", this.PickListSettings, typeof(TDocumentSettingPickList[]), StreamingFormat.Default);
                aSerializer.Write("InvoiceSettings", this.InvoiceSettings, typeof(TDocumentSettingInvoice[]), StreamingFormat.Default);
                aSerializer.Write("OrderAckSettings", this.OrderAckSettings, typeof(TDocumentSettingOrderAck[]), StreamingFormat.Default);
                aSerializer.Write("DeliveryNoteSettings", this.DeliveryNoteSettings, typeof(TDocumentSettingDeliveryNote[]), StreamingFormat.Default);
                aSerializer.Write("DefaultSettings", this.DefaultSettings, typeof(TDocumentSetting), StreamingFormat.Default);
                return;
            }
            // Non-strict writes use the sorted sequence. A new settings array needs its place in
            // all four sequences of this class.
            aSerializer.Write("DefaultSettings", this.DefaultSettings, typeof(TDocumentSetting), StreamingFormat.Default);
            aSerializer.Write("DeliveryNoteSettings", this.DeliveryNoteSettings, typeof(TDocumentSettingDeliveryNote[]), StreamingFormat.Default);
            aSerializer.Write("InvoiceSettings", this.InvoiceSettings, typeof(TDocumentSettingInvoice[]), StreamingFormat.Default);
            aSerializer.Write("OrderAckSettings", this.OrderAckSettings, typeof(TDocumentSettingOrderAck[]), StreamingFormat.Default);
            aSerializer.Write("PickListSettings", this.PickListSettings, typeof(TDocumentSettingPickList[]), StreamingFormat.Default);
        }
    }

    /// <summary>
    /// A new response starts with every array and DefaultSettings null, not empty.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [RemObjects.SDK.ActivatorAttribute()]
    public class TDocumentSettingsResponse_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TDocumentSettingsResponse();
        }
    }

    /// <summary>
    /// Holds a single flag. With one field, strict and non-strict modes stream the same content.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TPrinterRequestBody_Activator))]
    public class TPrinterRequestBody : RemObjects.SDK.Types.ComplexType
    {
        /// <summary>
        /// Not initialized, so an instance from the activator starts with OnlyLocalPrinters false.
        /// </summary>
        private bool __OnlyLocalPrinters;

        public virtual bool OnlyLocalPrinters
        {
            get
            {
                return this.__OnlyLocalPrinters;
            }
            set
            {
                this.__OnlyLocalPrinters = value;
                this.TriggerPropertyChanged("OnlyLocalPrinters");
            }
        }

        public override void ReadComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                this.OnlyLocalPrinters = aSerializer.ReadBoolean("OnlyLocalPrinters");
                return;
            }
            this.OnlyLocalPrinters = aSerializer.ReadBoolean("OnlyLocalPrinters");
        }

        public override void WriteComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteBoolean("OnlyLocalPrinters", this.OnlyLocalPrinters);
                return;
            }
            aSerializer.WriteBoolean("OnlyLocalPrinters", this.OnlyLocalPrinters);
        }
    }

    /// <summary>
    /// CreateInstance returns an object with OnlyLocalPrinters false.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [RemObjects.SDK.ActivatorAttribute()]
    public class TPrinterRequestBody_Activator : RemObjects.SDK.TypeActivator
    {
        public override object CreateInstance()
        {
            return new TPrinterRequestBody();
        }
    }
}
