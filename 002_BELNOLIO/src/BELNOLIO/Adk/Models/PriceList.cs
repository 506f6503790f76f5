/*
 * Maps a price list record by field position, found through the ADK_PRISLISTA sort order. Each
 * property is tagged with Description and AdminDBName attributes, alongside the AdminDBTableName
 * on the class.
 */
using System;
using BELNOLIO.Adk.Attributes;
using AdkNet4Wrapper;
using System.ComponentModel;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("prisl")]
    public class PriceList : AdkModel
    {
        public PriceList()
            : base(AdkTables.PriceLists)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_PRISLISTA;
        }

        /// <summary>
        /// Property order differs from field order: Code 0, Text 1, Currency 2, LanguageCode 3,
        /// IncludingVat 4, Note 5.
        /// </summary>
        [Description("Kod")]
        [AdminDBName("prisl")]
        public string Code
        {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }

        /// <summary>
        /// Field 2 is handled as text, with no conversion.
        /// </summary>
        [Description("Valutakurs")]
        [AdminDBName("valutakod")]
        public string Currency
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        [Description("Inklusive moms")]
        [AdminDBName("inklmoms")]
        public bool IncludingVat
        {
            get { return AsBoolean(4); }
            set { SetAsBoolean(4, value); }
        }

        [Description("Språkkod")]
        [AdminDBName("spraakkod")]
        public string LanguageCode
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        [Description("Anmärkning")]
        [AdminDBName("anm")]
        public string Note
        {
            get { return AsString(5); }
            set { SetAsString(5, value); }
        }

        [Description("Benämning")]
        [AdminDBName("benaemn")]
        public string Text
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        /// <summary>
        /// The four round-off values at fields 11 to 14 are read-only, and fields 6 to 10 have no
        /// property.
        /// </summary>
        [Description("Avrudning 1")]
        [AdminDBName("avrund1")]
        public double RoundOff1
        {
            get { return AsDouble(11); }
        }

        [Description("Avrunding 2")]
        [AdminDBName("avrund2")]
        public double RoundOff2
        {
            get { return AsDouble(12); }
        }

        [Description("Avrundning 3")]
        [AdminDBName("avrund3")]
        public double RoundOff3
        {
            get { return AsDouble(13); }
        }

        [Description("Avrundning 4")]
        [AdminDBName("avrund4")]
        public double RoundOff4
        {
            get { return AsDouble(14); }
        }

        /// <summary>
        /// Unlike PriceItem's TimeStamp, this one carries an AdminDBName attribute.
        /// </summary>
        [Description("Timestamp")]
        [AdminDBName("timestamp")]
        public DateTime TimeStamp
        {
            get { return AsDateTime(15); }
        }
    }
}
