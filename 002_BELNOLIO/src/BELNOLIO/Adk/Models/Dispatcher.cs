/*
 * Gives read-only typed access to dispatcher records in the Speditor table, with the HM_ID sort
 * order set in the constructor. Code is an alias that returns the same field-0 value as Id.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class Dispatcher : AdkModel
    {
        public Dispatcher()
            : base(AdkTables.Speditor)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.HM_ID;

        }

        public string Id { get { return this.AsString(0); } }
        public string Code { get { return Id; } }
        public string Text { get { return this.AsString(1); } }
        public string Our_customer_number { get { return this.AsString(2); } }
        public DateTime Timestamp { get { return this.AsDateTime(3); } }

    }
}
