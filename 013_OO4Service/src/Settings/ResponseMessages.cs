/*
 * Settings objects returned to clients, serialized with data contracts. Every property is a
 * DataMember and nullable, so a property left unset goes out as null, and a client can tell it
 * apart from false or zero. DataMember has no Name, so each wire name is the property name, and
 * renaming any property changes what clients read.
 */
using System;
using System.Runtime.Serialization;

namespace OO4Service.Settings
{
    /// <summary>
    /// Its one setting is an integer, not a Boolean, so clients read it as a number.
    /// </summary>
    [DataContract]
    public class OrderSettings
    {
        [DataMember]
        public Int32? ForceUseDeliveredQuantity { get; set; }
    }
    /// <summary>
    /// Most settings come in pairs whose names differ only by Existing or New, or by a _NEW suffix;
    /// keep both halves in step when adding one.
    /// </summary>
    [DataContract]
    public class PicklistSettings
    {
        [DataMember]
        public Boolean? PicklistExistingAllowChangePrinter { get; set; }

        [DataMember]
        public Boolean? PicklistExistingAllowPrint { get; set; }

        /// <summary>
        /// Printer name strings may be null, empty or a name; nothing here checks them.
        /// </summary>
        [DataMember]
        public String PicklistExistingDefaultPrinterName { get; set; }

        /// <summary>
        /// The Existing setting uses PrinterDefaultValue while its New counterpart below uses
        /// PrintDefaultValue, and the wire names differ to match.
        /// </summary>
        [DataMember]
        public Int32? PicklistExistingPrinterDefaultValue { get; set; }
        [DataMember]
        public Boolean? PicklistNewAllowChangePrinter { get; set; }

        [DataMember]
        public Boolean? PicklistNewAllowPrint { get; set; }

        [DataMember]
        public String PicklistNewDefualtPrinterName { get; set; }

        [DataMember]
        public Int32? PicklistNewPrintDefaultValue { get; set; }

        /// <summary>
        /// The BCC entries are strings; the other email settings are nullable integers, not
        /// Booleans, so clients compare them as numbers.
        /// </summary>
        [DataMember]
        public String EmailPicklistkExistingBCC { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingDefaultRecipient { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingIncludeUserEmailBCC { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingOnDontSendMailEmailEmpty { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingOnDontSendMailEmailNotEmpty { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingOnSendMailEmailEmpty { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingOnSendMailEmailEmptyHasBccSendAnyway { get; set; }

        [DataMember]
        public Int32? EmailPicklistExistingSendEmailFlag { get; set; }

        [DataMember]
        public String EmailPicklistkNewBCC { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewDefaultRecipient { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewIncludeUserEmailBCC { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewOnDontSendMailEmailEmpty { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewOnDontSendMailEmailNotEmpty { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewOnSendMailEmailEmpty { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewOnSendMailEmailEmptyHasBccSendAnyway { get; set; }

        [DataMember]
        public Int32? EmailPicklistNewSendEmailFlag { get; set; }

        /// <summary>
        /// Each FLAG_ setting pairs a _NEW name with a plain name; this class does not define what
        /// their integer values mean.
        /// </summary>
        [DataMember]
        public Int32? FLAG_NOT_DONE_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_NOT_DONE { get; set; }

        [DataMember]
        public Int32? FLAG_DELIVERED_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_DELIVERED { get; set; }

        [DataMember]
        public Int32? FLAG_CANCELLED_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_CANCELLED { get; set; }

        [DataMember]
        public Int32? FLAG_ORDER_ACK_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_ORDER_ACK { get; set; }

        [DataMember]
        public Int32? FLAG_PICKLIST_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_ORDER_EXTRA_DOC_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_ORDER_EXTRA_DOC { get; set; }

        [DataMember]
        public Int32? FLAG_PICKLIST { get; set; }

        [DataMember]
        public Int32? FLAG_TRANSIT_NOTE_NEW { get; set; }

        [DataMember]
        public Int32? FLAG_TRANSIT_NOTE { get; set; }
        /// <summary>
        /// The last four settings follow the same nullable-integer rule as the flags above.
        /// </summary>
        [DataMember]
        public Int32? ORDER_ENTRY_DIALOG_ON_SCANNER { get; set; }

        [DataMember]
        public Int32? ORDER_ENTRY_QTY_TO_INCREASE { get; set; }

        [DataMember]
        public Int32? ORDER_ENTRY_INCREASE_MODE { get; set; }

        [DataMember]
        public Int32? REQUIRE_LOGON { get; set; }
    }
}
