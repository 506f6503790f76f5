/*
 * A read-write mapping of a project record by field position, with lookups through the
 * ADK_PROJEKT_1 sort order. Fields 0 to 22 each have one property, and only Timestamp at field 21
 * lacks a setter.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class Project : AdkModel
    {
        public Project()
            : base(AdkTables.Projects)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_PROJEKT_1;
        }

        public String Code { get { return AsString(0); } set { SetAsString(0, value); } }

        public String Name { get { return AsString(1); } set { SetAsString(1, value); } }
        /// <summary>
        /// The three dates at fields 2 to 4 are written with SetAsDate and read back with
        /// AsDateTime.
        /// </summary>
        public DateTime Date_of_beginning { get { return AsDateTime(2); } set { SetAsDate(2, value); } }

        public DateTime Date_of_end { get { return AsDateTime(3); } set { SetAsDate(3, value); } }
        public DateTime Date_of_closure { get { return AsDateTime(4); } set { SetAsDate(4, value); } }

        public String Responsible_of_project { get { return AsString(5); } set { SetAsString(5, value); } }
        /// <summary>
        /// Customer number and customer name are separate fields, 6 and 7, and are set
        /// independently.
        /// </summary>
        public String Customer_number { get { return AsString(6); } set { SetAsString(6, value); } }
        public String Customer_name { get { return AsString(7); } set { SetAsString(7, value); } }

        /// <summary>
        /// Our order number is read as an int but written through SetAsDouble, so the int widens to
        /// double. The customer's order number next to it stays text.
        /// </summary>
        public int Our_order_number { get { return AsInteger(8); } set { SetAsDouble(8, value); } }
        public String Customer_order_number { get { return AsString(9); } set { SetAsString(9, value); } }
        public String Customer_reference_name { get { return AsString(10); } set { SetAsString(10, value); } }
        public String Telephone { get { return AsString(11); } set { SetAsString(11, value); } }
        public String Fax { get { return AsString(12); } set { SetAsString(12, value); } }

        public String Note_about_workplace { get { return AsString(13); } set { SetAsString(13, value); } }
        public String Note_about_workplace2 { get { return AsString(14); } set { SetAsString(14, value); } }
        public String Note1 { get { return AsString(15); } set { SetAsString(15, value); } }
        public String Note2 { get { return AsString(16); } set { SetAsString(16, value); } }
        public String Note3 { get { return AsString(17); } set { SetAsString(17, value); } }
        public String Note4 { get { return AsString(18); } set { SetAsString(18, value); } }
        public String Chart_of_accounts_type { get { return AsString(19); } set { SetAsString(19, value); } }
        /// <summary>
        /// A boolean field written with SetAsBoolean.
        /// </summary>
        public Boolean Closed { get { return AsBoolean(20); } set { SetAsBoolean(20, value); } }
        public DateTime Timestamp { get { return AsDateTime(21); } }
        /// <summary>
        /// Document_path follows the read-only Timestamp, sits at field 22, and is writable.
        /// </summary>
        public String Document_path { get { return AsString(22); } set { SetAsString(22, value); } }



    }
}
