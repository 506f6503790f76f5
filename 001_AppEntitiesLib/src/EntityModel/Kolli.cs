using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace AppEntitiesLib.EntityModel
{
    /// <summary>
    ///  A kolli.
    /// </summary>
    public class Kolli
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
        /// Gets or sets the order identifier. Only internal.
        /// SAP Order no. previous outOrderId
        /// </summary>
        /// <value>
        /// The order identifier.
        /// </value>
        [MaxLength(30), Required, Column(Order = 2)]
        public string OrderNo { get; set; }

        /// <summary>
        /// Gets or sets the number kolli.  Not in XML, only internal
        /// </summary>
        /// <value>
        /// The number kolli.
        /// </value>
        [Column(Order = 3)]
        public int NumKolli { get; set; }


        /// <summary>
        /// Gets or sets the kolli identification.
        /// internal (SAP) kollis are serial numberet to OrderId+-+(incr). . if not given external NO
        /// </summary>
        /// <value>
        /// The kolli identification.
        /// </value>
        [MaxLength(256), Column(Order = 4)]
        public string KolliIdentification { get; set; }

        /// <summary>
        /// Gets or sets the kolli no.
        /// </summary>
        /// <value>
        /// The kolli no.
        /// </value>
        [Column(Order = 5)]
        public int KolliNo { get; set; }

        /// <summary>
        /// Gets or sets the package code.
        /// </summary>
        /// <value>
        /// The package code.
        /// </value>
        [MaxLength(100), Column(Order = 6)]
        public string PackageCode { get; set; }

        /// <summary>
        /// Gets or sets the package text.
        /// </summary>
        /// <value>
        /// The package text.
        /// </value>
        [MaxLength(256), Column(Order = 7)]
        public string PackageText { get; set; }

        /// <summary>
        /// Gets or sets the gross weight.
        /// </summary>
        /// <value>
        /// The gross weight.
        /// </value>
        [Column(Order = 8)]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the gross volume.
        /// </summary>
        /// <value>
        /// The gross volume.
        /// </value>
        [Column(Order = 9)]
        public decimal? GrossVolume { get; set; }
        /// <summary>
        /// Gets or sets the net weight.
        /// </summary>
        /// <value>
        /// The net weight.
        /// </value>
        [Column(Order = 10)]
        public decimal? NetWeight { get; set; }
        /// <summary>
        /// Gets or sets the net volume.
        /// </summary>
        /// <value>
        /// The net volume.
        /// </value>
        [Column(Order = 11)]
        public decimal? NetVolume { get; set; }

        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        /// <value>
        /// The area.
        /// </value>
        [Column(Order = 12)]
        public decimal? Area { get; set; }

        /// <summary>
        /// Gets or sets the best before date.
        /// </summary>
        /// <value>
        /// The best before date.
        /// </value>
        [Column(Order = 13)]
        public DateTime? BestBeforeDate { get; set; }

        /// <summary>
        /// Gets or sets the batch no.
        /// </summary>
        /// <value>
        /// The batch no.
        /// </value>
        [MaxLength(100), Column(Order = 14)]
        public string BatchNo { get; set; }

        /// <summary>
        /// Gets or sets the company prefix.
        /// </summary>
        /// <value>
        /// The company prefix.
        /// </value>
        [Column(Order = 15)]
        public int CompanyPrefix { get; set; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        [Column(Order = 16)]
        public decimal? Length { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        [Column(Order = 17)]
        public decimal? Width { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        [Column(Order = 18)]
        public decimal? Height { get; set; }

        /// <summary>
        /// Items per pallet
        /// </summary>
        /// <value>
        /// The items per pallet.
        /// </value>
        [Column(Order = 19)]
        public decimal? ItemsPerPallet { get; set; }

        /// <summary>
        /// Gets or sets the kolli items.
        /// </summary>
        /// <value>
        /// The kolli items.
        /// </value>
        public virtual ICollection<KolliItem> KolliItems { get; set; }
    }
}
