/*
 * Returns one picklist for an order as data contracts. The reply holds customer and order
 * identifiers, invoice and delivery addresses, delivery settings, header and footer text lines,
 * and an array of item rows. Each item row carries article, quantity, price and remark data, or
 * only text when it is flagged as a text row. Only members marked DataMember travel over the wire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService {

    [DataContract]
    public class GetSinglePicklistResponse: GenericResponse {
        /// <summary>
        /// Fills both addresses and the header and footer lists, so code building the reply can
        /// write into them without null checks. Items is left null until it is assigned.
        /// DataContractSerializer does not run constructors when it reads a message, so on the
        /// receiving side these members hold only what the message contained.
        /// </summary>
        public GetSinglePicklistResponse()
            : base() {
            //Alltid en faktura- och leveransadress finns.
            InvoiceAddress = new GenericAddress();
            DeliveryAddress = new GenericAddress();
            Header = new List<string>();
            Footer = new List<string>();
        }

        [DataMember]
        public GenericAddress InvoiceAddress {
            get;
            set;
        }
        [DataMember]
        public GenericAddress DeliveryAddress {
            get;
            set;
        }
        [DataMember]
        public Int32 Rating {
            get;
            set;
        }
        [DataMember]
        public string Dispatcher {
            get;
            set;
        }
        [DataMember]
        public string YourReference {
            get;
            set;
        }
        [DataMember]
        public string YourOrderNo {
            get;
            set;
        }
        [DataMember]
        public string FaxNo {
            get;
            set;
        }
        [DataMember]
        public string CustomerNo {
            get;
            set;
        }
        [DataMember]
        public DateTime DeliveryDate {
            get;
            set;
        }
        [DataMember]
        public string CustomerName {
            get;
            set;
        }
        [DataMember]
        public double Total {
            get;
            set;
        }
        [DataMember]
        public Int64 OrderNo {
            get;
            set;
        }
        [DataMember]
        public string WayOfDeliveryCode {
            get;
            set;
        }
        [DataMember]
        public string Email {
            get;
            set;
        }
        [DataMember]
        public List<string> Header {
            get;
            set;
        }
        [DataMember]
        public List<string> Footer {
            get;
            set;
        }
        /// <summary>
        /// An array rather than a list, so it must be assigned whole, and nothing in this class
        /// creates it.
        /// </summary>
        [DataMember]
        public GetSinglePicklistResponseItem[] Items {
            get;
            set;
        }
        [DataMember]
        public DateTime OrderDate {
            get;
            set;
        }
    }

    [DataContract]
    public class GetSinglePicklistResponseItem {
        [DataMember]
        public string Remark1 {
            get;
            set;
        }
        [DataMember]
        public string Remark2 {
            get;
            set;
        }
        [DataMember]
        public double Quantity {
            get;
            set;
        }
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public int RowNo {
            get;
            set;
        }
        [DataMember]
        public bool OwnPrice {
            get;
            set;
        }
        [DataMember]
        public string UnitCode {
            get;
            set;
        }
        [DataMember]
        public int ConnectedRowNo {
            get;
            set;
        }
        [DataMember]
        public string StockPlace {
            get;
            set;
        } //Lagerplats
        /// <summary>
        /// Per-row delivery date, separate from the order-level DeliveryDate above. Both are
        /// non-nullable and read DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime DeliveryDate {
            get;
            set;
        } //Leveransdatum.
        /// <summary>
        /// Price, discount and the two decimal quantities are nullable, so a row can leave a value
        /// out, which a plain 0 could not express. Null is also what they read when unset, while
        /// Quantity above is a plain double that reads 0.
        /// </summary>
        [DataMember]
        public double? PriceEach {
            get;
            set;
        }
        [DataMember]
        public decimal? QuantityDelivered {
            get;
            set;
        }
        [DataMember]
        public decimal? QuantityOrdered {
            get;
            set;
        }
        [DataMember]
        public double? Discount
        {
            get;
            set;
        }
        [DataMember]
        public string Barcode
        {
            get;
            set;
        }
        [DataMember]
        public string Text
        {
            get;
            set;
        }
        [DataMember]
        public string ConnectedTextLines
        {
            get;
            set;
        }
        [DataMember]
        public bool IsTextRow
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a row can carry no weight or volume, which is distinct from zero.
        /// </summary>
        [DataMember]
        public decimal? ArticleWeight { //Published for generic response
            get;
            set;
        }

        [DataMember]
        public decimal? ArticleVolume { //Published for generic response
            get;
            set;
        }

        /// <summary>
        /// A plain int rather than an enum. The ArticleRowTypeTypes constants name its values, and
        /// an unset field reads 0, which is the plain article value.
        /// </summary>
        [DataMember]
        public int RowType { //Published for generic response
            get;
            set;
        }
        [DataMember]
        public string ArticleName {
            get;
            set;
        }
        [DataMember]
        public string ArticleName2 {
            get;
            set;
        }
    }

}
