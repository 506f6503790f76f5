/*
 * Sets a barcode for one article, giving the barcode string and a barcode type, both free strings
 * with no values defined here.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SetArticleBarcodeRequest: GenericRequest {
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
        public string BarcodeType {
            get;
            set;
        }
    }
}
