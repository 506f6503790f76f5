/*
 * One entry of a picklist report's KolliData, holding its lines, a count, batch and best-before
 * data, and optional measures and identifiers. Weights, volumes and square meters are strings,
 * while height, width and length are nullable doubles.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportPicklistRequestKolliItem {
        [DataMember]
        public ReportPicklistRequestKolliItemLine[] Lines { 
            get; 
            set; 
        }
        [DataMember]
        public int Quantity { 
            get; 
            set; 
        }
        /// <summary>
        /// Best-before is a string here, not a DateTime, so no date format is checked when the
        /// message is read.
        /// </summary>
        [DataMember]
        public string BestBefore { 
            get; 
            set; 
        }
        [DataMember]
        public string BatchNo { 
            get; 
            set; 
        }
        /// <summary>
        /// IsRequired false on this member and each one below lets a message leave them out. An
        /// absent string or nullable double then reads null, and Number reads 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string GrossWeight {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public string GrossVolume {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public string SquareMeter {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public string Packagetext {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public string PackageCode {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public double? Height {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public double? Width {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public string Identity {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public double? Length {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string NetWeight {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string NetVolume {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public int Number {
            get;
            set;
        }


    }
}
