using System;

namespace OrderOnlineLib.Models
{
    /// <summary>
    /// Holds information to a project
    /// </summary>
    public class ProjectModel
    {
        /// <summary>
        /// The projects integer code (if it has one)
        /// </summary>
        public long? ProjectCode { get; set; }

        /// <summary>
        /// The project start date
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// The projects end date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// The project name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The projects Guid code
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// The projects customer number, if the project have a Partner assigned
        /// </summary>
        public string CustomerNo { get; set; }

        /// <summary>
        /// Is this project marked with status finished
        /// </summary>
        public bool Finished { get; set; }
    }
}
