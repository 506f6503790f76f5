/*
 * Contracts for listing profit centres. The request adds nothing to the generic base, and the
 * response returns an array of code and name pairs.
 */
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetProfitCentresRequest : GenericRequest
    {
    }

    [DataContract()]
    public class GetProfitCentresResponse : GenericResponse
    {
        /// <summary>
        /// Items is a public field, not a property. DataMember serializes it the same way, and it
        /// is null until assigned.
        /// </summary>
        [DataMember()]
        public GetProfitCentressResponseItem[] Items;
    }

    [DataContract()]
    public class GetProfitCentressResponseItem
    {
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string Name { get; set; }
    }
}
