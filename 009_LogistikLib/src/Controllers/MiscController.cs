/*
 * Serves lookup lists (countries, dispatchers, package types, ways of delivery, projects and
 * profit centres), each returned as an array of response items. Most methods open a
 * VismaController, create the matching model, read every row through GetAll and map the rows.
 * Package types instead come from PackageTypesHelper, without a controller. Every method starts
 * from an Ok response and, on an exception, returns the message with State Error instead of
 * throwing; only the country lookup also logs the failure. ProjectModel is the type the project
 * helper is given, and it turns the Closed flag into Active.
 */
using System;
using System.Linq;
using LogistikService;
using static LogistikLib.Settings;
using AppEntitiesLib.EntityModel;
using BELNOLIO.Adk.Models;
using BeltaVex.Extensions;
using log4net;
using System.Reflection;

namespace LogistikLib.Controllers
{
    internal class MiscController
    {
        #region CTOR
        public MiscController()
        {

        }
        #endregion

        #region methods

        /// <summary>
        /// Maps each country's code, text and ISO value to a response item.
        /// </summary>
        internal GetCountryCodesResponse GetCountryCodes(GetCountryCodesRequest req)
        {
            var asyncRes = new GetCountryCodesResponse()
            {
                ErrorMessage = string.Empty,
                State = LogistikService.ResponseResult.Ok
            };

            try
            {
                using (VismaController c = new VismaController(true))
                {
                    using (Country model = new Country())
                    {
                        // load the list into memory
                        var items = model.GetAll().Select(w => new LogistikService.GetCountryCodesResponseItem
                        {
                            Code = w.Code,
                            Name = w.Text,
                            ISO = w.ISO
                        });

                        // ToArray runs the deferred Select here, inside both using blocks, so the
                        // rows are read before the model and controller are disposed.
                        asyncRes.Items = items.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // This is the only lookup here that logs its failure before putting the message
                // into the response.
                logger.Error("Failed to get the list of countries", ex);
                asyncRes.ErrorMessage = ex.Message;
                asyncRes.State = LogistikService.ResponseResult.Error;
            }

            return asyncRes;
        }

        /// <summary>
        /// Materialises the rows with ToList before mapping, then copies the code, text and
        /// our-customer number of each dispatcher.
        /// </summary>
        internal GetDispatchersResponse GetDispatchers(GetDispatchersRequest req)
        {
            var asyncRes = new GetDispatchersResponse()
            {
                ErrorMessage = string.Empty,
                State = LogistikService.ResponseResult.Ok
            };

            try
            {
                using (VismaController c = new VismaController(true))
                {
                    using (Dispatcher model = new Dispatcher())
                    {
                        // load the list into memory
                        var items = model.GetAll().ToList().Select(w => new LogistikService.GetDispatchersResponseItem
                        {
                            Code = w.Code,
                            Name = w.Text,
                            OurCustomerNo = w.OurCustomerNo
                        });

                        asyncRes.Items = items.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                asyncRes.ErrorMessage = ex.Message;
                asyncRes.State = LogistikService.ResponseResult.Error;
            }

            return asyncRes;
        }

        /// <summary>
        /// Needs no controller or model, because the package types come from PackageTypesHelper.
        /// Each entry's Name goes to Text, and Description is kept as it is.
        /// </summary>
        internal GetPackageTypesResponse GetPackages(GetPackageTypesRequest req)
        {



            var asyncRes = new GetPackageTypesResponse()
            {
                ErrorMessage = string.Empty,
                State = LogistikService.ResponseResult.Ok
            };


            try
            {
                var descList = BeltaVex.Helpers.PackageTypesHelper.GetPackageTypes();
                var items = descList.Select(w => new LogistikService.GetPackageTyepsResponseItem
                {
                    Code = w.Code,
                    Description = w.Description,
                    Text = w.Name
                });

                // An exception raised while the helper's list is enumerated still happens inside
                // the try block, because ToArray runs here.
                asyncRes.Items = items.ToArray();
            }
            catch (Exception ex)
            {
                asyncRes.ErrorMessage = ex.Message;
                asyncRes.State = LogistikService.ResponseResult.Error;
            }

            return asyncRes;
        }

        internal GetWaysOfDeliveryResponse GetWaysOfDelivery(GetWaysOfDeliveryRequest req)
        {
            var asyncRes = new GetWaysOfDeliveryResponse()
            {
                ErrorMessage = string.Empty,
                State = LogistikService.ResponseResult.Ok
            };


            try
            {
                using (VismaController c = new VismaController(true))
                {
                    using (WayOfDelivery model = new WayOfDelivery())
                    {
                        // The sort order is set on the model before GetAll runs.
                        model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_ORDER_DELIVERY_WAY;

                        // load the list into memory
                        var items = model.GetAll().ToList().Select(w => new LogistikService.GetWayOfDeliverysResponseItem
                        {
                            Code = w.Code,
                            Name = w.Text
                        });

                        asyncRes.Items = items.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                asyncRes.ErrorMessage = ex.Message;
                asyncRes.State = LogistikService.ResponseResult.Error;
            }

            return asyncRes;
        }

        /// <summary>
        /// Reads all projects through ProjectHelper with ProjectModel as the item type, so each row
        /// arrives already mapped, with Active as the inverse of Closed. With ActiveOnly set,
        /// closed projects are dropped before the response items are built; without it, closed
        /// projects are returned too.
        /// </summary>
        internal GetProjectsResponse GetProjects(GetProjectsRequest req)
        {
            var asyncRes = new GetProjectsResponse()
            {
                ErrorMessage = string.Empty,
                State = LogistikService.ResponseResult.Ok
            };

            try
            {
                using (VismaController c = new VismaController(true))
                {
                    using (Project model = new Project())
                    {
                        // load the list into memory
                        model.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_ORDER_PROJECT;
                        var items = BeltaVex.Helpers.ProjectHelper<ProjectModel>.GetAll(model)
                            .ToList();

                        // filter if needed
                        if (req.ActiveOnly)
                        {
                            // For example, three projects with one of them closed give two items
                            // when ActiveOnly is true and three items when it is false.
                            items = items.Where(w => w.Active).ToList();
                        }
                        var ret = items.Select(w =>
                            new LogistikService.GetProjectsResponseItem
                            {
                                Code = w.Code,
                                Name = w.Name,
                                Active = w.Active,
                                EndDate = w.EndDate,
                                StartDate = w.StartDate
                            });

                        asyncRes.Items = ret.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                asyncRes.ErrorMessage = ex.Message;
                asyncRes.State = LogistikService.ResponseResult.Error;
            }

            return asyncRes;
        }

        /// <summary>
        /// Uses the same pattern as GetDispatchers and maps only code and text. No sort order is
        /// set here.
        /// </summary>
        internal GetProfitCentresResponse GetProfitCentres(GetProfitCentresRequest req)
        {
            var asyncRes = new GetProfitCentresResponse()
            {
                ErrorMessage = string.Empty,
                State = LogistikService.ResponseResult.Ok
            };

            try
            {
                using (VismaController c = new VismaController(true))
                {
                    using (ProfitCentre model = new ProfitCentre())
                    {
                        // load the list into memory
                        var items = model.GetAll().ToList().Select(w => new LogistikService.GetProfitCentressResponseItem
                        {
                            Code = w.Code,
                            Name = w.Text
                        });

                        asyncRes.Items = items.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                asyncRes.ErrorMessage = ex.Message;
                asyncRes.State = LogistikService.ResponseResult.Error;
            }

            return asyncRes;
        }
        #endregion

        #region CacheModels

        /// <summary>
        /// Exposes public getters with private setters, so CreateFrom is the only place the values
        /// are assigned.
        /// </summary>
        internal class ProjectModel : BeltaVex.Helpers.IProjectCacheModel
        {
            public string Code { get; private set; }
            public string Name { get; private set; }
            public bool Active { get; private set; }
            public DateTime StartDate { get; private set; }
            public DateTime EndDate { get; private set; }

            public void CreateFrom(Project model)
            {
                Code = model.Code;
                Name = model.Name;
                // A closed project gives Active false, which GetProjects filters on when
                // ActiveOnly is set.
                Active = !model.Closed;
                StartDate = model.Date_of_beginning;
                EndDate = model.Date_of_end;
            }
        }

        #endregion

        /// <summary>
        /// The logger is named after MiscController through reflection, and in the shown code only
        /// GetCountryCodes uses it.
        /// </summary>
        static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
