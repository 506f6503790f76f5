/*
 * A typed read-write wrapper over the customer discount row table, mapping fields 0 to 6 by
 * position.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Derives from AdkHelper rather than AdkModel, so it lacks the Get(key) and Get() shortcuts,
    /// and its constructor sets no sort order.
    /// </summary>
    public class CustomerDiscountRow : AdkHelper
    {
        public CustomerDiscountRow() : base(AdkTables.CustomerDiscountRow) { }

        public String Code { get { return AsString(0); } set { SetAsString(0, value); } }

        public Boolean ArticleGroupDiscount { get { return AsBoolean(1); } set { SetAsBoolean(1, value); } }

        public String ArticleGroup { get { return AsString(2); } set { SetAsString(2, value); } }

        public String ArticleNumber { get { return AsString(3); } set { SetAsString(3, value); } }

        public String Pricelist { get { return AsString(4); } set { SetAsString(4, value); } }

        public Double Rowdiscount { get { return AsDouble(5); } set { SetAsDouble(5, value); } }

        /// <summary>
        /// Written with SetAsDate but read back with AsDateTime.
        /// </summary>
        public DateTime Timestamp { get { return AsDateTime(6); } set { SetAsDate(6, value); } }


    }
}
