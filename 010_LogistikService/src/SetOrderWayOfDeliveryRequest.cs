/*
 * Sets the way of delivery for one order, naming it by the same kind of code the ways-of-delivery
 * reply lists.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SetOrderWayOfDeliveryRequest: GenericRequest {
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
    }
}
