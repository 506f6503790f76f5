using System;
using System.Runtime.Serialization;

namespace OO4Service
{
    /// <summary>
    /// Base of every request: the client sends its access key with each call.
    /// </summary>
    [DataContract]
    public class GenericRequest
    {
        [DataMember] public String AccessKey { get; set; }
    }

    /// <summary>
    /// Base of every response: State 0 is success, anything else fails with ErrorMessage.
    /// </summary>
    [DataContract]
    public class GenericResponse : IGenericResponse
    {
        [DataMember] public String ErrorMessage { get; set; }
        [DataMember] public Int32 State { get; set; }
    }

    /// <summary>
    /// totalcount is what the query found, hitcount what the response carries; -1 means not searched.
    /// </summary>
    [DataContract]
    public class SearchResult
    {
        [DataMember] public String amsg { get; set; }
        [DataMember] public Int32 hitcount { get; set; }
        [DataMember] public Int32 totalcount { get; set; }
    }
}
