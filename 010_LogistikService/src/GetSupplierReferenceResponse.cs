/*
 * Returns a list of references, each a code and a name tied to a supplier number.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class GetSupplierReferenceResponse: GenericResponse {
        /// <summary>
        /// Items has a private setter, so this constructor is where server code gets its list.
        /// Callers add to that list instead of replacing it.
        /// </summary>
        public GetSupplierReferenceResponse()
            : base() {
            Items = new List<GetSupplierReferenceResponseItem>();
        }

        [DataMember]
        public List<GetSupplierReferenceResponseItem> Items {
            get;
            private set;
        }


    }
    [DataContract]
    public class GetSupplierReferenceResponseItem {
        
        [DataMember]
        public string SupplierNo {
            get;
            set;
        }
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
