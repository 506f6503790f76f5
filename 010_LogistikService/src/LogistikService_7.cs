/*
 * A settings tree returned in one response, with one section per work area (bookings, delivery,
 * inventory, picklists, searches and others) plus free name/value pairs. Most sections are created
 * up front by field initializers or constructors, so server code can set nested values on a new
 * response at once. Barcodes and Properties are never pre-filled. DataContractSerializer skips
 * constructors and initializers when it deserializes, so these defaults apply only to objects made
 * with new, not to ones read off the wire. Many sections hold their own copy of barcode parsing
 * flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetSettingsRequest : GenericRequest
    {
    }

    [DataContract()]
    public class GetSettingsResponse : GenericResponse
    {
        /// <summary>
        /// AiCodes is created here, while the other pre-filled sections use field initializers.
        /// Both ways give a new response a ready AiCodes with an empty Items list.
        /// </summary>
        public GetSettingsResponse()
        {
            AiCodes = new GetSettingsResponseAiCodes();
        }

        [DataMember()]
        public GetSettingsResponseAiCodes AiCodes { get; set; }

        /// <summary>
        /// ArticleInfo and the sections after it are public fields, not properties. DataMember
        /// serializes fields and properties alike.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseArticleInfo ArticleInfo = new GetSettingsResponseArticleInfo();

        /// <summary>
        /// Barcodes has no initializer, so it is null on a new response. This holds even though
        /// GetSettingsResponseBarcodes fills its own Delimited when it is created.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseBarcodes Barcodes { get; set; }

        [DataMember()]
        public GetSettingsResponseBookings Bookings = new GetSettingsResponseBookings();

        [DataMember()]
        public GetSettingsResponseDelivery Delivery = new GetSettingsResponseDelivery();

        [DataMember()]
        public GetSettingsResponseDeliveryNote DeliveryNote = new GetSettingsResponseDeliveryNote();

        [DataMember()]
        public GetSettingsResponseInventory Inventory = new GetSettingsResponseInventory();

        [DataMember()]
        public GetSettingsResponseKolli Kolli = new GetSettingsResponseKolli();

        [DataMember()]
        public GetSettingsResponseManualDeliveryIn ManualDeliveryIn = new GetSettingsResponseManualDeliveryIn();

        [DataMember()]
        public GetSettingsResponseManualDeliveryOut ManualDeliveryOut = new GetSettingsResponseManualDeliveryOut();

        [DataMember()]
        public GetSettingsResponsePicklist Picklist = new GetSettingsResponsePicklist();

        /// <summary>
        /// Properties is null until assigned. As an enumerable of pairs rather than a dictionary,
        /// it allows the same key to appear more than once.
        /// </summary>
        [DataMember()]
        public IEnumerable<KeyValuePair<string, string>> Properties { get; set; }

        [DataMember()]
        public GetSettingsResponseSearchArticle SearchArticle = new GetSettingsResponseSearchArticle();

        [DataMember()]
        public GetSettingsResponseSearchOrder SearchOrder = new GetSettingsResponseSearchOrder();

        [DataMember()]
        public GetSettingsResponseSearchSupplier SearchSupplier = new GetSettingsResponseSearchSupplier();

        [DataMember()]
        public GetSettingsResponseTestSettings TestSettings = new GetSettingsResponseTestSettings();
    }

    [DataContract()]
    public class GetSettingsResponseAiCodes
    {
        /// <summary>
        /// Items starts as an empty list, so a new AiCodes section enumerates to nothing instead of
        /// throwing.
        /// </summary>
        public GetSettingsResponseAiCodes()
        {
            Items = new List<GetSettingsResponseAiCodesItem>();
        }

        /// <summary>
        /// DefaultValueField and MappedRowField are plain ints with no range check here, and read 0
        /// when unset. GtinPrefix reads null.
        /// </summary>
        [DataMember()]
        public int DefaultValueField { get; set; }

        [DataMember()]
        public string GtinPrefix { get; set; }

        /// <summary>
        /// Items is declared as IEnumerable, although the constructor stores a List. To add
        /// entries, a caller must replace the whole sequence or cast it back.
        /// </summary>
        [DataMember()]
        public IEnumerable<GetSettingsResponseAiCodesItem> Items { get; set; }

        [DataMember()]
        public int MappedRowField { get; set; }
    }

    /// <summary>
    /// Pairs a Field number with a Value string. Nothing here keeps Field numbers unique within the
    /// Items sequence.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseAiCodesItem
    {
        [DataMember()]
        public int Field { get; set; }

        [DataMember()]
        public string Value { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseArticleInfo
    {
        /// <summary>
        /// Each section's default enables AI code, Code38 and EAN barcodes and disables delimited
        /// barcodes. Each initializer creates its own instance, so changing one section's flags
        /// leaves every other section unchanged.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    /// <summary>
    /// Four independent switches. A bare new instance has all four false, unlike the section
    /// defaults that create it with three of them true.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseBarcodeInfo
    {
        [DataMember()]
        public bool IsAiCodeEnabled { get; set; }

        [DataMember()]
        public bool IsCode38Enabled { get; set; }

        [DataMember()]
        public bool IsDelimitedEnabled { get; set; }

        [DataMember()]
        public bool IsEANEnabled { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseBarcodes
    {
        /// <summary>
        /// Delimited is created with the section, so Map can be reached on a new Barcodes object
        /// without a null check.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseBarcodesDelimited Delimited { get; set; } = new GetSettingsResponseBarcodesDelimited();
    }

    [DataContract()]
    public class GetSettingsResponseBarcodesDelimited
    {
        /// <summary>
        /// Map starts as an empty list. It is typed as IEnumerable, so adding layouts means
        /// replacing the sequence or casting it back.
        /// </summary>
        [DataMember()]
        public IEnumerable<GetSettingsResponseBarcodesDelimitedItem> Map { get; set; } = new System.Collections.Generic.List<GetSettingsResponseBarcodesDelimitedItem>();
    }

    /// <summary>
    /// One named delimited layout. Separator is a string, and the int members are named as field
    /// positions, with MaxFields as a count. Nothing here checks that any position is below
    /// MaxFields, or that Separator is non-empty.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseBarcodesDelimitedItem
    {
        [DataMember()]
        public int ArtnoField { get; set; }

        [DataMember()]
        public int BarcodeField { get; set; }

        [DataMember()]
        public int BatchNo { get; set; }

        [DataMember()]
        public string BestBeforeDateFormatField { get; set; }

        [DataMember()]
        public int BestBeforeField { get; set; }

        [DataMember()]
        public string MapName { get; set; }

        [DataMember()]
        public int MaxFields { get; set; }

        [DataMember()]
        public string Separator { get; set; }

        [DataMember()]
        public int SerialNoField { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseBookings
    {
        /// <summary>
        /// DefaultCreateBookingmode is an enum. When unset it holds the value 0, which is whichever
        /// CreateBestMode member equals 0, or a bare 0 if no member does.
        /// </summary>
        [DataMember()]
        public CreateBestMode DefaultCreateBookingmode { get; set; }

        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    /// <summary>
    /// Delivery settings are ints, except PrinterEnabled (a bool) and Email_BCC (a string).
    /// RequireSignature and SendEmailAfterRepporting are ints rather than bools, so they can carry
    /// more than two states. All of them read 0 or null when the server sets nothing.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseDelivery
    {
        [DataMember()]
        public int PrintCopies { get; set; }

        [DataMember()]
        public bool PrinterEnabled { get; set; }

        [DataMember()]
        public int PrinterMode { get; set; }

        [DataMember()]
        public int RequireSignature { get; set; }

        [DataMember()]
        public int SendEmailAfterRepporting { get; set; }

        [DataMember()]
        public int DefaultEmailRecepient { get; set; }

        [DataMember()]
        public string Email_BCC { get; set; }
    }

    /// <summary>
    /// Four int mode settings for delivery notes, all 0 by default, plus this section's own barcode
    /// flags.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseDeliveryNote
    {
        [DataMember()]
        public int BackOrderModes { get; set; }

        [DataMember()]
        public int DeliveredQuantityMode { get; set; }

        [DataMember()]
        public int OnAllRowsCompleteMode { get; set; }

        [DataMember()]
        public int OnOverDeliveryMode { get; set; }

        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    /// <summary>
    /// DialogStartValue is carried as a string and is null when unset. ScannerMode is an int that
    /// reads 0 when unset.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseInventory
    {
        [DataMember()]
        public string DialogStartValue { get; set; }

        [DataMember()]
        public int ScannerMode { get; set; }

        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    [DataContract()]
    public class GetSettingsResponseKolli
    {
        /// <summary>
        /// Defaults is created with the section, so a new Kolli section always exposes a defaults
        /// object.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseKolliDefaults Defaults { get; set; } = new GetSettingsResponseKolliDefaults();

        [DataMember()]
        public int DialogMode { get; set; }

        [DataMember()]
        public int ShowChangeDispatcherModes { get; set; }

        [DataMember()]
        public int ShowChangeWayOfDelivery { get; set; }

        [DataMember()]
        public int SummarizeKolliWeightMode { get; set; }

        [DataMember()]
        public int SummarizeKolliVolumeMode { get; set; }
    }

    /// <summary>
    /// Every default, including weights, sizes and Quantity, is carried as text. Nothing here
    /// parses or checks them, and each is null until set.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponseKolliDefaults
    {
        [DataMember()]
        public string GrossWeight { get; set; }

        [DataMember()]
        public string GrossVolume { get; set; }

        [DataMember()]
        public string Height { get; set; }

        [DataMember()]
        public string Length { get; set; }

        [DataMember()]
        public string NetWeight { get; set; }

        [DataMember()]
        public string NetVolume { get; set; }

        [DataMember()]
        public string PackageCode { get; set; }

        [DataMember()]
        public string Quantity { get; set; }

        [DataMember()]
        public string SquareMeters { get; set; }

        [DataMember()]
        public string Width { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseManualDeliveryIn
    {
        /// <summary>
        /// PriceMode reads 0 when unset. This section keeps its own barcode flags, separate from
        /// the delivery-out section below.
        /// </summary>
        [DataMember()]
        public int PriceMode { get; set; }

        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    [DataContract()]
    public class GetSettingsResponseManualDeliveryOut
    {
        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    /// <summary>
    /// Picklist options are mostly ints. The IsEnabled members are ints rather than bools. All of
    /// them default to 0.
    /// </summary>
    [DataContract()]
    public class GetSettingsResponsePicklist
    {
        [DataMember()]
        public int AllowNewRows { get; set; }

        [DataMember()]
        public int BackOrderMode { get; set; }

        [DataMember()]
        public int BarcodeType { get; set; }

        [DataMember()]
        public int DetailOnGeneriBarcode { get; set; }

        /// <summary>
        /// DetailQuantityMode and DetailsQtyMode are separate members holding separate values, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [DataMember()]
        public int DetailQuantityMode { get; set; }

        [DataMember()]
        public int DetailsQtyMode { get; set; }

        /// <summary>
        /// DetailsQuantityStartValue is a string, unlike the int mode settings around it, and is
        /// null when unset.
        /// </summary>
        [DataMember()]
        public string DetailsQuantityStartValue { get; set; }

        [DataMember()]
        public int DisplayKolliDialogMode { get; set; }

        [DataMember()]
        public int DisplayOrderedAmount { get; set; }

        [DataMember()]
        public int DisplayShipDateMode { get; set; }

        [DataMember()]
        public int IsEnabledBatchNo { get; set; }

        [DataMember()]
        public int IsEnabledBestBefore { get; set; }

        [DataMember()]
        public int IsEnabledSerialNo { get; set; }

        [DataMember()]
        public int OnOverDeliveryMode { get; set; }

        [DataMember()]
        public int PicklistMode { get; set; }

        [DataMember()]
        public int PackagesPickMethod { get; set; }

        [DataMember()]
        public int ReportBackMode { get; set; }

        [DataMember()]
        public int ShowChangeDispatcher { get; set; }

        [DataMember()]
        public int ShowCommandBar { get; set; }

        [DataMember()]
        public int TextrowsMode { get; set; }

        [DataMember()]
        public int OnUnderDeliveryMode { get; set; }

        /// <summary>
        /// BarcodeArtInfo and BarcodeItems are two separate instances with the same defaults, so a
        /// picklist can treat the two barcode uses differently.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseBarcodeInfo BarcodeArtInfo = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };

        [DataMember()]
        public GetSettingsResponseBarcodeInfo BarcodeItems = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }

    [DataContract()]
    public class GetSettingsResponseSearchArticle
    {
        /// <summary>
        /// The constructor does nothing, so DefaultSearchField stays at 0 until set.
        /// </summary>
        public GetSettingsResponseSearchArticle()
        {
        }

        [DataMember()]
        public int DefaultSearchField { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseSearchOrder
    {
        [DataMember()]
        public int SearchField { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseSearchSupplier
    {
        [DataMember()]
        public int DefaultSearchField { get; set; }
    }

    [DataContract()]
    public class GetSettingsResponseTestSettings
    {
        /// <summary>
        /// Test settings keep their own barcode flags, created with the same defaults as the other
        /// sections.
        /// </summary>
        [DataMember()]
        public GetSettingsResponseBarcodeInfo Barcode = new GetSettingsResponseBarcodeInfo
        {
            IsAiCodeEnabled = true,
            IsCode38Enabled = true,
            IsDelimitedEnabled = false,
            IsEANEnabled = true,
        };
    }
}
