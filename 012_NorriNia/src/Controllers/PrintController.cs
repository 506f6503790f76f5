/*
 * Builds print-service requests for order acknowledgements, picklists and dispatch notes from an
 * OrderModel, runs them on background workers and reports the results through events. The three
 * Create methods turn the model's print and mail settings into a request object, or return null
 * when nothing would be printed or mailed. A caller sets the expected number of jobs with
 * SetJobCount and then starts each job with a Begin method. Each worker's completion handler
 * raises OnPrinterJobComplete for the outcome, sets HasErrors on failure and counts the job down,
 * and when the count reaches zero OnAllJobsFinished is raised. GetPrinters refreshes the shared
 * printer list in the same asynchronous way, while OrderAck, DispatchNote and Picklist call the
 * service directly on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorriNia.Gui.Helpers;
using NorriNia.Models;
using System.Threading;

namespace NorriNia.Controllers
{
    public class PrintController
    {

        /// <summary>
        /// Signature of OnAllJobsFinished, which is raised once the job count set by SetJobCount
        /// has been counted down to zero.
        /// </summary>
        public delegate void AllPrinterJobsFinishedHandler(object sender, AllPrinterJobsFinishedEventArgs e);
        /// <summary>
        /// Signature of OnPrinterJobComplete, which may be raised more than once per job, because
        /// print and e-mail failures are reported separately.
        /// </summary>
        public delegate void PrinterJobComplete(object sender, PrinterJobCompleteEventArgs e);

        /// <summary>
        /// Completion handlers only ever set this to true, so once any job fails it stays set until
        /// a caller clears it through the HasErrors setter.
        /// </summary>
        private bool hasErrors = false;

        public bool HasErrors
        {
            get { return hasErrors; }
            set { hasErrors = value; }
        }

        /// <summary>
        /// Raised from TriggerFinishedEvent, after pending window messages have been processed.
        /// </summary>
        public event AllPrinterJobsFinishedHandler OnAllJobsFinished;
        /// <summary>
        /// The completion handlers check for subscribers before building any message, so with no
        /// subscriber only HasErrors and the job count are updated.
        /// </summary>
        public event PrinterJobComplete OnPrinterJobComplete;

        /// <summary>
        /// Returns a TPrintDispatchNoteRequest typed as object, or null when neither print nor mail
        /// is requested or when the mail settings end up sending nothing. Flags count only when
        /// they equal true.
        /// </summary>
        internal object CreateDispatchNoteJob(OrderModel orderModel)
        {
            var request = new TPrintDispatchNoteRequest();

            request.DocumentNo = orderModel.ResultingDocumentNo;
            string printer = orderModel.DispatchNotePrinter;

            // Early exit: with both DispatchNoteSendMail and DispatchNotePrint not true there is
            // nothing to do, so no request is built.
            bool ok = orderModel.DispatchNoteSendMail == true || orderModel.DispatchNotePrint == true;

            if (!ok)
            {
                return null;
            }

            // A blank printer, or one whose name starts with OrderModel.NoPrinterSelected
            // (compared case-insensitively), becomes an empty PrinterName. PrintDocument follows
            // DispatchNotePrint in every branch, so only the printer name differs.
            if (string.IsNullOrEmpty(printer))
            {
                request.PrintDocument = orderModel.DispatchNotePrint == true;
                request.PrinterName = string.Empty;
            }
            else if (printer.ToUpper().StartsWith(OrderModel.NoPrinterSelected.ToUpper()))
            {
                request.PrintDocument = orderModel.DispatchNotePrint == true;
                request.PrinterName = string.Empty;
            }
            else
            {
                request.PrintDocument = orderModel.DispatchNotePrint == true;
                request.PrinterName = printer;
            }

            // Mail fields are filled only when mailing is requested. If mailing is not requested,
            // SendEmail is not assigned here and keeps the value the new request started with.
            if (orderModel.DispatchNoteSendMail == true)
            {
                // With neither a recipient nor a BCC address there is no one to mail, so mailing
                // is switched off.
                if (string.IsNullOrEmpty(orderModel.DispatchNoteEmailRecipient)
                    && string.IsNullOrEmpty(orderModel.DispatchNoteEmailBCC))
                {
                    request.SendEmail = false;
                }
                else if (string.IsNullOrEmpty(orderModel.DispatchNoteEmailRecipient)
                         && !string.IsNullOrEmpty(orderModel.DispatchNoteEmailBCC))
                {
                    // Recipient empty but BCC given: the settings value decides. 0 turns mail off,
                    // and 1 sends anyway. Any other value leaves SendEmail untouched.
                    switch (orderModel.EmailDispatchNoteSettings.OnSendMailEmailEmptyHasBccSendAnyway)
                    {
                        case 0:
                            request.SendEmail = false;
                            break;
                        case 1:
                            request.SendEmail = true;
                            // In this branch MailTo is set to the empty or null recipient, and the
                            // BCC address stays in Bcc.
                            request.MailTo = orderModel.DispatchNoteEmailRecipient;
                            request.Bcc = orderModel.DispatchNoteEmailBCC ?? string.Empty;
                            request.IncludeResultingDocumentIfApplicable = TIncludeResultInResponseMode.Never;
                            break;
                    }
                }
                else
                {
                    // A recipient is present, so the mail goes out to it with any BCC.
                    // IncludeResultingDocumentIfApplicable is set to Never in every branch that
                    // sends mail.
                    request.SendEmail = true;
                    request.MailTo = orderModel.DispatchNoteEmailRecipient;
                    request.Bcc = orderModel.DispatchNoteEmailBCC ?? string.Empty;
                    request.IncludeResultingDocumentIfApplicable = TIncludeResultInResponseMode.Never;
                }
            }


            // Final filter. For example, DispatchNotePrint false with SendMail true but both
            // addresses empty gives SendEmail false and PrintDocument false, so null is returned
            // and no job is queued.
            if (!request.SendEmail && request.PrintDocument == false)
            {
                return null;
            }
            else
            {
                return request;
            }
        }
        /// <summary>
        /// Builds a TPrintPicklistRequest the same way as CreateDispatchNoteJob, from the Picklist
        /// fields of the model and EmailPicklistSettings.
        /// </summary>
        internal object CreatePicklistJob(OrderModel orderModel)
        {
            var request = new TPrintPicklistRequest();

            request.DocumentNo = orderModel.ResultingDocumentNo;
            string printer = orderModel.PicklistPrinter;

            bool ok = orderModel.PicklistSendMail == true 
                || orderModel.PicklistPrint == true;

            if (!ok)
            {
                return null;
            }
            
             if (string.IsNullOrEmpty(printer))
            {
                request.PrinterName = string.Empty;
                request.PrintDocument = orderModel.PicklistPrint == true;
            }
             else if (printer.ToUpper().StartsWith(OrderModel.NoPrinterSelected.ToUpper()))
             {
                 request.PrinterName = string.Empty;
                 request.PrintDocument = orderModel.PicklistPrint == true;
             }
            else
            {
                request.PrintDocument = orderModel.PicklistPrint == true;
                request.PrinterName = printer;
            }

            if (orderModel.PicklistSendMail == true)
            {
                if (string.IsNullOrEmpty(orderModel.PicklistEmailRecipient)
                    && string.IsNullOrEmpty(orderModel.PicklistEmailBCC))
                {
                    request.SendEmail = false;
                }
                else if (string.IsNullOrEmpty(orderModel.PicklistEmailRecipient)
                         && !string.IsNullOrEmpty(orderModel.PicklistEmailBCC))
                {
                    // When the recipient is empty and the setting is 1, the BCC address becomes
                    // the MailTo address and Bcc is cleared. Values other than 0 and 1 leave
                    // SendEmail untouched.
                    switch (orderModel.EmailPicklistSettings.OnSendMailEmailEmptyHasBccSendAnyway)
                    {
                        case 0:
                            request.SendEmail = false;
                            break;
                        case 1:
                            request.SendEmail = true;
                            request.MailTo = orderModel.PicklistEmailBCC ?? string.Empty;
                            request.Bcc = string.Empty;
                            request.IncludeResultingDocumentIfApplicable = TIncludeResultInResponseMode.Never;
                            break;
                    }
                }
                else
                {
                    request.SendEmail = true;
                    request.MailTo = orderModel.PicklistEmailRecipient ?? string.Empty;
                    request.Bcc = orderModel.PicklistEmailBCC ?? string.Empty;
                    request.IncludeResultingDocumentIfApplicable = TIncludeResultInResponseMode.Never;
                }
            }

             // Returns null when the settings leave neither printing nor mailing to do.
             if (!request.SendEmail && request.PrintDocument == false)
             {
                 return null;
             }
             else
             {
                 return request;
             }
        }

        /// <summary>
        /// Builds a TPrintOrderAckRequest from the OrderAck fields and OrderAckEmailPrefs,
        /// following the same rules as the other two Create methods.
        /// </summary>
        internal object CreatePrintOrderAckJob(OrderModel orderModel)
        {
            var request = new TPrintOrderAckRequest();
            request.DocumentNo = orderModel.ResultingDocumentNo;
            string printer = orderModel.OrderAckPrinter;

            if (orderModel.OrderAckSendMail != true && orderModel.OrderAckPrint != true)
            {
                //No printer selected for Orderack
                return null;
            }
            // As in the other Create methods, a blank or NoPrinterSelected printer name becomes
            // empty, and PrintDocument follows OrderAckPrint.
            if (string.IsNullOrEmpty(printer))
            {
                request.PrinterName = string.Empty;
                request.PrintDocument = orderModel.OrderAckPrint == true;
            }
            else if (printer.ToUpper().StartsWith(OrderModel.NoPrinterSelected.ToUpper()))
            {
                request.PrinterName = string.Empty;
                request.PrintDocument = orderModel.OrderAckPrint == true;
            }
            else
            {
                request.PrintDocument = orderModel.OrderAckPrint == true;
                request.PrinterName = orderModel.OrderAckPrinter;
            }

            if (orderModel.OrderAckSendMail == true)
            {
                if (string.IsNullOrEmpty(orderModel.OrderAckEmailRecipient)
                    && string.IsNullOrEmpty(orderModel.OrderAckEmailBCC))
                {
                    request.SendEmail = false;
                }
                else if (string.IsNullOrEmpty(orderModel.OrderAckEmailRecipient)
                         && !string.IsNullOrEmpty(orderModel.OrderAckEmailBCC))
                {

                    // Recipient empty but BCC given: 0 turns mail off, and 1 sends to the BCC
                    // address as MailTo with Bcc cleared.
                    switch (orderModel.OrderAckEmailPrefs.OnSendMailEmailEmptyHasBccSendAnyway)
                    {
                        case 0:
                            request.SendEmail = false;
                            break;
                        case 1:
                            request.SendEmail = true;
                            request.MailTo = orderModel.OrderAckEmailBCC ?? string.Empty;
                            request.Bcc = string.Empty;
                            request.IncludeResultingDocumentIfApplicable = TIncludeResultInResponseMode.Never;
                            break;
                        default:
                            // Here, unlike the other two Create methods, any other setting value
                            // stops the build with an exception instead of being ignored.
                            throw new NotImplementedException("OnSendMailEmailEmptyHasBccSendAnyway is not implemented for "
                                                              + orderModel.OrderAckEmailPrefs.OnSendMailEmailEmptyHasBccSendAnyway.ToString());
                    }
                }
                else
                {
                    request.SendEmail = true;
                    request.MailTo = orderModel.OrderAckEmailRecipient ?? string.Empty;
                    request.Bcc = orderModel.OrderAckEmailBCC ?? string.Empty;
                    request.IncludeResultingDocumentIfApplicable = TIncludeResultInResponseMode.Never;
                }
            }


            // Returns null when neither printing nor mailing is left to do.
            if (!request.SendEmail && request.PrintDocument == false)
            {
                return null;
            }
            else
            {
                return request;
            }
        }

        /// <summary>
        /// Counter of outstanding asynchronous jobs. It is set by SetJobCount and decremented by
        /// each completion handler through DecreaseJobCount, and reaching zero triggers
        /// OnAllJobsFinished.
        /// </summary>
        private int jobcount;


        /// <summary>
        /// Starts the order-acknowledgement job on its own BackgroundWorker and returns at once.
        /// The outcome arrives later through OrderAck_RunWorkerCompleted.
        /// </summary>
        public void BeginOrderAck(TPrintOrderAckRequest orderAck)
        {
            try
            {
                BackgroundWorker orderAckWorker = new BackgroundWorker();

                orderAckWorker.DoWork += OrderAck_DoWork;
                orderAckWorker.RunWorkerCompleted += OrderAck_RunWorkerCompleted;
                orderAckWorker.RunWorkerAsync(orderAck);
            }
            catch
            {
                // If the worker cannot be started, its completion handler never runs, so the job
                // is counted down here to keep the total reachable. The exception is then passed
                // on to the caller.
                DecreaseJobCount();
                throw;
            }
        }

        /// <summary>
        /// Starts the dispatch-note job on its own BackgroundWorker. Results arrive through
        /// DispatchNote_RunWorkerCompleted.
        /// </summary>
        public void BeginDispatchNote(TPrintDispatchNoteRequest dispatchNote)
        {
            try
            {
                BackgroundWorker dispatchNoteWorker = new BackgroundWorker();

                dispatchNoteWorker.DoWork += DispatchNote_DoWork;
                dispatchNoteWorker.RunWorkerCompleted += DispatchNote_RunWorkerCompleted;
                dispatchNoteWorker.RunWorkerAsync(dispatchNote);
            }
            catch
            {
                // A failure to start the worker is counted down but not passed on to the caller.
                DecreaseJobCount();
            }
        }

        /// <summary>
        /// Starts the picklist job on its own BackgroundWorker. A failure to start is counted down
        /// and then rethrown.
        /// </summary>
        public void BeginPicklist(TPrintPicklistRequest picklist)
        {
            try
            {
                BackgroundWorker picklistWorker = new BackgroundWorker();

                picklistWorker.DoWork += PicklistWorker_DoWork;
                picklistWorker.RunWorkerCompleted += PicklistWorker_RunWorkerCompleted;
                picklistWorker.RunWorkerAsync(picklist);
            }
            catch
            {
                DecreaseJobCount();
                throw;
            }
        }

        /// <summary>
        /// Runs on a worker thread. It checks that the argument is a TPrintOrderAckRequest and
        /// stores the service response as the worker result.
        /// </summary>
        private void OrderAck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
            {
                throw new ArgumentNullException("e.Argument");
            }

            var request = e.Argument as TPrintOrderAckRequest;

            if (request == null)
            {
                throw new ArgumentNullException("e.Argument should be of type TPrintOrderAckRequest");
            }

            try
            {
                // A service client is obtained from ServerManager for each call, and the response
                // becomes e.Result for the completion handler.
                e.Result = ServerManager.CreatePrintService().PrintOrderAck(request);
            }
            catch (Exception)
            {
                // Because the exception is rethrown, BackgroundWorker hands it to the completion
                // handler as e.Error.
                e.Cancel = true;
                throw;
            }
        }



        /// <summary>
        /// This is the common end point of every completion handler. When Monitor.TryEnter on
        /// jobcount succeeds, the count drops by one. For example, after SetJobCount(3) the three
        /// completions give 2, 1 and 0, and only the third raises OnAllJobsFinished. Without a
        /// prior SetJobCount the count starts at 0 and goes to -1, so the finished event is not
        /// raised.
        /// </summary>
        private void DecreaseJobCount()
        {
            bool trigger = false;

            if (Monitor.TryEnter(jobcount))
            {
                jobcount--;

                if (jobcount == 0)
                {
                    trigger = true;
                }
            }

            // The event is raised outside the counting block, and only on the decrement that
            // reaches exactly zero.
            if (trigger)
            {
                TriggerFinishedEvent();
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it processes pending window messages
        /// with Application.DoEvents before raising OnAllJobsFinished.
        /// </summary>
        private void TriggerFinishedEvent()
        {
            if (OnAllJobsFinished != null)
            {
                Application.DoEvents();

                var args = new AllPrinterJobsFinishedEventArgs();
                OnAllJobsFinished(this, args);
            }

        }

        

        /// <summary>
        /// Worker-thread body for picklists. It checks the argument type and stores the
        /// PrintPicklist response as the result. Service exceptions are not caught here, so they
        /// reach the completion handler as e.Error.
        /// </summary>
        private void PicklistWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
            {
                throw new ArgumentNullException("e.Argument");
            }
            
            var request = e.Argument as TPrintPicklistRequest;
            if (request == null)
            {
                throw new ArgumentNullException("e.Argument should be of type TPrintOrderAckRequest");
            }

            e.Result = ServerManager.CreatePrintService().PrintPicklist(request);
        }

        /// <summary>
        /// Turns the outcome of an order-acknowledgement worker into job-complete notices. When the
        /// worker was started from the UI thread, this handler runs on the UI thread.
        /// </summary>
        private void OrderAck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Both the cancelled path and the error path raise a single failure notice with
                // the exception message. This message is passed through
                // ErrorMessageHelper.CleanMessage together with the server-exception prefix text.
                if (e.Cancelled)
                {
                    HasErrors = true;
                    if (OnPrinterJobComplete != null)
                    {
                        string err = ErrorMessageHelper.CleanMessage(e.Error.Message, "An exception occured on the server:");
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Ordererkännande", false, err));
                    }
                    return;
                }
                if (e.Error != null)
                {
                    HasErrors = true;
                    if (OnPrinterJobComplete != null)
                    {
                        string err = ErrorMessageHelper.CleanMessage(e.Error.Message, "An exception occured on the server:");

                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Ordererkännande", false, err));
                    }
                    return;
                }
                // e.Result is read only after the cancelled and error checks have returned,
                // because RunWorkerCompletedEventArgs.Result throws when the work was cancelled or
                // failed. An unsuccessful response with a failed print or e-mail part marks
                // HasErrors even when no one is subscribed.
                if (e.Result is TPrintOrderAckResponse && !(e.Result as TPrintOrderAckResponse).Success
                    && (!(e.Result as TPrintOrderAckResponse).PrintSuccess || !(e.Result as TPrintOrderAckResponse).EmailSuccess))
                {
                    HasErrors = true;
                }
                // If the response is unsuccessful, print and e-mail failures are reported
                // separately, so one job can raise two failure notices, each with a suffixed job
                // name and its own cleaned error text. A successful response raises a single
                // success notice with an empty message.
                if (OnPrinterJobComplete != null && e.Result is TPrintOrderAckResponse)
                {
                    if (!(e.Result as TPrintOrderAckResponse).Success)
                    {
                        if (!(e.Result as TPrintOrderAckResponse).PrintSuccess)
                        {
                            HasErrors = true;
                            string err = (e.Result as TPrintOrderAckResponse).PrintError;
                            err = ErrorMessageHelper.CleanMessage(err, "An exception occured on the server:");

                            OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Ordererkännande - utskrift", false, err));
                        }
                        if (!(e.Result as TPrintOrderAckResponse).EmailSuccess)
                        {
                            HasErrors = true;
                            string err = (e.Result as TPrintOrderAckResponse).EmailError;
                            err = ErrorMessageHelper.CleanMessage(err, "An exception occured on the server:");

                            OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Ordererkännande - E-post", false, err));
                        }
                    }
                    else
                    {
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Ordererkännande", true, string.Empty));
                    }
                }
            }
            finally
            {
                // The finally block counts the job down on every path, including the early returns
                // and any exception thrown by a subscriber.
                DecreaseJobCount();
            }
        }

        /// <summary>
        /// Handles the picklist worker with the same steps as OrderAck_RunWorkerCompleted, using
        /// the picklist job names and TPrintPicklistResponse.
        /// </summary>
        private void PicklistWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    HasErrors = true;
                    if (OnPrinterJobComplete != null)
                    {
                        string err = ErrorMessageHelper.CleanMessage(e.Error.Message, "An exception occured on the server:");
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Plocklista", false, err));
                    }
                    return;
                }
                if (e.Error != null)
                {
                    HasErrors = true;
                    if (OnPrinterJobComplete != null)
                    {
                        string err = ErrorMessageHelper.CleanMessage(e.Error.Message, "An exception occured on the server:");
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Plocklista", false, err));
                    }
                    return;
                }

                if (e.Result is TPrintPicklistResponse && !(e.Result as TPrintPicklistResponse).Success
                    && (!(e.Result as TPrintPicklistResponse).PrintSuccess || !(e.Result as TPrintPicklistResponse).EmailSuccess))
                {
                    HasErrors = true;
                }
                if (OnPrinterJobComplete != null && e.Result is TPrintPicklistResponse)
                {
                    if (!(e.Result as TPrintPicklistResponse).Success)
                    {
                        if (!(e.Result as TPrintPicklistResponse).PrintSuccess)
                        {
                            HasErrors = true;
                            string err = (e.Result as TPrintPicklistResponse).PrintError;
                            err = ErrorMessageHelper.CleanMessage(err, "An exception occured on the server:");
                            OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Plocklista - utskrift", false, err));
                        }
                        if (!(e.Result as TPrintPicklistResponse).EmailSuccess)
                        {
                            HasErrors = true;
                            string err = (e.Result as TPrintPicklistResponse).EmailError;
                            err = ErrorMessageHelper.CleanMessage(err, "An exception occured on the server:");
                            OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Plocklista - E-post", false, err));
                        }
                    }
                    else
                    {
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Plocklista", true, string.Empty));
                    }
                }
            }
            finally
            {
                DecreaseJobCount();
            }

        }

        /// <summary>
        /// Handles the dispatch-note worker with the same steps as the other completion handlers,
        /// using TPrintDispatchNoteResponse and the dispatch-note job names.
        /// </summary>
        private void DispatchNote_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    HasErrors = true;
                    if (OnPrinterJobComplete != null)
                    {
                        string err = ErrorMessageHelper.CleanMessage(e.Error.Message, "An exception occured on the server:");
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Följesedel", false, err));
                    }
                    return;
                }
                if (e.Error != null)
                {
                    HasErrors = true;
                    if (OnPrinterJobComplete != null)
                    {
                        string err = ErrorMessageHelper.CleanMessage(e.Error.Message, "An exception occured on the server:");
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Följesedel", false, err));
                    }
                    return;
                }
                if (e.Result is TPrintDispatchNoteResponse && !(e.Result as TPrintDispatchNoteResponse).Success
                    && (!(e.Result as TPrintDispatchNoteResponse).PrintSuccess || !(e.Result as TPrintDispatchNoteResponse).EmailSuccess))
                {
                    HasErrors = true;
                }
                if (OnPrinterJobComplete != null && e.Result is TPrintDispatchNoteResponse)
                {
                    if (!(e.Result as TPrintDispatchNoteResponse).Success)
                    {
                        if (!(e.Result as TPrintDispatchNoteResponse).PrintSuccess)
                        {
                            HasErrors = true;
                            string err = (e.Result as TPrintDispatchNoteResponse).PrintError;
                            err = ErrorMessageHelper.CleanMessage(err, "An exception occured on the server:");
                            OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Följesedel - utskrift", false, err));
                        }
                        if (!(e.Result as TPrintDispatchNoteResponse).EmailSuccess)
                        {
                            string err = (e.Result as TPrintDispatchNoteResponse).EmailError;
                            err = ErrorMessageHelper.CleanMessage(err, "An exception occured on the server:");
                            HasErrors = true;
                            OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Följesedel - E-post", false, err));
                        }
                    }
                    else
                    {
                        OnPrinterJobComplete(this, new PrinterJobCompleteEventArgs("Följesedel", true, string.Empty));
                    }
                }
            }
            finally
            {
                // Every path through this handler ends with one decrement of the job count.
                DecreaseJobCount();
            }
        }

        /// <summary>
        /// Worker-thread body for dispatch notes. It validates the argument and stores the
        /// PrintDispatchNote response. Exceptions reach the completion handler as e.Error.
        /// </summary>
        private void DispatchNote_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
            {
                throw new ArgumentNullException("e.Argument");
            }

            var request = e.Argument as TPrintDispatchNoteRequest;
            if (request == null)
            {
                throw new ArgumentNullException("e.Argument should be of type TPrintOrderAckRequest");
            }

            e.Result = ServerManager.CreatePrintService().PrintDispatchNote(request);
        }

        /// <summary>
        /// Sets the number of jobs that must complete before OnAllJobsFinished is raised. Call it
        /// before the Begin methods, so that completions count down from this value.
        /// </summary>
        internal void SetJobCount(int p)
        {
            // The count is only replaced when Monitor.TryEnter succeeds. Otherwise the call fails
            // with an exception and the count stays unchanged.
            if (Monitor.TryEnter(jobcount))
            {
                jobcount = p;
            }
            else
            {
                throw new Exception("Mutex is locked");
            }
        }

        /// <summary>
        /// Logs the request and fetches the printer list on a background worker. The shared
        /// GlobalSettings.Printers list is refreshed later by the completion handler.
        /// </summary>
        internal void GetPrinters()
        {
            LogController.Instance.AddEvent("Hämtar skrivare"); 
            BackgroundWorker printerWorker = new BackgroundWorker();

            printerWorker.DoWork += GetPrintersWorker_DoWork;
            printerWorker.RunWorkerCompleted += GetPrintersWorker_RunWorkerCompleted;
            printerWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Updates GlobalSettings.Printers from the worker result. This handler does not touch the
        /// job count or raise any events.
        /// </summary>
        private void GetPrintersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The list is cleared first, so after a cancelled or failed fetch it stays empty
                // rather than holding stale printers.
                GlobalSettings.Printers.Clear();

                if (e.Cancelled == true)
                {
                    return;
                }

                if (e.Error != null)
                {
                    return;
                }

                if (e.Cancelled == false)
                {
                    // A result that is not a string array leaves the list empty. Otherwise the
                    // received names replace its contents.
                    string[] printers = e.Result as string[];
                    if (printers != null)
                    {
                        GlobalSettings.Printers.Clear();
                        (GlobalSettings.Printers as List<string>).AddRange(printers);
                    }
                }
            }
            catch (Exception)
            {
                //Try again next time we need the printerlist
            }
        }

        /// <summary>
        /// Catches any service exception and marks the work as cancelled instead. The completion
        /// handler then sees Cancelled and leaves the list empty.
        /// </summary>
        private void GetPrintersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ServerManager.CreatePrintService().GetPrinters();
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Synchronous variant. It calls the service on the caller's thread and returns the
        /// response directly, without touching the job count, HasErrors or the events.
        /// </summary>
        internal TPrintOrderAckResponse OrderAck(TPrintOrderAckRequest orderAck)
        {
            return ServerManager.CreatePrintService().PrintOrderAck(orderAck);
        }

        /// <summary>
        /// Synchronous dispatch-note call that returns the service response directly.
        /// </summary>
        internal TPrintDispatchNoteResponse DispatchNote(TPrintDispatchNoteRequest req)
        {
            return ServerManager.CreatePrintService().PrintDispatchNote(req);
        }

        /// <summary>
        /// Synchronous picklist call that returns the service response directly.
        /// </summary>
        internal TPrintPicklistResponse Picklist(TPrintPicklistRequest req)
        {
            return ServerManager.CreatePrintService().PrintPicklist(req);
        }


    }
}
