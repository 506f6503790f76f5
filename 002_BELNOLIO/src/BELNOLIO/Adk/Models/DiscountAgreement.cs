/*
 * A read-write mapping of a discount agreement record, found through the ADK_RABATTREG_1 sort
 * order.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class DiscountAgreement : AdkModel
    {
        public DiscountAgreement()
            : base(AdkTables.DiscountAgreement)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_RABATTREG_1;
        }

        public String Code { get { return AsString(0); } set { SetAsString(0, value); } }

        public String Text { get { return AsString(1); } set { SetAsString(1, value); } }
        public String Pricelist { get { return AsString(2); } set { SetAsString(2, value); } }
        /// <summary>
        /// Invoicediscount and Rowdiscount are read and written as text, so callers parse or format
        /// numbers themselves. This differs from CustomerDiscountRow, where Rowdiscount is a
        /// double.
        /// </summary>
        public String Invoicediscount { get { return AsString(3); } set { SetAsString(3, value); } }
        public String Rowdiscount { get { return AsString(4); } set { SetAsString(4, value); } }
        public DateTime Timestamp { get { return AsDateTime(5); } set { SetAsDate(5, value); } }
    }
}
