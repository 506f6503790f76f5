namespace Logistik2Client {
  using System;
  using RemObjects.SDK;
  using RemObjects.SDK.Types;


  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderOverDeliveryModes {

    /// <remarks/>
    Allow,

    /// <remarks/>
    Warn,

    /// <remarks/>
    Fail,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderUnderDeliveryModes {

    /// <remarks/>
    Allow,

    /// <remarks/>
    Warn,

    /// <remarks/>
    Fail,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TScannerBarcodeType {

    /// <remarks/>
    AiCode,

    /// <remarks/>
    EanCode,

    /// <remarks/>
    Delimited,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TAiMappableFields {

    /// <remarks/>
    none,

    /// <remarks/>
    unit,

    /// <remarks/>
    anm1,

    /// <remarks/>
    anm2,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TAiCodeField {

    /// <remarks/>
    none,

    /// <remarks/>
    one,

    /// <remarks/>
    quantity,

    /// <remarks/>
    weight,

    /// <remarks/>
    volume,

    /// <remarks/>
    length,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDisplayKolliDialogModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    SingleAfterRows,

    /// <remarks/>
    ManyDuringPick,

    /// <remarks/>
    ManyAfterAllRows,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderTransactionMode {

    /// <remarks/>
    AddEdit,

    /// <remarks/>
    AlwaysAdd,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPicklistOrderModes {

    /// <remarks/>
    Single,

    /// <remarks/>
    Multiple,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSummarizeKolliWeightMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    AlwaysByArticleWeight,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSummarizeKolliVolumeMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    AlwaysByArticleVolume,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TBackOrderMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSearchOrderForDelivery {

    /// <remarks/>
    speditor,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSearchOrderForPick {

    /// <remarks/>
    All,

    /// <remarks/>
    Dispatcher,

    /// <remarks/>
    Orderno,

    /// <remarks/>
    CustomerNo,

    /// <remarks/>
    CustomerName,

    /// <remarks/>
    OrderNoPartial,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TShowChangeDispatcherModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderAutoCreateNewMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderAutoSokMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TShowChangeWayOfDeliveryModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderSokFalt {

    /// <remarks/>
    Ordernr,

    /// <remarks/>
    Kundnr,

    /// <remarks/>
    Kundnamn,

    /// <remarks/>
    Orgnr,

    /// <remarks/>
    Orderdatum,

    /// <remarks/>
    Levdatum,

    /// <remarks/>
    Fakturanr,

    /// <remarks/>
    Smart,

    /// <remarks/>
    Varref,

    /// <remarks/>
    Levnamn,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TArtikelsokFalt {

    /// <remarks/>
    streckkod,

    /// <remarks/>
    artnr,

    /// <remarks/>
    ben,

    /// <remarks/>
    kortnamn,

    /// <remarks/>
    sortbegrepp,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TArtikelRadTyp {

    /// <remarks/>
    Undefined,

    /// <remarks/>
    PackageHead,

    /// <remarks/>
    PackageRow,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TArtShowInpriceMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TKundsokFalt {

    /// <remarks/>
    kundnr,

    /// <remarks/>
    namn,

    /// <remarks/>
    sortbegrepp,

    /// <remarks/>
    tele,

    /// <remarks/>
    orgnr,

    /// <remarks/>
    orgnr_ext,

    /// <remarks/>
    kundnr_exakt,

    /// <remarks/>
    levnamn,

    /// <remarks/>
    saljare,

    /// <remarks/>
    kortnamn,

    /// <remarks/>
    adress,

    /// <remarks/>
    levadress,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryBackOrderModes {

    /// <remarks/>
    AlwaysBackOrder,

    /// <remarks/>
    NoBackOrder,

    /// <remarks/>
    Ask,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TAterrapportMode {

    /// <remarks/>
    Add,

    /// <remarks/>
    Edit,

    /// <remarks/>
    Delete,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderRowQuantitySource {

    /// <remarks/>
    FromAdminDelivered,

    /// <remarks/>
    FromBarcode,

    /// <remarks/>
    None,
  }

  /// <remarks/>
  public interface IOrderOnlineService : IMassService {

    /// <remarks/>
    ///   <param name="Request">
    ///             </param>
    ///   <returns></returns>
    TDocumentSettingsResponse GetDocumentSettings(TDocumentSettingsRequest Request);

    /// <remarks/>
    ///   <param name="request">
    ///             </param>
    ///   <returns></returns>
    TPrinterResponse GetPrinters(TPrinterRequest request);
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryQuantityModes {

    /// <remarks/>
    LeaveEmpty,

    /// <remarks/>
    ExpectedQty,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDetailQtyModes {

    /// <remarks/>
    DelQtyFromOrder,

    /// <remarks/>
    DelQtyFromBarcode,

    /// <remarks/>
    LeaveEmpty,

    /// <remarks/>
    DelQtyFixedValue,

    /// <remarks/>
    DelQtyFromOrdered,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TIncludeUserMailModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDefaultRecipientModes {

    /// <remarks/>
    Empty,

    /// <remarks/>
    CustomerMail,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSendEmailFlagModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,

    /// <remarks/>
    WhenEmailAvailable,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDisplayOrderedAmountModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TManualDeliveryInPriceMode {

    /// <remarks/>
    UseTotal,

    /// <remarks/>
    UseInPriceOnly,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintDataTypes {

    /// <remarks/>
    @string,

    /// <remarks/>
    @float,

    /// <remarks/>
    datetime,

    /// <remarks/>
    date,

    /// <remarks/>
    image,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintTemplateAlignment {

    /// <remarks/>
    center,

    /// <remarks/>
    left,

    /// <remarks/>
    right,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintTemplateRowType {

    /// <remarks/>
    text,

    /// <remarks/>
    image,

    /// <remarks/>
    artrow,

    /// <remarks/>
    textrow,

    /// <remarks/>
    linebreak,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintTemplateFontStyle {

    /// <remarks/>
    bold,

    /// <remarks/>
    italic,

    /// <remarks/>
    normal,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDocumentType {

    /// <remarks/>
    PickList,

    /// <remarks/>
    OderAck,

    /// <remarks/>
    Invoice,

    /// <remarks/>
    DeliveryNote,

    /// <remarks/>
    NA,

    /// <remarks/>
    All,

    /// <remarks/>
    Default,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TEmailQuestionMode {

    /// <remarks/>
    Ask,

    /// <remarks/>
    NeverSend,

    /// <remarks/>
    AlwaysSend,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TEmailBehaviourModes {

    /// <remarks/>
    DoNothing,

    /// <remarks/>
    RequireEmail,

    /// <remarks/>
    Ask,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintMode {

    /// <remarks/>
    Ask,

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TComboBehaviour {

    /// <remarks/>
    DropDown,

    /// <remarks/>
    DropDownList,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TCreateBestMode {

    /// <remarks/>
    ByMainSupplier,

    /// <remarks/>
    BySupplier,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryOnAllRowsCompleteModes {

    /// <remarks/>
    ReportToVisma,

    /// <remarks/>
    NewValue,

    /// <remarks/>
    Ask,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryOverDeliveryModes {

    /// <remarks/>
    Allow,

    /// <remarks/>
    Ask,

    /// <remarks/>
    Fail,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TGenericFeatureMode {

    /// <remarks/>
    Disabled,

    /// <remarks/>
    Enabled,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TGetBookingsSearchFields {

    /// <remarks/>
    BookingNo,

    /// <remarks/>
    SupplierNo,

    /// <remarks/>
    SupplierName,

    /// <remarks/>
    SupplierOrderNo,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TIncludeResultInResponseMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TInvoiceType {

    /// <remarks/>
    Invoice,

    /// <remarks/>
    Credit,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TLevSokFalt {

    /// <remarks/>
    levnr,

    /// <remarks/>
    levnamn,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TLogArtikelsokFalt {

    /// <remarks/>
    artnr_fuzzy,

    /// <remarks/>
    ben,

    /// <remarks/>
    streckkod,

    /// <remarks/>
    artnr_exakt,

    /// <remarks/>
    artnr_visma,

    /// <remarks/>
    streckkod_visma,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TMapBCCMode {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TMapSalesManMode {

    /// <remarks/>
    Always,

    /// <remarks/>
    Never,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderBackOrderMode {

    /// <remarks/>
    AlwaysValue,

    /// <remarks/>
    AlwaysZero,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDetailOnGenericBarcode {

    /// <remarks/>
    Fail,

    /// <remarks/>
    Batchnr,

    /// <remarks/>
    Serial,

    /// <remarks/>
    DueDate,

    /// <remarks/>
    Increment,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDetailQuantityMode {

    /// <remarks/>
    Quantity,

    /// <remarks/>
    Adding,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDisplayShipDateModes {

    /// <remarks/>
    Never,

    /// <remarks/>
    Always,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDuplicateArticleMode {

    /// <remarks/>
    EditOrAdd,

    /// <remarks/>
    AlwaysAdd,

    /// <remarks/>
    Ask,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderPackagesPickMethod {

    /// <remarks/>
    Undefined,

    /// <remarks/>
    NoPackages,

    /// <remarks/>
    ShowHeadOnly,

    /// <remarks/>
    ShowRowsOnly,

    /// <remarks/>
    DetailedRowPickMode,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderRowPickedReportBackModes {

    /// <remarks/>
    ReportToVisma,

    /// <remarks/>
    NoAction,

    /// <remarks/>
    Ask,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderTextRowsMethod {

    /// <remarks/>
    None,

    /// <remarks/>
    All,

    /// <remarks/>
    Grouped,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TProjektSelectionMode {

    /// <remarks/>
    Default,

    /// <remarks/>
    EndastAktiv,

    /// <remarks/>
    Samtliga,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TRabattTyp {

    /// <remarks/>
    Procent,

    /// <remarks/>
    Valuta,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TRequiredFieldMode {

    /// <remarks/>
    NeverRequired,

    /// <remarks/>
    AlwaysRequired,

    /// <remarks/>
    NotInUse,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSignaturesMode {

    /// <remarks/>
    Disabled,

    /// <remarks/>
    AlwaysEnabled,
  }

  /// <remarks/>
  [RemObjects.SDK.RemotableAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSokBestFalt {

    /// <remarks/>
    bestnr,

    /// <remarks/>
    leverantor,
  }

  /// <remarks/>
  public interface IUpdateService : RemObjects.SDK.IROService {

    /// <remarks/>
    TVersion getServiceVersion();

    /// <remarks/>
    ///   <param name="application">
    ///             </param>
    ///   <returns></returns>
    TUpdateInformation getUpdateInformation(string application);

    /// <remarks/>
    ///   <param name="application">
    ///             </param>
    ///   <param name="filename">
    ///             </param>
    ///   <param name="sequence">
    ///             </param>
    ///   <param name="filedata">
    ///             </param>
    ///   <param name="filesize">
    ///             </param>
    void getUpdateFile(string application, string filename, int sequence, out Binary filedata, out long filesize);

    /// <remarks/>
    ///   <param name="version">
    ///             </param>
    void triggerUpdate(string version);
  }

  /// <remarks/>
  public interface IMassService : RemObjects.SDK.IROService {

    /// <remarks/>
    ///   <param name="Blockno">
    ///             </param>
    ///   <returns></returns>
    Binary DownloadBlock(int Blockno);

    /// <remarks/>
    ///   <returns></returns>
    string[] getPrinterList();

    /// <remarks/>
    ///   <returns></returns>
    TVersionInfo getServerVersion();

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="userid">
    ///             </param>
    ///   <returns></returns>
    TProperty[] getSettings(string accesskey, string userid);

    /// <remarks/>
    ///   <param name="filter">
    ///             </param>
    ///   <returns></returns>
    TArtikel[] HamtaArtiklar(string filter);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="artnr">
    ///             </param>
    ///   <returns></returns>
    TBestallning[] HamtaBestallningar(string accesskey, string artnr);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="fakturanr">
    ///             </param>
    ///   <returns></returns>
    TInvoice HamtaFakturaInformation(string accesskey, int fakturanr);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="artnr">
    ///             </param>
    ///   <returns></returns>
    TInkopsPris[] HamtaInpriser(string accesskey, string artnr);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <returns></returns>
    TSetting HamtaInstallningar(string accesskey);

    /// <remarks/>
    ///   <param name="filter">
    ///             </param>
    ///   <returns></returns>
    TKund[] HamtaKunder(string filter);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="kundnr">
    ///             </param>
    ///   <returns></returns>
    TAdress[] HamtaLeveransAdresser(string accesskey, string kundnr);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <returns></returns>
    TLevsattet[] HamtaLeveranssatt(string accesskey);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="ordernr">
    ///             </param>
    ///   <returns></returns>
    TOrder HamtaOrder(string accesskey, int ordernr);

    /// <remarks/>
    ///   <param name="projektnr">
    ///             </param>
    ///   <returns></returns>
    TProjekt HamtaProjekt(string projektnr);

    /// <remarks/>
    ///   <param name="urval">
    ///             </param>
    ///   <returns></returns>
    TProjekt[] HamtaProjektLista(TProjektSelectionMode urval);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="typ">
    ///             </param>
    ///   <param name="kundnr">
    ///             </param>
    ///   <returns></returns>
    TReferens[] HamtaReferenser(string accesskey, string typ, string kundnr);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <returns></returns>
    string[] HamtaSokTexter(string accesskey);

    /// <remarks/>
    ///   <returns></returns>
    string[] HamtaTexter();

    /// <remarks/>
    ///   <param name="GUID">
    ///             </param>
    ///   <returns></returns>
    bool KastaUtAnvandare(string GUID);

    /// <remarks/>
    ///   <param name="GUID">
    ///             </param>
    ///   <returns></returns>
    bool KollaLicens(string GUID);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <returns></returns>
    TOrderinfo[] ListaKlaraOrder(string accesskey);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="username">
    ///             </param>
    ///   <param name="password">
    ///             </param>
    ///   <returns></returns>
    TUserData LogIn(string accesskey, string username, string password);

    /// <remarks/>
    ///   <param name="CustomerNumber">
    ///             </param>
    ///   <returns></returns>
    TPrinterUppg PrinterUppg(string CustomerNumber);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="customer">
    ///             </param>
    ///   <returns></returns>
    string SkapaKund(string accesskey, TKund customer);

    /// <remarks/>
    ///   <param name="Huvud">
    ///             </param>
    ///   <param name="Rader">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <returns></returns>
    int SkapaOffert(TOrderhuvud Huvud, TOrderrad[] Rader, string accesskey);

    /// <remarks/>
    ///   <param name="Orderhuvud">
    ///             </param>
    ///   <param name="Orderrader">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="skickaSvarSom">
    ///             </param>
    ///   <param name="levereraOrder">
    ///             </param>
    ///   <param name="signature">
    ///             </param>
    ///   <returns></returns>
    int SkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, string accesskey, int skickaSvarSom, bool levereraOrder, TSignature signature);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="doknr">
    ///             </param>
    void SkrivUtFoljesedel(string accesskey, long doknr);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="doknr">
    ///             </param>
    void SkrivUtOrderErk(string accesskey, long doknr);

    /// <remarks/>
    ///   <param name="sokvarde">
    ///             </param>
    ///   <param name="falt">
    ///             </param>
    ///   <param name="prislista">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="searchresult">
    ///             </param>
    ///   <returns></returns>
    TArtikel[] Sokartikel(string sokvarde, TArtikelsokFalt falt, string prislista,
                          string accesskey, out TSearchResult searchresult);

    /// <remarks/>
    ///   <param name="sokvarde">
    ///             </param>
    ///   <param name="falt">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="userid">
    ///             </param>
    ///   <param name="searchresult">
    ///             </param>
    ///   <param name="ignoreFilter">
    ///             </param>
    ///   <param name="startFromValue">
    ///             </param>
    ///   <returns></returns>
    TKund[] Sokkund(string sokvarde, TKundsokFalt falt, string accesskey, int userid,
                    out TSearchResult searchresult, bool ignoreFilter, string startFromValue);

    /// <remarks/>
    ///   <param name="sokvarde">
    ///             </param>
    ///   <param name="sokfalt">
    ///             </param>
    ///   <param name="sokdata">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="userid">
    ///             </param>
    ///   <param name="searchresult">
    ///             </param>
    ///   <returns></returns>
    TOrderinfo[] SokOrder(string sokvarde, TOrderSokFalt sokfalt, TOrderSokData sokdata,
                          string accesskey, string userid, out TSearchResult searchresult);

    /// <remarks/>
    ///   <param name="param1">
    ///             </param>
    ///   <param name="param2">
    ///             </param>
    ///   <returns></returns>
    string TestService(string param1, string param2);

    /// <remarks/>
    ///   <param name="Kunduppg">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <returns></returns>
    TKund UppdateraKund(TKund Kunduppg, string accesskey);

    /// <remarks/>
    ///   <param name="kundnr">
    ///             </param>
    ///   <returns></returns>
    TKund UppdateraKundRatingBC(string kundnr);

    /// <remarks/>
    ///   <param name="force">
    ///             </param>
    ///   <param name="licence">
    ///             </param>
    ///   <param name="isTemp">
    ///             </param>
    void UppdateraLicens(bool force, out TLicensUppgifter licence, out bool isTemp);

    /// <remarks/>
    TGetPricelistsResponse GetPricelists(TGetPricelistsRequest request);

    /// <remarks/>
    TGetTimeRegistrationResponse GetCustomerTimeRegistrationData(TGetTimeRegistrationRequest request);
  }

  /// <remarks/>
  public interface IOOPrintService : RemObjects.SDK.IROService {

    /// <remarks/>
    ///   <param name="request">
    ///             </param>
    ///   <returns></returns>
    TPrintPicklistResponse PrintPicklist(TPrintPicklistRequest request);

    /// <remarks/>
    ///   <param name="request">
    ///             </param>
    ///   <returns></returns>
    TPrintDispatchNoteResponse PrintDispatchNote(TPrintDispatchNoteRequest request);

    /// <remarks/>
    ///   <param name="request">
    ///             </param>
    ///   <returns></returns>
    TPrintOrderAckResponse PrintOrderAck(TPrintOrderAckRequest request);

    /// <remarks/>
    ///   <returns></returns>
    string[] GetPrinters();

    /// <remarks/>
    ///   <returns></returns>
    bool TestService();
  }

  /// <remarks/>
  public interface IMassService_Async : RemObjects.SDK.IROService_Async, RemObjects.SDK.IROService {

    /// <remarks/>
    ///   <param name="Blockno">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginDownloadBlock(int Blockno, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    Binary EndDownloadBlock(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegingetPrinterList(AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    string[] EndgetPrinterList(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegingetServerVersion(AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TVersionInfo EndgetServerVersion(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="userid">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegingetSettings(string accesskey, string userid, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TProperty[] EndgetSettings(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="filter">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaArtiklar(string filter, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TArtikel[] EndHamtaArtiklar(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="artnr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaBestallningar(string accesskey, string artnr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TBestallning[] EndHamtaBestallningar(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="fakturanr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaFakturaInformation(string accesskey, int fakturanr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TInvoice EndHamtaFakturaInformation(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="artnr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaInpriser(string accesskey, string artnr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TInkopsPris[] EndHamtaInpriser(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaInstallningar(string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TSetting EndHamtaInstallningar(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="filter">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaKunder(string filter, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TKund[] EndHamtaKunder(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="kundnr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaLeveransAdresser(string accesskey, string kundnr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TAdress[] EndHamtaLeveransAdresser(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaLeveranssatt(string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TLevsattet[] EndHamtaLeveranssatt(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="ordernr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaOrder(string accesskey, int ordernr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TOrder EndHamtaOrder(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="projektnr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaProjekt(string projektnr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TProjekt EndHamtaProjekt(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="urval">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaProjektLista(TProjektSelectionMode urval, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TProjekt[] EndHamtaProjektLista(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="typ">
    ///             </param>
    ///   <param name="kundnr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaReferenser(string accesskey, string typ, string kundnr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TReferens[] EndHamtaReferenser(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaSokTexter(string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    string[] EndHamtaSokTexter(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginHamtaTexter(AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    string[] EndHamtaTexter(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="GUID">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginKastaUtAnvandare(string GUID, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    bool EndKastaUtAnvandare(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="GUID">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginKollaLicens(string GUID, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    bool EndKollaLicens(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginListaKlaraOrder(string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TOrderinfo[] EndListaKlaraOrder(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="username">
    ///             </param>
    ///   <param name="password">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginLogIn(string accesskey, string username, string password, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TUserData EndLogIn(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="CustomerNumber">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginPrinterUppg(string CustomerNumber, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TPrinterUppg EndPrinterUppg(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="customer">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSkapaKund(string accesskey, TKund customer, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    string EndSkapaKund(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="Huvud">
    ///             </param>
    ///   <param name="Rader">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSkapaOffert(TOrderhuvud Huvud, TOrderrad[] Rader, string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    int EndSkapaOffert(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="Orderhuvud">
    ///             </param>
    ///   <param name="Orderrader">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="skickaSvarSom">
    ///             </param>
    ///   <param name="levereraOrder">
    ///             </param>
    ///   <param name="signature">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, string accesskey, int skickaSvarSom, bool levereraOrder, TSignature signature, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    int EndSkapaOrder(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="doknr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSkrivUtFoljesedel(string accesskey, long doknr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    void EndSkrivUtFoljesedel(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="doknr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSkrivUtOrderErk(string accesskey, long doknr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    void EndSkrivUtOrderErk(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="sokvarde">
    ///             </param>
    ///   <param name="falt">
    ///             </param>
    ///   <param name="prislista">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSokartikel(string sokvarde, TArtikelsokFalt falt, string prislista, string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TArtikel[] EndSokartikel(IAsyncResult __AsyncResult, out TSearchResult searchresult);

    /// <remarks/>
    ///   <param name="sokvarde">
    ///             </param>
    ///   <param name="falt">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="userid">
    ///             </param>
    ///   <param name="ignoreFilter">
    ///             </param>
    ///   <param name="startFromValue">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSokkund(string sokvarde, TKundsokFalt falt, string accesskey, int userid, bool ignoreFilter, string startFromValue, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TKund[] EndSokkund(IAsyncResult __AsyncResult, out TSearchResult searchresult);

    /// <remarks/>
    ///   <param name="sokvarde">
    ///             </param>
    ///   <param name="sokfalt">
    ///             </param>
    ///   <param name="sokdata">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="userid">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginSokOrder(string sokvarde, TOrderSokFalt sokfalt, TOrderSokData sokdata, string accesskey, string userid, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TOrderinfo[] EndSokOrder(IAsyncResult __AsyncResult, out TSearchResult searchresult);

    /// <remarks/>
    ///   <param name="param1">
    ///             </param>
    ///   <param name="param2">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginTestService(string param1, string param2, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    string EndTestService(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="Kunduppg">
    ///             </param>
    ///   <param name="accesskey">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginUppdateraKund(TKund Kunduppg, string accesskey, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TKund EndUppdateraKund(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="kundnr">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginUppdateraKundRatingBC(string kundnr, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TKund EndUppdateraKundRatingBC(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="force">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginUppdateraLicens(bool force, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <param name="licence">
    ///             </param>
    ///   <param name="isTemp">
    ///             </param>
    void EndUppdateraLicens(IAsyncResult __AsyncResult, out TLicensUppgifter licence, out bool isTemp);

    /// <remarks/>
    IAsyncResult BeginGetPricelists(TGetPricelistsRequest request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TGetPricelistsResponse EndGetPricelists(IAsyncResult __AsyncResult);

    /// <remarks/>
    IAsyncResult BeginGetCustomerTimeRegistrationData(TGetTimeRegistrationRequest request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TGetTimeRegistrationResponse EndGetCustomerTimeRegistrationData(IAsyncResult __AsyncResult);
  }

  /// <remarks/>
  public interface IOOPrintService_Async : RemObjects.SDK.IROService_Async, RemObjects.SDK.IROService {

    /// <remarks/>
    IAsyncResult BeginPrintPicklist(TPrintPicklistRequest request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TPrintPicklistResponse EndPrintPicklist(IAsyncResult __AsyncResult);

    /// <remarks/>
    IAsyncResult BeginPrintDispatchNote(TPrintDispatchNoteRequest request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TPrintDispatchNoteResponse EndPrintDispatchNote(IAsyncResult __AsyncResult);

    /// <remarks/>
    IAsyncResult BeginPrintOrderAck(TPrintOrderAckRequest request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TPrintOrderAckResponse EndPrintOrderAck(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginGetPrinters(AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    string[] EndGetPrinters(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BeginTestService(AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    bool EndTestService(IAsyncResult __AsyncResult);
  }

  /// <remarks/>
  public interface IUpdateService_Async : RemObjects.SDK.IROService_Async, RemObjects.SDK.IROService {

    /// <remarks/>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegingetServiceVersion(AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TVersion EndgetServiceVersion(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="application">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegingetUpdateInformation(string application, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <returns></returns>
    TUpdateInformation EndgetUpdateInformation(IAsyncResult __AsyncResult);

    /// <remarks/>
    ///   <param name="application">
    ///             </param>
    ///   <param name="filename">
    ///             </param>
    ///   <param name="sequence">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegingetUpdateFile(string application, string filename, int sequence, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    ///   <param name="filedata">
    ///             </param>
    ///   <param name="filesize">
    ///             </param>
    void EndgetUpdateFile(IAsyncResult __AsyncResult, out Binary filedata, out long filesize);

    /// <remarks/>
    ///   <param name="version">
    ///             </param>
    ///   <param name="__Callback">
    ///             </param>
    ///   <param name="__UserData">
    ///             </param>
    ///   <returns></returns>
    IAsyncResult BegintriggerUpdate(string version, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    ///   <param name="__AsyncResult">
    ///             </param>
    void EndtriggerUpdate(IAsyncResult __AsyncResult);
  }

  /// <remarks/>
  public interface IOrderOnlineService_Async : IMassService_Async {

    /// <remarks/>
    IAsyncResult BeginGetDocumentSettings(TDocumentSettingsRequest Request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TDocumentSettingsResponse EndGetDocumentSettings(IAsyncResult __AsyncResult);

    /// <remarks/>
    IAsyncResult BeginGetPrinters(TPrinterRequest request, AsyncCallback __Callback, object __UserData);

    /// <remarks/>
    TPrinterResponse EndGetPrinters(IAsyncResult __AsyncResult);
  }
}
