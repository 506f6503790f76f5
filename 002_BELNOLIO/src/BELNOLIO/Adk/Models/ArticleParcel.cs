/*
 * A read-only view of an article-parcel record. Every property reads one field by position through
 * the inherited As* accessors, and the inherited Get methods work with the ADK_PAKET_1 sort order
 * set in the constructor.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class ArticleParcel : AdkModel
    {
        public ArticleParcel() : base(AdkTables.ArticleParcel)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_PAKET_1;
        }

        public String Code { get { return AsString(0); } }
        public String Article_nr { get { return AsString(1); } }

        public String Text { get { return AsString(2); } }
        public String Text2 { get { return AsString(3); } }

        public Double Quantity { get { return AsDouble(4); } }

        public Double Total { get { return AsDouble(5); } }

        /// <summary>
        /// The row number comes back as an int through AsInteger, while Quantity and Total stay
        /// double.
        /// </summary>
        public int Rownr { get { return AsInteger(6); } }

        public String Type_of_row { get { return AsString(7); } }

        public Boolean Write_offer { get { return AsBoolean(8); } }
        public Boolean Write_order { get { return AsBoolean(9); } }
        public Boolean Write_invoice { get { return AsBoolean(10); } }
        public Boolean Write_delivery_note { get { return AsBoolean(11); } }

        public DateTime Timestamp { get { return AsDateTime(12); } }



    }
}
