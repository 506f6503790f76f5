/*
 * Reports a picklist for one document number. It carries KolliData entries, each with its own
 * lines, and Items, one entry per reported row giving the order, mode, article, quantity, row
 * number, and batch, serial and best-before data. A nullable send date and a printer name go with
 * it.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportPicklistRequest: GenericRequest {
        
        [DataMember]
        public ReportPicklistRequestKolliItem[] KolliData { 
            get; 
            set; 
        }
        [DataMember]
        public long DocumentNo { 
            get; 
            set; 
        }
        [DataMember]
        public string Printername { 
            get; 
            set; 
        }
        /// <summary>
        /// Nullable, so a message may leave the send date out, while DocumentNo, a plain long,
        /// reads 0 when unset.
        /// </summary>
        [DataMember]
        public DateTime? SendDate { 
            get; 
            set; 
        }


        [DataMember]
        public ReportPicklistItem[] Items {
            get;
            set;
        }

    }
    
    [DataContract]
    public class ReportPicklistItem {
        [DataMember]
        public Int64 OrderNo {
            get;
            set;
        }
        [DataMember]
        public int Mode {
            get;
            set;
        }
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
        [DataMember]
        public int RowNo {
            get;
            set;
        }
        [DataMember]
        public string BatchNo {
            get;
            set;
        }
        [DataMember]
        public string SerialNo {
            get;
            set;
        }
        /// <summary>
        /// A nullable DateTime here, but a string in the KolliData entries, so the two are read
        /// differently.
        /// </summary>
        [DataMember]
        public DateTime? BestBefore {
            get;
            set;
        }

    }
}
