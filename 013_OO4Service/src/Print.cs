/*
 * Data contracts for asking the service to print and/or e-mail one document and for reporting how
 * it went. The base request/response pair holds every field; the order acknowledgement, delivery
 * note, picklist and delivery claim pairs add nothing, so only their type names tell the document
 * kinds apart.
 */
using System;
using System.Runtime.Serialization;

namespace OO4Service
{
    /// <summary>
    /// Print and/or mail one document. MailTo and Bcc hold addresses separated by ';'.
    /// </summary>
    [DataContract]
    public class PrintDocumentRequest : GenericRequest
    {
        [DataMember] public Int64 DocumentNo { get; set; }
        [DataMember] public Boolean PrintDocument { get; set; }
        [DataMember] public String PrinterName { get; set; }
        [DataMember] public Boolean SendEmail { get; set; }
        [DataMember] public String MailTo { get; set; }
        [DataMember] public String Bcc { get; set; }
    }

    [DataContract]
    public class PrintDocumentResponse : GenericResponse
    {
        /// <summary>
        /// Success sits beside separate PrintSuccess and EmailSuccess flags, so a caller can tell
        /// which half of a combined print-and-mail request failed.
        /// </summary>
        [DataMember] public Boolean Success { get; set; }
        [DataMember] public Boolean PrintSuccess { get; set; }
        [DataMember] public Boolean EmailSuccess { get; set; }
        [DataMember] public Boolean ContaintsPrintData { get; set; }
    }

    [DataContract] public class PrintOrderAckRequest : PrintDocumentRequest { }
    [DataContract] public class PrintOrderAckResponse : PrintDocumentResponse { }
    [DataContract] public class PrintDeliveryNoteRequest : PrintDocumentRequest { }
    [DataContract] public class PrintDeliveryNoteResponse : PrintDocumentResponse { }
    [DataContract] public class PrintPicklistRequest : PrintDocumentRequest { }
    [DataContract] public class PrintPickListResponse : PrintDocumentResponse { }
    [DataContract] public class PrintDeliveryClaimRequest : PrintDocumentRequest { }
    [DataContract] public class PrintDeliveryClaimResponse : PrintDocumentResponse { }
}
