/*
 * Returns the bookings found by a search. Each item is one booking with its number and date,
 * supplier and references, invoice and delivery addresses, and a list of rows. A row holds the
 * article, ordered and expected quantities, unit, supplier data and delivery date, or just text
 * when it is flagged as a text row. Constructors create the lists and addresses so server code can
 * fill them in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SearchBookingResponse: GenericSearchResponse {
        /// <summary>
        /// Items has a private setter and only this constructor assigns it on the server side. When
        /// reading a message, DataContractSerializer skips constructors and sets Items itself.
        /// </summary>
        public SearchBookingResponse()
            : base() {
            Items = new List<SearchBookingResponseItem>();
        }
        [DataMember]
        public List<SearchBookingResponseItem> Items {
            get;
            private set;
        }

    }

    [DataContract]
    public class SearchBookingResponseItem {
        /// <summary>
        /// Rows has a private setter and both addresses start empty, so rows are added to the
        /// existing list and address fields are set directly.
        /// </summary>
        public SearchBookingResponseItem() : base() {
            Rows = new List<SearchBookingResponseRowItem>();
            InvoiceAddress = new GenericAddress();
            DeliveryAddress = new GenericAddress();
        }

        [DataMember]
        public DateTime BookingDate {
            get;
            set;
        }
        [DataMember]
        public Int64 BookingNo {
            get;
            set;
        }
        [DataMember]
        public string YourRef {
            get;
            set;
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
        public List<SearchBookingResponseRowItem> Rows {
            get;
            private set;
        }
        [DataMember]
        public string ContractNo {
            get;
            set;
        }
        /// <summary>
        /// Booking-level delivery date. Each row carries its own as well, and both read
        /// DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime DeliveryDate {
            get;
            set;
        }
        [DataMember]
        public string SupplierName {
            get;
            set;
        }
        [DataMember]
        public string SupplierNo {
            get;
            set;
        }
        [DataMember]
        public string SupplierOrderNo {
            get;
            set;
        }
        [DataMember]
        public string OurReference {
            get;
            set;
        }

    }

    [DataContract]
    public class SearchBookingResponseRowItem {
        [DataMember]
        public string ArticleName2 { 
            get; 
            set; 
        }
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public double QuantityOrdered {
            get;
            set;
        }
        [DataMember]
        public string UnitCode {
            get;
            set;
        }
        [DataMember]
        public string Shortname {
            get;
            set;
        }
        [DataMember]
        public string SupplierArticleNo {
            get;
            set;
        }
        [DataMember]
        public DateTime DeliveryDate {
            get;
            set;
        }
        [DataMember]
        public string Supplier {
            get;
            set;
        }
        [DataMember]
        public int RowNo {
            get;
            set;
        }
        [DataMember]
        public string Barcode {
            get;
            set;
        }
        [DataMember]
        public string Text {
            get;
            set;
        }
        /// <summary>
        /// When true, the row carries Text, and its article and quantity fields are still
        /// serialized with their defaults.
        /// </summary>
        [DataMember]
        public bool IsTextRow {
            get;
            set;
        }
        [DataMember]
        public double QuantityExpected {
            get;
            set;
        }
    }
}
