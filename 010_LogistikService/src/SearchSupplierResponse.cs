/*
 * Returns the suppliers found by a search, each with a number, a name and an address.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SearchSupplierResponse: GenericSearchResponse {
        public SearchSupplierResponse()
            : base() {
            Items = new List<SearchSupplierResponseItem>();
        }

        /// <summary>
        /// Unlike the article and booking search replies, Items has a public setter, so callers may
        /// replace the list, including with null.
        /// </summary>
        [DataMember]
        public List<SearchSupplierResponseItem> Items {
            get;
            set;
        }
    }
    [DataContract]
    public class SearchSupplierResponseItem {
        /// <summary>
        /// Starts each item with an empty address so its fields can be set directly.
        /// </summary>
        public SearchSupplierResponseItem(): base() {
            Address = new GenericAddress();
        }
        [DataMember]
        public GenericAddress Address {
            get;
            set;
        }
        [DataMember]
        public string SupplierName {
            get;
            set;
        }
        [DataMember]
        public string SupplierNo {
            get;
            set;
        }
    }
}
