/*
 * Declares the wire contracts for customer operations: search, single and batch fetch, create,
 * partial update, address list and order-row history. Requests inherit AccessKey and responses
 * inherit State and ErrorMessage from the generic base types. Only [DataMember] properties are
 * serialized, each under its property name. Returned customers use the Swedish column names of the
 * customer record, while the create and update requests use English names, so code that moves data
 * between them maps each name by hand. Value-type members that a client leaves out arrive as their
 * defaults, not as null, which matters wherever a special value such as -1 is meant.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OO4Service
{
    [DataContract]
    public class SearchCustomerRequest : GenericRequest
    {
        /// <summary>
        /// Together with SearchValue this decides the search; an omitted value becomes the enum's
        /// zero value.
        /// </summary>
        [DataMember] public SearchCustomerField SearchField { get; set; }
        [DataMember] public String SearchValue { get; set; }
        /// <summary>
        /// -1 means no user, so no customer filter.
        /// </summary>
        [DataMember] public Int32 UserId { get; set; }
        /// <summary>
        /// A plain Boolean, so it is false when the client does not send it.
        /// </summary>
        [DataMember] public Boolean IgnoreFilter { get; set; }
    }

    [DataContract]
    public class SearchCustomerResponse : GenericResponse
    {
        public SearchCustomerResponse()
        {
            // The list is empty when the response is built in code. Data-contract serializers skip
            // this constructor on read, so a received message without Items gives a null list.
            Items = new List<SearchCustomerResponseItem>();
        }

        [DataMember] public List<SearchCustomerResponseItem> Items { get; set; }
    }

    /// <summary>
    /// The Swedish names are the columns of kund; Nr and Name repeat kundnr and namn.
    /// </summary>
    [DataContract]
    public class SearchCustomerResponseItem
    {
        [DataMember] public String Nr { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String kundnr { get; set; }
        [DataMember] public String namn { get; set; }
        [DataMember] public String kortnamn { get; set; }
        [DataMember] public String orgnr { get; set; }
        [DataMember] public String postadress { get; set; }
        [DataMember] public String postadress2 { get; set; }
        [DataMember] public String postnr { get; set; }
        [DataMember] public String ort { get; set; }
        [DataMember] public String land { get; set; }
        [DataMember] public String landkod { get; set; }
        [DataMember] public String telefon { get; set; }
        [DataMember] public String telefon2 { get; set; }
        [DataMember] public String mobilnr { get; set; }
        [DataMember] public String fax { get; set; }
        [DataMember] public String epost { get; set; }
        [DataMember] public String levnamn { get; set; }
        [DataMember] public String levadress { get; set; }
        [DataMember] public String levadress2 { get; set; }
        [DataMember] public String levpostnr { get; set; }
        [DataMember] public String levort { get; set; }
        [DataMember] public String levland { get; set; }
        [DataMember] public String levlandkod { get; set; }
        [DataMember] public String kontaktperson { get; set; }
        [DataMember] public String sortbegr { get; set; }
        [DataMember] public String prislista { get; set; }
        [DataMember] public String rabattavtal { get; set; }
        /// <summary>
        /// kreditlimit is a plain Double and cannot be null here, while
        /// UpdateCustomerRequest.CreditLimit is Double? so that an update can leave it out.
        /// </summary>
        [DataMember] public Double kreditlimit { get; set; }
        [DataMember] public Double fordran { get; set; }
        [DataMember] public Boolean restnotera_ej { get; set; }
        /// <summary>
        /// ratingnr, avstand and restid are Int32, so they read as 0 whenever they are not set.
        /// </summary>
        [DataMember] public Int32 ratingnr { get; set; }
        [DataMember] public String levsatt { get; set; }
        [DataMember] public String saeljare_kod { get; set; }
        [DataMember] public String valuta { get; set; }
        [DataMember] public String betvillk { get; set; }
        [DataMember] public String levvillk { get; set; }
        [DataMember] public String sprak { get; set; }
        [DataMember] public String projekt { get; set; }
        [DataMember] public String resenhet { get; set; }
        [DataMember] public String erelektronisk_referenskod { get; set; }
        [DataMember] public Int32 avstand { get; set; }
        [DataMember] public Int32 restid { get; set; }
    }

    [DataContract]
    public class GetCustomerRequest : GenericRequest
    {
        [DataMember] public String Nr { get; set; }
    }

    /// <summary>
    /// Carries the same Swedish-named columns as a search item, but without Nr, Name and several of
    /// its fields such as rabattavtal, betvillk, levvillk and avstand. A mapping written for one
    /// type therefore does not fit the other unchanged.
    /// </summary>
    [DataContract]
    public class GetCustomerResponse : GenericResponse
    {
        [DataMember] public String kundnr { get; set; }
        [DataMember] public String namn { get; set; }
        [DataMember] public String kortnamn { get; set; }
        [DataMember] public String orgnr { get; set; }
        [DataMember] public String postadress { get; set; }
        [DataMember] public String postadress2 { get; set; }
        [DataMember] public String postnr { get; set; }
        [DataMember] public String ort { get; set; }
        [DataMember] public String land { get; set; }
        [DataMember] public String landkod { get; set; }
        [DataMember] public String telefon { get; set; }
        [DataMember] public String telefon2 { get; set; }
        [DataMember] public String mobilnr { get; set; }
        [DataMember] public String fax { get; set; }
        [DataMember] public String epost { get; set; }
        [DataMember] public String levnamn { get; set; }
        [DataMember] public String levadress { get; set; }
        [DataMember] public String levadress2 { get; set; }
        [DataMember] public String levpostnr { get; set; }
        [DataMember] public String levort { get; set; }
        [DataMember] public String levland { get; set; }
        [DataMember] public String levlandkod { get; set; }
        [DataMember] public String levsatt { get; set; }
        [DataMember] public String kontaktperson { get; set; }
        [DataMember] public String sortbegr { get; set; }
        [DataMember] public String prislista { get; set; }
        /// <summary>
        /// A plain Double here as in the search item, so a fetched customer always carries some
        /// number for the limit.
        /// </summary>
        [DataMember] public Double kreditlimit { get; set; }
        [DataMember] public String saeljare_kod { get; set; }
        [DataMember] public String valuta { get; set; }
        [DataMember] public String erelektronisk_referenskod { get; set; }
    }

    [DataContract]
    public class GetCustomersRequest : GenericRequest
    {
        /// <summary>
        /// Each element is a full GetCustomerRequest, so it carries its own AccessKey as well as
        /// the batch's AccessKey.
        /// </summary>
        [DataMember] public List<GetCustomerRequest> Items { get; set; }
    }

    [DataContract]
    public class GetCustomersResponse : GenericResponse
    {
        public GetCustomersResponse()
        {
            // Empty when built in code; on deserialization this constructor is not run, so a
            // missing Items stays null.
            Items = new List<GetCustomerResponse>();
        }

        [DataMember] public List<GetCustomerResponse> Items { get; set; }
    }

    [DataContract]
    public class CreateCustomerRequest : GenericRequest
    {
        /// <summary>
        /// The number the customer ends up with comes back in CreateCustomerResponse.CustomerNr, a
        /// separate field from this Nr.
        /// </summary>
        [DataMember] public String Nr { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String OrgNr { get; set; }
        [DataMember] public String Telephone { get; set; }
        [DataMember] public String Telephone2 { get; set; }
        [DataMember] public String MobileTelephone { get; set; }
        [DataMember] public String EmailAddress { get; set; }
        [DataMember] public String Fax { get; set; }
        [DataMember] public String Address { get; set; }
        [DataMember] public String Address2 { get; set; }
        [DataMember] public String ZipCode { get; set; }
        [DataMember] public String City { get; set; }
        [DataMember] public String CountryCode { get; set; }
        [DataMember] public String Country { get; set; }
        [DataMember] public String DeliveryName { get; set; }
        [DataMember] public String DeliveryAddress { get; set; }
        [DataMember] public String DeliveryAddress2 { get; set; }
        [DataMember] public String DeliveryZipCode { get; set; }
        [DataMember] public String DeliveryCity { get; set; }
        [DataMember] public String DeliveryCountryCode { get; set; }
        [DataMember] public String DeliveryCountry { get; set; }
        /// <summary>
        /// Unlike UpdateCustomerRequest, this request has no ShortName, SortOrder, Pricelist, terms
        /// or CreditLimit, so those cannot be set at creation through this contract.
        /// </summary>
        [DataMember] public String Referens { get; set; }
        [DataMember] public String ElectronicReference { get; set; }
    }

    [DataContract]
    public class CreateCustomerResponse : GenericResponse
    {
        [DataMember] public String CustomerNr { get; set; }
    }

    /// <summary>
    /// Only the fields that carry a value are written to the customer.
    /// </summary>
    [DataContract]
    public class UpdateCustomerRequest : GenericRequest
    {
        /// <summary>
        /// Every member here is a String or a nullable Double, so each one can be absent; that is
        /// what lets the rule in the summary tell a field not sent from a field sent with a value.
        /// </summary>
        [DataMember] public String Nr { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String ShortName { get; set; }
        [DataMember] public String OrganisationNo { get; set; }
        [DataMember] public String SortOrder { get; set; }
        [DataMember] public String Telephone { get; set; }
        [DataMember] public String Telephone2 { get; set; }
        [DataMember] public String MobileTelephone { get; set; }
        [DataMember] public String EmailAddress { get; set; }
        [DataMember] public String Fax { get; set; }
        [DataMember] public String Address { get; set; }
        [DataMember] public String Address2 { get; set; }
        [DataMember] public String ZipCode { get; set; }
        [DataMember] public String City { get; set; }
        [DataMember] public String CountryCode { get; set; }
        [DataMember] public String Country { get; set; }
        [DataMember] public String DeliveryName { get; set; }
        [DataMember] public String DeliveryAddress { get; set; }
        [DataMember] public String DeliveryAddress2 { get; set; }
        [DataMember] public String DeliveryZipCode { get; set; }
        [DataMember] public String DeliveryCity { get; set; }
        [DataMember] public String DeliveryCountryCode { get; set; }
        [DataMember] public String DeliveryCountry { get; set; }
        [DataMember] public String Electronic_Reference { get; set; }
        [DataMember] public String Pricelist { get; set; }
        [DataMember] public String ProfitCentre { get; set; }
        [DataMember] public String Project { get; set; }
        [DataMember] public String Seller { get; set; }
        [DataMember] public String Currency { get; set; }
        [DataMember] public String Dispatcher { get; set; }
        /// <summary>
        /// Double? so that leaving it out sends null; a plain Double would send 0, which could not
        /// be told apart from a real limit of 0.
        /// </summary>
        [DataMember] public Double? CreditLimit { get; set; }
        [DataMember] public String Remark1 { get; set; }
        [DataMember] public String TermsOfPayment { get; set; }
        [DataMember] public String TermsOfDelivery { get; set; }
        [DataMember] public String WayOfDelivery { get; set; }
    }

    [DataContract]
    public class UpdateCustomerResponse : GenericResponse
    {
        [DataMember] public String CustomerNo { get; set; }
        /// <summary>
        /// Message sits next to the inherited ErrorMessage and State, so it can carry text even
        /// when State reports success.
        /// </summary>
        [DataMember] public String Message { get; set; }
    }

    [DataContract]
    public class GetCustomerAddressRequest : GenericRequest
    {
        [DataMember] public String Nr { get; set; }
    }

    [DataContract]
    public class GetCustomerAddressResponse : GenericResponse
    {
        /// <summary>
        /// No constructor creates this list, so it is null until the server fills it.
        /// </summary>
        [DataMember] public List<GetCustomerAddressResponseItem> Items { get; set; }
    }

    [DataContract]
    public class GetCustomerAddressResponseItem
    {
        /// <summary>
        /// Each address row names its CustomerNo, so a row keeps its owner when it is taken out of
        /// the list.
        /// </summary>
        [DataMember] public String CustomerNo { get; set; }
        [DataMember] public String Address1 { get; set; }
        [DataMember] public String Address2 { get; set; }
        [DataMember] public String Zip { get; set; }
        [DataMember] public String City { get; set; }
        [DataMember] public String CountryCode { get; set; }
        [DataMember] public String CountryPlain { get; set; }
        [DataMember] public String VisitingAddress { get; set; }
        [DataMember] public String Phone1 { get; set; }
        [DataMember] public String Phone2 { get; set; }
        [DataMember] public String Phone3 { get; set; }
        [DataMember] public String Fax { get; set; }
        [DataMember] public String Eanloc { get; set; }
    }

    [DataContract]
    public class GetCustomerHistoryRequest : GenericRequest
    {
        [DataMember] public String CustomerNr { get; set; }
    }

    [DataContract]
    public class GetCustomerHistoryResponse : GenericResponse
    {
        /// <summary>
        /// Not initialized here, so callers see null rather than an empty list when nothing was
        /// filled.
        /// </summary>
        [DataMember] public List<GetCustomerHistoryResponseItem> Items { get; set; }
    }

    /// <summary>
    /// One order row the customer has had.
    /// </summary>
    [DataContract]
    public class GetCustomerHistoryResponseItem
    {
        [DataMember] public Int64 DocumentNo { get; set; }
        [DataMember] public String DocumentType { get; set; }
        /// <summary>
        /// OrderDate, DeliveryDate, RowDate and TimeStamp are non-nullable DateTime, so a row
        /// without such a date still carries a value, DateTime.MinValue if left unset.
        /// </summary>
        [DataMember] public DateTime OrderDate { get; set; }
        [DataMember] public DateTime DeliveryDate { get; set; }
        [DataMember] public String ArticleNo { get; set; }
        /// <summary>
        /// Delivered, Ordered and Price are Decimal, unlike the Double Quantity in
        /// GetArticleBookingResponseItem.
        /// </summary>
        [DataMember] public Decimal Delivered { get; set; }
        [DataMember] public Decimal Ordered { get; set; }
        [DataMember] public Decimal Price { get; set; }
        [DataMember] public Int32 RowNo { get; set; }
        [DataMember] public DateTime RowDate { get; set; }
        [DataMember] public String Unit { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
    }
}
