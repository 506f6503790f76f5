/*
 * Carries one row of a single booking back to the caller: supplier and article identifiers, the
 * ordered, delivered and expected quantities, the unit, the delivery date, and names and a
 * barcode. A row can instead be a text row, and then Text holds its content.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class GetSingleBookingResponseRow {
        [DataMember]
        public int RowNo {
            get;
            set;
        } //Radnr. property.
        [DataMember]
        public string SupplierNo {
            get;
            set;
        }
        [DataMember]
        public string SupplierArticleNo {
            get;
            set;
        }
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        /// <summary>
        /// A text row is still serialized with all its members, so its quantity fields go out as
        /// their default of 0 unless they are set.
        /// </summary>
        [DataMember]
        public bool IsTextRow {
            get;
            set;
        } // Indikerar om raden är en textrad.
        [DataMember]
        public string Text {
            get;
            set;
        }
        [DataMember]
        public double QuantityOrdered {
            get;
            set;
        }
        [DataMember]
        public double QuantityDelivered {
            get;
            set;
        }
        [DataMember]
        public double QuantityExpected {
            get;
            set;
        }
        [DataMember]
        public string UnitCode {
            get;
            set;
        }
        /// <summary>
        /// DateTime is not nullable here, so a row whose date was never set goes out as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DeliveryDate {
            get;
            set;
        }
        [DataMember]
        public string BarCode {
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
        [DataMember]
        public string Shortname {
            get;
            set;
        }
    }
}
