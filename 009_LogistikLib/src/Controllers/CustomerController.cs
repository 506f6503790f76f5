/*
 * Reads customer records through the Customer model, searched on its main index, and copies them
 * field by field into GetCustomerResponse objects. GetCustomer and GetCustomers both open a
 * controller and one model instance, then pass the model to GetSingleCustomer. GetCustomers reuses
 * that model for every requested number. A separate helper runs a parameterized ODBC query for a
 * customer's delivery addresses. Failures are not caught here; only a missing customer is turned
 * into an error response.
 */
using System.Collections.Generic;
using log4net;
using System.Reflection;
using System.Data.Odbc;
using System.Data;
using LogistikService;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.ODBC;
using BELNOLIO.Helpers;

namespace LogistikLib.Controllers
{
    public class CustomerController
    {
        #region Methods
        /// <summary>
        /// One log4net logger is shared by all instances; none of the methods shown writes to it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns one DeliveryAddressLM for each matching row, or an empty array when the customer
        /// has none.
        /// </summary>
        private DeliveryAddressLM[] GetDeliveryAddresses(string nr)
        {
            // The "?" placeholder is bound by position. The parameter name "p" has no effect with
            // ODBC.
            var sql = @" select * from avviklevadr where kundnr = ? ";
            using (DataTable dt = new DataTable())
            {
                using (var ODBCHelper = AdkUtils.GetSQLHelper(true))
                {
                    using (OdbcCommand cmd = new OdbcCommand(sql, ODBCHelper.Connection))
                    {
                        cmd.Parameters.Add(new OdbcParameter("p", nr));
                        using (OdbcDataAdapter da = new OdbcDataAdapter(cmd))
                        {
                            var _res = new List<DeliveryAddressLM>();

                            da.Fill(dt);
                            if (dt.Rows.Count == 0)  return _res.ToArray();
                            foreach (DataRow dr in dt.Rows) _res.Add(new DeliveryAddressLM(dr));

                            return _res.ToArray();
                        }
                    }
                }
            }
        }

        internal GetCustomerResponse GetCustomer(GetCustomerRequest req)
        {
            using (var visma = new VismaController(true))
            {
                using (var mCustomer = new BELNOLIO.Adk.Models.Customer())
                {
                    // The lookup key in the request is matched against the main index.
                    mCustomer.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_MAIN_INDEX;
                    return GetSingleCustomer(req, mCustomer);
                }
            }
        }


        /// <summary>
        /// Returns one result per request item, in the same order. A missing customer yields an
        /// item with State General instead of failing the list. An exception from the model ends
        /// the whole call.
        /// </summary>
        internal GetCustomersResponse GetCustomers(GetCustomersRequest req) {
            using (var visma = new VismaController(true))
            {
                using (var mCustomer = new BELNOLIO.Adk.Models.Customer())
                {
                    mCustomer.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_MAIN_INDEX;
                    var res = new GetCustomersResponse();
                    foreach (var it in req.Items)
                    {
                        res.Items.Add(GetSingleCustomer(it, mCustomer));
                    }
                    return res;
                }
            }
        }
        /// <summary>
        /// The model must already be sorted on the intended index; both callers set ADK_MAIN_INDEX
        /// first.
        /// </summary>
        internal GetCustomerResponse GetSingleCustomer(GetCustomerRequest req, BELNOLIO.Adk.Models.Customer model)
        {
            // The state starts as General and becomes OK only after the record is found.
            var res = new GetCustomerResponse {  State=ErrorState.General, ErrorMessage=string.Empty};
                    

            if (!model.AdkNavFind(req.Nr, true, true))
            {
                res.State = ErrorState.General;
                res.ErrorMessage = "No such customer " + req.Nr;
                return res;
            }

            // The lookup has succeeded, so every mapped field below comes from that customer
            // record.
            res.State = ErrorState.OK;
            res.ErrorMessage = string.Empty;

            res.namn = model.Name;
            res.kundnr = model.Number;
            res.erelektronisk_referenskod = model.Electronic_reference;
            res.levsatt = model.DeliveryWay;
            res.prislista = model.PriceList;
            res.telefon = model.Phone1;
            res.telefon2 = model.Phone2;
            res.fax = model.Fax;
            res.mobilnr = model.Mobile_phone;
            res.kreditlimit = model.Credit_Limit;
            res.postadress = model.Mailingadress1;
            res.postadress2 = model.Mailingadress2;
            res.postnr = model.Zipcode;
            res.ort = model.City;
            res.landkod = model.CodeOfCountry;
            res.land = model.Country;
            res.levnamn = model.DeliveryName;
            res.levadress = model.DeliveryMailingadress1;
            res.levadress2 = model.DeliveryMailingadress2;
            res.levort = model.DeliveryCity;
            res.levpostnr = model.DeliveryZipcode;
            res.levlandkod = model.DeliveryCodeOfCountry;
            res.levland = model.DeliveryCountry;
            res.epost = model.Email;
            res.valuta = model.Currency;
            res.orgnr = model.OrgNumber;
            res.kontaktperson = model.Referens;
            res.kortnamn = model.Shortname;
            res.saeljare_kod = model.Salesman;
            res.sortbegr = model.Sortorder;

            return res;

        }

        #endregion
    }
}
