/*
 * Reports one picklist row on its own, with the same fields as one Items entry of a full picklist
 * report: order, mode, article, quantity, row number, batch, serial and best-before date.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportPicklistRowRequest: GenericRequest {
        [DataMember]
        public Int64 OrderNo {
            get;
            set;
        }
        [DataMember]
        public int Mode {
            get;
            set;
        }
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public double Quantity {
            get;
            set;
        }
        [DataMember]
        public int RowNo {
            get;
            set;
        }
        [DataMember]
        public string BatchNo {
            get;
            set;
        }
        [DataMember]
        public string SerialNo {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a row without a best-before date sends null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? BestBefore {
            get;
            set;
        }
    }
}
