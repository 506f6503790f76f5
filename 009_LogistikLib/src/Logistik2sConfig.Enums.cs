/*
 * Declares, nested inside the partial Logistik2sConfig class, the enum types that name the
 * selectable modes of configuration settings. Every member carries a System.ComponentModel
 * Description attribute holding its Swedish display text, and anything that reflects over
 * DescriptionAttribute gets that text. The enums carry no logic of their own. Members take
 * implicit values counted from 0 in declaration order, except in OrderPackagesModes, which starts
 * at 1. Inserting or reordering members therefore shifts the numbers that any stored or compared
 * value relies on.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;

namespace LogistikLib
{
  public partial class Logistik2sConfig : INotifyPropertyChanged
  {
    /// <summary>
    /// In the two-member Never/Always pattern used here and in many enums below, Never is 0 and
    /// Always is 1, so a field of this type that is never assigned reads as Never.
    /// </summary>
    public enum PrintOEModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    /// <summary>
    /// The member names here do not describe the choice; the Description text does, by listing a
    /// price source order. Never is 0 and Always is 1, as with the other pairs.
    /// </summary>
    public enum ManualDeliveryInPriceModes
    {
      [Description("1.Sen.Inköpspris 2.Inpris + Frakt + Övrigt")]
      Never,
      [Description("1.Sen.Inköpspris 2.Inpris")]
      Always,
    }

    public enum PrintFSModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    /// <summary>
    /// Default is 0, so an unset value selects the standard order rather than the article number
    /// order.
    /// </summary>
    public enum PrintFsOrderModes
    {
      [Description("Standard")]
      Default,
      [Description("Artikelnr")]
      ArticleNo,
    }

    public enum OrderTransactionModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderScannerModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum InventoryScannerModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum PicklistOrderMode
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum RemoverPicklistOnZeroOrder
    {
      [Description("Nej")]
      Never,
      [Description("Ja")]
      Always,
    }

    /// <summary>
    /// Five members, numbered 0 to 4. OnlyGS1 is 0, so it is what
    /// default(OrderDetailOnGenericBarcode) yields. Going by their descriptions, the other four
    /// each give one use for a scanned barcode that is neither GS1-128 nor delimited.
    /// </summary>
    public enum OrderDetailOnGenericBarcode
    {
      [Description("Tillåt endast GS1-128 eller avgränsade streckkoder")]
      OnlyGS1,
      [Description("Använd som Batchnr")]
      UseAsBatch,
      [Description("Använd som Serienr")]
      UseAsSerial,
      [Description("Använd som Bäst-före")]
      UseAsBestBefore,
      [Description("Öka med 1")]
      IncreaseWithOne,
    }

    public enum OrderDetailQuantityModes
    {
      [Description("Ändrar befintligt antal.")]
      Never,
      [Description("Lägger till antal")]
      Always,
    }

    public enum SerieNrEnabledModes
    {
      [Description("Nej")]
      Never,
      [Description("Ja")]
      Always,
    }

    /// <summary>
    /// ReportDirect is 0, DontReportDirect is 1 and AskToReport is 2, so an unassigned value
    /// reports directly.
    /// </summary>
    public enum OrderAutomatedPick
    {
      [Description("Report direkt to Visma")]
      ReportDirect,
      [Description("Låt orderraden ligga kvar")]
      DontReportDirect,
      [Description("Fråga om order skall rapporteras")]
      AskToReport,
    }

    /// <summary>
    /// CategoryAttribute, whose usage allows any target, is placed on the enum type itself. This
    /// pair uses No and Yes as member names instead of Never and Always, so code written against
    /// those names will not match here.
    /// </summary>
    [Category("Visma flags")]
    public enum OrderSetFSFlagOnComplete
    {
      [Description("Aldrig")]
      No,
      [Description("Alltid")]
      Yes,
    }

    public enum OrderSetFlagEdOnCompleteModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderPopulateVantas
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    /// <summary>
    /// Five source choices, numbered 0 to 4. None sits in the middle at 2, so it is not the default
    /// value; QtyFromOrder at 0 is.
    /// </summary>
    public enum OrderPopulateVantasWhat
    {
      [Description("Antal (från order)")]
      QtyFromOrder,
      [Description("Värde (från AI-Streckkod)")]
      ValueFromAiCodes,
      [Description("Ingen värde")]
      None,
      [Description("Enligt nedanstående (ej wm)")]
      FromDefaultValue,
      [Description("Från beställt antal (ej wm)")]
      FromOrderedQty
    }

    /// <summary>
    /// Never is 0 and turns the feature off. The other three members, 1 to 3, differ in how many
    /// packages are given and when, as their descriptions tell.
    /// </summary>
    public enum OrderEnableKolliModes
    {
      [Description("Nej")]
      Never,
      [Description("Ja, endast ett kolli. Anges när alla rader är plockade.")]
      OneAfterAllRowsPicked,
      [Description("Ja, anges när rader plockas.")]
      AfterEveryRowPicked,
      [Description("Ja, anges när alla rader är plockade.")]
      AfterAllRowsPicked,
    }

    public enum KolliHideDialogModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    /// <summary>
    /// Three members: Never is 0, Always is 1 and Grouped is 2, so a check written only against
    /// Always leaves Grouped out.
    /// </summary>
    public enum TextrowsModes
    {
      [Description("Dölj textrader")]
      Never,
      [Description("Visa textrader")]
      Always,
      [Description("Grupperade - endast Android")]
      Grouped,
    }

    public enum OrderShowOrderedQty
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    /// <summary>
    /// NoRestOrder is 0, so it is the value an unset field of this type has.
    /// </summary>
    public enum OrderBackOrderMode
    {
      [Description("Alltid sätta levererat antal till det värde som står på raden. (Ingen restorder)")]
      NoRestOrder,
      [Description("Alltid nollställa levererad antal. (Skapa sedan restorder manuellt i Visma)")]
      RestOrder,
    }

    /// <summary>
    /// IfNotEmptyOrChanged, value 2, is a third case beyond the Never/Always pair, so a two-way
    /// test on this type does not cover it.
    /// </summary>
    public enum SendEmailFlagModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
      [Description("Om e-post angiven, eller ändras.")]
      IfNotEmptyOrChanged,
    }

    public enum OrderInstructionFields
    {
      [Description("Inget fält")]
      None,
      [Description("Order - anteckningar")]
      Memo,
    }

    public enum PicklistShowChangeWayOfDeliveryModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum ShowChangeDispatcherModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    /// <summary>
    /// None is 0 and One is 1, and the measure kinds follow from Quantity at 2 up to Meters at 5.
    /// </summary>
    public enum ScannerAiCodesDefQty
    {
      [Description("Inget/Tomt resultat")]
      None,
      [Description("1-Ett")]
      One,
      [Description("Antal")]
      Quantity,
      [Description("Vikt")]
      Weight,
      [Description("Volym")]
      Volume,
      [Description("Längdmeter")]
      Meters,
    }

    public enum KolliSumWeightModes
    {
      [Description("Nej")]
      Never,
      [Description("Summera via artikelvikt * levantal")]
      Always,
    }

    public enum KolliSumVolumeMode
    {
      [Description("Nej")]
      Never,
      [Description("Summera via artikelvolym * levantal")]
      Always,
    }

    public enum LogistikRunProgramAfterPicklistSaveMode
    {
      [Description("Nej")]
      No,
      [Description("Ja")]
      Yes,
    }

    /// <summary>
    /// None is 0 here, so an unset value is the off state; WriteToDb is 1 and WriteToAdmin is 2.
    /// </summary>
    public enum ServerKolliModes
    {
      [Description("Nej")]
      None,
      [Description("Skriv till extern databas")]
      WriteToDb,
      [Description("Skriv till administrationsdatabas")]
      WriteToAdmin,
    }

    /// <summary>
    /// None at 0 is the off state and Enabled is 1.
    /// </summary>
    public enum ServerOrderDbModes
    {
      [Description("Inaktiverad")]
      None,
      [Description("Aktiverad")]
      Enabled,
    }

    public enum ScannerUseCodeTypes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum ScannerUseDelimiterModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum ScannerAiCodeEnabledModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum PopulateTBVantas
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderShowPrice
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderShowCustomerNoModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderShowCustomerName
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderShowCommandBarModes
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderShowDispatcherBar
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderShowDeliveryDate
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderWarnOnUnderDelivery
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }

    public enum OrderWarnOnOverDelivery
    {
      [Description("Aldrig")]
      Never,
      [Description("Alltid")]
      Always,
    }
    /// <summary>
    /// Both Category and VerifyDefaultValue are applied to the enum type, not to a property.
    /// Including is 0 and Ignoring is 1.
    /// </summary>
    [Category("Printing")]
    [VerifyDefaultValue]
    public enum IgnoreFoljesedelModes
    {
      [Description("Inkludera")]
      Including,
      [Description("Exkludera")]
      Ignoring,
    }

    /// <summary>
    /// All is 0. Per the descriptions, Ordernr matches the whole order number, while OrdernrParts,
    /// at 5, matches parts of it.
    /// </summary>
    public enum OrderSearchOrderDefaultSearchModes
    {
      [Description("Allt")]
      All,
      [Description("Speditör")]
      Dispatcher,
      [Description("Ordernr (exakt)")]
      Ordernr,
      [Description("Kundnr")]
      Customernr,
      [Description("Kundnamn")]
      Customername,
      [Description("Ordernr (delar)")]
      OrdernrParts,
    }

    /// <summary>
    /// Numbering starts at 1, giving NoPackage 1 up to ShowOnlyPackageHeadWithDetails 4.
    /// default(OrderPackagesModes), like an unassigned field, is 0, which is no named member:
    /// Enum.IsDefined returns false for it, and there is no Description to find.
    /// </summary>
    public enum OrderPackagesModes
    {
      [Description("Visa inga paketartiklar")]
      NoPackage = 1,
      [Description("Visa endast pakethuvud")]
      ShowOnlyPackageHead,
      [Description("Visa endast ingående rader")]
      ShowOnlyPackageRows,
      [Description("Visa endast huvud med detaljerad avstämning")]
      ShowOnlyPackageHeadWithDetails,
    }
  }



  /// <summary>
  /// Attribute to notify a need for an array enum creation
  /// </summary>
  class NeedsEnumAttribute : Attribute { public NeedsEnumAttribute() { } }

  /// <summary>
  /// Attribute to tell none can have a clue what this is.
  /// </summary>
  class NoClueAttribute : Attribute { public NoClueAttribute() { } }
}
