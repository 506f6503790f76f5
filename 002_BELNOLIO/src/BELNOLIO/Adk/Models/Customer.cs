/*
 * Maps one customer record of the AdkTables.Customer table onto typed C# properties, each reading
 * or writing a single field slot by fixed integer index through AdkModel's AsString, AsBoolean,
 * AsDouble, AsInteger and AsDateTime accessors and their SetAs counterparts. The index, not the
 * declaration order or the attributes, decides which slot a property touches; indexes run from 0
 * to 135 with gaps and are declared out of sequence. Many properties are read-only, and a few
 * setters add logic: Number, Category, District and Salesman ignore empty strings, and OrgNumber
 * also raises the flag at index 93. The attributes record column names, lengths, versions and
 * Swedish captions beside each property, but the accessors in this class never read them.
 */
using System;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    /// <inheritdoc />
    [System.ComponentModel.Description("Kunder")]
    public class Customer : AdkModel
    {
        /// <inheritdoc />
        public Customer() : base( AdkTables.Customer )
        {
            // The base(AdkTables.Customer) call runs before this body, so the ADK_UNSORTED value
            // assigned here replaces anything the base constructor put in AdkSortOrder. Every new
            // Customer therefore starts unsorted unless a caller changes AdkSortOrder later.
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_UNSORTED;
        }

        /// <summary>Kundnr</summary>
        [AdminDBName("KUNDNR")]
        [AdminLength(16)]
        [System.ComponentModel.Description("Kundnr")]
        public string Number
        {
            // Index 0 is the first slot. Each property addresses its slot only by the literal
            // index in its accessor, so giving a property the wrong index silently reads another
            // column. The AdminDBName attribute does not influence the lookup.
            get => AsString(0);
            // An empty string is ignored, so Number = "" leaves the stored number unchanged, while
            // Number = "K100" writes it. null is not equal to string.Empty, so a null assignment
            // still reaches SetAsString. The AdminLength of 16 is not checked here.
            set { if (value != string.Empty) { SetAsString(0, value);}}
        }

        /// <summary>Namn</summary>
        [AdminDBName("NAMN")]
        [AdminLength(50)]
        [System.ComponentModel.Description("Namn")]
        public string Name
        {
            // Name is at index 1. Its delivery counterpart, DeliveryName, is a separate slot at
            // 12, and writing one never copies the value into the other.
            get => AsString(1);
            // Unlike Number, this setter forwards every value unfiltered, so assigning "" replaces
            // the stored name with an empty string.
            set => SetAsString(1, value);
        }

        /// <summary>Kortnamn</summary>
        [AdminDBName("KORTNAMN")]
        [AdminLength(16)]
        [AdminVersion(2000)]
        [System.ComponentModel.Description("Kortnamn")]
        public string Shortname
        {
            // Shortname carries AdminVersion(2000), but this getter and setter do not consult that
            // attribute; the slot at index 2 is read and written the same way as any other.
            get => AsString(2);
            set => SetAsString(2, value);
        }

        /// <summary>Adress</summary>
        [AdminDBName("POSTADR")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Adress")]
        public string Mailingadress1
        {
            // Indexes 3 to 11 hold the postal address, phones and fax. The delivery block repeats
            // the same layout exactly ten slots later at 13 to 21. For example, Mailingadress1 is
            // 3 and DeliveryMailingadress1 is 13, and Fax is 11 and Delivery_fax is 21.
            get => AsString(3);
            set => SetAsString(3, value);
        }

        /// <summary>Adress 2</summary>
        [AdminDBName("POSTADR2")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Adress 2")]
        public string Mailingadress2
        {
            // Second address line at index 4; its delivery twin is DeliveryMailingadress2 at 14.
            get => AsString(4);
            set => SetAsString(4, value);
        }

        /// <summary>Besöksadress</summary>
        [AdminDBName("BESOEK")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Besöksadress")]
        public string Visitingadress
        {
            // Visiting address at index 5, paired with DeliveryVisitingadress at 15.
            get => AsString(5);
            set => SetAsString(5, value);
        }

        /// <summary>Postnr</summary>
        [AdminDBName("POSTNR")]
        [AdminLength(12)]
        [System.ComponentModel.Description("Postnr")]
        public string Zipcode
        {
            // The postal code is kept as a string, so leading zeros and letters pass through
            // untouched. Index 6 pairs with DeliveryZipcode at 16.
            get => AsString(6);
            set => SetAsString(6, value);
        }

        /// <summary>Ort</summary>
        [AdminDBName("ORT")]
        [AdminLength(24)]
        [System.ComponentModel.Description("Ort")]
        public string City
        {
            // City at index 7, paired with DeliveryCity at 17.
            get => AsString(7);
            set => SetAsString(7, value);
        }

        /// <summary>Land</summary>
        [AdminDBName("LAND")]
        [AdminLength(24)]
        [System.ComponentModel.Description("Land")]
        public string Country
        {
            // Country at index 8 is free text. It is a different slot from the four-character
            // CodeOfCountry at index 70; setting one does not update the other.
            get => AsString(8);
            set => SetAsString(8, value);
        }

        /// <summary>Telefon1</summary>
        [AdminDBName("TEL")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Telefon1")]
        public string Phone1
        {
            // Phone1 and Phone2 sit at 9 and 10, mirrored by Delivery_phone and Delivery_phone2 at
            // 19 and 20. The third phone breaks the run at index 74, paired with Delivery_phone3
            // at 75.
            get => AsString(9);
            set => SetAsString(9, value);
        }

        /// <summary>Telefon2</summary>
        [AdminDBName("TEL2")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Telefon2")]
        public string Phone2
        {
            // Second phone at index 10; the value is passed to SetAsString as given, with no
            // format check.
            get => AsString(10);
            set => SetAsString(10, value);
        }

        /// <summary>Fax</summary>
        [AdminDBName("FAX")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Fax")]
        public string Fax
        {
            // Fax at index 11 closes the postal block; Delivery_fax at 21 mirrors it.
            get => AsString(11);
            set => SetAsString(11, value);
        }

        /// <summary>Leveransnamn</summary>
        [AdminDBName("LEVNAMN")]
        [AdminLength(50)]
        [System.ComponentModel.Description("Leveransnamn")]
        public string DeliveryName
        {
            // DeliveryName at 12 opens the delivery block 12 to 21. That block has no short-name
            // slot, which is why Name (1) maps to 12 while the address fields map with an offset
            // of ten.
            get => AsString(12);
            set => SetAsString(12, value);
        }

        /// <summary>Leveransadress1</summary>
        [AdminDBName("LEVADR")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Leveransadress1")]
        public string DeliveryMailingadress1
        {
            // Index 13, ten slots after Mailingadress1 at 3.
            get => AsString(13);
            set => SetAsString(13, value);
        }

        /// <summary>Leveransadress2</summary>
        [AdminDBName("LEVADR2")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Leveransadress2")]
        public string DeliveryMailingadress2
        {
            // Index 14, ten slots after Mailingadress2 at 4.
            get => AsString(14);
            set => SetAsString(14, value);
        }

        /// <summary>Leveransbesöksadress</summary>
        [AdminDBName("LEVBESOEK")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Leveransbesöksadress")]
        public string DeliveryVisitingadress
        {
            // Index 15, ten slots after Visitingadress at 5.
            get => AsString(15);
            set => SetAsString(15, value);
        }

        /// <summary>Leveranspostnr</summary>
        [AdminDBName("LEVPOSTNR")]
        [AdminLength(12)]
        [System.ComponentModel.Description("Leveranspostnr")]
        public string DeliveryZipcode
        {
            // Index 16, ten slots after Zipcode at 6. It is kept as text like its twin.
            get => AsString(16);
            set => SetAsString(16, value);
        }

        /// <summary>Leveransort</summary>
        [AdminDBName("LEVORT")]
        [AdminLength(24)]
        [System.ComponentModel.Description("Leveransort")]
        public string DeliveryCity
        {
            // Index 17, ten slots after City at 7.
            get => AsString(17);
            set => SetAsString(17, value);
        }

        /// <summary>Leveransland</summary>
        [AdminDBName("LEVLAND")]
        [AdminLength(24)]
        [System.ComponentModel.Description("Leveransland")]
        public string DeliveryCountry
        {
            // Index 18, free-text delivery country. The short delivery country code lives
            // separately at 71.
            get => AsString(18);
            set => SetAsString(18, value);
        }

        /// <summary>Leveransadress - telefon1</summary>
        [AdminDBName("LEVTEL")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Leveransadress - telefon1")]
        public string Delivery_phone
        {
            // Delivery phone at index 19, ten slots after Phone1 at 9.
            get => AsString(19);
            set => SetAsString(19, value);
        }

        /// <summary>Leveransadress - telefon2</summary>
        [AdminDBName("LEVTEL2")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Leveransadress - telefon2")]
        public string Delivery_phone2
        {
            // Index 20, ten slots after Phone2 at 10.
            get => AsString(20);
            set => SetAsString(20, value);
        }

        /// <summary>Leveransadress - fax</summary>
        [AdminDBName("LEVFAX")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Leveransadress - fax")]
        public string Delivery_fax
        {
            // Index 21 ends the delivery block; Referens follows directly at 22.
            get => AsString(21);
            set => SetAsString(21, value);
        }

        /// <summary>Referens</summary>
        [AdminDBName("REF")]
        [AdminLength(50)]
        [System.ComponentModel.Description("Referens")]
        public string Referens
        {
            // The reference text at index 22 is written unfiltered, so "" clears it.
            get => AsString(22);
            set => SetAsString(22, value);
        }

        /// <summary>BankGiro</summary>
        [AdminDBName("BGIRO")]
        [AdminLength(13)]
        [System.ComponentModel.Description("BankGiro")]
        public string BGiro
        {
            // The bank giro number is kept as a string of up to 13 characters per the attribute.
            // No formatting, check digit or length test happens in this setter.
            get => AsString(23);
            set => SetAsString(23, value);
        }

        /// <summary>PlusGiro</summary>
        [AdminDBName("PGIRO")]
        [AdminLength(13)]
        [System.ComponentModel.Description("PlusGiro")]
        public string PGiro
        {
            // The plus giro number at index 24 is treated like BGiro: plain text with no
            // validation here.
            get => AsString(24);
            set => SetAsString(24, value);
        }

        /// <summary>Organisationsnr</summary>
        [AdminDBName("ORGNR")]
        [AdminLength(14)]
        [System.ComponentModel.Description("Organisationsnr")]
        public string OrgNumber
        {
            // Reading the organisation number at index 25 has no side effect; only the setter
            // touches index 93.
            get => AsString(25);
            // Before storing the value, the setter writes true to index 93, the slot that
            // Ignore_orgno_check reads. Every assignment, including "" or null, therefore raises
            // that flag. Nothing in this class sets index 93 back to false. For example, after
            // c.OrgNumber = "X", c.Ignore_orgno_check returns true.
            set { SetAsBoolean(93,true); SetAsString(25, value);}

        }

        /// <summary>Categori</summary>
        [AdminDBName("KUNDKAT")]
        [AdminLength(4)]
        [System.ComponentModel.Description("Categori")]
        public string Category { get => AsString(26); set{ if (value != string.Empty) { SetAsString(26, value);} }}

        /// <summary>Distrikt</summary>
        [AdminDBName("DISTRIKT")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Distrikt")]
        [AdminVersion(1000)]
        public string District { get => AsString(27); set{ if (value != string.Empty) { SetAsString(27, value);} }}

        /// <summary>Säljare</summary>
        [AdminDBName("SAELJARE")]
        [AdminLength(10)]
        [System.ComponentModel.Description("Säljare")]
        [AdminVersion(1000)]
        public string Salesman
        {
            // Index 28. Category (26) and District (27) use the same empty-string guard as this
            // property, and Number uses it at 0.
            get => AsString(28);
            // As with Number, "" is dropped and leaves the current salesman in place, while null
            // is not equal to string.Empty and is passed on.
            set { if (value != string.Empty) { SetAsString(28, value);}}
        }

        /// <summary>Leveransvillkor</summary>
        [AdminDBName("LEVVILLK")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Leveransvillkor")]
        public string TermsOfDelivery
        {
            // Terms of delivery use index 29. TermsOfPayment, declared much further down, uses 30,
            // and DeliveryWay uses 31, so the three are adjacent by index though not by
            // declaration.
            get => AsString(29);
            set => SetAsString(29, value);
        }

        /// <summary>Leveranssätt</summary>
        [AdminDBName("LEVSAETT")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Leveranssätt")]
        public string DeliveryWay
        {
            // Index 31 follows TermsOfPayment at 30, not TermsOfDelivery at 29.
            get => AsString(31);
            set => SetAsString(31, value);
        }

        /// <summary>Påminnelse</summary>
        [AdminDBName("KRAVBREV")]
        [System.ComponentModel.Description("Påminnelse")]
        public bool Reminder
        {
            // Reminder is index 32. Demand_fee, declared near the end, is 33, and Interest_invoice
            // continues at 34, so the boolean run 32 to 36 is split across the file.
            get => AsBoolean(32);
            set => SetAsBoolean(32, value);
        }

        /// <summary>Räntefaktura</summary>
        [AdminDBName("RAENTEFKT")]
        [System.ComponentModel.Description("Räntefaktura")]
        public bool Interest_invoice
        {
            // Index 34 flag, stored exactly as given with no dependency on Reminder.
            get => AsBoolean(34);
            set => SetAsBoolean(34, value);
        }

        /// <summary>Expeditionsavgift</summary>
        [AdminDBName("EXPAVG")]
        [System.ComponentModel.Description("Expeditionsavgift")]
        public bool Dispatch_fee
        {
            // Index 35 flag; writing it does not affect the other fee flags.
            get => AsBoolean(35);
            set => SetAsBoolean(35, value);
        }

        /// <summary>Frakt</summary>
        [AdminDBName("FRAKT")]
        [System.ComponentModel.Description("Frakt")]
        public bool Cargo_fee
        {
            // Index 36 closes the 32 to 36 run of boolean fee and reminder flags.
            get => AsBoolean(36);
            set => SetAsBoolean(36, value);
        }

        /// <summary>Landskod</summary>
        [AdminDBName("LANDKOD")]
        [AdminLength(4)]
        [System.ComponentModel.Description("Landskod")]
        [AdminVersion(500)]
        public string CodeOfCountry
        {
            // The country code at index 70 sits outside the surrounding 36/37 run.
            // DeliveryCodeOfCountry is the next slot, 71.
            get => AsString(70);
            set => SetAsString(70, value);
        }

        /// <summary>Valuta</summary>
        [AdminDBName("VALUTAKOD")]
        [AdminLength(4)]
        [System.ComponentModel.Description("Valuta")]
        public string Currency
        {
            // Currency code at index 37, up to four characters. It is independent of CodeOfCountry
            // and LanguageCode; nothing here derives one from another.
            get => AsString(37);
            set => SetAsString(37, value);
        }

        /// <summary>Språkkod</summary>
        [AdminDBName("SPRAAKKOD")]
        [AdminLength(4)]
        [AdminVersion(500)]
        [System.ComponentModel.Description("Språkkod")]
        public string LanguageCode
        {
            // Index 38 follows Currency at 37.
            get => AsString(38);
            set => SetAsString(38, value);
        }

        /// <summary>Rabattavtal</summary>
        [AdminDBName("KUNDRBTNR")]
        [AdminLength(16)]
        [System.ComponentModel.Description("Rabattavtal")]
        public string Discount_agreement
        {
            // Discount agreement reference at index 39 is a string key, not a percentage; the
            // numeric discounts are Invoice_discount and Row_discount at 44 and 45.
            get => AsString(39);
            set => SetAsString(39, value);
        }

        /// <summary>Ingen restnotering</summary>
        [AdminDBName("RESTN_EJ")]
        [System.ComponentModel.Description("Ingen restnotering")]
        public bool Note_of_outstanding_orders
        {
            // The value at index 40 is passed through unchanged. The property name reads
            // positively while its description states the negative, and no inversion happens here,
            // so true is stored as true.
            get => AsBoolean(40);
            set => SetAsBoolean(40, value);
        }

        /// <summary>Export</summary>
        [AdminDBName("EXPORT")]
        [System.ComponentModel.Description("Export")]
        public bool Export
        {
            // Export flag at index 41. Index 42, just after it, is LastInvoice, which has no
            // setter.
            get => AsBoolean(41);
            set => SetAsBoolean(41, value);
        }

        /// <summary>Senaste faktura</summary>
        [AdminDBName("FKTDAT")]
        [System.ComponentModel.Description("Senaste faktura")]
        public DateTime LastInvoice => AsDateTime(42);

        /// <summary>Prislista</summary>
        [AdminDBName("PRISL")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Prislista")]
        public string PriceList
        {
            // The price list is index 43; the skipped 42 is the read-only LastInvoice date.
            get => AsString(43);
            set => SetAsString(43, value);
        }

        /// <summary>Fakturarabatt</summary>
        [AdminDBName("FKTRBT")]
        [System.ComponentModel.Description("Fakturarabatt")]
        public double Invoice_discount
        {
            // Any double is accepted and written to index 44; no range or sign check happens here.
            get => AsDouble(44);
            set => SetAsDouble(44, value);
        }

        /// <summary>Radrabatt</summary>
        [AdminDBName("RADRBT")]
        [System.ComponentModel.Description("Radrabatt")]
        public double Row_discount
        {
            // Row discount at index 45, handled like Invoice_discount with no bounds applied in
            // this class.
            get => AsDouble(45);
            set => SetAsDouble(45, value);
        }

        /// <summary>Anm1</summary>
        [AdminDBName("ANM1")]
        [AdminLength(60)]
        [System.ComponentModel.Description("Anm1")]
        public string Remark1
        {
            get => AsString(46);
            set => SetAsString(46, value);
        }

        /// <summary>Anm2</summary>
        [AdminDBName("ANM2")]
        [AdminLength(60)]
        [System.ComponentModel.Description("Anm2")]
        public string Remark2
        {
            // Index 47. Indexes 49 to 57 after it are read-only turnover, margin and payment
            // statistics.
            get => AsString(47);
            set => SetAsString(47, value);
        }

        /// <summary>Kreditgräns</summary>
        [AdminDBName("KREDITLIM")]
        [System.ComponentModel.Description("Kreditgräns")]
        public double Credit_Limit
        {
            // Credit limit at index 48. KreditLimt returns this getter, so both read the same
            // slot, and only this property can write it.
            get => AsDouble(48);
            set => SetAsDouble(48, value);
        }

        /// <summary>GLN. Faktura</summary>
        [AdminDBName("EANLOC")]
        [AdminLength(20)]
        [System.ComponentModel.Description("GLN. Faktura")]
        [AdminVersion(500)]
        public string EANLoc => AsString(68);

        /// <summary>Leveranslandkod</summary>
        [AdminDBName("LEVLANDKOD")]
        [AdminLength(4)]
        [System.ComponentModel.Description("Leveranslandkod")]
        [AdminVersion(500)]
        public string DeliveryCodeOfCountry
        {
            // Index 71 pairs with CodeOfCountry at 70. The delivery GLN is read-only at 69 beside
            // the invoice GLN at 68.
            get => AsString(71);
            set => SetAsString(71, value);
        }

        /// <summary>GLN Leverans</summary>
        [AdminDBName("LEVEANLOC")]
        [AdminLength(20)]
        [System.ComponentModel.Description("GLN Leverans")]
        [AdminVersion(500)]
        public string DeliveryEanLoc => AsString(69);

        /// <summary>Momsregnr</summary>
        [AdminDBName("MOMSREGNR")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Momsregnr")]
        public string VATnr
        {
            // The VAT number at index 59 is stored separately from OrgNumber at 25, and writing it
            // does not touch the flag at 93.
            get => AsString(59);
            set => SetAsString(59, value);
        }

        /// <summary>Telefon3</summary>
        [AdminDBName("TEL3")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Telefon3")]
        public string Phone3
        {
            // The third phone is at 74, out of sequence with Phone1 and Phone2 at 9 and 10.
            get => AsString(74);
            set => SetAsString(74, value);
        }

        /// <summary>Epost</summary>
        [AdminDBName("EPOST")]
        [AdminLength(70)]
        [System.ComponentModel.Description("Epost")]
        public string Email
        {
            // E-mail at index 62, declared length 70; the setter does no format check.
            get => AsString(62);
            set => SetAsString(62, value);
        }

        /// <summary>Anteckningar</summary>
        [AdminDBName("ANTECK_1")]
        [AdminLength(1000)]
        [System.ComponentModel.Description("Anteckningar")]
        public string Notes
        {
            // Notes at index 91 have the largest declared length, 1000. The value is forwarded
            // whole, without truncation in this class.
            get => AsString(91);
            set => SetAsString(91, value);
        }

        /// <summary>Sorteringsbegrepp</summary>
        [AdminDBName("SORTBEGR")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Sorteringsbegrepp")]
        public string Sortorder
        {
            // The sorting key at index 58 is a stored customer field. It is a different member
            // from AdkSortOrder, which the constructor sets.
            get => AsString(58);
            set => SetAsString(58, value);
        }

        /// <summary>Accumulerad omsättning i fjol</summary>
        [AdminDBName("ACKOMS_F")]
        [System.ComponentModel.Description("Accumulerad omsättning i fjol")]
        public double AccumulatedTurnoverLastYear => AsDouble(50);

        /// <summary>Accumulerad omsättning i år</summary>
        [AdminDBName("ACKOMS")]
        [System.ComponentModel.Description("Accumulerad omsättning i år")]
        public double AccumulatedTurnoverThisYear => AsDouble(49);

        /// <summary>Betaltid i fjol</summary>
        [AdminDBName("BTID_F")]
        [System.ComponentModel.Description("Betaltid i fjol")]
        public double AverageTimeOfPaymentLastYear => AsDouble(56);

        /// <summary>Antal fakturor i fjol</summary>
        [AdminDBName("BTIDANT_F")]
        [System.ComponentModel.Description("Antal fakturor i fjol")]
        public double AverageTimeOfPaymentLastYearInvoiceCount => AsDouble(57);

        /// <summary>Betaltid i år</summary>
        [AdminDBName("BTID")]
        [System.ComponentModel.Description("Betaltid i år")]
        public double AverageTimeOfPaymentThisYear => AsDouble(54);

        /// <summary>Antal fakturor i år</summary>
        [AdminDBName("BTIDANT")]
        [System.ComponentModel.Description("Antal fakturor i år")]
        public double AverageTimeOfPaymentThisYearInvoiceCount => AsDouble(55);

        /// <summary>Täckningsbidrag i fjol</summary>
        [AdminDBName("TBBEL_F")]
        [System.ComponentModel.Description("Täckningsbidrag i fjol")]
        public double ContributionMarginLastYear => AsDouble(52);

        /// <summary>Krav</summary>
        [AdminDBName("FORDRAN")]
        [System.ComponentModel.Description("Krav")]
        public double Customer_claim => AsDouble(53);

        /// <summary>Täckningsbidrag procent i fjol</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("Täckningsbidrag procent i fjol")]
        public double ContributionMarginPercentLastYear => AsDouble(65);

        /// <summary>Täckningsbidrag procent i år</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("Täckningsbidrag procent i år")]
        public double ContributionMarginPercentThisYear => AsDouble(64);

        /// <summary>Täckningsbidrag i år</summary>
        [AdminDBName("TBBEL")]
        [System.ComponentModel.Description("Täckningsbidrag i år")]
        public double ContributionMarginThisYear => AsDouble(51);

        /// <summary>Webshopskund</summary>
        [AdminDBName("WSKUND")]
        [System.ComponentModel.Description("Webshopskund")]
        [AdminVersion(500)]
        public bool Wscustomer => AsBoolean(77);

        /// <summary>Byggtjänst</summary>
        [AdminDBName("BYGGTJANST")]
        [System.ComponentModel.Description("Byggtjänst")]
        public bool BuildService => AsBoolean(78);

        /// <summary>EDI order</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI order")]
        [AdminDeprecated(2017, 0)]
        public bool Edi_Order => AsBoolean(79);

        /// <summary>EDI faktura</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI faktura")]
        [AdminDeprecated(2017, 0)]
        public bool Edi_Invoice => AsBoolean(80);

        /// <summary>EDI kreditfaktura</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI kreditfaktura")]
        [AdminDeprecated(2017, 0)]
        public bool Edi_Creditinvoice => AsBoolean(81);

        /// <summary>EDI utskriftsval order</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI utskriftsval order")]
        [AdminDeprecated(2017, 0)]
        public string Edi_PrintOption_Order => AsString(82);

        /// <summary>EDI utskriftsval faktura </summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI utskriftsval faktura ")]
        [AdminDeprecated(2017, 0)]
        public string Edi_PrintOption_Invoice => AsString(83);

        /// <summary>EDI utskriftsval kreditfaktura</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI utskriftsval kreditfaktura")]
        [AdminDeprecated(2017, 0)]
        public string Edi_PrintOption_Creditinvoice => AsString(84);

        /// <summary>EDI mottagar orgnr</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI mottagar orgnr")]
        [AdminDeprecated(2017, 0)]
        public string Edi_Receiver_id_Orgno => AsString(85);

        /// <summary>EDI mottagare EAN</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI mottagare EAN")]
        [AdminDeprecated(2017, 0)]
        public string Edi_Receiver_id_Ean => AsString(86);

        /// <summary>EDI mottagare övr.</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("EDI mottagare övr.")]
        [AdminDeprecated(2017, 0)]
        public string Edi_Receiver_id_Other_id
        {
            // Of the deprecated EDI slots 79 to 87, this is the only one with a setter; the others
            // are read-only getters.
            get => AsString(87);
            set => SetAsString(87, value);
        }

        /// <summary>Mobiltelefon</summary>
        [AdminDBName("MBTEL")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Mobiltelefon")]
        public string Mobile_phone
        {
            // Mobile phone at index 88. The consent flags at 89 and 90 that follow are read-only.
            get => AsString(88);
            set => SetAsString(88, value);
        }

        /// <summary>Godkänner e-post</summary>
        [AdminDBName("REKL_EPOST")]
        [System.ComponentModel.Description("Godkänner e-post")]
        public bool Accept_commercial_email => AsBoolean(89);

        /// <summary>Godkänner SMS</summary>
        [AdminDBName("REKL_SMS")]
        [System.ComponentModel.Description("Godkänner SMS")]
        public bool Accept_commercial_sms => AsBoolean(90);
        /// <summary>Sign</summary>
        [AdminDBName("REF_SIGN")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Sign")]
        public string Sign => AsString(92);

        /// <summary>Bortse från orgnrkontroll (API)</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("Bortse från orgnrkontroll (API)")]
        public bool Ignore_orgno_check => AsBoolean(93);

        /// <summary>Senast ändrad</summary>
        [AdminDBName("TIMESTAMP")]
        [System.ComponentModel.Description("Senast ändrad")]
        public DateTime Timestamp => AsDateTime(94);

        /// <summary>Resultatenhet</summary>
        [AdminDBName("RESENHET")]
        [AdminLength(6)]
        [System.ComponentModel.Description("Resultatenhet")]
        public string Profit_centre
        {
            // Profit centre code at index 95, followed by Project at 96.
            get => AsString(95);
            set => SetAsString(95, value);
        }

        /// <summary>Projekt</summary>
        [AdminDBName("PROJEKT")]
        [AdminLength(10)]
        [System.ComponentModel.Description("Projekt")]
        public string Project
        {
            // Project code at index 96. The reference document type and id pairs at 97 to 110
            // after it are all read-only.
            get => AsString(96);
            set => SetAsString(96, value);
        }

        /// <summary>Referens offert typ</summary>
        [AdminDBName("REFOFF_TYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens offert typ")]
        [AdminVersion(2000)]
        public string RefOff_typ =>  AsString(97);

        /// <summary>Referens offert id</summary>
        [AdminDBName("REFOFF_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens offert id")]
        [AdminVersion(2000)]
        public string RefOff_id =>  AsString(98);

        /// <summary>Referens order typ</summary>
        [AdminDBName("REFORD_TYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens order typ")]
        [AdminVersion(1000)]
        public string RefOrd_typ =>  AsString(99);

        /// <summary>Referens order id</summary>
        [AdminDBName("REFORD_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens order id")]
        [AdminVersion(1000)]
        public string RefOrd_id =>  AsString(100);

        /// <summary>Referens följesedel typ</summary>
        [AdminDBName("REFFLJ_TYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens följesedel typ")]
        [AdminVersion(1000)]
        public string RefFlj_typ =>  AsString(101);

        /// <summary>Referens följesedel id</summary>
        [AdminDBName("REFFLJ_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens följesedel id")]
        [AdminVersion(1000)]
        public string RefFlj_id =>  AsString(102);

        /// <summary>Referens extra orderdokument typ</summary>
        [AdminDBName("REFXORDTYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens extra orderdokument typ")]
        [AdminVersion(1000)]
        public string RefXOrd_typ =>  AsString(103);

        /// <summary>Referens extra orderdokument id</summary>
        [AdminDBName("REFXORD_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens extra orderdokument id")]
        [AdminVersion(1000)]
        public string RefXOrd_id =>  AsString(104);

        /// <summary>Referens faktura typ</summary>
        [AdminDBName("REFFKT_TYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens faktura typ")]
        [AdminVersion(500)]
        public string RefFkt_typ =>  AsString(105);

        /// <summary>Referens faktura id</summary>
        [AdminDBName("REFFKT_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens faktura id")]
        [AdminVersion(500)]
        public string RefFkt_id =>  AsString(106);

        /// <summary>Referens extra fakturadokument typ</summary>
        [AdminDBName("REFXFKTTYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens extra fakturadokument typ")]
        [AdminVersion(500)]
        public string RefXFkt_typ =>  AsString(107);

        /// <summary>Referens extra fakturadokument id</summary>
        [AdminDBName("REFXFKT_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens extra fakturadokument id")]
        [AdminVersion(500)]
        public string RefXFkt_id =>  AsString(108);

        /// <summary>Referens kravbrev typ</summary>
        [AdminDBName("REFKRV_TYP")]
        [AdminLength(1)]
        [System.ComponentModel.Description("Referens kravbrev typ")]
        [AdminVersion(500)]
        public string RefKrv_typ => AsString(109);

        /// <summary>Referens kravbrev id</summary>
        [AdminDBName("REFKRV_ID")]
        [AdminLength(8)]
        [System.ComponentModel.Description("Referens kravbrev id")]
        [AdminVersion(500)]
        public string RefKrv_id => AsString(110);

        /// <summary>Leveransid</summary>
        [AdminDBName("LEVADRID")]
        [AdminLength(6)]
        [System.ComponentModel.Description("Leveransid")]
        public int Delivery_id => AsInteger(111);

        /// <summary>Er elektroniska referens</summary>
        [AdminDBName("EREDIREF")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Er elektroniska referens")]
        public string Electronic_reference
        {
            // Index 131 lies between the copy counts (122 to 130) and Service_provider (132).
            get => AsString(131);
            set => SetAsString(131, value);
        }

        /// <summary>Speditör</summary>
        [AdminDBName("SPEDITOR")]
        [AdminLength(7)]
        [System.ComponentModel.Description("Speditör")]
        [AdminVersion(500)]
        public string Dispatcher
        {
            // The dispatcher code at index 67 is declared with a maximum of seven characters.
            get => AsString(67);
            set => SetAsString(67, value);
        }
        /// <summary>Kreditgräns</summary>
        [AdminDBName("KREDITLIM")]
        [System.ComponentModel.Description("Kreditgräns")]
        public double KreditLimt => Credit_Limit;

        /// <summary>Betalvillkor</summary>
        [AdminDBName("BETVILLK")]
        [System.ComponentModel.Description("Betalvillkor")]
        [AdminLength(8)]
        public string TermsOfPayment
        {
            // Terms of payment at index 30, declared here but numbered between TermsOfDelivery
            // (29) and DeliveryWay (31).
            get => AsString(30);
            set => SetAsString(30, value);
        }

        /// <summary>Leveransadress - telefon3</summary>
        [AdminDBName("LEVTEL3")]
        [AdminLength(20)]
        [System.ComponentModel.Description("Leveransadress - telefon3")]
        public string Delivery_phone3
        {
            // Index 75, one slot after Phone3 at 74.
            get => AsString(75);
            set => SetAsString(75, value);
        }

        /// <summary>Kravgift</summary>
        [AdminDBName("KRAVAVG")]
        [System.ComponentModel.Description("Kravgift")]
        public bool Demand_fee
        {
            // Index 33 fills the gap between Reminder (32) and Interest_invoice (34).
            get => AsBoolean(33);
            set => SetAsBoolean(33, value);
        }

        /// <summary>Samlingsfaktura</summary>
        [AdminDBName("SAMLFAKT")]
        [System.ComponentModel.Description("Samlingsfaktura")]
        [AdminVersion(2000)]
        public bool Summary_invoice
        {
            // Summary invoice flag at index 60, next to Eu_customer at 61.
            get => AsBoolean(60);
            set => SetAsBoolean(60, value);
        }

        /// <summary>EU Kund</summary>
        [AdminDBName("EU_KUND")]
        [System.ComponentModel.Description("EU Kund")]
        public bool Eu_customer
        {
            // EU customer flag at index 61. It is independent of Export at 41; setting one does
            // not change the other.
            get => AsBoolean(61);
            set => SetAsBoolean(61, value);
        }

        /// <summary>Dokument - sökväg</summary>
        [AdminDBName("DOKUMENT")]
        [AdminLength(100)]
        [System.ComponentModel.Description("Dokument - sökväg")]
        public string Document_path
        {
            // The document path at index 63 is stored as given, up to a declared length of 100.
            get => AsString(63);
            set => SetAsString(63, value);
        }

        /// <summary>Överför adress till beställning</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("Överför adress till beställning")]
        [AdminVersion(2000)]
        public bool Address_to_booking
        {
            // With AdminDBName(null) there is no column name, yet the slot at 76 is still read and
            // written by index like any other.
            get => AsBoolean(76);
            set => SetAsBoolean(76, value);
        }
        /// <summary>Bostadsrättsföreningens organisationsnr</summary>
        [AdminDBName("H_ORGNR")]
        [System.ComponentModel.Description("Bostadsrättsföreningens organisationsnr")]
        public string Tax_reduction_housing_cooperative_identity_number
        {
            // Index 134 has no AdminLength, unlike OrgNumber, and writing it does not raise the
            // flag at 93.
            get => AsString(134);
            set => SetAsString(134, value);
        }

        /// <summary>Fastighetsbetäckning/lägenhetsnummer</summary>
        [AdminDBName("H_FASTBET")]
        [System.ComponentModel.Description("Fastighetsbetäckning/lägenhetsnummer")]
        public string Tax_reduction_description_of_property
        {
            // Property designation or apartment number at index 135, the highest index used in
            // this class.
            get => AsString(135);
            set => SetAsString(135, value);
        }

        /// <summary>Inaktiv</summary>
        [AdminDBName("INAKTIV")]
        [System.ComponentModel.Description("Inaktiv")]
        public bool Inactive => AsBoolean(112);

        /// <summary>Utskriftval faktura</summary>
        [AdminDBName("UTSKVALF")]
        [System.ComponentModel.Description("Utskriftval faktura")]
        public int PrintOption_invoice
        {
            // Print options occupy indexes 113 to 121 and are read as integers.
            get => AsInteger(113);
            // The setter writes through SetAsDouble although the getter reads AsInteger. The int
            // converts implicitly to double, so assigning 3 sends 3.0 and reading returns the slot
            // through AsInteger. Every print-option setter from 113 to 121 follows this pattern.
            set => SetAsDouble(113, value);
        }

        /// <summary>Utskriftsval extradokument faktura</summary>
        [AdminDBName("UTSKVALEF")]
        [System.ComponentModel.Description("Utskriftsval extradokument faktura")]
        public int PrintOption_invoice_ex
        {
            get => AsInteger(114);
            // Index 114, the extra-document variant of 113; written as double, read as int.
            set => SetAsDouble(114, value);
        }

        /// <summary>Utskriftsval order</summary>
        [AdminDBName("UTSKVALO")]
        [System.ComponentModel.Description("Utskriftsval order")]
        [AdminVersion(1000)]
        public int PrintOption_order
        {
            // Order print option at 115, with the same double write and int read.
            get => AsInteger(115);
            set => SetAsDouble(115, value);
        }

        /// <summary>Utskriftsval order extradokument</summary>
        [AdminDBName("UTSKVALEO")]
        [System.ComponentModel.Description("Utskriftsval order extradokument")]
        [AdminVersion(1000)]
        public int PrintOption_order_ex
        {
            // Index 116, order extra document.
            get => AsInteger(116);
            set => SetAsDouble(116, value);
        }

        /// <summary>Utskriftsval leveransbesked</summary>
        [AdminDBName("UTSKVALFLJ")]
        [System.ComponentModel.Description("Utskriftsval leveransbesked")]
        [AdminVersion(1000)]
        public int PrintOption_deliverynote
        {
            // Delivery-note print option at 117.
            get => AsInteger(117);
            set => SetAsDouble(117, value);
        }

        /// <summary>Utskriftsval offert</summary>
        [AdminDBName("UTSKVALOF")]
        [System.ComponentModel.Description("Utskriftsval offert")]
        public int PrintOption_offer
        {
            // Offer print option at 118.
            get => AsInteger(118);
            set => SetAsDouble(118, value);
        }

        /// <summary>Utskriftsval kreditfaktura</summary>
        [AdminDBName("UTSKVALKR")]
        [System.ComponentModel.Description("Utskriftsval kreditfaktura")]
        public int PrintOption_creditnote
        {
            // Credit-note print option at 119. Its copy count is the read-only Copy_creditinvoice
            // at 124.
            get => AsInteger(119);
            set => SetAsDouble(119, value);
        }

        /// <summary>Utskriftsval räntefaktura</summary>
        [AdminDBName("UTSKVALR")]
        [System.ComponentModel.Description("Utskriftsval räntefaktura")]
        public int PrintOption_interestinvoice
        {
            // Interest-invoice print option at 120.
            get => AsInteger(120);
            set => SetAsDouble(120, value);
        }

        /// <summary>Utskriftsval kontantnota</summary>
        [AdminDBName("UTSKVALKN")]
        [System.ComponentModel.Description("Utskriftsval kontantnota")]
        public int PrintOption_cash_invoice
        {
            // Cash-invoice print option at 121, the last of the writable block. The copy counts
            // 122 to 130 that follow have no setters.
            get => AsInteger(121);
            set => SetAsDouble(121, value);
        }

        /// <summary>Fakturakopia</summary>
        [AdminDBName("FKOPIA")]
        [System.ComponentModel.Description("Fakturakopia")]
        public int Copy_invoice => AsInteger(122);

        /// <summary>Fakturakopia extradokument</summary>
        [AdminDBName("EFKOPIA")]
        [System.ComponentModel.Description("Fakturakopia extradokument")]
        public int Copy_invoice_ex => AsInteger(123);

        /// <summary>Fakturakopia kreditfaktura</summary>
        [AdminDBName("KKOPIA")]
        [System.ComponentModel.Description("Fakturakopia kreditfaktura")]
        public int Copy_creditinvoice => AsInteger(124);

        /// <summary>Fakturakopia räntefaktura</summary>
        [AdminDBName("RKOPIA")]
        [System.ComponentModel.Description("Fakturakopia räntefaktura")]
        public int Copy_interestinvoice => AsInteger(125);

        /// <summary>Kopia order</summary>
        [AdminDBName("OKOPIA")]
        [System.ComponentModel.Description("Kopia order")]
        [AdminVersion(1000)]
        public int Copy_order => AsInteger(126);

        /// <summary>Kopia order extradokument</summary>
        [AdminDBName("EOKOPIA")]
        [System.ComponentModel.Description("Kopia order extradokument")]
        [AdminVersion(1000)]
        public int Copy_order_ex => AsInteger(127);

        /// <summary>Kopia följesedel</summary>
        [AdminDBName("FLJKOPIA")]
        [System.ComponentModel.Description("Kopia följesedel")]
        [AdminVersion(1000)]
        public int Copy_deliverynote => AsInteger(128);

        /// <summary>Kopia offert</summary>
        [AdminDBName("OFKOPIA")]
        [System.ComponentModel.Description("Kopia offert")]
        [AdminVersion(2000)]
        public int Copy_offer => AsInteger(129);

        /// <summary>Kopia kontantnota</summary>
        [AdminDBName("KNKOPIA")]
        [System.ComponentModel.Description("Kopia kontantnota")]
        public int Copy_cash_invoice => AsInteger(130);

        /// <summary>Tjänsteleverantör</summary>
        [AdminDBName("TJANSTID")]
        [AdminLength(35)]
        [System.ComponentModel.Description("Tjänsteleverantör")]
        public string Service_provider => AsString(132);

        /// <summary>Autoinvoice ID</summary>
        [AdminDBName("KOPPLID")]
        [AdminLength(60)]
        [AdminSince(2017, 0)]
        [System.ComponentModel.Description("Autoinvoice ID")]
        public string Ai_id => AsString(133);

        /// <summary>Aktiv</summary>
        [AdminDBName(null)]
        [System.ComponentModel.Description("Aktiv")]
        public bool IsActive => !AsBoolean(112);

    }
}
