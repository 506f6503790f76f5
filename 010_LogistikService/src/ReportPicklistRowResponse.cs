/*
 * Reply to a single row report, carrying one integer Number besides the base fields.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class ReportPicklistRowResponse: GenericResponse {
        [DataMember]
        public int Number {
            get;
            set;
        }

    }
}
