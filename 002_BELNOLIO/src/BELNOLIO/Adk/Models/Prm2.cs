using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;
using BeltaVex.Adk.Models;
using System;

namespace BELNOLIO.Adk.Models
{
    #region Documentation
    ///<summary>
    /// <description>
    /// This section allows you active and modify settings. To open, select 
    /// Input | Base info | Departmental base | Taskbase | Configuration | Settings 2.
    /// </description>
    /// This section allows you active and modify settings. To open, select 
    /// Input | Base info | Departmental base | Taskbase | Configuration | Settings 2.
    /// </summary>
    #endregion
    [AdminDBTableName("PARMFL2")]
    public class Prm2 : AdkModel
    {
        /// <summary>
        /// Binds to the second settings table; field positions below are independent of those in
        /// Prm.
        /// </summary>
        public Prm2()
            : base(AdkTables.Prm2)
        {
        }

        /// <summary>
        /// First VAT level.
        /// </summary>
        public Double Vat1
        {
            // VAT rates are read as stored doubles; the rate scale is not converted here.
            get { return AsDouble(0); }
        }

        /// <summary>
        /// Second VAT level.
        /// </summary>
        public Double Vat2
        {
            get { return AsDouble(1); }
        }

        /// <summary>
        /// The third VAT level.
        /// </summary>
        public Double Vat3
        {
            get { return AsDouble(2); }
        }

        /// <summary>
        /// Fourth VAT level. (Not currently in use)
        /// </summary>
        public Double Vat4
        {
            // Vat4 is still read from field 3 so that later positions keep their offsets.
            get { return AsDouble(3); }
        }

        /// <summary>
        /// The next available test case number.
        /// </summary>
        public string Norm
        {
            // Norm is returned exactly as stored.
            get { return AsString(4); }
        }

        public string Default_vatcode_cargo_fee
        {
            get { return AsString(5); }
        }

        public string Default_vatcode_dispatch_fee
        {
            get { return AsString(6); }
        }

        public string Default_vatcode_demand_fee
        {
            get { return AsString(7); }
        }

        /// <summary>
        /// Fee limits are amounts, while the vat-code fields 5 to 7 just above them are codes.
        /// </summary>
        public Double Limit_dispatch_fee
        {
            get { return AsDouble(8); }
        }

        public Double Limit_cargo_fee
        {
            get { return AsDouble(9); }
        }

        /// <summary>
        /// This is where you choose the current price list that is displayed when you enter a new
        /// customer and create new orders/invoices.
        /// </summary>
        public string Default_pricelist
        {
            get { return AsString(10); }
        }

        /// <summary>
        /// Indicates that the client is outside the EU and that the sales should be handled as an export.
        /// </summary>
        public bool Default_cust_export
        {
            get { return AsBoolean(11); }
        }

        public bool Default_cust_eu_customer
        {
            get { return AsBoolean(12); }
        }

        /// <summary>
        /// This is where you choose the payment terms that are selected by default when you write
        /// invoices and orders for your customers.
        /// </summary>
        public string Default_cust_payment_terms
        {
            get { return AsString(13); }
        }

        public string Default_cust_delivery_terms
        {
            get { return AsString(14); }
        }

        public string Default_cust_delivery_way
        {
            get { return AsString(15); }
        }

        /// <summary>
        /// This is where you enter the default credit limit for new customers. When your customer is
        /// capable of receiving this amount of credit, they receive a status that it is okay to order/
        /// invoice. The amount of credit that the customer is permitted to have is also affected by the
        /// credit rating the customer has.
        /// </summary>
        public Double Default_cust_credit_limit
        {
            get { return AsDouble(16); }
        }

        public string Default_cust_category
        {
            get { return AsString(17); }
        }

        /// <summary>
        /// Input of client’s seller.
        /// </summary>
        public string Default_cust_seller
        {
            get { return AsString(18); }
        }

        /// <summary>
        /// This is where you enter the default values to display when you enter new customers. The
        /// data entered is affected by the check box rows.
        /// Sales area is usually used for example to differentiate the customers between domestic
        /// and export.
        /// </summary>
        public string Default_cust_district
        {
            get { return AsString(19); }
        }

        public bool Default_cust_interest_invoice
        {
            get { return AsBoolean(20); }
        }

        public bool Default_cust_reminder
        {
            get { return AsBoolean(21); }
        }

        public bool Default_cust_demand_fee
        {
            get { return AsBoolean(22); }
        }

        public bool Default_cust_do_not_create_backorder
        {
            get { return AsBoolean(23); }
        }

        public bool Default_cust_dispatch_fee
        {
            get { return AsBoolean(24); }
        }

        public bool Default_cust_summary_invoice
        {
            get { return AsBoolean(25); }
        }

        public bool Default_cust_cargo_fee
        {
            get { return AsBoolean(26); }
        }

        public string Default_cust_dispatcher
        {
            get { return AsString(27); }
        }

        public bool Default_cust_address_to_booking
        {
            get { return AsBoolean(28); }
        }

        public string Default_ooi_our_reference_name
        {
            get { return AsString(29); }
        }

        /// <summary>
        /// The ooi fees come in pairs without and with VAT, at fields 30/31 and 32/33; the with-VAT
        /// pair is in the opposite order (cargo, then dispatch).
        /// </summary>
        public Double Default_ooi_dispatch_fee
        {
            get { return AsDouble(30); }
        }

        public Double Default_ooi_cargo_fee
        {
            get { return AsDouble(31); }
        }

        public Double Default_ooi_cargo_fee_incl_vat
        {
            get { return AsDouble(32); }
        }

        public Double Default_ooi_dispatch_fee_incl_vat
        {
            get { return AsDouble(33); }
        }

        /// <summary>
        /// When you make a return invoice, the articles that are included in the return invoice can
        /// affect of the stock quantity. If you tick this box, they affect it.
        /// </summary>
        public bool Default_invoice_credit_note_storage_affect
        {
            get { return AsBoolean(34); }
        }

        /// <summary>
        /// The length of time an offer is valid before automatically adding more days.
        /// </summary>
        public Double Default_offer_valid_time
        {
            get { return AsDouble(35); }
        }

        /// <summary>
        /// This is where you enter the next available number for new customers.
        /// </summary>
        public string Next_customer_no
        {
            // Next numbers are strings, so they may hold non-numeric or zero-padded values; no
            // increment happens here.
            get { return AsString(36); }
        }

        /// <summary>
        /// This is where you enter the next available number for new suppliers.
        /// </summary>
        public string Next_supplier_no
        {
            get { return AsString(37); }
        }

        /// <summary>
        /// This is where you enter the next available number for new articles.
        /// </summary>
        public string Next_article_no
        {
            get { return AsString(38); }
        }

        /// <summary>
        /// When making a booking, this is the default account number to be used for money used at
        /// the till.
        /// </summary>
        public string Default_account_cash
        {
            // Default account numbers 39 to 69 are stored as strings and read only; a renamed
            // field must keep its index.
            get { return AsString(39); }
        }

        public string Default_account_pgiro
        {
            get { return AsString(40); }
        }

        public string Default_account_bgiro
        {
            get { return AsString(41); }
        }

        public string Default_account_customer_claim
        {
            get { return AsString(42); }
        }

        public string Default_account_vat_in
        {
            get { return AsString(43); }
        }

        public string Default_account_suppl_debt
        {
            get { return AsString(44); }
        }

        public string Default_account_vat1
        {
            get { return AsString(45); }
        }

        public string Default_account_vat2
        {
            get { return AsString(46); }
        }

        public string Default_account_vat3
        {
            get { return AsString(47); }
        }

        public string Default_account_vat4
        {
            get { return AsString(48); }
        }

        public string Default_account_sales
        {
            get { return AsString(49); }
        }

        public string Default_account_sales_export
        {
            get { return AsString(50); }
        }

        public string Default_account_round
        {
            get { return AsString(51); }
        }

        public string Default_account_disp_fee
        {
            get { return AsString(52); }
        }

        public string Default_account_disp_fee_export
        {
            get { return AsString(53); }
        }

        public string Default_account_cargo_fee
        {
            get { return AsString(54); }
        }

        public string Default_account_cargo_fee_exp
        {
            get { return AsString(55); }
        }

        public string Default_account_discount
        {
            get { return AsString(56); }
        }

        public string Default_account_cust_interest
        {
            get { return AsString(57); }
        }

        public string Default_account_demand_fee
        {
            get { return AsString(58); }
        }

        public string Default_account_demand_fee_export
        {
            get { return AsString(59); }
        }

        public string Default_account_sup_inv_cargo_fee
        {
            get { return AsString(60); }
        }

        /// <summary>
        /// The misspelt name is part of the public API; renaming it breaks callers.
        /// </summary>
        public string Default_account_disount_export
        {
            get { return AsString(61); }
        }

        public string Default_account_currency_adj
        {
            get { return AsString(62); }
        }

        public string Default_account_sales_eu
        {
            get { return AsString(63); }
        }

        public string Default_account_disp_fee_eu
        {
            get { return AsString(64); }
        }

        public string Default_account_cargo_fee_eu
        {
            get { return AsString(65); }
        }

        public string Default_account_discount_eu
        {
            get { return AsString(66); }
        }

        public string Default_account_payment_fee
        {
            get { return AsString(67); }
        }

        public string Default_account_vat_eu
        {
            get { return AsString(68); }
        }

        public string Default_account_debt_deliv_note
        {
            get { return AsString(69); }
        }

        /// <summary>
        /// This is where you enter the default category for new members.
        /// </summary>
        public string Default_member_category
        {
            get { return AsString(70); }
        }

        /// <summary>
        /// Indicates that the program checks the number member for correctness.
        /// </summary>
        public bool Member_pnr_check_active
        {
            get { return AsBoolean(71); }
        }

        /// <summary>
        /// Custom 1 checkbox.
        /// </summary>
        public bool Free_cat1_active
        {
            // Free category flags 72 to 81 pair by position with names 82 to 91, so
            // Free_cat1_active belongs to Free_cat1_name.
            get { return AsBoolean(72); }
        }

        public bool Free_cat2_active
        {
            get { return AsBoolean(73); }
        }

        public bool Free_cat3_active
        {
            get { return AsBoolean(74); }
        }

        public bool Free_cat4_active
        {
            get { return AsBoolean(75); }
        }

        public bool Free_cat5_active
        {
            get { return AsBoolean(76); }
        }

        public bool Free_cat6_active
        {
            get { return AsBoolean(77); }
        }

        public bool Free_cat7_active
        {
            get { return AsBoolean(78); }
        }

        public bool Free_cat8_active
        {
            get { return AsBoolean(79); }
        }

        public bool Free_cat9_active
        {
            get { return AsBoolean(80); }
        }

        public bool Free_cat10_active
        {
            get { return AsBoolean(81); }
        }

        /// <summary>
        /// Custom 1 name.
        /// </summary>
        public string Free_cat1_name
        {
            get { return AsString(82); }
        }

        public string Free_cat2_name
        {
            get { return AsString(83); }
        }

        public string Free_cat3_name
        {
            get { return AsString(84); }
        }

        public string Free_cat4_name
        {
            get { return AsString(85); }
        }

        public string Free_cat5_name
        {
            get { return AsString(86); }
        }

        public string Free_cat6_name
        {
            get { return AsString(87); }
        }

        public string Free_cat7_name
        {
            get { return AsString(88); }
        }

        public string Free_cat8_name
        {
            get { return AsString(89); }
        }

        public string Free_cat9_name
        {
            get { return AsString(90); }
        }

        public string Free_cat10_name
        {
            get { return AsString(91); }
        }
    }
}
