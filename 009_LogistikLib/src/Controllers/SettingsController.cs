/*
 * Builds the settings payload for clients from the shared configuration in
 * Settings.LogistikSettings, plus the delimited-barcode maps and AI code maps held in their own
 * settings collections. GetSettings reads the config once and maps it into one nested section per
 * screen or workflow. Two private helpers fill the AI code and delimited barcode sections.
 * GetSettings_Old then adds every public property of the same config object as a name/value string
 * pair, found by reflection. No state is kept between calls, so each call reflects whatever the
 * settings hold at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LogistikLib.Helpers;
using LogistikLib.Models.Settings;
using LogistikService;

namespace LogistikLib.Controllers
{
    /// <summary>
    /// Has no fields; every call rebuilds its result from the static Settings members.
    /// </summary>
    internal class SettingsController
    {
        public SettingsController()
        {

        }

        /// <summary>
        /// The request is not read, so every caller gets the same answer for the same settings.
        /// There is no try/catch: any exception while reading settings or converting values reaches
        /// the caller instead of becoming an error response. State OK and Success true are set
        /// unconditionally.
        /// </summary>
        internal GetSettingsResponse GetSettings(GetSettingsRequest req)
        {
            // The same pref object is passed to GetSettings_Old below, so the typed sections and
            // the flat Properties list describe the same config object.
            var pref = Settings.LogistikSettings;

            // Each scanner flag becomes true only when its mode equals
            // ScannerAiCodeEnabledModes.Always, and any other mode value gives false. The (int)
            // casts pass the raw enum numbers through unchanged, so clients must use the same
            // numbering as the config enums. PrintCopies turns a null setting into 0.
            // PrinterEnabled is always true and AllowNewRows is always 0, whatever the config
            // holds. The ErrorMessage field starts as an empty string.
            var res = new GetSettingsResponse
            {
                AiCodes = GetSettingsResponseAiCodes(),
                ArticleInfo =
                        new GetSettingsResponseArticleInfo()
                        {
                            Barcode = new GetSettingsResponseBarcodeInfo()
                            {
                                IsAiCodeEnabled = pref.SCANNER_ARTINFO_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                                IsCode38Enabled = pref.SCANNER_ARTINFO_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                                IsDelimitedEnabled = pref.SCANNER_ARTINFO_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                                IsEANEnabled = pref.SCANNER_ARTINFO_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                            }
                        },
                Barcodes = new GetSettingsResponseBarcodes
                {
                    Delimited = GetDelimitedBarcodeSettings()
                },
                Bookings = new GetSettingsResponseBookings
                {
                    Barcode = new GetSettingsResponseBarcodeInfo()
                    {
                        IsAiCodeEnabled = pref.SCANNER_BOOK_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_BOOK_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_BOOK_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_BOOK_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    },
                    DefaultCreateBookingmode = (CreateBestMode)pref.GUI_BEST_CREATE_MODE
                },
                Delivery = new GetSettingsResponseDelivery
                {
                    PrintCopies = pref.GUI_LEVERANS_COPIES ?? 0,
                    PrinterEnabled = true,
                    PrinterMode = (int)pref.GUI_LEVERANS_PRINT_RECIEPT,
                    RequireSignature = (int)pref.GUI_LEVERANS_REQUIRE_SIGNATURE,
                    
                    SendEmailAfterRepporting = (int)pref.MAILDN_LEV_SEND_MAIL_FLAG,
                    DefaultEmailRecepient = (int)pref.MAILDN_LEV_DEFAULT_RECIPIENT,
                    Email_BCC = pref.MAILDN_LEV_BCC                
                },
                DeliveryNote = new GetSettingsResponseDeliveryNote
                {
                    BackOrderModes = (int)pref.GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS,
                    Barcode = new GetSettingsResponseBarcodeInfo()
                    {
                        IsAiCodeEnabled = pref.SCANNER_DEL_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_DEL_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_DEL_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_DEL_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    },
                    DeliveredQuantityMode = (int)pref.GUI_FS_POPULATE_TB_VANTAS,
                    OnAllRowsCompleteMode = (int)pref.GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS,
                    OnOverDeliveryMode = (int)pref.GUI_BEST_WARN_ON_OVERDELIVERY
                },
                ErrorMessage = "",
                Inventory = new GetSettingsResponseInventory
                {
                    Barcode = new GetSettingsResponseBarcodeInfo
                    {
                        IsAiCodeEnabled = pref.SCANNER_INVEN_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_INVEN_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_INVEN_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_INVEN_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    }, 
                    DialogStartValue = pref.INVENTORY_INITIAL_VALUE,
                    ScannerMode = (int)pref.INVENTORY_SCANNER_MODE
                },
                Kolli = new GetSettingsResponseKolli
                {
                    Defaults = new GetSettingsResponseKolliDefaults
                    {
                        GrossVolume = pref.KOLLI_DEFAULT_GROSS_VOLUME,
                        GrossWeight = pref.KOLLI_DEFAULT_GROSS_WEIGHT,
                        Height = pref.KOLLI_DEFAULT_HEIGHT,
                        Length = pref.KOLLI_DEFAULT_LENGTH,
                        NetVolume = pref.KOLLI_DEFAULT_NETVOLUME,
                        NetWeight = pref.KOLLI_DEFAULT_NETWEIGHT,
                        PackageCode = pref.KOLLI_DEFAULT_PACKAGE,
                        Quantity = pref.KOLLI_DEFAULT_QUANTITY,
                        SquareMeters = pref.KOLLI_DEFAULT_M2,
                        Width = pref.KOLLI_DEFAULT_WIDTH
                    },
                    DialogMode = (int)pref.KOLLI_HIDE_DIALOG,
                    ShowChangeDispatcherModes = (int)pref.SHOW_CHANGEDISPATCHER,
                    ShowChangeWayOfDelivery = (int)pref.SHOW_CHANGEWAYOFDELIVERY,
                    SummarizeKolliVolumeMode = (int)pref.KOLLI_SUM_VOLUME_MODE,
                    SummarizeKolliWeightMode = (int)pref.KOLLI_SUM_WEIGHT_MODE
                },
                ManualDeliveryIn = new GetSettingsResponseManualDeliveryIn
                {
                    Barcode = new GetSettingsResponseBarcodeInfo
                    {
                        IsAiCodeEnabled = pref.SCANNER_MAN_IN_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_MAN_IN_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_MAN_IN_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_MAN_IN_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    },
                    PriceMode = (int)pref.MAN_DELIN_PRICE_MODE
                },
                ManualDeliveryOut = new GetSettingsResponseManualDeliveryOut
                {
                    Barcode = new GetSettingsResponseBarcodeInfo
                    {
                        IsAiCodeEnabled = pref.SCANNER_MAN_OUT_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_MAN_OUT_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_MAN_OUT_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_MAN_OUT_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    },

                },
                Picklist = new GetSettingsResponsePicklist
                {
                    AllowNewRows = 0,
                    BackOrderMode = (int)pref.ORDER_BACK_ORDER_MODE,
                    BarcodeArtInfo = new GetSettingsResponseBarcodeInfo()
                    {
                        IsAiCodeEnabled = pref.SCANNER_ORD_ART_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_ORD_ART_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_ORD_ART_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_ORD_ART_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    },
                    BarcodeItems = new GetSettingsResponseBarcodeInfo()
                    {
                        IsAiCodeEnabled = pref.SCANNER_ORD_ROW_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_ORD_ROW_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_ORD_ROW_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_ORD_ROW_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    },
                    BarcodeType = (int)pref.SCANNER_USE_CODE_TYPE,
                    DetailOnGeneriBarcode = (int)pref.ORDERDETAIL_ON_GENERIC_BARCODE,
                    DetailQuantityMode = (int)pref.GUI_ORDER_DETAIL_QUANTITY_MODE,
                    DetailsQtyMode = (int)pref.GUI_ORDER_POP_TB_VANTAS_WHAT,
                    DetailsQuantityStartValue = pref.ORDER_INITIAL_VALUE,
                    DisplayKolliDialogMode = (int)pref.GUI_ORDER_ENABLE_KOLLI,
                    DisplayOrderedAmount = (int)pref.GUI_ORDER_SHOW_ORDERED_QTY,
                    DisplayShipDateMode = (int)pref.GUI_ORDER_SHOW_SHIPDATE,
                    IsEnabledBatchNo = (int)pref.ORDER_BATCHNR_ENABLED,
                    IsEnabledBestBefore = (int)pref.ORDER_BASTFORE_ENABLED,
                    IsEnabledSerialNo = (int)pref.ORDER_SERIENR_ENABLED,
                    OnOverDeliveryMode = (int)pref.GUI_ORDER_WARN_ON_OVERDELIVERY,
                    OnUnderDeliveryMode = (int)pref.GUI_ORDER_WARN_ON_UNDERDELIVERY,
                    PicklistMode = (int)pref.PICKLIST_ORDER_MODE,
                    PackagesPickMethod = (int)pref.GUI_ORDER_PACKAGES_METHOD,
                    ReportBackMode = (int)pref.GUI_ORDER_AUTOMATIC_PICK,
                    ShowChangeDispatcher = (int)pref.SHOW_CHANGEDISPATCHER,
                    ShowCommandBar = (int)pref.GUI_ORDER_SHOW_COMMANDBAR,
                    TextrowsMode = (int)pref.GUI_ORDER_TEXTROWS_METHOD
                },
                SearchArticle = new GetSettingsResponseSearchArticle
                {
                    DefaultSearchField = (int)pref.GUI_BEST_SEARCH_ART_DEF_SORT
                },

                SearchOrder = new GetSettingsResponseSearchOrder
                {
                    SearchField = (int)pref.GUI_ORDER_SEARCH_ORDER_DEF_SORT
                },
                SearchSupplier = new GetSettingsResponseSearchSupplier
                {
                    DefaultSearchField = (int)pref.GUI_BEST_SEARCH_SUP_DEF_SORT
                },
                State = ErrorState.OK,
                Success = true,
                TestSettings = new GetSettingsResponseTestSettings
                {
                    Barcode = new GetSettingsResponseBarcodeInfo()
                    {
                        IsAiCodeEnabled = pref.SCANNER_TEST_AICODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsCode38Enabled = pref.SCANNER_TEST_CODE39_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsDelimitedEnabled = pref.SCANNER_TEST_DELIM_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always,
                        IsEANEnabled = pref.SCANNER_TEST_EANCODE_ENABLED == Logistik2sConfig.ScannerAiCodeEnabledModes.Always
                    }
                }
            };

            // Properties is filled after the typed sections. It holds every config property as
            // strings, including ones the sections above don't map.
            res.Properties = GetSettings_Old(pref);

            // Returns the response with every section filled. No section is left null, although
            // ManualDeliveryOut carries only its barcode flags.
            return res;
        }

        /// <summary>
        /// Builds one map item per delimited-barcode setting entry, describing which field
        /// positions of a split barcode hold which value.
        /// </summary>
        private GetSettingsResponseBarcodesDelimited GetDelimitedBarcodeSettings()
        {
            // An empty settings collection yields an empty Map array rather than null.
            var mapping = Settings.DelimitedBarcodeSettings;
            // ToArray materializes the query here, so the collection is read while this call runs.
            return new GetSettingsResponseBarcodesDelimited()
            {
                Map = (from q in mapping
                      select new GetSettingsResponseBarcodesDelimitedItem()
                      {
                          // ArtNoField and BarcodeField are cast straight to int. The batch,
                          // best-before, max-fields and serial positions go through AsInteger(0)
                          // and then GetValueOrDefault, so a null result becomes 0.
                          // BestBeforeDateFormatField is fixed to the literal "yyyy-MM-dd" for
                          // every map, and Separator and MapName are copied as stored.
                          ArtnoField = (int)q.ArtNoField,
                          BarcodeField = (int)q.BarcodeField,
                          BatchNo = q.BatchnoField.AsInteger(0).GetValueOrDefault(),
                          BestBeforeDateFormatField = "yyyy-MM-dd",
                          BestBeforeField = q.BestBeforeDateField.AsInteger(0).GetValueOrDefault(),
                          MapName = q.MapName,
                          MaxFields = q.MaxFields.AsInteger(0).GetValueOrDefault(),
                          Separator = q.Separator,
                          SerialNoField = q.SerialField.AsInteger(0).GetValueOrDefault()
                      }).ToArray()
            };
        }

        /// <summary>
        /// Builds the AI code section. Three scalar fields come from the main config: the default
        /// quantity field, the GTIN prefix and the mapped row field. Items holds one entry per AI
        /// code mapping.
        /// </summary>
        private GetSettingsResponseAiCodes GetSettingsResponseAiCodes()
        {
            // Settings.LogistikSettings is read again below rather than reusing the pref object
            // from GetSettings, because this helper takes no parameters.
            var mapping = Settings.AiCodesSettings;
            // The two enum-typed settings are cast to int, so their numeric values reach the
            // client unchanged.
            return new GetSettingsResponseAiCodes()
            {
                DefaultValueField = (int) Settings.LogistikSettings.SCANNER_AICODE_DEF_QTY_VAL,
                GtinPrefix = Settings.LogistikSettings.AICODE_GTIN_PREFIX,
                MappedRowField = (int)Settings.LogistikSettings.SCANNER_AICODEField,
                Items = (from q in mapping
                    select new GetSettingsResponseAiCodesItem()
                    {
                        // Convert.ToInt32 turns a null Field into 0. A non-numeric string throws
                        // FormatException and an out-of-range value throws OverflowException;
                        // neither is caught here, so either one fails the whole GetSettings call.
                        Field = Convert.ToInt32(q.Field),
                        Value = q.Value
                    }).ToArray()
            };
        }

        /// <summary>
        /// Public and static, so it can be called without a controller instance. It flattens any
        /// config object into one pair per public property: the key is the property name and the
        /// value is its string form or null.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> GetSettings_Old(Logistik2sConfig prefs)
        {
            // A null config can't be reflected over, so it is rejected up front.
            if (prefs == null)
            {
                // The exception's message is the literal parameter name.
                throw new ArgumentException("prefs");
            }

            // Every property adds exactly one pair, so the list length equals the number of public
            // properties on the runtime type.
            var prefsList = new List<KeyValuePair<string, string>>();
            // Uses the runtime type, not the declared Logistik2sConfig, so a derived config type
            // also contributes its extra properties.
            Type t = prefs.GetType();
            // Reflection does not guarantee the order GetProperties returns, so consumers should
            // look up entries by key rather than by position.
            foreach (PropertyInfo prop in prefs.GetType().GetProperties())
            {
                // The property name is used as the key exactly as declared, with no case change.
                var propName = prop.Name;
                // value stays null when the property value is null and is not an enum, so null
                // settings appear as pairs with a null value rather than being skipped.
                string value = null;
                // Looks the property up again by name on the same type. This works only while each
                // name maps to one property; GetProperty throws AmbiguousMatchException when a
                // name is declared more than once, for example by hiding.
                PropertyInfo itemInfo = t.GetProperty(prop.Name);
                // Passing null as the index arguments works only for ordinary properties; an
                // indexer on the config type would make this call throw.
                object obj = itemInfo.GetValue(prefs, null);
                // Enum-typed properties are checked first so they are written as numbers, matching
                // the (int) casts in GetSettings.
                if (itemInfo.PropertyType.IsEnum)
                {
                    // An enum value whose underlying number is 2 becomes "2", not its member name.
                    value = Convert.ToInt32(obj).ToString();
                }
                else if (obj != null)
                {
                    // ToString on numbers and dates uses the current culture, so a double 1.5 can
                    // appear as "1,5" when the process runs under a culture with a comma decimal
                    // separator.
                    value = obj.ToString();
                }

                // The pair is built even when value is null.
                KeyValuePair<string, string> pref = new KeyValuePair<string, string>(propName, value);
                prefsList.Add(pref);
            }
            // The list is returned as an IEnumerable and is fully built before it is returned.
            return prefsList;
        }
    }
}
