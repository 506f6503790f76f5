#define ENABLE_QUICKINSTRUCTIONS_KOLLI
#define PICKLIST_SUBST_SERIAL

#region Using Directives

using Microsoft.VisualBasic.Logging;
using CommonsLib;

using System.ComponentModel;

#endregion

namespace LogistikLib
{
    public partial class Logistik2sConfig : INotifyPropertyChanged
    {
        public enum AllwaysTodaysDateLev
        {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1
        }
        public enum DeliveryRequiresSignatureModes
        {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1 
        }
        public enum DeliveryPrintRecieptModes
        {
            [Description("Fråga")]
            Ask = 0,
            [Description("Aldrig")]
            Never = 1,
            [Description("Alltid")]
            Always = 2 
        }
        public enum BestSearchArtDefault
        {
            [Description("Artnr")]
            Artnr = 0,
            [Description("Artnamn")]
            Artname = 1,
            [Description("Streckkod")]
            Barcode = 2,
            [Description("Artnr (exakt)")]
            ArtnrExact = 3,
            [Description("Artnr (Visma)")]
            ArtnrVisma = 4,
            [Description("Streckkod (Visma)")]
            BarcodeVisma = 5 
        }
        public enum BestSearchSupDefault
        {
            [Description("Levnr")]
            Supliernr = 0, 
            [Description("Levnamn")]
            SuplierName = 1 
        }
        public enum BestCreateModes
        {
            [Description("Skapa flera beställningar baserat på artikelns huvudleverantör")]
            Never = 0,
            [Description("Samtliga artiklar på samma beställning till vald leverantör")]
            Always = 1 
        }
        public enum BookingWarnOnOverDelivery
        {
            [Description("Alltid")]
            Always = 0, 
            [Description("Fråga")]
            Ask = 1,
            [Description("Aldrig")]
            Never = 2
        }
        public enum BookingWarnOnUnderDelivery
        {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1
        }
        public enum BookingSetPrintedModes
        {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1
        }
        public enum AutoDeliverOrder
        {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1
        }

        public enum AutoRest
        {
            [Description("Alltid restnotering")]
            Always = 0,
            [Description("Aldrig restnotering")]
            Never = 1,
            [Description("Fråga om resnotering önskas")]
            Ask = 2
        }

        public enum AutoCompleteOnAllRows
        {
            [Description("Aldrig")]
            Never = 0,
            [Description("Alltid")]
            Always = 1
        }

        public enum ArtikelSokEndastLagervaror
        {
            [Description("Ja, endast lagervaror")]
            Yes = 0,
            [Description("Nej, alla artiklar")]
            No = 1
        }

        public enum DispatchNoteScannerModes
        {
            [Description("Visa artikel information")]
            ShowArtInfo = 0, 
            [Description("Öka antal från AI kod eller med 1")]
            Increment = 1,
            [Description("Öka antal från AI kod eller 1 och visa detaljer")]
            IncrementAndShowInfo = 2
        }
        public enum DeliveryListFilterMode
        {
            [Description("Extradokument")]
            Extradocument = 0,
            [Description("Följesedel")]
            DeliveryNote = 1,
            [Description("Följesedel och extadokument")]
            DeliveryNotAndExtraDoc = 2
        }

        public enum DefaultEmailRecepientModes
        {
            [Description("Tom")]
            Empty = 0,
            [Description("Kundens e-post")]
            CustomersEmail = 1,
        }

        public enum DeliveryAlwaysPositive
        {
            [Description("Av")]
            Off = 0 , 
            [Description("På")]
            On = 1, 
        }
        public enum DatabaseEnabled
        {
            [Description("Nej")]
            No = 0,
            [Description("Ja")]
            Yes = 1,

        }
        public enum DisableOrderRowsWhenNoQty
        {
            [Description("Aldrig")]
            No = 0,
            [Description("Alltid")]
            Yes = 1,
        }
        public enum DisableUseLocalRemarModes
        {
            [Description("Lås aktiverat")]
            LockEnabled = 0,
            [Description("Lås är avstängd, används inte")]
            LockDisabled= 1,
        }

        public enum BatchNrEnabledModes
        {
            [Description("Nej")]
            Never = 0,
            [Description("Ja")]
            Always = 1
        }
        public enum BastForeEnabledModes
        {
            [Description("Nej")]
            Never = 0,
            [Description("Ja")]
            Always = 1
        }
        public enum AiMappableFields
        {
            [Description("Ingen")]
            None = 0,
            [Description("Enhet")]
            Unit = 1,
            [Description("Anteckning 1")]
            Remark1 = 2,
            [Description("Anteckning 2")]
            Remark2 = 3,
        }

        /// <summary>
        /// Spara dig till en ini fil
        /// </summary>
        /// <param name="filename">Full path till ini filen som ska sparas</param>
        public void Save(string filename)
        {
            BELNOLIO.Helpers.IniParser lDataParser = new BELNOLIO.Helpers.IniParser(filename, false);

            lDataParser.AddSetting(SECTION_GENERAL, "SPCSSokvag", _SPCSSokvag);
            lDataParser.AddSetting(SECTION_GENERAL, "SkrivareOE", _SkrivareOE);
            lDataParser.AddSetting(SECTION_GENERAL, "SkrivareFS", _SkrivareFS);
            lDataParser.AddSetting(SECTION_GENERAL, "SkrivareFS_local", _SkrivareFS_local);

            lDataParser.AddSetting(SECTION_GENERAL, "SkrivOE", _SkrivOE);
            lDataParser.AddSetting(SECTION_GENERAL, "accesskey", _accesskey);
            lDataParser.AddSetting(SECTION_GENERAL, "LicNr", _LicNr);
            lDataParser.AddSetting(SECTION_GENERAL, "LicNamn", _LicNamn);
            lDataParser.AddSetting(SECTION_GENERAL, "SokvagAdkDll", _SokvagAdkDll);
            lDataParser.AddSetting(SECTION_GENERAL, "ServiceName", _ServiceName);
            lDataParser.AddSetting(SECTION_GENERAL, "MachineName", _MachineName);

            lDataParser.AddSetting(SECTION_GENERAL, "AutoLevereraOrder", _AutoLevereraOrder);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_OE_NO_COPIES", _PRINT_OE_NO_COPIES);
            lDataParser.AddSetting(SECTION_GENERAL, "AntalSoktraffarArtiklar", _AntalSoktraffarArtiklar);
            lDataParser.AddSetting(SECTION_GENERAL, "LicnrInventering", _LicnrInventering);
            lDataParser.AddSetting(SECTION_GENERAL, "LicnrManutlev", _LicnrManutlev);
            lDataParser.AddSetting(SECTION_GENERAL, "LicnrManinlev", _LicnrManinlev);
            lDataParser.AddSetting(SECTION_GENERAL, "Licnrinleverans", _Licnrinleverans);

            lDataParser.AddSetting(SECTION_GENERAL, "AlltidDagensDatumInlev", _AlltidDagensDatumInlev);

            lDataParser.AddSetting(SECTION_GENERAL, "LicnrOrderplock", _LicnrOrderplock);
            lDataParser.AddSetting(SECTION_GENERAL, "ArtikelSort", _ArtikelSort);
            lDataParser.AddSetting(SECTION_GENERAL, "SokvagForLogos", _SokvagForLogos);
            lDataParser.AddSetting(SECTION_GENERAL, "Namn", _Namn);
            lDataParser.AddSetting(SECTION_GENERAL, "Foljesedelspath", _Foljesedelspath);
            lDataParser.AddSetting(SECTION_GENERAL, "ScriptEfterAterrapp", _ScriptEfterAterrapp);
            lDataParser.AddSetting(SECTION_GENERAL, "SQLDatabase", _SQLDatabase);

            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS", _PRINT_FS);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_LOGOTYPE", _PRINT_FS_LOGOTYPE);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_LOGO_FOLDER", _PRINT_FS_LOGO_FOLDER);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_NO_COPIES", _PRINT_FS_NO_COPIES);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_PDF", _PRINT_FS_PDF);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_QRFILE", _PRINT_FS_QRFILE);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_LEV_QRFILE", _PRINT_FS_LEV_QRFILE);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_USE_CUSTOM_REPORTS", _PRINT_FS_USE_CUSTOM_REPORTS);

            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_IGNORE_FOELJESEDEL", _ORDER_IGNORE_FOELJESEDEL);
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_MAX_COUNT", _ORDER_MAX_COUNT);

            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_SKIP_NO_QUANT_ROWS", _ORDER_SKIP_NO_QUANT_ROWS);
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_SET_FLAG_FS_ON_COMPLETE", _ORDER_SET_FLAG_FS_ON_COMPLETE);
            lDataParser.AddSetting(SECTION_GENERAL, "DISABLE_LOCK_USING_REMARK", _DISABLE_LOCK_USING_REMARK);
            lDataParser.AddSetting(SECTION_GENERAL, "DISABLE_ORDER_SKIP_NO_QUANT", _DISABLE_ORDER_SKIP_NO_QUANT);

            lDataParser.AddSetting(SECTION_GENERAL, "SERVICEPORT", _SERVICEPORT);
            lDataParser.AddSetting(SECTION_GENERAL, "SERVICEDISPLAYNAME", _SERVICEDISPLAYNAME);

            lDataParser.AddSetting(SECTION_GENERAL, "DB_SERVER_NAME", _DB_SERVER_NAME);
            lDataParser.AddSetting(SECTION_GENERAL, "DB_USERNAME", _DB_USERNAME);
            lDataParser.AddSetting(SECTION_GENERAL, "DB_PASSWORD", _DB_PASSWORD);
            lDataParser.AddSetting(SECTION_GENERAL, "DB_USEINTEGRATED_SECURITY", _DB_USEINTEGRATED_SECURITY);
            lDataParser.AddSetting(SECTION_GENERAL, "DB_DATABASE", _DB_DATABASE);

            lDataParser.AddSetting(SECTION_GENERAL, "PDF_ARCHIVE_PATH", _PDF_ARCHIVE_PATH);
            
            lDataParser.AddSetting(SECTION_GENERAL, "REMOVE_PICKLIST_ON_ZERO_ORDER", _REMOVE_PICKLIST_ON_ZERO_ORDER);
            lDataParser.AddSetting(SECTION_GENERAL, "ADD_TEXTROW_ON_ZERO_ORDER", _ADD_TEXTROW_ON_ZERO_ORDER);
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_BATCHNR_ENABLED", _ORDER_BATCHNR_ENABLED);
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_SERIENR_ENABLED", _ORDER_SERIENR_ENABLED);
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_BASTFORE_ENABLED", _ORDER_BASTFORE_ENABLED);

            lDataParser.AddSetting(SECTION_GENERAL, "AICODE_GTIN_PREFIX", _AICODE_GTIN_PREFIX);
            lDataParser.AddSetting(SECTION_GENERAL, "AICODE_GTIN_STOPCHAR", _AICODE_GTIN_STOPCHAR);
            lDataParser.AddSetting(SECTION_GENERAL, "AntalSokTraffarLeverantorer", _AntalSokTraffarLeverantorer);
            lDataParser.AddSetting(SECTION_GENERAL, "AntalSokTraffarBestallningar", _AntalSokTraffarBestallningar);

            lDataParser.AddSetting(SECTION_GENERAL, "WEB_SERVER_PORT", _WEB_SERVER_PORT);
            lDataParser.AddSetting(SECTION_GENERAL, "WEB_SERVER_START", _WEB_SERVER_START);

            lDataParser.AddSetting(SECTION_GENERAL, "SIGNATURE_ARCHIVE_FOLDER", _SIGNATURE_ARCHIVE_FOLDER);

            lDataParser.AddSetting(SECTION_GENERAL, "LOGFILE", _LOGFILE);

            lDataParser.AddSetting(SECTION_GENERAL, "ArtikelSokEndastLagerVaror", _ArtikelSokEndastLagerVaror);

            lDataParser.AddSetting(SECTION_GENERAL, "DELIVERY_ALWAYS_POSITIVE", _DELIVERY_ALWAYS_POSITIVE);

            lDataParser.AddSetting(SECTION_GENERAL, "SPCSCommonFiles", _SPCSCommonFiles);

            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_FRXFILE", _PRINT_FS_FRXFILE);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_LEV_FRXFILE", _PRINT_LEV_FRXFILE);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_USE_FASTREPORTS", _PRINT_USE_FASTREPORTS);
            lDataParser.AddSetting(SECTION_GENERAL, "SERVER_KOLLI_MODE", _SERVER_KOLLI_MODE);
            lDataParser.AddSetting(SECTION_GENERAL, "BOOKING_SET_PRINTED_MODE", _BOOKING_SET_PRINTED_MODE);
            lDataParser.AddSetting(SECTION_GENERAL, "PRINT_FS_ROWSFILTER", _PRINT_FS_ROWSFILTER);
            lDataParser.AddSetting(SECTION_GENERAL, "SERVER_ORDER_DB_MODE", _SERVER_ORDER_DB_MODE);
            lDataParser.AddSetting(SECTION_GENERAL, "DB_ENABLED", _DB_ENABLED);

            // the new order instruction mappable field
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_INSTRUCTION_FIELD", _ORDER_INSTRUCTION_FIELD);
            // new in version 3.1 weather of not to set OE flag ed after completing this order
            lDataParser.AddSetting(SECTION_GENERAL, "ORDER_SET_FLAG_ED_ON_COMPLETE", _ORDER_SET_FLAG_ED_ON_COMPLETE);

#if PICKLIST_SUBST_SERIAL
            lDataParser.AddSetting(SECTION_GENERAL, "PICKLIST_REMEMBER_SERIAL_ON_SPLIT", _PICKLIST_REMEMBER_SERIAL_ON_SPLIT);
#endif

            lDataParser.AddSetting(SECTION_PDA, "BARCODE_MAPPING_REGEX", _BARCODE_MAPPING_REGEX);
            lDataParser.AddSetting(SECTION_PDA, "GUI_FRONT_BUTTON_ORDER", _GUI_FRONT_BUTTON_ORDER);

            lDataParser.AddSetting(SECTION_PDA, "GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS", _GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS);
            lDataParser.AddSetting(SECTION_PDA, "GUI_FS_POPULATE_TB_VANTAS", _GUI_FS_POPULATE_TB_VANTAS);
            lDataParser.AddSetting(SECTION_PDA, "GUI_FS_AUTO_REST", _GUI_FS_AUTO_REST);
            lDataParser.AddSetting(SECTION_PDA, "GUI_FS_SCANNER_MODE", _GUI_FS_SCANNER_MODE);

            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_KUNDNR", _GUI_ORDER_SHOW_KUNDNR);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_KUNDNAMN", _GUI_ORDER_SHOW_KUNDNAMN);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_POPULATED_TB_VANTAS", _GUI_ORDER_POPULATED_TB_VANTAS);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_POP_TB_VANTAS_WHAT", _GUI_ORDER_POP_TB_VANTAS_WHAT);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_AUTOMATIC_PICK", _GUI_ORDER_AUTOMATIC_PICK);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SCANNER_MODE", _GUI_ORDER_SCANNER_MODE);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_PRICE", _GUI_ORDER_SHOW_PRICE);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_ENABLE_KOLLI", _GUI_ORDER_ENABLE_KOLLI);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_WARN_ON_OVERDELIVERY", _GUI_ORDER_WARN_ON_OVERDELIVERY);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_WARN_ON_UNDERDELIVERY", _GUI_ORDER_WARN_ON_UNDERDELIVERY);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_PACKAGES_METHOD", _GUI_ORDER_PACKAGES_METHOD);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_TEXTROWS_METHOD", _GUI_ORDER_TEXTROWS_METHOD);

            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_WARN_ON_OVERDELIVERY", _GUI_BEST_WARN_ON_OVERDELIVERY);
            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_WARN_ON_UNDERDELIVERY", _GUI_BEST_WARN_ON_UNDERDELIVERY);

            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_SEARCH_ART_DEF_SORT", _GUI_BEST_SEARCH_ART_DEF_SORT);
            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_SEARCH_SUP_DEF_SORT", _GUI_BEST_SEARCH_SUP_DEF_SORT);
            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_SEARCH_ART_MAX_HITS", _GUI_BEST_SEARCH_ART_MAX_HITS);
            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_SEARCH_SUP_MAX_HITS", _GUI_BEST_SEARCH_SUP_MAX_HITS);
            lDataParser.AddSetting(SECTION_PDA, "GUI_BEST_CREATE_MODE", _GUI_BEST_CREATE_MODE);
            

            lDataParser.AddSetting(SECTION_PDA, "GUI_LEVERANS_REQUIRE_SIGNATURE", _GUI_LEVERANS_REQUIRE_SIGNATURE);
            lDataParser.AddSetting(SECTION_PDA, "GUI_LEVERANS_PRINT_RECIEPT", _GUI_LEVERANS_PRINT_RECIEPT);
            lDataParser.AddSetting(SECTION_PDA, "GUI_LEVERANS_COPIES", _GUI_LEVERANS_COPIES);

            lDataParser.AddSetting(SECTION_PDA, "MAILDN_LEV_SEND_MAIL_FLAG", _MAILDN_LEV_SEND_MAIL_FLAG);
            lDataParser.AddSetting(SECTION_PDA, "MAILDN_LEV_DEFAULT_RECIPIENT", _MAILDN_LEV_DEFAULT_RECIPIENT);
            lDataParser.AddSetting(SECTION_PDA, "MAILDN_LEV_BCC", _MAILDN_LEV_BCC);

            lDataParser.AddSetting(SECTION_PDA, "DELIVERY_LIST_FILTER", _DELIVERY_LIST_FILTER);

            // ordrar - sortering
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SEARCH_ORDER_DEF_SORT", _GUI_ORDER_SEARCH_ORDER_DEF_SORT);

            // order detail on generic barcode
            lDataParser.AddSetting(SECTION_PDA, "ORDERDETAIL_ON_GENERIC_BARCODE", _ORDERDETAIL_ON_GENERIC_BARCODE);

            // kolli defaults
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_QUANTITY", _KOLLI_DEFAULT_QUANTITY);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_NETWEIGHT", _KOLLI_DEFAULT_NETWEIGHT);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_NETVOLUME", _KOLLI_DEFAULT_NETVOLUME);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_GROSS_WEIGHT", _KOLLI_DEFAULT_GROSS_WEIGHT);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_GROSS_VOLUME", _KOLLI_DEFAULT_GROSS_VOLUME);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_M2", _KOLLI_DEFAULT_M2);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_HIDE_DIALOG", _KOLLI_HIDE_DIALOG);

            // plockdialog kommando av / på
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_TRANSACTION_MODE", _GUI_ORDER_TRANSACTION_MODE);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_DISPATCHER_BAR", _GUI_ORDER_SHOW_DISPATCHER_BAR);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_COMMANDBAR", _GUI_ORDER_SHOW_COMMANDBAR);

            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_PACKAGE", _KOLLI_DEFAULT_PACKAGE);

            // scanner AI code field mapping
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_AICODEField", _SCANNER_AICODEField);

            lDataParser.AddSetting(SECTION_PDA, "SCANNER_AICODE_DEFAULT_VALUE", _SCANNER_AICODE_DEFAULT_VALUE);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_AICODE_DEF_QTY_VAL", _SCANNER_AICODE_DEF_QTY_VAL);

            // 3.0.119
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_USE_CODE_TYPE", _SCANNER_USE_CODE_TYPE);

            // 3.0.128+
            lDataParser.AddSetting(SECTION_PDA, "MAN_DELIN_PRICE_MODE", _MAN_DELIN_PRICE_MODE);

            // 3.0.130+
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_DETAIL_QUANTITY_MODE", _GUI_ORDER_DETAIL_QUANTITY_MODE);

            // 3.0.130+
            lDataParser.AddSetting(SECTION_PDA, "ORDER_BACK_ORDER_MODE", _ORDER_BACK_ORDER_MODE);

            // 3.0.131+
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_USE_DELIM_CODES", _SCANNER_USE_DELIM_CODES);

            // 3.0.133+
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_SUM_WEIGHT_MODE", _KOLLI_SUM_WEIGHT_MODE);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_SUM_VOLUME_MODE", _KOLLI_SUM_VOLUME_MODE);

            // 3.0.139+
            // Inventering
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_INVEN_AICODE_ENABLED", _SCANNER_INVEN_AICODE_ENABLED);

            // Manuell inleverans
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_IN_AICODE_ENABLED", _SCANNER_MAN_IN_AICODE_ENABLED);

            // Manuell utleverans
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_OUT_AICODE_ENABLED", _SCANNER_MAN_OUT_AICODE_ENABLED);

            // 3.0.149+
            // Manuell inleverans
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_IN_EANCODE_ENABLED", _SCANNER_MAN_IN_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_IN_CODE39_ENABLED", _SCANNER_MAN_IN_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_IN_DELIM_ENABLED", _SCANNER_MAN_IN_DELIM_ENABLED);
            
            // Manuell utleverans
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_OUT_EANCODE_ENABLED", _SCANNER_MAN_OUT_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_OUT_CODE39_ENABLED", _SCANNER_MAN_OUT_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_MAN_OUT_DELIM_ENABLED", _SCANNER_MAN_OUT_DELIM_ENABLED);

            // Inventering
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_INVEN_EANCODE_ENABLED", _SCANNER_INVEN_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_INVEN_CODE39_ENABLED", _SCANNER_INVEN_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_INVEN_DELIM_ENABLED", _SCANNER_INVEN_DELIM_ENABLED);
            
            // test avläsning
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_TEST_AICODE_ENABLED", _SCANNER_TEST_AICODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_TEST_EANCODE_ENABLED", _SCANNER_TEST_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_TEST_CODE39_ENABLED", _SCANNER_TEST_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_TEST_DELIM_ENABLED", _SCANNER_TEST_DELIM_ENABLED);

            // artikelinformation vy artikelsökning
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ARTINFO_AICODE_ENABLED", _SCANNER_ARTINFO_AICODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ARTINFO_EANCODE_ENABLED", _SCANNER_ARTINFO_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ARTINFO_CODE39_ENABLED", _SCANNER_ARTINFO_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ARTINFO_DELIM_ENABLED", _SCANNER_ARTINFO_DELIM_ENABLED);

            // följesedel - vy
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_DEL_AICODE_ENABLED", _SCANNER_DEL_AICODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_DEL_EANCODE_ENABLED", _SCANNER_DEL_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_DEL_CODE39_ENABLED", _SCANNER_DEL_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_DEL_DELIM_ENABLED", _SCANNER_DEL_DELIM_ENABLED);

            // plocklista - radvy
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ROW_AICODE_ENABLED", _SCANNER_ORD_ROW_AICODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ROW_EANCODE_ENABLED", _SCANNER_ORD_ROW_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ROW_CODE39_ENABLED", _SCANNER_ORD_ROW_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ROW_DELIM_ENABLED", _SCANNER_ORD_ROW_DELIM_ENABLED);

            // plocklista - artikelvy
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ART_AICODE_ENABLED", _SCANNER_ORD_ART_AICODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ART_EANCODE_ENABLED", _SCANNER_ORD_ART_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ART_CODE39_ENABLED", _SCANNER_ORD_ART_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_ORD_ART_DELIM_ENABLED", _SCANNER_ORD_ART_DELIM_ENABLED);

            // utlev, inlev, justera fönster
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_BOOK_AICODE_ENABLED", _SCANNER_BOOK_AICODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_BOOK_EANCODE_ENABLED", _SCANNER_BOOK_EANCODE_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_BOOK_CODE39_ENABLED", _SCANNER_BOOK_CODE39_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "SCANNER_BOOK_DELIM_ENABLED", _SCANNER_BOOK_DELIM_ENABLED);

            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_HEIGHT", _KOLLI_DEFAULT_HEIGHT);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_LENGTH", _KOLLI_DEFAULT_LENGTH);
            lDataParser.AddSetting(SECTION_PDA, "KOLLI_DEFAULT_WIDTH", _KOLLI_DEFAULT_WIDTH);

            lDataParser.AddSetting(SECTION_PDA, "PRINT_FS_ORDER", _PRINT_FS_ORDER);
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_ORDERED_QTY", _GUI_ORDER_SHOW_ORDERED_QTY);

            // 3.0.164+
            lDataParser.AddSetting(SECTION_PDA, "INVENTORY_INITIAL_VALUE", _INVENTORY_INITIAL_VALUE);
            lDataParser.AddSetting(SECTION_PDA, "INVENTORY_SCANNER_MODE", _INVENTORY_SCANNER_MODE);
            lDataParser.AddSetting(SECTION_PDA, "ORDER_INITIAL_VALUE", _ORDER_INITIAL_VALUE);

            // 3.0.171+
            lDataParser.AddSetting(SECTION_PDA, "GUI_ORDER_SHOW_SHIPDATE", _GUI_ORDER_SHOW_SHIPDATE);

            // 3.0.837
            lDataParser.AddSetting(SECTION_PDA, "PICKLIST_ORDER_MODE", _PICKLIST_ORDER_MODE);

            // 3.1.199+
            lDataParser.AddSetting(SECTION_PDA, "SHOW_CHANGEWAYOFDELIVERY", _SHOW_CHANGEWAYOFDELIVERY);
            lDataParser.AddSetting(SECTION_PDA, "SHOW_CHANGEDISPATCHER", _SHOW_CHANGEDISPATCHER);
            lDataParser.AddSetting(SECTION_PDA, "RUN_PROGRAM_AFTER_PICKLIST_CMD", _RUN_PROGRAM_AFTER_PICKLIST_CMD);
            lDataParser.AddSetting(SECTION_PDA, "RUN_PROGRAM_AFTER_PICKLIST_ENABLED", _RUN_PROGRAM_AFTER_PICKLIST_ENABLED);
            lDataParser.AddSetting(SECTION_PDA, "RUN_PROGRAM_AFTER_PICKLIST_PARAMS", _RUN_PROGRAM_AFTER_PICKLIST_PARAMS);

            lDataParser.SaveSettings();
        }
    }

}
