/*
 * Serializable request and response shapes for the authorize operation: credentials go in, and a
 * state code plus user details come back.
 */
using System.Runtime.Serialization;

namespace AuthService
{

    /// <summary>
    /// Under DataContract, only properties marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class AuthorizeRequest
    {
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string Password { get; set; }
    }

    [DataContract]
    public class AuthorizeResponse
    {
        [DataMember]
        public int State { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Ourref { get; set; }
        [DataMember]
        public string Salesman { get; set; }
        [DataMember]
        public string Email { get; set; }
    }
}
