/*
 * Wraps one order header from the native ADK API as typed properties, each reading or writing one
 * fixed column of the record through the AsX/SetAsX helpers inherited from AdkModel. The order's
 * lines live in two places: a native row structure whose pointer is stored in column 103 with its
 * count in Nrows (column 104), and the managed rows array of OrderRow wrappers that LoadRows
 * builds from it. AddRows enlarges the native structure and RemoveAllRows deletes native rows, but
 * neither touches the array, so LoadRows has to run before rows reflects them; DeleteRow updates
 * both sides, and DeallocRows clears the array after calling the base DeallocRows. Static Set*
 * helpers change one status flag on an order given its number, and the connection-number
 * properties narrow linked document numbers to int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AdkNet4Wrapper;
using BeltaVex.Adk;

namespace BELNOLIO.Adk.Models
{
    public class Order : AdkModel
    {
        /// <summary>
        /// RowStruct starts at 0 here, is reset to 0 again at the start of LoadRows, and is then
        /// replaced by the value GetChildRowData returns.
        /// </summary>
        public Order()
            : base(AdkTables.Order)
        {
            // The sort order is cast from a raw integer rather than taken from a named
            // ADK_SORT_ORDER member, so searching for a member name will not find where it is set.
            this.AdkSortOrder = (Api.ADK_SORT_ORDER)9;
            this.RowStruct = 0;
        }


        //Helper
        public OrderRow[] rows { get; set; }

        //Synonyms
        public DateTime OrderDate
        {
            // OrderDate is another name for Document_date1 (column 8); reading or writing either
            // property touches the same column.
            get { return this.Document_date1; }
            set { this.Document_date1 = value; }
        }
        //Synonyms
        public DateTime DeliveryDate
        {
            // DeliveryDate is another name for Document_date2 (column 9) in the same way.
            get { return this.Document_date2; }
            set { this.Document_date2 = value; }
        }

        #region Field implementation
        //Column 0
        public long Document_number
        {
            // The document number is read as a long but written through SetAsDouble, so the long
            // is implicitly converted to double on the way in; each static Set* helper below sets
            // it before calling UpdateRecord.
            get { return this.AsLong(0); }
            set { this.SetAsDouble(0, value); }
        }
        //Column 1
        public long Document_connection_number1
        {
            // Read-only; the Offer_number property below narrows this column to an int.
            get { return this.AsLong(1); }
        }
        //Column 2
        public long Document_connection_number2
        {
            // Read-only; Invoice_number below narrows this column to an int.
            get { return this.AsLong(2); }
        }
        //Column 3
        public long Document_connection_number3
        {
            // Read-only; Rest_order_number below narrows this column to an int.
            get { return this.AsLong(3); }
        }
        //Column 4
        public long Document_connection_number4
        {
            // Read-only; Original_order_number below narrows this column to an int.
            get { return this.AsLong(4); }
        }

        //Column 5
        public bool Document_not_done
        {
            // The flags in columns 5 to 7, 10 to 12 and 94 each have a static Set* helper below
            // that writes just that flag for a given order number.
            get { return this.AsBoolean(5); }
            set { this.SetAsBoolean(5, value); }
        }
        //Column 6
        public bool Document_printed
        {
            get { return this.AsBoolean(6); }
            set { this.SetAsBoolean(6, value); }
        }
        //Column 7
        public bool Document_cancelled
        {
            get { return this.AsBoolean(7); }
            set { this.SetAsBoolean(7, value); }
        }

        //Column 8
        public DateTime Document_date1
        {
            get { return this.AsDateTime(8); }
            set { this.SetAsDate(8, value); }
        }
        //Column 9
        public DateTime Document_date2
        {
            get { return this.AsDateTime(9); }
            set { this.SetAsDate(9, value); }
        }

        //Column 10
        public bool Order_delivered
        {
            get { return this.AsBoolean(10); }
            set { this.SetAsBoolean(10, value); }
        }
        //Column 11
        public bool Order_pick_printed
        {
            get { return this.AsBoolean(11); }
            set { this.SetAsBoolean(11, value); }
        }
        //Column 12
        public bool Order_delivery_note_printed
        {
            get { return this.AsBoolean(12); }
            set { this.SetAsBoolean(12, value); }
        }

        //Column 13
        public string Type_of_invoice
        {
            // Getter-only properties such as this one give the model no way to write their column.
            get { return this.AsString(13); }
        }
        //Column 14
        public string Customer_number
        {
            get { return this.AsString(14); }
            set { this.SetAsString(14, value); }
        }
        //Column 15
        public string Customer_name
        {
            get { return this.AsString(15); }
            set { this.SetAsString(15, value); }
        }
        //Column 16
        public string Mailing_address1
        {
            get { return this.AsString(16); }
            set { this.SetAsString(16, value); }
        }
        //Column 17
        public string Mailing_address2
        {
            get { return this.AsString(17); }
            set { this.SetAsString(17, value); }
        }
        //Column 18
        public string Zipcode
        {
            get { return this.AsString(18); }
            set { this.SetAsString(18, value); }
        }
        //Column 19
        public string City
        {
            get { return this.AsString(19); }
            set { this.SetAsString(19, value); }
        }
        //Column 20
        public string Country
        {
            get { return this.AsString(20); }
            set { this.SetAsString(20, value); }
        }
        //Column 21
        public string Delivery_name
        {
            get { return this.AsString(21); }
            set { this.SetAsString(21, value); }
        }
        //Column 22
        public string Delivery_mailing_address1
        {
            get { return this.AsString(22); }
            set { this.SetAsString(22, value); }
        }
        //Column 23
        public string Delivery_mailing_address2
        {
            get { return this.AsString(23); }
            set { this.SetAsString(23, value); }
        }
        //Column 24
        public string Delivery_zipcode
        {
            get { return this.AsString(24); }
            set { this.SetAsString(24, value); }
        }
        //Column 25
        public string Delivery_city
        {
            get { return this.AsString(25); }
            set { this.SetAsString(25, value); }
        }
        //Column 26
        public string Delivery_country
        {
            get { return this.AsString(26); }
            set { this.SetAsString(26, value); }
        }

        //Column 27
        public string Customer_reference_name
        {
            get { return this.AsString(27); }
            set { this.SetAsString(27, value); }
        }
        //Column 28
        public string Customer_order_number
        {
            get { return this.AsString(28); }
            set { this.SetAsString(28, value); }
        }
        //Column 29
        public string Customer_reference_number
        {
            get { return this.AsString(29); }
        }
        //Column 30
        public string Our_reference_name
        {
            get { return this.AsString(30); }
            set { this.SetAsString(30, value); }
        }
        //Column 31
        public string District_code
        {
            get { return this.AsString(31); }
        }
        //Column 32
        public string Seller_code
        {
            get { return this.AsString(32); }
            set { this.SetAsString(32, value); }
        }

        //Column 33
        public string Currency_code
        {
            get { return this.AsString(33); }
            set { this.SetAsString(33, value); }
        }
        //Column 34
        public string Language_code
        {
            get { return this.AsString(34); }
        }
        //Column 35
        public double Currency_rate
        {
            get { return this.AsDouble(35); }
        }
        //Column 36
        public double Currency_unit
        {
            get { return this.AsDouble(36); }
        }

        //Column 37
        public bool Reminder
        {
            get { return this.AsBoolean(37); }
        }
        //Column 38
        public bool Demand_fee
        {
            get { return this.AsBoolean(38); }
        }
        //Column 39
        public bool Invoice_interest
        {
            get { return this.AsBoolean(39); }
        }
        //Column 40
        public bool Export
        {
            get { return this.AsBoolean(40); }
        }
        //Column 41
        public bool Including_vat
        {
            get { return this.AsBoolean(41); }
            set { this.SetAsBoolean(41, value); }
        }
        //Column 42
        public bool Do_not_create_backorder
        {
            get { return this.AsBoolean(42); }
        }

        //Column 43
        public string List_of_price_code
        {
            get { return this.AsString(43); }
        }

        //Column 44
        public double Invoice_discount
        {
            get { return this.AsDouble(44); }
        }
        //Column 45
        public string Code_of_discount
        {
            get { return this.AsString(45); }
        }

        //Column 46
        public string Code_of_terms_of_payment
        {
            get { return this.AsString(46); }
            set { this.SetAsString(46, value); }
        }

        //Column 47
        public string Code_of_terms_of_delivery
        {
            get { return this.AsString(47); }
        }
        //Column 48
        public string Code_of_way_of_delivery
        {
            get { return this.AsString(48); }
            set { this.SetAsString(48, value); }
        }

        //Column 49
        public string Text1
        {
            get { return this.AsString(49); }
            set { this.SetAsString(49, value); }
        }
        //Column 50
        public string Text2
        {
            get { return this.AsString(50); }
            set { this.SetAsString(50, value); }
        }
        //Column 51
        public string Text3
        {
            get { return this.AsString(51); }
            set { this.SetAsString(51, value); }
        }

        //Column 52
        public double Set_of_vat1
        {
            get { return this.AsDouble(52); }
        }
        //Column 53
        public double Set_of_vat2
        {
            get { return this.AsDouble(53); }
        }
        //Column 54
        public double Set_of_vat3
        {
            get { return this.AsDouble(54); }
        }
        //Column 55
        public double Set_of_vat4
        {
            get { return this.AsDouble(55); }
        }

        //Column 56
        public double Cargo_amount
        {
            get { return this.AsDouble(56); }
            set { this.SetAsDouble(56, value); }
        }
        //Column 57
        public string Cargo_vat_code
        {
            get { return this.AsString(57); }
        }

        //Column 58
        public double Dispatch_fee
        {
            get { return this.AsDouble(58); }
            set { this.SetAsDouble(58, value); }
        }
        //Column 59
        public string Vat_code_dispatch_fee
        {
            get { return this.AsString(59); }
        }

        //Column 60
        public double Round_off
        {
            get { return this.AsDouble(60); }
        }

        //Column 61
        public double Total_amount
        {
            get { return this.AsDouble(61); }
        }
        //Column 62
        public double Balance
        {
            get { return this.AsDouble(62); }
        }

        //Column 63
        public string Project_code
        {
            get { return this.AsString(63); }
            set { this.SetAsString(63, value); }
        }
        //Column 64
        public string Profit_centre
        {
            get { return this.AsString(64); }
            set { this.SetAsString(64, value); }
        }

        //Column 65
        public double Basis_of_vat0
        {
            get { return this.AsDouble(65); }
        }
        //Column 66
        public double Basis_of_vat1
        {
            get { return this.AsDouble(66); }
        }
        //Column 67
        public double Basis_of_vat2
        {
            get { return this.AsDouble(67); }
        }
        //Column 68
        public double Basis_of_vat3
        {
            get { return this.AsDouble(68); }
        }
        //Column 69
        public double Basis_of_vat4
        {
            get { return this.AsDouble(69); }
        }

        //Column 70
        public double Amount_of_vat1
        {
            get { return this.AsDouble(70); }
        }
        //Column 71
        public double Amount_of_vat2
        {
            get { return this.AsDouble(71); }
        }
        //Column 72
        public double Amount_of_vat3
        {
            get { return this.AsDouble(72); }
        }
        //Column 73
        public double Amount_of_vat4
        {
            get { return this.AsDouble(73); }
        }

        //Column 74
        public double Penalty_interest_rate
        {
            get { return this.AsDouble(74); }
        }

        //Column 75
        public string Customer_demand_account
        {
            get { return this.AsString(75); }
        }
        //Column 76
        public string Cargo_account
        {
            get { return this.AsString(76); }
        }
        //Column 77
        public string Dispatch_fee_account
        {
            get { return this.AsString(77); }
        }
        //Column 78
        public double Balance2
        {
            get { return this.AsDouble(78); }
        }

        //Column 80
        public double Number_of_original_invoice
        {
            get { return this.AsDouble(80); }
        }

        //Column 81
        public string Vat1_account
        {
            get { return this.AsString(81); }
        }
        //Column 82
        public string Vat2_account
        {
            get { return this.AsString(82); }
        }
        //Column 83
        public string Vat3_account
        {
            get { return this.AsString(83); }
        }
        //Column 84
        public string Vat4_account
        {
            get { return this.AsString(84); }
        }

        //Column 85
        public string Round_off_account
        {
            get { return this.AsString(85); }
        }
        //Column 86
        public string Discount_account
        {
            get { return this.AsString(86); }
        }
        //Column 87
        public string Customer_invoice_vat_number
        {
            get { return this.AsString(87); }
        }
        //Column 88
        public bool Summary_invoice
        {
            get { return this.AsBoolean(88); }
        }
        //Column 89
        public bool Eu_account_for_quarterly
        {
            get { return this.AsBoolean(89); }
        }
        //Column 90
        public bool Eu_third_part_trade
        {
            get { return this.AsBoolean(90); }
        }
        //Column 91
        public bool Invoice_work_by_contract_sent
        {
            get { return this.AsBoolean(91); }
        }
        //Column 92
        public bool Invoice_work_by_contract_done
        {
            get { return this.AsBoolean(92); }
        }
        //Column 93
        public bool Save_text
        {
            get { return this.AsBoolean(93); }
        }
        //Column 94
        public bool Extra_document_printed
        {
            get { return this.AsBoolean(94); }
            set { this.SetAsBoolean(94, value); }
        }
        //Column 95
        public bool Book_order
        {
            get { return this.AsBoolean(95); }
        }

        //Column 96
        public double Gross
        {
            get { return this.AsDouble(96); }
        }
        //Column 97
        public double Net
        {
            get { return this.AsDouble(97); }
        }
        //Column 98
        public double Excluding_of_vat
        {
            get { return this.AsDouble(98); }
        }
        //Column 99
        public double Vat_amount
        {
            get { return this.AsDouble(99); }
        }
        //Column 100
        public double Contribution_margin
        {
            get { return this.AsDouble(100); }
        }
        //Column 101
        public double Value
        {
            get { return this.AsDouble(101); }
        }

        //Column 102
        public string Type_in_text
        {
            get { return this.AsString(102); }
        }
        //Column 103
        public string Rows
        {
            // Column 103 is where AddRows stores the pointer to the native row structure; this
            // getter returns only the column's string form, and the OrderRow wrappers come from
            // LoadRows instead.
            get { return this.AsString(103); }
        }
        //Column 104
        public int Nrows
        {
            // Read as an integer but written as its decimal text, for example 5 is stored as "5";
            // AddRows reads and then rewrites the row count through this property.
            get { return this.AsInteger(104); }
            set { this.SetAsString(104, value.ToString()); }
        }
        //Column 105
        public string Local_remark
        {
            get { return this.AsString(105); }
            set { this.SetAsString(105, value); }
        }
        //Column 106
        public double Credit_invoice_copy_number
        {
            get { return this.AsDouble(106); }
        }
        //Column 107
        public double Credit_invoice_copy_what
        {
            get { return this.AsDouble(107); }
        }

        //Column 108
        public string Eanloc
        {
            get { return this.AsString(108); }
        }
        //Column 109
        public string Delivery_eanloc
        {
            get { return this.AsString(109); }
            set { this.SetAsString(109, value); }
        }

        //Column 110
        public string Dispatcher
        {
            get { return this.AsString(110); }
            set { this.SetAsString(110, value); }
        }
        //Column 111
        public bool Credit_note_storage_affect
        {
            get { return this.AsBoolean(111); }
        }
        //Column 112
        public string Ocr_number
        {
            get { return this.AsString(112); }
        }

        //Column 113
        public string Code_of_country
        {
            get { return this.AsString(113); }
            set { this.SetAsString(113, value); }
        }
        //Column 114
        public string Delivery_code_of_country
        {
            get { return this.AsString(114); }
            set { this.SetAsString(114, value); }
        }

        //Column 115
        public double Invoice_base
        {
            get { return this.AsDouble(115); }
        }
        //Column 116
        public string Contractnr
        {
            get { return this.AsString(116); }
        }

        //Column 117
        public double Tot_shipwt
        {
            get { return this.AsDouble(117); }
        }

        //Column 118
        public DateTime Document_date3
        {
            get { return this.AsDateTime(118); }
            set { this.SetAsDate(118, value); }
        }

        //Column 119
        public bool Buildservice
        {
            get { return this.AsBoolean(119); }
        }
        //Column 120
        public DateTime Last_payment
        {
            get { return this.AsDateTime(120); }
        }
        //Column 121
        public bool Cash_receipt
        {
            get { return this.AsBoolean(121); }
        }

        //Column 122
        public DateTime Stock_ship_ver_date
        {
            get { return this.AsDateTime(122); }
            set { this.SetAsDate(122, value); }
        }

        //Column 123
        public bool Reduced_general_pension_fee
        {
            get { return this.AsBoolean(123); }
        }
        //Column 124
        public bool Created_invcom
        {
            get { return this.AsBoolean(124); }
        }
        //Column 125
        public bool Created_send
        {
            get { return this.AsBoolean(125); }
        }
        //Column 126
        public bool Created_received
        {
            get { return this.AsBoolean(126); }
        }

        //Column 127
        public bool Tax_reduction_included
        {
            get { return this.AsBoolean(127); }
            set { this.SetAsBoolean(127, value); }
        }
        //Column 128
        public bool Tax_reduction_manually
        {
            get { return this.AsBoolean(128); }
        }
        //Column 129
        public double Tax_reduction_tax_basis
        {
            get { return this.AsDouble(129); }
        }
        //Column 130
        public double Tax_reduction
        {
            get { return this.AsDouble(130); }
        }
        //Column 131
        public int Tax_reduction_number_of_persons
        {
            get { return this.AsInteger(131); }
            // Read as an integer but written through the double setter, so the int is implicitly
            // widened to double.
            set { this.SetAsDouble(131, value); }
        }
        //Column 132
        public bool Tax_reduction_building_work
        {
            get { return this.AsBoolean(132); }
            set { this.SetAsBoolean(132, value); }
        }
        //Column 133
        public string Tax_reduction_housing_cooperative_identity_number
        {
            get { return this.AsString(133); }
            set { this.SetAsString(133, value); }
        }
        //Column 134
        public string Tax_reduction_description_of_property
        {
            get { return this.AsString(134); }
            set { this.SetAsString(134, value); }
        }
        //Column 135
        public double Tax_reduction_amount_to_pay
        {
            get { return this.AsDouble(135); }
        }

        //Column 136
        public string Agreement_date_type
        {
            get { return this.AsString(136); }
        }
        //Column 137
        public DateTime Timestamp
        {
            get { return this.AsDateTime(137); }
        }
        //Column 138
        public string Customer_reference_sign
        {
            get { return this.AsString(138); }
        }
        //Column 139
        public double Delivery_id
        {
            get { return this.AsDouble(139); }
        }
        //Column 140
        public int Order_base
        {
            get { return this.AsInteger(140); }
        }
        //Column 141
        public string Order_base_type
        {
            get { return this.AsString(141); }
        }
        //Column 142
        public string Electronic_reference
        {
            get { return this.AsString(142); }
            set { this.SetAsString(142, value); }
        }
        //Column 143
        public int PrintOption
        {
            get { return this.AsInteger(143); }
        }
        //Column 144
        public int PrintOption_DeliveryNote
        {
            get { return this.AsInteger(144); }
        }
        //Column 145
        public int PrintOption_Extra_document
        {
            get { return this.AsInteger(145); }
        }
        #endregion

        /// <summary>
        /// True when the delivery zip code or the first delivery address line holds any
        /// non-whitespace text; the delivery name, city and country play no part.
        /// </summary>
        public bool HasDeliveryAddress()
        {   
            // Joining both fields and testing once means, for example, zip "" with address "  "
            // gives "  " and so false, while zip "123" alone gives true; a null field appends
            // nothing.
            StringBuilder sb = new StringBuilder();
            sb.Append(this.Delivery_zipcode);
            sb.Append(this.Delivery_mailing_address1);
            return !String.IsNullOrWhiteSpace(sb.ToString());
        }

        /// <summary>
        /// Grows the native row structure by i rows: with Nrows 2, AddRows(3) asks AdkCreateDataRow
        /// for 5 rows, stores 5 in Nrows and puts the new pointer into column 103. The rows array
        /// is left unchanged, so LoadRows must run before the added rows can be reached through it.
        /// </summary>
        public void AddRows(int i)
        {
            var max = this.Nrows;
            var newMax = max + i;
            // newMax is the full row count after growing, not just the i rows being added.
            var ptr = Api.AdkCreateDataRow(3, newMax);
            this.Nrows = newMax;
            // Column 103 is the Rows column; the new pointer replaces whatever row pointer it
            // held.
            Api.AdkSetData(this.adkstruct, 103, ptr);
        }
        /// <summary>
        /// Removes one line from both the native record and the rows array, keeping array positions
        /// aligned with the native row indices that LoadRows used.
        /// </summary>
        public virtual void DeleteRow(OrderRow theRow)
        {
            // The row's position in the array is used as its native index, which holds because
            // LoadRows adds rows in index order; if rows is null, Array.IndexOf throws
            // ArgumentNullException.
            var index = Array.IndexOf(this.rows, theRow);
            if (index < 0)
            {
                // A row that isn't in the array, such as one from another order or one already
                // deleted, raises this before anything native is touched.
                throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            }

            // The native delete runs first, so if it throws, the array still holds the row.
            // Example: with rows [a, b, c], deleting b deletes native row 1 and then leaves [a,
            // c].
            this.DeleteChildRow(index);
            var newRows = this.rows.ToList();
            // List.Remove drops only the first element equal to theRow.
            newRows.Remove(theRow);
            this.rows = newRows.ToArray();
        }

        /// <summary>
        /// Rebuilds the rows array from the native record: GetChildRowData reports the row count
        /// and the column id of the rows, then each row's pointer is fetched by index and wrapped
        /// in an OrderRow. Any earlier array is replaced, and zero rows give an empty array rather
        /// than null.
        /// </summary>
        public virtual void LoadRows()
        {
            this.RowStruct = 0;

            int numRows;
            int rowId;
            string rowType;
            // This local list shadows the rows property until it is assigned to it at the end.
            List<OrderRow> rows = new List<OrderRow>();
            this.RowStruct = GetChildRowData(out numRows, out rowId, out rowType);

            //Fill rows
            for (int i = 0; i < numRows; i++)
            {
                int rowPtr = 0;
                // rowPtr receives the pointer for row i of column rowId, which is what the
                // OrderRow constructor takes.
                Api.AdkGetData(this.adkstruct, rowId, i, ref rowPtr);
                OrderRow ordRow = new OrderRow(rowPtr);
                rows.Add(ordRow);
            }
            this.rows = rows.ToArray();
        }

        public BeltaVex.Adk.Models.Address GetInvoiceAddress()
        {
            return new BeltaVex.Adk.Models.Address()
            {
                Address1 = this.Mailing_address1,
                Address2 = this.Mailing_address2,
                Name = this.Customer_name,
                City = this.City,
                ZipCode = this.Zipcode,
                CountryCode = this.Code_of_country,
                CountryName = this.Country,
                GS1LocNo = this.Eanloc
            };
        }

        /// <summary>
        /// Same shape as GetInvoiceAddress but built from the delivery columns 21 to 26, 109 and
        /// 114; HasDeliveryAddress tells whether the zip or first line is filled.
        /// </summary>
        public BeltaVex.Adk.Models.Address GetDeliveryAddress()
        {
            return new BeltaVex.Adk.Models.Address()
            {
                Address1 = this.Delivery_mailing_address1,
                Address2 = this.Delivery_mailing_address2,
                Name = this.Delivery_name,
                City = this.Delivery_city,
                ZipCode = this.Delivery_zipcode,
                CountryCode = this.Delivery_code_of_country,
                CountryName = this.Delivery_country,
                GS1LocNo = this.Delivery_eanloc
            };
        }

        /// <summary>
        /// Calls the base DeallocRows, then sets rows to null; until LoadRows runs again, DeleteRow
        /// fails in Array.IndexOf with ArgumentNullException.
        /// </summary>
        public override void DeallocRows()
        {
            base.DeallocRows();

            this.rows = null;
        }

        /// <summary>
        /// Deletes native rows at indices max, max-1 and so on down to 1, for example 3, 2, 1 for
        /// max 3, and passes each return code to AdkHelper.HandleError. The rows array isn't
        /// changed, so LoadRows is needed afterwards.
        /// </summary>
        public void RemoveAllRows(int max)
        {
            for (int i = max; i > 0; i--)
            {
                AdkHelper.HandleError(Api.AdkDeleteRow(this.adkstruct, i));
            }
        }

        #region Helper functions
        /// <summary>
        /// Each Set* helper builds a throwaway Order, sets only the document number and one flag,
        /// calls UpdateRecord, and disposes the instance through using even if UpdateRecord throws.
        /// Example: SetNotDone(1001, true) writes 1001 to column 0 and true to column 5 before the
        /// update.
        /// </summary>
        public static void SetNotDone(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Document_not_done = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Same pattern, writing Document_cancelled (column 7).
        /// </summary>
        public static void SetCancelled(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Document_cancelled = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Same pattern, writing Order_delivered (column 10).
        /// </summary>
        public static void SetDelivered(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Order_delivered = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Same pattern, writing Order_delivery_note_printed (column 12).
        /// </summary>
        public static void SetDeliveryNote(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Order_delivery_note_printed = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Same pattern, writing Document_printed (column 6).
        /// </summary>
        public static void SetPrinted(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Document_printed = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Same pattern, writing Order_pick_printed (column 11).
        /// </summary>
        public static void SetPicklist(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Order_pick_printed = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Same pattern, writing Extra_document_printed (column 94).
        /// </summary>
        public static void SetExtraDocument(long nr, bool v)
        {
            using (Order ord = new Order())
            {
                ord.Document_number = nr;
                ord.Extra_document_printed = v;
                ord.UpdateRecord();
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException for a connection number outside the int range,
        /// such as 3000000000, rather than wrapping it.
        /// </summary>
        public int Offer_number
        {
            get
            {
                return Convert.ToInt32(this.Document_connection_number1);
            }
        }

        /// <summary>
        /// Narrows Document_connection_number2 the same way, throwing on values outside the int
        /// range.
        /// </summary>
        public int Invoice_number
        {
            get
            {
                return Convert.ToInt32(this.Document_connection_number2);
            }
        }

        /// <summary>
        /// Narrows Document_connection_number3 the same way, throwing on values outside the int
        /// range.
        /// </summary>
        public int Rest_order_number
        {
            get
            {
                return Convert.ToInt32(this.Document_connection_number3);
            }
        }

        /// <summary>
        /// Narrows connection number 4 to an int, throwing on overflow like Offer_number.
        /// </summary>
        public int Original_order_number
        {
            get
            {
                return Convert.ToInt32(this.Document_connection_number4);
            }
        }
        #endregion
    }
}
