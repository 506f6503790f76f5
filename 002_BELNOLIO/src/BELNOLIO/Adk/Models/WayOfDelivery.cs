/*
 * Gives read-only access to way-of-delivery records (code, text and timestamp), ordered by the
 * WD_CODE sort set in the constructor.
 */
using System;

using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class WayOfDelivery : AdkModel
    {


        public WayOfDelivery()
            : base(AdkTables.WayOfDelivery)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.WD_CODE;

        }

        public string Code { get { return this.AsString(0); } }
        public string Text { get { return this.AsString(1); } }
        public DateTime Timestamp { get { return this.AsDateTime(2); } }
    }
}
