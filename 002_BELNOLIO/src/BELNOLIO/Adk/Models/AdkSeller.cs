/*
 * Model over the ADK seller table, sorted by seller. It exposes the seller code's signature and
 * name as strings, and three seller, reference and attention markers as nullable booleans. All
 * reads and writes go through the AdkModel base accessors.
 */
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    class AdkSeller : AdkModel
    {
        public AdkSeller()
            : base(AdkTables.Seller)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_BY_SELLER;
        }

        public string CodeOfSellerSign
        {
            get { return this.AsString(AdminSeller.SELLER.SignatureOfCode); }
            set { this.SetAsString(AdminSeller.SELLER.SignatureOfCode, value); }
        }
        public string CodeOfSellerName
        {
            get { return this.AsString(AdminSeller.SELLER.NameOfCode); }
            set { this.SetAsString(AdminSeller.SELLER.NameOfCode, value); }
        }


        public bool? CodeOfSellerSeller
        {
            get { return this.AsBoolean(AdminSeller.SELLER.CodeOfSeller); }
            // The setter reads value.Value, so assigning null throws InvalidOperationException and
            // nothing is written.
            set { this.SetAsBoolean(AdminSeller.SELLER.CodeOfSeller, value.Value); }
        }
        public bool? CodeOfSellerRef
        {
            get { return this.AsBoolean(AdminSeller.SELLER.CodeOfRef); }
            set { this.SetAsBoolean(AdminSeller.SELLER.CodeOfRef, value.Value); }
        }
        public bool? CodeOfSellerAtt
        {
            get { return this.AsBoolean(AdminSeller.SELLER.CodeOfAtt); }
            set { this.SetAsBoolean(AdminSeller.SELLER.CodeOfAtt, value.Value); }
        }
    }
}
