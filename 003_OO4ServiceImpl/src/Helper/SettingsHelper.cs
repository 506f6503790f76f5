/*
 * Copies device preferences from an OOPDASettings object onto settings models for order
 * acknowledgements, picklists and dispatch notes, and copies one value from an OOMassSrvIni object
 * onto a GetSettingsResponse. Each static method writes into an object the caller supplies and
 * returns nothing. The caller creates the models and passes each one with the same preferences
 * object; the methods share no state, so they can run in any order. Values are converted on the
 * way: null strings become empty strings, numeric preferences are cast to int, show-printer modes
 * become a bool, and allow-print flags are set to true whatever the preferences hold.
 */
using System;
using OO4Service;
using OrderOnlineLib.DataTypes;
using CommonsLib;
using OO4Service.Settings;


namespace OO4ServiceImpl.Helper
{
    public class SettingsHelper
    {
        #region settings

        /// <summary>
        /// Fills the order-acknowledgement model for new and existing orders in two groups: print
        /// switches and printer defaults first, then e-mail rules for existing acknowledgements and
        /// then for new ones. Neither argument is checked, so passing null for pdaprefs or model
        /// throws NullReferenceException. Each preference is cast to int, so the model holds its
        /// numeric value; for example, a mode whose underlying value is 2 is stored as 2.
        /// </summary>
        internal static void SetOrderAckPrefs(OOPDASettings pdaprefs, OrderAckSettings model)
        {
            model.OrderAckExistingAllowPrint = true;
            model.OrderAckNewAllowPrint = true;
            // A null PRINT_OE_DEFAULT_PRINTER becomes an empty string, so the model never holds
            // null for a printer name; the same value also feeds the default printer for new
            // orders.
            model.OrderAckExistingDefaultPrinterName = pdaprefs.PRINT_OE_DEFAULT_PRINTER ?? string.Empty;
            model.OrderAckNewPrintDefaultValue = (int)pdaprefs.PRINT_OEN_PRINT;

            model.OrderAckExistingPrintDefaultValue = (int)pdaprefs.PRINT_OEE_PRINT;
            // Printer choice is allowed unless the mode is Never. Any other
            // value, including ones added to the enum later, lets the user change printer.
            model.OrderAckNewAllowChangePrinter = (pdaprefs.PRINT_OEN_SHOW_PRINTERS == OOPDASettings.PrintOrderModes.Never ? false : true);
            model.OrderAckExistingAllowChangePrinter = (pdaprefs.PRINT_OEN_SHOW_PRINTERS == OOPDASettings.PrintOrderModes.Never ? false : true);

            model.OrderAckNewAllowPrint = true;
            model.OrderAckNewDefaultPrinterName = pdaprefs.PRINT_OE_DEFAULT_PRINTER ?? string.Empty;
            // The MAILOAE_ preferences supply the rules for existing acknowledgements and the
            // MAILOAN_ ones below supply the rules for new ones; a null BCC list is stored as an
            // empty string.
            model.EmailOrderAckExistingBCC = pdaprefs.MAILOAE_BCC ?? string.Empty;
            model.EmailOrderAckExistingDefaultRecipient = (int)pdaprefs.MAILOAE_DEFAULT_RECIPIENT;
            model.EmailOrderAckExistingIncludeUserEmailBCC = (int)pdaprefs.MAILOAE_USE_USER_MAIL;
            model.EmailOrderAckExistingOnDontSendMailEmailEmpty = (int)pdaprefs.MAILOAE_ONNOSEND_MAIL_EMPTY;
            model.EmailOrderAckExistingOnDontSendMailEmailNotEmpty = (int)pdaprefs.MAILOAE_ONNOSEND_MAIL_NOTEMPTY;
            model.EmailOrderAckExistingOnSendMailEmailEmpty = (int)pdaprefs.MAILOAE_ONSEND_MAIL_EMPTY;
            model.EmailOrderAckExistingOnSendMailEmailEmptyHasBccSendAnyway = (int)pdaprefs.MAILOAE_ONSEND_MAIL_EMPTY;
            model.EmailOrderAckExistingSendEmailFlag = (int)pdaprefs.MAILOAE_SEND_MAIL_FLAG;

            model.EmailOrderAckNewBCC = pdaprefs.MAILOAN_BCC ?? string.Empty;
            model.EmailOrderAckNewDefaultRecipient = (int)pdaprefs.MAILOAN_DEFAULT_RECIPIENT;
            model.EmailOrderAckNewIncludeUserEmailBCC = (int)pdaprefs.MAILOAN_USE_USER_MAIL;
            model.EmailOrderAckNewOnDontSendMailEmailEmpty = (int)pdaprefs.MAILOAN_ONNOSEND_MAIL_EMPTY;
            model.EmailOrderAckNewOnDontSendMailEmailNotEmpty = (int)pdaprefs.MAILOAN_ONNOSEND_MAIL_NOTEMPTY;
            model.EmailOrderAckNewOnSendMailEmailEmpty = (int)pdaprefs.MAILOAN_ONSEND_MAIL_EMPTY;
            model.EmailOrderAckNewOnSendMailEmailEmptyHasBccSendAnyway = (int)pdaprefs.MAILOAN_ONSEND_MAIL_EMPTY;
            model.EmailOrderAckNewSendEmailFlag = (int)pdaprefs.MAILOAN_SEND_MAIL_FLAG;

        }

        /// <summary>
        /// Fills the picklist model the same way as the acknowledgement model, from the PRINT_PL
        /// and MAILPLE/MAILPLA preferences. It then also copies the document status flags, the
        /// order-entry options and the logon requirement, which the other setters do not touch.
        /// </summary>
        internal static void SetPicklistPrefs(OOPDASettings pdaprefs, PicklistSettings model)
        {
            // The allow-print flags are fixed to true and read no preference.
            model.PicklistExistingAllowPrint = true;
            model.PicklistNewAllowPrint = true;
            model.PicklistExistingDefaultPrinterName = pdaprefs.PRINT_PL_DEFAULT_PRINTER ?? string.Empty;
            model.PicklistNewPrintDefaultValue = (int)pdaprefs.PRINT_PLN_PRINT;

            model.PicklistExistingPrinterDefaultValue = (int)pdaprefs.PRINT_PLE_PRINT;

            // Both picklist change-printer flags read PRINT_OEN_SHOW_PRINTERS, the same source the
            // acknowledgement flags use, and are false only when that mode is Never.
            model.PicklistNewAllowChangePrinter = (pdaprefs.PRINT_OEN_SHOW_PRINTERS == OOPDASettings.PrintOrderModes.Never ? false : true);
            model.PicklistExistingAllowChangePrinter = (pdaprefs.PRINT_OEN_SHOW_PRINTERS == OOPDASettings.PrintOrderModes.Never ? false : true);
            model.PicklistNewAllowPrint = true;
            model.PicklistNewDefualtPrinterName = pdaprefs.PRINT_PL_DEFAULT_PRINTER ?? string.Empty;
            model.EmailPicklistkExistingBCC = pdaprefs.MAILPLE_BCC ?? string.Empty;
            model.EmailPicklistExistingDefaultRecipient = (int)pdaprefs.MAILPLE_DEFAULT_RECIPIENT;
            model.EmailPicklistExistingIncludeUserEmailBCC = (int)pdaprefs.MAILPLE_USE_USER_MAIL;
            model.EmailPicklistExistingOnDontSendMailEmailEmpty = (int)pdaprefs.MAILPLE_ONNOSEND_MAIL_EMPTY;
            model.EmailPicklistExistingOnDontSendMailEmailNotEmpty = (int)pdaprefs.MAILPLE_ONNOSEND_MAIL_NOTEMPTY;
            model.EmailPicklistExistingOnSendMailEmailEmpty = (int)pdaprefs.MAILPLE_ONSEND_MAIL_EMPTY;
            model.EmailPicklistExistingOnSendMailEmailEmptyHasBccSendAnyway = (int)pdaprefs.MAILPLE_ONSEND_MAIL_EMPTY;
            model.EmailPicklistExistingSendEmailFlag = (int)pdaprefs.MAILPLE_SEND_MAIL_FLAG;

            model.EmailPicklistkNewBCC = pdaprefs.MAILPLA_BCC ?? string.Empty;
            model.EmailPicklistNewDefaultRecipient = (int)pdaprefs.MAILPLA_DEFAULT_RECIPIENT;
            model.EmailPicklistNewIncludeUserEmailBCC = (int)pdaprefs.MAILPLA_USE_USER_MAIL;
            model.EmailPicklistNewOnDontSendMailEmailEmpty = (int)pdaprefs.MAILPLA_ONNOSEND_MAIL_EMPTY;
            model.EmailPicklistNewOnDontSendMailEmailNotEmpty = (int)pdaprefs.MAILPLA_ONNOSEND_MAIL_NOTEMPTY;
            model.EmailPicklistNewOnSendMailEmailEmpty = (int)pdaprefs.MAILPLA_ONSEND_MAIL_EMPTY;
            model.EmailPicklistNewOnSendMailEmailEmptyHasBccSendAnyway = (int)pdaprefs.MAILPLA_ONSEND_MAIL_EMPTY;
            model.EmailPicklistNewSendEmailFlag = (int)pdaprefs.MAILPLA_SEND_MAIL_FLAG;

            // Each FLAG_ preference is copied under the same name as an int, with a new and an
            // existing value for each document kind.
            model.FLAG_NOT_DONE_NEW = (int)pdaprefs.FLAG_NOT_DONE_NEW;
            model.FLAG_NOT_DONE = (int)pdaprefs.FLAG_NOT_DONE;
            model.FLAG_DELIVERED_NEW = (int)pdaprefs.FLAG_DELIVERED_NEW;
            model.FLAG_DELIVERED = (int)pdaprefs.FLAG_DELIVERED;
            model.FLAG_CANCELLED_NEW = (int)pdaprefs.FLAG_CANCELLED_NEW;
            model.FLAG_CANCELLED = (int)pdaprefs.FLAG_CANCELLED;
            model.FLAG_ORDER_ACK_NEW = (int)pdaprefs.FLAG_ORDER_ACK_NEW;
            model.FLAG_ORDER_ACK = (int)pdaprefs.FLAG_ORDER_ACK;
            model.FLAG_PICKLIST_NEW = (int)pdaprefs.FLAG_PICKLIST_NEW;
            model.FLAG_PICKLIST = (int)pdaprefs.FLAG_PICKLIST;
            model.FLAG_ORDER_EXTRA_DOC_NEW = (int)pdaprefs.FLAG_ORDER_EXTRA_DOC_NEW;
            model.FLAG_ORDER_EXTRA_DOC = (int)pdaprefs.FLAG_ORDER_EXTRA_DOC;
            model.FLAG_TRANSIT_NOTE_NEW = (int)pdaprefs.FLAG_TRANSIT_NOTE_NEW;
            model.FLAG_TRANSIT_NOTE = (int)pdaprefs.FLAG_TRANSIT_NOTE;

            model.ORDER_ENTRY_DIALOG_ON_SCANNER = (int)pdaprefs.ORDER_ENTRY_DIALOG_ON_SCANNER;
            // Null, empty or whitespace-only text gives 0; otherwise Convert.ToInt32 parses the
            // text, so "5" gives 5. Text such as "abc" throws FormatException and a number outside
            // the Int32 range throws OverflowException. The exception leaves the model partly
            // filled, with the increase mode and logon requirement not yet set.
            model.ORDER_ENTRY_QTY_TO_INCREASE = string.IsNullOrWhiteSpace(pdaprefs.ORDER_ENTRY_QTY_TO_INCREASE) ? 0 : Convert.ToInt32(pdaprefs.ORDER_ENTRY_QTY_TO_INCREASE);
            model.ORDER_ENTRY_INCREASE_MODE = (int)pdaprefs.ORDER_ENTRY_INCREASE_MODE;
            model.REQUIRE_LOGON = (int)pdaprefs.REQUIRE_LOGON;
        }

        /// <summary>
        /// Fills the dispatch-note model from the PRINT_DN and MAILDNE/MAILDNA preferences in the
        /// same order as the acknowledgement setter: fixed allow-print flags, a shared default
        /// printer name, int-cast print defaults, then e-mail rules for existing notes and then for
        /// new ones.
        /// </summary>
        internal static void SetDeliveryNotePrefs(OOPDASettings pdaprefs, DispatchNoteSettings model)
        {
            model.DispatchNoteExistingAllowPrint = true;
            model.DispatchNoteNewAllowPrint = true;
            model.DispatchNoteExistingDefaultPrinterName = pdaprefs.PRINT_DN_DEFAULT_PRINTER ?? string.Empty;
            model.DispatchNoteNewPrintDefaultValue = (int)pdaprefs.PRINT_DNN_PRINT;

            model.DispatchNoteExistingPrintDefaultValue = (int)pdaprefs.PRINT_DNE_PRINT;

            // Both dispatch-note flags read PRINT_DNN_SHOW_PRINTERS.
            model.DispatchNoteNewAllowChangePrinter = (pdaprefs.PRINT_DNN_SHOW_PRINTERS == OOPDASettings.PrintOrderModes.Never ? false : true);
            model.DispatchNoteExistingAllowChangePrinter = (pdaprefs.PRINT_DNN_SHOW_PRINTERS == OOPDASettings.PrintOrderModes.Never ? false : true);

            model.DispatchNoteNewAllowPrint = true;
            model.DispatchNoteNewDefaultPrinterName = pdaprefs.PRINT_DN_DEFAULT_PRINTER ?? string.Empty;
            // As in the other setters, a null BCC list for existing or new notes is stored as an
            // empty string.
            model.EmailDispatchNoteExistingBCC = pdaprefs.MAILDNE_BCC ?? string.Empty;
            model.EmailDispatchNoteExistingDefaultRecipient = (int)pdaprefs.MAILDNE_DEFAULT_RECIPIENT;
            model.EmailDispatchNotekExistingIncludeUserEmailBCC = (int)pdaprefs.MAILDNE_USE_USER_MAIL;
            model.EmailDispatchNoteExistingOnDontSendMailEmailEmpty = (int)pdaprefs.MAILDNE_ONNOSEND_MAIL_EMPTY;
            model.EmailDispatchNoteExistingOnDontSendMailEmailNotEmpty = (int)pdaprefs.MAILDNE_ONNOSEND_MAIL_NOTEMPTY;
            model.EmailDispatchNoteExistingOnSendMailEmailEmpty = (int)pdaprefs.MAILDNE_ONSEND_MAIL_EMPTY;
            model.EmailDispatchNoteExistingOnSendMailEmailEmptyHasBccSendAnyway = (int)pdaprefs.MAILDNE_ONSEND_MAIL_EMPTY;
            model.EmailDispatchNotekExistingSendEmailFlag = (int)pdaprefs.MAILDNE_SEND_MAIL_FLAG;

            model.EmailDispatchNoteNewBCC = pdaprefs.MAILDNA_BCC ?? string.Empty;
            model.EmailDispatchNoteNewDefaultRecipient = (int)pdaprefs.MAILDNA_DEFAULT_RECIPIENT;
            model.EmailDispatchNotekNewIncludeUserEmailBCC = (int)pdaprefs.MAILDNA_USE_USER_MAIL;
            model.EmailDispatchNoteNewOnDontSendMailEmailEmpty = (int)pdaprefs.MAILDNA_ONNOSEND_MAIL_EMPTY;
            model.EmailDispatchNoteNewOnDontSendMailEmailNotEmpty = (int)pdaprefs.MAILDNA_ONNOSEND_MAIL_NOTEMPTY;
            model.EmailDispatchNoteNewOnSendMailEmailEmpty = (int)pdaprefs.MAILDNA_ONSEND_MAIL_EMPTY;
            model.EmailDispatchNoteNewOnSendMailEmailEmptyHasBccSendAnyway = (int)pdaprefs.MAILDNA_ONSEND_MAIL_EMPTY;
            model.EmailDispatchNotekNewSendEmailFlag = (int)pdaprefs.MAILDNA_SEND_MAIL_FLAG;
        }

        /// <summary>
        /// Sets the one value that comes from the OOMassSrvIni object rather than from the device
        /// preferences: the forced delivered-quantity option, cast to int, on the response's Order
        /// section. Both old and response.Order are dereferenced, so a null in either throws
        /// NullReferenceException.
        /// </summary>
        internal static void SetCommon(OOPDASettings pdaprefs, OOMassSrvIni old, GetSettingsResponse response)
        {
            response.Order.ForceUseDeliveredQuantity = (int)old.FORCE_DELIVERED_QTY;
        }
        #endregion
    }
}
