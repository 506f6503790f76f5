/*
 * Assigns a dispatcher, given by its code, to one order, given by its 64-bit order number.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SetDispatcherForOrderRequest: GenericRequest {
        [DataMember]
        public Int64 OrderNo {
            get;
            set;
        }
        [DataMember]
        public string DispatcherCode {
            get;
            set;
        }
    }
}
