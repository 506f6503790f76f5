/*
 * Reads, updates and creates customers in the accounting register through the ADK Customer model,
 * and reads a customer's extra delivery addresses through ODBC. Each of GetCustomer, GetCustomers,
 * UpdateCustomer and CreateCustomer opens a VismaController scope and then a Customer model in
 * nested using blocks, so both are disposed on every return path. GetCustomers reuses one model
 * for all request items by calling GetSingleCustomer repeatedly. Results come back in response
 * objects where State 0 means success and -1 failure, with text alongside. Update, create and
 * address reads catch exceptions and turn them into that form. GetAddresses gets rows from
 * GetDeliveryAddresses and maps each row to a response item.
 */
using System;
using OO4Service;
using BELNOLIO.Adk.Models;
using BELNOLIO.Adk;
using log4net;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using CommonsLib.Helpers;
using System.Data.Odbc;
using System.Data;
using static AdkNet4Wrapper.Api;
using BELNOLIO.Helpers;
using BELNOLIO.Helpers.ODBC;

namespace OrderOnlineLib.Controllers
{
    /// <summary>
    /// Controller for Customer
    /// </summary>
    public class CustomerController
    {
        /// <summary>
        /// Logger
        /// </summary>
        static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sets number sort order before delegating. CreateCustomer switches to name order when it
        /// looks up by name, so this order is what makes the lookup of req.Nr match on customer
        /// number.
        /// </summary>
        internal GetCustomerResponse GetCustomer(GetCustomerRequest req)
        {
            using (new VismaController(true))
            {
                using (Customer model = new Customer())
                {
                    model.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_NUMBER;
                    return GetSingleCustomer(req, model);
                }
            }
        }

        /// <summary>
        /// One model serves every item, so the sort order is set only once. Response items are
        /// added in the same order as req.Items. An empty Items list gives an empty response list.
        /// A number that is not found does not stop the loop; it adds an item with State -1.
        /// </summary>
        internal GetCustomersResponse GetCustomers(GetCustomersRequest req)
        {
            using (new VismaController(true))
            {
                using (Customer model = new Customer())
                {
                    model.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_NUMBER;
                    GetCustomersResponse resp = new GetCustomersResponse();
                    foreach (GetCustomerRequest itr in req.Items)
                    {
                        resp.Items.Add(GetSingleCustomer(itr, model));
                    }
                    return resp;
                }
            }
        }

        /// <summary>
        /// The caller owns the model and must have opened it and set its sort order; this method
        /// only navigates and reads. State starts at -1 and becomes 0 only when the find succeeds.
        /// </summary>
        internal GetCustomerResponse GetSingleCustomer(GetCustomerRequest req, Customer model)
        {
            GetCustomerResponse resp = new GetCustomerResponse();
            resp.State = -1;
            resp.ErrorMessage = string.Empty;
            // For a failed find, only State and ErrorMessage are set, and every customer field
            // keeps its default. For example, Nr "1001" gives "No such customer 1001".
            if (!model.AdkNavFind(req.Nr, true, true))
            {
                resp.State = -1;
                resp.ErrorMessage = "No such customer " + req.Nr;
            }
            else
            {
                // The fields below are copied from the record the successful find positioned the
                // model on.
                resp.State = 0;
                resp.ErrorMessage = string.Empty;
                resp.namn = model.Name;
                resp.kundnr = model.Number;
                resp.erelektronisk_referenskod = model.Electronic_reference;
                resp.levsatt = model.DeliveryWay;
                resp.prislista = model.PriceList;
                resp.telefon = model.Phone1;
                resp.telefon2 = model.Phone2;
                resp.fax = model.Fax;
                resp.mobilnr = model.Mobile_phone;
                resp.kreditlimit = model.Credit_Limit;
                resp.postadress = model.Mailingadress1;
                resp.postadress2 = model.Mailingadress2;
                resp.postnr = model.Zipcode;
                resp.ort = model.City;
                resp.landkod = model.CodeOfCountry;
                resp.land = model.Country;
                resp.levnamn = model.DeliveryName;
                resp.levadress = model.DeliveryMailingadress1;
                resp.levadress2 = model.DeliveryMailingadress2;
                resp.levort = model.DeliveryCity;
                resp.levpostnr = model.DeliveryZipcode;
                resp.levlandkod = model.DeliveryCodeOfCountry;
                resp.levland = model.DeliveryCountry;
                resp.epost = model.Email;
                resp.valuta = model.Currency;
                resp.orgnr = model.OrgNumber;
                resp.kontaktperson = model.Referens;
                resp.kortnamn = model.Shortname;
                resp.saeljare_kod = model.Salesman;
                resp.sortbegr = model.Sortorder;
            }
            return resp;
        }

        /// <summary>
        /// An empty Nr creates a new customer. A non-empty Nr must name an existing customer, which
        /// is then updated. Only request fields that hold a value are written, so a blank field in
        /// the request never clears the stored value.
        /// </summary>
        internal UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest req)
        {
            // State starts at 0 and all text fields start empty, so the early return and the catch
            // only need to overwrite what they change.
            UpdateCustomerResponse resp = new UpdateCustomerResponse() { ErrorMessage = string.Empty, Message = string.Empty, State = 0, CustomerNo = string.Empty };
            using (new VismaController(true))
            {
                using (Customer cust = new Customer())
                {
                    try
                    {
                        bool doInsert = true;
                        // Trace: Nr "" skips both branches and leaves doInsert true. Nr "1001"
                        // that is not found returns at once with State -1; the text goes into
                        // Message while ErrorMessage stays empty. Nr "1001" that is found falls to
                        // the else branch.
                        if (!string.IsNullOrEmpty(req.Nr) && !cust.AdkNavFind(req.Nr, true, true))
                        {
                            resp.State = -1;
                            resp.Message = "No such customer " + req.Nr;
                            return resp;
                        }
                        else if (!string.IsNullOrEmpty(req.Nr))
                        {
                            doInsert = false;
                            // A whitespace-only Nr such as " " passes the IsNullOrEmpty tests, so
                            // the find is still tried with it. If that find succeeds, the Number
                            // assignment is skipped.
                            if (!string.IsNullOrWhiteSpace(req.Nr))
                            {
                                cust.Number = req.Nr;
                            }
                        }
                        // This first group tests with IsNullOrEmpty, so a whitespace-only value
                        // like " " is written. From Electronic_Reference on, IsNullOrWhiteSpace
                        // skips such values.
                        if (!string.IsNullOrEmpty(req.Telephone))
                            cust.Phone1 = req.Telephone;
                        if (!string.IsNullOrEmpty(req.Telephone2))
                            cust.Phone2 = req.Telephone2;
                        if (!string.IsNullOrEmpty(req.MobileTelephone))
                            cust.Mobile_phone = req.MobileTelephone;
                        if (!string.IsNullOrEmpty(req.EmailAddress))
                            cust.Email = req.EmailAddress;
                        if (!string.IsNullOrEmpty(req.Fax))
                            cust.Fax = req.Fax;
                        if (!string.IsNullOrEmpty(req.Address))
                            cust.Mailingadress1 = req.Address;
                        if (!string.IsNullOrEmpty(req.Address2))
                            cust.Mailingadress2 = req.Address2;
                        if (!string.IsNullOrEmpty(req.ZipCode))
                            cust.Zipcode = req.ZipCode;
                        if (!string.IsNullOrEmpty(req.City))
                            cust.City = req.City;
                        if (!string.IsNullOrEmpty(req.CountryCode))
                            cust.CodeOfCountry = req.CountryCode;
                        if (!string.IsNullOrEmpty(req.Country))
                            cust.Country = req.Country;
                        if (!string.IsNullOrEmpty(req.DeliveryAddress))
                            cust.DeliveryMailingadress1 = req.DeliveryAddress;
                        if (!string.IsNullOrEmpty(req.DeliveryAddress2))
                            cust.DeliveryMailingadress2 = req.DeliveryAddress2;
                        if (!string.IsNullOrEmpty(req.DeliveryZipCode))
                            cust.DeliveryZipcode = req.DeliveryZipCode;
                        if (!string.IsNullOrEmpty(req.DeliveryCity))
                            cust.DeliveryCity = req.DeliveryCity;
                        if (!string.IsNullOrEmpty(req.DeliveryCountryCode))
                            cust.DeliveryCodeOfCountry = req.DeliveryCountryCode;
                        if (!string.IsNullOrEmpty(req.DeliveryCountry))
                            cust.DeliveryCountry = req.DeliveryCountry;
                        if (!string.IsNullOrEmpty(req.DeliveryName))
                            cust.DeliveryName = req.DeliveryName;
                        if (!string.IsNullOrWhiteSpace(req.Electronic_Reference))
                            cust.Electronic_reference = req.Electronic_Reference;
                        if (!string.IsNullOrWhiteSpace(req.Pricelist))
                            cust.PriceList = req.Pricelist;
                        if (!string.IsNullOrWhiteSpace(req.ProfitCentre))
                            cust.Profit_centre = req.ProfitCentre;
                        if (!string.IsNullOrWhiteSpace(req.Project))
                            cust.Project = req.Project;
                        if (!string.IsNullOrWhiteSpace(req.Seller))
                            cust.Salesman = req.Seller;
                        if (!string.IsNullOrWhiteSpace(req.Currency))
                            cust.Currency = req.Currency;
                        if (!string.IsNullOrWhiteSpace(req.Dispatcher))
                            cust.Dispatcher = req.Dispatcher;
                        // A null or zero credit limit is skipped, so this method cannot set the
                        // limit to 0. A value of 5000 is converted and stored as 5000.0.
                        if (0 != req.CreditLimit.GetValueOrDefault())
                            cust.Credit_Limit = Convert.ToDouble(req.CreditLimit);
                        if (!string.IsNullOrWhiteSpace(req.Remark1))
                            cust.Remark1 = req.Remark1;
                        if (!string.IsNullOrWhiteSpace(req.TermsOfPayment))
                            cust.TermsOfPayment = req.TermsOfPayment;
                        if (!string.IsNullOrWhiteSpace(req.TermsOfDelivery))
                            cust.TermsOfDelivery = req.TermsOfDelivery;
                        if (!string.IsNullOrWhiteSpace(req.WayOfDelivery))
                            cust.DeliveryWay = req.WayOfDelivery;
                        if (!string.IsNullOrWhiteSpace(req.SortOrder))
                            cust.Sortorder = req.SortOrder;
                        if (!string.IsNullOrWhiteSpace(req.OrganisationNo))
                            cust.OrgNumber = req.OrganisationNo;
                        if (!string.IsNullOrWhiteSpace(req.ShortName))
                            cust.Shortname = req.ShortName;
                        if (!string.IsNullOrWhiteSpace(req.Name))
                            cust.Name = req.Name;
                        // The choice made during the lookup above decides here whether a new
                        // record is added or the found one is saved.
                        if (doInsert)
                        {
                            cust.AddRecord();
                        }
                        else
                        {
                            cust.UpdateRecord();
                        }
                        // The number is read from the model after saving. For an insert, it
                        // reports whatever number the record holds once AddRecord has run.
                        resp.CustomerNo = cust.Number;
                        resp.Message = "Kunduppgifter uppdateras";
                    }
                    catch (Exception exc)
                    {
                        // Any exception from a setter or from the save lands here, and its text
                        // goes into both ErrorMessage and Message. Unlike CreateCustomer, nothing
                        // is logged.
                        resp.ErrorMessage = exc.Message;
                        resp.Message = exc.Message;
                        resp.State = -1;
                    }
                    return resp;
                }
            }
        }

        /// <summary>
        /// Rejects a duplicate number first and then a duplicate name. Both checks return State -1
        /// before any field is written. Only then is a new record filled and added.
        /// </summary>
        internal CreateCustomerResponse CreateCustomer(CreateCustomerRequest req)
        {
            CreateCustomerResponse resp = new CreateCustomerResponse() { CustomerNr = string.Empty };
            resp.State = 0;
            resp.ErrorMessage = string.Empty;
            using (new VismaController(true))
            {
                using (Customer cust = new Customer())
                {
                    try
                    {
                        // This check is skipped when Nr is empty. An existing customer with this
                        // number is an error here, the reverse of UpdateCustomer.
                        if (!string.IsNullOrEmpty(req.Nr) && cust.AdkNavFind(req.Nr, true, true))
                        {
                            resp.State = -1;
                            resp.ErrorMessage = string.Format("Det finns redan en kund med detta kundnr: {0}", req.Nr);
                            return resp;
                        }
                        // Check if this Customer exist to be able to add new one.
                        cust.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_NAME;
                        // Name order is set first so that the find matches req.Name against names.
                        // A whitespace-only name skips the check. The message embeds req.Nr, which
                        // may be empty.
                        if (!string.IsNullOrWhiteSpace(req.Name) && cust.AdkNavFind(req.Name, true, true))
                        {
                            resp.State = -1;
                            resp.ErrorMessage = string.Format("Det finns redan en kund: {0} med namn: {1} ", req.Nr, req.Name);
                            return resp;
                        }
                        // Number order is restored before the record is written.
                        cust.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_NUMBER;
                        // The lookups above leave the nearest customer in the buffer; the new
                        // record starts from a reset one.
                        cust.Reset();

                        if (!string.IsNullOrEmpty(req.Nr))
                            cust.Number = req.Nr;
                        // Name is assigned unconditionally, so a null or empty request name
                        // reaches the model as it is.
                        cust.Name = req.Name;
                        if (!string.IsNullOrEmpty(req.OrgNr))
                            cust.OrgNumber = req.OrgNr;
                        if (!string.IsNullOrEmpty(req.Telephone))
                            cust.Phone1 = req.Telephone;
                        if (!string.IsNullOrEmpty(req.Telephone2))
                            cust.Phone2 = req.Telephone2;
                        if (!string.IsNullOrEmpty(req.MobileTelephone))
                            cust.Mobile_phone = req.MobileTelephone;
                        if (!string.IsNullOrEmpty(req.EmailAddress))
                            cust.Email = req.EmailAddress;
                        if (!string.IsNullOrEmpty(req.Fax))
                            cust.Fax = req.Fax;
                        if (!string.IsNullOrEmpty(req.Address))
                            cust.Mailingadress1 = req.Address;
                        if (!string.IsNullOrEmpty(req.Address2))
                            cust.Mailingadress2 = req.Address2;
                        if (!string.IsNullOrEmpty(req.ZipCode))
                            cust.Zipcode = req.ZipCode;
                        if (!string.IsNullOrEmpty(req.City))
                            cust.City = req.City;
                        if (!string.IsNullOrEmpty(req.CountryCode))
                            cust.CodeOfCountry = req.CountryCode;
                        if (!string.IsNullOrEmpty(req.Country))
                            cust.Country = req.Country;
                        if (!string.IsNullOrEmpty(req.DeliveryAddress))
                            cust.DeliveryMailingadress1 = req.DeliveryAddress;
                        if (!string.IsNullOrEmpty(req.DeliveryAddress2))
                            cust.DeliveryMailingadress2 = req.DeliveryAddress2;
                        if (!string.IsNullOrEmpty(req.DeliveryZipCode))
                            cust.DeliveryZipcode = req.DeliveryZipCode;
                        if (!string.IsNullOrEmpty(req.DeliveryCity))
                            cust.DeliveryCity = req.DeliveryCity;
                        if (!string.IsNullOrEmpty(req.DeliveryCountryCode))
                            cust.DeliveryCodeOfCountry = req.DeliveryCountryCode;
                        if (!string.IsNullOrEmpty(req.DeliveryCountry))
                            cust.DeliveryCountry = req.DeliveryCountry;
                        if (!string.IsNullOrEmpty(req.DeliveryName))
                            cust.DeliveryName = req.DeliveryName;
                        // The reference is passed through StringTruncateHelper.Truncate with a
                        // limit of 50, and the electronic reference below with a limit of 35.
                        if (!string.IsNullOrWhiteSpace(req.Referens))
                            cust.Referens = StringTruncateHelper.Truncate(req.Referens, 50);
                        if (!string.IsNullOrWhiteSpace(req.ElectronicReference))
                            cust.Electronic_reference = StringTruncateHelper.Truncate(req.ElectronicReference, 35);
                        // The inner catch logs and rethrows. The outer catch logs again and
                        // converts the failure, so a failed AddRecord produces two log entries.
                        try
                        {
                            cust.AddRecord();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("Failed to add customer ", ex);
                            throw;
                        }

                        // The number is read back after AddRecord, so it holds the number the
                        // saved record carries, even when Nr was empty.
                        resp.CustomerNr = cust.Number;
                    }
                    catch (Exception exc)
                    {
                        logger.Error("Failed to add customer ", exc);
                        resp.ErrorMessage = exc.Message;
                        // The number is cleared on failure so that a caller never sees a number
                        // for a record that was not added.
                        resp.CustomerNr = string.Empty;
                        resp.State = -1;
                    }
                    return resp;
                }
            }
        }

        /// <summary>
        /// State starts at 0. Items is assigned only when the query succeeds. On failure, Items
        /// keeps whatever the response constructor set, and State becomes -1 with the exception
        /// text.
        /// </summary>
        internal GetCustomerAddressResponse GetAddresses(GetCustomerAddressRequest req)
        {
            GetCustomerAddressResponse response = new GetCustomerAddressResponse();

            response.ErrorMessage = string.Empty;
            response.State = 0;

            try
            {
                var items = GetDeliveryAddresses(req.Nr);

                // One response item is built per DeliveryAddressLM, in the order the rows came
                // back. An empty array gives an empty list.
                response.Items = items.Select(w => new GetCustomerAddressResponseItem
                {
                    Address1 = w.Delivery_address,
                    Address2 = w.Delivery_address2,
                    City = w.City,
                    CountryCode = w.Code_of_country,
                    CountryPlain = w.Country,
                    CustomerNo = w.Customer_number,
                    Eanloc = w.Eanloc,
                    Fax = w.Fax,
                    Phone1 = w.Telephone1,
                    Phone2 = w.Telephone2,
                    Phone3 = w.Telephone3,
                    VisitingAddress = w.Visiting_address,
                    Zip = w.Zipcode,
                }).ToList();
            }
            catch (Exception exc)
            {
                logger.Error(exc.Message, exc);
                response.State = -1;
                response.ErrorMessage = exc.Message;
            }

            return response;
        }

        /// <summary>
        /// Returns every row for the customer as a DeliveryAddressLM array. The ODBC "?" marker is
        /// bound by position, so the parameter name "p" plays no part in matching.
        /// </summary>
        private DeliveryAddressLM[] GetDeliveryAddresses(string nr)
        {
            // The customer number is passed as a parameter rather than concatenated into the SQL
            // text.
            const string sql = @" select * from avviklevadr where kundnr = ? ";

            using (DataTable dt = new DataTable())
            {
                using (var helper = AdkUtils.GetSQLHelper(true))
                {
                    using (OdbcCommand cmd = new OdbcCommand(sql, helper.Connection))
                    {
                        cmd.Parameters.Add(new OdbcParameter("p", nr));

                        using (OdbcDataAdapter adapter = new OdbcDataAdapter(cmd))
                        {
                            List<DeliveryAddressLM> list = new List<DeliveryAddressLM>();
                            adapter.Fill(dt);
                            // No matching rows gives an empty array rather than null, so the
                            // Select in GetAddresses can run without a null check.
                            if (dt.Rows.Count == 0)
                                return list.ToArray();

                            // Each DataRow is handed whole to the DeliveryAddressLM constructor,
                            // which reads the columns.
                            foreach (DataRow dr in dt.Rows)
                                list.Add(new DeliveryAddressLM(dr));
                            return list.ToArray();
                        }
                    }
                }
            }
        }
    }
}
