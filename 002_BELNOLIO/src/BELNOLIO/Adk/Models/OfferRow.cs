using System;
using System.Collections.Generic;
using System.Linq;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Wraps one item row of an offer. It reads from the row pointer handed out by Offer.LoadRows
    /// rather than from a table record of its own. Field types are mixed: strings, doubles and
    /// booleans come from AsString, AsDouble and AsBoolean by field index. Index 0x18 is not
    /// exposed, and Qt_booking uses decimal 43, which is 0x2b and directly follows 0x2a.
    /// </summary>
    public class OfferRow : AdkRowModel
    {
        /// <summary>
        /// rowpointer must come from the offer's child row data. The base class reads every field
        /// through it, together with AdkTables.OfferRows.
        /// </summary>
        public OfferRow(int rowpointer)
            : base(AdkTables.OfferRows, rowpointer)
        {

        }

        /// <summary>
        /// Returnerar hela antalet i offerten
        /// </summary>
        public double QuantityOffered
        {
            // The offered total is taken to be Quantity2, the ordered quantity, not Quantity1
            // (placed on delivery note) or Quantity3 (delivered).
            get { return Quantity2; }
        }

        /// <summary>
        /// A row counts as an article row only when its row type text is empty. Any non-empty type
        /// code makes this false. ToUpper has no effect on an empty comparison, and a null
        /// Type_of_row would throw here.
        /// </summary>
        public bool IsArticleRow
        {
            get { return Type_of_row.ToUpper().Equals(string.Empty); }
        }
        #region Offer rows

        #region Offer Rows

        /// Description: Article number
        public string Article_number { get { return AsString(0x0); } }

        /// Description: Supplier article number
        public string Supplier_article_number { get { return AsString(0x1); } }

        /// Description: Quantity, placed on delivery note
        public double Quantity1 { get { return AsDouble(0x2); } }

        /// Description: Quantity, ordered number
        public double Quantity2 { get { return AsDouble(0x3); } }

        /// Description: Quantity, delivered number
        public double Quantity3 { get { return AsDouble(0x4); } }

        /// Description: Price, each (current currency)
        public double Price_each_current_currency { get { return AsDouble(0x5); } }

        /// Description: Price prior, each (current currency)
        public double Price2 { get { return AsDouble(0x6); } }

        /// Description: Discount
        public double Discount { get { return AsDouble(0x7); } }

        /// Description: Discount in value
        public bool Amount_discount_flag { get { return AsBoolean(0x8); } }

        /// Description: Amount, excluding VAT
        /// <value>A value between -99,999,999.99 and 99,999,999.99</value>
        public double Amount_current_currency { get { return AsDouble(0x9); } }

        /// Description: Amount, excluding VAT, for internal use
        /// <value>A value between -99,999,999.99 and 99,999,999.99</value>
        public double Amount_domestic_currency { get { return AsDouble(0xa); } }

        /// Description: Account number
        /// <remarks>Account number</remarks>
        public string Account_number { get { return AsString(0xb); } }

        /// Description: Profit centre
        public string Profit_centre { get { return AsString(0xc); } }

        /// Description: Project
        public string Project { get { return AsString(0xd); } }

        /// Description: Text
        public string Text { get { return AsString(0xe); } }

        /// Description: Unit
        public string Unit { get { return AsString(0xf); } }

        /// Description: VAT code
        /// <remarks>VAT code</remarks>
        public double Vat_code { get { return AsDouble(0x10); } }

        /// Description: Delete advice of remaining order
        /// <remarks>Delete</remarks>
        public bool Note_of_outstanding_orders { get { return AsBoolean(0x11); } }

        /// Description: Delivery time
        /// <remarks>Date</remarks>
        public string Date2 { get { return AsString(0x12); } }

        /// Description: Row type
        /// <remarks>Go to the topic rowtype in the Table List.</remarks>
        public string Type_of_row { get { return AsString(0x13); } }

        /// Description: Contribution for this row
        public double Contribution_degree { get { return AsDouble(0x14); } }

        /// Description: Contribution margin
        public double Contribution_margin { get { return AsDouble(0x15); } }

        /// Description: Choose whether row shall be printed or how it will be highlighted if the printed line extends multiple lines.
        /// <value> 0= ALWAYS, 1 jfr = Only if Quantity &gt; 0, 2 jfr = Only if Quantity &gt; 0, 3 jfr = Only if Quantity &gt; 0</value>
        public string Print { get { return AsString(0x16); } }

        /// Description: Select from where a CO should be printed.
        /// <value>0 jfr = Never, 1 jfr = Always, 2 jfr = Always if CO exists, 3 jfr = After packaging - always, 4 jfr = After packaging - only if CO exists</value>
        public string Print2 { get { return AsString(0x17); } }

        /// Description: Bar code
        public string Bar_code { get { return AsString(0x19); } }

        /// Description: Delivery time in double-digit format
        /// <remarks>* &lt;yymmdd&gt; </remarks>
        public string Date3 { get { return AsString(0x1a); } }

        /// Description: Item type
        /// <value>
        ///     0  = Article row
        ///     8  = Subscription/contract
        ///     9  = Recurring row
        ///     10 = Project
        ///     20 = Add on row
        /// </value>
        public string Article_type { get { return AsString(0x1b); } }

        /// Description: From type
        public string From_type { get { return AsString(0x1c); } }

        /// Description: From document number
        public double From_document { get { return AsDouble(0x1d); } }

        /// Description: Row number - from
        public double From_docrow { get { return AsDouble(0x1e); } }

        /// Description: Row number
        public double Rownumber { get { return AsDouble(0x1f); } }

        /// Description: Connected with
        public string Connection_type { get { return AsString(0x20); } }

        /// Description: Connected, document number
        public double Connection_document { get { return AsDouble(0x21); } }

        /// Description: Connected, row number
        public double Connection_docrow { get { return AsDouble(0x22); } }

        /// Description: Serial number
        public string Serial_number { get { return AsString(0x23); } }

        /// Description: Lot number
        public string Batch_number { get { return AsString(0x24); } }

        /// Description: Best before
        /// <remarks>Date</remarks>
        public string Best_before { get { return AsString(0x25); } }

        /// Description: Quantity notification
        public double Notify_qt1 { get { return AsDouble(0x26); } }

        /// Description: Not in use
        public double Notify_qt2 { get { return AsDouble(0x27); } }

        /// Description: Print out PIN code on delivery document
        public bool Pin_booking { get { return AsBoolean(0x28); } }

        /// Description: Pin-code booking number
        public double Num_pin_booking { get { return AsDouble(0x29); } }

        /// Description: Labour
        public bool Labour_cost { get { return AsBoolean(0x2a); } }

        /// Description: Quantity in booking info
        public double Qt_booking { get { return AsDouble(43); } }
        #endregion

        #endregion

    }
}
