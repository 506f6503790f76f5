/*
 * Wraps one invoice record of the AdkNet4Wrapper API, and the InvoiceRow class below wraps its
 * child rows. Most properties read or write one numbered field through the base AdkModel's typed
 * helpers. Row handling works in three steps. AddRows grows the row block, stores its pointer in
 * field 103 and puts the new count in Nrows (field 104). LoadRows rebuilds the in-memory rows
 * array from the record's child row pointers. DeleteRow removes a row through DeleteChildRow and
 * from that array, which works only while the array keeps the child rows' order. SetCancelled and
 * SetPrinted change one flag on an invoice chosen by number, and the VAT and cent helpers turn
 * stored rates and amounts into whole cents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Each field index passed to AsString, SetAsDouble and the other helpers is a position in the
    /// invoice record, so changing a number reads or writes a different field. Numeric properties
    /// typed int or long are still written through SetAsDouble.
    /// </summary>
    public class Invoice : AdkModel
    {
        /// <summary>
        /// Every new Invoice gets the invoice table and the ADK_INVOICE_DELIVERY sort order here,
        /// including the temporary ones built inside SetCancelled and SetPrinted.
        /// </summary>
        public Invoice() : base(AdkTables.Invoice)
        {
            base.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_INVOICE_DELIVERY;
        }

        /// <summary>
        /// Grows the row block by i rows rather than setting its size. With Nrows at 3, AddRows(2)
        /// computes r = 5, creates a data row block for 5 rows, stores 5 in Nrows and attaches the
        /// block to field 103, the same field the Rows getter reads. The rows array is not touched,
        /// so call LoadRows afterwards to get the new rows as InvoiceRow objects.
        /// </summary>
        public void AddRows(int i)
        {
            var r = Nrows + i;
            var rowpointer = Api.AdkCreateDataRow(7, r);
            // Nrows is written before the block is attached by the next call, so both field 104
            // and the block passed to field 103 are based on the same total r.
            Nrows = r;
            //twist it into object
            Api.AdkSetData(adkstruct, 103, rowpointer);
        }


        /// <summary>
        /// Takes a row object from the rows array, not an index. Array.IndexOf finds its position
        /// and that position is passed to DeleteChildRow, so the array must hold the record's child
        /// rows in their order, as LoadRows builds it. If rows is still null because LoadRows never
        /// ran, Array.IndexOf throws ArgumentNullException.
        /// </summary>
        public virtual void DeleteRow(InvoiceRow theRow)
        {
            var i = Array.IndexOf<InvoiceRow>(this.rows, theRow);
            // A row from another invoice, or one already deleted, gives -1 and ends here with
            // IndexOutOfRangeException before anything is changed.
            if (i < 0)
            {
                throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            }
            // DeleteChildRow runs before the array changes, so if it throws, rows still contains
            // theRow.
            this.DeleteChildRow(i);
            // Rebuilding the array shifts every later row down one place, so a following DeleteRow
            // passes indexes counted on the shortened list. List.Remove drops the first matching
            // entry, the same one IndexOf found.
            var l = rows.ToList<InvoiceRow>();
            l.Remove(theRow);
            rows = l.ToArray<InvoiceRow>();
        }

        /// <summary>
        /// Replaces rows with a new array built from the record's current child rows.
        /// GetChildRowData supplies the row count and the field identifier used to fetch each row
        /// pointer. Entry i of the array wraps the pointer of row i, so array position and
        /// child-row index stay equal. A count of zero gives an empty array, not null, and
        /// InvoiceRow objects from an earlier load are dropped from the array.
        /// </summary>
        public virtual void LoadRows()
        {
            int nrocurrent;
            int childrowpointer;
            string nrorows;
            var ir = new List<InvoiceRow>();
            
            base.GetChildRowData(out nrocurrent, out childrowpointer, out nrorows);
            // Fetches rows in index order: with nrocurrent 3, rows 0, 1 and 2 become entries 0, 1
            // and 2.
            for (int i = 0; i < nrocurrent; i++)
            {
                // Declared and set inside the loop because a ref argument must be definitely
                // assigned. AdkGetData writes the pointer of row i into it.
                int rowpointer=0;
                Api.AdkGetData(base.adkstruct, childrowpointer, i, ref rowpointer);
                // create a new ADK object based on the just retrieved row
                var item = new InvoiceRow(rowpointer);
                // store the ADK object in our array
                ir.Add(item);
            }
            // Assigned only after the loop finishes, so an exception from AdkGetData or the
            // InvoiceRow constructor leaves the previous rows array in place.
            rows= ir.ToArray<InvoiceRow>();
        }

        /// <summary>
        /// Sets or clears the cancelled flag of the invoice numbered nr. This method does not fetch
        /// the record first: a new Invoice gets only the document number and the flag before
        /// UpdateRecord. The using block disposes the temporary object even when UpdateRecord
        /// throws.
        /// </summary>
        public static void SetCancelled(long nr, bool v)
        {
            using (var r = new Invoice())
            {
                r.Document_number = nr;
                r.Document_cancelled = v;
                r.UpdateRecord();
            }
        }
        /// <summary>
        /// Follows the same steps as SetCancelled, for the printed flag in field 6.
        /// </summary>
        public static void SetPrinted(long nr, bool v)
        {
            using (var r = new Invoice())
            {
                r.Document_number = nr;
                r.Document_printed = v;
                r.UpdateRecord();
            }
        }
        public long Document_number
        {
            get { return AsLong(0); }
            set { SetAsDouble(0, value); }
        }
        /// <summary>
        /// The getter wraps AsLong's non-nullable result, so it never returns null. Assigning null
        /// throws InvalidOperationException at value.Value before anything is written.
        /// </summary>
        public long? Order_number
        {
            get { return AsLong(1); }
            set { SetAsDouble(1, value.Value); }
        }
        public int Agreement_number
        {
            get { return AsInteger(2); }
            set { SetAsDouble(2, value); }
        }
        public int Journal_number
        {
            get { return AsInteger(3); }
            set { SetAsDouble(3, value); }
        }
        public int Ver_number
        {
            get { return AsInteger(4); }
            set { SetAsDouble(4, value); }
        }
        public long? Document_connection_number1
        {
            get { return AsInteger(1); }
        }
        public long? Document_connection_number2
        {
            get { return AsInteger(2); }
        }
        public long? Document_connection_number3
        {
            get { return AsInteger(3); }
        }
        public long? Document_connection_number4
        {
            get { return AsInteger(4); }
        }
        public Boolean Document_not_done
        {
            get { return AsBoolean(5); }
            set { SetAsBoolean(5, value); }
        }
        public Boolean Document_printed
        {
            get { return AsBoolean(6); }
            set { SetAsBoolean(6, value); }
        }
        public Boolean Document_cancelled
        {
            get { return AsBoolean(7); }
            set { SetAsBoolean(7, value); }
        }
        /// <summary>
        /// Read with AsDateTime and written with SetAsDate, like the other date fields. InvoiceDate
        /// below is another name for this field.
        /// </summary>
        public DateTime Document_date1
        {
            get { return AsDateTime(8); }
            set { SetAsDate(8, value); }
        }
        public DateTime Document_date2
        {
            get { return AsDateTime(9); }
            set { SetAsDate(9, value); }
        }
        public Boolean Order_delivered
        {
            get { return AsBoolean(10); }
            set { SetAsBoolean(10, value); }
        }
        public Boolean Order_pick_printed
        {
            get { return AsBoolean(11); }
        }
        public Boolean Order_delivery_note_printed
        {
            get { return AsBoolean(12); }
        }
        public string Type_of_invoice
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }
        public string Customer_number
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }
        public string Customer_name
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }
        public string Mailing_address1
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }
        public string Mailing_address2
        {
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }
        public string Zipcode
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }
        public string City
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }
        public string Country
        {
            get { return AsString(20); }
            set { SetAsString(20, value); }
        }
        public string Delivery_name
        {
            get { return AsString(21); }
            set { SetAsString(21, value); }
        }
        public string Delivery_mailing_address1
        {
            get { return AsString(22); }
            set { SetAsString(22, value); }
        }
        public string Delivery_mailing_address2
        {
            get { return AsString(23); }
            set { SetAsString(23, value); }
        }
        public string Delivery_zipcode
        {
            get { return AsString(24); }
            set { SetAsString(24, value); }
        }
        public string Delivery_city
        {
            get { return AsString(25); }
            set { SetAsString(25, value); }
        }
        public string Delivery_country
        {
            get { return AsString(26); }
            set { SetAsString(26, value); }
        }
        public string Customer_reference_name
        {
            get { return AsString(27); }
            set { SetAsString(27, value); }
        }
        public string Customer_order_number
        {
            get { return AsString(28); }
            set { SetAsString(28, value); }
        }
        public string Customer_reference_number
        {
            get { return AsString(29); }
            set { SetAsString(29, value); }
        }
        public string Our_reference_name
        {
            get { return AsString(30); }
            set { SetAsString(30, value); }
        }
        public string District_code
        {
            get { return AsString(31); }
            set { SetAsString(31, value); }
        }
        public string Seller_code
        {
            get { return AsString(32); }
            set { SetAsString(32, value); }
        }
        public string Currency_code
        {
            get { return AsString(33); }
            set { SetAsString(33, value); }
        }
        public string Language_code
        {
            get { return AsString(34); }
            set { SetAsString(34, value); }
        }
        public double Currency_rate
        {
            get { return AsDouble(35); }
            set { SetAsDouble(35, value); }
        }
        public string Currency_unit
        {
            get { return AsString(36); }
            set { SetAsString(36, value); }
        }
        public Boolean Reminder
        {
            get { return AsBoolean(37); }
            set { SetAsBoolean(37, value); }
        }
        public Boolean Demand_fee
        {
            get { return AsBoolean(38); }
            set { SetAsBoolean(38, value); }
        }
        public Boolean Invoice_interest
        {
            get { return AsBoolean(39); }
            set { SetAsBoolean(39, value); }
        }
        public Boolean Export
        {
            get { return AsBoolean(40); }
            set { SetAsBoolean(40, value); }
        }
        public Boolean Including_vat
        {
            get { return AsBoolean(41); }
            set { SetAsBoolean(41, value); }
        }
        public Boolean Do_not_create_backorder
        {
            get { return AsBoolean(42); }
            set { SetAsBoolean(42, value); }
        }
        public string List_of_price_code
        {
            get { return AsString(43); }
            set { SetAsString(43, value); }
        }
        public double Invoice_discount
        {
            get { return AsDouble(44); }
            set { SetAsDouble(44, value); }
        }
        public string Code_of_discount
        {
            get { return AsString(45); }
            set { SetAsString(45, value); }
        }
        public string Code_of_terms_of_payment
        {
            get { return AsString(46); }
            set { SetAsString(46, value); }
        }
        public string Code_of_terms_of_delivery
        {
            get { return AsString(47); }
            set { SetAsString(47, value); }
        }
        public string Code_of_way_of_delivery
        {
            get { return AsString(48); }
            set { SetAsString(48, value); }
        }
        public string Text1
        {
            get { return AsString(49); }
            set { SetAsString(49, value); }
        }
        public string Text2
        {
            get { return AsString(50); }
            set { SetAsString(50, value); }
        }
        public string Text3
        {
            get { return AsString(51); }
            set { SetAsString(51, value); }
        }
        /// <summary>
        /// Set_of_vat1 to Set_of_vat4 are read-only VAT rates in fields 52 to 55. GetVatPercent
        /// maps VAT codes 1 to 4 onto them.
        /// </summary>
        public double Set_of_vat1
        {
            get { return AsDouble(52); }
        }
        public double Set_of_vat2
        {
            get { return AsDouble(53); }
        }
        public double Set_of_vat3
        {
            get { return AsDouble(54); }
        }
        public double Set_of_vat4
        {
            get { return AsDouble(55); }
        }
        public double Cargo_amount
        {
            get { return AsDouble(56); }
            set { SetAsDouble(56, value); }
        }
        public string Cargo_vat_code
        {
            get { return AsString(57); }
            set { SetAsString(57, value); }
        }
        public double Dispatch_fee
        {
            get { return AsDouble(58); }
            set { SetAsDouble(58, value); }
        }
        public string Vat_code_dispatch_fee
        {
            get { return AsString(59); }
            set { SetAsString(59, value); }
        }
        public double Round_off
        {
            get { return AsDouble(60); }
            set { SetAsDouble(60, value); }
        }
        /// <summary>
        /// Total_amount, Balance and the VAT bases and amounts below have no setters, so this class
        /// can only read them.
        /// </summary>
        public double Total_amount
        {
            get { return AsDouble(61); }
        }
        public double Balance
        {
            get { return AsDouble(62); }
        }
        public string Project_code
        {
            get { return AsString(63); }
            set { SetAsString(63, value); }
        }
        public string Profit_centre
        {
            get { return AsString(64); }
            set { SetAsString(64, value); }
        }
        /// <summary>
        /// There are five bases, 0 to 4, but only four rates and four VAT amounts. Code 0 has no
        /// rate field, and GetVatPercent returns 0.0 for it.
        /// </summary>
        public double Basis_of_vat0
        {
            get { return AsDouble(65); }
        }
        public double Basis_of_vat1
        {
            get { return AsDouble(66); }
        }
        public double Basis_of_vat2
        {
            get { return AsDouble(67); }
        }
        public double Basis_of_vat3
        {
            get { return AsDouble(68); }
        }
        public double Basis_of_vat4
        {
            get { return AsDouble(69); }
        }
        public double Amount_of_vat1
        {
            get { return AsDouble(70); }
        }
        public double Amount_of_vat2
        {
            get { return AsDouble(71); }
        }
        public double Amount_of_vat3
        {
            get { return AsDouble(72); }
        }
        public double Amount_of_vat4
        {
            get { return AsDouble(73); }
        }
        public double Penalty_interest_rate
        {
            get { return AsDouble(74); }
            set { SetAsDouble(74, value); }
        }
        public string Customer_demand_account
        {
            get { return AsString(75); }
            set { SetAsString(75, value); }
        }
        public string Cargo_account
        {
            get { return AsString(76); }
            set { SetAsString(76, value); }
        }
        public string Dispatch_fee_account
        {
            get { return AsString(77); }
            set { SetAsString(77, value); }
        }
        public double Balance2
        {
            get { return AsDouble(78); }
        }
        public int Number_of_original_invoice
        {
            get { return AsInteger(80); }
            set { SetAsDouble(80, value); }
        }
        public string Vat1_account
        {
            get { return AsString(81); }
            set { SetAsString(81, value); }
        }
        public string Vat2_account
        {
            get { return AsString(82); }
            set { SetAsString(82, value); }
        }
        public string Vat3_account
        {
            get { return AsString(83); }
            set { SetAsString(83, value); }
        }
        public string Vat4_account
        {
            get { return AsString(84); }
            set { SetAsString(84, value); }
        }
        public string Round_off_account
        {
            get { return AsString(85); }
            set { SetAsString(85, value); }
        }
        public string Discount_account
        {
            get { return AsString(86); }
            set { SetAsString(86, value); }
        }
        public string Customer_invoice_vat_number
        {
            get { return AsString(87); }
            set { SetAsString(87, value); }
        }
        public Boolean Summary_invoice
        {
            get { return AsBoolean(88); }
        }
        public Boolean Eu_account_for_quarterly
        {
            get { return AsBoolean(89); }
            set { SetAsBoolean(89, value); }
        }
        public Boolean Eu_third_part_trade
        {
            get { return AsBoolean(90); }
            set { SetAsBoolean(90, value); }
        }
        public Boolean Invoice_work_by_contract_sent
        {
            get { return AsBoolean(91); }
            set { SetAsBoolean(91, value); }
        }
        public Boolean Invoice_work_by_contract_done
        {
            get { return AsBoolean(92); }
            set { SetAsBoolean(92, value); }
        }
        public Boolean Save_text
        {
            get { return AsBoolean(93); }
            set { SetAsBoolean(93, value); }
        }
        public Boolean Extra_document_printed
        {
            get { return AsBoolean(94); }
            set { SetAsBoolean(94, value); }
        }
        public Boolean Book_order
        {
            get { return AsBoolean(95); }
        }
        /// <summary>
        /// Gross through Type_in_text are getters only, so none of these totals or labels can be
        /// changed through this class.
        /// </summary>
        public double Gross
        {
            get { return AsDouble(96); }
        }
        public double Net
        {
            get { return AsDouble(97); }
        }
        public double Excluding_of_vat
        {
            get { return AsDouble(98); }
        }
        public double Vat_amount
        {
            get { return AsDouble(99); }
        }
        public double Contribution_margin
        {
            get { return AsDouble(100); }
        }
        public double Value
        {
            get { return AsDouble(101); }
        }
        public string Type_in_text
        {
            get { return AsString(102); }
        }
        /// <summary>
        /// Reads field 103, the field AddRows writes the row block pointer into. The InvoiceRow
        /// array is a separate property named rows, and the two names differ only in case.
        /// </summary>
        public string Rows
        {
            get { return AsString(103); }
        }
        /// <summary>
        /// Holds the row count in field 104. Setting it here does not create rows, whereas AddRows
        /// both raises the count and creates the matching row block.
        /// </summary>
        public int Nrows
        {
            get { return AsInteger(104); }
            set { SetAsDouble(104, value); }
        }

        /// <summary>
        /// In-memory row wrappers. The array is null until LoadRows runs, is replaced by LoadRows,
        /// is shortened by DeleteRow, and is left unchanged by AddRows.
        /// </summary>
        public InvoiceRow[] rows { get; set; }

        public string Local_remark
        {
            get { return AsString(105); }
            set { SetAsString(105, value); }
        }
        public int Credit_invoice_copy_number
        {
            get { return AsInteger(106); }
        }
        public int Credit_invoice_copy_what
        {
            get { return AsInteger(107); }
        }
        public string Eanloc
        {
            get { return AsString(108); }
            set { SetAsString(108, value); }
        }
        public string Delivery_eanloc
        {
            get { return AsString(109); }
            set { SetAsString(109, value); }
        }
        public string Dispatcher
        {
            get { return AsString(110); }
            set { SetAsString(110, value); }
        }
        public Boolean Credit_note_storage_affect
        {
            get { return AsBoolean(111); }
        }
        public string Ocr_number
        {
            get { return AsString(112); }
            set { SetAsString(112, value); }
        }
        public string Code_of_country
        {
            get { return AsString(113); }
            set { SetAsString(113, value); }
        }
        public string Delivery_code_of_country
        {
            get { return AsString(114); }
            set { SetAsString(114, value); }
        }
        public int Invoice_base
        {
            get { return AsInteger(115); }
        }
        public string Contractnr
        {
            get { return AsString(116); }
            set { SetAsString(116, value); }
        }
        public double Tot_shipwt
        {
            get { return AsDouble(117); }
        }
        /// <summary>
        /// DeliveryDate below is another name for this field, 118.
        /// </summary>
        public DateTime Document_date3
        {
            get { return AsDateTime(118); }
            set { SetAsDate(118, value); }
        }
        public Boolean Buildservice
        {
            get { return AsBoolean(119); }
            set { SetAsBoolean(119, value); }
        }
        public DateTime Last_payment
        {
            get { return AsDateTime(120); }
        }
        public Boolean Cash_receipt
        {
            get { return AsBoolean(121); }
            set { SetAsBoolean(121, value); }
        }
        public DateTime Stock_ship_ver_date
        {
            get { return AsDateTime(122); }
        }
        public Boolean Reduced_general_pension_fee
        {
            get { return AsBoolean(123); }
        }
        public Boolean Created_invcom
        {
            get { return AsBoolean(124); }
        }
        public Boolean Created_send
        {
            get { return AsBoolean(125); }
        }
        public Boolean Created_received
        {
            get { return AsBoolean(126); }
        }
        public Boolean Tax_reduction_included
        {
            get { return AsBoolean(127); }
        }
        public Boolean Tax_reduction_manually
        {
            get { return AsBoolean(128); }
            set { SetAsBoolean(128, value); }
        }
        public double Tax_reduction_tax_basis
        {
            get { return AsDouble(129); }
            set { SetAsDouble(129, value); }
        }
        public double Tax_reduction
        {
            get { return AsDouble(130); }
            set { SetAsDouble(130, value); }
        }
        public int Tax_reduction_number_of_persons
        {
            get { return AsInteger(131); }
            set { SetAsDouble(131, value); }
        }
        public Boolean Tax_reduction_building_work
        {
            get { return AsBoolean(132); }
            set { SetAsBoolean(132, value); }
        }
        public string Tax_reduction_housing_cooperative_identity_number
        {
            get { return AsString(133); }
            set { SetAsString(133, value); }
        }
        public string Tax_reduction_description_of_property
        {
            get { return AsString(134); }
            set { SetAsString(134, value); }
        }
        public double Tax_reduction_amount_to_pay
        {
            get { return AsDouble(135); }
            set { SetAsDouble(135, value); }
        }
        public DateTime Agreement_date_type
        {
            get { return AsDateTime(136); }
            set { SetAsDate(136, value); }
        }
        public DateTime Timestamp
        {
            get { return AsDateTime(137); }
        }
        public string Customer_reference_sign
        {
            get { return AsString(138); }
            set { SetAsString(138, value); }
        }
        public int Delivery_id
        {
            get { return AsInteger(139); }
            set { SetAsDouble(139, value); }
        }
        public int Order_base
        {
            get { return AsInteger(140); }
        }
        public string Order_base_type
        {
            get { return AsString(141); }
        }
        public string Electronic_reference
        {
            get { return AsString(142); }
            set { SetAsString(142, value); }
        }
        public int PrintOption
        {
            get { return AsInteger(143); }
        }
        public int PrintOption_Extra_document
        {
            get { return AsInteger(145); }
        }
        public string Electronic_invoice_attachment
        {
            get { return AsString(146); }
            set { SetAsString(146, value); }
        }
        #region Alternative field names
        /// <summary>
        /// InvoiceDate, DueDate and DeliveryDate forward to Document_date1, Document_date2 and
        /// Document_date3 (fields 8, 9 and 118), so either name reads or writes the same field.
        /// </summary>
        public DateTime InvoiceDate
        {
            get { return this.Document_date1; }
            set { this.Document_date1 = value; }
        }

        public DateTime DueDate
        {
            get { return this.Document_date2; }
            set { this.Document_date2 = value; }
        }

        public DateTime DeliveryDate
        {
            get { return this.Document_date3; }
            set { this.Document_date3 = value; }
        }
        #endregion

        /// <summary>
        /// Returns the rate stored on this invoice for a row's VAT code. Code 0 gives 0.0 without
        /// reading any field, and codes 1 to 4 return Set_of_vat1 to Set_of_vat4. Any other code,
        /// such as 5 or -1, falls through the switch to a NotImplementedException whose message
        /// names the code.
        /// </summary>
        public double GetVatPercent(int vat_code)
        {
            switch (vat_code)
            {
                case 0:
                    return 0.0;
                case 1:
                    return this.Set_of_vat1;
                case 2:
                    return this.Set_of_vat2;
                case 3:
                    return this.Set_of_vat3;
                case 4:
                    return this.Set_of_vat4;
            }
            throw new NotImplementedException("Vat code is not implemented " + vat_code);
        }

        /// <summary>
        /// Returns true when the delivery name, either delivery address line or the delivery
        /// zipcode has text. City and country are not checked, so an invoice with only a delivery
        /// city counts as having no delivery address. Whitespace counts as text, so a zipcode of
        /// one space gives true.
        /// </summary>
        internal bool HasDeliveryAddress()
        {
            var builder = new StringBuilder();
            builder.Append(this.Delivery_name);
            builder.Append(this.Delivery_mailing_address1);
            builder.Append(this.Delivery_mailing_address2);
            builder.Append(this.Delivery_zipcode);
            // Appending a null string adds nothing, so four null or empty fields produce the empty
            // string and false.
            if (builder.ToString().Equals(string.Empty))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Wraps one child row of an invoice, addressed by the pointer Invoice.LoadRows fetched. Field
    /// indexes in this class are positions in the invoice row table, not in the invoice.
    /// </summary>
    public class InvoiceRow : AdkRowModel
    {
       
        public InvoiceRow(int rowpointer)
            : base(AdkTables.Invoicerow, rowpointer)
        {
        }

        /// <summary>
        /// QuantityDelivered and QuantityOrdered are other names for Quantity1 and Quantity2,
        /// fields 2 and 3.
        /// </summary>
        public double QuantityDelivered { 
            get
            {
                return this.Quantity1;
            }
            set
            {
                this.Quantity1 = value;
            }
        }

        public double QuantityOrdered 
        { 
            get
            {
                return this.Quantity2;
            }
            set
            {
                this.Quantity2 = value;
            }
        }

        #region CustomProperties
        /// <summary>
        /// True only when Type_of_row is an empty string, so any non-empty row type gives false. A
        /// null Type_of_row would throw NullReferenceException at ToUpper.
        /// </summary>
        public bool IsArticleRow
        {
            get
            {
                return this.Type_of_row.ToUpper().Equals("");
            }
        }
        #endregion

        public string Article_number
        {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }
        public string Supplier_article_number
        {
            get { return AsString(1); }
        }
        public double Quantity1
        {
            get { return AsDouble(2); }
            set { SetAsDouble(2, value); }
        }
        public double Quantity2
        {
            get { return AsDouble(3); }
            set { SetAsDouble(3, value); }
        }
        public double Quantity3
        {
            get { return AsDouble(4); }
            set { SetAsDouble(4, value); }
        }
        public double Price_each_current_currency
        {
            get { return AsDouble(5); }
            set { SetAsDouble(5, value); }
        }
        public double Price2
        {
            get { return AsDouble(6); }
            set { SetAsDouble(6, value); }
        }
        public double Discount
        {
            get { return AsDouble(7); }
            set { SetAsDouble(7, value); }
        }
        public Boolean Amount_discount_flag
        {
            get { return AsBoolean(8); }
            set { SetAsBoolean(8, value); }
        }
        public double Amount_current_currency
        {
            get { return AsDouble(9); }
            set { SetAsDouble(9, value); }
        }
        public double Amount_domestic_currency
        {
            get { return AsDouble(10); }
            set { SetAsDouble(10, value); }
        }
        public string Account_number
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }
        public string Profit_centre
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }
        public string Project
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }
        public string Text
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }
        public string Unit
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }
        /// <summary>
        /// Read as an integer but written as text: the int becomes its decimal digits, so setting 2
        /// stores "2". Invoice.GetVatPercent accepts only codes 0 to 4.
        /// </summary>
        public int Vat_code
        {
            get { return AsInteger(16); }
            set { SetAsString(16, Convert.ToInt32(value).ToString()); }
        }

        public Boolean Note_of_outstanding_orders
        {
            get { return AsBoolean(17); }
            set { SetAsBoolean(17, value); }
        }
        public DateTime Date2
        {
            get { return AsDateTime(18); }
            set { SetAsDate(18, value); }
        }
        public string Type_of_row
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }
        public double Contribution_degree
        {
            get { return AsDouble(20); }
        }
        public double Contribution_margin
        {
            get { return AsDouble(21); }
        }
        public Boolean Print
        {
            get { return AsBoolean(22); }
            set { SetAsBoolean(22, value); }
        }
        public Boolean Print2
        {
            get { return AsBoolean(23); }
            set { SetAsBoolean(23, value); }
        }
        public string Bar_code
        {
            get { return AsString(25); }
            set { SetAsString(25, value); }
        }
        public DateTime Date3
        {
            get { return AsDateTime(26); }
            set { SetAsDate(26, value); }
        }
        public string Article_type
        {
            get { return AsString(27); }
        }
        public string From_type
        {
            get { return AsString(28); }
        }
        public double From_document
        {
            get { return AsDouble(29); }
        }
        public double From_docrow
        {
            get { return AsDouble(30); }
        }
        /// <summary>
        /// This value is read-only here. DeleteRow finds a row by its position in Invoice.rows, not
        /// by this number.
        /// </summary>
        public int Rownumber
        {
            get { return AsInteger(31); }
        }
        public string Connection_type
        {
            get { return AsString(32); }
        }
        public int Connection_document
        {
            get { return AsInteger(33); }
            set { SetAsDouble(33, value); }
        }
        public int Connection_docrow
        {
            get { return AsInteger(34); }
            set { SetAsDouble(34, value); }
        }
        public string Serial_number
        {
            get { return AsString(35); }
            set { SetAsString(35, value); }
        }
        public string Batch_number
        {
            get { return AsString(36); }
            set { SetAsString(36, value); }
        }
        public DateTime Best_before
        {
            get { return AsDateTime(37); }
            set { SetAsDate(37, value); }
        }
        public double Notify_qt1
        {
            get { return AsDouble(38); }
            set { SetAsDouble(38, value); }
        }
        public double Notify_qt2
        {
            get { return AsDouble(39); }
            set { SetAsDouble(39, value); }
        }
        public Boolean Pin_booking
        {
            get { return AsBoolean(40); }
            set { SetAsBoolean(40, value); }
        }
        public double Num_pin_booking
        {
            get { return AsDouble(41); }
            set { SetAsDouble(41, value); }
        }
        public Boolean Labour_cost
        {
            get { return AsBoolean(42); }
            set { SetAsBoolean(42, value); }
        }
        public double Qt_booking
        {
            get { return AsDouble(43); }
            set { SetAsDouble(43, value); }
        }


        /// <summary>
        /// Truncates toward negative infinity, not rounding. Example: 12.349 gives 1234, and -1.005
        /// gives -101. The amount is taken as a decimal first, so 0.29 gives 29 rather than the
        /// binary double's slightly lower value.
        /// </summary>
        public long GetAmountInCents()
        {
            // The cast to decimal throws OverflowException when the amount is NaN, infinite or
            // beyond decimal's range. Convert.ToInt64 throws the same when the cents exceed the
            // long range, and otherwise only changes the type, since the floored value is already
            // whole.
            return Convert.ToInt64(Math.Floor((decimal)this.Amount_current_currency * 100));
        }
        /// <summary>
        /// Takes percent as a whole percentage and divides by 100. It starts from the already
        /// truncated cents and floors again in double arithmetic. For example, 12.50 at 25 gives
        /// 1250 * 25 / 100 = 312.5, floored to 312, while -12.50 gives -312.5, floored to -313.
        /// </summary>
        public long GetVatAmountInCents(double percent)
        {
            return Convert.ToInt64(Math.Floor(GetAmountInCents() * percent / 100));
        }
    }
}
