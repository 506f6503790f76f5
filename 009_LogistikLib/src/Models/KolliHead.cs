/*
 * Holds one package header: its dimensions and quantity as nullable doubles, its weights, volumes,
 * dates and codes as strings, and its content lines in Rows. Values are set only inside this
 * assembly, while any caller can replace Rows.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace LogistikLib.Models
{
    public class KolliHead : INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// No constructor sets this, so Rows is null until something assigns a list.
        /// </summary>
        public List<KolliRow> Rows { get; set; }
        public string BatchNo { get; internal set; }
        public string BestBefore { get; internal set; }
        public string GrossVolume { get; internal set; }
        public string GrossWeight { get; internal set; }
        public double? Height { get; internal set; }
        public string Identity { get; internal set; }
        public double? Length { get; internal set; }
        public string NetVolume { get; internal set; }
        public string NetWeight { get; internal set; }
        public int Number { get; internal set; }
        public string PackageCode { get; internal set; }
        public string PackageText { get; internal set; }
        public double? Quantity { get; internal set; }
        public string SquareMeter { get; internal set; }
        public double? Width { get; internal set; }
    }
}
