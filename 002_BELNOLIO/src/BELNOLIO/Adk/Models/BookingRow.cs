/*
 * Exposes one row of the order-rows table as typed properties, each reading or writing a fixed
 * numbered slot of the native row through the base helpers AsString, AsDouble, AsBoolean and
 * AsDateTime. The instance is bound to an existing native row by the pointer given to the
 * constructor, so it does not create rows itself; the pointer has to come from elsewhere. Only six
 * slots have setters (article number, the first two quantities, text, unit and row type); all the
 * others are read-only.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class BookingRow : AdkRowModel
    {
        /// <summary>
        /// rowpointer must refer to a row that already exists in the native data.
        /// AdkTables.Orderrows is passed to the base, so every slot number below is read against
        /// that table's layout.
        /// </summary>
        public BookingRow(int rowpointer)
            : base(AdkTables.Orderrows, rowpointer) { }
        /// <summary>
        /// QuantityOrdered, QuantityExpected and QuantityDelivered read slots 2, 3 and 4. These are
        /// the same slots as Quantity1, Quantity2 and Quantity3 below, so writing Quantity1 also
        /// changes what QuantityOrdered returns.
        /// </summary>
        public double QuantityOrdered { get { return this.AsDouble(2); } }
        public double QuantityExpected { get { return this.AsDouble(3); } }
        public double QuantityDelivered { get { return this.AsDouble(4); } }
        /// <summary>
        /// True only when the row-type text in slot 19 (also exposed as Type_of_row) is empty; any
        /// non-empty type makes it false. Upper-casing cannot turn a non-empty string into an empty
        /// one, so it has no effect on the result.
        /// </summary>
        public bool IsArticleRow { get { return (AsString(19).ToUpper().Equals(string.Empty)); } }
        public string Article_number { get { return this.AsString(0); } set { this.SetAsString(0, value); } }
        public string Supplier_article_number { get { return this.AsString(1); } }
        public double Quantity1 { get { return this.AsDouble(2); } set{this.SetAsDouble(2, value);} }
        public double Quantity2 { get { return this.AsDouble(3); } set{this.SetAsDouble(3, value);} }
        public double Quantity3 { get { return this.AsDouble(4); } }
        public double Price_each_current_currency { get { return this.AsDouble(5); } }
        public double Price2 { get { return this.AsDouble(6); } }
        public double Discount { get { return this.AsDouble(7); } }
        public bool Amount_discount_flag { get { return this.AsBoolean(8); } }
        public double Amount_current_currency { get { return this.AsDouble(9); } }
        public double Amount_domestic_currency { get { return this.AsDouble(10); } }
        public string Account_number { get { return this.AsString(11); } }
        public string Profit_centre { get { return this.AsString(12); } }
        public string Project { get { return this.AsString(13); } }
        public string Text { get { return this.AsString(14); } set { this.SetAsString(14, value); } }
        public string Unit { get { return this.AsString(15); } set { this.SetAsString(15, value); } }
        /// <summary>
        /// The VAT code comes back as a double, not as text, so callers that compare it with codes
        /// must convert it.
        /// </summary>
        public double Vat_code { get { return this.AsDouble(16); } }
        public bool Note_of_outstanding_orders { get { return this.AsBoolean(17); } }
        public DateTime Date2 { get { return this.AsDateTime(18); } }
        /// <summary>
        /// Writing this slot changes what IsArticleRow returns: an empty value marks the row as an
        /// article row, and any other value does not.
        /// </summary>
        public string Type_of_row { get { return this.AsString(19); } set { this.SetAsString(19, value); } }
        public double Contribution_degree { get { return this.AsDouble(20); } }
        public double Contribution_margin { get { return this.AsDouble(21); } }
        public string Print { get { return this.AsString(22); } }
        public string Print2 { get { return this.AsString(23); } }

        public string Bar_code { get { return this.AsString(25); } }

        public DateTime Date3 { get { return this.AsDateTime(26); } }

        public string Article_type { get { return this.AsString(27); } }

        public string From_type { get { return this.AsString(28); } }

        /// <summary>
        /// From_type, From_document and From_docrow together refer back to a source document and
        /// row. The document and row numbers come back as doubles, so callers that need integers
        /// must convert them; Connection_document and Connection_docrow below work the same way.
        /// </summary>
        public double From_document { get { return this.AsDouble(29); } }

        public double From_docrow { get { return this.AsDouble(30); } }

        public double Rownumber { get { return this.AsDouble(31); } }

        public string Connection_type { get { return this.AsString(32); } }

        public double Connection_document { get { return this.AsDouble(33); } }

        public double Connection_docrow { get { return this.AsDouble(34); } }

        public string Serial_number { get { return this.AsString(35); } }

        public string Batch_number { get { return this.AsString(36); } }

        public string Best_before { get { return this.AsString(37); } }

        public double Notify_qt1 { get { return this.AsDouble(38); } }

        public double Notify_qt2 { get { return this.AsDouble(39); } }

        public bool Pin_booking { get { return this.AsBoolean(40); } }

        public double Num_pin_booking { get { return this.AsDouble(41); } }

        public bool Labour_cost { get { return this.AsBoolean(42); } }

        public double Qt_booking { get { return this.AsDouble(43); } }
    }
}
