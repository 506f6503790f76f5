/*
 * Typed record wrappers over three tables reached through the Api wrapper: purchase prices,
 * articles and bookings. Each class passes its table to the AdkModel base and sets a sort order in
 * its constructor. Most properties read or write one field of the shared record buffer by a fixed
 * index through the base's AsX and SetAsX helpers, so the index, not the property name, decides
 * which field is touched. PurchasePrice adds a lookup on article and supplier number that sets the
 * sort order on the handle before filling the key fields. Booking adds static helpers that update
 * one flag by document number, plus methods that grow and load its child row block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;


using AdkNet4Wrapper;
using static AdkNet4Wrapper.Api;

using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models {
  /// <summary>
  /// Price row whose search keys are article number (field 0) and supplier number (field 1). The
  /// sort order chosen in the constructor is the one AdkNavFind copies onto the handle before every
  /// search.
  /// </summary>
  public class PurchasePrice : AdkModel {
    public PurchasePrice()
      : base(AdkTables.PurchasePrices) {
      // The numeric order is cast straight to ADK_SORT_ORDER. AdkNavFind applies AdkSortOrder to
      // the handle, so changing this value changes the order the lookup searches by.
      AdkSortOrder = (ADK_SORT_ORDER)123;
    }

    /// <summary>
    /// Field indexes do not follow declaration order: 0 is the article, 1 the supplier, 2 the
    /// quantity, 3 the price and 4 the supplier article number.
    /// </summary>
    public string ArticleNumber {
      get { return AsString(0); }
      set { SetAsString(0, value); }
    }
    /// <summary>
    /// Read-only: nothing in this class writes field 5, so the value only comes from a loaded
    /// record.
    /// </summary>
    public bool Base {
      get { return AsBoolean(5); }
    }
    /// <summary>
    /// Price (field 3) and Price_new (field 8) are separate settable fields; this class never
    /// copies one into the other.
    /// </summary>
    public double Price {
      get { return AsDouble(3); }
      set { SetAsDouble(3, value); }
    }
    public string SupplierArticleNumber {
      get { return AsString(4); }
      set { SetAsString(4, value); }
    }
    public string SupplierNumber {
      get { return AsString(1); }
      set { SetAsString(1, value); }
    }
    public double Quantity {
      get { return AsDouble(2); }
      set { SetAsDouble(2, value); }
    }
    /// <summary>
    /// Changed (field 6) can be set freely, while Change_date (field 7) has no setter and so only
    /// reflects the stored record.
    /// </summary>
    public bool Changed {
      get { return AsBoolean(6); }
      set { SetAsBoolean(6, value); }
    }
    public DateTime Change_date {
      get { return AsDateTime(7); }
    }
    public double Price_new {
      get { return AsDouble(8); }
      set { SetAsDouble(8, value); }
    }

    /// <summary>
    /// Positions the record on the given article and supplier keys and reports whether it counts as
    /// found. A return code of 115 yields false. Any other error, or any exception, is rethrown
    /// with a Swedish prefix. With exactMatch false, any successful find returns true.
    /// </summary>
    public bool AdkNavFind(string articleNumber, string supplierNumber, bool exactMatch) {
      bool foundMatch = false;
      try {
        // The sort order goes onto the handle before the keys are filled. This makes the search
        // follow this object's order rather than one left on the handle by earlier use.
        ADKERROR Adkerr = Api.AdkSetSortOrder(adkstruct, AdkSortOrder);
        AdkHelper.HandleError(Adkerr);
        // The search keys are written into fields 0 and 1 of the buffer. After AdkFind2 these same
        // fields hold the found record's values, which is what the exact check reads back.
        SetAsString(0, articleNumber);
        SetAsString(1, supplierNumber);
        Adkerr = Api.AdkFind2(adkstruct, 1);
        int iRc = Adkerr.lRc;
        // Code 115 is taken as "nothing found" and returns false without an exception. Every other
        // nonzero code is passed to HandleError.
        if (iRc != 0) {
          if (iRc == 115) {
            return false;
          }
          AdkHelper.HandleError(Adkerr);
        }
        // Exact mode joins the trimmed found fields 0 and 1 and compares them, uppercased, with
        // the trimmed arguments joined and uppercased. Example: arguments " ab1 " and "s7" give
        // "AB1S7". A record holding "ab1   " and "S7" also gives "AB1S7", so it matches.
        if (exactMatch) {
          string combinedNrFieldDB = AsString(0).Trim() + AsString(1).Trim();
          string combinedNrCompare = (articleNumber.Trim() + supplierNumber.Trim()).ToUpper();
          if (combinedNrFieldDB.ToUpper().CompareTo(combinedNrCompare) == 0) {
            foundMatch = true;
          }
        }
        else {
          // Non-exact mode accepts whichever record the find positioned on.
          foundMatch = true;
        }
      }
      catch (System.Exception e) {
        // Any failure, including one raised by HandleError, becomes a plain Exception. Its text is
        // a fixed Swedish prefix followed by the original message; the original exception object
        // is not attached.
        string emsg = String.Format("Misslyckades att hitta pris / prislista: {0:s}", e.Message);
        throw new Exception(emsg);
      }
      return foundMatch;
    }

  }
  
  /// <summary>
  /// Article record sorted by number. Each property in the region maps one field index and carries
  /// description, database-name and version attributes; AdminDBName(null) marks fields given no
  /// database name.
  /// </summary>
  public class Article : AdkModel {
    public Article()
      : base(AdkTables.Article) {
      AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_BY_NUMBER;
    }
    //Property list for table Article
    #region / / List Article properties
    [Description("Artikelnummer")]
    [AdminDBName("ARTNR")]
    public string Number { get { return AsString(0); } set { SetAsString(0, value); } }

    [Description("Benämning")]
    [AdminDBName("BENAEMN")]
    public string Name { get { return AsString(1); } set { SetAsString(1, value); } }

    [Description("Annan benämning")]
    [AdminDBName("BENAEMN_X")]
    public string Name_x { get { return AsString(2); } set { SetAsString(2, value); } }

    [Description("Kortnamn")]
    [AdminDBName("KORTNAMN")]
    [AdminVersion(2000)]
    public string Short_name { get { return AsString(3); } set { SetAsString(3, value); } }

    [Description("Grupp")]
    [AdminDBName("ARTGRP")]
    public string Group { get { return AsString(4); } set { SetAsString(4, value); } }

    [Description("Konteringskod")]
    [AdminDBName("KONTKOD")]
    public string Accounting_code { get { return AsString(5); } set { SetAsString(5, value); } }

    [Description("Lagervara")]
    [AdminDBName("LAGERVARA")]
    public bool Stock_goods { get { return AsBoolean(6); } set { SetAsBoolean(6, value); } }

    [Description("Enhet")]
    [AdminDBName("ENHKOD")]
    public string Unit_code { get { return AsString(7); } set { SetAsString(7, value); } }

    [Description("Sorteringsbegrepp")]
    [AdminDBName("SORTBEGR")]
    public string Sort_order { get { return AsString(8); } set { SetAsString(8, value); } }

    /// <summary>
    /// Stock quantity is settable, but the neighbouring reserved (field 10) and ordered (field 14)
    /// quantities are getters only.
    /// </summary>
    [Description("I lager")]
    [AdminDBName("ILAGER")]
    public double Quantity_in_stock { get { return AsDouble(9); } set { SetAsDouble(9, value); } }

    [Description("Reserverat")]
    [AdminDBName("RESANT")]
    [AdminVersion(1000)]
    public double Quantity_reserved { get { return AsDouble(10); } }

    [Description("Beställningspunkt")]
    [AdminDBName("BESTPKT")]
    [AdminVersion(2000)]
    public double Order_point { get { return AsDouble(11); } set { SetAsDouble(11, value); } }

    [Description("Minsta order")]
    [AdminDBName("MINBESTAL")]
    [AdminVersion(2000)]
    public double Minimum_order { get { return AsDouble(12); } set { SetAsDouble(12, value); } }

    [Description("Maxnivå i lager")]
    [AdminDBName("MAXNIVA")]
    [AdminVersion(2000)]
    public double Maximum_order { get { return AsDouble(13); } set { SetAsDouble(13, value); } }

    [Description("Beställt antal")]
    [AdminDBName("INKBEST")]
    [AdminVersion(2000)]
    public double Ordered_quantity { get { return AsDouble(14); } }

    [Description("Normal leveranstid")]
    [AdminDBName("INKLEVTID")]
    [AdminVersion(1000)]
    public double Time_of_delivery { get { return AsDouble(15); } set { SetAsDouble(15, value); } }

    [Description("Lagerplats")]
    [AdminDBName("LAGERPL")]
    [AdminVersion(1000)]
    public string Place_in_stock { get { return AsString(16); } set { SetAsString(16, value); } }

    [Description("Vikt")]
    [AdminDBName("VIKT")]
    [AdminVersion(2000)]
    public double Weight { get { return AsDouble(17); } set { SetAsDouble(17, value); } }

    [Description("Volym")]
    [AdminDBName("VOLYM")]
    [AdminVersion(2000)]
    public double Volume { get { return AsDouble(18); } set { SetAsDouble(18, value); } }

    [Description("Huvudleverantör")]
    [AdminDBName("LEVNR1")]
    [AdminVersion(1000)]
    public string Supplier_number { get { return AsString(19); } set { SetAsString(19, value); } }

    [Description("Senaste fakturadatum")]
    [AdminDBName("FKTDAT")]
    public string Invoice_date { get { return AsString(20); } }

    [Description("Inventeringsdatum")]
    [AdminDBName("INVDAT")]
    [AdminVersion(1000)]
    public string Inventory_date { get { return AsString(21); } }

    /// <summary>
    /// Indexes 22 and 23 are crossed relative to declaration order: the difference reads field 23
    /// and the counted quantity reads field 22.
    /// </summary>
    [Description("Inventeringsdifferens")]
    [AdminDBName("INVDIFF")]
    [AdminVersion(1000)]
    public double Inventory_difference { get { return AsDouble(23); } }

    [Description("Inventerat antal")]
    [AdminDBName("INVANTAL")]
    [AdminVersion(1000)]
    public double Inventory_quantity { get { return AsDouble(22); } }

    [Description("Inventering ackumulerat antal")]
    [AdminDBName("INVDIFFACK")]
    [AdminVersion(1000)]
    public double Inventory_accumulate { get { return AsDouble(24); } }

    [Description("Senaste inköpspris")]
    [AdminDBName("SENINKPRIS")]
    [AdminVersion(1000)]
    public double Last_purchase_price { get { return AsDouble(25); } }

    [Description("Restnotera ej")]
    [AdminDBName("RESTN_EJ")]
    [AdminVersion(2000)]
    public bool Note_of_outstanding_articles { get { return AsBoolean(26); } set { SetAsBoolean(26, value); } }

    [Description("Ursprungsland")]
    [AdminDBName("URSPRLAND")]
    [AdminVersion(2000)]
    public string Land_of_origin { get { return AsString(27); } set { SetAsString(27, value); } }

    [Description("Exportkod")]
    [AdminDBName("EXPORTKOD")]
    [AdminVersion(2000)]
    public string Export_code { get { return AsString(28); } set { SetAsString(28, value); } }

    [Description("Anmärkning 1")]
    [AdminDBName("ANM1")]
    public string Remark1 { get { return AsString(29); } set { SetAsString(29, value); } }

    [Description("Anmärkning 2")]
    [AdminDBName("ANM2")]
    public string Remark2 { get { return AsString(30); } set { SetAsString(30, value); } }

    [Description("Sökväg till dokument")]
    [AdminDBName("DOKUMENT")]
    public string Document_path { get { return AsString(31); } set { SetAsString(31, value); } }

    /// <summary>
    /// Parcel and total accumulations use fields 49 to 56 in an order that does not match their
    /// declarations; check the index before moving or renaming one of them.
    /// </summary>
    [Description("Ackumulerad omsättning i år i paket")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulate_turnover_parcel_this_year { get { return AsDouble(49); } }

    [Description("Ackumumerat kvantitet i år i paket")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulated_quantity_parcel_this_year { get { return AsDouble(53); } }

    [Description("Ackumulerat omsättning totalt i år")]
    [AdminDBName(null)]
    public double Accumulate_turnover_total_this_year { get { return AsDouble(50); } }

    [Description("Ackumulerad antal totalt i år")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulated_quantity_total_this_year { get { return AsDouble(54); } }

    /// <summary>
    /// Turnover and quantity for this and last year sit at fields 32 to 35, interleaved: 32
    /// turnover this year, 33 turnover last year, 34 quantity this year, 35 quantity last year.
    /// </summary>
    [Description("Ackumulerad omsättning i året i inhemsk valuta")]
    [AdminDBName("ACKOMS")]
    public double Accumulated_turnover_this_year { get { return AsDouble(32); } }

    [Description("Inventeringsdatum")]
    [AdminDBName("ACKANT")]
    public double Accumulated_quantity_this_year { get { return AsDouble(34); } }

    [Description("Ackumulerad omsättning föregående år")]
    [AdminDBName("ACKOMS_F")]
    public double Accumulated_turnover_last_year { get { return AsDouble(33); } }

    [Description("Inventeringsdatum")]
    [AdminDBName("ACKANT_F")]
    public double Accumulated_quantity_last_year { get { return AsDouble(35); } }

    [Description("Ackumulerad total omsättning föregående år")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulate_turnover_total_last_year { get { return AsDouble(52); } }

    [Description("Ackumulerat antal föregående år")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulated_quantity_total_last_year { get { return AsDouble(56); } }

    [Description("Ackumulerad kvantitet förra året i paket")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulated_quantity_parcel_last_year { get { return AsDouble(55); } }

    [Description("Ackumulerad omsättning föregående år i paket")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Accumulate_turnover_parcel_last_year { get { return AsDouble(51); } }

    [Description("Utgående artikel")]
    [AdminDBName("UTGAAENDE")]
    public bool Closing_flag { get { return AsBoolean(38); } set { SetAsBoolean(38, value); } }

    [Description("Kalkyl frakt")]
    [AdminDBName("KLK_FRAKT")]
    [AdminVersion(1000)]
    public double Estimated_cargo_fee { get { return AsDouble(40); } set { SetAsDouble(40, value); } }

    [Description("Kalkyl övrigt")]
    [AdminDBName("KLK_OEVR")]
    [AdminVersion(1000)]
    public double Estimated_other { get { return AsDouble(41); } set { SetAsDouble(41, value); } }

    [Description("Kalkyl inköpspris")]
    [AdminDBName("KLK_INPRIS")]
    [AdminVersion(1000)]
    public double Estimated_purchase_price { get { return AsDouble(39); } set { SetAsDouble(39, value); } }

    [Description("Kalkylpris summa")]
    [AdminDBName(null)]
    [AdminVersion(1000)]
    public double Estimated_total_purchase_price { get { return AsDouble(46); } }

    [Description("Lagervärde")]
    [AdminDBName("LVAERDE")]
    public double Stock_value { get { return AsDouble(42); } }

    [Description("Inaktivt lagervärde")]
    [AdminDBName("LVAERDE_FL")]
    public bool Stock_value_inactive { get { return AsBoolean(43); } }

    /// <summary>
    /// Price_list (44) and Price (45) are both settable and carry no database name.
    /// </summary>
    [Description("Prislista")]
    [AdminDBName(null)]
    public string Price_list { get { return AsString(44); } set { SetAsString(44, value); } }

    [Description("Pris i angiven prislista")]
    [AdminDBName(null)]
    public double Price { get { return AsDouble(45); } set { SetAsDouble(45, value); } }

    [Description("Disponibelt")]
    [AdminDBName(null)]
    [AdminVersion(1000)]
    public double Disposable_in_stock { get { return AsDouble(47); } }

    [Description("Omsättningshastighet föregående år")]
    [AdminDBName(null)]
    [AdminVersion(1000)]
    public string Turnover_rate { get { return AsString(48); } }

    /// <summary>
    /// Contribution degrees occupy fields 61 to 66 and margins 57 to 60, again not in declaration
    /// order.
    /// </summary>
    [Description("Täckningsgrad förra året")]
    [AdminDBName(null)]
    public double Contribution_degree_last_year { get { return AsDouble(64); } }

    [Description("Täckningsgrad i paket förra året")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_degree_parcel_last_year { get { return AsDouble(65); } }

    [Description("Täckningsgrad i paket i år")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_degree_parcel_this_year { get { return AsDouble(62); } }

    [Description("Täckningsgrad i år")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_degree_this_year { get { return AsDouble(61); } }

    [Description("Täckningsgrad, totalt förra året")]
    [AdminDBName(null)]
    public double Contribution_degree_total_last_year { get { return AsDouble(66); } }

    [Description("Täckningsgrad, totalt i år")]
    [AdminDBName(null)]
    public double Contribution_degree_total_this_year { get { return AsDouble(63); } }

    [Description("Täckningsbidrag i inhemsk valuta, förra året")]
    [AdminDBName("TBBEL_F")]
    public double Contribution_margin_last_year { get { return AsDouble(37); } }

    [Description("Täckningsbidrag föregående år i paket")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_margin_parcel_last_year { get { return AsDouble(59); } }

    [Description("Täckningsbidrag i paket")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_margin_parcel_this_year { get { return AsDouble(57); } }

    [Description("Täckningsbidrag i kronor i år)")]
    [AdminDBName("TBBEL")]
    public double Contribution_margin_this_year { get { return AsDouble(36); } }

    [Description("Täckningsbidrag föregående år")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_margin_total_last_year { get { return AsDouble(60); } }

    [Description("Täckningsbidrag")]
    [AdminDBName(null)]
    [AdminVersion(2000)]
    public double Contribution_margin_total_this_year { get { return AsDouble(58); } }

    /// <summary>
    /// Bar code (67) and its type (68) are separate settable fields; the type is held as a double.
    /// </summary>
    [Description("Streckkod")]
    [AdminDBName("STRECKKOD")]
    public string Bar_code { get { return AsString(67); } set { SetAsString(67, value); } }

    [Description("Streckkodstyp")]
    [AdminDBName("STRKODTYP")]
    public double Bar_code_type { get { return AsDouble(68); } set { SetAsDouble(68, value); } }

    [Description("Paketartikel")]
    [AdminDBName(null)]
    public string Parcel { get { return AsString(69); } }

    [Description("Typ")]
    [AdminDBName("ARTTYP")]
    public string Type { get { return AsString(70); } set { SetAsString(70, value); } }

    [Description("Webbshopsartikel")]
    [AdminDBName("WEBSHOP")]
    public bool Webshop { get { return AsBoolean(71); } set { SetAsBoolean(71, value); } }

    [Description("Bild")]
    [AdminDBName("BILD")]
    public string Image_path { get { return AsString(72); } }

    [Description("Ursprungsland")]
    [AdminDBName("URSLANDKOD")]
    [AdminVersion(2000)]
    public string Land_of_origin_code { get { return AsString(73); } set { SetAsString(73, value); } }

    [Description("Typ paket eller struktur)")]
    [AdminDBName("TYP")]
    public string Type_of_article { get { return AsString(74); } }

    /// <summary>
    /// Read-only record timestamp from field 75, returned through AsDateTime.
    /// </summary>
    [Description("Timestamp")]
    [AdminDBName("TIMESTAMP")]
    public DateTime Timestamp { get { return AsDateTime(75); } }

    [Description("Inaktiv")]
    [AdminDBName("INAKTIV")]
    public bool Inactive { get { return AsBoolean(76); } set { SetAsBoolean(76, value); } }

    [Description("Husarbetstypid")]
    [AdminDBName("H_TYPID")]
    public string Tax_reduction_types_id { get { return AsString(77); } set { SetAsString(77, value); } }
    #endregion
    /// <summary>
    /// ArticleNumber and ArticleName re-expose Number and Name without a database-name attribute,
    /// reading the same fields 0 and 1.
    /// </summary>
    [Description("Artikelnummer")]
    public string ArticleNumber { get { return Number; } }
    [Description("Benämning")]
    public string ArticleName { get { return Name; } }
    /// <summary>
    /// Active is the inverse of Inactive and writes through it, so setting Active to true stores
    /// false in field 76.
    /// </summary>
    [Description("Aktiv")]
    public bool Active { get { return !Inactive; } set { Inactive = !value; } }
    /// <summary>
    /// This property and the ones below are plain auto-properties. Their attributes name database
    /// columns, but the accessors never touch the record buffer, so the values live only in this
    /// object.
    /// </summary>
    [Description("Inventerat antal, inmatat")]
    [AdminDBName("TMPINVANT")]
    public String TMPINVANT { get; set; }
    [Description("Inventerings datum, inmatat")]
    [AdminDBName("TMPINVDAT")]
    public DateTime? TMPINVDAT { get; set; }
    [Description("Inventerad lager, inmatat")]
    [AdminDBName("TMPILAGER")]
    public Double? TMPILAGER { get; set; }
    [Description("Senaste prisändring")]
    [AdminDBName("PRISAENDAT")]
    public DateTime? PRISAENDAT { get; set; }
    [Description("Inventeringsflagga")]
    [AdminDBName("INVFLG")]
    public DateTime? INVFLG { get; set; }

    [Description("BAKDAT")]
    [AdminDBName("BAKDAT")]
    public Boolean? BAKDAT { get; set; }

  }
  //End property for table Article
  
  public class Booking : AdkModel {

    /// <summary>
    /// Bookings sort by entry. SetCancelled relies on this constructor setting, and SetPrinted sets
    /// the same order again.
    /// </summary>
    public Booking()
      : base(AdkTables.Booking) {
      AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_BY_ENTRY;
    }
    /// <summary>
    /// Filled by LoadRows with one BookingRow per child row. It stays null until LoadRows runs or a
    /// caller assigns it.
    /// </summary>
    public BookingRow[] rows { get; set; }

    /// <summary>
    /// The number is stored as a double. The getter converts with Convert.ToInt64, which rounds to
    /// the nearest whole number with ties to even, so 1042.0 gives 1042; the setter widens the long
    /// back to a double.
    /// </summary>
    public long Document_number { get { return Convert.ToInt64(AsDouble(0)); } set { SetAsDouble(0, value); } }
    public string Supplier_number { get { return AsString(1); } set { SetAsString(1, value); } }
    public string Supplier_name { get { return AsString(2); } set { SetAsString(2, value); } }
    public string Mailing_address { get { return AsString(3); } set { SetAsString(3, value); } }
    public string Mailing_address2 { get { return AsString(4); } set { SetAsString(4, value); } }
    public string Zipcode { get { return AsString(5); } set { SetAsString(5, value); } }
    public string City { get { return AsString(6); } set { SetAsString(6, value); } }
    public string Country { get { return AsString(7); } set { SetAsString(7, value); } }
    public string Delivery_name { get { return AsString(8); } set { SetAsString(8, value); } }
    public string Delivery_mailing_address1 { get { return AsString(9); } set { SetAsString(9, value); } }
    public string Delivery_mailing_address2 { get { return AsString(10); } set { SetAsString(10, value); } }
    /// <summary>
    /// Several fields, this one included, have getters only and cannot be changed through this
    /// class.
    /// </summary>
    public string Visiting_address { get { return AsString(11); } }
    public string Delivery_zipcode { get { return AsString(12); } set { SetAsString(12, value); } }
    public string Delivery_city { get { return AsString(13); } set { SetAsString(13, value); } }
    public string Delivery_country { get { return AsString(14); } set { SetAsString(14, value); } }
    public string Supplier_customer_reference_name { get { return AsString(15); } }
    public string Supplier_reference { get { return AsString(16); } set { SetAsString(16, value); } }
    public string Our_reference { get { return AsString(17); } set { SetAsString(17, value); } }
    public string Language_code { get { return AsString(18); } }
    public string Currency_code { get { return AsString(19); } }
    public string Supplier_order_number { get { return AsString(20); } set { SetAsString(20, value); } }
    public bool Not_done { get { return AsBoolean(21); } }
    public bool Delivered { get { return AsBoolean(22); } }
    public bool Cancelled { get { return AsBoolean(23); } set { SetAsBoolean(23, value); } }
    public bool Printed { get { return AsBoolean(24); } set { SetAsBoolean(24, value); } }
    public string Code_of_terms_of_payment { get { return AsString(25); } }
    public string Code_of_terms_of_delivery { get { return AsString(26); } }
    public string Code_of_way_of_delivery { get { return AsString(27); } }
    /// <summary>
    /// The date is read with AsDateTime but written with SetAsDate.
    /// </summary>
    public DateTime Date { get { return AsDateTime(28); } set { SetAsDate(28, value); } }
    /// <summary>
    /// The delivery date is stored as text and parsed with the current culture. An empty or
    /// malformed value makes the getter return DateTime.MinValue.
    /// </summary>
    public DateTime Delivery_date { get { DateTime d; DateTime.TryParse(this.AsString(29), out d); return d; } }
    public string Project_code { get { return AsString(30); } }
    public string Profit_centre { get { return AsString(31); } }
    public double Total_amount { get { return (AsDouble(32)); } }
    public string Text1 { get { return AsString(33); } }
    public string Text2 { get { return AsString(34); } }
    public string Text3 { get { return AsString(35); } }
    public string Our_customer_number { get { return AsString(36); } }
    public string Eanloc { get { return AsString(37); } }
    public string Delivery_eanloc { get { return AsString(38); } }
    /// <summary>
    /// The row count lives in field 40. AddRows updates it together with the row block in field 39.
    /// </summary>
    public int Nrows { get { return AsInteger(40); } set { SetAsDouble(40, value); } }
    /// <summary>
    /// Landskod
    /// </summary>
    public string Code_of_country { get { return AsString(41); } set { SetAsString(41, value); } }
    /// <summary>
    /// Landskod, leverans
    /// </summary>
    public string Delivery_code_of_country { get { return AsString(42); } set { SetAsString(42, value); } }


    /// <summary>
    /// Sets the printed flag of one booking by document number. A fresh Booking gets only the key
    /// and the flag before UpdateRecord runs. The using block disposes it even if UpdateRecord
    /// throws.
    /// </summary>
    public static void SetPrinted(long document_number, bool v) {
      using (Booking war = new Booking()) {
        war.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_BY_ENTRY;
        war.Document_number = document_number;
        war.Printed = v;
        war.UpdateRecord();
      }
    }
    /// <summary>
    /// Avtalsnr
    /// </summary>
    public string Contractnr { get { return AsString(43); } }

    /// <summary>
    /// Kan man bara utöka..
    /// </summary>
    /// <param name="i"></param>
    public void AddRows(int i) {
      
      // The new count is the current count plus i; for example, 3 existing rows and i = 2 give 5.
      // A child row block of that size is created for the booking-rows table.
      int n = this.Nrows + i;
      int new_row = Api.AdkCreateDataRow((int)AdkTables.BookingRows, n);
      Nrows = n;
      // The new block is attached to field 39 right after Nrows is set, so the stored count and
      // the attached block describe the same size.
      ADKERROR err = Api.AdkSetData(adkstruct, 39 /* ROWS */, new_row);
    }

    /// <summary>
    /// Rebuilds rows from the record's child row data. GetChildRowData supplies the row count and
    /// the column index that holds the rows. Each position n is then read into a row number, which
    /// is passed to a new BookingRow.
    /// </summary>
    public virtual void LoadRows() {
      int rows = 0;
      int column_index = 0;
      string colname = string.Empty;

      List<BookingRow> l = new List<BookingRow>();
      // The count and column index come back from the base class through out parameters.
      GetChildRowData(out rows, out column_index, out colname);

      for (int n = 0; n < rows; n++) {
        int rownum = 0;
        // AdkGetData fills rownum by reference with the value stored at position n of the child
        // column.
        AdkNet4Wrapper.Api.AdkGetData(adkstruct, column_index, n, ref rownum);

        BookingRow br = new BookingRow(rownum);
        l.Add(br);
      }

      // Replaces the whole array. With zero rows the result is an empty array, not null.
      this.rows = l.ToArray();
    }
    /// <summary>
    /// Same pattern as SetPrinted, but for the cancelled flag in field 23. The sort order here is
    /// the entry order set by the constructor.
    /// </summary>
    public static void SetCancelled(long document_number, bool value) {
      using (Booking war = new Booking()) {
        war.Document_number = document_number;
        war.Cancelled = value;
        war.UpdateRecord();
      }
    }
  }
}
