/*
 * Runs picklist, order acknowledgement, delivery note and delivery claim jobs by printing them,
 * mailing them or both, and reports the outcome in a WCFJobResponse. Each public command opens a
 * log category and calls PrepareJob, which finds the document setting for the job's type and
 * merges it into the job through MergeJobWithSettings. It then runs ValidateJob and the print
 * and/or email validators before handing off to a private Internal method. The Internal methods
 * build a document model with the DocumentController and print or mail it through the
 * DocumentActionController. They export a PDF when the request asks for one or the model's export
 * properties ask for archiving, and return the file's bytes only on request. The request's job is
 * changed in place during preparation, so the validators and the later steps see the merged values
 * rather than the caller's originals.
 */
using System.Diagnostics;
using OO4Service;
using OrderOnlineLib.DataTypes.Settings.DocumentSettings;
using OrderOnlineLib.Exceptions;
using OrderOnlineLib.Helpers;
using OrderOnlineLib.Models.Document;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CommonsLib.Helpers;
using OrderOnlineLib.DataTypes.Settings;
using static OrderOnlineLib.DataTypes.Settings.Enums;
using static OrderOnlineLib.Helpers.TemplateFilesHelper;
using FastReport;
namespace OrderOnlineLib.Controllers
{
    /// <summary>
    /// One DocumentController and one DocumentActionController are created per instance and shared
    /// by every command, while all job data travels in the request and response objects rather than
    /// in fields.
    /// </summary>
    public class JobController : IDisposable
    {
         /// <summary>
         /// Turns a typed WCF job into a disposable document model. Each Internal method casts
         /// request.Job to its concrete job type before calling CreateFrom, so a request whose Job
         /// has another type fails there with an InvalidCastException.
         /// </summary>
         private DocumentController dController;
        /// <summary>
        /// Performs the actions on a built model: Print, SendMail, and ExportPDF, which returns the
        /// path of the PDF it wrote and which the Internal methods read back with
        /// CreateBinaryFromStream.
        /// </summary>
        private DocumentActionController dActionController;
        /// <summary>
        /// FastReport environment owned by this instance; it is created in the constructor and
        /// released in Dispose, and no command method reads it.
        /// </summary>
        private EnvironmentSettings environment;

        /// <summary>
        /// Creates the controllers once, so every later command on this instance reuses the same
        /// two controller objects.
        /// </summary>
        public JobController()
        {
            dController = new DocumentController();
            dActionController = new DocumentActionController();
            environment = new FastReport.EnvironmentSettings();
            // Setting ShowProgress to false turns off FastReport's progress display for reports
            // run under this environment.
            environment.ReportSettings.ShowProgress = false;
        }

        #region Printing commands

        /// <summary>
        /// Prints a picklist. PrepareJob resolves the picklist setting and merges it into
        /// request.Job, then the general and print validations must both pass before
        /// PrintPicklistInternal runs. Every failure is logged under this method's category and
        /// rethrown with throw, so the caller receives the original exception and stack trace.
        /// </summary>
        public WCFJobResponse PrintPicklist(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skriver ut plocklista");
            // Logs the process's private memory size in bytes, grouped by the n0 format; the
            // finally block logs it again after the job so the two entries bracket the work.
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                // Must run before validation, because the validators check values such as the
                // template path, printer name and copy count that MergeJobWithSettings fills in or
                // overwrites.
                PrepareJob(request, typeof (PicklistSetting));
                ValidateJob(request.Job);
                ValidateForPrinting(request.Job);

                return PrintPicklistInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                // Validation failures are caught before the general handler so they are logged as
                // validation errors; everything else falls to the catch below.
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the category opened at the start of the
                // method is always closed and the memory figure is always logged.
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Prints the picklist model and, when exportPDF is true or the model asks for archiving,
        /// exports a PDF. The response flags start false and each is set only after its step
        /// completes. If any step throws, the exception is logged and rethrown and no response is
        /// returned at all.
        /// </summary>
        private WCFJobResponse PrintPicklistInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                // The using block disposes the model once printing and exporting are done,
                // including when either of them throws.
                using (var lModel = dController.CreateFrom((WCFJobPickList)request.Job))
                {
                    dActionController.Print(lModel);
                    // Printed is set only after Print returns; a throw from Print leaves it false,
                    // but the response is then not returned anyway.
                    res.Printed = true;
                    // The short-circuit order means ArchivePDF is read only when ExportProps
                    // exists, and a null ArchivePDF counts as false. Example: RequestPDF false
                    // with ArchivePDF true exports for the archive without returning bytes;
                    // RequestPDF true with ArchivePDF false exports and returns the bytes; both
                    // false skips the export.
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            // PDFArchived mirrors the archive setting, not the reason the export
                            // ran, so a caller-requested export with archiving off reports
                            // Exported true and PDFArchived false.
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                // Reads the exported file into the response only when the caller
                                // asked for the PDF; an archive-only export leaves PDF null.
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Export failures are logged here and rethrown, so the outer catch
                            // logs the same exception a second time and the caller gets no
                            // response even though printing already happened.
                            LogLog.Instance.ItemError("Kunde inte generera ström för PDF", ex);
                            throw;
                        }
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skriva ut plocklista", ex);
                throw;
            }
        }

        /// <summary>
        /// Skriver ut orderbekräftelse
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public WCFJobResponse PrintOrderAck(WCFJobRequest request)
        {
            // Same flow as PrintPicklist, with the order acknowledgement setting type and
            // PrintOrderAcknowledgementInternal doing the work.
            LogLog.Instance.CategoryOpen("Skriver ut ordererkännande");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                // Passing typeof(OrderAckSetting) makes PrepareJob accept only a setting of
                // DocumentType.OrderAck; a settings name that matches only another document type
                // is not found and PrepareJob throws.
                PrepareJob(request, typeof (OrderAckSetting));
                ValidateJob(request.Job);
                ValidateForPrinting(request.Job);

                // RequestPDF decides whether the PDF bytes come back in the response; archiving is
                // decided separately by the model's export properties.
                return PrintOrderAcknowledgementInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
            
        }

        /// <summary>
        /// Order acknowledgement counterpart of PrintPicklistInternal; request.Job must be a
        /// WCFJobOrderAck or the cast on the using line throws before anything prints.
        /// </summary>
        private WCFJobResponse PrintOrderAcknowledgementInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobOrderAck)request.Job))
                {
                    // Printing always comes before any export, so a later export failure still
                    // leaves a printed copy while the method throws.
                    dActionController.Print(lModel);
                    res.Printed = true;
                    // Export runs when the caller wants the bytes or the archive flag is true; a
                    // null ArchivePDF is treated as false by GetValueOrDefault.
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                // The bytes are only attached for a caller request; when the
                                // export ran for archiving alone the file stays on disk and PDF
                                // stays null.
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown, so an export or file read failure makes the
                            // whole print command fail.
                            LogLog.Instance.ItemError("Kunde inte skapa ström föf PDF", ex);
                            throw;
                        }
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skriva ut ordererkännande", ex);
                throw;
            }
        }

        /// <summary>
        /// Prints a delivery note; DeliverNoteSetting selects DocumentType.DeliveryNote settings in
        /// PrepareJob, and the remaining steps match the other print commands.
        /// </summary>
        public WCFJobResponse PrintDeliveryNote(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skriver ut följesedel");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (DeliverNoteSetting));
                ValidateJob(request.Job);
                // Checks copy count, printer name and that the printer exists locally, all after
                // the merge has picked the printer.
                ValidateForPrinting(request.Job);

                return PrintDeliveryNoteInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Delivery note counterpart of PrintPicklistInternal; request.Job must be a
        /// WCFJobDeliveryNote for the cast in the using statement to succeed.
        /// </summary>
        private WCFJobResponse PrintDeliveryNoteInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobDeliveryNote)request.Job))
                {
                    dActionController.Print(lModel);
                    res.Printed = true;
                    // The same export rule as the other Internal methods: caller request or
                    // archive flag, with ArchivePDF read only when ExportProps is non-null.
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            // Reports the archive setting, independent of whether exportPDF was
                            // the reason for this export.
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rethrows after logging, so the response built so far is discarded
                            // and the outer catch logs the failure again.
                            LogLog.Instance.ItemError("Kunde inte skapa ström för PDF", ex);
                            throw;
                        }

                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skriva ut följsedel", ex);
                throw;
            }
        }

        /// <summary>
        /// Prints a delivery claim; DeliveryClaimSetting selects DocumentType.DeliveryClaim
        /// settings, and the preparation and validation order matches the other print commands.
        /// </summary>
        public WCFJobResponse PrintDeliveryClaim(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skriver ut leveransbesked");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                // The settings type passed here must agree with the cast in
                // PrintDeliveryClaimInternal, because PrepareJob only checks the setting while the
                // Internal method checks the job class.
                PrepareJob(request, typeof (DeliveryClaimSetting));
                ValidateJob(request.Job);
                ValidateForPrinting(request.Job);

                return PrintDeliveryClaimInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Delivery claim counterpart of the other print Internal methods, with the same response
        /// rules: Exported means ExportPDF returned a path, and PDF is non-null only when exportPDF
        /// was requested.
        /// </summary>
        private WCFJobResponse PrintDeliveryClaimInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobDeliveryClaim)request.Job))
                {
                    // A throw from Print skips the export entirely, since the export block follows
                    // it inside the same using.
                    dActionController.Print(lModel);
                    res.Printed = true;
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                // CreateBinaryFromStream throws when the file is missing, which
                                // reaches the catch below after Exported and PDFArchived were
                                // already set on a response that is then discarded.
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogLog.Instance.ItemError("Kunde inte skapa ström för PDF", ex);
                            throw;
                        }

                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skriva ut följsedel", ex);
                throw;
            }
        }

        #endregion

        #region Mail commands

        /// <summary>
        /// Mails a picklist instead of printing it; ValidateForEmail replaces ValidateForPrinting,
        /// so sender, subject, at least one recipient, SMTP relay address and a positive port must
        /// all be set after merging.
        /// </summary>
        public WCFJobResponse MailPicklist(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar plocklista via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (PicklistSetting));
                ValidateJob(request.Job);
                // Recipients may come from MoveEmailsFromCopy during the merge, so a job that
                // arrived with no To addresses can still pass this check.
                ValidateForEmail(request.Job);
                return MailPicklistInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Sends the model by mail and then exports when asked or when archiving is on. Unlike the
        /// delivery note, delivery claim and order acknowledgement mail variants, an export failure
        /// here is rethrown, so the call fails even though the mail has already been sent.
        /// </summary>
        private WCFJobResponse MailPicklistInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobPickList)request.Job))
                {
                    // MailSent is set only once SendMail returns; a throw from SendMail skips the
                    // export and reaches the outer catch.
                    dActionController.SendMail(lModel);
                    res.MailSent = true;
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            // The export happens after the mail is sent, so the PDF written here
                            // is a separate step from whatever SendMail produced.
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogLog.Instance.ItemError("Kunde skapa strömg PDF", ex);
                            throw;
                        }
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                // This message also embeds ex.Message, so the log line carries the reason even
                // without the attached exception.
                LogLog.Instance.ItemError("Kunde inte skicka plocklista: " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Mails a delivery note, using DeliverNoteSetting for the settings lookup and the email
        /// validator before MailDeliveryNoteInternal.
        /// </summary>
        public WCFJobResponse MailDeliveryNote(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar följesedel via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (DeliverNoteSetting));
                ValidateJob(request.Job);
                // Email validation reads the merged mail properties, including sender, subject and
                // SMTP values filled from settings or global defaults.
                ValidateForEmail(request.Job);
                return MailDeliveryNoteInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Mails the delivery note model and then exports when required. An export failure is only
        /// logged, so the method still returns with MailSent true.
        /// </summary>
        private WCFJobResponse MailDeliveryNoteInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobDeliveryNote)request.Job))
                {
                    // If SendMail throws, nothing after it runs and the outer catch rethrows, so
                    // the caller gets no response.
                    dActionController.SendMail(lModel);
                    res.MailSent = true;
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            // If ExportPDF throws, Exported and PDF stay unset; if only reading
                            // the file fails, Exported and PDFArchived are already true or set
                            // while PDF stays null.
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and not rethrown, so a successful mail is still reported even
                            // when the PDF could not be produced.
                            LogLog.Instance.ItemError("Kunde inte spara ström för PDF", ex);
                        }
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skicka följesedel", ex);
                throw;
            }
            finally
            {

            }
        }


        /// <summary>
        /// Mails a delivery claim; DeliveryClaimSetting selects the claim settings and the email
        /// validator must pass before MailDeliveryClaimInternal runs.
        /// </summary>
        public WCFJobResponse MailDeliveryClaim(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar följesedel via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                // Selects the claim settings by the job's DocumentSettingsName, or the default
                // claim setting when that name is empty.
                PrepareJob(request, typeof (DeliveryClaimSetting));
                ValidateJob(request.Job);
                ValidateForEmail(request.Job);
                return MailDeliveryClaimInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Delivery claim mail variant; like the delivery note variant it keeps a successful mail
        /// result when the export afterwards fails.
        /// </summary>
        private WCFJobResponse MailDeliveryClaimInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobDeliveryClaim)request.Job))
                {
                    // The cast to WCFJobDeliveryClaim on the using line must succeed before
                    // SendMail can run.
                    dActionController.SendMail(lModel);
                    res.MailSent = true;
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The export error is only logged, so the response returns with
                            // MailSent true and the export fields showing how far the export got.
                            LogLog.Instance.ItemError("Kunde inte spara ström för PDF", ex);
                        }
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skicka följesedel", ex);
                throw;
            }
            finally
            {

            }
        }



        /// <summary>
        /// Mails an order acknowledgement. Its memory entries use GC.GetTotalMemory(false), the
        /// managed heap size without forcing a collection, instead of the process private memory
        /// the other commands log, so its figures are not comparable with theirs.
        /// </summary>
        public WCFJobResponse MailOrderAcknowledgement(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar ordererkännande via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", GC.GetTotalMemory(false)));
            try
            {
                PrepareJob(request, typeof (OrderAckSetting));
                ValidateJob(request.Job);
                // Validation order is general job checks first, then email checks; any
                // JobValidationException stops the command before a model is built.
                ValidateForEmail(request.Job);
                return MailOrderAcknowledgementInternal(request, request.RequestPDF);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", GC.GetTotalMemory(false)));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Order acknowledgement mail variant; an export failure after sending is logged and
        /// swallowed, while a SendMail failure is rethrown.
        /// </summary>
        private WCFJobResponse MailOrderAcknowledgementInternal(WCFJobRequest request, bool exportPDF)
        {
            try
            {
                WCFJobResponse res = new WCFJobResponse() { Exported = false, Printed = false, MailSent = false };
                using (var lModel = dController.CreateFrom((WCFJobOrderAck)request.Job))
                {
                    // The job is cast to WCFJobOrderAck for the model, matching the
                    // OrderAckSetting chosen in PrepareJob.
                    dActionController.SendMail(lModel);
                    res.MailSent = true;
                    if (exportPDF || (lModel.ExportProps != null && lModel.ExportProps.ArchivePDF.GetValueOrDefault(false)))
                    {
                        try
                        {
                            var path = dActionController.ExportPDF(lModel);
                            res.Exported = true;
                            res.PDFArchived = lModel.ExportProps.ArchivePDF.GetValueOrDefault(false);
                            if (exportPDF)
                            {
                                res.PDF = CreateBinaryFromStream(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Not rethrown, so MailSent stays true in the returned response even
                            // when no PDF could be produced.
                            LogLog.Instance.ItemError("Kunde inte skapa ström för PDF", ex);
                        }
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte skicka ordererkännande", ex);
                throw;
            }
        }

        #endregion

        #region Print and mail commands

        /// <summary>
        /// Prints and mails a picklist. Both validators run up front, so the job must be valid for
        /// email and for printing before either action starts, and any validation failure aborts
        /// the whole command with an exception.
        /// </summary>
        public WCFJobResponse PrintAndMailPickList(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar och skriver ut plocklista via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (PicklistSetting));
                ValidateJob(request.Job);
                ValidateForEmail(request.Job);
                ValidateForPrinting(request.Job);

                // The combined Internal method catches the failures of its steps, so from here on
                // the command returns a response rather than throwing.
                return PrintAndMailPickListInternal(request);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Runs the print step and then the mail step independently. A failure in either is logged
        /// and leaves that step's flags false in the response, and the other step still runs.
        /// </summary>
        private WCFJobResponse PrintAndMailPickListInternal(WCFJobRequest request)
        {
            var res = new WCFJobResponse ()
                {
                    Printed = false,
                    Exported = false,
                    MailSent = false,
                    PDF = null,
                    PDFArchived = false
                };
            try
            {
                // The PDF handling of the combined result comes only from the print step;
                // Exported, PDF and PDFArchived are copied from its response.
                WCFJobResponse pres = PrintPicklistInternal(request, request.RequestPDF);
                res.Printed = pres.Printed;
                res.PDF = pres.PDF;
                res.PDFArchived = pres.PDFArchived;
                res.Exported = pres.Exported;
            }
            catch (Exception ex)
            {
                // When the print step throws, no fields are copied, so Printed stays false even if
                // Print had already succeeded before an export failure in the same step.
                LogLog.Instance.ItemError(String.Format("Kunde inte skriva ut plocklista för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            //Vi skickar till email!
            try
            {
                // Passing false means the mail step never returns PDF bytes, but it still exports
                // again when the model asks for archiving, and that second export's flags are not
                // copied into the result.
                WCFJobResponse mres = MailPicklistInternal(request, false);
                res.MailSent = mres.MailSent;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError(String.Format("Kunde inte skicka e-post plocklista för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            return res;
        }

        /// <summary>
        /// Unlike the other combined commands, email and print validation failures are only logged
        /// here, so the job goes on to PrintAndMailOrderAckInternal even when one or both checks
        /// fail. Each step then fails inside the Internal method, where the failure is logged and
        /// its flags stay false.
        /// </summary>
        public WCFJobResponse PrintAndMailOrderAck(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar och skriver ut ordererkännande via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (OrderAckSetting));
                // General job validation is still enforced; only the email and print specific
                // checks below are made non-fatal.
                ValidateJob(request.Job);
                try
                {
                    ValidateForEmail(request.Job);
                }
                catch (Exception ex)
                {
                    // The caught validation error is logged and then dropped, letting mailing be
                    // attempted even with incomplete mail properties.
                    LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                }
                try
                {
                    ValidateForPrinting(request.Job);
                }
                catch (Exception ex)
                {
                    LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                }

                // PrepareJob and ValidateJob failures still reach the handlers below and are
                // rethrown; step failures inside this call are not.
                return PrintAndMailOrderAckInternal(request);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Order acknowledgement version of the combined print-then-mail sequence; the response
        /// starts with all flags false and PDF null.
        /// </summary>
        private WCFJobResponse PrintAndMailOrderAckInternal(WCFJobRequest request)
        {
            var res = new WCFJobResponse()
                {
                    Printed = false,
                    Exported = false,
                    MailSent = false,
                    PDF = null,
                    PDFArchived = false
                };
            try
            {
                // RequestPDF applies only to the print step, which is also the only source of the
                // returned PDF bytes.
                WCFJobResponse pres = PrintOrderAcknowledgementInternal(request, request.RequestPDF);
                res.Printed = pres.Printed;
                res.PDF = pres.PDF;
                res.PDFArchived = pres.PDFArchived;
                res.Exported = pres.Exported;
            }
            catch (Exception ex)
            {
                // A print or export failure is logged with the job's printed description and the
                // mail step still runs.
                LogLog.Instance.ItemError(
                    String.Format("Kunde inte skriva ut ordererkännande för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            //Vi skickar till email!
            try
            {
                // The mail step always gets false, so it never attaches bytes; only its MailSent
                // flag is used.
                WCFJobResponse mres = MailOrderAcknowledgementInternal(request, false);
                res.MailSent = mres.MailSent;
            }
            catch (Exception ex)
            {
                // A mail failure leaves MailSent false while the print results already copied are
                // kept.
                LogLog.Instance.ItemError(String.Format("Kunde inte skicka e-post ordererkännande för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            return res;
        }

        /// <summary>
        /// Prints and mails a delivery note; both validators must pass before either step starts,
        /// and any validation error is rethrown.
        /// </summary>
        public WCFJobResponse PrintAndMailDeliveryNote(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar och skriver ut följesedel via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (DeliverNoteSetting));
                ValidateJob(request.Job);
                ValidateForEmail(request.Job);
                // Print validation comes after email validation, so a job that fails both reports
                // only the email problem.
                ValidateForPrinting(request.Job);

                return PrintAndMailDeliveryNoteInternal(request);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Delivery note version of the combined sequence, with the print step first and the mail
        /// step second, each guarded by its own catch.
        /// </summary>
        private WCFJobResponse PrintAndMailDeliveryNoteInternal(WCFJobRequest request)
        {
            var res = new WCFJobResponse()
                {
                    Printed = false,
                    Exported = false,
                    MailSent = false,
                    PDF = null,
                    PDFArchived = false
                };
            try
            {
                // Only the print step's PDF-related fields reach the result; the mail step's
                // export, if archiving triggers one, is ignored.
                WCFJobResponse pres = PrintDeliveryNoteInternal(request, request.RequestPDF);
                res.PDFArchived = pres.PDFArchived;
                res.PDF = pres.PDF;
                res.Printed = pres.Printed;
                res.Exported = pres.Exported;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError(String.Format("Kunde inte skriva ut följesedel för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            //Vi skickar till email!
            try
            {
                // Any export failure inside the mail step is already swallowed by
                // MailDeliveryNoteInternal, so only SendMail failures arrive at this catch.
                WCFJobResponse mres = MailDeliveryNoteInternal(request, false);
                res.MailSent = mres.MailSent;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError(String.Format("Kunde inte skicka e-post följesedel för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            return res;
        }

        /// <summary>
        /// Prints and mails a delivery claim; both validators must pass first, then the combined
        /// Internal method runs both steps without throwing.
        /// </summary>
        public WCFJobResponse PrintAndMailDeliveryClaim(WCFJobRequest request)
        {
            LogLog.Instance.CategoryOpen("Skickar och skriver ut följesedel via e-post");
            LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
            try
            {
                PrepareJob(request, typeof (DeliveryClaimSetting));
                ValidateJob(request.Job);
                ValidateForEmail(request.Job);
                // Runs after the merge, so the printer chosen by SetPrintersToUse is the one
                // checked against the local printers.
                ValidateForPrinting(request.Job);

                return PrintAndMailDeliveryClaimInternal(request);
            }
            catch (JobValidationException ex)
            {
                LogLog.Instance.ItemError("Kunde inte validera jobb", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte utföra jobb", ex);
                throw;
            }
            finally
            {
                LogLog.Instance.NewMessage(String.Format("{0:n0} byte minne används av OrderOnline.exe", Process.GetCurrentProcess().PrivateMemorySize64));
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Delivery claim version of the combined sequence; the returned flags show separately
        /// which of printing, exporting and mailing completed.
        /// </summary>
        private WCFJobResponse PrintAndMailDeliveryClaimInternal(WCFJobRequest request)
        {
            var res = new WCFJobResponse()
                {
                    Printed = false,
                    Exported = false,
                    MailSent = false,
                    PDF = null,
                    PDFArchived = false
                };
            try
            {
                // A failure here leaves all print-related flags at their initial false values,
                // since the copy below is skipped.
                WCFJobResponse pres = PrintDeliveryClaimInternal(request, request.RequestPDF);
                res.PDFArchived = pres.PDFArchived;
                res.PDF = pres.PDF;
                res.Printed = pres.Printed;
                res.Exported = pres.Exported;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError(String.Format("Kunde inte skriva ut leveransbesked för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            //Vi skickar till email!
            try
            {
                // Export errors in the mail step are swallowed by MailDeliveryClaimInternal, so
                // this catch sees SendMail and model creation failures.
                WCFJobResponse mres = MailDeliveryClaimInternal(request, false);
                res.MailSent = mres.MailSent;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError(String.Format("Kunde inte skicka e-post leveransbesked för jobb: {0}", PrintHelper.Print(request.Job)), ex);
            }

            return res;
        }
        #endregion

        /// <summary>
        /// Flyttar mottagaradresser till mottagare om inga mottagare finns
        /// </summary>
        /// <param name="job"></param>
        private void MoveEmailsFromCopy(WCFJob job)
        {
            try
            {
                // A null ToEmails is replaced by an empty array, so ToEmails is non-null after
                // this method even on the early returns below.
                if (job.MailProperties.ToEmails == null)
                {
                    job.MailProperties.ToEmails = new String[0];
                }

                // A job that already has recipients keeps its hidden copies unchanged.
                if (job.MailProperties.ToEmails.Length != 0)
                {
                    return; // Vi har redan mottagare, behöver inte göra något
                }

                if (job.MailProperties.ToHiddenCopyEmails == null)
                {
                    return; // Dolda mottagare finns inte
                }

                if (job.MailProperties.ToHiddenCopyEmails.Length == 0)
                {
                    return; //harlängd noll
                }

                // Takes the last hidden copy as the sole recipient. Example: no To addresses and
                // hidden copies [A, B, C] give ToEmails [C] and hidden copies [A, B]; a single
                // hidden copy moves to To and leaves the hidden list empty.
                job.MailProperties.ToEmails = new[] { job.MailProperties.ToHiddenCopyEmails[job.MailProperties.ToHiddenCopyEmails.Length - 1] };

                // Builds a new array one shorter than before and copies every entry except the
                // last, which is the one just moved.
                var tHiddenReceivers = new String[job.MailProperties.ToHiddenCopyEmails.Length - 1];
                Array.Copy(job.MailProperties.ToHiddenCopyEmails, 0, tHiddenReceivers, 0, tHiddenReceivers.Length);
                job.MailProperties.ToHiddenCopyEmails = tHiddenReceivers;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte flytta adresser från kopia till till för e-post", ex);
                // The new exception carries only the message; the original exception is reachable
                // only through the log entry above.
                throw new Exception( "Kunde inte flytta adresser från kopia till till för e-post");
            }
        }

        /// <summary>
        /// Använder information i dokumentinställningarna för att komplettera jobbets informationen
        /// </summary>
        /// <typeparam name="T">OO4Service.WCFJob</typeparam>
        /// <typeparam name="U">OrderOnlineLib.DataTypes.Settings.DocumentSettings.DocumentSetting</typeparam>
        /// <param name="job"></param>
        /// <param name="settings"></param>
        public void MergeJobWithSettings<T, U>(T job, U settings) where T : WCFJob where U : DocumentSetting
        {
            // Fills the job in place from the document setting. Sender, subject and body are
            // filled only when empty and SMTP only when absent, while the settings name, copy
            // count, export properties and, with ForceUseOfCopyEmail, the hidden copies are always
            // overwritten.
            LogLog.Instance.CategoryOpen("Slår ihop jobb med lokala inställningar");
            try
            {
                // The job's settings name is replaced by the setting's DocumentId in the setting's
                // own letter case, which ValidateJob later requires to be non-empty.
                job.DocumentSettingsName = settings.DocumentId;
                // A document type outside the five mapped ones leaves the template type at NA for
                // GetReportTemplatePath's default lookup.
                TemplateFilesHelper.TemplateFiles tmpType = TemplateFilesHelper.TemplateFiles.NA;
                if (DocumentType.Picklist == settings.DocumentType)
                {
                    tmpType = TemplateFilesHelper.TemplateFiles.Picklist;
                }
                else if (DocumentType.DeliveryNote == settings.DocumentType)
                {
                    tmpType = TemplateFilesHelper.TemplateFiles.DeliveryNote;
                }
                else if (DocumentType.Invoice == settings.DocumentType)
                {
                    tmpType = TemplateFilesHelper.TemplateFiles.Invoice;
                }
                else if (DocumentType.OrderAck == settings.DocumentType)
                {
                    tmpType = TemplateFilesHelper.TemplateFiles.OrderAck;
                }
                 else if (DocumentType.DeliveryClaim == settings.DocumentType)
                {
                    tmpType = TemplateFilesHelper.TemplateFiles.DeliveryClaim;
                }

                // The job's template path is resolved against the templates folder or the
                // setting's path, following the order in GetReportTemplatePath.
                job.ReportTemplatePath = GetReportTemplatePath(job.ReportTemplatePath, tmpType, settings.ReportTemplate);

                LogLog.Instance.NewMessage("Sätter skrivarinställningar");
                if (job.PrintProperties == null)
                {
                    job.PrintProperties = new WCFJobPrintProperties() {NumCopies = settings.PrintSettings.NumCopies};
                }
                // NumCopies is always taken from the settings, so a copy count sent with the job
                // is overwritten even when PrintProperties already existed.
                job.PrintProperties.NumCopies = settings.PrintSettings.NumCopies;
                // Must follow the PrintProperties null check, since SetPrintersToUse reads and
                // writes job.PrintProperties.PrinterName.
                SetPrintersToUse(job, settings);

                // With no mail properties on the job, a fresh set is built entirely from the
                // settings; no recipients are set here.
                if (job.MailProperties == null)// //vi har inte satt inställningar i jobbet..
                {
                    LogLog.Instance.NewMessage("Använder e-post inställningar från dokumentinställningar");

                    var nMailProperties = new WCFJobMailProperties();

                    MailSettings mailSettings;
                    // UseSpecificEmailSettings chooses between the setting's own mail settings and
                    // the global defaults for sender and hidden copy.
                    if (settings.UseSpecificEmailSettings)
                    //Sätter allmäna inställningar. Dessa är gemensamma fär hela inställningen
                    {
                        mailSettings = settings.MailSettings;
                    }
                    else
                    {
                        mailSettings = Settings.DefaultMailSettings;
                    }

                    nMailProperties.FromEmail = mailSettings.FromEmail;
                    nMailProperties.FromName = mailSettings.FromName;
                    var hideEmails = new List<String>();
                    if (!String.IsNullOrEmpty(mailSettings.HiddenCopyEmail))
                    {
                        hideEmails.Add(mailSettings.HiddenCopyEmail);
                    }
                    // The hidden copy list holds at most one address. ToEmails is left unset and
                    // is filled below by MoveEmailsFromCopy, so that hidden copy becomes the only
                    // recipient.
                    nMailProperties.ToHiddenCopyEmails = hideEmails.ToArray();

                   
                    job.MailProperties = nMailProperties;
                }
                else
                {
                    LogLog.Instance.NewMessage("Slår ihop e-post inställningar med dokumentinställningar");
                    // Existing sender values on the job win; only empty ones are filled from the
                    // setting or the global defaults.
                    if (String.IsNullOrEmpty(job.MailProperties.FromEmail))
                    {
                        if (settings.UseSpecificEmailSettings)
                        //Sätter allmäna inställningar. Dessa är gemensamma fär hela inställningen
                        {
                            LogLog.Instance.NewMessage("Sätter från-address från dokumentinställningar");
                            job.MailProperties.FromEmail = settings.MailSettings.FromEmail;
                        }
                        else
                        {
                            LogLog.Instance.NewMessage("Sätter från-address från globala inställningar");
                            job.MailProperties.FromEmail = Settings.DefaultMailSettings.FromEmail;
                        }
                    }

                    if (String.IsNullOrEmpty(job.MailProperties.FromName))
                    {
                        if (settings.UseSpecificEmailSettings)
                        //Sätter allmäna inställningar. Dessa är gemensamma fär hela inställningen
                        {
                            LogLog.Instance.NewMessage("Sätter från-namn från dokumentinställningar");
                            job.MailProperties.FromName = settings.MailSettings.FromName;
                        }
                        else
                        {
                            LogLog.Instance.NewMessage("Sätter från-namn från globala inställningar");
                            job.MailProperties.FromName = Settings.DefaultMailSettings.FromName;
                        }
                    }

                    // With ForceUseOfCopyEmail the job's hidden copies are replaced, not extended:
                    // the result holds the setting's address when specific settings are used and
                    // it is non-empty, otherwise the global address if non-empty, otherwise
                    // nothing.
                    if (job.ForceUseOfCopyEmail)
                    {
          
                        var hideEmails = new List<String>();
                        if (settings.UseSpecificEmailSettings && !String.IsNullOrEmpty(settings.MailSettings.HiddenCopyEmail))
                        {
                            LogLog.Instance.NewMessage("Sätter mottagaraddresser(kopia) från dokumentinställningar");
                            hideEmails.Add(settings.MailSettings.HiddenCopyEmail);
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(Settings.DefaultMailSettings.HiddenCopyEmail))
                            {
                                LogLog.Instance.NewMessage("Sätter mottagaraddresser(kopia) från globala inställningar");
                                hideEmails.Add(Settings.DefaultMailSettings.HiddenCopyEmail);
                            }
                        }

                        job.MailProperties.ToHiddenCopyEmails = hideEmails.ToArray();
                    }
                }

                // Runs after both branches, so MailProperties is non-null here; when the job had
                // no To addresses, the last hidden copy becomes the recipient.
                MoveEmailsFromCopy(job);



                // SMTP properties are copied as a whole set, entirely from the setting or entirely
                // from the defaults; a job that supplies its own SMTPProperties keeps all of them,
                // even empty fields.
                if (job.MailProperties.SMTPProperties == null)
                {
                    WCFJobSMTPProperties tSMTPProperties;
                    // UseSpecificSMTPSettings is a separate switch from UseSpecificEmailSettings,
                    // so sender and SMTP values may come from different sources.
                    if (settings.UseSpecificSMTPSettings)
                    {
                        LogLog.Instance.NewMessage("Sätter SMTP-inställningar från dokumentinställningar");
                        tSMTPProperties = new WCFJobSMTPProperties()
                            {
                                SMTPPassword = settings.MailSettings.SmtpSettings.SMTPPassword,
                                SMTPPort = settings.MailSettings.SmtpSettings.SMTPPort,
                                SMTPRelayAddress = settings.MailSettings.SmtpSettings.SMTPRelayAddress,
                                SMTPUserName = settings.MailSettings.SmtpSettings.SMTPUserName,
                                SMTPUseSSL = settings.MailSettings.SmtpSettings.SMTPUseSSL
                            };
                    }
                    else
                    {
                        LogLog.Instance.NewMessage("Sätter SMTP-inställningar från globala inställningar");
                        tSMTPProperties = new WCFJobSMTPProperties()
                        {
                            SMTPPassword = Settings.DefaultMailSettings.SmtpSettings.SMTPPassword,
                            SMTPPort = Settings.DefaultMailSettings.SmtpSettings.SMTPPort,
                            SMTPRelayAddress = Settings.DefaultMailSettings.SmtpSettings.SMTPRelayAddress,
                            SMTPUserName = Settings.DefaultMailSettings.SmtpSettings.SMTPUserName,
                            SMTPUseSSL = Settings.DefaultMailSettings.SmtpSettings.SMTPUseSSL
                        };
                    }
                    job.MailProperties.SMTPProperties = tSMTPProperties;
                }

                // Subject and body path use a third switch, UseSpecificMailMessageSettings, and
                // are filled only when the job left them empty.
                if (String.IsNullOrEmpty(job.MailProperties.Subject))
                {
                    if (settings.UseSpecificMailMessageSettings)
                    //Sätter allmäna inställningar. Dessa är gemensamma fär hela inställningen
                    {
                        LogLog.Instance.NewMessage("Sätter e-post ämne från dokumentinställningar");
                        job.MailProperties.Subject = settings.MailSettings.MailMessageSettings.Subject;
                    }
                    else
                    {
                        LogLog.Instance.NewMessage("Sätter e-post ämne från globala inställningar");
                        job.MailProperties.Subject = Settings.DefaultMailSettings.MailMessageSettings.Subject;
                    }
                }

                // Body path follows the same rule as the subject: a job value wins, otherwise the
                // setting's or the global message file path is used.
                if (String.IsNullOrEmpty(job.MailProperties.BodyFilePath))
                {
                    if (settings.UseSpecificMailMessageSettings)
                    //Sätter allmäna inställningar. Dessa är gemensamma fär hela inställningen
                    {
                        LogLog.Instance.NewMessage("Sätter e-post kropp från dokumentinställningar");
                        job.MailProperties.BodyFilePath = settings.MailSettings.MailMessageSettings.FilePath;
                    }
                    else
                    {
                        LogLog.Instance.NewMessage("Sätter e-post kropp från globala inställningar");
                        job.MailProperties.BodyFilePath = Settings.DefaultMailSettings.MailMessageSettings.FilePath;
                    }
                }

                //Sätter exportproperties
                var exportProps = new WCFJobExportProperties();
                // Export properties are always rebuilt, so any ExportProperties sent with the job
                // are discarded; the PDF path is derived from the setting's DocumentId and the
                // job's DocNr.
                String tPath = PdfHelper.GetPath(settings.DocumentId, job.DocNr);
                exportProps.PDFFilePath = tPath;
                // This archive flag is what the Internal methods read as ArchivePDF to decide on
                // an export even when no PDF was requested.
                exportProps.ArchivePDF = settings.ShouldArchivePDF;
                try
                {
                    // A failure to get the signature path is ignored, leaving SignaturePath unset
                    // while the other export properties are still assigned.
                    string tSignature = SignatureHelper.GetPath(job.DocNr);
                    exportProps.SignaturePath = tSignature;
                }catch{}
                job.ExportProperties = exportProps;
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException, such as from a null MailSettings or SmtpSettings on
                // the branch chosen by a UseSpecific flag, is logged and rethrown exactly like any
                // other exception.
                LogLog.Instance.ItemError("Kunde inte populera jobb med information från inställningar", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte populera jobb med information från inställningar", ex);
                throw;
            }
            finally
            {
                // Closes the merge category on every path; the fields already changed on the job
                // stay changed when an exception leaves this method.
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Sätter vilken skrivare som ska användas
        /// 1.Jobbet
        /// 2.DOkumentinställningen
        /// 3.Windows standardskrivare
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U"></typeparam>
        /// <param name="job"></param>
        /// <param name="settings"></param>
        private static void SetPrintersToUse<T,U> (T job, U settings) where T : WCFJob where U : DocumentSetting
        {
            // Candidates are tried in order and the first non-empty name wins. Example: no job
            // printer and ShouldPrint true with printer P gives P; ShouldPrint false falls through
            // to the Windows default. If all are empty, PrinterName keeps its old value and
            // ValidateForPrinting rejects it.
            var prioritylist = new List<string>()
                {
                    job.PrintProperties.PrinterName == null
                        ? string.Empty
                        : job.PrintProperties.PrinterName,
                    settings.ShouldPrint ? settings.PrintSettings.PrinterName : string.Empty
                };
            var printerController = new PrinterController();
            // The Windows default printer is queried on every call, even when an earlier candidate
            // will be chosen.
            var windowsDefaultPrinter = printerController.GetDefaultPrinter();
            prioritylist.Add(windowsDefaultPrinter);
            foreach (var printer in prioritylist)
            {
                if (String.IsNullOrEmpty(printer)) continue;
                job.PrintProperties.PrinterName = printer;
                break;
            }
        }

        /// <summary>
        /// Hämta ut rapportmallen att använda
        /// 1. Från jobbet
        /// 2. Från dokumentinställning
        /// 3. Från globala inställningar
        /// </summary>
        /// <param name="str"></param>
        /// <param name="tType"></param>
        /// <param name="settingsTemplatePath"></param>
        /// <returns></returns>
        private string GetReportTemplatePath(string str, TemplateFilesHelper.TemplateFiles tType, String settingsTemplatePath)
        {
            LogLog.Instance.CategoryOpen("Hämtar ut sökväg till rapport-mall");
            string tPath = string.Empty;
            string tFileName = string.Empty;
            try
            {
                // Only the file name of the job's path is kept; its directory is dropped and
                // replaced by the templates folder below. A null or empty path yields an empty
                // name.
                tFileName = Path.GetFileName(str);
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte hämta ut rapportnamn från sökväg. ", ex);
                tFileName = string.Empty;
            }

            // The settings path is returned unchanged, without the templates folder, and only when
            // the job gave no file name, so a job file name outranks the settings path.
            if (!String.IsNullOrEmpty(settingsTemplatePath) && String.IsNullOrEmpty(tFileName))
            {
                LogLog.Instance.NewMessage("Tar sökväg från inställningar. ");
                return settingsTemplatePath;
            }

            if (String.IsNullOrEmpty(tFileName))
            {
                // With neither a job file name nor a settings path, the default file name for the
                // template type is used.
                tFileName = TemplateFilesHelper.GetFileName(tType);
                LogLog.Instance.NewMessage("Faller tillbaka på standard");
            }
            else
            {
                LogLog.Instance.NewMessage(String.Format("Använder: {0}", tFileName));
            }

            try
            {
                // Every path except the settings one ends up in the application's templates
                // folder; whether the file exists is checked later by ValidateJob.
                tPath = Path.Combine(FileSystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Templates), tFileName);
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte hämta ut rapportnamn", ex);
                throw;
            }
            finally
            {
                // Closes the category on the combining path; the earlier return with the settings
                // path leaves before this try block.
                LogLog.Instance.CategoryClose();
            }

            return tPath;
        }


        /// <summary>
        /// Förbereder jobbet före utskrift
        /// - Hämtar ut apropå settings
        /// - Slår ihop med dokumentinställningarna
        /// </summary>
        /// <param name="jobReq"></param>
        /// <param name="t"></param>
        private void PrepareJob(WCFJobRequest jobReq, Type t)
        {
            LogLog.Instance.CategoryOpen("Förbereder jobb");
            // An empty settings name means the default setting for the document type; otherwise
            // the name selects a specific configured setting.
            string dId = jobReq.Job.DocumentSettingsName;
            DocumentSetting tSettings = null;
            try
            {
                try
                {
                    if (String.IsNullOrEmpty(dId))
                    {
                        try
                        {
                            // The default lookup passes false as its second argument; the as cast
                            // gives null instead of throwing when the returned setting is of
                            // another class, and the null check below reports that.
                            if (t.Equals(typeof (PicklistSetting)))
                                tSettings = DocumentHelper.GetDefaultSettings(DocumentType.Picklist, false) as PicklistSetting;
                            else if (t.Equals(typeof (OrderAckSetting)))
                                tSettings = DocumentHelper.GetDefaultSettings(DocumentType.OrderAck, false) as OrderAckSetting;
                            else if (t.Equals(typeof (DeliverNoteSetting)))
                                tSettings = DocumentHelper.GetDefaultSettings(DocumentType.DeliveryNote, false) as DeliverNoteSetting;
                            else if (t.Equals(typeof (InvoiceSetting)))
                                tSettings = DocumentHelper.GetDefaultSettings(DocumentType.Invoice, false) as InvoiceSetting;
                            else if (t.Equals(typeof (DeliveryClaimSetting)))
                                tSettings = DocumentHelper.GetDefaultSettings(DocumentType.DeliveryClaim, false) as DeliveryClaimSetting;
                        }
                        catch (InvalidCastException ex)
                        {
                            LogLog.Instance.ItemError("Fel typ av dokument, förväntade " + t.ToString(), ex);
                            throw;
                        }
                    }
                    else
                    {
                        try
                        {
                            // The name comparison ignores case by upper-casing both sides, and the
                            // setting must also have the matching DocumentType; with several
                            // matches the first in Settings.DocumentSettings wins.
                            if (t.Equals(typeof (PicklistSetting)))
                                tSettings =
                                    Settings.DocumentSettings.Where(
                                            x =>
                                            x.DocumentId.ToUpper().Equals(dId.ToUpper()) &&
                                            x.DocumentType == DocumentType.Picklist)
                                            .FirstOrDefault() as PicklistSetting;
                            else if (t.Equals(typeof (DeliverNoteSetting)))
                                tSettings =
                                    Settings.DocumentSettings.Where(
                                            x =>
                                            x.DocumentId.ToUpper().Equals(dId.ToUpper()) &&
                                            x.DocumentType == DocumentType.DeliveryNote)
                                            .FirstOrDefault() as DeliverNoteSetting;
                            else if (t.Equals(typeof (InvoiceSetting)))
                                tSettings =
                                    Settings.DocumentSettings.Where(
                                            x =>
                                            x.DocumentId.ToUpper().Equals(dId.ToUpper()) &&
                                            x.DocumentType == DocumentType.Invoice)
                                            .FirstOrDefault() as InvoiceSetting;
                            else if (t.Equals(typeof (OrderAckSetting)))
                                tSettings =
                                    Settings.DocumentSettings.Where(
                                            x =>
                                            x.DocumentId.ToUpper().Equals(dId.ToUpper()) &&
                                            x.DocumentType == DocumentType.OrderAck)
                                            .FirstOrDefault() as OrderAckSetting;
                            else if (t.Equals(typeof (DeliveryClaimSetting)))
                                tSettings =
                                    Settings.DocumentSettings.Where(
                                            x =>
                                            x.DocumentId.ToUpper().Equals(dId.ToUpper()) &&
                                            x.DocumentType == DocumentType.DeliveryClaim)
                                            .FirstOrDefault() as DeliveryClaimSetting;
                        }
                        catch (Exception ex)
                        {
                            LogLog.Instance.ItemError("Fel typ av dokument, förväntade " + t.ToString(), ex);
                            throw;
                        }
                    } 
                    // Covers a name with no match, a default lookup that returned nothing, a
                    // setting of the wrong class and a Type t outside the five handled settings
                    // classes.
                    if (tSettings == null)
                    {
                        LogLog.Instance.ItemError(String.Format("Kunde inte hämta dokumenttyp med namn: {0} av typ: {1}. Avbryter", dId, t.ToString()));
                        throw new Exception(String.Format("Kunde inte hämta dokumenttyp med namn: {0} av typ: {1}. Avbryter",
                                                      dId, t.ToString()));
                    }
                    LogLog.Instance.NewMessage(String.Format("Hittade dokument: {0}", tSettings.DocumentDisplayName));
                }
                catch (Exception ex)
                {
                    // Errors are logged at each nesting level before being rethrown, so one
                    // failure can produce several log entries.
                    LogLog.Instance.ItemError(String.Format("Kunde inte hämta dokumenttyp med namn: {0} av typ: {1}. Avbryter", dId, t.ToString()), ex);
                    throw;
                }

                try
                {
                    // Changes jobReq.Job in place; the calling command validates and processes the
                    // same merged job from the request.
                    MergeJobWithSettings(jobReq.Job, tSettings);
                    LogLog.Instance.NewMessage(String.Format("Jobb efter ihopslagning med inställningar: {0}", PrintHelper.Print(jobReq.Job)));
                }
                catch (Exception ex)
                {
                    LogLog.Instance.ItemError("Kunde inte slå ihop jobb med dokumentinställningar. Avbryter", ex);
                    throw;
                }
            }
            finally
            {
              // The finally block runs on every path, including the throws above, so the
              // preparation category is always closed.
              tSettings = null;
              LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Skapar en bindär array av PDF strömmen
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private byte[] CreateBinaryFromStream(String path)
        {
           // Despite the name, this reads the exported file from disk; a missing file gives a
           // plain Exception rather than an IO exception.
           if (!File.Exists(path))
            {
                LogLog.Instance.ItemError("Kunde inte hitta PDF att skicka tillbaka som svar");
                throw new Exception("Kunde inte hitta PDF att skicka tillbaka som svar");
            }
            try
            {
                // Loads the whole PDF into memory at once, so the response carries the full file.
                return File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte läsa pdf till binär fil" , ex);
                throw;
            } 
        }

        /// <summary>
        /// Validerar jobbet
        /// </summary>
        /// <param name="job"></param>
        /// <exception cref="JobValidationException"></exception>
        private void ValidateJob(WCFJob job)
        {
            LogLog.Instance.CategoryOpen("Validerar jobb");
            try
            {
                // This check runs after PrepareJob has already read the job, so it guards calls
                // that reach validation by another route.
                if (job == null)
                {
                    throw new JobValidationException(job, "Jobbet är inte satt");
                }
                // Zero is accepted; only negative document numbers are rejected.
                if (job.DocNr < 0)
                {
                    throw new JobValidationException(job, string.Format("Ogitligt doknr, måste vara positivt: {0}", job.DocNr.ToString()));
                }
                // After PrepareJob this holds the setting's DocumentId, so it fails only when that
                // id is empty.
                if (String.IsNullOrEmpty(job.DocumentSettingsName))
                {
                    throw new JobValidationException(job, String.Format("Inget dokumentnamn satt"));
                }
                
                if (String.IsNullOrEmpty(job.ReportTemplatePath))
                {
                    throw new JobValidationException(job, string.Format("Ingen sökväg för rapportmall satt"));
                }
                // The template must exist as a file at validation time; GetReportTemplatePath
                // builds the path without checking it.
                if (!File.Exists(job.ReportTemplatePath))
                {
                    throw new JobValidationException(job, string.Format("Kunde inte hitta angiven rapportmall: {0}", job.ReportTemplatePath));
                }
            }
            finally
            {
                LogLog.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Validerar jobbet för utskrift
        /// </summary>
        /// <param name="tJob"></param>
        /// <exception cref="JobValidationException"></exception>
        /// <exception cref="Exception"></exception>
        private void ValidateForPrinting(WCFJob tJob)
        {
            LogLog.Instance.CategoryOpen("Validerar för utskrift");
            try
            {
                // A job with no print properties passes without any printer checks.
                if (tJob.PrintProperties == null)
                {
                    return;
                }
                // Copy counts of zero or less are rejected; the count here comes from the settings
                // after the merge.
                if (tJob.PrintProperties.NumCopies < 1)
                {
                    throw new JobValidationException(tJob, String.Format("Antalet kopior mindre än 1: {0}", tJob.PrintProperties.NumCopies.ToString()));
                }
                if (String.IsNullOrEmpty(tJob.PrintProperties.PrinterName))
                {
                    throw new JobValidationException(tJob, "Skrivare inte satt");
                }
                try
                {
                    var tPrinterController = new PrinterController();
                    // Matching ignores case and surrounding spaces, so a job printer name " office
                    // " matches a local printer named "OFFICE".
                    if (!tPrinterController.GetLocalPrinters().Any(x => x.ToUpper().Trim().Equals(tJob.PrintProperties.PrinterName.ToUpper().Trim())))
                    {
                        throw new JobValidationException(tJob, String.Format("Skrivaren är existerar inte: {0}", tJob.PrintProperties.PrinterName));
                    }
                }
                catch (Exception ex)
                {
                    // This handler also catches the JobValidationException thrown just above, so
                    // an unknown printer is logged here and again by the calling command.
                    LogLog.Instance.ItemError("Kunde inte validera utskriftsjobb", ex);
                    throw ex;

                }
            }
            finally
            {
                LogLog.Instance.CategoryClose();
            }

        }
        private void ValidateForEmail(WCFJob tJob)
        {
            LogLog.Instance.CategoryOpen("Validerar jobb för e-post utskick");
            try
            {
                // Checks run in order and stop at the first failure, so the message names only the
                // first missing item.
                if (tJob.MailProperties == null)
                {
                    throw new JobValidationException(tJob, "Inga e-post inställningar satta");
                }
                if (tJob.MailProperties.SMTPProperties == null)
                {
                    throw new JobValidationException(tJob, "Inga SMTP inställningar satta");
                }
                if (String.IsNullOrEmpty(tJob.MailProperties.FromEmail))
                {
                    throw new JobValidationException(tJob, "E-post från inte satt");
                }
                if (String.IsNullOrEmpty(tJob.MailProperties.Subject))
                {
                    throw new JobValidationException(tJob, "E-post ämne inte satt");
                }
                if (tJob.MailProperties.ToEmails == null)
                {
                    throw new JobValidationException(tJob, "Till e-post till inte satt");
                }
                // After MergeJobWithSettings, ToEmails is never null, so this empty-array check is
                // the one that rejects jobs without recipients or hidden copies.
                if (tJob.MailProperties.ToEmails.Count() == 0)
                {
                    throw new JobValidationException(tJob, "Till e-post till inte satt");
                }
                if (String.IsNullOrEmpty(tJob.MailProperties.SMTPProperties.SMTPRelayAddress))
                {
                    throw new JobValidationException(tJob, "SMTP relay adress inte satt");
                }
                // Ports of zero or below are rejected; no upper bound is checked.
                if (tJob.MailProperties.SMTPProperties.SMTPPort <= 0)
                {
                    throw new JobValidationException(tJob, "SMTP port inte satt till ett korrekt värde");
                }
            }
            finally
            {
                LogLog.Instance.CategoryClose();
            }
        }

        #region IDisposable

        public void Dispose()
        {
            // Only the FastReport environment is released; the two document controllers are not
            // disposed by this method.
            environment.Dispose();
        }

        #endregion
    }

}
