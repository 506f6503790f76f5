/*
 * Defines the remotable data records of a RemObjects SDK service: price list details, e-mail
 * preferences per document kind, and printer and server-printing preferences. Every record derives
 * from ComplexType, directly or through TEmailDocumentPrefs. Each keeps its values in private
 * fields behind virtual properties whose setters raise a change notification, and streams itself
 * through a Serializer in ReadComplex and WriteComplex. Both methods branch on RecordStrictOrder:
 * when it is set, fields go in declaration order, otherwise in alphabetical order of their names,
 * so a record must be read in the same mode it was written. Each record names, through
 * RemotableAttribute, an activator whose CreateInstance returns a fresh empty instance, and
 * records nest so that TEmailSettings and TEmailDocumentPrefs stream other records as fields.
 */
using System;
using System.Reflection;
using RemObjects.SDK;
using RemObjects.SDK.Types;
using NorriNia;

namespace NorriNia {
  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TPricelist_Activator))]
  public class TPricelist : ComplexType {
    /// <summary>
    /// Only the property accessors below touch these fields; ReadComplex assigns through the
    /// properties, so reading a record raises one change notification per field.
    /// </summary>
    private string __PricelistCode;
    private string __CurrencyCode;
    private string __LanguageCode;
    private bool __IncludingVat;
    private string __Text;
    private string __Note;
    
    /// <summary>
    /// The WideString format declared here matches the ReadWideString and WriteWideString calls
    /// below; changing one without the other would make the declared and streamed formats disagree.
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    public virtual string PricelistCode {
      get {
        return this.__PricelistCode;
      }
      // No check is made on value: null or empty strings are stored as given and later handed to
      // the serializer unchanged.
      set {
        __PricelistCode = value;
        // The notification carries this literal name, so renaming the property also needs this
        // string changed.
        base.TriggerPropertyChanged("PricelistCode");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual string CurrencyCode {
      get {
        return this.__CurrencyCode;
      }
      set {
        __CurrencyCode = value;
        base.TriggerPropertyChanged("CurrencyCode");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual string LanguageCode {
      get {
        return this.__LanguageCode;
      }
      set {
        __LanguageCode = value;
        base.TriggerPropertyChanged("LanguageCode");
      }
    }
    
    /// <summary>
    /// Streamed with ReadBoolean and WriteBoolean rather than as text, so it carries no StreamAs
    /// format; a new instance holds false.
    /// </summary>
    public virtual bool IncludingVat {
      get {
        return this.__IncludingVat;
      }
      set {
        __IncludingVat = value;
        base.TriggerPropertyChanged("IncludingVat");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual string Text {
      get {
        return this.__Text;
      }
      set {
        __Text = value;
        base.TriggerPropertyChanged("Text");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual string Note {
      get {
        return this.__Note;
      }
      set {
        __Note = value;
        base.TriggerPropertyChanged("Note");
      }
    }
    
    /// <summary>
    /// Fills all six properties from the serializer, using the same key strings WriteComplex
    /// writes. The branch taken must lay fields out exactly as the matching branch of WriteComplex
    /// does, because the two modes order fields differently.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict mode uses declaration order: PricelistCode, CurrencyCode, LanguageCode,
      // IncludingVat, Text, Note.
      if (aSerializer.RecordStrictOrder) {
        this.PricelistCode = aSerializer.ReadWideString("PricelistCode");
        this.CurrencyCode = aSerializer.ReadWideString("CurrencyCode");
        this.LanguageCode = aSerializer.ReadWideString("LanguageCode");
        this.IncludingVat = aSerializer.ReadBoolean("IncludingVat");
        this.Text = aSerializer.ReadWideString("Text");
        this.Note = aSerializer.ReadWideString("Note");
      }
      else {
        // Non-strict mode uses alphabetical order of the key names, so CurrencyCode comes first
        // and Text last, unlike the strict branch.
        this.CurrencyCode = aSerializer.ReadWideString("CurrencyCode");
        this.IncludingVat = aSerializer.ReadBoolean("IncludingVat");
        this.LanguageCode = aSerializer.ReadWideString("LanguageCode");
        this.Note = aSerializer.ReadWideString("Note");
        this.PricelistCode = aSerializer.ReadWideString("PricelistCode");
        this.Text = aSerializer.ReadWideString("Text");
      }
    }
    
    /// <summary>
    /// Mirror of ReadComplex. A new field has to go into both branches of both methods: at the end
    /// of the strict branches and at its alphabetical place in the other two.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("PricelistCode", this.PricelistCode);
        aSerializer.WriteWideString("CurrencyCode", this.CurrencyCode);
        aSerializer.WriteWideString("LanguageCode", this.LanguageCode);
        aSerializer.WriteBoolean("IncludingVat", this.IncludingVat);
        aSerializer.WriteWideString("Text", this.Text);
        aSerializer.WriteWideString("Note", this.Note);
      }
      else {
        // Same alphabetical order as the non-strict branch of ReadComplex; keep the two in step.
        aSerializer.WriteWideString("CurrencyCode", this.CurrencyCode);
        aSerializer.WriteBoolean("IncludingVat", this.IncludingVat);
        aSerializer.WriteWideString("LanguageCode", this.LanguageCode);
        aSerializer.WriteWideString("Note", this.Note);
        aSerializer.WriteWideString("PricelistCode", this.PricelistCode);
        aSerializer.WriteWideString("Text", this.Text);
      }
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TPricelist_Activator : TypeActivator {
    public override object CreateInstance() {
      // The new record has null strings and IncludingVat false until ReadComplex or a caller sets
      // them.
      return new TPricelist();
    }
  }

  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TEmailPreferences_Activator))]
  public class TEmailPreferences : ComplexType {
    /// <summary>
    /// Enum-typed fields are streamed through the generic Read and Write with their enum type, BCC
    /// as a wide string, and the one Int32 field through ReadInt32 and WriteInt32.
    /// </summary>
    private TSendEmailFlagModes __SendEmailFlag;
    private TDefaultRecipientModes __DefaultRecipient;
    private TIncludeUserMailModes __IncludeUserEmailBCC;
    private string __BCC;
    private TEmailBehaviourModes __OnSendMailEmailEmpty;
    /// <summary>
    /// This is a 32-bit integer, not a bool, and it is streamed as one, so any int value
    /// round-trips unchanged; nothing in this class limits it to 0 or 1.
    /// </summary>
    private System.Int32 __OnSendMailEmailEmptyHasBccSendAnyway;
    private TEmailBehaviourModes __OnDontSendMailEmailEmpty;
    private TEmailBehaviourModes __OnDontSendMailEmailNotEmpty;
    
    public virtual TSendEmailFlagModes SendEmailFlag {
      get {
        return this.__SendEmailFlag;
      }
      set {
        __SendEmailFlag = value;
        base.TriggerPropertyChanged("SendEmailFlag");
      }
    }
    
    public virtual TDefaultRecipientModes DefaultRecipient {
      get {
        return this.__DefaultRecipient;
      }
      set {
        __DefaultRecipient = value;
        base.TriggerPropertyChanged("DefaultRecipient");
      }
    }
    
    public virtual TIncludeUserMailModes IncludeUserEmailBCC {
      get {
        return this.__IncludeUserEmailBCC;
      }
      set {
        __IncludeUserEmailBCC = value;
        base.TriggerPropertyChanged("IncludeUserEmailBCC");
      }
    }
    
    /// <summary>
    /// Held and streamed as one string; this class neither splits it into addresses nor validates
    /// it.
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    public virtual string BCC {
      get {
        return this.__BCC;
      }
      set {
        __BCC = value;
        base.TriggerPropertyChanged("BCC");
      }
    }
    
    public virtual TEmailBehaviourModes OnSendMailEmailEmpty {
      get {
        return this.__OnSendMailEmailEmpty;
      }
      set {
        __OnSendMailEmailEmpty = value;
        base.TriggerPropertyChanged("OnSendMailEmailEmpty");
      }
    }
    
    public virtual System.Int32 OnSendMailEmailEmptyHasBccSendAnyway {
      get {
        return this.__OnSendMailEmailEmptyHasBccSendAnyway;
      }
      set {
        __OnSendMailEmailEmptyHasBccSendAnyway = value;
        base.TriggerPropertyChanged("OnSendMailEmailEmptyHasBccSendAnyway");
      }
    }
    
    public virtual TEmailBehaviourModes OnDontSendMailEmailEmpty {
      get {
        return this.__OnDontSendMailEmailEmpty;
      }
      set {
        __OnDontSendMailEmailEmpty = value;
        base.TriggerPropertyChanged("OnDontSendMailEmailEmpty");
      }
    }
    
    public virtual TEmailBehaviourModes OnDontSendMailEmailNotEmpty {
      get {
        return this.__OnDontSendMailEmailNotEmpty;
      }
      set {
        __OnDontSendMailEmailNotEmpty = value;
        base.TriggerPropertyChanged("OnDontSendMailEmailNotEmpty");
      }
    }
    
    /// <summary>
    /// Enum values come back from Read as object and are cast to their enum type; the typeof
    /// argument, the cast and the type used in WriteComplex must all name the same enum for a
    /// field.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict mode follows declaration order, from SendEmailFlag to OnDontSendMailEmailNotEmpty.
      if (aSerializer.RecordStrictOrder) {
        this.SendEmailFlag = ((TSendEmailFlagModes)(aSerializer.Read("SendEmailFlag", typeof(TSendEmailFlagModes), StreamingFormat.Default)));
        this.DefaultRecipient = ((TDefaultRecipientModes)(aSerializer.Read("DefaultRecipient", typeof(TDefaultRecipientModes), StreamingFormat.Default)));
        this.IncludeUserEmailBCC = ((TIncludeUserMailModes)(aSerializer.Read("IncludeUserEmailBCC", typeof(TIncludeUserMailModes), StreamingFormat.Default)));
        this.BCC = aSerializer.ReadWideString("BCC");
        this.OnSendMailEmailEmpty = ((TEmailBehaviourModes)(aSerializer.Read("OnSendMailEmailEmpty", typeof(TEmailBehaviourModes), StreamingFormat.Default)));
        this.OnSendMailEmailEmptyHasBccSendAnyway = aSerializer.ReadInt32("OnSendMailEmailEmptyHasBccSendAnyway");
        this.OnDontSendMailEmailEmpty = ((TEmailBehaviourModes)(aSerializer.Read("OnDontSendMailEmailEmpty", typeof(TEmailBehaviourModes), StreamingFormat.Default)));
        this.OnDontSendMailEmailNotEmpty = ((TEmailBehaviourModes)(aSerializer.Read("OnDontSendMailEmailNotEmpty", typeof(TEmailBehaviourModes), StreamingFormat.Default)));
      }
      else {
        // Non-strict mode is alphabetical: BCC first and SendEmailFlag last, with the two OnDont
        // entries ahead of the OnSend ones because D sorts before S.
        this.BCC = aSerializer.ReadWideString("BCC");
        this.DefaultRecipient = ((TDefaultRecipientModes)(aSerializer.Read("DefaultRecipient", typeof(TDefaultRecipientModes), StreamingFormat.Default)));
        this.IncludeUserEmailBCC = ((TIncludeUserMailModes)(aSerializer.Read("IncludeUserEmailBCC", typeof(TIncludeUserMailModes), StreamingFormat.Default)));
        this.OnDontSendMailEmailEmpty = ((TEmailBehaviourModes)(aSerializer.Read("OnDontSendMailEmailEmpty", typeof(TEmailBehaviourModes), StreamingFormat.Default)));
        this.OnDontSendMailEmailNotEmpty = ((TEmailBehaviourModes)(aSerializer.Read("OnDontSendMailEmailNotEmpty", typeof(TEmailBehaviourModes), StreamingFormat.Default)));
        // OnSendMailEmailEmpty comes before OnSendMailEmailEmptyHasBccSendAnyway because a name
        // sorts ahead of any longer name that begins with it.
        this.OnSendMailEmailEmpty = ((TEmailBehaviourModes)(aSerializer.Read("OnSendMailEmailEmpty", typeof(TEmailBehaviourModes), StreamingFormat.Default)));
        this.OnSendMailEmailEmptyHasBccSendAnyway = aSerializer.ReadInt32("OnSendMailEmailEmptyHasBccSendAnyway");
        this.SendEmailFlag = ((TSendEmailFlagModes)(aSerializer.Read("SendEmailFlag", typeof(TSendEmailFlagModes), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// Each generic Write passes the value with its declared enum type so the serializer encodes it
    /// as that enum; the order in each branch must match the corresponding branch of ReadComplex.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("SendEmailFlag", this.SendEmailFlag, typeof(TSendEmailFlagModes), StreamingFormat.Default);
        aSerializer.Write("DefaultRecipient", this.DefaultRecipient, typeof(TDefaultRecipientModes), StreamingFormat.Default);
        aSerializer.Write("IncludeUserEmailBCC", this.IncludeUserEmailBCC, typeof(TIncludeUserMailModes), StreamingFormat.Default);
        aSerializer.WriteWideString("BCC", this.BCC);
        aSerializer.Write("OnSendMailEmailEmpty", this.OnSendMailEmailEmpty, typeof(TEmailBehaviourModes), StreamingFormat.Default);
        aSerializer.WriteInt32("OnSendMailEmailEmptyHasBccSendAnyway", this.OnSendMailEmailEmptyHasBccSendAnyway);
        aSerializer.Write("OnDontSendMailEmailEmpty", this.OnDontSendMailEmailEmpty, typeof(TEmailBehaviourModes), StreamingFormat.Default);
        aSerializer.Write("OnDontSendMailEmailNotEmpty", this.OnDontSendMailEmailNotEmpty, typeof(TEmailBehaviourModes), StreamingFormat.Default);
      }
      else {
        // Alphabetical order again, the same sequence ReadComplex uses in its non-strict branch.
        aSerializer.WriteWideString("BCC", this.BCC);
        aSerializer.Write("DefaultRecipient", this.DefaultRecipient, typeof(TDefaultRecipientModes), StreamingFormat.Default);
        aSerializer.Write("IncludeUserEmailBCC", this.IncludeUserEmailBCC, typeof(TIncludeUserMailModes), StreamingFormat.Default);
        aSerializer.Write("OnDontSendMailEmailEmpty", this.OnDontSendMailEmailEmpty, typeof(TEmailBehaviourModes), StreamingFormat.Default);
        aSerializer.Write("OnDontSendMailEmailNotEmpty", this.OnDontSendMailEmailNotEmpty, typeof(TEmailBehaviourModes), StreamingFormat.Default);
        aSerializer.Write("OnSendMailEmailEmpty", this.OnSendMailEmailEmpty, typeof(TEmailBehaviourModes), StreamingFormat.Default);
        aSerializer.WriteInt32("OnSendMailEmailEmptyHasBccSendAnyway", this.OnSendMailEmailEmptyHasBccSendAnyway);
        aSerializer.Write("SendEmailFlag", this.SendEmailFlag, typeof(TSendEmailFlagModes), StreamingFormat.Default);
      }
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TEmailPreferences_Activator : TypeActivator {
    public override object CreateInstance() {
      // The new record has every enum field at its zero value, BCC null and the Int32 field at 0.
      return new TEmailPreferences();
    }
  }

  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TEmailDocumentPrefs_Activator))]
  public class TEmailDocumentPrefs : ComplexType {
    /// <summary>
    /// Two nested TEmailPreferences records, one per property below; both are null on a new
    /// instance until assigned or read.
    /// </summary>
    private TEmailPreferences __OnNewDocument;
    private TEmailPreferences __OnExistingDocument;
    
    public virtual TEmailPreferences OnNewDocument {
      get {
        return this.__OnNewDocument;
      }
      set {
        __OnNewDocument = value;
        base.TriggerPropertyChanged("OnNewDocument");
      }
    }
    
    public virtual TEmailPreferences OnExistingDocument {
      get {
        return this.__OnExistingDocument;
      }
      set {
        __OnExistingDocument = value;
        base.TriggerPropertyChanged("OnExistingDocument");
      }
    }
    
    /// <summary>
    /// Nested records are read by type: Read gets typeof(TEmailPreferences) and its result is cast
    /// back, while the field order inside each nested record is set by that record's own
    /// ReadComplex.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict mode reads OnNewDocument first, in declaration order; the non-strict branch reads
      // OnExistingDocument first, in alphabetical order.
      if (aSerializer.RecordStrictOrder) {
        this.OnNewDocument = ((TEmailPreferences)(aSerializer.Read("OnNewDocument", typeof(TEmailPreferences), StreamingFormat.Default)));
        this.OnExistingDocument = ((TEmailPreferences)(aSerializer.Read("OnExistingDocument", typeof(TEmailPreferences), StreamingFormat.Default)));
      }
      else {
        this.OnExistingDocument = ((TEmailPreferences)(aSerializer.Read("OnExistingDocument", typeof(TEmailPreferences), StreamingFormat.Default)));
        this.OnNewDocument = ((TEmailPreferences)(aSerializer.Read("OnNewDocument", typeof(TEmailPreferences), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// Hands each whole nested record and its type to the serializer, in the same per-mode order
    /// that ReadComplex reads them.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(TEmailPreferences), StreamingFormat.Default);
        aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(TEmailPreferences), StreamingFormat.Default);
      }
      else {
        aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(TEmailPreferences), StreamingFormat.Default);
        aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(TEmailPreferences), StreamingFormat.Default);
      }
    }
  }
  
  /// <summary>
  /// TEmailOrderAckSettings adds no fields and only overrides streaming. In strict mode it defers
  /// to the base, and otherwise it handles OnExistingDocument then OnNewDocument, the same order as
  /// the base's non-strict branch, so its layout equals that of TEmailDocumentPrefs in both modes.
  /// </summary>
  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TEmailOrderAckSettings_Activator))]
  public class TEmailOrderAckSettings : TEmailDocumentPrefs {
    /// <summary>
    /// The non-strict branch does not call base.ReadComplex, so any field added to
    /// TEmailDocumentPrefs must be added here as well.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        base.ReadComplex(aSerializer);
      }
      else {
        this.OnExistingDocument = ((TEmailPreferences)(aSerializer.Read("OnExistingDocument", typeof(TEmailPreferences), StreamingFormat.Default)));
        this.OnNewDocument = ((TEmailPreferences)(aSerializer.Read("OnNewDocument", typeof(TEmailPreferences), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// As in ReadComplex, the non-strict branch bypasses base.WriteComplex and has to track any
    /// change to the base's field list.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        base.WriteComplex(aSerializer);
      }
      else {
        aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(TEmailPreferences), StreamingFormat.Default);
        aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(TEmailPreferences), StreamingFormat.Default);
      }
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TEmailDocumentPrefs_Activator : TypeActivator {
    public override object CreateInstance() {
      // Builds the base record; TEmailOrderAckSettings gets its own activator below.
      return new TEmailDocumentPrefs();
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TEmailOrderAckSettings_Activator : TEmailDocumentPrefs_Activator {
    public override object CreateInstance() {
      return new TEmailOrderAckSettings();
    }
  }

  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TEmailSettings_Activator))]
  public class TEmailSettings : ComplexType {
    private TEmailOrderAckSettings __OrderAckSettings;
    private TEmailDispatchNoteSettings __DispatchNoteSettings;
    private TEmailInvoiceSettings __InvoiceSettings;
    private TEmailPicklistSettings __PicklistSettings;
    
    public virtual TEmailOrderAckSettings OrderAckSettings {
      get {
        return this.__OrderAckSettings;
      }
      set {
        __OrderAckSettings = value;
        base.TriggerPropertyChanged("OrderAckSettings");
      }
    }
    
    public virtual TEmailDispatchNoteSettings DispatchNoteSettings {
      get {
        return this.__DispatchNoteSettings;
      }
      set {
        __DispatchNoteSettings = value;
        base.TriggerPropertyChanged("DispatchNoteSettings");
      }
    }
    
    public virtual TEmailInvoiceSettings InvoiceSettings {
      get {
        return this.__InvoiceSettings;
      }
      set {
        __InvoiceSettings = value;
        base.TriggerPropertyChanged("InvoiceSettings");
      }
    }
    
    public virtual TEmailPicklistSettings PicklistSettings {
      get {
        return this.__PicklistSettings;
      }
      set {
        __PicklistSettings = value;
        base.TriggerPropertyChanged("PicklistSettings");
      }
    }
    
    /// <summary>
    /// Strict order is OrderAckSettings, DispatchNoteSettings, InvoiceSettings, PicklistSettings;
    /// the non-strict branch moves OrderAckSettings to third place so that the names run
    /// alphabetically.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.OrderAckSettings = ((TEmailOrderAckSettings)(aSerializer.Read("OrderAckSettings", typeof(TEmailOrderAckSettings), StreamingFormat.Default)));
        this.DispatchNoteSettings = ((TEmailDispatchNoteSettings)(aSerializer.Read("DispatchNoteSettings", typeof(TEmailDispatchNoteSettings), StreamingFormat.Default)));
        this.InvoiceSettings = ((TEmailInvoiceSettings)(aSerializer.Read("InvoiceSettings", typeof(TEmailInvoiceSettings), StreamingFormat.Default)));
        this.PicklistSettings = ((TEmailPicklistSettings)(aSerializer.Read("PicklistSettings", typeof(TEmailPicklistSettings), StreamingFormat.Default)));
      }
      else {
        this.DispatchNoteSettings = ((TEmailDispatchNoteSettings)(aSerializer.Read("DispatchNoteSettings", typeof(TEmailDispatchNoteSettings), StreamingFormat.Default)));
        this.InvoiceSettings = ((TEmailInvoiceSettings)(aSerializer.Read("InvoiceSettings", typeof(TEmailInvoiceSettings), StreamingFormat.Default)));
        this.OrderAckSettings = ((TEmailOrderAckSettings)(aSerializer.Read("OrderAckSettings", typeof(TEmailOrderAckSettings), StreamingFormat.Default)));
        this.PicklistSettings = ((TEmailPicklistSettings)(aSerializer.Read("PicklistSettings", typeof(TEmailPicklistSettings), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// Must mirror ReadComplex branch by branch, and the typeof argument for each field must match
    /// the type ReadComplex casts to.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("OrderAckSettings", this.OrderAckSettings, typeof(TEmailOrderAckSettings), StreamingFormat.Default);
        aSerializer.Write("DispatchNoteSettings", this.DispatchNoteSettings, typeof(TEmailDispatchNoteSettings), StreamingFormat.Default);
        aSerializer.Write("InvoiceSettings", this.InvoiceSettings, typeof(TEmailInvoiceSettings), StreamingFormat.Default);
        aSerializer.Write("PicklistSettings", this.PicklistSettings, typeof(TEmailPicklistSettings), StreamingFormat.Default);
      }
      else {
        aSerializer.Write("DispatchNoteSettings", this.DispatchNoteSettings, typeof(TEmailDispatchNoteSettings), StreamingFormat.Default);
        aSerializer.Write("InvoiceSettings", this.InvoiceSettings, typeof(TEmailInvoiceSettings), StreamingFormat.Default);
        aSerializer.Write("OrderAckSettings", this.OrderAckSettings, typeof(TEmailOrderAckSettings), StreamingFormat.Default);
        aSerializer.Write("PicklistSettings", this.PicklistSettings, typeof(TEmailPicklistSettings), StreamingFormat.Default);
      }
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TEmailSettings_Activator : TypeActivator {
    public override object CreateInstance() {
      // The new record has all four nested settings null.
      return new TEmailSettings();
    }
  }

  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TServerPrintingSettings_Activator))]
  public class TServerPrintingSettings : ComplexType {
    private TDispatchNotePrintPrefs __DispatchNote;
    private TOrderAckPrintPrefs __OrderAck;
    private TPicklistPrintPrefs __Picklist;
    
    public virtual TDispatchNotePrintPrefs DispatchNote {
      get {
        return this.__DispatchNote;
      }
      set {
        __DispatchNote = value;
        base.TriggerPropertyChanged("DispatchNote");
      }
    }
    
    public virtual TOrderAckPrintPrefs OrderAck {
      get {
        return this.__OrderAck;
      }
      set {
        __OrderAck = value;
        base.TriggerPropertyChanged("OrderAck");
      }
    }
    
    public virtual TPicklistPrintPrefs Picklist {
      get {
        return this.__Picklist;
      }
      set {
        __Picklist = value;
        base.TriggerPropertyChanged("Picklist");
      }
    }
    
    /// <summary>
    /// Both branches are identical because declaration order and alphabetical order coincide for
    /// these three fields.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.DispatchNote = ((TDispatchNotePrintPrefs)(aSerializer.Read("DispatchNote", typeof(TDispatchNotePrintPrefs), StreamingFormat.Default)));
        this.OrderAck = ((TOrderAckPrintPrefs)(aSerializer.Read("OrderAck", typeof(TOrderAckPrintPrefs), StreamingFormat.Default)));
        this.Picklist = ((TPicklistPrintPrefs)(aSerializer.Read("Picklist", typeof(TPicklistPrintPrefs), StreamingFormat.Default)));
      }
      else {
        this.DispatchNote = ((TDispatchNotePrintPrefs)(aSerializer.Read("DispatchNote", typeof(TDispatchNotePrintPrefs), StreamingFormat.Default)));
        this.OrderAck = ((TOrderAckPrintPrefs)(aSerializer.Read("OrderAck", typeof(TOrderAckPrintPrefs), StreamingFormat.Default)));
        this.Picklist = ((TPicklistPrintPrefs)(aSerializer.Read("Picklist", typeof(TPicklistPrintPrefs), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// Same sequence as ReadComplex in both modes.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("DispatchNote", this.DispatchNote, typeof(TDispatchNotePrintPrefs), StreamingFormat.Default);
        aSerializer.Write("OrderAck", this.OrderAck, typeof(TOrderAckPrintPrefs), StreamingFormat.Default);
        aSerializer.Write("Picklist", this.Picklist, typeof(TPicklistPrintPrefs), StreamingFormat.Default);
      }
      else {
        aSerializer.Write("DispatchNote", this.DispatchNote, typeof(TDispatchNotePrintPrefs), StreamingFormat.Default);
        aSerializer.Write("OrderAck", this.OrderAck, typeof(TOrderAckPrintPrefs), StreamingFormat.Default);
        aSerializer.Write("Picklist", this.Picklist, typeof(TPicklistPrintPrefs), StreamingFormat.Default);
      }
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TServerPrintingSettings_Activator : TypeActivator {
    public override object CreateInstance() {
      // The new record has all three nested print preferences null.
      return new TServerPrintingSettings();
    }
  }

  [ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TPrinterPreferences_Activator))]
  public class TPrinterPreferences : ComplexType {
    /// <summary>
    /// On a new instance both flags are false, the name is null and PrintDefaultValue is the enum's
    /// zero value until set or read.
    /// </summary>
    private bool __AllowChangePrinter;
    private bool __AllowPrint;
    private string __DefaultPrinterName;
    private TPrintModes __PrintDefaultValue;
    
    public virtual bool AllowChangePrinter {
      get {
        return this.__AllowChangePrinter;
      }
      set {
        __AllowChangePrinter = value;
        base.TriggerPropertyChanged("AllowChangePrinter");
      }
    }
    
    public virtual bool AllowPrint {
      get {
        return this.__AllowPrint;
      }
      set {
        __AllowPrint = value;
        base.TriggerPropertyChanged("AllowPrint");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual string DefaultPrinterName {
      get {
        return this.__DefaultPrinterName;
      }
      set {
        __DefaultPrinterName = value;
        base.TriggerPropertyChanged("DefaultPrinterName");
      }
    }
    
    public virtual TPrintModes PrintDefaultValue {
      get {
        return this.__PrintDefaultValue;
      }
      set {
        __PrintDefaultValue = value;
        base.TriggerPropertyChanged("PrintDefaultValue");
      }
    }
    
    /// <summary>
    /// Reads the two Booleans, the wide string and the enum in one order that serves both modes; an
    /// added field whose name does not sort last would need the branches to diverge.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.AllowChangePrinter = aSerializer.ReadBoolean("AllowChangePrinter");
        this.AllowPrint = aSerializer.ReadBoolean("AllowPrint");
        this.DefaultPrinterName = aSerializer.ReadWideString("DefaultPrinterName");
        // The enum comes back as object and is cast; the typeof argument must match the type used
        // in WriteComplex.
        this.PrintDefaultValue = ((TPrintModes)(aSerializer.Read("PrintDefaultValue", typeof(TPrintModes), StreamingFormat.Default)));
      }
      else {
        this.AllowChangePrinter = aSerializer.ReadBoolean("AllowChangePrinter");
        this.AllowPrint = aSerializer.ReadBoolean("AllowPrint");
        this.DefaultPrinterName = aSerializer.ReadWideString("DefaultPrinterName");
        this.PrintDefaultValue = ((TPrintModes)(aSerializer.Read("PrintDefaultValue", typeof(TPrintModes), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// Writes the same fields in the same order as ReadComplex, with the enum passed together with
    /// its declared type.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteBoolean("AllowChangePrinter", this.AllowChangePrinter);
        aSerializer.WriteBoolean("AllowPrint", this.AllowPrint);
        aSerializer.WriteWideString("DefaultPrinterName", this.DefaultPrinterName);
        aSerializer.Write("PrintDefaultValue", this.PrintDefaultValue, typeof(TPrintModes), StreamingFormat.Default);
      }
      else {
        aSerializer.WriteBoolean("AllowChangePrinter", this.AllowChangePrinter);
        aSerializer.WriteBoolean("AllowPrint", this.AllowPrint);
        aSerializer.WriteWideString("DefaultPrinterName", this.DefaultPrinterName);
        aSerializer.Write("PrintDefaultValue", this.PrintDefaultValue, typeof(TPrintModes), StreamingFormat.Default);
      }
    }
  }
  
  [ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [ActivatorAttribute()]
  public class TPrinterPreferences_Activator : TypeActivator {
    public override object CreateInstance() {
      // The new record has both flags false, a null printer name and the zero enum value.
      return new TPrinterPreferences();
    }
  }
}
