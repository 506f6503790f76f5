/*
 * Serves lookup data for an order service: code/name registers such as countries, currencies,
 * sellers and delivery terms, plus company details and project records. GetRegister routes each
 * register type to a private loader. Every loader starts a response with State 0 and an empty
 * ErrorMessage, fills Items, and on any exception sets State -1 with the exception message instead
 * of throwing. Most loaders open a VismaController and, nested inside it, a model or controller
 * object whose GetAll rows are projected to response items. CreateRegisterDictionary lets callers
 * turn a text key into a register type before calling GetRegister, and the nested ProjectModel
 * carries project fields into the two project responses.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BeltaVex.Extensions;
using log4net;
using OO4Service;
using BELNOLIO.Adk;
using BeltaVex.Helpers;
using System.Linq;

namespace OrderOnlineLib.Controllers
{
    /// <summary>
    /// Has no instance fields; the only field is the static logger, shared by all instances.
    /// </summary>
    public class MiscController
    {
        /// <summary>
        /// log4net logger named after this class, found by reflection on the running method's
        /// declaring type. Only some loaders log their failures; the others report them only
        /// through State and ErrorMessage.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds a new dictionary on every call, so a caller may change its copy without affecting
        /// later calls. Keys use the default case-sensitive comparer, so "Land" would not find the
        /// "land" entry. Eleven keys are defined, and the project and unit register types have
        /// none, so those two are reached only by a caller that already holds the enum value.
        /// Adding a key that is already present makes the collection initializer throw
        /// ArgumentException whenever this method runs.
        /// </summary>
        public static Dictionary<string, GetRegisterType> CreateRegisterDictionary()
        {
            var reg = new Dictionary<string, GetRegisterType>
                          {
                              {"saljare", GetRegisterType.salesPerson},
                              {"varref", GetRegisterType.ourReference},
                              {"kund", GetRegisterType.customer},
                              {"resultatenhet", GetRegisterType.profitCentre},
                              {"land", GetRegisterType.country},
                              {"leveransvillkor", GetRegisterType.termsOfDelivery},
                              {"betalvillkor", GetRegisterType.termsOfPayment},
                              {"speditor", GetRegisterType.dispatcher},
                              {"levsatt", GetRegisterType.howDelivered},
                              {"valutor", GetRegisterType.currency},
                              { "pakettyper", GetRegisterType.packageTypes }
                          };
            return reg;
        }

        /// <summary>
        /// Dispatches on req.Register to one loader per type. The loaders catch their own errors,
        /// but a register type with no case here falls through to the throw below, so that failure
        /// reaches the caller as an exception rather than as State -1. Only the customer,
        /// dispatcher, package-type and project loaders are passed the request.
        /// </summary>
        internal GetRegisterResponse GetRegister(GetRegisterRequest req)
        {
            switch (req.Register)
            {
                case GetRegisterType.country:
                    return GetCountries();

                case GetRegisterType.currency:
                    return GetCurrencies();

                case GetRegisterType.customer:
                    return GetCustomerReferences(req);

                case GetRegisterType.dispatcher:
                    return GetDispatchers(req);

                // ourReference and salesPerson both read the seller list; they differ only in the
                // item type returned, which for salesPerson also carries IsReference.
                case GetRegisterType.ourReference:
                    return GetOurReferences();

                case GetRegisterType.packageTypes:
                    return GetPackageTypes(req);

                case GetRegisterType.profitCentre:
                    return GetProfitCentres();

                // Calls the private overload that takes GetRegisterRequest and returns code/name
                // items, not the internal GetProjects(GetProjectsRequest) that returns full
                // project rows.
                case GetRegisterType.project:
                    return GetProjects(req);

                case GetRegisterType.termsOfDelivery:
                    return GetTermsOfDelivery();

                case GetRegisterType.termsOfPayment:
                    return GetTermsOfPayment();

                case GetRegisterType.salesPerson:
                    return GetSalesPeople();
                case GetRegisterType.unit:
                    return GetUnits();
                case GetRegisterType.howDelivered:
                    return GetWayOfDelivery();

            }
            // The message is the enum member's name, so a register type added to the enum but not
            // to this switch shows up here by name.
            throw new NotImplementedException(req.Register.ToString());
        }

        /// <summary>
        /// Reads package types from PackageTypesHelper without opening a VismaController, unlike
        /// the other loaders, and logs any failure.
        /// </summary>
        private GetRegisterResponse GetPackageTypes(GetRegisterRequest req)
        {
            // The response starts as success and only the catch block changes it, so State 0 with
            // no items means the source returned no rows.
            var resp = new GetRegisterResponse { ErrorMessage = string.Empty, State = 0 };
            try
            {
                var items = PackageTypesHelper.GetPackageTypes();
                // ToArray converts every row before AddRange runs, so a failure during conversion
                // leaves Items empty and lands in the catch.
                resp.Items.AddRange(items.Select(w => new GetRegisterResponseItem { Code = w.Code, Name = w.Name })
                                         .ToArray());
            }
            catch (Exception ex)
            {
                logger.Error("Failed to get GetPackageTypes", ex);
                resp.State = -1;
                resp.ErrorMessage = ex.Message;
            }
            return resp;
        }
        /// <summary>
        /// Dispatcher rows map Text to Name and also carry OurCustomerNo through the dispatcher
        /// item subtype; failures are reported in the response but not logged.
        /// </summary>
        private GetRegisterResponse GetDispatchers(GetRegisterRequest req)
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                // The controller's using scope encloses the model's whole lifetime; the nested
                // using disposes the model first and the controller last, also on an exception or
                // an early return.
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Dispatcher())
                    {
                        var dispatchers = db.GetAll();
                        // ToList reads all rows from GetAll before projecting; the Select itself
                        // stays lazy and only runs when AddRange pulls from it.
                        var items = dispatchers.ToList().Select(w => new GetRegisterResponseItemDispatcher
                                                                         { Code = w.Code,
                                                                           Name = w.Text,
                                                                           OurCustomerNo =  w.OurCustomerNo
                                                                         });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Register view of projects: each project yields only Code and Text, the latter as Name,
        /// in the order GetAll returns them, since no sort order is set here. Failures are not
        /// logged.
        /// </summary>
        private GetRegisterResponse GetProjects(GetRegisterRequest req)
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Project())
                    {
                        var projects = db.GetAll();
                        // With no ToList, GetAll's result is only enumerated when AddRange pulls
                        // from the Select. That happens inside both using blocks, and this must
                        // stay so if the code is moved.
                        var items = projects.Select(w => new GetRegisterResponseItemProject
                                                            {
                                                                Code = w.Code,
                                                                Name = w.Text,
                                                            });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Profit centres as code/name items from the profit-centre model; failures are not logged.
        /// </summary>
        private GetRegisterResponse GetProfitCentres()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.ProfitCentre())
                    {
                        var profitCentres = db.GetAll();
                        var items = profitCentres.ToList().Select(w => new GetRegisterResponseItemProfitCentre
                                                                           {
                                                                               Code = w.Code,
                                                                               Name = w.Text,
                                                                          });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Lists contact people for one customer: ContactHelper is asked for the contacts of
        /// req.CustomerNo. Failures are reported but not logged.
        /// </summary>
        private GetRegisterResponse GetCustomerReferences(GetRegisterRequest req)
        {
            var resp = new GetRegisterResponse { ErrorMessage = string.Empty, State = 0 };
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Contact())
                    {
                        db.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SO_8_KONT_NR;
                        var contacts = ContactHelper<ContactLMSimple>.GetContactsFor(req.CustomerNo);
                        // The item Code takes the contact's Sign, so callers get the sign, not a
                        // numeric id, as the key.
                        var items = contacts.Select(w => new GetRegisterResponseItem { Code = w.Sign, Name = w.Name });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Same seller source as GetSalesPeople, but it returns plain items without the IsReference
        /// flag. Failures are not logged.
        /// </summary>
        private GetRegisterResponse GetOurReferences()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Seller())
                    {
                        var people = db.GetAllSellers();
                        var items = people.Select(w => new GetRegisterResponseItem {Code = w.Code, Name = w.Name});
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Company details come from the Prm model's record after AdkNavFirst. Only the name,
        /// organisation number and telephone are copied. If a later read throws, any field already
        /// set stays on the response alongside State -1.
        /// </summary>
        internal GetCompanyInfoResponse GetCompanyInfo(GetCompanyInfoRequest req)
        {
            var resp = new GetCompanyInfoResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Prm())
                    {
                        // The property reads below come after this call, so they see the record it
                        // selects.
                        db.AdkNavFirst();
                        resp.CompanyName = db.Name;
                        resp.Orgnr = db.Organisation_number;
                        resp.TelephoneNr = db.Telephone;
                    }
                }
        
            }
            catch(Exception ex)
            {
                resp.State = -1;
                resp.ErrorMessage = ex.Message;
            }
            return resp;
        }

        /// <summary>
        /// Seller register that keeps IsReference per seller through the seller item subtype, so
        /// callers can tell which sellers are also references. Failures are not logged.
        /// </summary>
        private GetRegisterResponse GetSalesPeople()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Seller())
                    {
                        var sellers = db.GetAllSellers();
                        var items = sellers.Select(w => new GetRegistterResponseItemSeller
                                                            {
                                                                Code = w.Code,
                                                                Name = w.Name,
                                                                IsReference = w.IsReference
                                                            });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Currencies come from CurrencyController rather than an Adk model. The item Code is
        /// CurrencyCode and Active is carried through, so inactive currencies are included and
        /// flagged, not filtered out.
        /// </summary>
        private GetRegisterResponse GetCurrencies()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new CurrencyController())
                    {
                        var currencies = db.GetAll();
                        // Projection runs during AddRange, inside both using blocks.
                        var items = currencies.ToList().Select(w => new GetRegisterResponseItemCurrency
                                                                        {
                                                                            Code = w.CurrencyCode,
                                                                            Name = w.Text,
                                                                            Active = w.Active
                                                                        });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Countries keep ISO alongside Code and Text (as Name); a failure is logged as well as
        /// returned.
        /// </summary>
        private GetRegisterResponse GetCountries()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Country())
                    {
                        var countries = db.GetAll();
                        // The Select runs lazily over GetAll's result during AddRange, still
                        // inside both using blocks.
                        var items = countries.Select(w => new GetRegisterResponseItemCountry { Code = w.Code, Name = w.Text, ISO = w.ISO });
                                                            
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to get the list of countries", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Ways of delivery come from WayOfDeliveryController as plain code/name items and answer
        /// the howDelivered register. A failure is logged.
        /// </summary>
        private GetRegisterResponse GetWayOfDelivery()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new OrderOnlineLib.Controllers.WayOfDeliveryController())
                    {
                        var wayOfDelivery = db.GetAll();
                        var items = wayOfDelivery.ToList().Select(w => new GetRegisterResponseItem
                                                                           {Code = w.Code, Name = w.Text});
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to GetWayOfDelivery", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }


        /// <summary>
        /// Units come from UnitController. They are reached only through GetRegisterType.unit,
        /// since no dictionary key maps to it.
        /// </summary>
        private GetRegisterResponse GetUnits()
        {
            var resp = new GetRegisterResponse { ErrorMessage = string.Empty, State = 0 };
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new OrderOnlineLib.Controllers.UnitController())
                    {
                        var units = db.GetAll();
                        var items = units.ToList().Select(w => new GetRegisterResponseItem
                        { 
                            Code = w.Code, Name = w.Text
                        });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to GetUnits", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Terms of payment come from TermsOfPaymentController as plain code/name items; a failure
        /// is logged.
        /// </summary>
        private GetRegisterResponse GetTermsOfPayment()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new OrderOnlineLib.Controllers.TermsOfPaymentController())
                    {
                        var termsOfPayments = db.GetAll();
                        var items = termsOfPayments.ToList().Select(w => new GetRegisterResponseItem
                                                                              { 
                                                                                  Code = w.Code, Name = w.Text 
                                                                              });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to GetTermsOfPayment", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Terms of delivery come from the Adk TermsOfDelivery model as plain code/name items; a
        /// failure is logged.
        /// </summary>
        private GetRegisterResponse GetTermsOfDelivery()
        {
            var resp = new GetRegisterResponse {ErrorMessage = string.Empty, State = 0};
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.TermsOfDelivery())
                    {
                        var termsOfDeliverys = db.GetAll();
                        var items = termsOfDeliverys.ToList().Select(w => new GetRegisterResponseItem
                                                                               {
                                                                                   Code = w.Code, Name = w.Text
                                                                               });
                        resp.Items.AddRange(items);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to GetTermsOfDelivery", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Flat copy of one project record. It is the type argument to ProjectHelper in GetProjects
        /// and is filled by CreateFrom in GetProject, and it implements IProjectCacheModel.
        /// </summary>
        public class ProjectModel : IProjectCacheModel
        {
            public string ContactPerson { get; set; }
            public string CustomerNo { get; set; }
            public string CustomerOrderNo { get; set; }
            public string Document { get; set; }
            public DateTime? EndDate { get; set; }
            public bool Finished { get; set; }
            public string Name { get; set; }
            public string OurOrderNo { get; set; }
            public string ProjectNo { get; set; }
            public string Remark1 { get; set; }
            public string Remark2 { get; set; }
            public string Remark3 { get; set; }
            public string Remark4 { get; set; }
            public string Responsible { get; set; }
            public DateTime? StartDate { get; set; }
            public string Workplace1 { get; set; }
            public string Workplace2 { get; set; }

            /// <summary>
            /// Copies fields from the Project model's current record, with renames along the way.
            /// For example, Closed becomes Finished, Code becomes ProjectNo, Note1 to Note4 become
            /// Remark1 to Remark4, and the two workplace notes become Workplace1 and Workplace2.
            /// </summary>
            public void CreateFrom(BELNOLIO.Adk.Models.Project model)
            {
                ContactPerson = model.Customer_reference_name;
                CustomerNo = model.Customer_number;
                CustomerOrderNo = model.Customer_order_number;
                Document = model.Document_path;
                EndDate = model.Date_of_end;
                Finished = model.Closed;
                Name = model.Name;
                // The only field converted rather than copied; its text form is whatever the
                // source value's ToString yields.
                OurOrderNo = model.Our_order_number.ToString();
                ProjectNo = model.Code;
                Remark1 = model.Note1;
                Remark2 = model.Note2;
                Remark3 = model.Note3;
                Remark4 = model.Note4;
                StartDate = model.Date_of_beginning;
                Workplace1 = model.Note_about_workplace;
                Workplace2 = model.Note_about_workplace2;
            }
        }

        /// <summary>
        /// Returns full project rows. The selection mode only picks the sort order set on the model
        /// before ProjectHelper reads it; this method itself does no filtering on Finished. An
        /// empty result gives State 0 with no items.
        /// </summary>
        internal GetProjectsResponse GetProjects(GetProjectsRequest req)
        {
            var resp = new GetProjectsResponse { ErrorMessage = string.Empty, State = 0 };
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Project())
                    {
                        // All and Open share one sort order and Closed uses another. Any other
                        // mode value leaves the model's sort order as it was.
                        switch (req.SelectionMode)
                        {
                            case GetProjectsRequestSelectionMode.All:
                            case GetProjectsRequestSelectionMode.Open:
                                db.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SO_25_KOD;
                                break;
                            case GetProjectsRequestSelectionMode.Closed:
                                db.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.SO_31_KOD_AVSTANG;
                                break;
                        }
                        // Each ProjectModel from the helper is copied field by field into a
                        // response item. ToArray runs the whole read and copy here, inside both
                        // using blocks.
                        var leveranser = ProjectHelper<ProjectModel>.GetAll(db)
                               .Select(w => new GetProjectsResponseItem
                                                {
                                                   ContactPerson = w.ContactPerson,
                                                   CustomerNo = w.CustomerNo,
                                                   CustomerOrderNo = w.CustomerOrderNo,
                                                   Document = w.Document,
                                                   EndDate = w.EndDate,
                                                   Finished = w.Finished,
                                                   Name = w.Name,
                                                   OurOrderNo = w.OurOrderNo,
                                                   ProjectNo = w.ProjectNo,
                                                   Remark1 = w.Remark1,
                                                   Remark2 = w.Remark2,
                                                   Remark3 = w.Remark3,
                                                   Remark4 = w.Remark4,
                                                   Responsible = w.Responsible,
                                                   StartDate = w.StartDate,
                                                   Workplace1 = w.Workplace1,
                                                   Workplace2 = w.Workplace2
                                                })
                               .ToArray();
                        // leveranser is an array from ToArray, so this skips AddRange only when
                        // zero projects came back, leaving Items as created.
                        if (leveranser != null && leveranser.Count() > 0)
                        {
                            resp.Items.AddRange(leveranser);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to get projects", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }

        /// <summary>
        /// Looks up a single project by req.ProjectNo. A project that is not found is reported as
        /// State -1 with a fixed message, not as an exception, and it is not logged.
        /// </summary>
        internal GetProjectResponse GetProject(GetProjectRequest req)
        {
            var resp = new GetProjectResponse { ErrorMessage = string.Empty, State = 0 };
            try
            {
                using (var ctrl = new VismaController(true))
                {
                    using (var db = new BELNOLIO.Adk.Models.Project())
                    {
                        // A false result is treated as a missing project.
                        if(!db.AdkNavFind(req.ProjectNo, true, true))
                        {
                            resp.State = -1; resp.ErrorMessage = "Projekt saknas i Visma Administration";
                            // Returning from inside both using blocks still disposes the model and
                            // then the controller.
                            return resp;
                        }

                        // CreateFrom reads from db, which AdkNavFind has just positioned on the
                        // found project. The response fields are then copied across one by one.
                        var temp = new ProjectModel();
                        temp.CreateFrom(db);
                        resp.ContactPerson = temp.ContactPerson;
                        resp.CustomerNo = temp.CustomerNo;
                        resp.CustomerOrderNo = temp.CustomerOrderNo;
                        resp.Document = temp.Document;
                        resp.EndDate = temp.EndDate;
                        resp.Finished = temp.Finished;
                        resp.Name = temp.Name;
                        resp.OurOrderNo = temp.OurOrderNo;
                        resp.ProjectNo = temp.ProjectNo;
                        resp.Remark1 = temp.Remark1;
                        resp.Remark2 = temp.Remark2;
                        resp.Remark3 = temp.Remark3;
                        resp.Remark4 = temp.Remark4;
                        resp.Responsible = temp.Responsible;
                        resp.StartDate = temp.StartDate;
                        resp.Workplace1 = temp.Workplace1;
                        resp.Workplace2 = temp.Workplace2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors thrown after a successful find, such as during CreateFrom, are logged and
                // returned with State -1; fields already copied stay set.
                logger.Error("Failed to get projects", ex);
                resp.ErrorMessage = ex.Message;
                resp.State = -1;
            }
            return resp;
        }
    }
}
