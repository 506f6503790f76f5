/*
 * Exposes one record of the manual incoming delivery table as typed properties, each reading or
 * writing one numbered field through the base AdkModel helpers, and sets the matching sort order
 * when constructed. Properties are listed by name, not by field index, so indexes 0 to 14 appear
 * out of order.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class ManualDeliveryIn:AdkModel
    {
        public ManualDeliveryIn() : base(AdkTables.ManualDeliveryIn)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_MANUAL_IN_DELIVERY;
        }
        public string Account
        {
            get { return AsString(9); }
            set { SetAsString(9, value); }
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
            get { return AsBoolean(12); }
            set { SetAsBoolean(12, value); }
        }
        public double Cargo_each
        {
            get { return AsDouble(7); }
            set { SetAsDouble(7, value); }
        }
        public DateTime Date
        {
            get { return AsDateTime(1); }
            set { SetAsDate(1, value); }
        }
        /// <summary>
        /// This document number is an int, while ManualDeliveryOut uses a long. Both write the
        /// number through SetAsDouble.
        /// </summary>
        public int Document_number
        {
            get { return AsInteger(0); }
            set { SetAsDouble(0, value); }
        }
        /// <summary>
        /// Journal_printed, TimeStamp and Unit have no setters and can only be read.
        /// </summary>
        public Boolean Journal_printed
        {
            get { return AsBoolean(13); }
        }
        public double PriceEach
        {
            get { return AsDouble(6); }
            set { SetAsDouble(6, value); }
        }
        public string Profit_centre
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }
        public string Project
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }
        public double Quantity
        {
            get { return AsDouble(5); }
            set { SetAsDouble(5, value); }
        }
        public string Text
        {
            get { return AsString(8); }
            set { SetAsString(8, value); }
        }
        public DateTime TimeStamp
        {
            get { return AsDateTime(14); }
        }
        public string Unit
        {
            get { return AsString(4); }
        }
    }
}
