/*
 * Maps the article-name table onto typed properties by field position, with lookups using the
 * ADK_BENAEMN_5 sort order. Timestamp at field 5 is read-only, and field 4 has no property.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class ArticleNames : AdkModel
    {
        public ArticleNames()
            : base(AdkTables.ArticleNames)
        { AdkSortOrder = Api.ADK_SORT_ORDER.ADK_BENAEMN_5; }

        public String Code { get { return AsString(0); } set { SetAsString(0, value); } }
        public String Artnr { get { return AsString(1); } set { SetAsString(1, value); } }

        public String Name { get { return AsString(2); } set { SetAsString(2, value); } }
        public String Name2 { get { return AsString(3); } set { SetAsString(3, value); } }

        public DateTime Timestamp { get { return AsDateTime(5); } }

    }
}
