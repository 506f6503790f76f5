/*
 * Exposes one record of the accounts table as typed properties, each reading or writing a fixed
 * field index through the AdkModel base accessors for strings, booleans, dates and doubles. The
 * constructor binds the model to AdkTables.Accounts and sets its sort order. The alias and derived
 * members at the end read and write those same fields, so every property here shares one
 * underlying record.
 */
using static AdkNet4Wrapper.Api;

namespace BELNOLIO.Adk.Models
{
    public class Account : AdkModel
    {
        /// <summary>
        /// The fields that the index-based properties read and write belong to the table passed to
        /// the base constructor. The sort order is assigned here, so each new instance starts with
        /// it.
        /// </summary>
        public Account()
            : base(AdkTables.Accounts)
        {
            AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_BY_FOREIGN_KEY; // 21
        }

        /// <summary>
        /// This property has a getter only, so this model never writes field 0.
        /// </summary>
        public string Season_id { get { return AsString(0); } }
        public string Number { get { return AsString(1); } set { SetAsString(1, value); } }
        public string Text { get { return AsString(2); } set { SetAsString(2, value); } }
        public string Vat_code { get { return AsString(3); } set { SetAsString(3, value); } }
        public string Sru_code { get { return AsString(4); } set { SetAsString(4, value); } }
        public string Debit_credit { get { return AsString(5); } set { SetAsString(5, value); } }
        public string Automation_devide { get { return AsString(6); } set { SetAsString(6, value); } }
        public bool Manual_coding { get { return AsBoolean(7); } set { SetAsBoolean(7, value); } }
        public string Profit_centre_on_account { get { return AsString(8); } set { SetAsString(8, value); } }
        public string Profit_centre { get { return AsString(9); } set { SetAsString(9, value); } }
        public string Project_on_account { get { return AsString(10); } set { SetAsString(10, value); } }
        public string Project { get { return AsString(11); } set { SetAsString(11, value); } }
        public string Sub_account { get { return AsString(12); } set { SetAsString(12, value); } }
        public string Sub_account_definition { get { return AsString(13); } set { SetAsString(13, value); } }
        public string Quanitty_unit_on_account { get { return AsString(14); } set { SetAsString(14, value); } }
        public string Quantity_unit { get { return AsString(15); } set { SetAsString(15, value); } }
        public string Quantity_unit_normal { get { return AsString(16); } set { SetAsString(16, value); } }
        public string Row_info_on_account { get { return AsString(17); } set { SetAsString(17, value); } }
        public string Row_info { get { return AsString(18); } set { SetAsString(18, value); } }
        public string Type_of_account { get { return AsString(19); } set { SetAsString(19, value); } }
        public bool Not_active { get { return AsBoolean(20); } set { SetAsBoolean(20, value); } }
        public bool Never_detailed { get { return AsBoolean(21); } set { SetAsBoolean(21, value); } }
        /// <summary>
        /// Timestamp, Saldo and Balance (fields 22 to 24) are read-only here.
        /// </summary>
        public System.DateTime Timestamp { get { return AsDateTime(22); } }
        public double Saldo { get { return AsDouble(23); } }
        public double Balance { get { return AsDouble(24); } }

        /// <summary>
        /// AccountCode is an alias of Number, and both read and write field 1, so they always hold
        /// the same value.
        /// </summary>
        public string AccountCode
        {
            get { return Number; }
            set { Number = value; }
        }

        /// <summary>
        /// AccountName is an alias of Text over field 2, so setting AccountName changes Text as
        /// well.
        /// </summary>
        public string AccountName
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Active is the inverse of Not_active (field 20): Not_active true gives Active false. It
        /// has no setter, so change it by setting Not_active.
        /// </summary>
        public bool Active
        {
            get { return !Not_active; }
        }
    }
}
