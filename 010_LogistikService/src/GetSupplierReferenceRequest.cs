/*
 * Asks for the references kept for one supplier, given by its supplier number.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class GetSupplierReferenceRequest: GenericRequest {
        [DataMember]
        public string SupplierNo {
            get;
            set;
        }
        
    }
}
