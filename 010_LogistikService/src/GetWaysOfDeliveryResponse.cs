/*
 * Returns ways of delivery as pairs of code and name.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class GetWaysOfDeliveryResponse: GenericResponse {

        /// <summary>
        /// A public field rather than a property, and it is never initialized here, so it stays
        /// null until assigned.
        /// </summary>
        [DataMember]
        public GetWayOfDeliverysResponseItem[] Items;
    }

    [DataContract]
    public class GetWayOfDeliverysResponseItem {
        [DataMember]
        public string Code {
            get;
            set;
        }
        [DataMember]
        public string Name {
            get;
            set;
        }
    }
}
