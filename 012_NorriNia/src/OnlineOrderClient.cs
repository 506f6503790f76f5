/*
 * Defines serializable data classes for a remoting client: printer lists and printer requests,
 * SMTP and export job properties, and per-document settings for output by print, mail and archive.
 * Each class derives from the RemObjects SDK ComplexType. Property setters store the value and
 * raise a change notification. ReadComplex and WriteComplex stream the fields by name in one of
 * two fixed orders, chosen by the serializer's RecordStrictOrder flag. Each class is paired with
 * an activator whose CreateInstance returns an empty instance, and the class's Remotable attribute
 * names that activator.
 */
using System.Reflection;
using System.Xml.Serialization;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia {
  #pragma warning disable 1591
  
  
  #region Classes, Enums, and Interfaces
  
  /// <summary>
  /// Carries a list of printer names and one default printer name; both are streamed as wide
  /// strings.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TPrinterResponse_Activator))]
  public class TPrinterResponse : ComplexType
  {
    
    /// <summary>
    /// Backing fields are written only through the property setters and read only through the
    /// getters, so every change made through the public API raises a change notification.
    /// </summary>
    private string[] __Printers;
    private string __DefaultPrinter;
    
    /// <summary>
    /// Applies the wide string format to the array's elements, matching the
    /// StreamingFormat.WideString passed to Read and Write in the streaming methods.
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
#pragma warning disable 108
    public virtual string[] Printers {
#pragma warning restore 108
      get {
        return __Printers;
      }
      set {
        __Printers = value;
        // Passes the property name as a literal, so renaming the property means updating this
        // string too, or listeners get the old name.
        this.TriggerPropertyChanged("Printers");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    public virtual string DefaultPrinter {
      get {
        return __DefaultPrinter;
      }
      set {
        __DefaultPrinter = value;
        this.TriggerPropertyChanged("DefaultPrinter");
      }
    }

    /// <summary>
    /// In strict order the fields are read in declaration order, Printers then DefaultPrinter; the
    /// order must match WriteComplex's strict branch, because the serializer reads them in
    /// sequence.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				// Reads the array as a typed value and casts it back to string[]; the format
				// argument tells the serializer how each element is encoded.
				Printers = (string[])aSerializer.Read("Printers", typeof(string[]), StreamingFormat.WideString);
				DefaultPrinter = aSerializer.ReadWideString("DefaultPrinter");
      }
			else {
				// The non-strict branch reads in name order, DefaultPrinter before Printers, the
				// same order its WriteComplex counterpart writes.
				DefaultPrinter = aSerializer.ReadWideString("DefaultPrinter");
				Printers = (string[])aSerializer.Read("Printers", typeof(string[]), StreamingFormat.WideString);
      }
    }

    /// <summary>
    /// Mirrors ReadComplex field for field: if a field is added, removed or reordered here, the
    /// same change must be made in the matching branch of ReadComplex, or a stream this class
    /// writes can't be read back.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				aSerializer.Write("Printers", Printers, typeof(string[]), StreamingFormat.WideString);
				aSerializer.WriteWideString("DefaultPrinter", DefaultPrinter);
      }
			else
			{
				aSerializer.WriteWideString("DefaultPrinter", DefaultPrinter);
				aSerializer.Write("Printers", Printers, typeof(string[]), StreamingFormat.WideString);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TPrinterResponse_Activator : TypeActivator {
    /// <summary>
    /// Returns a new instance with all fields at their defaults, which ReadComplex then fills from
    /// the stream.
    /// </summary>
    public override object CreateInstance() {
      var result = new TPrinterResponse();
			return result;
    }
  }
  
  /// <summary>
  /// Wraps a single request string sent to the remote side.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TPrinterRequest_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TPrinterRequest : ComplexType
  {
    
    private string __Request;
    
    /// <summary>
    /// Unlike the other strings here, which use the wide string format, this one is streamed as an
    /// ANSI string, so the read and write calls below use the Ansi variants.
    /// </summary>
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string Request {
      get {
        return __Request;
      }
      set {
        __Request = value;
        this.TriggerPropertyChanged("Request");
      }
    }

    /// <summary>
    /// Has only one field, so both branches are the same; the branch is kept so the class has the
    /// same shape as the multi-field classes.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				Request = aSerializer.ReadAnsiString("Request");
      }
			else {
				Request = aSerializer.ReadAnsiString("Request");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				// Must stay an Ansi write to match ReadAnsiString and the StreamAs format on the
				// property.
				aSerializer.WriteAnsiString("Request", Request);
      }
			else
			{
				aSerializer.WriteAnsiString("Request", Request);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TPrinterRequest_Activator : TypeActivator {
    public override object CreateInstance() {
      var result = new TPrinterRequest();
			return result;
    }
  }
  
  /// <summary>
  /// Holds the SMTP relay address, port, user name, password and SSL flag for a job; strings are
  /// wide strings, the port is a 32-bit integer and the flag is a boolean.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TJobSMTPProperties_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TJobSMTPProperties : ComplexType
  {
    
    private string __SMTPRelayAddress;
    private int __SMTPPort;
    private string __SMTPUserName;
    private string __SMTPPassword;
    private bool __SMTPUseSSL;
    
    [StreamAs(StreamingFormat.WideString)]
		public virtual string SMTPRelayAddress {
			get {
				return __SMTPRelayAddress;
			}
			set {
				__SMTPRelayAddress = value;
				this.TriggerPropertyChanged("SMTPRelayAddress");
			}
		}

    /// <summary>
    /// Has no StreamAs attribute because it isn't a string; it is streamed with ReadInt32 and
    /// WriteInt32.
    /// </summary>
    public virtual int SMTPPort {
      get {
        return __SMTPPort;
      }
      set {
        __SMTPPort = value;
        this.TriggerPropertyChanged("SMTPPort");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
		public virtual string SMTPUserName {
			get {
				return __SMTPUserName;
			}
			set {
				__SMTPUserName = value;
				this.TriggerPropertyChanged("SMTPUserName");
			}
		}

    [StreamAs(StreamingFormat.WideString)]
		public virtual string SMTPPassword {
			get {
				return __SMTPPassword;
			}
			set {
				__SMTPPassword = value;
				this.TriggerPropertyChanged("SMTPPassword");
			}
		}

    /// <summary>
    /// Streamed as a boolean with ReadBoolean and WriteBoolean.
    /// </summary>
    public virtual bool SMTPUseSSL {
      get {
        return __SMTPUseSSL;
      }
      set {
        __SMTPUseSSL = value;
        this.TriggerPropertyChanged("SMTPUseSSL");
      }
    }

    /// <summary>
    /// Strict order follows declaration order: SMTPRelayAddress, SMTPPort, SMTPUserName,
    /// SMTPPassword, SMTPUseSSL.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				SMTPRelayAddress = aSerializer.ReadWideString("SMTPRelayAddress");
				SMTPPort = aSerializer.ReadInt32("SMTPPort");
				SMTPUserName = aSerializer.ReadWideString("SMTPUserName");
				SMTPPassword = aSerializer.ReadWideString("SMTPPassword");
				SMTPUseSSL = aSerializer.ReadBoolean("SMTPUseSSL");
      }
			else {
				// Non-strict order sorts the names without regard to case: SMTPPassword, SMTPPort,
				// SMTPRelayAddress, SMTPUserName, SMTPUseSSL. For example, SMTPUserName comes
				// before SMTPUseSSL because after the shared prefix "SMTPUse" the letter r sorts
				// before s.
				SMTPPassword = aSerializer.ReadWideString("SMTPPassword");
				SMTPPort = aSerializer.ReadInt32("SMTPPort");
				SMTPRelayAddress = aSerializer.ReadWideString("SMTPRelayAddress");
				SMTPUserName = aSerializer.ReadWideString("SMTPUserName");
				SMTPUseSSL = aSerializer.ReadBoolean("SMTPUseSSL");
      }
    }

    /// <summary>
    /// Writes in the same two orders that ReadComplex reads, so each branch here and there must
    /// list the same fields in the same sequence.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				aSerializer.WriteWideString("SMTPRelayAddress", SMTPRelayAddress);
				aSerializer.WriteInt32("SMTPPort", SMTPPort);
				aSerializer.WriteWideString("SMTPUserName", SMTPUserName);
				aSerializer.WriteWideString("SMTPPassword", SMTPPassword);
				aSerializer.WriteBoolean("SMTPUseSSL", SMTPUseSSL);
      }
			else
			{
				// Same sequence as the non-strict read branch, starting with SMTPPassword and
				// ending with SMTPUseSSL.
				aSerializer.WriteWideString("SMTPPassword", SMTPPassword);
				aSerializer.WriteInt32("SMTPPort", SMTPPort);
				aSerializer.WriteWideString("SMTPRelayAddress", SMTPRelayAddress);
				aSerializer.WriteWideString("SMTPUserName", SMTPUserName);
				aSerializer.WriteBoolean("SMTPUseSSL", SMTPUseSSL);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TJobSMTPProperties_Activator : TypeActivator {
    public override object CreateInstance() {
      var result = new TJobSMTPProperties();
			return result;
    }
  }
  
  /// <summary>
  /// Holds a PDF file path, an archive flag and a signature path for an export job.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TJobExportProperties_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TJobExportProperties : ComplexType
  {
    
    private string __PDFFilePath;
    private bool __ArchivePDF;
    private string __SignaturePath;
    
    [StreamAs(StreamingFormat.WideString)]
		public virtual string PDFFilePath {
			get {
				return __PDFFilePath;
			}
			set {
				__PDFFilePath = value;
				this.TriggerPropertyChanged("PDFFilePath");
			}
		}

    public virtual bool ArchivePDF {
      get {
        return __ArchivePDF;
      }
      set {
        __ArchivePDF = value;
        this.TriggerPropertyChanged("ArchivePDF");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
		public virtual string SignaturePath {
			get {
				return __SignaturePath;
			}
			set {
				__SignaturePath = value;
				this.TriggerPropertyChanged("SignaturePath");
			}
		}

    /// <summary>
    /// Strict order is PDFFilePath, ArchivePDF, SignaturePath, as declared.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				PDFFilePath = aSerializer.ReadWideString("PDFFilePath");
				ArchivePDF = aSerializer.ReadBoolean("ArchivePDF");
				SignaturePath = aSerializer.ReadWideString("SignaturePath");
      }
			else {
				// Non-strict order moves ArchivePDF first because it sorts before PDFFilePath;
				// SignaturePath stays last.
				ArchivePDF = aSerializer.ReadBoolean("ArchivePDF");
				PDFFilePath = aSerializer.ReadWideString("PDFFilePath");
				SignaturePath = aSerializer.ReadWideString("SignaturePath");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				aSerializer.WriteWideString("PDFFilePath", PDFFilePath);
				aSerializer.WriteBoolean("ArchivePDF", ArchivePDF);
				aSerializer.WriteWideString("SignaturePath", SignaturePath);
      }
			else
			{
				// Matches the non-strict read order; the boolean is written first here as well.
				aSerializer.WriteBoolean("ArchivePDF", ArchivePDF);
				aSerializer.WriteWideString("PDFFilePath", PDFFilePath);
				aSerializer.WriteWideString("SignaturePath", SignaturePath);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TJobExportProperties_Activator : TypeActivator {
    public override object CreateInstance() {
      var result = new TJobExportProperties();
			return result;
    }
  }
  
  /// <summary>
  /// Base settings for one document: an id, a document type, nested export, mail and print
  /// settings, and three flags for mailing, printing and archiving. Four subclasses derive from it.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TDocumentSetting_Activator))]
  public class TDocumentSetting : ComplexType
  {
    
    private string __DocumentId;
    /// <summary>
    /// The type and the three nested settings objects are streamed through the serializer's general
    /// Read and Write with the default format; TPrintSettings is defined in this file.
    /// </summary>
    private TDocumentType __DocumentType;
    private TExportSettings __ExportSettings;
    private TMailSettings __MailSettings;
    private TPrintSettings __PrintSettings;
    private bool __ShouldSendMail;
    private bool __ShouldPrint;
    private bool __ShouldArchive;
    
    [StreamAs(StreamingFormat.WideString)]
		public virtual string DocumentId {
			get {
				return __DocumentId;
			}
			set {
				__DocumentId = value;
				this.TriggerPropertyChanged("DocumentId");
			}
		}

    public virtual TDocumentType DocumentType {
      get {
        return __DocumentType;
      }
      set {
        __DocumentType = value;
        this.TriggerPropertyChanged("DocumentType");
      }
    }

    public virtual TExportSettings ExportSettings {
      get {
        return __ExportSettings;
      }
      set {
        __ExportSettings = value;
        this.TriggerPropertyChanged("ExportSettings");
      }
    }

    public virtual TMailSettings MailSettings {
      get {
        return __MailSettings;
      }
      set {
        __MailSettings = value;
        this.TriggerPropertyChanged("MailSettings");
      }
    }

    public virtual TPrintSettings PrintSettings {
      get {
        return __PrintSettings;
      }
      set {
        __PrintSettings = value;
        this.TriggerPropertyChanged("PrintSettings");
      }
    }

    public virtual bool ShouldSendMail {
      get {
        return __ShouldSendMail;
      }
      set {
        __ShouldSendMail = value;
        this.TriggerPropertyChanged("ShouldSendMail");
      }
    }

    public virtual bool ShouldPrint {
      get {
        return __ShouldPrint;
      }
      set {
        __ShouldPrint = value;
        this.TriggerPropertyChanged("ShouldPrint");
      }
    }

    public virtual bool ShouldArchive {
      get {
        return __ShouldArchive;
      }
      set {
        __ShouldArchive = value;
        this.TriggerPropertyChanged("ShouldArchive");
      }
    }

    /// <summary>
    /// The two branches differ only in the last three booleans: strict order reads ShouldSendMail,
    /// ShouldPrint, ShouldArchive, and non-strict order reads them reversed.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				DocumentId = aSerializer.ReadWideString("DocumentId");
				// The general Read takes the expected type and returns an object, which is cast
				// back; the same pattern is used for each nested settings property.
				DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
				ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
				MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
				PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
				ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
				ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
				ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
      }
			else {
				DocumentId = aSerializer.ReadWideString("DocumentId");
				DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
				ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
				MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
				PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
				// Name order puts ShouldArchive before ShouldPrint before ShouldSendMail; the
				// fields before it are already in name order in both branches.
				ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
				ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
				ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
      }
    }

    /// <summary>
    /// Writes in the same two orders ReadComplex reads; the nested settings are passed to Write
    /// with their declared types so the serializer streams them as those types.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				aSerializer.WriteWideString("DocumentId", DocumentId);
				aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), StreamingFormat.Default);
				aSerializer.Write("ExportSettings", ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
				aSerializer.Write("MailSettings", MailSettings, typeof(TMailSettings), StreamingFormat.Default);
				aSerializer.Write("PrintSettings", PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
				aSerializer.WriteBoolean("ShouldSendMail", ShouldSendMail);
				aSerializer.WriteBoolean("ShouldPrint", ShouldPrint);
				aSerializer.WriteBoolean("ShouldArchive", ShouldArchive);
      }
			else
			{
				aSerializer.WriteWideString("DocumentId", DocumentId);
				aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), StreamingFormat.Default);
				aSerializer.Write("ExportSettings", ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
				aSerializer.Write("MailSettings", MailSettings, typeof(TMailSettings), StreamingFormat.Default);
				aSerializer.Write("PrintSettings", PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
				aSerializer.WriteBoolean("ShouldArchive", ShouldArchive);
				aSerializer.WriteBoolean("ShouldPrint", ShouldPrint);
				aSerializer.WriteBoolean("ShouldSendMail", ShouldSendMail);
      }
    }
  }
  
  /// <summary>
  /// Creates the base settings type; the four document-specific activators below derive from this
  /// class and override CreateInstance.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TDocumentSetting_Activator : TypeActivator {
    public override object CreateInstance() {
      var result = new TDocumentSetting();
			return result;
    }
  }
  
  /// <summary>
  /// Adds no fields to TDocumentSetting; it overrides streaming only so it has its own remotable
  /// type and activator.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TDocumentSettingPickList_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TDocumentSettingPickList : TDocumentSetting
  {
    
    /// <summary>
    /// Strict order delegates to the base class. The non-strict branch repeats the base's
    /// non-strict field list instead of calling it, so a field added to TDocumentSetting must also
    /// be added here, or this type's stream will differ from the base's.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				base.ReadComplex(aSerializer);
      }
			else {
				// The same name order as the base's non-strict branch, with the three flags
				// ShouldArchive, ShouldPrint, ShouldSendMail last.
				DocumentId = aSerializer.ReadWideString("DocumentId");
				DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
				ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
				MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
				PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
				ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
				ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
				ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
      }
    }

    /// <summary>
    /// Delegates to the base in strict order; the non-strict branch must stay identical to the
    /// base's non-strict write and to this class's own non-strict read.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				base.WriteComplex(aSerializer);
      }
			else
			{
				aSerializer.WriteWideString("DocumentId", DocumentId);
				aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), StreamingFormat.Default);
				aSerializer.Write("ExportSettings", ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
				aSerializer.Write("MailSettings", MailSettings, typeof(TMailSettings), StreamingFormat.Default);
				aSerializer.Write("PrintSettings", PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
				aSerializer.WriteBoolean("ShouldArchive", ShouldArchive);
				aSerializer.WriteBoolean("ShouldPrint", ShouldPrint);
				aSerializer.WriteBoolean("ShouldSendMail", ShouldSendMail);
      }
    }
  }
  
  /// <summary>
  /// Derives from the base activator and overrides CreateInstance, so this type is constructed
  /// instead of the base type.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  public class TDocumentSettingPickList_Activator : TDocumentSetting_Activator {
    public override object CreateInstance() {
      var result = new TDocumentSettingPickList();
			return result;
    }
  }
  
  /// <summary>
  /// Another field-less subclass of TDocumentSetting; its streaming rules are the same as
  /// TDocumentSettingPickList's, including the duplicated non-strict field list that must track the
  /// base class.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TDocumentSettingOrderAck_Activator))]
  public class TDocumentSettingOrderAck : TDocumentSetting
  {
    
    /// <summary>
    /// Delegates to the base in strict order and repeats the base's name-ordered reads otherwise.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				base.ReadComplex(aSerializer);
      }
			else {
				DocumentId = aSerializer.ReadWideString("DocumentId");
				DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
				ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
				MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
				PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
				ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
				ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
				ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				base.WriteComplex(aSerializer);
      }
			else
			{
				aSerializer.WriteWideString("DocumentId", DocumentId);
				aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), StreamingFormat.Default);
				aSerializer.Write("ExportSettings", ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
				aSerializer.Write("MailSettings", MailSettings, typeof(TMailSettings), StreamingFormat.Default);
				aSerializer.Write("PrintSettings", PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
				aSerializer.WriteBoolean("ShouldArchive", ShouldArchive);
				aSerializer.WriteBoolean("ShouldPrint", ShouldPrint);
				aSerializer.WriteBoolean("ShouldSendMail", ShouldSendMail);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TDocumentSettingOrderAck_Activator : TDocumentSetting_Activator {
    public override object CreateInstance() {
      var result = new TDocumentSettingOrderAck();
			return result;
    }
  }
  
  /// <summary>
  /// Another field-less subclass of TDocumentSetting, with the same streaming pattern and the same
  /// need to keep the non-strict lists in step with the base.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TDocumentSettingInvoice_Activator))]
  public class TDocumentSettingInvoice : TDocumentSetting
  {
    
    /// <summary>
    /// Strict order goes to the base implementation; the non-strict branch lists every base field
    /// in name order.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				base.ReadComplex(aSerializer);
      }
			else {
				DocumentId = aSerializer.ReadWideString("DocumentId");
				DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
				ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
				MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
				PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
				ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
				ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
				ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				base.WriteComplex(aSerializer);
      }
			else
			{
				aSerializer.WriteWideString("DocumentId", DocumentId);
				aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), StreamingFormat.Default);
				aSerializer.Write("ExportSettings", ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
				aSerializer.Write("MailSettings", MailSettings, typeof(TMailSettings), StreamingFormat.Default);
				aSerializer.Write("PrintSettings", PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
				aSerializer.WriteBoolean("ShouldArchive", ShouldArchive);
				aSerializer.WriteBoolean("ShouldPrint", ShouldPrint);
				aSerializer.WriteBoolean("ShouldSendMail", ShouldSendMail);
      }
    }
  }
  
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  public class TDocumentSettingInvoice_Activator : TDocumentSetting_Activator {
    public override object CreateInstance() {
      var result = new TDocumentSettingInvoice();
			return result;
    }
  }
  
  /// <summary>
  /// Another field-less subclass of TDocumentSetting, following the same streaming pattern as the
  /// other three subclasses.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TDocumentSettingDeliveryNote_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TDocumentSettingDeliveryNote : TDocumentSetting
  {
    
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				base.ReadComplex(aSerializer);
      }
			else {
				DocumentId = aSerializer.ReadWideString("DocumentId");
				DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), StreamingFormat.Default);
				ExportSettings = (TExportSettings)aSerializer.Read("ExportSettings", typeof(TExportSettings), StreamingFormat.Default);
				MailSettings = (TMailSettings)aSerializer.Read("MailSettings", typeof(TMailSettings), StreamingFormat.Default);
				PrintSettings = (TPrintSettings)aSerializer.Read("PrintSettings", typeof(TPrintSettings), StreamingFormat.Default);
				ShouldArchive = aSerializer.ReadBoolean("ShouldArchive");
				ShouldPrint = aSerializer.ReadBoolean("ShouldPrint");
				ShouldSendMail = aSerializer.ReadBoolean("ShouldSendMail");
      }
    }

    /// <summary>
    /// The non-strict branch must write the same eight fields, in the same order, as the non-strict
    /// ReadComplex above.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				base.WriteComplex(aSerializer);
      }
			else
			{
				aSerializer.WriteWideString("DocumentId", DocumentId);
				aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), StreamingFormat.Default);
				aSerializer.Write("ExportSettings", ExportSettings, typeof(TExportSettings), StreamingFormat.Default);
				aSerializer.Write("MailSettings", MailSettings, typeof(TMailSettings), StreamingFormat.Default);
				aSerializer.Write("PrintSettings", PrintSettings, typeof(TPrintSettings), StreamingFormat.Default);
				aSerializer.WriteBoolean("ShouldArchive", ShouldArchive);
				aSerializer.WriteBoolean("ShouldPrint", ShouldPrint);
				aSerializer.WriteBoolean("ShouldSendMail", ShouldSendMail);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TDocumentSettingDeliveryNote_Activator : TDocumentSetting_Activator {
    public override object CreateInstance() {
      var result = new TDocumentSettingDeliveryNote();
			return result;
    }
  }
  
  /// <summary>
  /// Holds a copy count and a printer name; it is the nested type streamed as PrintSettings in
  /// TDocumentSetting.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TPrintSettings_Activator))]
  public class TPrintSettings : ComplexType
  {
    
    private int __NumCopies;
    private string __PrinterName;
    
    /// <summary>
    /// A plain 32-bit integer passed through unchecked; the setter doesn't reject zero or negative
    /// counts.
    /// </summary>
    public virtual int NumCopies {
      get {
        return __NumCopies;
      }
      set {
        __NumCopies = value;
        this.TriggerPropertyChanged("NumCopies");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
		public virtual string PrinterName {
			get {
				return __PrinterName;
			}
			set {
				__PrinterName = value;
				this.TriggerPropertyChanged("PrinterName");
			}
		}

    /// <summary>
    /// Both branches read NumCopies then PrinterName, because declaration order already matches
    /// name order; adding a field may make the two orders differ.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
				NumCopies = aSerializer.ReadInt32("NumCopies");
				PrinterName = aSerializer.ReadWideString("PrinterName");
      }
			else {
				NumCopies = aSerializer.ReadInt32("NumCopies");
				PrinterName = aSerializer.ReadWideString("PrinterName");
      }
    }

    /// <summary>
    /// Writes in the same order as ReadComplex in both branches.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
				aSerializer.WriteInt32("NumCopies", NumCopies);
				aSerializer.WriteWideString("PrinterName", PrinterName);
      }
			else
			{
				aSerializer.WriteInt32("NumCopies", NumCopies);
				aSerializer.WriteWideString("PrinterName", PrinterName);
      }
    }
  }
  
  [System.Reflection.ObfuscationAttribute(ApplyToMembers=false, Exclude=true)]
  [ActivatorAttribute()]
  public class TPrintSettings_Activator : TypeActivator {
    /// <summary>
    /// Returns an empty settings object for the serializer to fill; NumCopies starts at 0 and
    /// PrinterName at null until ReadComplex sets them.
    /// </summary>
    public override object CreateInstance() {
      var result = new TPrintSettings();
			return result;
    }
  }
  #endregion
  
  #pragma warning restore 1591
}
