/*
 * Defines the wire formats for a stock-place update call and for several scanner settings records,
 * all carried by a RemObjects SDK Serializer. Every class reads and writes its fields in one of
 * two layouts, chosen by the serializer's RecordStrictOrder flag: in strict mode fields go in
 * declaration order, with the base class's ReadComplex or WriteComplex run first for the request
 * and response; otherwise every field, inherited ones included, is handled by name in alphabetical
 * order. Each remotable class is paired with an activator whose CreateInstance gives the SDK an
 * empty object, which ReadComplex then fills through the property setters. TBarcodeTypesAllowed is
 * nested once in each of the three smaller settings classes and twice in TOrderSettings.
 */
namespace NorriNia {
  using RemObjects.SDK;

  /// <summary>
  /// Request carrying an article number, a stock place and a barcode on top of the inherited
  /// request fields. The Remotable attribute names the activator below, so the SDK can create an
  /// empty instance before ReadComplex fills it.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TUppdateraLagerplatsRequest_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TUppdateraLagerplatsRequest : TGenericRequest {
    /// <summary>
    /// Backing fields stay null until a setter or ReadComplex assigns them; the accessors add no
    /// defaulting or validation.
    /// </summary>
    private string __ArticleNo;
    private string __StockPlace;
    private string __Barcode;
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
    public virtual string ArticleNo {
      get {
        return this.__ArticleNo;
      }
      set {
        this.__ArticleNo = value;
        // Every setter raises TriggerPropertyChanged with its own property name, so a deserialized
        // object notifies once per field read; a renamed property must have this string renamed
        // with it.
        this.TriggerPropertyChanged("ArticleNo");
      }
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
    public virtual string StockPlace {
      get {
        return this.__StockPlace;
      }
      set {
        this.__StockPlace = value;
        this.TriggerPropertyChanged("StockPlace");
      }
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
    public virtual string Barcode {
      get {
        return this.__Barcode;
      }
      set {
        this.__Barcode = value;
        this.TriggerPropertyChanged("Barcode");
      }
    }
    
    /// <summary>
    /// Both branches must mirror WriteComplex exactly, field for field and in the same order, or a
    /// strict-order stream will put values into the wrong properties.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        base.ReadComplex(aSerializer);
        this.ArticleNo = aSerializer.ReadWideString("ArticleNo");
        this.StockPlace = aSerializer.ReadWideString("StockPlace");
        this.Barcode = aSerializer.ReadWideString("Barcode");
        return;
      }
      // In the name-based mode the inherited AccessKey and UserId are read here directly instead
      // of through the base, interleaved with the own fields in alphabetical order: AccessKey,
      // ArticleNo, Barcode, StockPlace, UserId. A new field must be slotted into this sequence by
      // name.
      this.AccessKey = aSerializer.ReadWideString("AccessKey");
      this.ArticleNo = aSerializer.ReadWideString("ArticleNo");
      this.Barcode = aSerializer.ReadWideString("Barcode");
      this.StockPlace = aSerializer.ReadWideString("StockPlace");
      this.UserId = aSerializer.ReadInt64("UserId");
    }
    
    /// <summary>
    /// Produces the layout that ReadComplex above consumes; changing one method without the other
    /// breaks the round trip.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        base.WriteComplex(aSerializer);
        aSerializer.WriteWideString("ArticleNo", this.ArticleNo);
        aSerializer.WriteWideString("StockPlace", this.StockPlace);
        aSerializer.WriteWideString("Barcode", this.Barcode);
        return;
      }
      aSerializer.WriteWideString("AccessKey", this.AccessKey);
      aSerializer.WriteWideString("ArticleNo", this.ArticleNo);
      aSerializer.WriteWideString("Barcode", this.Barcode);
      aSerializer.WriteWideString("StockPlace", this.StockPlace);
      aSerializer.WriteInt64("UserId", this.UserId);
    }
  }
  
  /// <summary>
  /// Activator for the request: CreateInstance returns a new, unfilled TUppdateraLagerplatsRequest
  /// that the SDK populates through ReadComplex.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TUppdateraLagerplatsRequest_Activator : TGenericRequest_Activator {
    
    public override object CreateInstance() {
      return new TUppdateraLagerplatsRequest();
    }
  }
  
  /// <summary>
  /// Response with no fields of its own; all of its content (ErrorCode, Message, Success) is
  /// inherited.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TUppdateraLagerplatsResponse_Activator))]
  public class TUppdateraLagerplatsResponse : TGenericResponse {
    
    /// <summary>
    /// In strict mode the base class does all the reading. In the other mode the three inherited
    /// fields are read here by name in alphabetical order, ErrorCode, Message, Success, as 64-bit
    /// integer, wide string and boolean.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        base.ReadComplex(aSerializer);
        return;
      }
      this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
      this.Message = aSerializer.ReadWideString("Message");
      this.Success = aSerializer.ReadBoolean("Success");
    }
    
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        base.WriteComplex(aSerializer);
        return;
      }
      aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
      aSerializer.WriteWideString("Message", this.Message);
      aSerializer.WriteBoolean("Success", this.Success);
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new, empty TUppdateraLagerplatsResponse for the SDK to fill.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TUppdateraLagerplatsResponse_Activator : TGenericResponse_Activator {
    
    public override object CreateInstance() {
      return new TUppdateraLagerplatsResponse();
    }
  }
  
  /// <summary>
  /// Settings record holding only one nested TBarcodeTypesAllowed; its shape is identical to
  /// TManualDeliveryOutSettings below.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TManualDeliveryInSettings_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TManualDeliveryInSettings : RemObjects.SDK.Types.ComplexType {
    /// <summary>
    /// Null until assigned, since nothing in this class creates a default TBarcodeTypesAllowed.
    /// </summary>
    private TBarcodeTypesAllowed __BarcodeTypesAllowed;
    
    public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
      get {
        return this.__BarcodeTypesAllowed;
      }
      set {
        this.__BarcodeTypesAllowed = value;
        this.TriggerPropertyChanged("BarcodeTypesAllowed");
      }
    }
    
    /// <summary>
    /// With one field, declaration order and alphabetical order coincide, so both branches perform
    /// the same read. A second field would need separate placement in each branch.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        // The nested object is read through the typed Read call with typeof(TBarcodeTypesAllowed),
        // and the result is cast back. Its contents are laid out by TBarcodeTypesAllowed's own
        // ReadComplex.
        this.BarcodeTypesAllowed = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
        return;
      }
      this.BarcodeTypesAllowed = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
    }
    
    /// <summary>
    /// Both branches write the single nested field the same way, mirroring ReadComplex.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
        return;
      }
      aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new TManualDeliveryInSettings whose BarcodeTypesAllowed is still null
  /// until ReadComplex runs.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TManualDeliveryInSettings_Activator : RemObjects.SDK.TypeActivator {
    
    public override object CreateInstance() {
      return new TManualDeliveryInSettings();
    }
  }
  
  /// <summary>
  /// Same single-field layout as TManualDeliveryInSettings, kept as a separate remotable type with
  /// its own activator.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TManualDeliveryOutSettings_Activator))]
  public class TManualDeliveryOutSettings : RemObjects.SDK.Types.ComplexType {
    private TBarcodeTypesAllowed __BarcodeTypesAllowed;
    
    public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
      get {
        return this.__BarcodeTypesAllowed;
      }
      set {
        this.__BarcodeTypesAllowed = value;
        this.TriggerPropertyChanged("BarcodeTypesAllowed");
      }
    }
    
    /// <summary>
    /// Both branches read the one nested field identically because a single field has only one
    /// possible order.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.BarcodeTypesAllowed = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
        return;
      }
      this.BarcodeTypesAllowed = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
    }
    
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
        return;
      }
      aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
    }
  }
  
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TManualDeliveryOutSettings_Activator : RemObjects.SDK.TypeActivator {
    
    public override object CreateInstance() {
      return new TManualDeliveryOutSettings();
    }
  }
  
  /// <summary>
  /// Inventory settings: an allowed-barcode set, an integer scanner mode and a dialog start string.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TInventorySettings_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TInventorySettings : RemObjects.SDK.Types.ComplexType {
    private TBarcodeTypesAllowed __BarcodeTypesAllowed;
    /// <summary>
    /// Plain int with no range check in the setter; it defaults to 0 on a fresh instance and takes
    /// whatever ReadInt32 returns.
    /// </summary>
    private int __ScannerMode;
    private string __DialogStartValue;
    
    public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
      get {
        return this.__BarcodeTypesAllowed;
      }
      set {
        this.__BarcodeTypesAllowed = value;
        this.TriggerPropertyChanged("BarcodeTypesAllowed");
      }
    }
    
    public virtual int ScannerMode {
      get {
        return this.__ScannerMode;
      }
      set {
        this.__ScannerMode = value;
        this.TriggerPropertyChanged("ScannerMode");
      }
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
    public virtual string DialogStartValue {
      get {
        return this.__DialogStartValue;
      }
      set {
        this.__DialogStartValue = value;
        this.TriggerPropertyChanged("DialogStartValue");
      }
    }
    
    /// <summary>
    /// Strict mode reads in declaration order: BarcodeTypesAllowed, ScannerMode, DialogStartValue.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.BarcodeTypesAllowed = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
        this.ScannerMode = aSerializer.ReadInt32("ScannerMode");
        this.DialogStartValue = aSerializer.ReadWideString("DialogStartValue");
        return;
      }
      // The name-based branch swaps the last two fields into alphabetical order, DialogStartValue
      // before ScannerMode. The two branches therefore differ, and each must stay in step with the
      // matching WriteComplex branch.
      this.BarcodeTypesAllowed = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
      this.DialogStartValue = aSerializer.ReadWideString("DialogStartValue");
      this.ScannerMode = aSerializer.ReadInt32("ScannerMode");
    }
    
    /// <summary>
    /// Writes the same two orders as ReadComplex: declaration order under strict mode, alphabetical
    /// otherwise.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteInt32("ScannerMode", this.ScannerMode);
        aSerializer.WriteWideString("DialogStartValue", this.DialogStartValue);
        return;
      }
      aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.WriteWideString("DialogStartValue", this.DialogStartValue);
      aSerializer.WriteInt32("ScannerMode", this.ScannerMode);
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new TInventorySettings with ScannerMode 0 and null references until
  /// it is deserialized.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TInventorySettings_Activator : RemObjects.SDK.TypeActivator {
    
    public override object CreateInstance() {
      return new TInventorySettings();
    }
  }
  
  /// <summary>
  /// Set of four boolean switches, nested as a complex value in every settings class in this
  /// namespace.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TBarcodeTypesAllowed_Activator))]
  public class TBarcodeTypesAllowed : RemObjects.SDK.Types.ComplexType {
    /// <summary>
    /// All four flags default to false on a new instance, so a freshly activated object allows no
    /// barcode type until ReadComplex or a setter changes that.
    /// </summary>
    private bool __AiCodeEnabled;
    private bool __EANEnabled;
    private bool __Code38;
    private bool __Delimited;
    
    public virtual bool AiCodeEnabled {
      get {
        return this.__AiCodeEnabled;
      }
      set {
        this.__AiCodeEnabled = value;
        this.TriggerPropertyChanged("AiCodeEnabled");
      }
    }
    
    public virtual bool EANEnabled {
      get {
        return this.__EANEnabled;
      }
      set {
        this.__EANEnabled = value;
        this.TriggerPropertyChanged("EANEnabled");
      }
    }
    
    public virtual bool Code38 {
      get {
        return this.__Code38;
      }
      set {
        this.__Code38 = value;
        this.TriggerPropertyChanged("Code38");
      }
    }
    
    public virtual bool Delimited {
      get {
        return this.__Delimited;
      }
      set {
        this.__Delimited = value;
        this.TriggerPropertyChanged("Delimited");
      }
    }
    
    /// <summary>
    /// Strict order follows declaration: AiCodeEnabled, EANEnabled, Code38, Delimited.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.AiCodeEnabled = aSerializer.ReadBoolean("AiCodeEnabled");
        this.EANEnabled = aSerializer.ReadBoolean("EANEnabled");
        this.Code38 = aSerializer.ReadBoolean("Code38");
        this.Delimited = aSerializer.ReadBoolean("Delimited");
        return;
      }
      // The name-based order is alphabetical, so EANEnabled moves to the end: AiCodeEnabled,
      // Code38, Delimited, EANEnabled.
      this.AiCodeEnabled = aSerializer.ReadBoolean("AiCodeEnabled");
      this.Code38 = aSerializer.ReadBoolean("Code38");
      this.Delimited = aSerializer.ReadBoolean("Delimited");
      this.EANEnabled = aSerializer.ReadBoolean("EANEnabled");
    }
    
    /// <summary>
    /// Writes the flags in the same two orders that ReadComplex expects; a fifth flag would need
    /// placing in all four sequences.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteBoolean("AiCodeEnabled", this.AiCodeEnabled);
        aSerializer.WriteBoolean("EANEnabled", this.EANEnabled);
        aSerializer.WriteBoolean("Code38", this.Code38);
        aSerializer.WriteBoolean("Delimited", this.Delimited);
        return;
      }
      aSerializer.WriteBoolean("AiCodeEnabled", this.AiCodeEnabled);
      aSerializer.WriteBoolean("Code38", this.Code38);
      aSerializer.WriteBoolean("Delimited", this.Delimited);
      aSerializer.WriteBoolean("EANEnabled", this.EANEnabled);
    }
  }
  
  /// <summary>
  /// CreateInstance gives the SDK an all-false TBarcodeTypesAllowed for ReadComplex to fill,
  /// including when the object is nested inside a settings record.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TBarcodeTypesAllowed_Activator : RemObjects.SDK.TypeActivator {
    
    public override object CreateInstance() {
      return new TBarcodeTypesAllowed();
    }
  }
  
  /// <summary>
  /// Order-handling settings: two separate allowed-barcode sets plus a series of enum-typed mode
  /// choices and a dialog start string.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TOrderSettings_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TOrderSettings : RemObjects.SDK.Types.ComplexType {
    /// <summary>
    /// Two independent TBarcodeTypesAllowed instances, one under the _OrderRows name and one under
    /// _ArtInfo, each streamed under its own name.
    /// </summary>
    private TBarcodeTypesAllowed __BarcodeTypesAllowed_OrderRows;
    private TBarcodeTypesAllowed __BarcodeTypesAllowed_ArtInfo;
    /// <summary>
    /// The enum-typed fields start at their types' default values on a new instance and are
    /// streamed through the typed Read and Write calls with their enum type.
    /// </summary>
    private TOrderRowPickedReportBackModes __OrderRowPickedReportBackMode;
    private TOrderDetailQtyModes __DeliveredQuantityMode;
    private TOrderOverDeliveryModes __OverDeliveryMode;
    private TOrderUnderDeliveryModes __UnderDeliveryMode;
    private TOrderDisplayKolliDialogModes __DisplayKolliDialogMode;
    private TDisplayOrderedAmountModes __DisplayOrderedAmount;
    private string __DialogStartValue;
    private TOrderDisplayShipDateModes __DisplayShipDateMode;
    private TPicklistOrderModes __PicklistOrderMode;
    
    public virtual TBarcodeTypesAllowed BarcodeTypesAllowed_OrderRows {
      get {
        return this.__BarcodeTypesAllowed_OrderRows;
      }
      set {
        this.__BarcodeTypesAllowed_OrderRows = value;
        this.TriggerPropertyChanged("BarcodeTypesAllowed_OrderRows");
      }
    }
    
    public virtual TBarcodeTypesAllowed BarcodeTypesAllowed_ArtInfo {
      get {
        return this.__BarcodeTypesAllowed_ArtInfo;
      }
      set {
        this.__BarcodeTypesAllowed_ArtInfo = value;
        this.TriggerPropertyChanged("BarcodeTypesAllowed_ArtInfo");
      }
    }
    
    public virtual TOrderRowPickedReportBackModes OrderRowPickedReportBackMode {
      get {
        return this.__OrderRowPickedReportBackMode;
      }
      set {
        this.__OrderRowPickedReportBackMode = value;
        this.TriggerPropertyChanged("OrderRowPickedReportBackMode");
      }
    }
    
    public virtual TOrderDetailQtyModes DeliveredQuantityMode {
      get {
        return this.__DeliveredQuantityMode;
      }
      set {
        this.__DeliveredQuantityMode = value;
        this.TriggerPropertyChanged("DeliveredQuantityMode");
      }
    }
    
    public virtual TOrderOverDeliveryModes OverDeliveryMode {
      get {
        return this.__OverDeliveryMode;
      }
      set {
        this.__OverDeliveryMode = value;
        this.TriggerPropertyChanged("OverDeliveryMode");
      }
    }
    
    public virtual TOrderUnderDeliveryModes UnderDeliveryMode {
      get {
        return this.__UnderDeliveryMode;
      }
      set {
        this.__UnderDeliveryMode = value;
        this.TriggerPropertyChanged("UnderDeliveryMode");
      }
    }
    
    public virtual TOrderDisplayKolliDialogModes DisplayKolliDialogMode {
      get {
        return this.__DisplayKolliDialogMode;
      }
      set {
        this.__DisplayKolliDialogMode = value;
        this.TriggerPropertyChanged("DisplayKolliDialogMode");
      }
    }
    
    public virtual TDisplayOrderedAmountModes DisplayOrderedAmount {
      get {
        return this.__DisplayOrderedAmount;
      }
      set {
        this.__DisplayOrderedAmount = value;
        this.TriggerPropertyChanged("DisplayOrderedAmount");
      }
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
    public virtual string DialogStartValue {
      get {
        return this.__DialogStartValue;
      }
      set {
        this.__DialogStartValue = value;
        this.TriggerPropertyChanged("DialogStartValue");
      }
    }
    
    public virtual TOrderDisplayShipDateModes DisplayShipDateMode {
      get {
        return this.__DisplayShipDateMode;
      }
      set {
        this.__DisplayShipDateMode = value;
        this.TriggerPropertyChanged("DisplayShipDateMode");
      }
    }
    
    public virtual TPicklistOrderModes PicklistOrderMode {
      get {
        return this.__PicklistOrderMode;
      }
      set {
        this.__PicklistOrderMode = value;
        this.TriggerPropertyChanged("PicklistOrderMode");
      }
    }
    
    /// <summary>
    /// Eleven fields, read positionally in strict mode and by name otherwise; each branch must list
    /// the same eleven fields as the matching WriteComplex branch.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        // Strict order is declaration order, from BarcodeTypesAllowed_OrderRows through
        // PicklistOrderMode, with DialogStartValue in ninth place as the only plain string.
        this.BarcodeTypesAllowed_OrderRows = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed_OrderRows", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
        this.BarcodeTypesAllowed_ArtInfo = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed_ArtInfo", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
        this.OrderRowPickedReportBackMode = ((TOrderRowPickedReportBackModes)(aSerializer.Read("OrderRowPickedReportBackMode", typeof(TOrderRowPickedReportBackModes), RemObjects.SDK.StreamingFormat.Default)));
        this.DeliveredQuantityMode = ((TOrderDetailQtyModes)(aSerializer.Read("DeliveredQuantityMode", typeof(TOrderDetailQtyModes), RemObjects.SDK.StreamingFormat.Default)));
        this.OverDeliveryMode = ((TOrderOverDeliveryModes)(aSerializer.Read("OverDeliveryMode", typeof(TOrderOverDeliveryModes), RemObjects.SDK.StreamingFormat.Default)));
        this.UnderDeliveryMode = ((TOrderUnderDeliveryModes)(aSerializer.Read("UnderDeliveryMode", typeof(TOrderUnderDeliveryModes), RemObjects.SDK.StreamingFormat.Default)));
        this.DisplayKolliDialogMode = ((TOrderDisplayKolliDialogModes)(aSerializer.Read("DisplayKolliDialogMode", typeof(TOrderDisplayKolliDialogModes), RemObjects.SDK.StreamingFormat.Default)));
        this.DisplayOrderedAmount = ((TDisplayOrderedAmountModes)(aSerializer.Read("DisplayOrderedAmount", typeof(TDisplayOrderedAmountModes), RemObjects.SDK.StreamingFormat.Default)));
        this.DialogStartValue = aSerializer.ReadWideString("DialogStartValue");
        this.DisplayShipDateMode = ((TOrderDisplayShipDateModes)(aSerializer.Read("DisplayShipDateMode", typeof(TOrderDisplayShipDateModes), RemObjects.SDK.StreamingFormat.Default)));
        this.PicklistOrderMode = ((TPicklistOrderModes)(aSerializer.Read("PicklistOrderMode", typeof(TPicklistOrderModes), RemObjects.SDK.StreamingFormat.Default)));
        return;
      }
      // Alphabetical order puts _ArtInfo before _OrderRows ('A' before 'O') and
      // DeliveredQuantityMode before DialogStartValue ('e' before 'i'). DialogStartValue precedes
      // the three Display fields ('l' before 's'), and OrderRowPickedReportBackMode precedes
      // OverDeliveryMode ('r' before 'v'), leaving UnderDeliveryMode last.
      this.BarcodeTypesAllowed_ArtInfo = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed_ArtInfo", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
      this.BarcodeTypesAllowed_OrderRows = ((TBarcodeTypesAllowed)(aSerializer.Read("BarcodeTypesAllowed_OrderRows", typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default)));
      this.DeliveredQuantityMode = ((TOrderDetailQtyModes)(aSerializer.Read("DeliveredQuantityMode", typeof(TOrderDetailQtyModes), RemObjects.SDK.StreamingFormat.Default)));
      this.DialogStartValue = aSerializer.ReadWideString("DialogStartValue");
      this.DisplayKolliDialogMode = ((TOrderDisplayKolliDialogModes)(aSerializer.Read("DisplayKolliDialogMode", typeof(TOrderDisplayKolliDialogModes), RemObjects.SDK.StreamingFormat.Default)));
      this.DisplayOrderedAmount = ((TDisplayOrderedAmountModes)(aSerializer.Read("DisplayOrderedAmount", typeof(TDisplayOrderedAmountModes), RemObjects.SDK.StreamingFormat.Default)));
      this.DisplayShipDateMode = ((TOrderDisplayShipDateModes)(aSerializer.Read("DisplayShipDateMode", typeof(TOrderDisplayShipDateModes), RemObjects.SDK.StreamingFormat.Default)));
      this.OrderRowPickedReportBackMode = ((TOrderRowPickedReportBackModes)(aSerializer.Read("OrderRowPickedReportBackMode", typeof(TOrderRowPickedReportBackModes), RemObjects.SDK.StreamingFormat.Default)));
      this.OverDeliveryMode = ((TOrderOverDeliveryModes)(aSerializer.Read("OverDeliveryMode", typeof(TOrderOverDeliveryModes), RemObjects.SDK.StreamingFormat.Default)));
      this.PicklistOrderMode = ((TPicklistOrderModes)(aSerializer.Read("PicklistOrderMode", typeof(TPicklistOrderModes), RemObjects.SDK.StreamingFormat.Default)));
      this.UnderDeliveryMode = ((TOrderUnderDeliveryModes)(aSerializer.Read("UnderDeliveryMode", typeof(TOrderUnderDeliveryModes), RemObjects.SDK.StreamingFormat.Default)));
    }
    
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("BarcodeTypesAllowed_OrderRows", this.BarcodeTypesAllowed_OrderRows, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("BarcodeTypesAllowed_ArtInfo", this.BarcodeTypesAllowed_ArtInfo, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OrderRowPickedReportBackMode", this.OrderRowPickedReportBackMode, typeof(TOrderRowPickedReportBackModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("DeliveredQuantityMode", this.DeliveredQuantityMode, typeof(TOrderDetailQtyModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OverDeliveryMode", this.OverDeliveryMode, typeof(TOrderOverDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("UnderDeliveryMode", this.UnderDeliveryMode, typeof(TOrderUnderDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("DisplayKolliDialogMode", this.DisplayKolliDialogMode, typeof(TOrderDisplayKolliDialogModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("DisplayOrderedAmount", this.DisplayOrderedAmount, typeof(TDisplayOrderedAmountModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("DialogStartValue", this.DialogStartValue);
        aSerializer.Write("DisplayShipDateMode", this.DisplayShipDateMode, typeof(TOrderDisplayShipDateModes), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("PicklistOrderMode", this.PicklistOrderMode, typeof(TPicklistOrderModes), RemObjects.SDK.StreamingFormat.Default);
        return;
      }
      aSerializer.Write("BarcodeTypesAllowed_ArtInfo", this.BarcodeTypesAllowed_ArtInfo, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("BarcodeTypesAllowed_OrderRows", this.BarcodeTypesAllowed_OrderRows, typeof(TBarcodeTypesAllowed), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("DeliveredQuantityMode", this.DeliveredQuantityMode, typeof(TOrderDetailQtyModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.WriteWideString("DialogStartValue", this.DialogStartValue);
      aSerializer.Write("DisplayKolliDialogMode", this.DisplayKolliDialogMode, typeof(TOrderDisplayKolliDialogModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("DisplayOrderedAmount", this.DisplayOrderedAmount, typeof(TDisplayOrderedAmountModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("DisplayShipDateMode", this.DisplayShipDateMode, typeof(TOrderDisplayShipDateModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("OrderRowPickedReportBackMode", this.OrderRowPickedReportBackMode, typeof(TOrderRowPickedReportBackModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("OverDeliveryMode", this.OverDeliveryMode, typeof(TOrderOverDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("PicklistOrderMode", this.PicklistOrderMode, typeof(TPicklistOrderModes), RemObjects.SDK.StreamingFormat.Default);
      aSerializer.Write("UnderDeliveryMode", this.UnderDeliveryMode, typeof(TOrderUnderDeliveryModes), RemObjects.SDK.StreamingFormat.Default);
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new TOrderSettings whose two barcode sets are null until ReadComplex
  /// assigns them.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TOrderSettings_Activator : RemObjects.SDK.TypeActivator {
    
    public override object CreateInstance() {
      return new TOrderSettings();
    }
  }
}
