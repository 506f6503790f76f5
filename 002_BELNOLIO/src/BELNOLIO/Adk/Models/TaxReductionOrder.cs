/*
 * Maps a tax-reduction order record to typed properties. Unlike most models here, its constructor
 * assigns no sort order, leaving the base class default. The caller can set the connection number,
 * identity number, name, applied amount and document type; the dates, granted amount, status and
 * timestamp can only be read.
 */
using System;

using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class TaxReductionOrder : AdkModel
    {


        public TaxReductionOrder()
            : base(AdkTables.TaxReductionOrder)
        {

        }

        /// <summary>
        /// Read as a long but written through SetAsDouble, with an implicit conversion from long to
        /// double.
        /// </summary>
        public long Document_connection_number { get { return this.AsLong(0); } set { this.SetAsDouble(0, value); }}
        public string Personal_identity_number { get { return this.AsString(1); } set { this.SetAsString(1, value); } }
        public string Name { get { return this.AsString(2); } set { this.SetAsString(2, value); } }
        public double Applied_amount { get { return this.AsDouble(3); } set { this.SetAsDouble(3, value); } }
        public DateTime Applied_date { get { return this.AsDateTime(4); } }
        public double Granted_amount { get { return this.AsDouble(5); } }
        public DateTime Granted_date { get { return this.AsDateTime(6); } }
        public DateTime Customer_payment_date { get { return this.AsDateTime(7); } }
        public string Status { get { return this.AsString(8); } }
        public DateTime Timestamp { get { return this.AsDateTime(9); } }
        public string Doc_type { get { return this.AsString(10); } set { this.SetAsString(10, value); } }
    }
}
