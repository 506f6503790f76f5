using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace AppEntitiesLib.EntityModel
{
    /// <summary>
    /// An entitry line in SAP kolli.
    /// </summary>
    public class KolliItem
    {
        /// <summary>
        /// Gets or sets the id. Not in XML, only internal.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [Key, Column(Order = 1), DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the kolli id.
        /// </summary>
        /// <value>
        /// The kolli id.
        /// </value>
        [Required, Column(Order = 2)]
        public long KolliId { get; set; }

        /// <summary>
        /// Gets or sets the order no.
        /// </summary>
        /// <value>
        /// The order no.
        /// </value>
        [Column(Order = 3)]
        public long OrderNo { get; set; }

        /// <summary>
        /// Gets or sets the order row no.
        /// </summary>
        /// <value>
        /// The order row no.
        /// </value>
        [Column(Order = 4)]
        public long OrderRowNo { get; set; }

        /// <summary>
        /// Gets or sets the artnr.
        /// </summary>
        /// <value>
        /// The artnr.
        /// </value>
        [MaxLength(100), Column(Order = 5)]
        public string Artnr { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        [Column(Order = 6)]
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [MaxLength(256), Column(Order = 7)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the batch no.
        /// </summary>
        /// <value>
        /// The batch no.
        /// </value>
        [MaxLength(256), Column(Order = 8)]
        public string BatchNo { get; set; }

        /// <summary>
        /// Gets or sets the serial.
        /// </summary>
        /// <value>
        /// The serial.
        /// </value>
        [MaxLength(256), Column(Order = 9)]
        public string Serial { get; set; }

        /// <summary>
        /// Gets or sets the best before date.
        /// </summary>
        /// <value>
        /// The best before date.
        /// </value>
        [Column(Order = 10)]
        public DateTime? BestBeforeDate { get; set; }

        /// <summary>
        /// Gets or sets the items per pallet.
        /// </summary>
        /// <value>
        /// The items per pallet.
        /// </value>
        [Column(Order = 11)]
        public decimal? ItemsPerPallet { get; set; }
    }
}
