/*
 * Reports delivered quantities back for one order and customer, row by row, with an optional
 * printer name.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportBackDeliveryRequest: GenericRequest {
        [DataMember]
        public Int64 OrderNo {
            get;
            set;
        }
        [DataMember]
        public string CustomerNo {
            get;
            set;
        }

        [DataMember]
        public ReportBackDeliveryRequestItem[] Items {
            get;
            set;
        }

        /// <summary>
        /// IsRequired false lets a message omit this member, and it then stays null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string PrinterName {
            get;
            set;
        }

    }
}
