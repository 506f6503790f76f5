/*
 * Asks for one picklist, identified by the order number it carries.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class GetSinglePicklistRequest: GenericRequest {
        [DataMember]
        public Int64 OrderNo {
            get;
            set;
        }
 
    }
}
