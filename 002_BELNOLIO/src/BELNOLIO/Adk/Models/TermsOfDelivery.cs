/*
 * Gives read-only access to delivery-terms records (code, text and timestamp), ordered by the
 * DT_CODE sort set in the constructor.
 */
using System;

using AdkNet4Wrapper;
namespace BELNOLIO.Adk.Models
{
    public class TermsOfDelivery : AdkModel
    {
        public TermsOfDelivery()
            : base(AdkTables.TermsOfDelivery)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.DT_CODE;
        }

        public string Code { get { return (this.AsString(0)); } }
        public string Text { get { return this.AsString(1); } }
        public DateTime Timestamp { get { return this.AsDateTime(2); } }
    }
}
