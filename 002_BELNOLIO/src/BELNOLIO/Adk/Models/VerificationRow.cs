/*
 * Exposes one verification row as typed properties, bound to a native row pointer such as the one
 * Verification.LoadRows fetches. Most fields can be read and written, but Added and Deleted (slots
 * 6 and 7) are read-only.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class VerificationRow : AdkRowModel
    {
        public VerificationRow(int rowpointer)
            : base(AdkTables.VerificationRows, rowpointer) { }

        public string Aar_id { get { return this.AsString(0); } set { this.SetAsString(0, value); } }
        
        /// <summary>
        /// Ver_nr and Row are read with AsInteger and written through SetAsDouble, so a value such
        /// as 12 is stored as 12.0.
        /// </summary>
        public int Ver_nr { get { return this.AsInteger(1); } set { this.SetAsDouble(1, value); } }
        
        public int Row { get { return this.AsInteger(2); } set { this.SetAsDouble(2, value); } }
        
        public DateTime Date1 { get { return this.AsDateTime(3); } set { this.SetAsDate(3, value); } }
        
        public DateTime Date2 { get { return this.AsDateTime(4); } set { this.SetAsDate(4, value); } }
        
        /// <summary>
        /// Amount is one double slot. Unlike the header's separate Debit and Credit fields, the row
        /// has no split between debit and credit.
        /// </summary>
        public double Amount { get { return this.AsDouble(5); } set { this.SetAsDouble(5, value); } }
        
        /// <summary>
        /// Added and Deleted can only be read; this class offers no way to set them.
        /// </summary>
        public bool Added { get { return this.AsBoolean(6); } }
        
        public bool Deleted { get { return this.AsBoolean(7); } }

        public string Account { get { return this.AsString(8); } set { this.SetAsString(8, value); } }

        public string Info { get { return this.AsString(9); } set { this.SetAsString(9, value); } }

        public string Project { get { return this.AsString(10); } set { this.SetAsString(10, value); } }

        public string Profit_centre { get { return this.AsString(11); } set { this.SetAsString(11, value); } }

        public string Ksign { get { return this.AsString(12); } set { this.SetAsString(12, value); } }

        public string Sub_account { get { return this.AsString(13); } set { this.SetAsString(13, value); } }

        /// <summary>
        /// Quantity is a double slot of its own, separate from Amount.
        /// </summary>
        public double Quantity { get { return this.AsDouble(14); } set { this.SetAsDouble(14, value); } }

        public string Ver_serie { get { return this.AsString(15); } set { this.SetAsString(15, value); } }

    }
}
