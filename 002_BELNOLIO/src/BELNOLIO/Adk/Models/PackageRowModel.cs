/*
 * Wraps one package row through a row pointer such as the ones PackageModel.LoadRows reads,
 * mapping fields 0 to 7 by position. Row_nr and Order_row_nr are read as int but written through
 * SetAsDouble.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class PackageRowModel : AdkRowModel
    {
        public PackageRowModel(int rowpointer)
            : base(AdkTables.KolliRows, rowpointer)
        {
        }

        public int Row_nr { get { return AsInteger(0); } set { SetAsDouble(0, value); } }
        public String Row_name { get { return AsString(1); } set { SetAsString(1, value); } }
        public double Quantity { get { return AsDouble(2); } set { SetAsDouble(2, value); } }
        public String Article_nr { get { return AsString(3); } set { SetAsString(3, value); } }
        public String Serial_nr { get { return AsString(4); } set { SetAsString(4, value); } }
        public String Batch_nr { get { return AsString(5); } set { SetAsString(5, value); } }
        /// <summary>
        /// Best before is a DateTime here, while DeliveryNoteRow keeps it as text.
        /// </summary>
        public DateTime Best_before { get { return AsDateTime(6); } set { SetAsDate(6, value); } }
        public int Order_row_nr { get { return AsInteger(7); } set { SetAsDouble(7, value); } }
    }
}
