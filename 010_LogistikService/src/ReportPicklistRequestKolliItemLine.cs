/*
 * One article line inside a KolliData entry, with its row number, batch, serial and a nullable
 * quantity.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportPicklistRequestKolliItemLine {
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public string BatchNo {
            get;
            set;
        }
        [DataMember]
        public string Name {
            get;
            set;
        }
        [DataMember]
        public double? Quantity {
            get;
            set;
        }
        [DataMember]
        public string Serial {
            get;
            set;
        }
        [DataMember]
        public int RowNo {
            get;
            set;
        }
        /// <summary>
        /// A string, like BestBefore in the owning entry. IsRequired false lets it be absent, and
        /// it then reads null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string DueDate {
            get;
            set;
        }
    }
}
