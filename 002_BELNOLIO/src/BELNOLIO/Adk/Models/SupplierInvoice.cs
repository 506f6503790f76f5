/*
 * Maps a supplier-invoice header to typed read-write properties and manages its child rows.
 * LoadRows gets the row count and a header pointer from the base class, fetches each row's native
 * pointer by index and wraps it in a SupplierInvoiceRow, then replaces the Rows array. AddRows
 * creates a native row block sized for the old Nrows plus the extra count, stores the new count in
 * Nrows and attaches the block to field 36 of the header. AddRows does not touch Rows, so the
 * array keeps its previous contents until LoadRows runs again.
 */
using AdkNet4Wrapper;

using System.Collections.Generic;
using System.Linq;

namespace BELNOLIO.Adk.Models
{
    public class SupplierInvoice : AdkModel
    {
        /// <summary>
        /// Null until LoadRows or the Rows setter assigns it. LoadRows always replaces it with a
        /// new array, which is empty rather than null when there are no rows.
        /// </summary>
        private SupplierInvoiceRow[] rows;
        public SupplierInvoiceRow[] Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        public SupplierInvoice()
            : base(AdkTables.SupplierInvoice)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.FIKN_GIVEN_NUMBER;

        }
        public double Given_number { get { return this.AsDouble(0); } set { this.SetAsDouble(0, value); } }
        public string Supplier_number { get { return this.AsString(1); } set { this.SetAsString(1, value); } }

        public string Supplier_name { get { return this.AsString(2); } set { this.SetAsString(2, value); } }

        public string Pgiro { get { return this.AsString(3); } set { this.SetAsString(3, value); } }

        public string Organisation_number { get { return this.AsString(4); } set { this.SetAsString(4, value); } }

        public string Bgiro { get { return this.AsString(5); } set { this.SetAsString(5, value); } }

        public string Invoice_number { get { return this.AsString(6); } set { this.SetAsString(6, value); } }

        public string Customer_number { get { return this.AsString(7); } set { this.SetAsString(7, value); } }

        /// <summary>
        /// The invoice date and due date are handled as strings, not DateTime, so any parsing or
        /// formatting is up to the caller.
        /// </summary>
        public string Invoice_date { get { return this.AsString(8); } set { this.SetAsString(8, value); } }

        public string Due_date { get { return this.AsString(9); } set { this.SetAsString(9, value); } }

        public string Currency_code { get { return this.AsString(10); } set { this.SetAsString(10, value); } }

        /// <summary>
        /// The currency rate and Currency_unit (field 27) are separate fields; setting one does not
        /// change the other here.
        /// </summary>
        public double Currency_rate { get { return this.AsDouble(11); } set { this.SetAsDouble(11, value); } }

        public string Type_of_invoice { get { return this.AsString(12); } set { this.SetAsString(12, value); } }

        public double Total { get { return this.AsDouble(13); } set { this.SetAsDouble(13, value); } }

        public double Balance_current_currency { get { return this.AsDouble(14); } set { this.SetAsDouble(14, value); } }

        public double Outgoing_payments_current_currency { get { return this.AsDouble(15); } set { this.SetAsDouble(15, value); } }

        public double Vat_amount { get { return this.AsDouble(16); } set { this.SetAsDouble(16, value); } }

        public double Cargo_fee { get { return this.AsDouble(17); } set { this.SetAsDouble(17, value); } }

        public string Name_of_certifier { get { return this.AsString(18); } set { this.SetAsString(18, value); } }

        public bool Certified { get { return this.AsBoolean(19); } set { this.SetAsBoolean(19, value); } }

        public bool Cancelled { get { return this.AsBoolean(20); } set { this.SetAsBoolean(20, value); } }

        public string Project { get { return this.AsString(21); } set { this.SetAsString(21, value); } }

        public string Profit_centre { get { return this.AsString(22); } set { this.SetAsString(22, value); } }

        public double Journal_number { get { return this.AsDouble(23); } set { this.SetAsDouble(23, value); } }

        public string Note1 { get { return this.AsString(24); } set { this.SetAsString(24, value); } }

        public string Note2 { get { return this.AsString(25); } set { this.SetAsString(25, value); } }

        public string Note3 { get { return this.AsString(26); } set { this.SetAsString(26, value); } }

        public double Currency_unit { get { return this.AsDouble(27); } set { this.SetAsDouble(27, value); } }

        public string Supplier_debt_account { get { return this.AsString(28); } set { this.SetAsString(28, value); } }

        public string Code_of_central_bank { get { return this.AsString(29); } set { this.SetAsString(29, value); } }

        public bool Pay_with_currency_account { get { return this.AsBoolean(30); } set { this.SetAsBoolean(30, value); } }

        public bool Payment_abroad { get { return this.AsBoolean(31); } set { this.SetAsBoolean(31, value); } }

        public double Code_of_charge_on_payment_abroad { get { return this.AsDouble(32); } set { this.SetAsDouble(32, value); } }

        public string Type_in_text { get { return this.AsString(33); } set { this.SetAsString(33, value); } }

        public string Verification_series_id { get { return this.AsString(34); } set { this.SetAsString(34, value); } }

        public string Change_of_stock { get { return this.AsString(35); } set { this.SetAsString(35, value); } }

        // FIKN_NROWS
        public int Nrows { get { return this.AsInteger(37); } set { this.SetAsDouble(37, value); } }


        // FIKN_CRINVOCONNR
        // FIKN_CRINVOCONWHAT
        
        public double Credit_invoice_copy_number { get { return this.AsDouble(38); } set { this.SetAsDouble(38, value); } }
        /// <summary>
        /// Like the copy number above it, this comes back as a double even though it is not an
        /// amount.
        /// </summary>
        public double Credit_invoice_copy_what { get { return this.AsDouble(39); } set { this.SetAsDouble(39, value); } }
        
        // FIKN_CRINVNO
        public string Credit_number { get { return this.AsString(40); } set { this.SetAsString(40, value); } }
        
        // FIKN_IGNCHKINVNR
        public bool Ignore_check_invnr { get { return this.AsBoolean(41); } set { this.SetAsBoolean(41, value); } }

        // FIKN_FILEREF
        public string Document { get { return this.AsString(42); } set { this.SetAsString(42, value); } }
        
        /// <summary>
        /// Here the timestamp is a settable string, unlike the read-only DateTime timestamps of the
        /// other models.
        /// </summary>
        public string Timestamp { get { return this.AsString(43); } set { this.SetAsString(43, value); } }

        /// <summary>
        /// Virtual, so subclasses can change how rows are loaded. Call it before reading Rows.
        /// </summary>
        public virtual void LoadRows()
        {
            int numberOfRows = 0;
            int headerRowPointer = 0;
            string headerRowHandle = string.Empty;

            // add transaction rows if available
            List<SupplierInvoiceRow> rows = new List<SupplierInvoiceRow>();

            // Returns the row count and the pointer to the header's row block, and both drive the
            // loop below.
            this.GetChildRowData(
                out numberOfRows, out headerRowPointer, out headerRowHandle);

            // When there are zero rows the loop is skipped and Rows becomes an empty array.
            if (numberOfRows > 0)
            {
                for (int rowIndex = 0; rowIndex < numberOfRows; rowIndex++)
                {
                    int adkRowPtr = 0;
                    // Reads the native pointer for row rowIndex from the header's row block.
                    // Because Rows[i] is built from native index i, positions in Rows match native
                    // row indexes.
                    Api.AdkGetData(this.adkstruct, headerRowPointer, rowIndex, ref adkRowPtr);

                    SupplierInvoiceRow row = new SupplierInvoiceRow(adkRowPtr);
                    rows.Add(row);
                }
            }
            this.rows = rows.ToArray();
        }

        /// <summary>
        /// i is the number of rows to add. For example, with Nrows 3 and i 2, a block for 5 rows is
        /// created and Nrows becomes 5.
        /// </summary>
        public void AddRows(int i)
        {
            int count = this.Nrows;
            int newCount = this.Nrows + i;

            // The block is created for the full new count, not for just the i added rows.
            int rows = Api.AdkCreateDataRow(9, newCount);
            // Nrows is updated before the block is attached. Both steps are needed for the
            // header's row count and its row block to agree.
            this.Nrows = newCount;

            // Field 36 has no property of its own. It holds the row block and sits between
            // Change_of_stock (35) and Nrows (37).
            Api.AdkSetData(adkstruct, 36, rows);

        }

    }
}
