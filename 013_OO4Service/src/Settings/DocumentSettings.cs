/*
 * Per-document settings groups that GetSettingsResponse carries, one for order acknowledgements
 * and one for dispatch notes. Every member is a nullable value or a string, so a setting the
 * server leaves unset reaches the device as null, and null, false and 0 are three different values
 * to a reader. Each class holds a printer block and an e-mail block for Existing documents and the
 * same two blocks for New ones, listing the same settings in the same order.
 */
using System;
using System.Runtime.Serialization;

namespace OO4Service.Settings
{
    /// <summary>
    /// Nullable like PicklistSettings: unset travels as null. The printer and e-mail settings
    /// come in pairs, New for a new document and Existing for one printed before.
    /// </summary>
    [DataContract]
    public class OrderAckSettings
    {
        [DataMember] public Boolean? OrderAckExistingAllowChangePrinter { get; set; }
        [DataMember] public Boolean? OrderAckExistingAllowPrint { get; set; }
        [DataMember] public String OrderAckExistingDefaultPrinterName { get; set; }
        /// <summary>
        /// PrintDefaultValue is an Int32? rather than a Boolean?, so it can hold more than an
        /// on/off choice; these types give its values no meaning.
        /// </summary>
        [DataMember] public Int32? OrderAckExistingPrintDefaultValue { get; set; }
        [DataMember] public Boolean? OrderAckNewAllowChangePrinter { get; set; }
        [DataMember] public Boolean? OrderAckNewAllowPrint { get; set; }
        [DataMember] public String OrderAckNewDefaultPrinterName { get; set; }
        [DataMember] public Int32? OrderAckNewPrintDefaultValue { get; set; }

        /// <summary>
        /// BCC is free text, while the other e-mail choices, IncludeUserEmailBCC and SendEmailFlag
        /// among them, are Int32? values.
        /// </summary>
        [DataMember] public String EmailOrderAckExistingBCC { get; set; }
        [DataMember] public Int32? EmailOrderAckExistingDefaultRecipient { get; set; }
        [DataMember] public Int32? EmailOrderAckExistingIncludeUserEmailBCC { get; set; }
        /// <summary>
        /// The On... members are named by case: mail not to be sent with the e-mail empty or not
        /// empty, mail to be sent with it empty, and that last case when a BCC exists.
        /// </summary>
        [DataMember] public Int32? EmailOrderAckExistingOnDontSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailOrderAckExistingOnDontSendMailEmailNotEmpty { get; set; }
        [DataMember] public Int32? EmailOrderAckExistingOnSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailOrderAckExistingOnSendMailEmailEmptyHasBccSendAnyway { get; set; }
        [DataMember] public Int32? EmailOrderAckExistingSendEmailFlag { get; set; }

        /// <summary>
        /// The New e-mail block mirrors the Existing one member for member, so a setting added to
        /// one needs its twin in the other to keep the blocks alike.
        /// </summary>
        [DataMember] public String EmailOrderAckNewBCC { get; set; }
        [DataMember] public Int32? EmailOrderAckNewDefaultRecipient { get; set; }
        [DataMember] public Int32? EmailOrderAckNewIncludeUserEmailBCC { get; set; }
        [DataMember] public Int32? EmailOrderAckNewOnDontSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailOrderAckNewOnDontSendMailEmailNotEmpty { get; set; }
        [DataMember] public Int32? EmailOrderAckNewOnSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailOrderAckNewOnSendMailEmailEmptyHasBccSendAnyway { get; set; }
        [DataMember] public Int32? EmailOrderAckNewSendEmailFlag { get; set; }
    }

    /// <summary>
    /// The misspelled names (EmailDispatchNotek...) are the data member names on the wire, as
    /// with PicklistSettings.
    /// </summary>
    [DataContract]
    public class DispatchNoteSettings
    {
        /// <summary>
        /// Same layout as OrderAckSettings with DispatchNote in place of OrderAck, so code that
        /// reads one group can be mirrored for the other.
        /// </summary>
        [DataMember] public Boolean? DispatchNoteExistingAllowChangePrinter { get; set; }
        [DataMember] public Boolean? DispatchNoteExistingAllowPrint { get; set; }
        [DataMember] public String DispatchNoteExistingDefaultPrinterName { get; set; }
        [DataMember] public Int32? DispatchNoteExistingPrintDefaultValue { get; set; }
        [DataMember] public Boolean? DispatchNoteNewAllowChangePrinter { get; set; }
        [DataMember] public Boolean? DispatchNoteNewAllowPrint { get; set; }
        [DataMember] public String DispatchNoteNewDefaultPrinterName { get; set; }
        [DataMember] public Int32? DispatchNoteNewPrintDefaultValue { get; set; }

        [DataMember] public String EmailDispatchNoteExistingBCC { get; set; }
        [DataMember] public Int32? EmailDispatchNoteExistingDefaultRecipient { get; set; }
        /// <summary>
        /// The k spelling appears in exactly four members, IncludeUserEmailBCC and SendEmailFlag in
        /// both the Existing and New blocks; the other e-mail members are spelled without it.
        /// </summary>
        [DataMember] public Int32? EmailDispatchNotekExistingIncludeUserEmailBCC { get; set; }
        [DataMember] public Int32? EmailDispatchNoteExistingOnDontSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailDispatchNoteExistingOnDontSendMailEmailNotEmpty { get; set; }
        [DataMember] public Int32? EmailDispatchNoteExistingOnSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailDispatchNoteExistingOnSendMailEmailEmptyHasBccSendAnyway { get; set; }
        [DataMember] public Int32? EmailDispatchNotekExistingSendEmailFlag { get; set; }

        [DataMember] public String EmailDispatchNoteNewBCC { get; set; }
        [DataMember] public Int32? EmailDispatchNoteNewDefaultRecipient { get; set; }
        [DataMember] public Int32? EmailDispatchNotekNewIncludeUserEmailBCC { get; set; }
        [DataMember] public Int32? EmailDispatchNoteNewOnDontSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailDispatchNoteNewOnDontSendMailEmailNotEmpty { get; set; }
        [DataMember] public Int32? EmailDispatchNoteNewOnSendMailEmailEmpty { get; set; }
        [DataMember] public Int32? EmailDispatchNoteNewOnSendMailEmailEmptyHasBccSendAnyway { get; set; }
        [DataMember] public Int32? EmailDispatchNotekNewSendEmailFlag { get; set; }
    }

    /// <summary>
    /// Groups of GetSettingsResponse that nothing fills with members yet.
    /// </summary>
    [DataContract] public class CommonSettings { }
    [DataContract] public class DeliveryInSettings { }
    [DataContract] public class DeliveryOutSettings { }
}
