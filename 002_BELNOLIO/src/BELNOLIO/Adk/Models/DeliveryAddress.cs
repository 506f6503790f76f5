/*
 * A read-only mapping of a delivery address record to sixteen properties by field position. No
 * property has a setter, so this class only reads addresses.
 */
using System;

namespace BELNOLIO.Adk.Models
{
    public class DeliveryAddress: AdkModel
    {
        /// <summary>
        /// Unlike most models here, the constructor leaves AdkSortOrder untouched, so lookups use
        /// whatever order the inherited property already holds.
        /// </summary>
        public DeliveryAddress()
            : base(AdkTables.DeliveryAdress)
        { }

        public String Customer_number { get { return AsString(0); } }
        public String Delivery_name { get { return AsString(1); } }
        public String Delivery_address { get { return AsString(2); } }
        public String Delivery_address2 { get { return AsString(3); } }
        public String Eanloc { get { return AsString(4); } }
        public String Visiting_address { get { return AsString(5); } }
        public String Zipcode { get { return AsString(6); } }
        public String City { get { return AsString(7); } }
        public String Code_of_country { get { return AsString(8); } }
        public String Country { get { return AsString(9); } }
        public String Telephone1 { get { return AsString(10); } }
        public String Telephone2 { get { return AsString(11); } }
        public String Telephone3 { get { return AsString(12); } }
        public String Fax { get { return AsString(13); } }
        /// <summary>
        /// Timestamp sits at field 14, and Id follows it at field 15.
        /// </summary>
        public DateTime Timestamp { get { return AsDateTime(14); } }
        public String Id { get { return AsString(15); } }
    }
}
