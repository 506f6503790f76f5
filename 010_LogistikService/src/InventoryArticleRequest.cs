/*
 * Carries an article number and a counted quantity for an inventory of that article.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class InventoryArticleRequest: GenericRequest {
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public double Quantity {
            get;
            set;
        }
    }
}
