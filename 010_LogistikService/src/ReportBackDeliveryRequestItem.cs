/*
 * One row of a delivery report: the row number, the article, and both the ordered and the
 * delivered quantity, so the two can be compared for each row.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportBackDeliveryRequestItem {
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
        public double QuantityDelivered {
            get;
            set;
        }
        [DataMember]
        public int RowNo {
            get;
            set;
        }
    }
}
