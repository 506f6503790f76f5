/*
 * Mirrors ManualDeliveryIn for the outgoing manual delivery table, with its own sort order and
 * field layout. It has no price or cargo fields, so Text, Account and later fields sit at lower
 * indexes; Account, for example, is 7 here and 9 there.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class ManualDeliveryOut : AdkModel
    {
        public ManualDeliveryOut() : base(AdkTables.ManualDeliveryOut)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_MANUAL_OUT_DELIVERY;
        }
        public string Account
        {
            get { return AsString(7); }
            set { SetAsString(7, value); }
        }
        public string Article_name
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }
        public string Article_number
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }
        public Boolean Canceled
        {
            get { return AsBoolean(10); }
            set { SetAsBoolean(10, value); }
        }
        public DateTime Date
        {
            get { return AsDateTime(1); }
            set { SetAsDate(1, value); }
        }
        /// <summary>
        /// Read back with AsLong and written through SetAsDouble, like the other numeric fields.
        /// </summary>
        public long Document_number
        {
            get { return AsLong(0); }
            set { SetAsDouble(0, value); }
        }
        /// <summary>
        /// Journal_printed, TimeStamp and Unit have no setters, so this class can only read them.
        /// </summary>
        public Boolean Journal_printed
        {
            get { return AsBoolean(11); }
        }
        public string Profit_centre
        {
            get { return AsString(8); }
            set { SetAsString(8, value); }
        }
        public string Project
        {
            get { return AsString(9); }
            set { SetAsString(9, value); }
        }
        public double Quantity
        {
            get { return AsDouble(5); }
            set { SetAsDouble(5, value); }
        }
        public string Text
        {
            get { return AsString(6); }
            set { SetAsString(6, value); }
        }
        public DateTime TimeStamp
        {
            get { return AsDateTime(12); }
        }
        public string Unit
        {
            get { return AsString(4); }
        }
    }
}
