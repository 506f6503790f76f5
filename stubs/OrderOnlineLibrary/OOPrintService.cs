// Stand-in replacement for the RemObjects server "OrderOnlineLibrary", service OOPrintService
// (012_NorriNia): order acknowledgement, pick list and delivery note printed and/or mailed by
// 003's OO4ServiceImpl print calls, which hand the job on to 004's JobController.
using System;
using NorriNia;
using O = OO4Service;

namespace OrderOnlineLibrary
{
    public class OOPrintService
    {
        readonly OO4ServiceImpl.OO4ServiceImpl service = new OO4ServiceImpl.OO4ServiceImpl();

        static T Request<T>(TGenericPrintRequest r) where T : O.PrintDocumentRequest, new()
        {
            return new T { AccessKey = r.AccessKey, DocumentNo = r.DocumentNo, PrintDocument = r.PrintDocument, PrinterName = r.PrinterName, SendEmail = r.SendEmail, MailTo = r.MailTo, Bcc = r.Bcc };
        }

        /// <summary>The job's outcome; a job that fails is told in PrintError/EmailError, as the client reads it.</summary>
        static T Response<T>(TGenericPrintRequest r, Func<O.PrintDocumentResponse> job) where T : TGenericPrintResponse, new()
        {
            try
            {
                var res = job();
                return new T { Success = res.Success, PrintSuccess = res.PrintSuccess, EmailSuccess = res.EmailSuccess, ContainsPrintData = false };
            }
            catch (Exception e)
            {
                return new T { Success = false, PrintError = r.PrintDocument ? e.Message : null, EmailError = r.SendEmail ? e.Message : null, Message = e.Message };
            }
        }

        public TPrintOrderAckResponse PrintOrderAck(TPrintOrderAckRequest request)
        {
            return Response<TPrintOrderAckResponse>(request, () => service.PrintOrderAck(Request<O.PrintOrderAckRequest>(request)));
        }

        public TPrintPicklistResponse PrintPicklist(TPrintPicklistRequest request)
        {
            return Response<TPrintPicklistResponse>(request, () => service.PrintPickList(Request<O.PrintPicklistRequest>(request)));
        }

        public TPrintDispatchNoteResponse PrintDispatchNote(TPrintDispatchNoteRequest request)
        {
            return Response<TPrintDispatchNoteResponse>(request, () => service.PrintDeliveryNote(Request<O.PrintDeliveryNoteRequest>(request)));
        }

        public string[] GetPrinters()
        {
            return new OrderOnlineLib.Controllers.PrinterController().GetLocalPrinters();
        }
    }
}
