/*
 * Builds the settings data sent back to clients. GetSettings_Old uses reflection to turn every
 * public property of a settings object into a string key/value pair, writing enums as their
 * integer value, and then adds a fixed FEATURE_OFFERT entry. GetSettings fills a success response
 * section by section from per-area helper methods. GetOrderAckSettings copies
 * order-acknowledgement values from Settings.PdaSettings, and the new-order and existing-order
 * variants share the same printer flag and default printer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using OO4Service;
using OO4Service.Settings;
using OrderOnlineLib.DataTypes;
using Constants=OO4Service.Constants;

namespace OrderOnlineLib.Controllers {
    public partial class SettingsController {
        /// <summary>
        /// Ladda alla inställningar för angiven programdel.
        /// </summary>
        /// <param name="prefs">Objektet vars DataMembers ska returneras med sina programdelspecifika värden.</param>
        /// <returns>Lista med alla inställningar för angiven programdel. Alla värden konverteras till strängar.</returns>
        public static IEnumerable<KeyValuePair<string, string>> GetSettings_Old(OOPDASettings prefs) {
            if (prefs == null) throw new ArgumentException("prefs");

            List<KeyValuePair<string, string>> consettings = new List<KeyValuePair<string, string>>();
            Type t = prefs.GetType();
            // Each public property becomes one pair keyed by the property name. A property whose
            // value is null keeps a null value and is still added to the list.
            foreach (var prop in prefs.GetType().GetProperties()) {
                string key = prop.Name;
                string val = null;
                
                PropertyInfo propinfo = t.GetProperty(prop.Name);
                object propval = propinfo.GetValue(prefs, null);
                // Enums are written as numbers, not names. For example, an enum property whose
                // underlying value is 2 becomes "2" instead of the member name.
                if (propinfo.PropertyType.IsEnum) {
                    val = Convert.ToInt32(propval).ToString();
                } else if (propval != null) {
                    val = propval.ToString();
                }

                KeyValuePair<string, string> kvp = new KeyValuePair<string, string>(key, val);
                consettings.Add(kvp);
            }

            // This pair is added after the reflected properties, so callers always get
            // FEATURE_OFFERT set to "0". If a property had the same name, the list would hold two
            // entries for that key.
            consettings.Add(new KeyValuePair<string, string>("FEATURE_OFFERT", "0"));
            return consettings;
        }

        internal static OO4Service.GetSettingsResponse GetSettings(OO4Service.GetSettingsRequest req) {
            var response = new GetSettingsResponse();

            // Status ok
            response.State = 0;
            // An empty string is used rather than null, so clients can read the field without a
            // null check.
            response.ErrorMessage = "";

            // The sections are filled one after another. An exception in any helper leaves this
            // method and no response is returned.
            response.Order = GetOrderSettings();
            response.OrderAck = GetOrderAckSettings();
            response.Common = GetCommonSettings();
            response.DeliveryIn = GetDeliveryInSettings();
            response.DeliveryOut = GetDeliveryOutSettings();
            response.DispatchNote = GetDispatchNoteSettings();
            response.KnownPrinters = GetKnownPrinters();
            response.Picklist = GetPicklistSettings();

            return response;
        }

        [Obsolete("This method is missing it's implementation")]
        static OrderAckSettings GetOrderAckSettings() {
            var settings = new OrderAckSettings();
            var pdasettings = Settings.PdaSettings;
            var b = Settings.OldConfig;
            // PRINT_OEN_SHOW_PRINTERS decides printer changes for both new and existing orders,
            // here and on the line for new orders. Any nonzero value means true.
            settings.OrderAckExistingAllowChangePrinter = pdasettings.PRINT_OEN_SHOW_PRINTERS != 0;
            settings.OrderAckExistingAllowPrint = true;
            // The ?? keeps nulls out of the response, so a missing default printer is sent as an
            // empty string.
            settings.OrderAckExistingDefaultPrinterName = pdasettings.PRINT_OE_DEFAULT_PRINTER ?? String.Empty;
            settings.OrderAckExistingPrintDefaultValue = (int)pdasettings.PRINT_OEE_PRINT;
            settings.OrderAckNewAllowChangePrinter = pdasettings.PRINT_OEN_SHOW_PRINTERS != 0;
            settings.OrderAckNewAllowPrint = true;
            settings.OrderAckNewDefaultPrinterName = pdasettings.PRINT_OE_DEFAULT_PRINTER ?? String.Empty;
            settings.OrderAckNewPrintDefaultValue = (int)pdasettings.PRINT_OEN_PRINT;
            settings.EmailOrderAckExistingBCC = pdasettings.MAILOAN_BCC ?? String.Empty;

            return settings;
        }

    }
}
