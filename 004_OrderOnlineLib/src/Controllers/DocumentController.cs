/*
 * Builds printable document models from service job objects. Each CreateFrom overload creates the
 * matching document model and lets PopulateDocument copy the template path, document number,
 * print, mail and export settings from the job. It then asks ReportController for the report data
 * and replaces placeholders in the mail subject and body with values from that report. The report
 * must be attached before the replacement, because the placeholder values are read from its order.
 * The mail body text is read from a file named by the job or, failing that, from a default
 * application file.
 */
using System;
using System.Linq;
using System.Text;
using OrderOnlineLib.Models.Document;
using OrderOnlineLib.Models.Report;
using OO4Service;
using System.Reflection;
using System.IO;
using log4net;
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.Controllers
{
    public class DocumentController
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ReportController rController;

        public DocumentController()
        {
            rController = new ReportController();
        }

        public DocumentOrderAckModel CreateFrom(WCFJobOrderAck job)
        {
            try
            {
                DocumentOrderAckModel model = new DocumentOrderAckModel();                
                PopulateDocument(job, ref model);
              
                ReportOrderModel rModel = rController.CreateFrom(job);
                model.Report = rModel;

                // This runs after Report is set, because the replacement reads the order number,
                // date and customer name from it. PopulateDocument has already filled Subject and
                // Body.
                model.MailProps.Subject = ReplaceSubject(model, model.MailProps.Subject);
                model.MailProps.Body = ReplaceBody(model, model.MailProps.Body);

                return model;
            }
            catch (Exception ex)
            {
                throw; 
            }
        }

        public DocumentPickListModel CreateFrom(WCFJobPickList job)
        {
            try
            {
                DocumentPickListModel model = new DocumentPickListModel();
                PopulateDocument(job, ref model);

                ReportOrderModel rModel = rController.CreateFrom(job);
                model.Report = rModel;

                model.MailProps.Subject = ReplaceSubject(model, model.MailProps.Subject);
                model.MailProps.Body = ReplaceBody(model, model.MailProps.Body);

                return model;
            }
            catch (Exception ex)
            {
                throw; 
            }
        }

        public DocumentDeliveryNoteModel CreateFrom(WCFJobDeliveryNote job)
        {
            try
            {
                DocumentDeliveryNoteModel model = new DocumentDeliveryNoteModel();
                PopulateDocument(job, ref model);

                // The cast makes the call bind to the CreateFrom overload that takes a WCFJob.
                ReportOrderModel rModel = rController.CreateFrom((WCFJob)job);
                model.Report = rModel;

                model.MailProps.Subject = ReplaceSubject(model, model.MailProps.Subject);
                model.MailProps.Body = ReplaceBody(model, model.MailProps.Body);

                return model;
            }
            catch (Exception ex)
            {
                throw; 
            }
        }

        public DocumentDeliveryClaimModel CreateFrom(WCFJobDeliveryClaim job)
        {
            try
            {
                DocumentDeliveryClaimModel model = new DocumentDeliveryClaimModel();
                PopulateDocument(job, ref model);

                ReportOrderModel rModel = rController.CreateFrom((WCFJob)job);
                model.Report = rModel;

                model.MailProps.Subject = ReplaceSubject(model, model.MailProps.Subject);
                model.MailProps.Body = ReplaceBody(model, model.MailProps.Body);

                return model;
            }
            catch (Exception ex)
            {
                throw; 
            }
        }

        public DocumentInvoiceModel CreateFrom(WCFJobInvoice job)
        {
            DocumentInvoiceModel model = new DocumentInvoiceModel();
            PopulateDocument(job, ref model);

            model.Report = rController.CreateFrom((WCFJob)job);

            model.MailProps.Subject = ReplaceSubject(model, model.MailProps.Subject);
            model.MailProps.Body = ReplaceBody(model, model.MailProps.Body);

            return model;
        }

        /// <summary>
        /// Copies the job's settings onto the model's existing PrintProps, MailProps,
        /// SmtpProperties and ExportProps objects. A null PrintProperties, MailProperties,
        /// SMTPProperties or ExportProperties block leaves the matching model settings as they
        /// were. Without MailProperties, Body is never set either.
        /// </summary>
        private void PopulateDocument<T>(WCFJob job, ref T t) where T : ADocumentModel
        {
            try
            {
                t.ReportTemplatePath = job.ReportTemplatePath;
                t.DokNr = job.DocNr;
            }
            catch (Exception ex)
            {
                throw; 
            }

            try
            {
                if (job.PrintProperties != null)
                {
                    t.PrintProps.NumCopies = job.PrintProperties.NumCopies;
                    t.PrintProps.PrinterName = job.PrintProperties.PrinterName;
                }
            }
            catch (Exception ex)
            {
                throw; 
            }

            if (job.MailProperties != null)
            {
                try
                {
                    t.MailProps.FromEmail = job.MailProperties.FromEmail;
                    t.MailProps.FromName = job.MailProperties.FromName;
                    // The recipient arrays are copied into lists. A null array stays null rather
                    // than becoming an empty list, and SendMail handles both cases.
                    t.MailProps.ToEmails = job.MailProperties.ToEmails != null ? job.MailProperties.ToEmails.ToList() : null;
                    t.MailProps.ToHiddenCopyEmails = job.MailProperties.ToHiddenCopyEmails != null ? job.MailProperties.ToHiddenCopyEmails.ToList() : null;
                    t.MailProps.BodyFilePath = job.MailProperties.BodyFilePath;
                    t.MailProps.Subject = job.MailProperties.Subject;
                }
                catch (Exception ex)
                {
                    throw; 
                }
                
                try
                {

                    if (job.MailProperties.SMTPProperties != null)
                    {
                
                        t.MailProps.SmtpProperties.SmtpRelayAddress = job.MailProperties.SMTPProperties.SMTPRelayAddress;
                        // The port and SSL flag are copied as given; SendMail later falls back to
                        // 25 and false when they are null.
                        t.MailProps.SmtpProperties.SmtpPort = job.MailProperties.SMTPProperties.SMTPPort;

                        t.MailProps.SmtpProperties.SmtpUserName = job.MailProperties.SMTPProperties.SMTPUserName;
                        t.MailProps.SmtpProperties.SmtpPassword = job.MailProperties.SMTPProperties.SMTPPassword;
                        t.MailProps.SmtpProperties.SmtpUseSSL = job.MailProperties.SMTPProperties.SMTPUseSSL;
                    }
                }
                catch (Exception ex)
                {
                    throw; 
                }

                try
                {
                    t.MailProps.Subject = job.MailProperties.Subject;
                    t.MailProps.BodyFilePath = job.MailProperties.BodyFilePath;
                }
                catch (Exception ex)
                {
                    throw; 
                }
                string body = string.Empty;

                
                //Om dok.epost-bodyfilepath saknas ta fil från databasfilmappen
                var mailPathArr = new string[] { t.MailProps.BodyFilePath, FileSystemHelper.GetApplicationFile(Defs.ApplicationFiles.MailBody) }; 
                
                // Tries the job's body file first and then the default mail body file, and the
                // first file that exists and reads as UTF-8 text wins. File.Exists is false for a
                // null path, so a missing BodyFilePath falls through to the default. A read error
                // is logged and the next file is tried. If neither file works, the body stays an
                // empty string.
                foreach (var _filePath in mailPathArr)
                {
                    if (!File.Exists(_filePath))
                        continue;

                    try
                    {
                        body = File.ReadAllText(_filePath, Encoding.UTF8);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(string.Format("Kunde inte hämta body från sökväg {0}.", _filePath), ex);	                
                        continue;
                    }

                    break;
                }
                
                t.MailProps.Body = body;
            }

            if (job.ExportProperties != null)
            {
                t.ExportProps.PDFFilePath = job.ExportProperties.PDFFilePath;

                t.ExportProps.SignaturePath = job.ExportProperties.SignaturePath;
                t.ExportProps.ArchivePDF = job.ExportProperties.ArchivePDF;
            }
        }

        /// <summary>
        /// Fills the placeholders in the given body text. Any exception, such as Report not being a
        /// ReportOrderModel, yields an empty string instead of reaching the caller.
        /// </summary>
        private string ReplaceBody(ADocumentModel model, string value)
        {
            string retVal = string.Empty;
            try
            {
                retVal = ReplaceVariables((ReportOrderModel)model.Report, value);
            }
            catch(Exception ex)
            { }

            return retVal;
        }

        /// <summary>
        /// Fills the placeholders in the model's current mail subject and returns an empty string
        /// on error, the same as ReplaceBody.
        /// </summary>
        private string ReplaceSubject(ADocumentModel model, string str)
        {
            string retVal = string.Empty;
            try
            {
                string tmpSubject = model.MailProps.Subject;
                retVal = ReplaceVariables((ReportOrderModel)model.Report, tmpSubject);
            }
            catch(Exception ex)
            { }

            return retVal;
        }

        /// <summary>
        /// Each name in Defs.variables is upper-cased and matched against three placeholders. For a
        /// match, both the all-lowercase and the all-uppercase spelling are replaced; mixed case
        /// such as $OrderNr is left as it is. A placeholder whose name is missing from
        /// Defs.variables is never replaced. Errors are logged and the text replaced so far is
        /// returned, so a null input comes back as null.
        /// </summary>
        private string ReplaceVariables(ReportOrderModel report, string str)
        {
            string retVal = str;

            try
            {
                foreach (var v in Defs.variables)
                {
                    switch (v.ToUpper())
                    {
                        case "$ORDERNR":
                            // $ordernummer and $orderno are accepted as synonyms. Example: with
                            // Document_number 1042, "Order $ORDERNR" becomes "Order 1042".
                            retVal = retVal.Replace("$ordernr", report.Order.Document_number.ToString());
                            retVal = retVal.Replace("$ORDERNR", report.Order.Document_number.ToString());
                            retVal = retVal.Replace("$ordernummer", report.Order.Document_number.ToString());
                            retVal = retVal.Replace("$ORDERNUMMER", report.Order.Document_number.ToString());
                            retVal = retVal.Replace("$orderno", report.Order.Document_number.ToString());
                            retVal = retVal.Replace("$ORDERNO", report.Order.Document_number.ToString());
                            break;
                        case "$ORDERDATUM":
                            // The date is formatted as a four-digit year, a two-digit month and a
                            // two-digit day, joined by dashes.
                            retVal = retVal.Replace("$orderdatum", (report.Order.OrderDate).ToString("yyyy-MM-dd"));
                            retVal = retVal.Replace("$ORDERDATUM", (report.Order.OrderDate).ToString("yyyy-MM-dd"));
                            break;
                        case "$KUNDNAMN":
                            // A null Customer_name removes the placeholder, since string.Replace
                            // treats a null replacement as empty.
                            retVal = retVal.Replace("$kundnamn", report.Order.Customer_name);
                            retVal = retVal.Replace("$KUNDNAMN", report.Order.Customer_name);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Kunde inte ändra variabel till aktuellt värde"), ex);	                
            }

            return retVal;
        }
    }
}
