/*
 * Maps one record of the periodic adjustment table to typed properties, each reading or writing a
 * fixed column through the helpers inherited from AdkModel. The constructor binds the table and
 * sets the sort order; every other member is a column accessor.
 */
using System;
using AdkNet4Wrapper;
using BeltaVex.Adk;

namespace BELNOLIO.Adk.Models
{
    public class PeriodicAdjustment : AdkModel
    {
        public PeriodicAdjustment()
            : base(AdkTables.PeriodicAdjustment)
        {
            // The sort order is cast from a raw integer rather than taken from a named
            // ADK_SORT_ORDER member.
            this.AdkSortOrder = (Api.ADK_SORT_ORDER)232;
        }

        #region Field implementation
        //Column 0
        public string Id
        {
            // Id has no setter, so the model cannot assign a record's identifier.
            get { return this.AsString(0); }
        }
        //Column 1
        public string Text
        {
            get { return this.AsString(1); }
            set { this.SetAsString(1, value); }
        }
        //Column 2
        public string Account
        {
            get { return this.AsString(2); }
        }

        //Column 3
        public DateTime Date
        {
            get { return this.AsDateTime(3); }
            set { this.SetAsDate(3, value); }
        }
        //Column 4
        public double RemainingAmount
        {
            // RemainingAmount, NumberDone, TotalAmount, DoneAmount and AmountToDo are all
            // getter-only, so the model reads these figures but cannot write them.
            get { return this.AsDouble(4); }
        }
        //Column 5
        public double NumberDone
        {
            get { return this.AsDouble(5); }
        }
        //Column 6
        public DateTime StartDate
        {
            get { return this.AsDateTime(6); }
            set { this.SetAsDate(6, value); }
        }
        //Column 7
        public DateTime EndDate
        {
            // EndDate has no setter, unlike StartDate.
            get { return this.AsDateTime(7); }
        }

        //Column 8
        public double TotalAmount
        {
            get { return this.AsDouble(8); }
        }
        //Column 9
        public double DoneAmount
        {
            get { return this.AsDouble(9); }
        }
        //Column 10
        public double AmountToDo
        {
            get { return this.AsDouble(10); }
        }

        //Column 11
        public string ContraAccount
        {
            get { return this.AsString(11); }
            set { this.SetAsString(11, value); }
        }

        //Column 12
        public double NumberOfMonths
        {
            // The month count is held as a double, so a whole count such as 12 is written as 12.0.
            get { return this.AsDouble(12); }
            set { this.SetAsDouble(12, value); }
        }

        //Column 13
        public string Project
        {
            get { return this.AsString(13); }
            set { this.SetAsString(13, value); }
        }
        //Column 14
        public string ProfitCentre
        {
            get { return this.AsString(14); }
            set { this.SetAsString(14, value); }
        }
        //Column 15
        public string VerSerie
        {
            get { return this.AsString(15); }
            set { this.SetAsString(15, value); }
        }

        //Column 16
        public double Type
        {
            // Type is read and written as a plain double rather than as an enum or a string.
            get { return this.AsDouble(16); }
            set { this.SetAsDouble(16, value); }
        }
        //Column 17
        public double ConnectedDocument
        {
            get { return this.AsDouble(17); }
            set { this.SetAsDouble(17, value); }
        }
        //Column 18
        public string ConnectedVerSerie
        {
            get { return this.AsString(18); }
            set { this.SetAsString(18, value); }
        }

        //Column 19
        public bool ShowDone
        {
            get { return this.AsBoolean(19); }
            set { this.SetAsBoolean(19, value); }
        }

        //Column 20
        public string Name
        {
            get { return this.AsString(20); }
            set { this.SetAsString(20, value); }
        }

        //Column 21
        public double ConnectedRowNumber
        {
            get { return this.AsDouble(21); }
            set { this.SetAsDouble(21, value); }
        }
        //Column 22
        public string BookingYearId
        {
            get { return this.AsString(22); }
            set { this.SetAsString(22, value); }
        }
        #endregion
    }
}
