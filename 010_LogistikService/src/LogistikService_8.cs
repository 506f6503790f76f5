/*
 * Contracts for fetching a signature by document number. The response carries it as raw bytes in
 * Data, which stays null until set.
 */
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetSignatureRequest : GenericRequest
    {
        [DataMember()]
        public long DocumentNo { get; set; }
    }

    [DataContract()]
    public class GetSignatureResponse : GenericResponse
    {
        [DataMember()]
        public byte[] Data { get; set; }
    }
}
