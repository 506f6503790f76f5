/*
 * Builds the settings groups from the PDA settings and the old configuration, copying each value
 * across with small conversions. Nonzero flags become true, missing printer names and BCC
 * addresses become empty strings, and print defaults are passed on as ints. Nothing is cached
 * here: each method reads Settings.PdaSettings or Settings.OldConfig when it is called. The
 * picklist and dispatch note groups describe an existing and a new document side by side, and
 * several of their fields read the same source setting.
 */
using System;
using OO4Service;
using OO4Service.Settings;

namespace OrderOnlineLib.Controllers {
    /// <summary>
    /// The settings groups GetSettings returns, read from the PDA settings and the old
    /// OrderOnline ini (Settings.PdaSettings, Settings.OldConfig) like GetOrderAckSettings.
    /// </summary>
    public partial class SettingsController {
        static OrderSettings GetOrderSettings() {
            return new OrderSettings { ForceUseDeliveredQuantity = (int)Settings.OldConfig.FORCE_DELIVERED_QTY };
        }

        static PicklistSettings GetPicklistSettings() {
            var pdasettings = Settings.PdaSettings;
            // PicklistExistingAllowChangePrinter and PicklistNewAllowChangePrinter both read
            // PRINT_PLN_SHOW_PRINTER, and both default printer names read
            // PRINT_PL_DEFAULT_PRINTER, so the existing and new sides always match there. Printing
            // is always allowed on both sides.
            return new PicklistSettings {
                PicklistExistingAllowChangePrinter = pdasettings.PRINT_PLN_SHOW_PRINTER != 0,
                PicklistExistingAllowPrint = true,
                PicklistExistingDefaultPrinterName = pdasettings.PRINT_PL_DEFAULT_PRINTER ?? String.Empty,
                PicklistExistingPrinterDefaultValue = (int)pdasettings.PRINT_PLE_PRINT,
                PicklistNewAllowChangePrinter = pdasettings.PRINT_PLN_SHOW_PRINTER != 0,
                PicklistNewAllowPrint = true,
                PicklistNewDefualtPrinterName = pdasettings.PRINT_PL_DEFAULT_PRINTER ?? String.Empty,
                PicklistNewPrintDefaultValue = (int)pdasettings.PRINT_PLN_PRINT,
                EmailPicklistkExistingBCC = pdasettings.MAILPLE_BCC ?? String.Empty,
                EmailPicklistkNewBCC = pdasettings.MAILPLA_BCC ?? String.Empty,
            };
        }

        static DispatchNoteSettings GetDispatchNoteSettings() {
            var pdasettings = Settings.PdaSettings;
            // As for picklists, the existing and new sides share PRINT_DNN_SHOW_PRINTERS and
            // PRINT_DN_DEFAULT_PRINTER; only the print default and BCC values differ between them.
            return new DispatchNoteSettings {
                DispatchNoteExistingAllowChangePrinter = pdasettings.PRINT_DNN_SHOW_PRINTERS != 0,
                DispatchNoteExistingAllowPrint = true,
                DispatchNoteExistingDefaultPrinterName = pdasettings.PRINT_DN_DEFAULT_PRINTER ?? String.Empty,
                DispatchNoteExistingPrintDefaultValue = (int)pdasettings.PRINT_DNE_PRINT,
                DispatchNoteNewAllowChangePrinter = pdasettings.PRINT_DNN_SHOW_PRINTERS != 0,
                DispatchNoteNewAllowPrint = true,
                DispatchNoteNewDefaultPrinterName = pdasettings.PRINT_DN_DEFAULT_PRINTER ?? String.Empty,
                DispatchNoteNewPrintDefaultValue = (int)pdasettings.PRINT_DNN_PRINT,
                EmailDispatchNoteExistingBCC = pdasettings.MAILDNE_BCC ?? String.Empty,
                EmailDispatchNoteNewBCC = pdasettings.MAILDNA_BCC ?? String.Empty,
            };
        }

        // The three groups carry no settings yet.
        static CommonSettings GetCommonSettings() {
            return new CommonSettings();
        }

        static DeliveryInSettings GetDeliveryInSettings() {
            return new DeliveryInSettings();
        }

        static DeliveryOutSettings GetDeliveryOutSettings() {
            return new DeliveryOutSettings();
        }

        static string[] GetKnownPrinters() {
            // A new PrinterController is asked for the local printers on each call; nothing is
            // kept between calls.
            return new PrinterController().GetLocalPrinters();
        }
    }
}
