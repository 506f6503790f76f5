/*
 * Maps one supplier record onto typed properties. Each property reads and writes one fixed field
 * index, from 0 through 57, of the record the AdkModel base is positioned on, using the string,
 * double or boolean accessors. GetAddress then gathers the name, address, city, country and
 * location fields into an invoice-type Address object. Because every property is bound to a
 * position rather than a name, inserting or reordering an index shifts the meaning of every later
 * field.
 */
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;
using BeltaVex.Adk.Models;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Ties the class to the SUPPQQ table name through the custom attribute declared in
    /// Attributes.cs.
    /// </summary>
    [AdminDBTableName("SUPPQQ")]
    public class Supplier
        : AdkModel
    {
        /// <summary>
        /// Passes AdkTables.Supplier to the base so every accessor below addresses that table.
        /// Unlike ProfitCentre and TermsOfPayment, this constructor sets no sort order, so the base
        /// default applies.
        /// </summary>
        public Supplier()
            : base(AdkTables.Supplier)
        {
        }

        /// <summary>
        /// Field 0 holds the supplier number and is the first of 58 positional fields.
        /// </summary>
        public string Number
        {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }

        public string Name
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        public string Short_name
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        /// <summary>
        /// In GetAddress, Mailing_address and Mailing_address2 become Address1 and Address2, while
        /// Visiting_address goes to Address3.
        /// </summary>
        public string Mailing_address
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        public string Mailing_address2
        {
            get { return AsString(4); }
            set { SetAsString(4, value); }
        }

        public string Visiting_address
        {
            get { return AsString(5); }
            set { SetAsString(5, value); }
        }

        /// <summary>
        /// Zipcode, City and Country fill ZipCode, City and CountryName of the address object.
        /// Country is free text, separate from the code held in Code_of_country at index 32.
        /// </summary>
        public string Zipcode
        {
            get { return AsString(6); }
            set { SetAsString(6, value); }
        }

        public string City
        {
            get { return AsString(7); }
            set { SetAsString(7, value); }
        }

        public string Country
        {
            get { return AsString(8); }
            set { SetAsString(8, value); }
        }

        public string Telephone
        {
            get { return AsString(9); }
            set { SetAsString(9, value); }
        }

        public string Telephone2
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }

        public string Fax
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }

        /// <summary>
        /// Reference at index 12 and Our_reference at index 13 are separate fields, each with its
        /// own getter and setter.
        /// </summary>
        public string Reference
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        /// <summary>
        /// The name of the contact person at your company. The name that is inserted when new transactions
        /// are created – for example for accounts receivable invoices, quotations and supplier
        /// orders. Although the name can be changed without problem, it must always be written.
        /// </summary>
        public string Our_reference
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }

        /// <summary>
        /// Stored as plain text. This property performs no check itself, and
        /// Ignore_organisation_number_check at index 53 is a separate boolean field.
        /// </summary>
        public string Organisation_number
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        /// <summary>
        /// Currency and language are held as code strings, not enums, so no parsing or validation
        /// happens in these accessors.
        /// </summary>
        public string Code_of_currency
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }

        public string Code_of_language
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }

        public string Bgiro
        {
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }

        public string Pgiro
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }

        public string Our_customer_number
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }

        /// <summary>
        /// The credit limit for the supplier.
        /// </summary>
        public double Credit_limit
        {
            // Credit_limit, Debt and Payment_sent, at indexes 20 to 22, are doubles read with
            // AsDouble and written with SetAsDouble.
            get { return AsDouble(20); }
            set { SetAsDouble(20, value); }
        }

        public double Debt
        {
            get { return AsDouble(21); }
            set { SetAsDouble(21, value); }
        }

        public double Payment_sent
        {
            get { return AsDouble(22); }
            set { SetAsDouble(22, value); }
        }

        /// <summary>
        /// The date is kept as a string at index 23 rather than through a date accessor, so callers
        /// parse or format it themselves.
        /// </summary>
        public string Last_invoice_date
        {
            get { return AsString(23); }
            set { SetAsString(23, value); }
        }

        /// <summary>
        ///This year’s sales to the supplier. Currently approved for approval in Menu | Statements | Sales statements | Transaction base | Listing sales to client
        ///</summary>
        public double Accumulate_turnover_this_year
        {
            get { return AsDouble(24); }
            set { SetAsDouble(24, value); }
        }

        /// <summary>
        /// Last year's counterpart, at index 25, uses the same double accessors as this year's
        /// figure.
        /// </summary>
        public double Accumulate_turn_over_last_year
        {
            get { return AsDouble(25); }
            set{ SetAsDouble(25, value); }
        }

        public string Code_of_terms_of_payment
        {
            get { return AsString(26); }
            set { SetAsString(26, value); }
        }

        public string Code_of_terms_of_delivery
        {
            get { return AsString(27); }
            set { SetAsString(27, value); }
        }

        public string Code_of_way_of_delivery
        {
            get { return AsString(28); }
            set { SetAsString(28, value); }
        }

        public string Remark1
        {
            get { return AsString(29); }
            set { SetAsString(29, value); }
        }

        public string Remark2
        {
            get { return AsString(30); }
            set { SetAsString(30, value); }
        }

        public string Sort_order
        {
            get { return AsString(31); }
            set { SetAsString(31, value); }
        }

        /// <summary>
        /// Code_of_country feeds CountryCode in GetAddress.
        /// </summary>
        public string Code_of_country
        {
            get { return AsString(32); }
            set { SetAsString(32, value); }
        }

        public string Code_of_central_bank
        {
            get { return AsString(33); }
            set { SetAsString(33, value); }
        }

        /// <summary>
        /// The bank's receiver number is stored as a double at index 34, unlike the neighbouring
        /// bank fields, which are strings.
        /// </summary>
        public double Reciever_number_of_bank
        {
            get { return AsDouble(34); }
            set { SetAsDouble(34, value); }
        }

        public string Swift_address
        {
            get { return AsString(35); }
            set { SetAsString(35, value); }
        }

        public string Code_of_bank
        {
            get { return AsString(36); }
            set { SetAsString(36, value); }
        }

        public string Name_of_bank
        {
            get { return AsString(37); }
            set { SetAsString(37, value); }
        }

        public string Adress_of_bank
        {
            get { return AsString(38); }
            set { SetAsString(38, value); }
        }

        public string Zipcode_of_bank
        {
            get { return AsString(39); }
            set { SetAsString(39, value); }
        }

        public string City_of_bank
        {
            get { return AsString(40); }
            set { SetAsString(40, value); }
        }

        /// <summary>
        /// Payment_abroad at index 41 is a double, while the fee code for payments abroad at index
        /// 42 is a string.
        /// </summary>
        public double Payment_abroad
        {
            get { return AsDouble(41); }
            set { SetAsDouble(41, value); }
        }

        public string Bg_code_of_fee_for_payment_abroad
        {
            get { return AsString(42); }
            set { SetAsString(42, value); }
        }

        public string Email
        {
            get { return AsString(43); }
            set { SetAsString(43, value); }
        }

        public string Www
        {
            get { return AsString(44); }
            set { SetAsString(44, value); }
        }

        public string Document
        {
            get { return AsString(45); }
            set { SetAsString(45, value); }
        }

        /// <summary>
        /// The booleans at indexes 46, 47, 49, 53 and 57 use AsBoolean and SetAsBoolean; the rest
        /// of the record is strings and doubles.
        /// </summary>
        public bool Ocr_supplier
        {
            get { return AsBoolean(46); }
            set { SetAsBoolean(46, value); }
        }

        public bool Currency_account
        {
            get { return AsBoolean(47); }
            set { SetAsBoolean(47, value); }
        }

        /// <summary>
        /// Eanloc becomes GS1LocNo in GetAddress.
        /// </summary>
        public string Eanloc
        {
            get { return AsString(48); }
            set { SetAsString(48, value); }
        }

        public bool Eu_payment_sek_eur
        {
            get { return AsBoolean(49); }
            set { SetAsBoolean(49, value); }
        }

        public string Notes
        {
            get { return AsString(50); }
            set { SetAsString(50, value); }
        }

        public string Mobile_phone
        {
            get { return AsString(51); }
            set { SetAsString(51, value); }
        }

        public string Sign
        {
            get { return AsString(52); }
            set { SetAsString(52, value); }
        }

        public bool Ignore_organisation_number_check
        {
            get { return AsBoolean(53); }
            set { SetAsBoolean(53, value); }
        }

        /// <summary>
        /// Timestamp is read and written as a string here, whereas TermsOfPayment and Language
        /// expose theirs as DateTime.
        /// </summary>
        public string Timestamp
        {
            get { return AsString(54); }
            set { SetAsString(54, value); }
        }

        /// <summary>
        /// Enter a profit center code. You must specify a unique code, between 4 and 20 characters long,
        /// and a short text. The code is first entered in setup then customer. The code is later filtered.
        /// </summary>
        public string Profit_centre
        {
            get { return AsString(55); }
            set { SetAsString(55, value); }
        }

        /// <summary>
        /// Enter a code for the supplier that specifies a project. The codes are between four and six
        /// characters long, which includes five and six. We recommend following a certain standard,
        /// alternatively that the codes are always six characters. If a code has already been created
        /// you can see it by double-clicking in the field. A hitlist is only shown if several codes exist.
        /// Anyway, you can use Add if the code is not already indexed.
        /// </summary>
        public string Project
        {
            get { return AsString(56); }
            set { SetAsString(56, value); }
        }

        /// <summary>
        /// Index 57 is the last field this class maps.
        /// </summary>
        public bool InActive
        {
            get { return AsBoolean(57); }
            set { SetAsBoolean(57, value); }
        }

        /// <summary>
        /// Builds a new Address from the current field values on every call, so later navigation or
        /// setter calls don't alter an Address already returned. Unlike Prm.GetInvoiceAddress, it
        /// also fills Address2 from Mailing_address2.
        /// </summary>
        public BeltaVex.Adk.Models.Address GetAddress()
        {
            // AddressType is fixed to the invoice constant cast to int. This class has no delivery
            // variant, whereas Prm also offers GetDeliveryAddress.
            return new Address()
            {
                Address1 = Mailing_address,
                Address2 = Mailing_address2,
                Address3 = Visiting_address,
                AddressType = (int)ADK_ADDRESSTYPE.ADK_ADDRESSTYPE_INVOICE,
                City = City,
                CountryCode = Code_of_country,
                CountryName = Country,
                GS1LocNo = Eanloc,
                Name = Name,
                ZipCode = Zipcode
            };
        }
    }
}
