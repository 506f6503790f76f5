/*
 * Exposes one supplier-invoice row as read-write properties: account, project, profit centre,
 * amounts in invoice and domestic currency, and description. The row is bound to a native pointer
 * such as the one SupplierInvoice.LoadRows fetches. In slot order, ProfitCentre (12) sits between
 * Account (11) and Project (13).
 */
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class SupplierInvoiceRow : AdkRowModel
    {
        public SupplierInvoiceRow(int rowpointer)
            : base(AdkTables.SupplierInvoicerows, rowpointer)
        {
        }

        public string Account
        {
            get { return this.AsString(11); }
            set { this.SetAsString(11, value); }
        }

        public string Project
        {
            get { return this.AsString(13); }
            set { this.SetAsString(13, value); }
        }

        public string ProfitCentre
        {
            get { return this.AsString(12); }
            set { this.SetAsString(12, value); }
        }

        /// <summary>
        /// Amount (slot 9) and AmountDomestic (slot 10) are independent slots. Setting one does not
        /// recompute the other here.
        /// </summary>
        public double Amount
        {
            get { return this.AsDouble(9); }
            set { this.SetAsDouble(9, value); }
        }
        public double AmountDomestic
        {
            get { return AsDouble(10); }
            set { SetAsDouble(10, value); }
        }

        public string Desc
        {
            set { SetAsString(14, value); }
            get { return this.AsString(14); }
        }
    }
}
