/*
 * Maps a verification header to typed properties and keeps a managed Rows array of VerificationRow
 * wrappers next to the header's native row block. LoadRows builds Rows so that Rows[i] wraps
 * native row i. DeleteRow depends on that alignment: it deletes the native row at the same
 * position in Rows, then drops the row from the array. AddRows attaches a larger native block and
 * updates Nrows but leaves Rows as it was.
 */
using AdkNet4Wrapper;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BELNOLIO.Adk.Models
{
    public class Verification : AdkModel
    {
        public VerificationRow[] Rows { get; set; }

        public Verification()
            : base(AdkTables.Verifications)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.VER_NR;
        }
        /// <summary>
        /// For example, with Nrows 4 and i 1, a block for 5 rows is created, Nrows becomes 5 and
        /// the block is attached to field 14 of the header.
        /// </summary>
        public void AddRows(int i)
        {
            int count = this.Nrows;
            int newCount = this.Nrows + i;

            int rows = Api.AdkCreateDataRow(66, newCount);
            this.Nrows = newCount;

            Api.AdkSetData(adkstruct, 14, rows);

        }

        /// <summary>
        /// Rows must already be loaded. If Rows is null, Array.IndexOf throws ArgumentNullException
        /// before any native change is made.
        /// </summary>
        public virtual void DeleteRow(VerificationRow theRow)
        {
            Int32 rowIndex = Array.IndexOf(Rows, theRow);
            // A row that is not in Rows raises IndexOutOfRangeException and leaves both the native
            // rows and Rows untouched.
            if(rowIndex < 0) { throw new IndexOutOfRangeException("The requested row isn't present in Rows."); }

            // The native delete runs first, using the index taken from Rows. For example, with
            // Rows [a, b, c], deleting b removes native row 1 and Rows becomes [a, c], so
            // positions stay aligned for the next call.
            DeleteChildRow(rowIndex);

            List<VerificationRow> vrs = Rows.ToList();
            vrs.Remove(theRow);
            // Rows is replaced by a new array rather than edited in place, so code that still
            // holds the old array also still holds the deleted row.
            Rows = vrs.ToArray();
        }

        /// <summary>
        /// Virtual, so subclasses can change how rows are loaded. DeleteRow needs this method to
        /// have run first.
        /// </summary>
        public virtual void LoadRows()
        {
            int numberOfRows = 0;
            int headerRowPointer = 0;
            string headerRowHandle = string.Empty;

            // add transaction rows if available
            List<VerificationRow> rows = new List<VerificationRow>();

            this.GetChildRowData(
                out numberOfRows, out headerRowPointer, out headerRowHandle);

            if (numberOfRows > 0)
            {
                for (int rowIndex = 0; rowIndex < numberOfRows; rowIndex++)
                {
                    int adkRowPtr = 0;
                    // Fetches the native pointer for row rowIndex; building the list in index
                    // order is what keeps Rows aligned with the native positions.
                    Api.AdkGetData(this.adkstruct, headerRowPointer, rowIndex, ref adkRowPtr);

                    VerificationRow row = new VerificationRow(adkRowPtr);
                    rows.Add(row);
                }
            }
            // Replaces Rows completely. With no rows it becomes an empty array, not null.
            this.Rows = rows.ToArray();
        }


        public string Aar_id { get { return this.AsString(0); } set { this.SetAsString(0, value); } }

        public int Ver_nr { get { return this.AsInteger(1); } set { this.SetAsDouble(1, value); } }

        public string Info { get { return this.AsString(5); } set { this.SetAsString(5, value); } }

        /// <summary>
        /// The three date fields are written with SetAsDate and read back with AsDateTime.
        /// </summary>
        public DateTime Date1 { get { return this.AsDateTime(2); } set { this.SetAsDate(2, value); } }
        
        public DateTime Date2 { get { return this.AsDateTime(3); } set { this.SetAsDate(3, value); } }
        
        public DateTime Date3 { get { return this.AsDateTime(4); } set { this.SetAsDate(4, value); } }
        
        public double Debit { get { return this.AsDouble(6); } set { this.SetAsDouble(6, value); } }
        
        public double Credit { get { return this.AsDouble(7); } set { this.SetAsDouble(7, value); } }
        
        public double Debit_r { get { return this.AsDouble(8); } set { this.SetAsDouble(8, value); } }
        
        public double Credit_r { get { return this.AsDouble(9); } set { this.SetAsDouble(9, value); } }

        public string Sign { get { return this.AsString(10); } set { this.SetAsString(10, value); } }

        public string Ksign { get { return this.AsString(11); } set { this.SetAsString(11, value); } }

        public int Corrects { get { return this.AsInteger(13); } set { this.SetAsDouble(13, value); } }

        public double Corrected { get { return this.AsDouble(13); } set { this.SetAsDouble(13, value); } }

        /// <summary>
        /// Read as an integer and written through SetAsDouble. AddRows reads this value and then
        /// updates it.
        /// </summary>
        public int Nrows { get { return this.AsInteger(15); } set { this.SetAsDouble(15, value); } }

        public string Ver_serie { get { return this.AsString(16); } set { this.SetAsString(16, value); } }

        public string Type_of_journal { get { return this.AsString(17); } set { this.SetAsString(17, value); } }

        public int Journal_nr { get { return this.AsInteger(18); } set { this.SetAsDouble(18, value); } }

        public DateTime Timestamp { get { return this.AsDateTime(19); } }
    }
}
