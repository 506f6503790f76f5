/*
 * Read-only model over the ADK bookkeeping-year table, sorted by the booking-year order. Id, Start
 * and End read their fields through the base class string and date accessors.
 */
using System;

namespace BELNOLIO.Adk.Models
{
    public class BookingYear : AdkModel

    {


        public BookingYear() : base(AdkTables.VerificateYears)
        {
            this.AdkSortOrder =  AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_BY_BOOKYEAR_12;
        }


        public string Id
        {
            get { return this.AsString(AdminVerificateYear.BOOKINGYEAR.Id); }

        }
        public DateTime Start
        {
            get { return this.AsDateTime(AdminVerificateYear.BOOKINGYEAR.Start); }

        }
        public DateTime End
        {
            get { return this.AsDateTime(AdminVerificateYear.BOOKINGYEAR.End); }

        }


    }
}
