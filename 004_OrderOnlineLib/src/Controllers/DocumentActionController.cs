/*
 * Renders order documents with FastReport and delivers them by printing, by exporting to PDF or by
 * e-mail. Each public action creates its own Report and calls PrepareReport to clear it, load the
 * template and register the data sources. It then hands the Report to the matching private
 * overload, which calls Prepare before output. The Report is disposed when the action ends, and a
 * garbage collection is forced in the finally block whether or not the action succeeded.
 * Exceptions reach the caller; only mail failures are wrapped in a new exception with a fixed
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FastReport;
using FastReport.Utils;
using FastReport.Export.Email;
using System.Data;
using System.IO;
using OrderOnlineLib.Models.Report;
using OrderOnlineLib.Models.Document;
using OrderOnlineLib.Helpers;
using System.Drawing.Printing;


namespace OrderOnlineLib.Controllers
{
    public class DocumentActionController
    {
        public void Print(ADocumentModel model)
        {
            try
            {
                using (var frx = new Report())
                {
                    PrepareReport(frx, model);                    
                    Print(frx, model);
                }
            }
            catch (Exception ex)
            { 
                throw; 
            }
            finally
            {
                GC.Collect();
            }
        }        
        /// <summary>
        /// Returns the path of the written PDF. This is the temporary file when archiving is off,
        /// and the archive path from the model's export settings otherwise.
        /// </summary>
        public string ExportPDF(ADocumentModel model)
        {
            try
            {
                using (var frx = new Report())
                {
                    PrepareReport(frx, model);
                    return ExportPDF(frx, model);
                }
            }
            catch (Exception ex)
            { 
                throw; 
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Sends the report as a PDF attachment. The finally block disposes the registered data
        /// sources by name after both success and failure.
        /// </summary>
        public void SendMail(ADocumentModel model)
        {
            try
            {
                using (var frx = new Report())
                {
                    try
                    {
                        try
                        {
                            PrepareReport(frx, model);
                        }
                        catch (Exception pex)
                        {
                            throw;
                        }
                        try
                        {
                            SendMail(frx, model);                        
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        try
                        {
                            // These names must match those registered in PrepareReport. Any
                            // exception here is caught and discarded, so cleanup never replaces an
                            // exception thrown while preparing or sending.
                            frx.GetDataSource("GenericModel").Dispose();
                            frx.GetDataSource("Order").Dispose();
                            frx.GetDataSource("OrderArticles").Dispose();
                            frx.GetDataSource("OrderCustomer").Dispose();
                            frx.GetDataSource("OrderRows").Dispose();
                            frx.GetDataSource("Prm").Dispose();
                            frx.GetDataSource("TermsOfPayment").Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            { 
                throw; 
            }
            finally
            {
                GC.Collect();
            }
        }

        private void SendMail(Report frx, ADocumentModel model)
        {
            // When the NeverSendEmail setting is on, this returns before the report is prepared,
            // so no mail is sent and no error is raised.
            if (Settings.NeverSendEmail) return;

            try
            {
                try
                {
                    frx.Prepare();
                }
                catch (Exception pex)
                {
                    throw;
                }

                // The SMTP account comes from the model's mail settings. A missing port falls back
                // to 25 and a missing SSL flag to false.
                var emailExport = new EmailExport()
                {
                    Account = {
                        UserName = model.MailProps.SmtpProperties.SmtpUserName,
                        Password = model.MailProps.SmtpProperties.SmtpPassword
                    }
                };

                emailExport.Account.Port = model.MailProps.SmtpProperties.SmtpPort ?? 25;
                
                emailExport.Account.Host = model.MailProps.SmtpProperties.SmtpRelayAddress;

                emailExport.Account.EnableSSL = model.MailProps.SmtpProperties.SmtpUseSSL ?? false;
                emailExport.Account.Address = model.MailProps.FromEmail;
                emailExport.Account.Name = model.MailProps.FromName;

                // The first ToEmails address becomes the recipient. The remaining ToEmails
                // addresses and all ToHiddenCopyEmails go to CC, after blank entries and exact
                // duplicates are dropped. Example: ToEmails [a, b] with hidden copies [b, c] gives
                // recipient a and CC [b, c]. With no ToEmails the recipient is null and CC holds
                // only the hidden copies.
                var allEmails = new List<String>();

                if (model.MailProps.ToEmails != null)
                    allEmails.AddRange(model.MailProps.ToEmails);

                emailExport.Address = allEmails.FirstOrDefault();

                if (allEmails.Count > 0)
                    allEmails.RemoveAt(0);

                if (model.MailProps.ToHiddenCopyEmails != null)
                    allEmails.AddRange(model.MailProps.ToHiddenCopyEmails);

                emailExport.CC = allEmails.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToArray();

                emailExport.Subject = model.MailProps.Subject;
                emailExport.MessageBody = model.MailProps.Body;

                // The report is attached as a PDF with its fonts embedded, so the output does not
                // depend on the fonts installed where it is opened.
                var exportBase = new FastReport.Export.Pdf.PDFExport();
                exportBase.EmbeddingFonts = true;

                emailExport.Export = exportBase;

                emailExport.SendEmail(frx);
            }
            catch (Exception ex)
            {
                // Any failure while preparing, configuring or sending is rethrown as a new
                // Exception with a fixed message and the original as its inner exception.
                throw new Exception("Kunde inte skicka e-post, kontrollera inställningarna", ex);
            }
        }

        private string ExportPDF(Report frx, ADocumentModel model)
        {
            try
            {
                frx.Prepare();
            }
            catch (Exception pex)
            {
                throw;
            }

            try
            {
                string pdfFilePath = model.ExportProps.PDFFilePath;
                string tempPath = Path.GetTempPath();
                // A random file name in the temp folder makes collisions between exports unlikely.
                string fileName = Path.GetRandomFileName();

                try
                {
                    string fullTempPath = Path.Combine(tempPath, fileName);

                    using (var exportBase = new FastReport.Export.Pdf.PDFExport())
                    {
                        exportBase.EmbeddingFonts = true;

                        frx.Export(exportBase, fullTempPath);
                    }

                    // Archiving happens only when ArchivePDF is true. A null flag counts as false,
                    // and the temporary file path is then returned with the file left in the temp
                    // folder.
                    if (model.ExportProps != null)
                    {
                        if (!model.ExportProps.ArchivePDF.GetValueOrDefault(false))
                        {
                            //never archive
                            return fullTempPath;
                        }
                    }

                    // The archive directory is created when it is missing. A failure there is
                    // rethrown, and the PDF stays in the temp folder.
                    if (!Directory.Exists(Path.GetDirectoryName(pdfFilePath)))
                    {
                        //if you cannot create archive dir fail
                        try
                        {
                            FileSystemHelper.CreateFolderIfNotExists(pdfFilePath);
                        }
                        catch 
                        {
                            throw;
                        }
                    }

                    try
                    {
                        // Moves the temporary file to the archive path and then returns that path.
                        // A failed move is wrapped in a new Exception with a fixed message and the
                        // original as its inner exception.
                        FileSystemHelper.MoveToFolder(fullTempPath, pdfFilePath);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Kunde inte exportera PDF, kunde inte flytta från temp till destination", ex);
                    }

                    return pdfFilePath;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private void Design(Report frx)
        {
            try
            {
                frx.Prepare();
                frx.PrintSettings.ShowDialog = false;
                frx.Design();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// PrintPrepared prints the pages built by Prepare, so Prepare must come first. Copies
        /// default to 1 when NumCopies is null. ShowDialog false sends the job straight to the
        /// named printer without asking the user, and an invalid printer surfaces as
        /// InvalidPrinterException.
        /// </summary>
        private void Print(Report frx, ADocumentModel model)
        {
            try
            {
                frx.Prepare();
                frx.PrintSettings.Copies = model.PrintProps.NumCopies ?? 1;
                frx.PrintSettings.Printer = model.PrintProps.PrinterName;
                frx.PrintSettings.ShowDialog = false;

                frx.PrintPrepared();
            }
            catch (InvalidPrinterException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void PrepareReport(Report frx, ADocumentModel model)
        {
            // Clear drops any earlier template and data sources, so nothing left over from earlier
            // use reaches the new output.
            frx.Clear();

            // File.Exists is false for a null, empty or missing path, so all three fail here
            // before anything is loaded.
            if (File.Exists(model.ReportTemplatePath) == false)
                throw new Exception("Ingen utskriftsmall vald");

            try
            {
                //check report type
                if (model.Report.GetType().Equals(typeof(ReportOrderModel)))
                {
                    frx.Load(model.ReportTemplatePath);
                    // Each data source name must match a name the template uses. Single objects
                    // are wrapped in one-item lists, and the article and row collections are
                    // copied into new lists. A null collection makes the List constructor throw.
                    frx.RegisterData(new List<object> { model.Report}, "GenericModel");

                    frx.RegisterData(new List<object> { ((ReportOrderModel)model.Report).Order }, "Order");
                    frx.RegisterData(new List<object>(((ReportOrderModel)model.Report).OrderArticles), "OrderArticles");
                    frx.RegisterData(new List<object> { ((ReportOrderModel)model.Report).OrderCustomer }, "OrderCustomer");
                    frx.RegisterData(new List<object>(((ReportOrderModel)model.Report).OrderRows), "OrderRows");
                    frx.RegisterData(new List<object> { ((ReportOrderModel)model.Report).ReportPrm }, "Prm");
                    frx.RegisterData(new List<object> { ((ReportOrderModel)model.Report).OrderTermsOfPaymentModel }, "TermsOfPayment");
                    frx.RegisterData(new List<object> { ((ReportOrderModel)model.Report).Kolli }, "Kolli");
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

    }
}
