/*
 * Exposes one contact record as typed properties over numbered fields, reading and writing them
 * through the AdkModel base accessors. The constructor binds the model to AdkTables.Contact and
 * sets a first-name sort order. Properties are declared out of field order, and indexes 4, 5, 13
 * and 17 have no property.
 */
using static AdkNet4Wrapper.Api;

namespace BELNOLIO.Adk.Models
{
    public class Contact : AdkModel
    {
        public Contact()
            : base(AdkTables.Contact)
        {
            AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_BY_FIRST_NAME; // 184
        }

        /// <summary>
        /// Field 0 is exposed as a nullable double, but the getter wraps the plain double from
        /// AsDouble, so it never returns null.
        /// </summary>
        public double? Id
        {
            get { return AsDouble(0); }
            set
            {
                // Assigning null is ignored and leaves field 0 unchanged rather than clearing it.
                if (!value.HasValue)
                    return;
                SetAsDouble(0, value.Value);
            }
        }

        /// <summary>
        /// Notes maps to field 18, the highest index this class uses.
        /// </summary>
        public string Notes { get { return AsString(18); } set { SetAsString(18, value); } }
        public string Customer_number { get { return AsString(3); } set { SetAsString(3, value); } }
        public string Sign { get { return AsString(1); } set { SetAsString(1, value); } }
        public string Mailing_address { get { return AsString(11); } set { SetAsString(11, value); } }
        public string Mailing_address2 { get { return AsString(12); } set { SetAsString(12, value); } }
        public string Zip_code { get { return AsString(14); } set { SetAsString(14, value); } }
        public string City { get { return AsString(15); } set { SetAsString(15, value); } }
        public string Code_of_country { get { return AsString(16); } set { SetAsString(16, value); } }
        public string Email { get { return AsString(9); } set { SetAsString(9, value); } }
        public string Company_name { get { return AsString(10); } set { SetAsString(10, value); } }
        public string Mobile_phone { get { return AsString(8); } set { SetAsString(8, value); } }
        public string Name { get { return AsString(2); } set { SetAsString(2, value); } }
        public string Telephone { get { return AsString(6); } set { SetAsString(6, value); } }
        public string Telephone2 { get { return AsString(7); } set { SetAsString(7, value); } }
    }
}
