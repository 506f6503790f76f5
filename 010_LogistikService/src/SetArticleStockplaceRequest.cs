/*
 * Carries an article number, a barcode and a stock place for updating where an article is stored.
 * All three are plain strings with no checks here.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SetArticleStockplaceRequest: GenericRequest {
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public string Barcode {
            get;
            set;
        }
        [DataMember]
        public string Stockplace {
            get;
            set;
        }
    }
}
