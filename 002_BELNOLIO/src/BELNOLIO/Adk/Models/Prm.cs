using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;
using BeltaVex.Adk.Models;
using System;

namespace BELNOLIO.Adk.Models
{
    #region Documentation
    /// <summary>
    /// <description>
    /// This section contains basic information for the company. To see the popup window, go to
    /// Functions | Input | Base info | Taskbase | Basic information | Company info.
    /// This table can only contain one line
    /// </description>
    /// This section contains basic information for the company. To see the popup window, go to
    /// Functions | Input | Base info | Taskbase | Basic information | Company info.
    /// This table can only contain one line
    /// </summary>
    #endregion
    [AdminDBTableName("PARMFL")]
    public class Prm : AdkModel
    {
        /// <summary>
        /// Binds this record to the company-settings table; every getter below reads a field of the
        /// current row of that table by its position.
        /// </summary>
        public Prm()
            : base(AdkTables.Prm)
        {
        }

        /// <summary>
        /// This is the name of your company. Maximum of 35 characters.
        /// </summary>
        public string Name
        {
            // Field positions follow the table's column order, so each index must match that
            // layout exactly; shifting one index silently returns a neighbouring column.
            get { return AsString(0); }
        }

        /// <summary>
        /// The mailing address for your company. Maximum of 35 characters. Invoices are separated and
        /// posted to this address. This is both a postal address and an address.
        /// </summary>
        public string Mailing_address
        {
            get { return AsString(1); }
        }

        /// <summary>
        /// The visiting address for your company. Maximum of 35 characters. Supplementary information,
        /// such as “Dear Sir/Madam”, can be written on invoices to customers. This is purely an address.
        /// </summary>
        public string Visiting_address
        {
            get { return AsString(2); }
        }

        /// <summary>
        /// The company’s zip code. Maximum of 15 including country code and dash.
        /// </summary>
        public string Zipcode
        {
            get { return AsString(3); }
        }

        /// <summary>
        /// The city where the company is located. Maximum of 35 characters.
        /// </summary>
        public string City
        {
            get { return AsString(4); }
        }

        /// <summary>
        /// The name of the country. Maximum of 35 characters.
        /// </summary>
        public string Country
        {
            get { return AsString(5); }
        }

        /// <summary>
        /// The telephone, fax and contact fields 6 to 8 are read as plain strings with no format
        /// check.
        /// </summary>
        public string Telephone
        {
            get { return AsString(6); }
        }

        public string Telephone2
        {
            get { return AsString(7); }
        }

        public string Fax
        {
            get { return AsString(8); }
        }

        /// <summary>
        /// This field can only be filled in if all attached companies have the same bgironumber. This
        /// is the number that is entered in documents stating the company’s bank giro.
        /// </summary>
        public string Bgiro
        {
            // Bank giro and postal giro numbers are kept as strings so leading zeros and dashes
            // survive.
            get { return AsString(9); }
        }

        /// <summary>
        /// This field can only be filled in if all attached companies have the same pgironumber. This
        /// is the number that is entered in documents stating the company’s bank giro.
        /// </summary>
        public string Pgiro
        {
            get { return AsString(10); }
        }

        /// <summary>
        /// Enter the tax number from the Swedish Tax Agency that is used in combination with VAT
        /// reports. The company must not be a VAT taxpayer in order to enter an organization number.
        /// </summary>
        public string Organisation_number
        {
            // Organisation, VAT register and VAT numbers are three separate fields (11, 12 and
            // 13); reading one never falls back to another.
            get { return AsString(11); }
        }

        /// <summary>
        /// Enter the VAT number that is used in combination with VAT reports. The companies must be
        /// a VAT taxpayer in order to have a VAT number.
        /// </summary>
        public string Vat_register_number
        {
            get { return AsString(12); }
        }

        /// <summary>
        /// The company's VAT number, was assigned in conjunction with you registering for VAT.
        /// </summary>
        public string Vat_number
        {
            get { return AsString(13); }
        }

        /// <summary>
        /// The company's text language, mark either Swedish or English. Selecting Swedish means that
        /// receipts, invoices etc. are printed in Swedish. However, base information and other
        /// menus, dialogues, and the like can still be displayed in English.
        /// </summary>
        public string Code_of_language
        {
            // Language and currency codes are returned as stored codes, not resolved to names.
            get { return AsString(14); }
        }

        /// <summary>
        /// The accounting currency that is set for the company.
        /// </summary>
        public string Code_of_currency
        {
            get { return AsString(15); }
        }

        public string Code_of_branch
        {
            get { return AsString(16); }
        }

        public string Email
        {
            get { return AsString(17); }
        }

        public string Www
        {
            get { return AsString(18); }
        }

        /// <summary>
        /// By choosing Input | Entry menu item, the table Input | Dynamic table Link is opened.
        /// This field cannot be blank. If it is, it generates an error report.
        /// </summary>
        public string Seat
        {
            get { return AsString(19); }
        }

        /// <summary>
        /// The name that is used on the delivery address. Maximum of 35 characters.
        /// </summary>
        public string Delivery_name
        {
            get { return AsString(20); }
        }

        /// <summary>
        /// The company's delivery address. Maximum of 35 characters.
        /// </summary>
        public string Delivery_address
        {
            get { return AsString(21); }
        }

        /// <summary>
        /// Additional address information such as unique name or internal office.
        /// </summary>
        public string Delivery_address2
        {
            get { return AsString(22); }
        }

        /// <summary>
        /// The company's delivery address zip code. Maximum of 15 characters including country
        /// code and dash.
        /// </summary>
        public string Delivery_zipcode
        {
            get { return AsString(23); }
        }

        /// <summary>
        /// The city for the delivery address. Maximum of 35 characters.
        /// </summary>
        public string Delivery_city
        {
            get { return AsString(24); }
        }

        /// <summary>
        /// Delivery mailing address, telephone and reference are read here but GetDeliveryAddress
        /// does not copy them into the Address.
        /// </summary>
        public string Delivery_mailing_address
        {
            get { return AsString(25); }
        }

        public string Delivery_country
        {
            get { return AsString(26); }
        }

        public string Delivery_telephone
        {
            get { return AsString(27); }
        }

        public string Delivery_reference
        {
            get { return AsString(28); }
        }

        /// <summary>
        /// The company's GS1 number.
        /// GLN is a thirteen-digit number used to identify physical locations – such as a warehouse,
        /// a retail store, a legal entity, a physical location, a functional entity within a legal entity,
        /// or anything where information is to be shared with a business partner.
        /// Ex: 9789990001005
        /// </summary>
        public string Eanloc
        {
            // GS1 location numbers are thirteen digits; string type keeps any leading zero that a
            // number type would drop.
            get { return AsString(29); }
        }

        public string Delivery_eanloc
        {
            get { return AsString(30); }
        }

        /// <summary>
        /// International Bank Account Number
        /// The company’s IBAN (International Bank Account Number) number.
        /// </summary>
        public string Iban_number
        {
            get { return AsString(31); }
        }

        /// <summary>
        /// Bank fields 32 to 37 sit between the IBAN and the country code in the column order.
        /// </summary>
        public string Swift_adress
        {
            get { return AsString(32); }
        }

        public string Bank_name
        {
            get { return AsString(33); }
        }

        public string Bank_adress
        {
            get { return AsString(34); }
        }

        public string Bank_adress2
        {
            get { return AsString(35); }
        }

        /// <summary>
        /// The bank's physical address. This address is used on bank orders, invoice payment to foreign
        /// bank, etc.
        /// </summary>
        public string Bank_zipcode
        {
            get { return AsString(36); }
        }

        /// <summary>
        /// The bank's city. This address is used on bank orders, invoice payment to foreign bank, etc.
        /// </summary>
        public string Bank_city
        {
            get { return AsString(37); }
        }

        /// <summary>
        /// Our own country’s country code and should always be "SE" for Sweden.
        /// </summary>
        public string Code_of_country
        {
            // GetInvoiceAddress takes its country code from this field rather than from
            // Address_code_of_country.
            get { return AsString(38); }
        }

        /// <summary>
        /// The account number for transfers between banks.
        /// </summary>
        public string Account_number
        {
            get { return AsString(39); }
        }

        /// <summary>
        /// The country code in your own address. Should match the country code above in "Code of country"
        /// </summary>
        public string Address_code_of_country
        {
            get { return AsString(40); }
        }

        /// <summary>
        /// The country in delivery address
        /// </summary>
        public string Delivery_code_of_country
        {
            get { return AsString(41); }
        }

        /// <summary>
        /// This field is for future handling and can be turned on and off with the tax credit option under
        /// Input | Base info | Departmental base | Taskbase | Configuration | Parm
        /// parameters 2.
        /// This option must be chosen to see the remaining fields under this tax credit function.
        /// </summary>
        public bool Tax_reduction_activated
        {
            // Boolean fields go through AsBoolean, so the stored flag is converted by the base
            // model rather than compared here.
            get { return AsBoolean(42); }
        }

        /// <summary>
        /// Percentage of tax deduction.
        /// </summary>
        public Double Tax_reduction_percent
        {
            // Percent and amount are doubles; no rounding is applied on read.
            get { return AsDouble(43); }
        }

        /// <summary>
        ///The maximum amount for tax deduction.
        /// </summary>
        public Double Tax_reduction_max_amount
        {
            get { return AsDouble(44); }
        }

        /// <summary>
        /// Indicates if webadk or flatfile adk is used
        /// </summary>
        public string Program
        {
            get { return AsString(45); }
        }

        /// <summary>
        /// The version number of the current update of the database. The program checks the version
        /// number in conjunction with the database is to be opened. If the versions do not match,
        /// the database needs updating. The update is done manually through running the admt_update.
        /// EXE file supplied with the program
        /// </summary>
        public Double Database_version
        {
            // The database version is read as a double, so a version like 3.5 keeps its fraction.
            get { return AsDouble(46); }
        }

        /// <summary>
        /// Check, if this check box is marked, this automatically increases the update in the number
        /// of articles in stock. Also selecting from the column will appear in invoice and order transactions
        /// </summary>
        public bool Quantity_accounting_activaTED
        {
            get { return AsBoolean(47); }
        }

        public bool Transactioninfo_activated
        {
            get { return AsBoolean(48); }
        }

        public bool Subaccounts_activated
        {
            get { return AsBoolean(49); }
        }

        /// <summary>
        ///By default. This affects the output text of all printouts
        /// </summary>
        public string Language_code
        {
            get { return AsString(50); }
        }

        /// <summary>
        /// By default
        /// </summary>
        public string Currency_code
        {
            get { return AsString(51); }
        }

        /// <summary>
        /// By default,which note will the program suggest when supplier invoice is registered
        /// </summary>
        public string Default_sup_inv_attest
        {
            get { return AsString(52); }
        }

        /// <summary>
        /// Default, it will create supplier invoice with the payment term code written here
        /// </summary>
        public string Default_supplier_paym_terms
        {
            get { return AsString(53); }
        }

        public string Default_supplier_deliv_terms
        {
            get { return AsString(54); }
        }

        public string Default_supplier_deliv_way
        {
            get { return AsString(55); }
        }

        public string Default_supplier_our_reference
        {
            get { return AsString(56); }
        }

        /// <summary>
        /// The default value for supplier invoice reconcilation.
        /// </summary>
        public bool Default_sup_inv_attest_activated
        {
            get { return AsBoolean(57); }
        }

        /// <summary>
        /// Percent 4.
        /// </summary>
        public Double Default_price_list_round_from4
        {
            // The four round-from fields are declared in reverse order but still map level 1 to
            // field 58 through level 4 to field 61; keep the indexes, not the declaration order.
            get { return AsDouble(61); }
        }

        /// <summary>
        /// The quantity percentage for your third price level.
        /// </summary>
        public Double Default_price_list_round_from3
        {
            get { return AsDouble(60); }
        }

        /// <summary>
        /// The quantity percentage for your second price level.
        /// </summary>
        public Double Default_price_list_round_from2
        {
            get { return AsDouble(59); }
        }

        /// <summary>
        /// The quantity percentage for your first price level.
        /// </summary>
        public Double Default_price_list_round_from1
        {
            get { return AsDouble(58); }
        }

        /// <summary>
        /// The amount you want to round your first price to when generating new prices.
        /// </summary>
        public Double Default_price_list_round1
        {
            // Rounding amounts for levels 1 to 4 follow on as fields 62 to 65, after the four
            // round-from fields.
            get { return AsDouble(62); }
        }

        /// <summary>
        /// The amount you want to round your second price to when generating new prices.
        /// </summary>
        public Double Default_price_list_round2
        {
            get { return AsDouble(63); }
        }

        /// <summary>
        /// The amount you want to round your thirdprice to when generating new prices.
        /// </summary>
        public Double Default_price_list_round3
        {
            get { return AsDouble(64); }
        }

        /// <summary>
        /// The amount you want to round your fourth price to when generating new prices.
        /// </summary>
        public Double Default_price_list_round4
        {
            get { return AsDouble(65); }
        }

        /// <summary>
        /// Used here if not indicated in the article base.
        /// </summary>
        public string Default_article_group
        {
            get { return AsString(66); }
        }

        /// <summary>
        /// For accounting the article. Used here if not indicated in the article base.
        /// </summary>
        public string Default_article_accounting_code
        {
            get { return AsString(67); }
        }

        /// <summary>
        /// If unit is not specified in the article the above unit will be used.
        /// </summary>
        public string Default_article_unit_code
        {
            get { return AsString(68); }
        }

        public bool Default_article_stock_goodS
        {
            get { return AsBoolean(69); }
        }

        /// <summary>
        /// Swedish Standard Industrial Classification.
        /// </summary>
        public string Sni_code
        {
            get { return AsString(70); }
        }

        public bool Ver_series_activated
        {
            get { return AsBoolean(71); }
        }

        public bool Price_4_decimals_activated
        {
            get { return AsBoolean(72); }
        }

        /// <summary>
        /// Barcode type is read as a double even though it is a type code.
        /// </summary>
        public double Default_article_barcode_type
        {
            get { return AsDouble(73); }
        }

        public bool Barcode_activated
        {
            get { return AsBoolean(74); }
        }

        /// <summary>
        /// Return invoice address as an <see cref="Address"/> type
        /// </summary>
        public Address GetInvoiceAddress()
        {
            // Builds a new Address on each call; Mailing_address goes to Address1 and
            // Visiting_address to Address3, leaving Address2 empty.
            return new Address()
            {
                Address1 = this.Mailing_address,
                Address3 = this.Visiting_address,
                Name = this.Name,
                City = this.City,
                ZipCode = this.Zipcode,
                CountryCode = this.Code_of_country,
                CountryName = this.Country,
                GS1LocNo = this.Eanloc,
                AddressType = (int)ADK_ADDRESSTYPE.ADK_ADDRESSTYPE_INVOICE
            };
        }

        /// <summary>
        /// Return delivery address as an <see cref="Address"/> type
        /// </summary>
        public Address GetDeliveryAddress()
        {
            // Delivery address lines fill Address1 and Address2, and Address3 stays unset, unlike
            // the invoice address which uses Address1 and Address3.
            return new Address()
            {
                Address1 = Delivery_address,
                Address2 = Delivery_address2,
                Name = Delivery_name,
                City = Delivery_city,
                ZipCode = Delivery_zipcode,
                CountryCode = Delivery_code_of_country,
                CountryName = Delivery_country,
                GS1LocNo = Delivery_eanloc,
                AddressType = (int)ADK_ADDRESSTYPE.ADK_ADDRESSTYPE_DELIVERY
            };
        }

    }
}
