/*
 * Maps a customer-payment record to typed properties, each reading or writing one numbered field
 * of the record through the AdkModel helpers. The constructor selects the CustomerPayments table
 * and assigns the IBETALN_NR sort order; saving and navigation are left to the base class. Integer
 * fields are written with SetAsDouble, so each int value is converted to a double on the way in.
 */
using System;

using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class CustomerPayment : AdkModel
    {


        public CustomerPayment()
            : base(AdkTables.CustomerPayments)
        {
            // The sort order is assigned in the constructor, so it is already in place before any
            // caller uses the instance.
            this.AdkSortOrder = Api.ADK_SORT_ORDER.IBETALN_NR;
        }

        public int Nr { get { return this.AsInteger(0); } }
        /// <summary>
        /// Read as an integer but written through SetAsDouble; the int converts implicitly, so 1042
        /// is stored as 1042.0.
        /// </summary>
        public int Invoice_number { get { return this.AsInteger(1); } set { this.SetAsDouble(1, value); } }
        /// <summary>
        /// Dates are written with SetAsDate and read back with AsDateTime.
        /// </summary>
        public DateTime Date { get { return this.AsDateTime(2); } set { this.SetAsDate(2, value); } }
        public bool Adjustment_fl { get { return this.AsBoolean(3); } }
        public bool Adjustment_due_to_currency { get { return this.AsBoolean(4); } }
        public bool Fee { get { return this.AsBoolean(5); } }
        /// <summary>
        /// Currency_rate and Amount_currency can be set, but the kronor amount in field 8 can only
        /// be read; this class offers no way to write it.
        /// </summary>
        public double Currency_rate { get { return this.AsDouble(6); } set { this.SetAsDouble(6, value); } }
        public double Amount_currency { get { return this.AsDouble(7); } set { this.SetAsDouble(7, value); } }
        public double Amount_kr { get { return this.AsDouble(8); } }
        public string Paytext { get { return this.AsString(9); } }
        public string Currecny_code { get { return this.AsString(10); } set { this.SetAsString(10, value); } }
        public string Payment_code { get { return this.AsString(11); } set { this.SetAsString(11, value); } }
        // IBETALN_C_STATUS
        public string Status { get { return this.AsString(12); } }
        public string Verid { get { return this.AsString(13); } }
        public bool Included_in_payment_batch { get { return this.AsBoolean(14); } }
        public int Journal_number { get { return this.AsInteger(15); } }
        public int Ver_number { get { return this.AsInteger(16); } }
        public string Ver_series { get { return this.AsString(17); } }
        public double Amount_out { get { return this.AsDouble(18); } }
        public double Amount { get { return this.AsDouble(19); } set { this.SetAsDouble(19, value); } }
        public string Adjustment_code { get { return this.AsString(20); } set { this.SetAsString(20, value); } }
        public double Adjustment { get { return this.AsDouble(21); } set { this.SetAsDouble(21, value); } }
        public double Adjustment_kr { get { return this.AsDouble(22); } set { this.SetAsDouble(22, value); } }
        public string Account { get { return this.AsString(23); } set { this.SetAsString(23, value); } }
        /// <summary>
        /// Canceled and Not_done are the only boolean fields with setters. Every other flag in this
        /// class is read-only.
        /// </summary>
        public bool Canceled { get { return this.AsBoolean(24); } set { this.SetAsBoolean(24, value); } }
        /// <summary>
        /// Row_number and Connection_row follow the same pattern as Invoice_number: read as an int
        /// and written as a double.
        /// </summary>
        public int Row_number { get { return this.AsInteger(25); } set { this.SetAsDouble(25, value); } }
        public int Connection_row { get { return this.AsInteger(26); } set { this.SetAsDouble(26, value); } }
        public bool File_fl { get { return this.AsBoolean(27); } }
        public bool Not_done { get { return this.AsBoolean(28); } set { this.SetAsBoolean(28, value); } }
        public string Invoice_ref { get { return this.AsString(29); } }
        public string Status_c { get { return this.AsString(30); } }
        public bool Settled { get { return this.AsBoolean(31); } }
        /// <summary>
        /// The settled invoice number comes back as a double, while Invoice_number is an int, so
        /// convert one of them before comparing.
        /// </summary>
        public double Settled_invoice_nr { get { return this.AsDouble(32); } }

        public double Amount_fee { get { return this.AsDouble(33); } }

        public double Amountdemand { get { return this.AsDouble(34); } }
        public bool Amount_canceled { get { return this.AsBoolean(35); } }

        public double Amount_paid { get { return this.AsDouble(36); } }

        // IBETALN_ROW_TYPE
        public string Row_type { get { return this.AsString(37); } set { this.SetAsString(37, value); } }

        /// <summary>
        /// Read-only; this class never sets the timestamp.
        /// </summary>
        public DateTime Timestamp { get { return this.AsDateTime(38); } }
    }
}
