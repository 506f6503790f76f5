/*
 * Exposes order, customer, article and document operations as a WCF web service, and most methods
 * hand the request to a new OrderOnlineService and return its response unchanged. The four print
 * methods build a document job from the request's mail and print flags and send it to a new
 * JobController while holding a lock shared across calls. Errors are reported in one of four ways,
 * depending on the method: a WebFaultException with HTTP 500, an error response whose State is
 * set, a null return, or the original exception rethrown. Apart from the static logger and the
 * print lock, no state lives between calls, and most methods force a garbage collection before
 * returning.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Threading;
using log4net;
using OO4ServiceImpl.Helper;
using OrderOnlineLib;
using OrderOnlineLib.Controllers;
using OrderOnlineLib.DataTypes.Settings;
using static OrderOnlineLib.DataTypes.Settings.Enums;
using OrderOnlineLib.Exceptions;
using OrderOnlineLib.Helpers;

namespace OO4ServiceImpl
{
    /// <summary>
    /// AddressFilterMode.Any makes the WCF dispatcher accept a message whatever address its To
    /// header carries, rather than requiring it to match the endpoint address exactly.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class OO4ServiceImpl : OO4Service.IOO4Service
    {
        /// <summary>
        /// Resolves the declaring type by reflection once, at type initialisation, so every log
        /// line from this class is filed under the OO4ServiceImpl logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Creates a customer by delegating to OrderOnlineService inside a lock on this instance.
        /// Any failure is logged and turned into an HTTP 500 fault that carries the exception
        /// message as its body.
        /// </summary>
        public OO4Service.CreateCustomerResponse CreateCustomer(OO4Service.CreateCustomerRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Locks on this service instance. Only CreateCustomer and CreateOrder take this
                // lock, so on one instance the two run one at a time, but neither waits for any
                // other method.
                lock (this)
                {
                    return new OrderOnlineService().CreateCustomer(req);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message, e);
                // Wraps the exception message in a WebFaultException so a REST client receives
                // status 500 with the text as a string body; the original exception and stack
                // trace appear only in the log.
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                // Forces a full collection after every call, whether it returned or threw, so its
                // cost is added to every request.
                GC.Collect();
            }
        }

        /// <summary>
        /// Same flow as CreateCustomer: log entry, delegate under the instance lock, map any
        /// failure to a 500 fault, then collect.
        /// </summary>
        public OO4Service.CreateOrderResponse CreateOrder(OO4Service.CreateOrderRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Takes the same lock as CreateCustomer, so a customer and an order cannot be
                // created at the same moment on one instance.
                lock (this)
                {
                    return new OrderOnlineService().CreateOrder(req);
                }
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Takes no lock, so on the same instance an update can run while CreateCustomer or
        /// CreateOrder holds the lock.
        /// </summary>
        public OO4Service.CreateOrderResponse UpdateOrder(OO4Service.CreateOrderRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().UpdateOrder(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Plain delegation. The response comes straight from OrderOnlineService, and any exception
        /// becomes a 500 fault carrying its message.
        /// </summary>
        public OO4Service.GetArticleResponse GetArticle(OO4Service.GetArticleRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetArticle(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        public OO4Service.GetArticlesResponse GetArticles(OO4Service.GetArticlesRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetArticles(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        public OO4Service.GetCustomerResponse GetCustomer(OO4Service.GetCustomerRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetCustomer(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        public OO4Service.UpdateCustomerResponse UpdateCustomer(OO4Service.UpdateCustomerRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().UpdateCustomer(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Same delegation pattern as GetCustomer, with no extra checks on the request here.
        /// </summary>
        public OO4Service.GetCustomersResponse GetCustomers(OO4Service.GetCustomersRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetCustomers(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        [Obsolete("This method needs a new implementation")]
        public OO4Service.GetSettingsResponse GetSettings(OO4Service.GetSettingsRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Starts from a success response (State 0, empty message). The try block fills its
            // sections in place, and the object is returned only if nothing throws.
            OO4Service.GetSettingsResponse response = new OO4Service.GetSettingsResponse();
            response.ErrorMessage = string.Empty;
            response.State = 0;
            try
            {
                // The return value is discarded; the settings below are read from the static
                // Settings members.
                DocumentHelper.GetDefaultSettings(DocumentType.OrderAck, false);
                var pdaSettings = Settings.PdaSettings;
                var oldConfig = Settings.OldConfig;

                var requestType = response.OrderAck;
                // Each helper writes into an existing section of the response (order
                // acknowledgement, picklist, dispatch note) using the PDA settings.
                SettingsHelper.SetOrderAckPrefs(pdaSettings, response.OrderAck);
                SettingsHelper.SetPicklistPrefs(pdaSettings, response.Picklist);
                SettingsHelper.SetDeliveryNotePrefs(pdaSettings, response.DispatchNote);

                // Common values come from both the PDA settings and the old config, and are
                // written to the response as a whole.
                SettingsHelper.SetCommon(pdaSettings, oldConfig, response);
                // The printer list is taken from the machine this service runs on.
                response.KnownPrinters = new PrinterController().GetLocalPrinters();
                return response;
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                // On failure a new response is built instead of reusing the first one, so sections
                // filled before the exception are not returned. State -1 and the message tell the
                // caller what went wrong, and no fault is thrown.
                OO4Service.GetSettingsResponse errResp = new OO4Service.GetSettingsResponse();
                errResp.ErrorMessage = e.Message;
                errResp.State = -1;
                return errResp;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Reports the version of the assembly that contains this class, not that of the
        /// OrderOnlineLib assembly.
        /// </summary>
        public OO4Service.GetServerVersionResponse GetServerVersion()
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return new OO4Service.GetServerVersionResponse { Major = version.Major, Minor = version.Minor, Release = version.Revision, Build = version.Build };
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        [Obsolete("remove me")]
        public OO4Service.GetCustomerResponse GetCustomer2()
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                OO4Service.GetCustomerResponse respons = new OO4Service.GetCustomerResponse();
                respons.ErrorMessage = "Errormessage that is nice med åäö";
                respons.State = -1;
                respons.namn = "Pelle";
                respons.kundnr = "1";
                return respons;
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Echo call for checking that the service is up.
        /// </summary>
        public string HeartBeat(string pulse)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // A null, empty or whitespace pulse becomes an empty string before the suffix is
                // added, so null returns ", nah" and "ping" returns "ping, nah".
                return (string.IsNullOrWhiteSpace(pulse) ? string.Empty : pulse) + ", nah";
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Delegates to OrderOnlineService. Failures become a 500 fault, as in the other delegating
        /// methods.
        /// </summary>
        public OO4Service.GetRegisterResponse GetRegister(OO4Service.GetRegisterRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetRegister(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Builds the response locally without calling any other component. It always returns State
        /// 0 with the given username echoed back and the other user fields empty, and it has no try
        /// block, so a null req throws straight to WCF.
        /// </summary>
        public OO4Service.LoginResponse LogIn(OO4Service.LoginRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            OO4Service.LoginResponse response = new OO4Service.LoginResponse();
            response.ErrorMessage = "";
            response.State = 0;
            response.userData = new OO4Service.UserData
            {
                Email = "",
                Ourref = "",
                Salesman = "",
                Username = req.Username
            };
            return response;
        }

        /// <summary>
        /// The three search methods share the delegation pattern: log entry, pass the request to a
        /// new OrderOnlineService, map failures to a 500 fault, collect.
        /// </summary>
        public OO4Service.SearchArticleResponse SearchArticle(OO4Service.SearchArticleRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().SearchArticle(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        public OO4Service.SearchCustomerResponse SearchCustomer(OO4Service.SearchCustomerRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().SearchCustomer(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        public OO4Service.SearchOrderResponse SearchOrder(OO4Service.SearchOrderRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().SearchOrder(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Unlike most delegating methods, failures here do not become faults: the caller gets a
        /// normal response with State -1 and the exception message. No entry log is written.
        /// </summary>
        public OO4Service.GetOrderResponse GetOrder(OO4Service.GetOrderRequest req)
        {
            OO4Service.GetOrderResponse response = new OO4Service.GetOrderResponse();
            response.ErrorMessage = string.Empty;
            response.State = 0;
            try
            {
                return new OrderOnlineService().GetOrder(req);
            }
            catch (Exception e)
            {
                logger.Error(e.Message, e);

                // A new response is built for the error, so the caller never gets a partial object
                // from the failed call.
                OO4Service.GetOrderResponse errResp = new OO4Service.GetOrderResponse();
                errResp.ErrorMessage = e.Message;
                errResp.State = -1;

                return errResp;
            }
            finally
            {
                GC.Collect();
            }

        }

        /// <summary>
        /// Builds an order acknowledgement job and prints it, mails it, or does both, depending on
        /// the request's PrintDocument and SendEmail flags. The work runs under the shared print
        /// lock, and a failure is logged and rethrown as the original exception.
        /// </summary>
        public OO4Service.PrintOrderAckResponse PrintOrderAck(OO4Service.PrintOrderAckRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // EnterTheLock is passed the method name and returns true when the shared lock was
                // taken. Every print method uses the same lock, so only one document job runs at a
                // time across all of them.
                if (CommonsLib.Locks.EnterTheLock(MethodInfo.GetCurrentMethod().Name))
                {
                    try
                    {
                        // The job uses empty settings and template names and no export properties.
                        // Mail and print properties are added below only when the matching flag is
                        // set.
                        var job = new OO4Service.WCFJobOrderAck
                        {
                            DocNr = req.DocumentNo,
                            DocumentSettingsName = string.Empty,
                            ExportProperties = null,
                            ForceUseOfCopyEmail = false,
                            ReportTemplatePath = string.Empty,
                        };
                        if (req.SendEmail)
                        {
                            // Recipients are split on ';' and blank entries are dropped, and a
                            // null MailTo or Bcc gives an empty array. For example "x; ;y" gives
                            // ["x","y"]; entries are not trimmed, so "x; y" keeps " y" with its
                            // leading space.
                            job.MailProperties = new OO4Service.WCFJobMailProperties
                            {
                                ToEmails = (req.MailTo ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray(),
                                Subject = string.Empty,
                                ToHiddenCopyEmails = (req.Bcc ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray()
                            };
                        }
                        if (req.PrintDocument)
                        {
                            // Exactly one copy is printed, on whatever printer name the request
                            // carries.
                            job.PrintProperties = new OO4Service.WCFJobPrintProperties
                            {
                                PrinterName = req.PrinterName,
                                NumCopies = 1
                            };
                        }
                        // RequestPDF is false, which is why every response below sets
                        // ContaintsPrintData to false.
                        var jobReq = new OO4Service.WCFJobRequest
                        {
                            AccessKey = req.AccessKey,
                            Job = job,
                            RequestPDF = false
                        };

                        OO4Service.WCFJobResponse jobRes = null;

                        // The combined call is checked first. If it came after the single-flag
                        // branches, a request with both flags would only be printed.
                        if (req.PrintDocument && req.SendEmail)
                        {
                            jobRes = new JobController().PrintAndMailOrderAck(jobReq);
                        }
                        else if (req.PrintDocument)
                        {
                            jobRes = new JobController().PrintOrderAck(jobReq);
                        }
                        else if (req.SendEmail)
                        {
                            jobRes = new JobController().MailOrderAcknowledgement(jobReq);
                        }

                        // When neither flag is set no job runs, and the caller gets an all-false
                        // response with State 0 rather than an error.
                        if (jobRes == null)
                            return new OO4Service.PrintOrderAckResponse
                            {
                                ContaintsPrintData = false,
                                EmailSuccess = false,
                                PrintSuccess = false,
                                State = 0,
                                Success = false
                            };

                        // Overall success means at least one channel worked, so a printed but
                        // unmailed document still reports Success true with EmailSuccess false.
                        return new OO4Service.PrintOrderAckResponse
                        {
                            ContaintsPrintData = false,
                            EmailSuccess = jobRes.MailSent,
                            PrintSuccess = jobRes.Printed,
                            State = 0,
                            Success = jobRes.MailSent || jobRes.Printed
                        };
                    }
                    finally
                    {
                        // Releases the monitor taken by EnterTheLock. Because this is a finally
                        // block, the lock is freed even when a JobController call throws, and the
                        // other print methods are not blocked.
                        Monitor.Exit(CommonsLib.Locks.TheLock);
                    }
                }
                else
                {
                    // A false result from EnterTheLock is reported as a TimeoutException, which
                    // the catch below logs and rethrows.
                    throw new TimeoutException();
                }
            }

            catch (System.Exception e)
            {
                logger.Error("Failed to print order ack", e);

                // A bare throw keeps the original exception and stack trace. Unlike the delegating
                // methods, it is not wrapped in a WebFaultException.
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Same job-building and locking flow as PrintOrderAck, but for a delivery note. There is
        /// no finally block with GC.Collect here.
        /// </summary>
        public OO4Service.PrintDeliveryNoteResponse PrintDeliveryNote(OO4Service.PrintDeliveryNoteRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                if (CommonsLib.Locks.EnterTheLock(MethodInfo.GetCurrentMethod().Name))
                {
                    try
                    {
                        var job = new OO4Service.WCFJobDeliveryNote
                        {
                            DocNr = req.DocumentNo,
                            DocumentSettingsName = string.Empty,
                            ExportProperties = null,
                            ForceUseOfCopyEmail = false,
                            ReportTemplatePath = string.Empty,
                        };
                        if (req.SendEmail)
                        {
                            job.MailProperties = new OO4Service.WCFJobMailProperties
                            {
                                ToEmails = (req.MailTo ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray(),
                                Subject = string.Empty,
                                ToHiddenCopyEmails = (req.Bcc ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray()
                            };
                        }
                        if (req.PrintDocument)
                        {
                            job.PrintProperties = new OO4Service.WCFJobPrintProperties
                            {
                                PrinterName = req.PrinterName,
                                NumCopies = 1
                            };
                        }
                        var jobReq = new OO4Service.WCFJobRequest
                        {
                            AccessKey = req.AccessKey,
                            Job = job,
                            RequestPDF = false
                        };

                        OO4Service.WCFJobResponse jobRes = null;

                        // Any request without PrintDocument goes to the mail call, including one
                        // with SendEmail false. In that case the job has no MailProperties, and
                        // the result depends on how MailDeliveryNote handles that.
                        if (req.PrintDocument && req.SendEmail)
                        {
                            jobRes = new JobController().PrintAndMailDeliveryNote(jobReq);
                        }
                        else if (req.PrintDocument)
                        {
                            jobRes = new JobController().PrintDeliveryNote(jobReq);
                        }
                        else
                        {
                            jobRes = new JobController().MailDeliveryNote(jobReq);
                        }

                        // jobRes is always set by one of the three branches, so it is read here
                        // without a null check.
                        return new OO4Service.PrintDeliveryNoteResponse
                        {
                            ContaintsPrintData = false,
                            EmailSuccess = jobRes.MailSent,
                            PrintSuccess = jobRes.Printed,
                            State = 0,
                            Success = jobRes.MailSent || jobRes.Printed
                        };
                    }
                    finally
                    {
                        Monitor.Exit(CommonsLib.Locks.TheLock);
                    }
                }
                else
                {
                    throw new TimeoutException();
                }

            }

            catch (System.Exception e)
            {
                logger.Error("Failed to print order ack", e);
                throw;
            }
        }

        /// <summary>
        /// Prints and/or mails a delivery claim under the shared print lock. Unlike the other print
        /// methods, it never throws to the caller: every failure is reported through State and
        /// ErrorMessage.
        /// </summary>
        public OO4Service.PrintDeliveryClaimResponse PrintDeliveryClaim(OO4Service.PrintDeliveryClaimRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);

            // The response is created before the try so both catch blocks can fill in the error
            // fields and return it. Its defaults are all false with State 0.
            var response = new OO4Service.PrintDeliveryClaimResponse
            {
                ContaintsPrintData = false,
                EmailSuccess = false,
                PrintSuccess = false,
                State = 0,
                Success = false
            };


            try
            {
                if (CommonsLib.Locks.EnterTheLock(MethodInfo.GetCurrentMethod().Name))
                {
                    try
                    {
                        var job = new OO4Service.WCFJobDeliveryClaim
                        {
                            DocNr = req.DocumentNo,
                            DocumentSettingsName = string.Empty,
                            ExportProperties = null,
                            ForceUseOfCopyEmail = false,
                            ReportTemplatePath = string.Empty,
                        };
                        if (req.SendEmail)
                        {
                            job.MailProperties = new OO4Service.WCFJobMailProperties
                            {
                                ToEmails = (req.MailTo ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray(),
                                Subject = string.Empty,
                                ToHiddenCopyEmails = (req.Bcc ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray()
                            };
                        }
                        if (req.PrintDocument)
                        {
                            job.PrintProperties = new OO4Service.WCFJobPrintProperties
                            {
                                PrinterName = req.PrinterName,
                                NumCopies = 1
                            };
                        }
                        var jobReq = new OO4Service.WCFJobRequest
                        {
                            AccessKey = req.AccessKey,
                            Job = job,
                            RequestPDF = false
                        };

                        OO4Service.WCFJobResponse jobRes = null;

                        // As in PrintDeliveryNote, anything without PrintDocument takes the mail
                        // branch, even with SendEmail false.
                        if (req.PrintDocument && req.SendEmail)
                        {
                            jobRes = new JobController().PrintAndMailDeliveryClaim(jobReq);
                        }
                        else if (req.PrintDocument)
                        {
                            jobRes = new JobController().PrintDeliveryClaim(jobReq);
                        }
                        else
                        {
                            jobRes = new JobController().MailDeliveryClaim(jobReq);
                        }

                        // The prepared response is updated in place; success means the job mailed
                        // or printed the document.
                        response.EmailSuccess = jobRes.MailSent;
                        response.PrintSuccess = jobRes.Printed;
                        response.State = 0;
                        response.Success = jobRes.MailSent || jobRes.Printed;

                        return response;
                    }
                    finally
                    {
                        // The lock is released here before control reaches either catch below, so
                        // an error response never holds the lock.
                        Monitor.Exit(CommonsLib.Locks.TheLock);
                    }
                }
                else
                {
                    throw new TimeoutException();
                }

            }
            catch (OrderOnlineLib.Exceptions.JobValidationException e)
            {
                // Job validation failures return State 2 with the exception's Cause text, not its
                // Message. This catch must stay above the general one so these failures get their
                // own state.
                response.State = 2;
                response.ErrorMessage = e.Cause;
                logger.Error("Failed to print delivery claim", e);
                return response;
            }
            catch (System.Exception e)
            {
                // Every other failure returns State 1, including the TimeoutException raised when
                // the print lock could not be taken.
                response.State = 1;
                response.ErrorMessage = e.Message;
                logger.Error("Failed to print delivery claim", e);
                return response;
            }
        }


        /// <summary>
        /// Same flow as PrintDeliveryNote, but for a picklist job: the shared lock is held for the
        /// duration, and failures are logged and rethrown unchanged.
        /// </summary>
        public OO4Service.PrintPickListResponse PrintPickList(OO4Service.PrintPicklistRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                if (CommonsLib.Locks.EnterTheLock(MethodInfo.GetCurrentMethod().Name))
                {
                    try
                    {
                        var job = new OO4Service.WCFJobPickList
                        {
                            DocNr = req.DocumentNo,
                            DocumentSettingsName = string.Empty,
                            ExportProperties = null,
                            ForceUseOfCopyEmail = false,
                            ReportTemplatePath = string.Empty,
                        };
                        if (req.SendEmail)
                        {
                            job.MailProperties = new OO4Service.WCFJobMailProperties
                            {
                                ToEmails = (req.MailTo ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray(),
                                Subject = string.Empty,
                                ToHiddenCopyEmails = (req.Bcc ?? string.Empty)
                                .Split(new char[] { ';' })
                                .Where(w => !string.IsNullOrWhiteSpace(w))
                                .ToArray()
                            };
                        }
                        if (req.PrintDocument)
                        {
                            job.PrintProperties = new OO4Service.WCFJobPrintProperties
                            {
                                PrinterName = req.PrinterName,
                                NumCopies = 1
                            };
                        }
                        var jobReq = new OO4Service.WCFJobRequest
                        {
                            AccessKey = req.AccessKey,
                            Job = job,
                            RequestPDF = false
                        };

                        OO4Service.WCFJobResponse jobRes = null;

                        // With PrintDocument false, the mail call runs whatever SendEmail holds,
                        // as in the delivery note and claim methods.
                        if (req.PrintDocument && req.SendEmail)
                        {
                            jobRes = new JobController().PrintAndMailPickList(jobReq);
                        }
                        else if (req.PrintDocument)
                        {
                            jobRes = new JobController().PrintPicklist(jobReq);
                        }
                        else
                        {
                            jobRes = new JobController().MailPicklist(jobReq);
                        }

                        return new OO4Service.PrintPickListResponse
                        {
                            ContaintsPrintData = false,
                            EmailSuccess = jobRes.MailSent,
                            PrintSuccess = jobRes.Printed,
                            State = 0,
                            Success = jobRes.MailSent || jobRes.Printed
                        };
                    }
                    finally
                    {
                        Monitor.Exit(CommonsLib.Locks.TheLock);
                    }
                }
                else
                {
                    throw new TimeoutException();
                }

            }

            catch (System.Exception e)
            {
                logger.Error("Failed to print order ack", e);

                throw;
            }
        }

        public OO4Service.UpdateArticleStockPlaceResponse UpdateArticleStockPlace(OO4Service.UpdateArticleStockPlaceRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }

        }

        public OO4Service.UpdateArticleBarcodeResponse UpdateArticleBarcode(OO4Service.UpdateArticleBarcodeRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                throw new NotImplementedException();
            }
            catch (Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Takes no lock, writes no log and has no error handling. It returns fixed text followed
        /// directly, with no separator, by the server's current local date in year-month-day form.
        /// </summary>
        public string HeartBleed()
        {
            return "fun fun fun" + DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Explicit interface implementation, so this method is reachable only through an
        /// IOO4Service reference (as WCF dispatches it), not through a variable of type
        /// OO4ServiceImpl.
        /// </summary>
        OO4Service.SaveFavoritesResponse OO4Service.IOO4Service.SaveFavorites(OO4Service.SaveFavoritesRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().SaveFavorites(req);
            }
            catch (System.Exception e)
            {
                // The exception is logged but not rethrown, so control falls out of the try to the
                // null return after the finally block runs.
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            // Reached only after an exception. The caller gets a null response body rather than a
            // fault or an error State.
            return null;
        }

        /// <summary>
        /// Explicit interface implementation like SaveFavorites, with the same log-and-return-null
        /// handling of failures.
        /// </summary>
        OO4Service.GetFavoritesResponse OO4Service.IOO4Service.GetFavorites(OO4Service.GetFavoritesRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetFavorites(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        /// <summary>
        /// From here through GetArticleBookings, failures are logged and the method returns null,
        /// so a client cannot tell an error apart from a missing result except by the null body.
        /// </summary>
        public OO4Service.GetArticlesAndArticleGroupsResponse GetArticlesAndGroups(OO4Service.GetArticlesAndArticleGroupsRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetArticlesAndGroups(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        public OO4Service.GetPackagesForOrderResponse GetPackagesForOrder(OO4Service.GetPackageForOrderRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetPackagesForOrder(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        public OO4Service.GetCustomerAddressResponse GetCustomerAddresses(OO4Service.GetCustomerAddressRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetCustomerAddresses(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        public OO4Service.GetPricelistsResponse GetPricelists(OO4Service.GetPricelistsRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetPricelists(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        public OO4Service.GetProjectsResponse GetProjects(OO4Service.GetProjectsRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetProjects(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        /// <summary>
        /// Same log-and-return-null pattern, but without a finally block, so no collection is
        /// forced after this call.
        /// </summary>
        public OO4Service.GetProjectResponse GetProject(OO4Service.GetProjectRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetProject(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            return null;
        }

        public OO4Service.GetArticleBookingsResponse GetArticleBookings(OO4Service.GetArticleBookingsRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetArticleBookings(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        /// <summary>
        /// Delegates without an entry log line, and maps failures to a 500 fault like the other
        /// delegating methods.
        /// </summary>
        public OO4Service.GetCustomerHistoryResponse GetCustomerHistory(OO4Service.GetCustomerHistoryRequest req)
        {
            try
            {
                return new OrderOnlineService().GetCustomerHistory(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Plain delegation to OrderOnlineService; any exception becomes a 500 fault carrying its
        /// message, followed by a forced collection.
        /// </summary>
        public OO4Service.GetCompanyInfoResponse GetCompanyInfo(OO4Service.GetCompanyInfoRequest req)
        {
            logger.DebugFormat("Entering {0}", System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                return new OrderOnlineService().GetCompanyInfo(req);
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new WebFaultException<string>(e.Message, HttpStatusCode.InternalServerError);
            }
            finally
            {
                GC.Collect();
            }
        }
    }
}
