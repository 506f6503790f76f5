/*
 * Wraps one delivery note row, addressed by a row pointer such as the ones DeliveryNote.LoadRows
 * reads from its head record. Every property reads or writes one field of that row by position
 * through the inherited accessors. Some fields are exposed under two names.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class DeliveryNoteRow : AdkRowModel
    {
        /// <summary>
        /// Takes the pointer of an existing row and passes it, with the DeliveryNoteRows table, to
        /// the base class. No lookup is done here.
        /// </summary>
        public DeliveryNoteRow(int rowpointer)
            : base(AdkTables.DeliveryNoteRows, rowpointer)
        {
        }

        /// <summary>
        /// QuantityDelivered and Quantity1 both map field 2, and QuantityOrdered and Quantity2 both
        /// map field 3, so setting one property of a pair changes the other.
        /// </summary>
        public Double QuantityDelivered { get { return AsDouble(2); } set { SetAsDouble(2, value); } }
        public Double QuantityOrdered { get { return AsDouble(3); } set { SetAsDouble(3, value); } }

        public bool IsArticleRow
        {
            // True only when field 19 reads back as an empty string; any other value, such as X,
            // gives false.
            get { 
                var type_of_row = AsString(19); 
                return type_of_row.ToUpper().Equals(String.Empty); 
            }
        }

        public String Article_number { get { return AsString(0); } set { SetAsString(0, value); } }
        public String Supplier_article_number { get { return AsString(1); } set { SetAsString(1, value); } }

        public double Quantity1 { get { return AsDouble(2); } set { SetAsDouble(2, value); } }
        public double Quantity2 { get { return AsDouble(3); } set { SetAsDouble(3, value); } }
        public double Quantity3 { get { return AsDouble(4); } set { SetAsDouble(4, value); } }

        /// <summary>
        /// The only writable price field. Price2, Discount and the amounts after it are read-only.
        /// </summary>
        public double Price_each_current_currency { get { return AsDouble(5); } set { SetAsDouble(5, value); } }

        public double Price2 { get { return AsDouble(6); } }
        public double Discount { get { return AsDouble(7); } }
        public bool Amount_discount_flag { get { return AsBoolean(8); } }
        public double Amount_current_currency { get { return AsDouble(9); } }
        public double Amount_domestic_currency { get { return AsDouble(10); } }
        public String Account_number { get { return AsString(11); } }
        public String Profit_centre { get { return AsString(12); } set { SetAsString(12, value); } }
        public String Project { get { return AsString(13); } set { SetAsString(13, value); } }
        public String Text { get { return AsString(14); } set { SetAsString(14, value); } }
        public String Unit { get { return AsString(15); } set { SetAsString(15, value); } }
        public double Vat_code { get { return AsDouble(16); } }
        public bool Note_of_outstanding_orders { get { return AsBoolean(17); } }
        /// <summary>
        /// Field 18 is read as text, unlike Date3 at field 26, which is read as a DateTime.
        /// </summary>
        public String Date2 { get { return AsString(18); } }

        /// <summary>
        /// En: (eng) “ ” (space) - “X”
        /// Sv: (sv) “ ” (space) - “X”
        /// It: (ita) “ ”(space) 
        /// </summary>
        public String Type_of_row { get { return AsString(19); } set { SetAsString(19, value); } }

        /// <summary>
        /// Fields 20 to 23 are read-only. Field 24 has no property, and Bar_code follows at field
        /// 25.
        /// </summary>
        public double Contribution_degree { get { return AsDouble(20); } }
        public double Contribution_margin { get { return AsDouble(21); } }
        public String Print { get { return AsString(22); } }
        public String Print2 { get { return AsString(23); } }
        /// <summary>
        /// Bar code is one of the few writable fields past field 19, along with the origin fields
        /// 28 to 30 below.
        /// </summary>
        public String Bar_code { get { return AsString(25); } set { SetAsString(25, value); } }
        public DateTime Date3 { get { return AsDateTime(26); } }
        public String Article_type { get { return AsString(27); } }

        /// <summary>
        /// The origin fields 28 to 30 are writable, while the connection fields 32 to 34 below are
        /// read-only.
        /// </summary>
        public String From_type { get { return AsString(28); } set { SetAsString(28, value); } }
        public double From_document { get { return AsDouble(29); } set { SetAsDouble(29, value); } }
        public double From_docrow { get { return AsDouble(30); } set { SetAsDouble(30, value); } }
        /// <summary>
        /// The row number is read-only and kept as a double, not an int.
        /// </summary>
        public double Rownumber { get { return AsDouble(31); } }

        public String Connection_type { get { return AsString(32); } }
        public double Connection_document { get { return AsDouble(33); } }
        public double Connection_docrow { get { return AsDouble(34); } }
        public String Serial_number { get { return AsString(35); } }
        public String Batch_number { get { return AsString(36); } }
        public String Best_before { get { return AsString(37); } }
        public double Notify_qt1 { get { return AsDouble(38); } }
        public double Notify_qt2 { get { return AsDouble(39); } }
        /// <summary>
        /// The booking fields 40, 41 and 43 are read-only.
        /// </summary>
        public bool Pin_booking { get { return AsBoolean(40); } }
        public double Num_pin_booking { get { return AsDouble(41); } }

        /// <summary>
        /// Indikerar om detta är en lönekostrad. True = Lönekostrad; False = (Standard) Ej lönekostnadsrad
        /// </summary>
        /// 
        public bool Labour_cost { get { return AsBoolean(42); } }

        public double Qt_booking { get { return AsDouble(43); } }
        public String Order_base_type { get { return AsString(44); } }
        public String User_Id { get { return AsString(45); } }
        /// <summary>
        /// Structure_order is the only row field read as an int.
        /// </summary>
        public int Structure_order { get { return AsInteger(46); } }
        public bool Package { get { return AsBoolean(47); } }
        public bool Structure { get { return AsBoolean(48); } }
        public DateTime TimeStamp { get { return AsDateTime(49); } }
        public String Tax_reduction_types_Id { get { return AsString(50); } }

        /// <summary>
        /// Antal timmar vid timarbete, dvs om Type_of_row = 'T' eller 'C'.
        /// </summary>
        /// 
        public double Hours_worked { get { return AsDouble(51); } }
    }
}
