/*
 * Contracts for listing package types. The request adds nothing to the generic base, and the
 * response returns an array of entries, each with a code, a text and a description.
 */
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetPackageTypesRequest : GenericRequest
    {
    }

    [DataContract()]
    public class GetPackageTypesResponse : GenericResponse
    {
        [DataMember()]
        public GetPackageTyepsResponseItem[] Items { get; set; }
    }

    [DataContract()]
    public class GetPackageTyepsResponseItem
    {
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string Text { get; set; }

        [DataMember()]
        public string Description { get; set; }
    }
}
