/*
 * Declares the wire contracts for orders: create or update, search, fetch head and rows, and list
 * an order's packages. Requests inherit AccessKey and responses inherit State and ErrorMessage
 * from the generic base types, and only [DataMember] properties are serialized, under their
 * property names. CreateOrderRequest and its rows use English names and mostly nullable row
 * values, so a row can leave a field unset. GetOrderResponse returns OrderHead and OrderRow with
 * Swedish names and plain values. TaxReduction is used in both directions, as
 * CreateOrderRequest.TaxReduction and OrderHead.sktrbtpersoner, so a change to it alters both
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OO4Service
{
    /// <summary>
    /// Used both to create an order and, with DocumentNumber set, to update it.
    /// </summary>
    [DataContract]
    public class CreateOrderRequest : GenericRequest
    {
        /// <summary>
        /// Int64 and not nullable, so a request that leaves it out sends 0.
        /// </summary>
        [DataMember] public Int64 DocumentNumber { get; set; }
        [DataMember] public String CustomerNr { get; set; }
        [DataMember] public String EmailAddress { get; set; }
        [DataMember] public String YourReferens { get; set; }
        [DataMember] public String YourOrderNr { get; set; }
        [DataMember] public String YourElectronicReference { get; set; }
        [DataMember] public String OurReferens { get; set; }
        [DataMember] public String Seller { get; set; }
        /// <summary>
        /// A plain DateTime and so never null; an omitted value arrives as DateTime.MinValue,
        /// unlike the nullable DeliveryDate on each row.
        /// </summary>
        [DataMember] public DateTime DeliveryDate { get; set; }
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
        [DataMember] public String DeliveryWay { get; set; }
        [DataMember] public String WayOfDelivery { get; set; }
        [DataMember] public String Dispatcher { get; set; }
        [DataMember] public String PaymentTerms { get; set; }
        [DataMember] public String ProfitCentre { get; set; }
        [DataMember] public String Project { get; set; }
        [DataMember] public String LocalRemark { get; set; }
        /// <summary>
        /// Nothing here initializes the array, so a request sent without rows carries null, not an
        /// empty array.
        /// </summary>
        [DataMember] public CreateOrderRequestRows[] Rows { get; set; }
        [DataMember] public TaxReduction TaxReduction { get; set; }
        /// <summary>
        /// Stored as the order's signature when it is a stream.
        /// </summary>
        [DataMember] public Object Signature { get; set; }
        /// <summary>
        /// These flags are plain Booleans, so any flag a client leaves out arrives as false rather
        /// than as "not sent".
        /// </summary>
        [DataMember] public Boolean OrderAck { get; set; }
        [DataMember] public Boolean Picklist { get; set; }
        [DataMember] public Boolean DeliveryNote { get; set; }
        [DataMember] public Boolean ExtraDocument { get; set; }
        [DataMember] public Boolean Delivered { get; set; }
        [DataMember] public Boolean Cancelled { get; set; }
        [DataMember] public Boolean Not_Done { get; set; }
    }

    /// <summary>
    /// RowNo is the existing row number on update; 0 or null is a new row.
    /// </summary>
    [DataContract]
    public class CreateOrderRequestRows
    {
        /// <summary>
        /// Every member of a row is nullable or a reference, so each one can be left out and arrive
        /// as null instead of 0 or false.
        /// </summary>
        [DataMember] public Int32? RowNo { get; set; }
        [DataMember] public String ArticleNr { get; set; }
        [DataMember] public String Text { get; set; }
        [DataMember] public String ExtraTexts { get; set; }
        [DataMember] public Decimal? QtyOrdered { get; set; }
        [DataMember] public Decimal? QtyDelivered { get; set; }
        [DataMember] public DateTime? DeliveryDate { get; set; }
        [DataMember] public Boolean? NoBackOrder { get; set; }
        /// <summary>
        /// A null Price object leaves all three of its values unset at once.
        /// </summary>
        [DataMember] public CreateOrderRequestRowsPrice Price { get; set; }
    }

    /// <summary>
    /// A null Price takes the article's price; DiscountCurrency wins over DiscountPercent.
    /// </summary>
    [DataContract]
    public class CreateOrderRequestRowsPrice
    {
        [DataMember] public Decimal? Price { get; set; }
        [DataMember] public Decimal? DiscountCurrency { get; set; }
        [DataMember] public Decimal? DiscountPercent { get; set; }
    }

    /// <summary>
    /// Tax reduction (ROT/RUT) of an order and the persons it is shared among.
    /// </summary>
    [DataContract]
    public class TaxReduction
    {
        /// <summary>
        /// Ignore and IsROT are plain Booleans, so both are false when omitted.
        /// </summary>
        [DataMember] public Boolean Ignore { get; set; }
        [DataMember] public Boolean IsROT { get; set; }
        [DataMember] public String FastighetsBeteckning { get; set; }
        [DataMember] public String BostadsrattsOrgNo { get; set; }
        /// <summary>
        /// Each entry is a TaxReductionItem with Text and OrganisationNo; the array is null when
        /// none are sent.
        /// </summary>
        [DataMember] public TaxReductionItem[] Items { get; set; }
    }

    [DataContract]
    public class TaxReductionItem
    {
        [DataMember] public String Text { get; set; }
        [DataMember] public String OrganisationNo { get; set; }
    }

    [DataContract]
    public class CreateOrderResponse : GenericResponse
    {
        /// <summary>
        /// Int64 like DocumentNumber and GetOrderRequest.OrderNr, so the returned number can be
        /// passed back unchanged.
        /// </summary>
        [DataMember] public Int64 Nr { get; set; }
    }

    [DataContract]
    public class SearchOrderRequest : GenericRequest
    {
        /// <summary>
        /// Together with SearchValue this selects the search; an omitted value becomes the enum's
        /// zero value.
        /// </summary>
        [DataMember] public SearchOrderFields SearchField { get; set; }
        [DataMember] public String SearchValue { get; set; }
        /// <summary>
        /// May be null when the client sends no extra criteria; nothing here creates it.
        /// </summary>
        [DataMember] public SearchOrderRequestSearchData SearchData { get; set; }
        /// <summary>
        /// The user's id as text; -1 or not a number means no order filter.
        /// </summary>
        [DataMember] public String UserId { get; set; }
    }

    /// <summary>
    /// Invoiced and delivered orders are left out unless asked for.
    /// </summary>
    [DataContract]
    public class SearchOrderRequestSearchData
    {
        /// <summary>
        /// Nullable, so each flag has three states: null when not sent, or an explicit true or
        /// false.
        /// </summary>
        [DataMember] public Boolean? fakturerad { get; set; }
        [DataMember] public Boolean? levererad { get; set; }
    }

    [DataContract]
    public class SearchOrderResponse : GenericResponse
    {
        /// <summary>
        /// Neither Items nor SearchResult is created in a constructor, so both are null until
        /// filled.
        /// </summary>
        [DataMember] public List<SearchOrderResponseItems> Items { get; set; }
        [DataMember] public SearchResult SearchResult { get; set; }
    }

    [DataContract]
    public class SearchOrderResponseItems
    {
        /// <summary>
        /// Ordernr is Int32 here while GetOrderRequest.OrderNr is Int64, so a number taken from a
        /// search result fits a fetch without loss.
        /// </summary>
        [DataMember] public Int32 Ordernr { get; set; }
        [DataMember] public String Kundnr { get; set; }
        [DataMember] public String Kundnamn { get; set; }
        [DataMember] public String Orgnr { get; set; }
        [DataMember] public DateTime Orderdatum { get; set; }
        [DataMember] public DateTime LevDatum { get; set; }
        [DataMember] public String Levadr { get; set; }
        [DataMember] public String Saljare { get; set; }
        [DataMember] public String Varref { get; set; }
        /// <summary>
        /// Fakturanr is a String here but an Int32 in OrderHead.
        /// </summary>
        [DataMember] public String Fakturanr { get; set; }
        [DataMember] public Boolean Levererad { get; set; }
        [DataMember] public Boolean Ej_klar { get; set; }
    }

    [DataContract]
    public class GetOrderRequest : GenericRequest
    {
        [DataMember] public Int64 OrderNr { get; set; }
    }

    [DataContract]
    public class GetOrderResponse : GenericResponse
    {
        /// <summary>
        /// Neither member is initialized here, so a failed or empty fetch can leave OrderHead and
        /// OrderRows null.
        /// </summary>
        [DataMember] public OrderHead OrderHead { get; set; }
        [DataMember] public OrderRow[] OrderRows { get; set; }
    }

    /// <summary>
    /// An order's head with Swedish names as the client knows them.
    /// </summary>
    [DataContract]
    public class OrderHead
    {
        /// <summary>
        /// ordernr is Int64 while offertnr, fakturanr, restordernr and ursrprorder are Int32.
        /// </summary>
        [DataMember] public Int64 ordernr { get; set; }
        [DataMember] public String kundnr { get; set; }
        [DataMember] public String adress { get; set; }
        [DataMember] public String adress2 { get; set; }
        [DataMember] public String postnr { get; set; }
        [DataMember] public String ort { get; set; }
        [DataMember] public String land { get; set; }
        [DataMember] public String landkod { get; set; }
        [DataMember] public String levnamn { get; set; }
        [DataMember] public String levadress { get; set; }
        [DataMember] public String levadress2 { get; set; }
        [DataMember] public String levpostnr { get; set; }
        [DataMember] public String levort { get; set; }
        [DataMember] public String levland { get; set; }
        [DataMember] public String levlandkod { get; set; }
        [DataMember] public String resultatenhet { get; set; }
        [DataMember] public String projekt { get; set; }
        [DataMember] public String levsatt { get; set; }
        [DataMember] public String leveransvillkor { get; set; }
        [DataMember] public String leveranssatt { get; set; }
        [DataMember] public String betalvillkor { get; set; }
        [DataMember] public String valuta { get; set; }
        [DataMember] public String saljare_kod { get; set; }
        [DataMember] public String saljare { get; set; }
        [DataMember] public String varref { get; set; }
        [DataMember] public String erref { get; set; }
        [DataMember] public String ertordernr { get; set; }
        [DataMember] public String erelektronisk_referenskod { get; set; }
        [DataMember] public String speditor { get; set; }
        [DataMember] public String anteckning { get; set; }
        [DataMember] public DateTime levdatum { get; set; }
        [DataMember] public Boolean ej_klar { get; set; }
        [DataMember] public Boolean levererad { get; set; }
        [DataMember] public Boolean makulerad { get; set; }
        [DataMember] public Boolean ordererkannande { get; set; }
        [DataMember] public Boolean plocklista { get; set; }
        [DataMember] public Boolean foljesedel { get; set; }
        [DataMember] public Boolean extradokument { get; set; }
        [DataMember] public Boolean fakturerad { get; set; }
        [DataMember] public Int32 offertnr { get; set; }
        [DataMember] public Int32 fakturanr { get; set; }
        [DataMember] public Int32 restordernr { get; set; }
        [DataMember] public Int32 ursrprorder { get; set; }
        /// <summary>
        /// skatterabatt is a separate Boolean beside sktrbtpersoner, which reuses the TaxReduction
        /// type of CreateOrderRequest, so the two are read independently.
        /// </summary>
        [DataMember] public Boolean skatterabatt { get; set; }
        [DataMember] public TaxReduction sktrbtpersoner { get; set; }
    }

    /// <summary>
    /// A text row (textrad) carries only text, row number and date.
    /// </summary>
    [DataContract]
    public class OrderRow
    {
        /// <summary>
        /// A plain Int32, so it is 0 when unset, whereas CreateOrderRequestRows.RowNo is Int32? and
        /// can be null.
        /// </summary>
        [DataMember] public Int32 befintligtradnr { get; set; }
        [DataMember] public Boolean textrad { get; set; }
        [DataMember] public String artnr { get; set; }
        [DataMember] public String text { get; set; }
        [DataMember] public Double antal { get; set; }
        [DataMember] public Double levantal { get; set; }
        [DataMember] public DateTime levdag { get; set; }
        /// <summary>
        /// pris and rabatt are Double here but Decimal in CreateOrderRequestRowsPrice, so a round
        /// trip converts between the two types.
        /// </summary>
        [DataMember] public Double pris { get; set; }
        [DataMember] public Double rabatt { get; set; }
        [DataMember] public RabattTyp rabatttyp { get; set; }
        [DataMember] public Boolean restnotera_ej { get; set; }
        [DataMember] public Boolean arbetskostnad { get; set; }
    }

    [DataContract]
    public class GetPackageForOrderRequest : GenericRequest
    {
        /// <summary>
        /// Ordernr is a String here, while GetOrderRequest takes an Int64.
        /// </summary>
        [DataMember] public String Ordernr { get; set; }
    }

    [DataContract]
    public class GetPackagesForOrderResponse : GenericResponse
    {
        public GetPackagesForOrderResponse()
        {
            // Empty when built in code; data-contract deserialization skips this constructor, so a
            // message without Packages gives a null list.
            Packages = new List<GetPackageResponseItem>();
        }

        [DataMember] public List<GetPackageResponseItem> Packages { get; set; }
    }

    /// <summary>
    /// One package (kolli) of an order.
    /// </summary>
    [DataContract]
    public class GetPackageResponseItem
    {
        [DataMember] public String OrderNo { get; set; }
        [DataMember] public String KolliNr { get; set; }
        [DataMember] public String PackageType { get; set; }
        [DataMember] public String PackageIdentity_SSCC { get; set; }
        [DataMember] public String BatchNumber { get; set; }
        /// <summary>
        /// A plain DateTime, so a package without a date still carries DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime BestBefore { get; set; }
        [DataMember] public Decimal BruttoWeight { get; set; }
        [DataMember] public Decimal BruttoVolume { get; set; }
        [DataMember] public Decimal NettoWeight { get; set; }
        [DataMember] public Decimal NettoVolume { get; set; }
        [DataMember] public Decimal NrOfPackages { get; set; }
        /// <summary>
        /// Not created in any constructor, so it is null until the server adds rows.
        /// </summary>
        [DataMember] public List<GetPackageRowResponse> PackageRows { get; set; }
    }

    [DataContract]
    public class GetPackageRowResponse
    {
        [DataMember] public String OrderNr { get; set; }
        /// <summary>
        /// Order_Row_Nr is an Int32 like OrderRow.befintligtradnr, while OrderNr is a String like
        /// the package's OrderNo.
        /// </summary>
        [DataMember] public Int32 Order_Row_Nr { get; set; }
        [DataMember] public String ArticleNr { get; set; }
        [DataMember] public String ArticleName { get; set; }
        [DataMember] public Decimal Quantity { get; set; }
    }
}
