namespace BELNOLIO.Adk
{
    /// <summary>
    /// The ADK registers. Each value is the register's ADK table number, the same number
    /// AdkHelper.GetAdkDBFor gives, because GetHashCode() of a member is passed on as a table
    /// number. The ADK_M_TABLE_* names are the ADK's own names for some of them.
    /// </summary>
    public enum AdkTables
    {
        None = -1,
        Customer = 0, Article = 1, Order = 2, Orderrows = 3, Offer = 4, OfferRows = 5, Invoice = 6, Invoicerow = 7,
        SupplierInvoice = 8, SupplierInvoicerows = 9, Projects = 10, Accounts = 11, Supplier = 12, TermsOfDelivery = 13,
        WayOfDelivery = 14, TermsOfPayment = 15, Languages = 16, Currencies = 17, Seller = 20, DiscountAgreement = 21,
        ArticleGroup = 22, ArticleAccounts = 23, Units = 24, ProfitCentres = 25, PriceLists = 26, Prm = 27, Inventory = 28,
        ManualDeliveryIn = 29, ManualDeliveryOut = 30, Speditor = 31, Booking = 32, BookingRows = 33, CustomerDiscountRow = 34,
        ArticleParcel = 35, ArticleNames = 36, PriceDetails = 37, PurchasePrices = 38, DeliveryNote = 51, DeliveryNoteRows = 52,
        KolliHuvud = 53, KolliRows = 54, DeliveryAdress = 57, Prm2 = 58, Countries = 61, CustomerPayments = 62,
        Verifications = 65, VerificationRows = 66, VerificateYears = 67, Contact = 69, Agreements = 74, AgreementRows = 75,
        TaxReductionOrder = 76, VerificationsSeries = 78, PeriodicAdjustment = 80, Customer_Article = 81,

        ADK_M_TABLE_PROJECT = Projects, ADK_M_TABLE_METHOD_OF_SHIPMENT = WayOfDelivery, ADK_M_TABLE_CURRENCY = Currencies,
        ADK_M_TABLE_UOM = Units, ADK_M_TABLE_PROFIT_CENTRE = ProfitCentres,
    }
}
