/*
 * Gives read-only typed access to seller records, sorted by code. Two boolean fields mark whether
 * an entry acts as a seller and whether it acts as a reference.
 */
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class Seller : AdkModel
    {
        public Seller()
            : base(AdkTables.Seller)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.S_CODE;

        }

        public string Code { get { return this.AsString(0); } }
        public string Name { get { return this.AsString(1); } }
        public bool IsSeller { get { return this.AsBoolean(2); } }
        public bool IsReference { get { return this.AsBoolean(3); } }

    }
}
