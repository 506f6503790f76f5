/*
 * Contracts for one document job sent to the job controller: the request wraps a WCFJob with an
 * access key and the PDF-return flag, and the response reports printing, mailing, export and
 * archiving as separate flags. WCFJob carries the document number and print, mail and export
 * property groups. Its five empty subtypes only mark the document kind, and the KnownType
 * attributes let the base-typed Job member carry them. A memberless printer request gets back the
 * printer names and the default printer.
 */
using System;
using System.Runtime.Serialization;

namespace OO4Service
{
    /// <summary>
    /// A document job for the job controller. Job is one of the WCFJob subtypes, and the
    /// subtype must match the document asked for (the controller casts it).
    /// </summary>
    [DataContract]
    public class WCFJobRequest
    {
        [DataMember] public String AccessKey { get; set; }
        [DataMember] public WCFJob Job { get; set; }
        /// <summary>
        /// Send the exported PDF back in the response.
        /// </summary>
        [DataMember] public Boolean RequestPDF { get; set; }
    }

    [DataContract]
    public class WCFJobResponse
    {
        [DataMember] public Boolean Printed { get; set; }
        [DataMember] public Boolean MailSent { get; set; }
        [DataMember] public Boolean Exported { get; set; }
        [DataMember] public Boolean PDFArchived { get; set; }
        [DataMember] public Byte[] PDF { get; set; }
    }

    /// <summary>
    /// Empty settings name, template path or properties are filled from the document settings.
    /// </summary>
    [DataContract]
    [KnownType(typeof(WCFJobOrderAck))]
    [KnownType(typeof(WCFJobPickList))]
    [KnownType(typeof(WCFJobDeliveryNote))]
    [KnownType(typeof(WCFJobDeliveryClaim))]
    [KnownType(typeof(WCFJobInvoice))]
    public class WCFJob
    {
        /// <summary>
        /// DocNr is a Double, unlike the Int64 DocumentNo of PrintDocumentRequest, so a number
        /// moved between the two changes type, and not every integer above 2^53 can be held exactly
        /// as a Double.
        /// </summary>
        [DataMember] public Double DocNr { get; set; }
        [DataMember] public String DocumentSettingsName { get; set; }
        [DataMember] public String ReportTemplatePath { get; set; }
        [DataMember] public Boolean ForceUseOfCopyEmail { get; set; }
        [DataMember] public WCFJobPrintProperties PrintProperties { get; set; }
        [DataMember] public WCFJobMailProperties MailProperties { get; set; }
        [DataMember] public WCFJobExportProperties ExportProperties { get; set; }
    }

    [DataContract] public class WCFJobOrderAck : WCFJob { }
    [DataContract] public class WCFJobPickList : WCFJob { }
    [DataContract] public class WCFJobDeliveryNote : WCFJob { }
    [DataContract] public class WCFJobDeliveryClaim : WCFJob { }
    [DataContract] public class WCFJobInvoice : WCFJob { }

    [DataContract]
    public class WCFJobPrintProperties
    {
        [DataMember] public String PrinterName { get; set; }
        /// <summary>
        /// NumCopies is a plain Int32, so a value the caller leaves out arrives as 0, not null.
        /// </summary>
        [DataMember] public Int32 NumCopies { get; set; }
    }

    [DataContract]
    public class WCFJobMailProperties
    {
        [DataMember] public String FromEmail { get; set; }
        [DataMember] public String FromName { get; set; }
        /// <summary>
        /// Both recipient lists are string arrays, unlike the single ';'-separated MailTo and Bcc
        /// strings of PrintDocumentRequest.
        /// </summary>
        [DataMember] public String[] ToEmails { get; set; }
        [DataMember] public String[] ToHiddenCopyEmails { get; set; }
        [DataMember] public String Subject { get; set; }
        [DataMember] public String BodyFilePath { get; set; }
        [DataMember] public WCFJobSMTPProperties SMTPProperties { get; set; }
    }

    [DataContract]
    public class WCFJobSMTPProperties
    {
        [DataMember] public String SMTPRelayAddress { get; set; }
        [DataMember] public Int32 SMTPPort { get; set; }
        [DataMember] public String SMTPUserName { get; set; }
        [DataMember] public String SMTPPassword { get; set; }
        [DataMember] public Boolean SMTPUseSSL { get; set; }
    }

    [DataContract]
    public class WCFJobExportProperties
    {
        [DataMember] public String PDFFilePath { get; set; }
        /// <summary>
        /// ArchivePDF is nullable, so a caller can leave it unset (null) as distinct from false,
        /// which leaves room for the document settings to decide.
        /// </summary>
        [DataMember] public Boolean? ArchivePDF { get; set; }
        [DataMember] public String SignaturePath { get; set; }
    }

    [DataContract]
    public class WCFPrinterRequest
    {
    }

    [DataContract]
    public class WCFPrinterResponse
    {
        [DataMember] public String[] Printers { get; set; }
        [DataMember] public String DefaultPrinter { get; set; }
    }
}
