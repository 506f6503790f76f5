using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace AppEntitiesLib.EntityModel
{
    /// <summary>
    /// Enable Receipt Report from the backoffice.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Gets or sets the id
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [Key, Column(Order = 1), DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the order number
        /// </summary>
        /// <value>
        /// The order no.
        /// </value>
        [Column(Order = 2)]
        [Index(IsClustered = false, IsUnique = false)]
        public decimal? OrderNo { get; set; }


        /// <summary>
        /// Gets or sets the extra date1.
        /// </summary>
        /// <value>
        /// The extra date1.
        /// </value>
        [Column(Order = 3)]
        public DateTime ExtraDate1 { get; set; }
    }
}
