using System;
using System.Collections.Generic;
using System.Linq;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Wraps one offer record from the AdkNet4Wrapper offer table. Every header property is a
    /// read-only string fetched by field index through AsString, so numbers, dates and flags come
    /// back as text, and callers parse them as needed. Indexes run from 0x0 to 0x8b. 0x4f is not
    /// exposed, so a new field must be added at its own index rather than by counting properties.
    /// </summary>
    public class Offer : AdkModel
    {
        /// <summary>
        /// Binds the model to AdkTables.Offer so the base class opens and reads the offer table and
        /// not some other document table.
        /// </summary>
        public Offer()
            : base(AdkTables.Offer)
        {
            // Sets the sort order that the base class uses when it walks offers, here by offer
            // number. Changing it changes the order in which records are returned.
            AdkSortOrder = Api.ADK_SORT_ORDER.OFFER_NUMBER;
        }

        /// <summary>
        /// Collection of the type <see cref="OfferRow"/> of all rows connected to the offer. 
        /// Use the inherited  <see cref="AdkModel.ReadRows"/> to load the rows. 
        /// The basic property <see cref="AdkModel.NrOfRows"/> tells how many rows are connected to the offer.
        /// </summary>
        public OfferRow[] rows { get; set; }

        /// Description: Document number
        public string Document_number { get { return AsString(0x0); } }

        /// Description: Document connection no 1
        public string Document_connection_number1 { get { return AsString(0x1); } }

        /// Description: Document connection no 2
        public string Document_connection_number2 { get { return AsString(0x2); } }

        /// Description: Document connection no 3
        public string Document_connection_number3 { get { return AsString(0x3); } }

        /// Description: Document connection no 4
        public string Document_connection_number4 { get { return AsString(0x4); } }

        /// Description: Document not done
        public string Document_not_done { get { return AsString(0x5); } }

        /// Description: Document marked printed
        public string Document_printed { get { return AsString(0x6); } }

        /// Description: Document cancelled
        public string Document_cancelled { get { return AsString(0x7); } }

        /// Description: Document date
        /// <remarks>Date</remarks>
        public string Document_date1 { get { return AsString(0x8); } }

        /// Description: Document date, valid until
        /// <remarks>Date</remarks>
        public string Document_date2 { get { return AsString(0x9); } }

        /// Description: Delivered
        public string Order_delivered { get { return AsString(0xa); } }

        /// Description: Printed picking list
        public string Order_pick_printed { get { return AsString(0xb); } }

        /// Description: Printed accompanying delivery note
        public string Order_delivery_note_printed { get { return AsString(0xc); } }

        /// Description: Type of invoice
        /// <value>
        ///     0 = Net invoice
        ///     1 = No invoice
        ///     2 = Gross invoice
        ///     3 = Collective invoice
        /// </value>
        public string Type_of_invoice { get { return AsString(0xd); } }

        /// Description: Customer no.
        public string Customer_number { get { return AsString(0xe); } }

        /// Description: Customer name
        public string Customer_name { get { return AsString(0xf); } }

        /// Description: Invoice address
        public string Mailing_address1 { get { return AsString(0x10); } }

        /// Description: Invoice address 2 row
        public string Mailing_address2 { get { return AsString(0x11); } }

        /// Description: Postal code
        public string Zipcode { get { return AsString(0x12); } }

        /// Description: City
        public string City { get { return AsString(0x13); } }

        /// Description: Country
        public string Country { get { return AsString(0x14); } }

        /// Description: Delivery address
        public string Delivery_name { get { return AsString(0x15); } }

        /// Description: Delivery address
        public string Delivery_mailing_address1 { get { return AsString(0x16); } }

        /// Description: Delivery address
        public string Delivery_mailing_address2 { get { return AsString(0x17); } }

        /// Description: Delivery address
        public string Delivery_zipcode { get { return AsString(0x18); } }

        /// Description: Delivery address
        public string Delivery_city { get { return AsString(0x19); } }

        /// Description: Delivery address
        public string Delivery_country { get { return AsString(0x1a); } }

        /// Description: Name, your reference
        public string Customer_reference_name { get { return AsString(0x1b); } }

        /// Description: Customer order no.
        public string Customer_order_number { get { return AsString(0x1c); } }

        /// Description: Our personnel no
        public string Customer_reference_number { get { return AsString(0x1d); } }

        /// Description: Name, our reference
        public string Our_reference_name { get { return AsString(0x1e); } }

        /// Description: District code
        public string District_code { get { return AsString(0x1f); } }

        /// Description: Code of salesperson
        public string Seller_code { get { return AsString(0x20); } }

        /// Description: Currency code
        public string Currency_code { get { return AsString(0x21); } }

        /// Description: Language code
        /// <value>
        ///     1 = Swedish
        ///     2 = English
        ///     3 = Norwegian
        ///     4 = Danish
        /// </value>
        public string Language_code { get { return AsString(0x22); } }

        /// Description: Currency rate
        public string Currency_rate { get { return AsString(0x23); } }

        /// Description: Currency unit
        public string Currency_unit { get { return AsString(0x24); } }

        /// Description: Reminders
        public string Reminder { get { return AsString(0x25); } }

        /// Description: Selected reminder fee
        public string Demand_fee { get { return AsString(0x26); } }

        /// Description: Selected invoice interest
        public string Invoice_interest { get { return AsString(0x27); } }

        /// Description: Export
        public string Export { get { return AsString(0x28); } }

        /// Description: Price including VAT
        public string Including_vat { get { return AsString(0x29); } }

        /// Description: Do not create backorder
        public string Do_not_create_backorder { get { return AsString(0x2a); } }

        /// Description: Price list code
        public string List_of_price_code { get { return AsString(0x2b); } }

        /// Description: Invoice discount
        public string Invoice_discount { get { return AsString(0x2c); } }

        /// Description: Code of discount
        public string Code_of_discount { get { return AsString(0x2d); } }

        /// Description: Terms of payment code
        public string Code_of_terms_of_payment { get { return AsString(0x2e); } }

        /// Description: Terms of delivery code
        public string Code_of_terms_of_delivery { get { return AsString(0x2f); } }

        /// Description: Way of delivery code
        public string Code_of_way_of_delivery { get { return AsString(0x30); } }

        /// Description: Text, head
        public string Text1 { get { return AsString(0x31); } }

        /// Description: Text, foot
        public string Text2 { get { return AsString(0x32); } }

        /// Description: Marking
        public string Text3 { get { return AsString(0x33); } }

        /// Description: VAT method 1
        public string Set_of_vat1 { get { return AsString(0x34); } }

        /// Description: VAT method 2
        public string Set_of_vat2 { get { return AsString(0x35); } }

        /// Description: VAT method 3
        public string Set_of_vat3 { get { return AsString(0x36); } }

        /// Description: VAT method 4
        public string Set_of_vat4 { get { return AsString(0x37); } }

        /// Description: Freight
        public string Cargo_amount { get { return AsString(0x38); } }

        /// Description: VAT code according to VAT method 2
        public string Cargo_vat_code { get { return AsString(0x39); } }

        /// Description: Administrative charge
        public string Dispatch_fee { get { return AsString(0x3a); } }

        /// Description: VAT code for administrative charge
        /// <remarks>VAT code</remarks>
        public string Vat_code_dispatch_fee { get { return AsString(0x3b); } }

        /// Description: Round off
        public string Round_off { get { return AsString(0x3c); } }

        /// Description: Total amount
        public string Total_amount { get { return AsString(0x3d); } }

        /// Description: Balance
        /// <remarks>* Anpassad för Finsk version</remarks>
        public string Balance { get { return AsString(0x3e); } }

        /// Description: Default for rows, project code (for all rows)
        public string Project_code { get { return AsString(0x3f); } }

        /// Description: For all rows. profit centre
        public string Profit_centre { get { return AsString(0x40); } }

        /// Description: Tax basis for VAT0
        public string Basis_of_vat0 { get { return AsString(0x41); } }

        /// Description: Tax basis for VAT1
        public string Basis_of_vat1 { get { return AsString(0x42); } }

        /// Description: VAT base for VAT2
        public string Basis_of_vat2 { get { return AsString(0x43); } }

        /// Description: VAT base for VAT3
        public string Basis_of_vat3 { get { return AsString(0x44); } }

        /// Description: VAT base for VAT4
        public string Basis_of_vat4 { get { return AsString(0x45); } }

        /// Description: VAT amount for VAT1
        public string Amount_of_vat1 { get { return AsString(0x46); } }

        /// Description: VAT amount for VAT2
        public string Amount_of_vat2 { get { return AsString(0x47); } }

        /// Description: VAT amount for VAT3
        public string Amount_of_vat3 { get { return AsString(0x48); } }

        /// Description: VAT amount for VAT4
        public string Amount_of_vat4 { get { return AsString(0x49); } }

        /// Description: Invoice interest rate
        public string Penalty_interest_rate { get { return AsString(0x4a); } }

        /// Description: Account, customer demand
        /// <remarks>Account number</remarks>
        public string Customer_demand_account { get { return AsString(0x4b); } }

        /// Description: Account, freight
        /// <remarks>Account number</remarks>
        public string Cargo_account { get { return AsString(0x4c); } }

        /// Description: Account, dispatch fee
        /// <remarks>Account number</remarks>
        public string Dispatch_fee_account { get { return AsString(0x4d); } }

        /// Description: Balance
        /// <remarks>Similar to field 62 (Balance), used to deviate information on invoice. Preferably not in use.</remarks>
        public string Balance2 { get { return AsString(0x4e); } }

        /// Description: Number of previously issued invoice
        /// <remarks>Invoice number</remarks>
        public string Number_of_original_invoice { get { return AsString(0x50); } }

        /// Description: VAT 1 account
        /// <remarks>Account number</remarks>
        public string Vat1_account { get { return AsString(0x51); } }

        /// Description: VAT 2 account
        /// <remarks>Account number</remarks>
        public string Vat2_account { get { return AsString(0x52); } }

        /// Description: VAT 3 account
        /// <remarks>Account number</remarks>
        public string Vat3_account { get { return AsString(0x53); } }

        /// Description: VAT 4 account
        /// <remarks>Account number</remarks>
        public string Vat4_account { get { return AsString(0x54); } }

        /// Description: Round off account
        /// <remarks>Account number</remarks>
        public string Round_off_account { get { return AsString(0x55); } }

        /// Description: Discount account
        /// <remarks>Account number</remarks>
        public string Discount_account { get { return AsString(0x56); } }

        /// Description: Times changed invoices
        /// <remarks>Number</remarks>
        public string Customer_invoice_vat_number { get { return AsString(0x57); } }

        /// Description: Summary invoice
        public string Summary_invoice { get { return AsString(0x58); } }

        /// Description: EU account for quarterly
        public string Eu_account_for_quarterly { get { return AsString(0x59); } }

        /// Description: EU-3PT
        public string Eu_third_part_trade { get { return AsString(0x5a); } }

        /// Description: Invoiced / Debited / Invoiced contract work/subscription, sent to accounting department
        public string Invoice_work_by_contract_sent { get { return AsString(0x5b); } }

        /// Description: Invoiced / Debited / Invoiced contract work/subscription, performed
        public string Invoice_work_by_contract_done { get { return AsString(0x5c); } }

        /// Description: Save text when creating an invoice
        public string Save_text { get { return AsString(0x5d); } }

        /// Description: Extra. document marked printed
        public string Extra_document_printed { get { return AsString(0x5e); } }

        /// Description: Book order
        public string Book_order { get { return AsString(0x5f); } }

        /// Description: Gross
        public string Gross { get { return AsString(0x60); } }

        /// Description: Net
        public string Net { get { return AsString(0x61); } }

        /// Description: Excluding VAT
        public string Excluding_of_vat { get { return AsString(0x62); } }

        /// Description: VAT amount
        public string Vat_amount { get { return AsString(0x63); } }

        /// Description: Contribution degree for offer
        /// <remarks>Not available in current version</remarks>
        public string Contribution_margin { get { return AsString(0x64); } }

        /// Description: Value
        public string Value { get { return AsString(0x65); } }

        /// Description: Type in text
        /// <value>0, = Not in text, 1 = Printed in the message text</value>
        public string Type_in_text { get { return AsString(0x66); } }

        /// Description: Rows
        public string Rows { get { return AsString(0x67); } }

        /// Description: NRows
        public string Nrows { get { return AsString(0x68); } }

        /// Description: Internal remark
        public string Local_remark { get { return AsString(0x69); } }

        /// Description: Number of credit invoice copies
        /// <value>0 = IDefault, 1-99</value>
        public string Credit_invoice_copy_number { get { return AsString(0x6a); } }

        /// Description: What type of credit invoice copies to print
        /// <value>0 = Always Ask, 1 = Copy credit invoice manually, 2 = cancellation invoice</value>
        public string Credit_invoice_copy_what { get { return AsString(0x6b); } }

        /// Description: EAN location code
        public string Eanloc { get { return AsString(0x6c); } }

        /// Description: Delivery EAN location code
        public string Delivery_eanloc { get { return AsString(0x6d); } }

        /// Description: Supervisor
        public string Dispatcher { get { return AsString(0x6e); } }

        /// Description: Make stock gained on this credit invoice copy to other items.
        public string Credit_note_storage_affect { get { return AsString(0x6f); } }

        /// Description: OCR-number
        public string Ocr_number { get { return AsString(0x70); } }

        /// Description: Customer country code
        public string Code_of_country { get { return AsString(0x71); } }

        /// Description: Delivery country code
        public string Delivery_code_of_country { get { return AsString(0x72); } }

        /// Description: Customer invoicing base
        /// <value>0 = IT Default, 1 = quantity delivered, 2 = quantity ordered, 3 = remaining outstanding order quantity, 4 = same quantity as unreported quantity on the associated delivery</value>
        public string Invoice_base { get { return AsString(0x73); } }

        /// Description: Your Reference / Contract number
        public string Contractnr { get { return AsString(0x74); } }

        /// Description: Estimated fright weight
        /// <value>A 10 position real number, where the least three positions are decimals</value>
        public string Tot_shipwt { get { return AsString(0x75); } }

        /// Description: Delivery time
        /// <value>&lt;yymmdd&gt; </value>
        public string Document_date3 { get { return AsString(0x76); } }

        /// Description: Building service invoice
        public string Buildservice { get { return AsString(0x77); } }

        /// Description: Last payment date (YY’YY’MM’MM’DD’DD)
        public string Last_payment { get { return AsString(0x78); } }

        /// Description: Document is linked to cash register (affect the statistics)
        /// <value>
        ///     0 = No cash registry
        ///     1 = Globe
        ///     2 = Euroflex
        ///     3 = Business 5000
        ///     4 = Onis
        /// </value>
        public string Cash_receipt { get { return AsString(0x79); } }

        /// Description: Date stock was modified when an invoice was sent
        public string Stock_ship_ver_date { get { return AsString(0x7a); } }

        /// Description: Reduced fee (general pension fee)
        /// <value>0 = Off, 1 = On</value>
        public string Reduced_general_pension_fee { get { return AsString(0x7b); } }

        /// Description: Invoice communication created automatically
        public string Created_invcom { get { return AsString(0x7c); } }

        /// Description: Swedish tax reduction (ROT) sent
        /// <remarks>0 = Not sent, 1 = Awaiting approval, 2 = Not awaiting approval, 3 = Manual handling</remarks>
        public string Created_send { get { return AsString(0x7d); } }

        /// Description: Swedish tax reduction (ROT) received
        /// <remarks>0 = Not registered, 1 = Approved, 2 = Rejected</remarks>
        public string Created_received { get { return AsString(0x7e); } }

        /// Description: Swedish tax reduction (ROT) included
        public string Tax_reduction_included { get { return AsString(0x7f); } }

        /// Description: Swedish tax reduction (ROT) manually
        public string Tax_reduction_manually { get { return AsString(0x80); } }

        /// Description: Swedish tax reduction (ROT) tax basis
        /// <value>A value between 0.00 and 99,999,999.99</value>
        public string Tax_reduction_tax_basis { get { return AsString(0x81); } }

        /// Description: Swedish tax reduction (ROT)
        /// <value>A value between 0.00 and 99,999,999.99</value>
        public string Tax_reduction { get { return AsString(0x82); } }

        /// Description: Swedish tax reduction (ROT) number of people
        public string Tax_reduction_number_of_persons { get { return AsString(0x83); } }

        /// Description: Swedish tax reduction (ROT) building work
        /// <value>0 = Upgrade, 1 = Rebuilding, 2 = Maintenance</value>
        public string Tax_reduction_building_work { get { return AsString(0x84); } }

        /// Description: Swedish tax reduction (ROT) house identity number
        public string Tax_reduction_housing_cooperative_identity_number { get { return AsString(0x85); } }

        /// Description: Swedish tax reduction (ROT) property
        public string Tax_reduction_description_of_property { get { return AsString(0x86); } }

        /// Description: Swedish tax reduction (ROT) amount to take in
        /// <value>0 = No payment, 1 = 100% tax reduction motor, 2 = excessive amount reduced tax</value>
        public string Tax_reduction_amount_to_pay { get { return AsString(0x87); } }

        /// Description: Distribution of contract dates
        /// <value>0 = Off, 1 = Invoice charge comes, 2 = Invoice charge raised</value>
        public string Agreement_date_type { get { return AsString(0x88); } }

        /// Description: Time of last change
        /// <value>Automatic time tracking</value>
        public string Timestamp { get { return AsString(0x89); } }

        /// Description: Contract reference
        public string Customer_reference_sign { get { return AsString(0x8a); } }

        /// Description: Delivery ID
        public string Delivery_id { get { return AsString(0x8b); } }

        /// <summary>
        /// Removes one row both from the stored offer, through DeleteChildRow, and from the
        /// in-memory rows array, so the two stay in step. theRow must be the same instance that
        /// LoadRows put into rows. Array.IndexOf uses Equals, and OfferRow does not override it in
        /// the shown code, so a separately built OfferRow with the same data is not found.
        /// </summary>
        public virtual void DeleteRow(OfferRow theRow)
        {
            // The position in rows is what DeleteChildRow takes, so rows must still be in the
            // order LoadRows filled it. That order is the child row numbers 0..position-1. If rows
            // has not been loaded it is null, and Array.IndexOf throws ArgumentNullException
            // before any deletion.
            var index = Array.IndexOf(rows, theRow);
            if (index < 0)
            {
                // An unknown row is rejected before anything is deleted, so a miss never removes
                // some other row from the offer.
                throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            }
            // The stored row is deleted before the array is rebuilt. If DeleteChildRow throws,
            // rows is left untouched and still matches what was read.
            DeleteChildRow(index);
            // Rebuilding the array closes the gap, so later indexes shift down by one. For
            // example, deleting index 1 of rows [A,B,C] leaves [A,C], and C is now at index 1.
            // This mirrors the renumbering that deleting a child row by index implies. List.Remove
            // drops only the first match, which is the one found at index.
            var rr = rows.ToList();
            rr.Remove(theRow);
            rows = rr.ToArray();
        }

        /// <summary>
        /// Replaces rows with fresh OfferRow wrappers for every child row currently attached to the
        /// offer. Call it before DeleteRow, and again after any change made outside this instance,
        /// because each call builds new instances and DeleteRow matches only the current ones.
        /// </summary>
        public virtual void LoadRows()
        {
            int position;
            int rowStructureNumber;
            string rowTableName;
            var r = new List<OfferRow>();

            // position is used as the count of child rows, and rowStructureNumber is the field the
            // row pointers are read from. With zero rows the loop never runs and rows becomes an
            // empty array, not null.
            GetChildRowData(out position, out rowStructureNumber, out rowTableName);

            for (int rowNumber = 0; rowNumber < position; rowNumber++)
            {
                int rowPointer = 0;
                // Each pass reads the pointer for row number rowNumber into rowPointer. OfferRow
                // then reads its fields through that pointer, so the row is only meaningful while
                // the offer's data structure that produced it is still alive.
                Api.AdkGetData(adkstruct, rowStructureNumber, rowNumber, ref rowPointer);
                var row = new OfferRow(rowPointer);
                r.Add(row);
            }

            // Assigned once at the end, so a failure partway through leaves the previous rows
            // array in place rather than a partial one.
            rows = r.ToArray();
        }
    }
}
