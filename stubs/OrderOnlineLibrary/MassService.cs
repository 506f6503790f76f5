// Stand-in replacement for the RemObjects server "OrderOnlineLibrary", service MassService /
// OrderOnlineService (012_NorriNia): each call the client makes is handed on to
// OrderOnlineLib.OrderOnlineService (004), the T* wire types mapped to OO4Service's requests and
// responses and back. UppdateraKundRatingBC stands in for the outside credit-rating service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NorriNia;
using OrderOnlineLib.DataTypes;
using RemObjects.SDK.Types;
using O = OO4Service;

namespace OrderOnlineLibrary
{
    public class MassService
    {
        readonly OrderOnlineLib.OrderOnlineService service = new OrderOnlineLib.OrderOnlineService();

        /// <summary>A reply whose State is not 0 comes to the client as an exception with its message.</summary>
        static T Ok<T>(T res) where T : O.GenericResponse
        {
            if (res.State != 0)
                throw new ServerException(string.IsNullOrEmpty(res.ErrorMessage) ? res.GetType().Name + " failed" : res.ErrorMessage);
            return res;
        }

        static T Req<T>(string accesskey, T req) where T : O.GenericRequest
        {
            req.AccessKey = accesskey;
            return req;
        }

        /// <summary>The server's own access key (the OOMassSrv ini's), for the calls whose wire carries none.</summary>
        static string OwnKey { get { return OrderOnlineLib.Settings.OldConfig.accesskey; } }

        /// <summary>
        /// Copies the public properties of source that target has under the same name (the wire
        /// types and OO4Service's customer and order types share the Swedish field names).
        /// </summary>
        internal static T Copy<T>(object source, T target)
        {
            if (source == null) return target;
            foreach (PropertyInfo from in source.GetType().GetProperties())
            {
                PropertyInfo to = typeof(T).GetProperty(from.Name);
                if (to == null || !to.CanWrite || !from.CanRead) continue;
                object value = from.GetValue(source, null);
                Type type = Nullable.GetUnderlyingType(to.PropertyType) ?? to.PropertyType;
                if (value == null || type.IsInstanceOfType(value))
                    to.SetValue(target, value, null);
                else if (type.IsEnum)
                    to.SetValue(target, Enum.ToObject(type, Convert.ToInt32(value)), null);
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                    to.SetValue(target, Convert.ChangeType(value, type), null);
            }
            return target;
        }

        static TSearchResult Result(O.SearchResult r)
        {
            return r == null ? new TSearchResult() : new TSearchResult { hitcount = r.hitcount, totalcount = r.totalcount, amsg = r.amsg };
        }

        #region Connect, login, settings
        public TVersionInfo getServerVersion()
        {
            return Logistik_SPCS_Server.Version(typeof(OrderOnlineLib.OrderOnlineService));
        }

        /// <summary>The OOPDASettings ini as key/values (004's GetSettings_Old, FEATURE_OFFERT included).</summary>
        public TProperty[] getSettings(string accesskey, string userid)
        {
            return OrderOnlineLib.Controllers.SettingsController.GetSettings_Old(OrderOnlineLib.Settings.PdaSettings)
                .Select(p => new TProperty { key = p.Key, values = new[] { p.Value } }).ToArray();
        }

        static TPrinterPreferences Printer(bool? allowChange, bool? allowPrint, string name, int? mode)
        {
            return new TPrinterPreferences { AllowChangePrinter = allowChange ?? false, AllowPrint = allowPrint ?? false, DefaultPrinterName = name ?? string.Empty, PrintDefaultValue = (TPrintModes)(mode ?? 0) };
        }

        static TEmailPreferences Email(int? flag, int? recipient, int? includeUser, string bcc, int? sendEmpty, int? sendEmptyHasBcc, int? dontSendEmpty, int? dontSendNotEmpty)
        {
            return new TEmailPreferences
            {
                SendEmailFlag = (TSendEmailFlagModes)(flag ?? 0), DefaultRecipient = (TDefaultRecipientModes)(recipient ?? 0),
                IncludeUserEmailBCC = (TIncludeUserMailModes)(includeUser ?? 0), BCC = bcc ?? string.Empty,
                OnSendMailEmailEmpty = (TEmailBehaviourModes)(sendEmpty ?? 0), OnSendMailEmailEmptyHasBccSendAnyway = sendEmptyHasBcc ?? 0,
                OnDontSendMailEmailEmpty = (TEmailBehaviourModes)(dontSendEmpty ?? 0), OnDontSendMailEmailNotEmpty = (TEmailBehaviourModes)(dontSendNotEmpty ?? 0)
            };
        }

        static bool One(string value)
        {
            return (value ?? string.Empty).Trim() == "1";
        }

        /// <summary>
        /// The order client's settings (the fields it reads): OOPDASettings and OOMassSrv ini, and
        /// the document print/e-mail settings of 004's GetSettings.
        /// </summary>
        public TSetting HamtaInstallningar(string accesskey)
        {
            var pda = OrderOnlineLib.Settings.PdaSettings;
            var old = OrderOnlineLib.Settings.OldConfig;
            var s = Ok(service.GetSettings(Req(accesskey, new O.GetSettingsRequest())));
            var oa = s.OrderAck;
            var pl = s.Picklist;
            var dn = s.DispatchNote;
            int copies;
            int printMode;
            int.TryParse(pda.ORDER_PRINT_MODE, out printMode);
            return new TSetting
            {
                AskAvailableStorage = old.PDA_FragaDisponibelt == OOMassSrvIni.OrderAskDisponibeltModes.AskIfLessOrEqualToZero,
                DiscountEnabled = old.PDA_TillatRabatt == OOMassSrvIni.AllowChangeDiscount.Always,
                PriceChangeEnabled = old.PDA_TillatPrisAndring == OOMassSrvIni.AllowChangePrice.Always,
                DisableCustomers = One(old.PDA_HindraKunder),
                DefaultBCC = old.EMAIL_DEFAULT_BCC ?? string.Empty,
                MapSalesManForBCC = One(old.MAP_USER_EMAIL_TO_BCC) ? TMapBCCMode.Always : TMapBCCMode.Never,
                PrinterSettings = new TPrinterSettings
                {
                    PrinterMode = (TPrintMode)printMode,
                    // The handheld's own label printer: off unless the ini sets a print mode.
                    PrinterEnabled = !string.IsNullOrWhiteSpace(pda.ORDER_PRINT_MODE) && (TPrintMode)printMode != TPrintMode.Never,
                    PrintAllowSelectPrinter = One(pda.ORDER_ALLOW_SELECT_PRINTER),
                    PrintCopies = int.TryParse(pda.ORDER_PRINT_COPIES, out copies) ? copies : 1,
                    PrintRows = One(pda.ORDER_PRINT_ROWS),
                    PrintTotal = One(pda.ORDER_PRINT_TOTAL)
                },
                AutoSokOrder = (TOrderAutoSokMode)(int)pda.ORDER_AUTO_SOK_MODE,
                AutoCreateNewOrder = (TOrderAutoCreateNewMode)(int)pda.ORDER_AUTO_CREATE_NEW_ORDER,
                OrderRequiredFields = new TOrderRequiredFields { ProfitCentre = (TRequiredFieldMode)(int)pda.ORDER_REQUIRE_PROFIT_CENTRE },
                AutoFetchBookings = (int)pda.ORDER_AUTOFETCH_BOOKINGS == 1,
                OrderDuplicateArticleMode = (TOrderDuplicateArticleMode)(int)pda.ORDER_DUPLICATE_ARTICLE_MODE,
                ArtShowInprices = (TArtShowInpriceMode)(int)pda.ART_SHOW_INPRICES,
                TaxReductionMode = (TTaxReductionMode)(int)pda.ORDER_ALLOW_TAX_REDUCTION,
                SignaturesMode = One(pda.ORDER_SIGNATURES_MODE) ? TSignaturesMode.AlwaysEnabled : TSignaturesMode.Disabled,
                EmailQuestionMode = (TEmailQuestionMode)(int)pda.ORDER_EMAIL_QUESTION_MODE,
                EmailSettings = new TEmailSettings
                {
                    OrderAckSettings = new TEmailOrderAckSettings
                    {
                        OnNewDocument = Email(oa.EmailOrderAckNewSendEmailFlag, oa.EmailOrderAckNewDefaultRecipient, oa.EmailOrderAckNewIncludeUserEmailBCC, oa.EmailOrderAckNewBCC,
                            oa.EmailOrderAckNewOnSendMailEmailEmpty, oa.EmailOrderAckNewOnSendMailEmailEmptyHasBccSendAnyway, oa.EmailOrderAckNewOnDontSendMailEmailEmpty, oa.EmailOrderAckNewOnDontSendMailEmailNotEmpty),
                        OnExistingDocument = Email(oa.EmailOrderAckExistingSendEmailFlag, oa.EmailOrderAckExistingDefaultRecipient, oa.EmailOrderAckExistingIncludeUserEmailBCC, oa.EmailOrderAckExistingBCC,
                            oa.EmailOrderAckExistingOnSendMailEmailEmpty, oa.EmailOrderAckExistingOnSendMailEmailEmptyHasBccSendAnyway, oa.EmailOrderAckExistingOnDontSendMailEmailEmpty, oa.EmailOrderAckExistingOnDontSendMailEmailNotEmpty)
                    },
                    PicklistSettings = new TEmailPicklistSettings
                    {
                        OnNewDocument = Email(pl.EmailPicklistNewSendEmailFlag, pl.EmailPicklistNewDefaultRecipient, pl.EmailPicklistNewIncludeUserEmailBCC, pl.EmailPicklistkNewBCC,
                            pl.EmailPicklistNewOnSendMailEmailEmpty, pl.EmailPicklistNewOnSendMailEmailEmptyHasBccSendAnyway, pl.EmailPicklistNewOnDontSendMailEmailEmpty, pl.EmailPicklistNewOnDontSendMailEmailNotEmpty),
                        OnExistingDocument = Email(pl.EmailPicklistExistingSendEmailFlag, pl.EmailPicklistExistingDefaultRecipient, pl.EmailPicklistExistingIncludeUserEmailBCC, pl.EmailPicklistkExistingBCC,
                            pl.EmailPicklistExistingOnSendMailEmailEmpty, pl.EmailPicklistExistingOnSendMailEmailEmptyHasBccSendAnyway, pl.EmailPicklistExistingOnDontSendMailEmailEmpty, pl.EmailPicklistExistingOnDontSendMailEmailNotEmpty)
                    },
                    DispatchNoteSettings = new TEmailDispatchNoteSettings
                    {
                        OnNewDocument = Email(dn.EmailDispatchNotekNewSendEmailFlag, dn.EmailDispatchNoteNewDefaultRecipient, dn.EmailDispatchNotekNewIncludeUserEmailBCC, dn.EmailDispatchNoteNewBCC,
                            dn.EmailDispatchNoteNewOnSendMailEmailEmpty, dn.EmailDispatchNoteNewOnSendMailEmailEmptyHasBccSendAnyway, dn.EmailDispatchNoteNewOnDontSendMailEmailEmpty, dn.EmailDispatchNoteNewOnDontSendMailEmailNotEmpty),
                        OnExistingDocument = Email(dn.EmailDispatchNotekExistingSendEmailFlag, dn.EmailDispatchNoteExistingDefaultRecipient, dn.EmailDispatchNotekExistingIncludeUserEmailBCC, dn.EmailDispatchNoteExistingBCC,
                            dn.EmailDispatchNoteExistingOnSendMailEmailEmpty, dn.EmailDispatchNoteExistingOnSendMailEmailEmptyHasBccSendAnyway, dn.EmailDispatchNoteExistingOnDontSendMailEmailEmpty, dn.EmailDispatchNoteExistingOnDontSendMailEmailNotEmpty)
                    },
                    InvoiceSettings = new TEmailInvoiceSettings { OnNewDocument = Email(null, null, null, null, null, null, null, null), OnExistingDocument = Email(null, null, null, null, null, null, null, null) }
                },
                ServerPrintingSettting = new TServerPrintingSettings
                {
                    OrderAck = new TOrderAckPrintPrefs
                    {
                        OnNewDocument = Printer(oa.OrderAckNewAllowChangePrinter, oa.OrderAckNewAllowPrint, oa.OrderAckNewDefaultPrinterName, oa.OrderAckNewPrintDefaultValue),
                        OnExistingDocument = Printer(oa.OrderAckExistingAllowChangePrinter, oa.OrderAckExistingAllowPrint, oa.OrderAckExistingDefaultPrinterName, oa.OrderAckExistingPrintDefaultValue)
                    },
                    Picklist = new TPicklistPrintPrefs
                    {
                        OnNewDocument = Printer(pl.PicklistNewAllowChangePrinter, pl.PicklistNewAllowPrint, pl.PicklistNewDefualtPrinterName, pl.PicklistNewPrintDefaultValue),
                        OnExistingDocument = Printer(pl.PicklistExistingAllowChangePrinter, pl.PicklistExistingAllowPrint, pl.PicklistExistingDefaultPrinterName, pl.PicklistExistingPrinterDefaultValue)
                    },
                    DispatchNote = new TDispatchNotePrintPrefs
                    {
                        OnNewDocument = Printer(dn.DispatchNoteNewAllowChangePrinter, dn.DispatchNoteNewAllowPrint, dn.DispatchNoteNewDefaultPrinterName, dn.DispatchNoteNewPrintDefaultValue),
                        OnExistingDocument = Printer(dn.DispatchNoteExistingAllowChangePrinter, dn.DispatchNoteExistingAllowPrint, dn.DispatchNoteExistingDefaultPrinterName, dn.DispatchNoteExistingPrintDefaultValue)
                    }
                }
            };
        }

        /// <summary>True only when the licence validates (007's BELNOLIOLicence against the licence server).</summary>
        public bool KollaLicens(string GUID)
        {
            return Licence.Validated() != null;
        }

        /// <summary>A user of the users file (AuthServiceImpl); an unknown user is refused.</summary>
        public TUserData LogIn(string accesskey, string username, string password)
        {
            var res = new AuthServiceImpl.AuthServiceImpl().Authorize(new AuthService.AuthorizeRequest { Username = username, Password = password });
            if (res.State != 0)
                throw new ServerException("Felaktigt användarnamn eller lösenord");
            return new TUserData { UserID = res.Id, username = username, salesman = res.Salesman, ourref = res.Ourref, email = res.Email };
        }
        #endregion

        #region Registers
        TReferens[] Register(string accesskey, O.GetRegisterType register, string customerNo)
        {
            return Ok(service.GetRegister(Req(accesskey, new O.GetRegisterRequest { Register = register, CustomerNo = customerNo })))
                .Items.Select(i => new TReferens { Kod = i.Code, Namn = i.Name }).ToArray();
        }

        /// <summary>typ is one of the register names 004 maps (saljare, varref, kund, resultatenhet, land, ...).</summary>
        public TReferens[] HamtaReferenser(string accesskey, string typ, string kundnr)
        {
            O.GetRegisterType register;
            if (!OrderOnlineLib.Controllers.MiscController.CreateRegisterDictionary().TryGetValue(typ, out register))
                throw new ServerException("Okänt register " + typ);
            return Register(accesskey, register, kundnr);
        }

        public TLevsattet[] HamtaLeveranssatt(string accesskey)
        {
            return Register(accesskey, O.GetRegisterType.howDelivered, null).Select(r => new TLevsattet { Kod = r.Kod, Namn = r.Namn }).ToArray();
        }

        /// <summary>The texts of a file the OOMassSrv ini names (relative to the common files); none without one.</summary>
        static string[] Texts(string file)
        {
            if (string.IsNullOrWhiteSpace(file)) return new string[0];
            string path = Path.Combine(OrderOnlineLib.Settings.CommonFiles ?? string.Empty, file);
            if (!File.Exists(path)) return new string[0];
            return OrderOnlineLib.Controllers.Registers.SpeedTextsController.GetSpeedTexts(path).Select(t => t.Text).ToArray();
        }

        public string[] HamtaTexter()
        {
            return Texts(OrderOnlineLib.Settings.OldConfig.SnabbtexterCDSFile);
        }

        public string[] HamtaSokTexter(string accesskey)
        {
            return Texts(OrderOnlineLib.Settings.OldConfig.SoktexterCDSFile);
        }

        public TProjekt[] HamtaProjektLista(TProjektSelectionMode urval)
        {
            var mode = urval == TProjektSelectionMode.EndastAktiv ? O.GetProjectsRequestSelectionMode.Open
                     : urval == TProjektSelectionMode.Samtliga ? O.GetProjectsRequestSelectionMode.All : O.GetProjectsRequestSelectionMode.Default;
            return Ok(service.GetProjects(Req(OwnKey, new O.GetProjectsRequest { SelectionMode = mode }))).Items.Select(p => new TProjekt
            {
                projektnr = p.ProjectNo, namn = p.Name, avslutat = p.Finished, startdatum = p.StartDate ?? DateTime.MinValue, slutdatum = p.EndDate ?? DateTime.MinValue,
                kundnr = p.CustomerNo, ansvarig = p.Responsible, arbetsplats1 = p.Workplace1, arbetsplats2 = p.Workplace2, kontaktperson = p.ContactPerson,
                vartordernr = p.OurOrderNo, kundordernr = p.CustomerOrderNo, dokument = p.Document, anm1 = p.Remark1, anm2 = p.Remark2, anm3 = p.Remark3, anm4 = p.Remark4
            }).ToArray();
        }
        #endregion

        #region Customers
        static readonly Dictionary<TKundsokFalt, O.SearchCustomerField> CustomerFields = new Dictionary<TKundsokFalt, O.SearchCustomerField>
        {
            { TKundsokFalt.kundnr, O.SearchCustomerField.CustomerNr }, { TKundsokFalt.namn, O.SearchCustomerField.Name },
            { TKundsokFalt.sortbegrepp, O.SearchCustomerField.SortingField }, { TKundsokFalt.tele, O.SearchCustomerField.Telephone },
            { TKundsokFalt.orgnr, O.SearchCustomerField.OrgNr }, { TKundsokFalt.orgnr_ext, O.SearchCustomerField.OrgNrExact },
            { TKundsokFalt.kundnr_exakt, O.SearchCustomerField.CustomerExactNr }, { TKundsokFalt.levnamn, O.SearchCustomerField.ShippingName },
            { TKundsokFalt.saljare, O.SearchCustomerField.SalesPerson }, { TKundsokFalt.kortnamn, O.SearchCustomerField.ShortName },
            { TKundsokFalt.adress, O.SearchCustomerField.Address }, { TKundsokFalt.levadress, O.SearchCustomerField.ShippingAddress }
        };

        static TKund Kund(object customer)
        {
            var kund = Copy(customer, new TKund());
            kund.rating = kund.ratingnr.ToString();
            return kund;
        }

        public TKund[] Sokkund(string sokvarde, TKundsokFalt falt, string accesskey, int userid, out TSearchResult searchresult, bool ignoreFilter, string startFromValue)
        {
            var res = Ok(service.SearchCustomer(Req(accesskey, new O.SearchCustomerRequest { SearchValue = sokvarde, SearchField = CustomerFields[falt], UserId = userid, IgnoreFilter = ignoreFilter })));
            searchresult = new TSearchResult { hitcount = res.Items.Count, totalcount = res.Items.Count };
            // No hit is null, as the clients take it (NykundFrm's org-nr check checks only for null).
            return res.Items.Count == 0 ? null : res.Items.Select(Kund).ToArray();
        }

        /// <summary>
        /// Saves the customer and answers with it as stored. One without a number, or with one not
        /// in the register, is created first (004's CreateCustomer), then given the other fields.
        /// </summary>
        public TKund UppdateraKund(TKund Kunduppg, string accesskey)
        {
            var k = Kunduppg;
            string nr = k.kundnr;
            if (string.IsNullOrEmpty(nr) || service.GetCustomer(Req(accesskey, new O.GetCustomerRequest { Nr = nr })).State != 0)
                nr = Ok(service.CreateCustomer(Req(accesskey, new O.CreateCustomerRequest
                {
                    Nr = nr, Name = k.namn, OrgNr = k.orgnr, Telephone = k.telefon, Telephone2 = k.telefon2, MobileTelephone = k.mobilnr, EmailAddress = k.epost,
                    Fax = k.fax, Address = k.postadress, Address2 = k.postadress2, ZipCode = k.postnr, City = k.ort, CountryCode = k.landkod, Country = k.land,
                    DeliveryName = k.levnamn, DeliveryAddress = k.levadress, DeliveryAddress2 = k.levadress2, DeliveryZipCode = k.levpostnr, DeliveryCity = k.levort,
                    DeliveryCountryCode = k.levlandkod, DeliveryCountry = k.levland, Referens = k.kontaktperson, ElectronicReference = k.erelektronisk_referenskod
                }))).CustomerNr;
            var res = service.UpdateCustomer(Req(accesskey, new O.UpdateCustomerRequest
            {
                Nr = nr, Name = k.namn, ShortName = k.kortnamn, OrganisationNo = k.orgnr, SortOrder = k.sortbegr, Telephone = k.telefon, Telephone2 = k.telefon2,
                MobileTelephone = k.mobilnr, EmailAddress = k.epost, Fax = k.fax, Address = k.postadress, Address2 = k.postadress2, ZipCode = k.postnr, City = k.ort,
                CountryCode = k.landkod, Country = k.land, DeliveryName = k.levnamn, DeliveryAddress = k.levadress, DeliveryAddress2 = k.levadress2,
                DeliveryZipCode = k.levpostnr, DeliveryCity = k.levort, DeliveryCountryCode = k.levlandkod, DeliveryCountry = k.levland,
                Electronic_Reference = k.erelektronisk_referenskod, Pricelist = k.prislista, ProfitCentre = k.resenhet, Project = k.projekt,
                Seller = k.saeljare_kod, Currency = k.valuta, Dispatcher = k.speditor, CreditLimit = k.kreditlimit, TermsOfPayment = k.betvillk,
                TermsOfDelivery = k.levvillk, WayOfDelivery = k.levsatt
            }));
            if (res.State != 0)
                throw new ServerException(string.IsNullOrEmpty(res.ErrorMessage) ? res.Message : res.ErrorMessage);
            return Kund(Ok(service.GetCustomer(Req(accesskey, new O.GetCustomerRequest { Nr = nr }))));
        }

        public TAdress[] HamtaLeveransAdresser(string accesskey, string kundnr)
        {
            return Ok(service.GetCustomerAddresses(Req(accesskey, new O.GetCustomerAddressRequest { Nr = kundnr }))).Items.Select(a => new TAdress
            {
                kundnr = a.CustomerNo, address1 = a.Address1, address2 = a.Address2, eanloc = a.Eanloc, besoekadress = a.VisitingAddress, postnr = a.Zip,
                ort = a.City, landskod = a.CountryCode, land = a.CountryPlain, telefon1 = a.Phone1, telefon2 = a.Phone2, telefon3 = a.Phone3, fax = a.Fax
            }).ToArray();
        }

        /// <summary>The company (004's company info) and the customer, for the client's own receipt printing.</summary>
        public TPrinterUppg PrinterUppg(string CustomerNumber)
        {
            var comp = Ok(service.GetCompanyInfo(Req(OwnKey, new O.GetCompanyInfoRequest())));
            return new TPrinterUppg
            {
                CompInfo = new TComp { CompName = comp.CompanyName, CompOrgnr = comp.Orgnr, CompPhone = comp.TelephoneNr },
                KundUppg = Kund(Ok(service.GetCustomer(Req(OwnKey, new O.GetCustomerRequest { Nr = CustomerNumber }))))
            };
        }

        /// <summary>
        /// Stand-in for the outside credit-rating service the client asks through this call, which
        /// can't be had here: answers the customer as the company holds it (004's GetCustomer),
        /// its rating unchanged, i.e. its credit limit, which the client's credit box shows and
        /// 004 takes as the customer's rating. An unknown customer answers GetCustomer's error.
        /// </summary>
        public TKund UppdateraKundRatingBC(string kundnr)
        {
            var kund = Kund(Ok(service.GetCustomer(Req(OwnKey, new O.GetCustomerRequest { Nr = kundnr }))));
            kund.rating = kund.kreditlimit.ToString();
            return kund;
        }
        #endregion

        #region Articles
        static readonly Dictionary<TArtikelsokFalt, O.SearchArticleFields> ArticleFields = new Dictionary<TArtikelsokFalt, O.SearchArticleFields>
        {
            { TArtikelsokFalt.streckkod, O.SearchArticleFields.BARCODE }, { TArtikelsokFalt.artnr, O.SearchArticleFields.ARTICLE_PARTIAL },
            { TArtikelsokFalt.ben, O.SearchArticleFields.NAME_PARTIAL }, { TArtikelsokFalt.kortnamn, O.SearchArticleFields.SHORT_NAME },
            { TArtikelsokFalt.sortbegrepp, O.SearchArticleFields.SORT_CODE }
        };

        public TArtikel[] Sokartikel(string sokvarde, TArtikelsokFalt falt, string prislista, string accesskey, out TSearchResult searchresult)
        {
            var res = Ok(service.SearchArticle(Req(accesskey, new O.SearchArticleRequest { SearchValue = sokvarde, SearchField = ArticleFields[falt], Pricelist = prislista })));
            searchresult = Result(res.SearchResult);
            return res.Items.Select(a => new TArtikel
            {
                artnr = a.Nr, ben = a.Name, ben_x = a.ExtraName, kortnamn = a.ShortName, sortbegr = a.SortingCode, enhet = a.Unit, streckkod = a.Barcode,
                anm1 = a.Remark1, anm2 = a.Remark2, disponibelt = a.Available, ilager = a.QuantityInStock, pa_vag_hem = a.QuantityOrdered, pris = a.Price ?? 0,
                inpris = (decimal)a.CalcPurchase, frakt = (decimal)a.CalcShipping, ovrigakostnader = (decimal)a.CalcOther,
                kalkyltotal = (decimal)(a.CalcPurchase + a.CalcShipping + a.CalcOther), restnotera_ej = a.NoBackOrder,
                priser = (a.Prices ?? new O.SearchArticlePriceItem[0]).Select(p => new TArtikelPris { artnr = p.Nr, prislista = p.Pricelist, FromAntal = p.QtyFrom, pris = p.Price }).ToArray()
            }).ToArray();
        }

        public TBestallning[] HamtaBestallningar(string accesskey, string artnr)
        {
            return Ok(service.GetArticleBookings(Req(accesskey, new O.GetArticleBookingsRequest { ArticleNo = artnr })))
                .Items.Select(b => new TBestallning { Datum = b.Date, Antal = b.Quantity, Enhet = b.Unit, Bestnr = b.DocumentNo.ToString() }).ToArray();
        }
        #endregion

        #region Orders
        public TOrder HamtaOrder(string accesskey, int ordernr)
        {
            var res = Ok(service.GetOrder(Req(accesskey, new O.GetOrderRequest { OrderNr = ordernr })));
            var head = Copy(res.OrderHead, new TOrderhuvud());
            if (res.OrderHead != null && res.OrderHead.sktrbtpersoner != null)
                head.sktrbtpersoner = Copy(res.OrderHead.sktrbtpersoner, new TTaxReduction
                {
                    Items = (res.OrderHead.sktrbtpersoner.Items ?? new O.TaxReductionItem[0]).Select(i => Copy(i, new TTaxReductionItem())).ToArray()
                });
            return new TOrder
            {
                Orderhuvud = head,
                Orderrader = (res.OrderRows ?? new O.OrderRow[0]).Select(r => Copy(r, new TOrderrad())).ToArray()
            };
        }

        public TOrderinfo[] SokOrder(string sokvarde, TOrderSokFalt sokfalt, TOrderSokData sokdata, string accesskey, string userid, out TSearchResult searchresult)
        {
            var res = Ok(service.SearchOrder(Req(accesskey, new O.SearchOrderRequest
            {
                SearchValue = sokvarde,
                SearchField = (O.SearchOrderFields)(int)sokfalt,
                UserId = userid,
                // Only a flag the client sets narrows the search.
                SearchData = new O.SearchOrderRequestSearchData
                {
                    fakturerad = sokdata != null && sokdata.fakturerad ? true : (bool?)null,
                    levererad = sokdata != null && sokdata.levererad ? true : (bool?)null
                }
            })));
            searchresult = Result(res.SearchResult);
            return res.Items.Select(o => Copy(o, new TOrderinfo())).ToArray();
        }

        /// <summary>
        /// Creates the order (or updates it when the head carries an order number) through 004's
        /// CreateOrder/UpdateOrder; answers with the order number.
        /// </summary>
        public int SkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, string accesskey, int skickaSvarSom, bool levereraOrder, TSignature signature)
        {
            var h = Orderhuvud;
            var req = Req(accesskey, new O.CreateOrderRequest
            {
                DocumentNumber = h.ordernr, CustomerNr = h.kundnr, EmailAddress = h.epost, YourReferens = h.erref, YourOrderNr = h.ertordernr,
                YourElectronicReference = h.erelektronisk_referenskod, OurReferens = h.varref, Seller = h.saljare_kod, DeliveryDate = h.levdatum,
                Address = h.adress, Address2 = h.adress2, ZipCode = h.postnr, City = h.ort, CountryCode = h.landkod, Country = h.land,
                DeliveryName = h.levnamn, DeliveryAddress = h.levadress, DeliveryAddress2 = h.levadress2, DeliveryZipCode = h.levpostnr,
                DeliveryCity = h.levort, DeliveryCountryCode = h.levlandkod, DeliveryCountry = h.levland,
                DeliveryWay = h.levsatt, WayOfDelivery = h.leveranssatt, PaymentTerms = h.betalvillkor, ProfitCentre = h.resultatenhet, Project = h.projekt,
                LocalRemark = h.anteckning, OrderAck = h.ordererkannande, Picklist = h.plocklista, DeliveryNote = h.foljesedel,
                ExtraDocument = h.extradokument, Delivered = levereraOrder || h.levererad, Cancelled = h.makulerad, Not_Done = h.ej_klar,
                Signature = signature == null || signature.Data == null ? null : signature.Data,
                TaxReduction = h.skatterabatt && h.sktrbtpersoner != null ? Copy(h.sktrbtpersoner, new O.TaxReduction
                {
                    Items = (h.sktrbtpersoner.Items ?? new TTaxReductionItem[0]).Select(i => Copy(i, new O.TaxReductionItem())).ToArray()
                }) : null,
                Rows = (Orderrader ?? new TOrderrad[0]).Select(r => new O.CreateOrderRequestRows
                {
                    RowNo = r.befintligtradnr > 0 ? r.befintligtradnr : (int?)null,
                    ArticleNr = r.textrad ? null : r.artnr,
                    Text = r.text,
                    QtyOrdered = r.textrad ? (decimal?)null : (decimal)r.antal,
                    DeliveryDate = r.levdag == DateTime.MinValue ? (DateTime?)null : r.levdag,
                    NoBackOrder = r.restnotera_ej,
                    Price = r.textrad ? null : new O.CreateOrderRequestRowsPrice
                    {
                        Price = r.egetpris ? (decimal)r.pris : (decimal?)null,
                        DiscountPercent = r.rabatt != 0 && r.rabatttyp == TRabattTyp.Procent ? (decimal)r.rabatt : (decimal?)null,
                        DiscountCurrency = r.rabatt != 0 && r.rabatttyp == TRabattTyp.Valuta ? (decimal)r.rabatt : (decimal?)null
                    }
                }).ToArray()
            });
            var res = Ok(h.ordernr > 0 ? service.UpdateOrder(req) : service.CreateOrder(req));
            return (int)res.Nr;
        }

        /// <summary>
        /// Creates an offer from the head and rows, mapped as SkapaOrder maps them; answers with
        /// its number. No library creates offers: it is written through 002's Offer model, whose
        /// fields only read, by the offer table's field numbers, its rows added as Order.AddRows
        /// adds them. Blank fields the accounting system fills from the customer and articles.
        /// </summary>
        public int SkapaOffert(TOrderhuvud Huvud, TOrderrad[] Rader, string accesskey)
        {
            var h = Huvud;
            var rader = Rader ?? new TOrderrad[0];
            using (new OrderOnlineLib.Controllers.VismaController(true))
            using (var offer = new BELNOLIO.Adk.Models.Offer())
            {
                foreach (var f in new[]
                {
                    (0xe, h.kundnr), (0x1b, h.erref), (0x1c, h.ertordernr), (0x1e, h.varref), (0x20, h.saljare_kod), (0x9, h.levdatum.ToString("yyyy-MM-dd")),
                    (0x10, h.adress), (0x11, h.adress2), (0x12, h.postnr), (0x13, h.ort), (0x71, h.landkod), (0x14, h.land),
                    (0x15, h.levnamn), (0x16, h.levadress), (0x17, h.levadress2), (0x18, h.levpostnr), (0x19, h.levort), (0x72, h.levlandkod), (0x1a, h.levland),
                    (0x30, h.levsatt), (0x30, h.leveranssatt), (0x2e, h.betalvillkor), (0x40, h.resultatenhet), (0x3f, h.projekt), (0x69, h.anteckning)
                })
                    if (!string.IsNullOrWhiteSpace(f.Item2)) offer.SetAsString(f.Item1, f.Item2);

                offer.SetAsString(0x68, rader.Length.ToString());
                BELNOLIO.Adk.AdkHelper.HandleError(AdkNet4Wrapper.Api.AdkSetData(offer.AdkStruct, 0x67, AdkNet4Wrapper.Api.AdkCreateDataRow((int)BELNOLIO.Adk.AdkTables.OfferRows, rader.Length)));
                offer.LoadRows();
                for (int i = 0; i < rader.Length; i++)
                {
                    var r = rader[i];
                    var row = offer.rows[i];
                    if (!string.IsNullOrWhiteSpace(r.text)) row.SetAsString(0xe, r.text);
                    if (r.textrad) { row.SetAsString(0x13, "T"); continue; }
                    row.SetAsString(0x0, r.artnr);
                    row.SetAsDouble(0x3, r.antal);
                    if (r.levdag != DateTime.MinValue) row.SetAsString(0x12, r.levdag.ToString("yyyy-MM-dd"));
                    row.SetAsBoolean(0x11, r.restnotera_ej);
                    if (r.egetpris) row.SetAsDouble(0x5, r.pris);
                    if (r.rabatt != 0) { row.SetAsBoolean(0x8, r.rabatttyp == TRabattTyp.Valuta); row.SetAsDouble(0x7, r.rabatt); }
                }
                offer.AddRecord();
                return int.Parse(offer.Document_number);
            }
        }
        #endregion
    }
}
