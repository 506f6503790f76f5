/*
 * Returns the articles found by a search as a list of items. Each item gives identity and names,
 * order limits, stock quantities, calculated cost parts, stock place and barcode. The constructor
 * creates the list and its setter is private, so server code adds items to it rather than
 * assigning a new list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SearchArticleResponse: GenericSearchResponse {
        /// <summary>
        /// DataContractSerializer does not run this constructor when reading a message. It fills
        /// Items from the message through the private setter instead.
        /// </summary>
        public SearchArticleResponse()
            : base() {
            Items = new List<SearchArticleResponseItem>();
        }

        [DataMember]
        public List<SearchArticleResponseItem> Items {
            get;
            private set;
        }



    }
    [DataContract]
    public class SearchArticleResponseItem {
        [DataMember]
        public string Remark1 {
            get;
            set;
        }
        [DataMember]
        public string Remark2 {
            get;
            set;
        }
        [DataMember]
        public string ArticleNo {
            get;
            set;
        }
        [DataMember]
        public string ArticleName {
            get;
            set;
        }
        [DataMember]
        public string ArticleName2 {
            get;
            set;
        }
        /// <summary>
        /// Order limits and stock figures are plain doubles, so a value that was never set cannot
        /// be told apart from 0.
        /// </summary>
        [DataMember]
        public double MinOrder {
            get;
            set;
        }
        [DataMember]
        public double OrderPoint {
            get;
            set;
        }
        [DataMember]
        public double Disposable {
            get;
            set;
        }
        [DataMember]
        public double MaxOrder {
            get;
            set;
        }
        [DataMember]
        public string UnitCode {
            get;
            set;
        }
        [DataMember]
        public string MainSupplierNo {
            get;
            set;
        }
        [DataMember]
        public double QuantityInStock {
            get;
            set;
        }
        [DataMember]
        public double QuantityInventoried {
            get;
            set;
        }
        /// <summary>
        /// Three calculated cost parts follow, each sent as a separate double, and nothing in this
        /// class combines them.
        /// </summary>
        [DataMember]
        public double CalculatedCargo {
            get;
            set;
        }
        [DataMember]
        public double CalculatedPurchasePrice {
            get;
            set;
        }
        [DataMember]
        public double CalculatedOther {
            get;
            set;
        }
        [DataMember]
        public string StockPlace {
            get;
            set;
        }
        /// <summary>
        /// A plain bool, so an item the server leaves unset goes out as false.
        /// </summary>
        [DataMember]
        public bool IsStockGoods {
            get;
            set;
        }

        [DataMember]
        public double QuantityOrdered {
            get;
            set;
        }
        [DataMember]
        public double LastPurchasePrice {
            get;
            set;
        }
        [DataMember]
        public string Barcode {
            get;
            set;
        }
    }
}
