/*
 * Stores a signature for one document, carrying the document number and the raw signature bytes as
 * a byte array.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class StoreSignatureRequest: GenericRequest {
        [DataMember]
        public Int64 DocumentNo {
            get;
            set;
        }
        [DataMember]
        public Byte[] Data {
            get;
            set;
        }
    }
}
