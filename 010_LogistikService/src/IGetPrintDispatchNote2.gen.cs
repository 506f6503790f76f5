using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace LogistikService
{
    /// <summary>
    /// This class has no DataContract attribute, so its DataMember attributes are not what selects
    /// the serialized members.
    /// </summary>
    public class GetDispatchNotePrintDataResponseItem : ICloneable
    {
		[DataMember]
		public string Data { get; set; } = string.Empty;

		[DataMember]
		public int Align { get; set; }

		[DataMember]
		public int FontSize { get; set; }

		[DataMember]
		public int FontStyle { get; set; }

		[DataMember]
		public List<GetDispatchNotePrintDataResponseItemRow> Items { get; set; }

		[DataMember]
		public int MaxWidth { get; set; }

		[DataMember]
		public int MinWidth { get; set; }

		[DataMember]
		public int RowType { get; set; }

        /// <summary>
        /// A null Items stays null in the copy. Each row goes through its own Clone, so the copy
        /// gets new row objects, not the same ones.
        /// </summary>
        public object Clone()
        {
            return
                new GetDispatchNotePrintDataResponseItem()
                {
                    Align = this.Align,
                    Data = this.Data,
                    FontSize = this.FontSize,
                    FontStyle = this.FontStyle,
                    MaxWidth = this.MaxWidth,
                    MinWidth = this.MinWidth,
                    RowType = this.RowType,
                    Items = this.Items?.Select( w => (GetDispatchNotePrintDataResponseItemRow)w.Clone() ).ToList()
                };
        }
    }
}
