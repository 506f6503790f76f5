/*
 * Describes one printable field of a dispatch note row: where its value comes from (Data,
 * DataField, Dataset), its DataType and Format, and its Align, MinWidth and MaxWidth. Clone builds
 * an independent copy field by field.
 */
using System;
using System.ServiceModel;
using System.Linq.Expressions;

namespace LogistikService
{
    public class GetDispatchNotePrintDataResponseItemRow : ICloneable
    {
        [System.Runtime.Serialization.DataMember()]
        public int Align { get; set; }

        /// <summary>
        /// The four string properties start as string.Empty, so a row made with new carries no null
        /// strings until a caller assigns one.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string Data { get; set; } = string.Empty;

        [System.Runtime.Serialization.DataMember()]
        public string DataField { get; set; } = string.Empty;

        [System.Runtime.Serialization.DataMember()]
        public string Dataset { get; set; } = string.Empty;

        [System.Runtime.Serialization.DataMember()]
        public int DataType { get; set; }

        [System.Runtime.Serialization.DataMember()]
        public string Format { get; set; } = string.Empty;

        [System.Runtime.Serialization.DataMember()]
        public int MaxWidth { get; set; }

        [System.Runtime.Serialization.DataMember()]
        public int MinWidth { get; set; }

        public object Clone()
        {
            // Copies all eight properties into a new row. The strings are shared by reference, but
            // .NET strings are immutable, so editing the copy never changes the source.
            return new GetDispatchNotePrintDataResponseItemRow()
            {
                Align = Align,
                MinWidth = MinWidth,
                MaxWidth = MaxWidth,
                Data = Data,
                DataField = DataField,
                Dataset = Dataset,
                DataType = DataType,
                Format = Format
            };
        }
    }
}
