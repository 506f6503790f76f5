/*
 * Wraps one native order line, identified by a row pointer, as typed properties that each read or
 * write a fixed column through the helpers inherited from AdkRowModel. Order.LoadRows creates one
 * of these for each row of an order. A few synonyms give the quantity columns clearer names, and
 * IsReadOnly asks the native API whether a column can be written.
 */
using System;
using AdkNet4Wrapper;
using BeltaVex.Adk;

namespace BELNOLIO.Adk.Models
{
    public class OrderRow : AdkRowModel
    {
        /// <summary>
        /// The pointer comes from AdkGetData in Order.LoadRows; binding to Orderrows means the
        /// column indices below are row columns, not header columns.
        /// </summary>
        public OrderRow(int rowpointer) : base(AdkTables.Orderrows, rowpointer) { }

        #region synonyms

        /// <summary>
        /// QuantityDelivered and QuantityOrdered are other names for Quantity1 (column 2) and
        /// Quantity2 (column 3); writing either name changes the same column.
        /// </summary>
        public double QuantityDelivered
        {
            get { return this.Quantity1; }
            set { this.Quantity1 = value; }
        }

        public double QuantityOrdered
        {
            get { return this.Quantity2; }
            set { this.Quantity2 = value; }
        }

        /// <summary>
        /// True when Type_of_row is null or empty: "" gives true, while any non-empty value, even a
        /// single space, gives false.
        /// </summary>
        public bool IsArticleRow
        {
            get { return String.IsNullOrEmpty(this.Type_of_row); }
        }

        #endregion

        #region Field implementation
        //Column 0
        public string Article_number
        {
            get { return this.AsString(0); }
            set { this.SetAsString(0, value); }
        }
        //Column 14
        public string Article_name
        {
            // Article_name and Text both map to column 14, so setting one changes what the other
            // returns.
            get { return this.AsString(14); }
            set { this.SetAsString(14, value); }
        }
        //Column 1
        public string Supplier_article_number
        {
            get { return this.AsString(1); }
        }
        //Column 2
        public double Quantity1
        {
            get { return this.AsDouble(2); }
            set { this.SetAsDouble(2, value); }
        }
        //Column 3
        public double Quantity2
        {
            get { return this.AsDouble(3); }
            set { this.SetAsDouble(3, value); }
        }
        //Column 4
        public double Quantity3
        {
            get { return this.AsDouble(4); }
            set { this.SetAsDouble(4, value); }
        }

        //Column 5
        public double Price_each_current_currency
        {
            get { return this.AsDouble(5); }
            set { this.SetAsDouble(5, value); }
        }
        //Column 6
        public double Price2
        {
            get { return this.AsDouble(6); }
            set { this.SetAsDouble(6, value); }
        }
        //Column 7
        public double Discount
        {
            get { return this.AsDouble(7); }
            set { this.SetAsDouble(7, value); }
        }
        //Column 8
        public bool Amount_discount_flag
        {
            get { return this.AsBoolean(8); }
            set { this.SetAsBoolean(8, value); }
        }

        //Column 9
        public double Amount_current_currency
        {
            // Both amount columns have setters, unlike the contribution figures in columns 20 and
            // 21, which are read-only.
            get { return this.AsDouble(9); }
            set { this.SetAsDouble(9, value); }
        }
        //Column 10
        public double Amount_domestic_currency
        {
            get { return this.AsDouble(10); }
            set { this.SetAsDouble(10, value); }
        }

        //Column 11
        public string Account_number
        {
            get { return this.AsString(11); }
            set { this.SetAsString(11, value); }
        }

        //Column 12
        public string Profit_centre
        {
            get { return this.AsString(12); }
            set { this.SetAsString(12, value); }
        }
        //Column 13
        public string Project
        {
            get { return this.AsString(13); }
            set { this.SetAsString(13, value); }
        }

        //Column 14
        public string Text
        {
            // Same column as Article_name.
            get { return this.AsString(14); }
            set { this.SetAsString(14, value); }
        }

        //Column 15
        public string Unit
        {
            get { return this.AsString(15); }
            set { this.SetAsString(15, value); }
        }
        //Column 16
        public string Vat_code
        {
            get { return this.AsString(16); }
            set { this.SetAsString(16, value); }
        }

        //Column 17
        public bool Note_of_outstanding_orders
        {
            get { return this.AsBoolean(17); }
            set { this.SetAsBoolean(17, value); }
        }
        //Column 18
        public DateTime Date2
        {
            get { return this.AsDateTime(18); }
            set { this.SetAsDate(18, value); }
        }

        //Column 19
        public string Type_of_row
        {
            // IsArticleRow checks this column for an empty value.
            get { return this.AsString(19); }
            set { this.SetAsString(19, value); }
        }

        //Column 20
        public double Contribution_degree
        {
            get { return this.AsDouble(20); }
        }
        //Column 21
        public double Contribution_margin
        {
            get { return this.AsDouble(21); }
        }

        //Column 22
        public bool Print
        {
            get { return this.AsBoolean(22); }
            set { this.SetAsBoolean(22, value); }
        }
        //Column 23
        public bool Print2
        {
            get { return this.AsBoolean(23); }
            set { this.SetAsBoolean(23, value); }
        }

        //Column 25
        public string Bar_code
        {
            get { return this.AsString(25); }
        }

        //Column 26
        public DateTime Date3
        {
            get { return this.AsDateTime(26); }
            set { this.SetAsDate(26, value); }
        }

        //Column 27
        public string Article_type
        {
            get { return this.AsString(27); }
        }

        //Column 28
        public string From_type
        {
            get { return this.AsString(28); }
        }
        //Column 29
        public double From_document
        {
            get { return this.AsDouble(29); }
        }
        //Column 30
        public double From_docrow
        {
            get { return this.AsDouble(30); }
        }

        //Column 31
        public int Rownumber
        {
            // Read-only here; Order.DeleteRow locates a row by its position in the array, not by
            // this value.
            get { return this.AsInteger(31); }
        }

        //Column 32
        public string Connection_type
        {
            get { return this.AsString(32); }
        }
        //Column 33
        public int Connection_document
        {
            get { return this.AsInteger(33); }
        }
        //Column 34
        public double Connection_docrow
        {
            get { return this.AsDouble(34); }
        }

        //Column 35
        public string Serial_number
        {
            get { return this.AsString(35); }
            set { this.SetAsString(35, value); }
        }
        //Column 36
        public string Batch_number
        {
            get { return this.AsString(36); }
            set { this.SetAsString(36, value); }
        }
        //Column 37
        public DateTime Best_before
        {
            get { return this.AsDateTime(37); }
            set { this.SetAsDate(37, value); }
        }

        //Column 38
        public double Notify_qt1
        {
            get { return this.AsDouble(38); }
        }
        //Column 39
        public double Notify_qt2
        {
            get { return this.AsDouble(39); }
        }

        //Column 40
        public bool Pin_booking
        {
            get { return this.AsBoolean(40); }
        }
        //Column 41
        public double Num_pin_booking
        {
            get { return this.AsDouble(41); }
        }

        //Column 42
        public bool Labour_cost
        {
            get { return this.AsBoolean(42); }
        }
        //Column 43
        public double Qt_booking
        {
            get { return this.AsDouble(43); }
        }

        //Column 44
        public string Order_base_type
        {
            get { return this.AsString(44); }
        }
        //Column 45
        public string User_Id
        {
            get { return this.AsString(45); }
        }

        //Column 46
        public int Structure_order
        {
            get { return this.AsInteger(46); }
        }
        //Column 47
        public bool Package
        {
            get { return this.AsBoolean(47); }
        }
        //Column 48
        public bool Structure
        {
            get { return this.AsBoolean(48); }
        }

        //Column 49
        public DateTime TimeStamp
        {
            get { return this.AsDateTime(49); }
        }

        //Column 50
        public string Tax_reduction_types_Id
        {
            get { return this.AsString(50); }
            set { this.SetAsString(50, value); }
        }
        //Column 51
        public double Hours_worked
        {
            get { return this.AsDouble(51); }
            set { this.SetAsDouble(51, value); }
        }
        #endregion

        /// <summary>
        /// Returns the inverse of AdkIsReadWrite for the column, so the result is true only for
        /// columns that cannot be written.
        /// </summary>
        public bool IsReadOnly(int columnPivot)
        {
            // columnPivot is passed straight through as the column index, with no range check
            // here.
            return !Api.AdkIsReadWrite(this.adkstruct, columnPivot);
        }
    }
}
