/*
 * Contracts for listing projects, optionally limited by an active flag and a date. The response
 * returns each project's code, name, active state and start and end dates.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetProjectsRequest : GenericRequest
    {
        [DataMember()]
        public bool ActiveOnly { get; set; }

        /// <summary>
        /// Date is nullable, so a request can leave it null, which is distinct from any real date.
        /// ActiveOnly defaults to false.
        /// </summary>
        [DataMember()]
        public DateTime? Date { get; set; }
    }

    [DataContract()]
    public class GetProjectsResponse : GenericResponse
    {
        [DataMember()]
        public GetProjectsResponseItem[] Items { get; set; }
    }

    [DataContract()]
    public class GetProjectsResponseItem
    {
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public bool Active { get; set; }

        /// <summary>
        /// EndDate and StartDate are non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public DateTime EndDate { get; set; }

        [DataMember()]
        public DateTime StartDate { get; set; }
    }
}
