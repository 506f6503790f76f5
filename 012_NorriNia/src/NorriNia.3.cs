/*
 * Declares the enumerations that name the modes, search fields and option choices used across this
 * program, several of which appear as parameters of the service interfaces in NorriNia.Proxy.cs.
 * All but three of them (SIPToggleMethods, PrefsRequireLogon and PrefsOrderFlagModes) carry
 * RemotableAttribute, which marks them as types RemObjects SDK can carry in remote calls. Members
 * without explicit values are numbered from zero in declaration order. The first member of each
 * enum is therefore also its default value, and inserting, removing or reordering members changes
 * the numbers of every member after it. Warnings about missing XML documentation are switched off
 * for the whole block and restored at its end.
 */
namespace NorriNia
{
  #pragma warning disable 1591

  using System;
  using System.Reflection;
  using RemObjects.SDK;

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TManualDeliveryInPriceMode
  {
    UseTotal, 
    UseInPriceOnly
  }

  /// <summary>
  /// Never is 0 here, so default(TMapBCCMode) is Never, while the TMapSalesManMode below puts
  /// Always first; a zero-initialized field of each type means the opposite choice.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TMapBCCMode
  {
    Never, 
    Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TMapSalesManMode
  {
    /// <summary>
    /// Always is 0 and Never is 1, the reverse of the neighbouring Never/Always enums, so
    /// converting between them by integer swaps the meaning.
    /// </summary>
    Always, 
    Never
  }

  /// <summary>
  /// Three states rather than a yes/no flag: NotInUse (2) is kept apart from NeverRequired (0), and
  /// a zero-initialized field reads as NeverRequired.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TRequiredFieldMode
  {
    NeverRequired, 
    AlwaysRequired, 
    NotInUse
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryQuantityModes
  {
    LeaveEmpty, 
    ExpectedQty
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryBackOrderModes
  {
    AlwaysBackOrder, 
    NoBackOrder, 
    Ask
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryOnAllRowsCompleteModes
  {
    ReportToVisma, 
    NewValue, 
    Ask
  }

  /// <summary>
  /// Allow, Ask and Fail are numbered 0 to 2. TOrderOverDeliveryModes and TOrderUnderDeliveryModes
  /// put Warn at 1 instead of Ask, so the number 1 carries a different name depending on which type
  /// it is read as.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDeliveryOverDeliveryModes
  {
    Allow, 
    Ask, 
    Fail
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSignaturesMode
  {
    Disabled, 
    AlwaysEnabled
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TBackOrderMode
  {
    Never, 
    Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderBackOrderMode
  {
    AlwaysValue, 
    AlwaysZero
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TScannerBarcodeType
  {
    AiCode, 
    EanCode, 
    Delimited
  }

  /// <summary>
  /// With speditor as the only member, it is both the default and the only named value this type
  /// has.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSearchOrderForDelivery
  {
    speditor
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDefaultRecipientModes
  {
    Empty, 
    CustomerMail
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TEmailBehaviourModes
  {
    DoNothing,
    RequireEmail,
    Ask
  }

  /// <summary>
  /// Ask is 0 here, so this enum defaults to Ask, whereas TEmailBehaviourModes above defaults to
  /// DoNothing.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TEmailQuestionMode
  {
    Ask,
    NeverSend,
    AlwaysSend
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TIncludeUserMailModes
  {
    Never,
    Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TIncludeResultInResponseMode
  {
    Never,
    Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TGenericFeatureMode
  {
    Disabled, 
    Enabled
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TTaxReductionMode
  {
    Disabled, 
    Enabled
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderOverDeliveryModes
  {
    Allow, 
    Warn, 
    Fail
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDetailQtyModes
  {
    DelQtyFromOrder, 
    DelQtyFromBarcode, 
    LeaveEmpty, 
    DelQtyFixedValue, 
    DelQtyFromOrdered
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderRowPickedReportBackModes
  {
    ReportToVisma, 
    NoAction, 
    Ask
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderRowQuantitySource
  {
    FromAdminDelivered, 
    FromBarcode, 
    None
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TShowChangeDispatcherModes
  {
    Never, 
    Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TShowChangeWayOfDeliveryModes
  {
    Never, 
    Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TInvoiceType
  {
    Invoice, 
    Credit
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintModes
  {
    Never, 
    Always
  }

  /// <summary>
  /// PickList to DeliveryNote are 0 to 3, and NA, All and Default follow as 4, 5 and 6. A
  /// zero-initialized field therefore means PickList, not Default or NA.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDocumentType
  {
    PickList, 
    OderAck, 
    Invoice, 
    DeliveryNote, 
    NA, 
    All, 
    Default
  }

  /// <summary>
  /// Unlike TPrintModes above, this enum has Ask and puts it at 0, so the defaults differ (Ask
  /// here, Never there) and Never is 1 here but 0 there.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintMode
  {
    Ask, 
    Never, 
    Always
  }

  /// <summary>
  /// Values are fixed explicitly from 0 to 2, and the type lacks RemotableAttribute, so it is not
  /// marked for remote calls.
  /// </summary>
  public enum SIPToggleMethods
  {
    Automatic = 0,
    Never = 1,
    NonNumericOnly = 2
  }

  /// <summary>
  /// none (0) is the default and marks an unset field. The field kinds follow as one 1, quantity 2,
  /// weight 3, volume 4 and length 5.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TAiCodeField
  {
    /// <summary>
    /// Uninitialized value
    /// </summary>
    none, 
    one, 
    quantity, 
    weight, 
    volume, 
    length
  }

  /// <summary>
  /// Passed as the falt argument of BeginSokartikel. streckkod is 0 and so the default search
  /// field.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TArtikelsokFalt
  {
    streckkod, 
    artnr, 
    ben, 
    kortnamn,
    sortbegrepp
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TLevSokFalt
  {
    levnr, 
    levnamn
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TLogArtikelsokFalt
  {
    artnr_fuzzy, 
    ben, 
    streckkod, 
    artnr_exakt, 
    artnr_visma, 
    streckkod_visma
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSokBestFalt
  {
      bestnr,
      leverantor
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TCreateBestMode
  {
      ByMainSupplier,
      BySupplier
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDuplicateArticleMode
  {
      EditOrAdd,
      AlwaysAdd,
      Ask
  }

  /// <summary>
  /// Passed as the falt argument of BeginSokkund. The twelve members are numbered 0 to 11, with
  /// kundnr 0 as the default.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TKundsokFalt
  {
    kundnr, 
    namn, 
    sortbegrepp,
    tele, 
    orgnr, 
    orgnr_ext, 
    kundnr_exakt, 
    levnamn, 
    saljare, 
    kortnamn,
    adress,
    levadress
  }

  /// <summary>
  /// Passed as the sokfalt argument of BeginSokOrder together with a TOrderSokData. Ordernr is 0.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderSokFalt
  {
      Ordernr,
      Kundnr,
      Kundnamn,
      Orgnr,
      Orderdatum,
      Levdatum,
      Fakturanr,
      Smart,
      Varref,
      Levnamn
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TArtikelRadTyp
  {
      Undefined,
      PackageHead,
      PackageRow
  }
  
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderTransactionMode
  {
      AddEdit,
      AlwaysAdd
  }
  
  /// <summary>
  /// The @ prefix lets the C# keywords string and float serve as member names. The names
  /// themselves, as ToString returns them or Enum.Parse accepts them, are "string" and "float"
  /// without the @.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintDataTypes
  {
      @string,
      @float,
      datetime,
      date,
      image
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintTemplateRowType
  {
      text,
      image,
      artrow,
      textrow,
      linebreak
  }
  
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintTemplateAlignment
  {
      center,
      left,
      right
  }
  
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPrintTemplateFontStyle
  {
      bold,
      italic,
      normal
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TWebUseBarcodeMode
  {
      No,
      Yes
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSendEmailFlagModes
  {
      Never,
      Always,
      WhenEmailAvailable
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TWebDefaultSendEmailMode
  {
      Never,
      Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TWebShowInvoiceLinkMode
  {
      Never,
      Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TWebShowCustomerPrices
  {
      Never,
      Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderAutoCreateNewMode
  {
      Never,
      Always
  }

  /// <summary>
  /// Undefined is -1, not 0, so a field left at its default reads as Never (0) rather than
  /// Undefined. The unset state exists only when Undefined is assigned explicitly.
  /// </summary>
  public enum PrefsRequireLogon
  {
      /// <summary>
      /// Uninitialized value
      /// </summary>
      Undefined = -1, 
      Never = 0, 
      Always = 1
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TGetBookingsSearchFields
  {
      BookingNo,
      SupplierNo,
      SupplierName,
      SupplierOrderNo
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSummarizeKolliWeightMode
  {
      Never,
      AlwaysByArticleWeight
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSummarizeKolliVolumeMode
  {
      Never,
      AlwaysByArticleVolume
  }

  /// <summary>
  /// Undefined is -1 here as well, so default(PrefsOrderFlagModes) is UntouchedDisabled (0). All
  /// values 0 to 5 are explicit, so reordering these lines does not renumber them.
  /// </summary>
  public enum PrefsOrderFlagModes
  {
      /// <summary>
      /// Värdet är ej satt
      /// </summary>
      Undefined = -1, 
      UntouchedDisabled = 0, 
      UntouchedEnabled = 1, 
      Never = 2, 
      Always = 3,
      NeverChecked = 4, 
      AlwaysChecked = 5
  }

  /// <summary>
  /// none (0) is the default and is documented as uninitialized. unit, anm1 and anm2 follow as 1 to
  /// 3.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TAiMappableFields
  {
      /// <summary>
      /// Uninitialized value
      /// </summary>
      none, 
      unit, 
      anm1,
      anm2
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TArtShowInpriceMode
  {
      Never, 
      Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderAutoSokMode
  {
      Never, 
      Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TSearchOrderForPick
  {
      All, 
      Dispatcher, 
      Orderno, 
      CustomerNo, 
      CustomerName,
      OrderNoPartial
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TDisplayOrderedAmountModes
  {
      Never, 
      Always
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TAterrapportMode
  {
      Add, 
      Edit, 
      Delete
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDisplayShipDateModes
  {
      Never, 
      Always
  }

  /// <summary>
  /// Fail is 0, so a zero-initialized field selects Fail. Increment is the last value, at 4.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDetailOnGenericBarcode
  {
    Fail, 
    Batchnr, 
    Serial, 
    DueDate,
    Increment
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDetailQuantityMode
  {
    Quantity,
    Adding
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderUnderDeliveryModes
  {
    Allow, 
    Warn, 
    Fail
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderDisplayKolliDialogModes
  {
    Never, 
    SingleAfterRows, 
    ManyDuringPick, 
    ManyAfterAllRows
  }

  /// <summary>
  /// Undefined is 0 here, unlike the Prefs enums where it is -1. An unset field of this type
  /// therefore reads as Undefined, distinct from NoPackages (1).
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderPackagesPickMethod
  {
    Undefined, 
    NoPackages, 
    ShowHeadOnly, 
    ShowRowsOnly, 
    DetailedRowPickMode
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TPicklistOrderModes
  {
    Single,
    Multiple
  }

  /// <summary>
  /// The explicit values equal what implicit numbering would give, so None stays 0 and is the
  /// default.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TOrderTextRowsMethod
  {
    None = 0, 
    All = 1, 
    Grouped = 2
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TRabattTyp
  {
    Procent, 
    Valuta
  }

  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TComboBehaviour
  {
    DropDown, 
    DropDownList
  }

  /// <summary>
  /// Passed as the urval argument of BeginHamtaProjektLista. Default is 0.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public enum TProjektSelectionMode
  {
    Default, 
    EndastAktiv, 
    Samtliga
  }
  #pragma warning restore 1591
}
