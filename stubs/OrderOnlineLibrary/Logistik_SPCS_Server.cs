// Stand-in replacement for the RemObjects server "OrderOnlineLibrary", service Logistik_SPCS_Server
// (008_Logistik2Client): each call the client makes is handed on to LogistikLib.Service (009),
// the T* wire types mapped to LogistikService's requests and responses and back. The company
// stands in for a store's own inventory database (SokArtikelDatabas, InventeraArtikelTillDatabas).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorriNia;
using RemObjects.SDK.Types;
using L = LogistikService;

namespace OrderOnlineLibrary
{
    public class Logistik_SPCS_Server
    {
        readonly LogistikLib.Service service = new LogistikLib.Service();

        /// <summary>A reply whose State is not OK comes to the client as an exception with its message.</summary>
        internal static T Ok<T>(T res) where T : L.GenericResponse
        {
            if (res.State != L.ErrorState.OK)
                throw new ServerException(string.IsNullOrEmpty(res.ErrorMessage) ? res.GetType().Name + " failed" : res.ErrorMessage);
            return res;
        }

        static T Req<T>(string accesskey, T req) where T : L.GenericRequest
        {
            req.AccessKey = accesskey;
            return req;
        }

        /// <summary>
        /// Unset string fields of a wire object (and the objects and arrays it holds) become
        /// empty, as a string field of the original server has no null; the ADK setters the
        /// library calls refuse null.
        /// </summary>
        internal static T Blank<T>(T value)
        {
            if (value is Array array)
                foreach (object item in array) Blank(item);
            else if (value is ComplexType)
                foreach (var p in value.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                {
                    if (p.PropertyType == typeof(string)) { if (p.GetValue(value, null) == null) p.SetValue(value, string.Empty, null); }
                    else if (!p.PropertyType.IsValueType) Blank(p.GetValue(value, null));
                }
            return value;
        }

        static TSearchResult Result(L.GenericSearchResponse res)
        {
            return new TSearchResult { hitcount = res.HitCount, totalcount = res.TotalCount, amsg = res.SearchMessage };
        }

        static TLogAdress Adress(L.GenericAddress a)
        {
            if (a == null) return null;
            return new TLogAdress { namn = a.Name, adress = a.Address1, adress2 = a.Address2, postnr = a.ZipCode, ort = a.City, landskod = a.CountryCode, land = a.Country, eanlok = a.GS1Loc };
        }

        static L.GenericAddress Address(TLogAdress a)
        {
            if (a == null) return null;
            return new L.GenericAddress { Name = a.namn, Address1 = a.adress, Address2 = a.adress2, ZipCode = a.postnr, City = a.ort, CountryCode = a.landskod, Country = a.land, GS1Loc = a.eanlok };
        }

        static DateTime? Date(string value)
        {
            DateTime d;
            return DateTime.TryParse(value, out d) ? d : (DateTime?)null;
        }

        static double? Number(string value)
        {
            double d;
            return double.TryParse((value ?? string.Empty).Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : (double?)null;
        }

        #region Connect, login, settings, lookups
        public TVersionInfo getServerVersion()
        {
            return Version(typeof(LogistikLib.Service));
        }

        internal static TVersionInfo Version(Type type)
        {
            Version v = type.Assembly.GetName().Version;
            return new TVersionInfo { major = v.Major, minor = v.Minor, build = v.Build, revision = v.Revision };
        }

        /// <summary>
        /// The client sends no user name (it blanks it before each call): no login is asked for
        /// then. A named user is looked up in the users file.
        /// </summary>
        public bool LogIn(TROAuth authentication)
        {
            if (authentication == null || string.IsNullOrEmpty(authentication.Username))
                return true;
            var res = new AuthServiceImpl.AuthServiceImpl().Authorize(new AuthService.AuthorizeRequest { Username = authentication.Username, Password = authentication.Password });
            return res.State == 0;
        }

        /// <summary>The Logistik2s ini as key/values, with the FEATURE_* flags as the licence gives them.</summary>
        public TProperty[] getSettings(string accesskey)
        {
            var res = Ok(service.GetSettings(Req(accesskey, new L.GetSettingsRequest())));
            var props = res.Properties.Select(p => new TProperty { key = p.Key, values = new[] { p.Value } }).ToList();
            var licence = Licence.Validated();
            foreach (string feature in Licence.LogistikFeatures)
                props.Add(new TProperty { key = feature, values = new[] { Licence.Feature(licence, feature) } });
            return props.ToArray();
        }

        static TBarcodeTypesAllowed Barcodes(L.GetSettingsResponseBarcodeInfo b)
        {
            if (b == null) return new TBarcodeTypesAllowed();
            return new TBarcodeTypesAllowed { AiCodeEnabled = b.IsAiCodeEnabled, EANEnabled = b.IsEANEnabled, Code38 = b.IsCode38Enabled, Delimited = b.IsDelimitedEnabled };
        }

        /// <summary>The settings the client reads, from the same GetSettings reply.</summary>
        public TServerDefinedSettings getWellDefinedSettings(string accesskey)
        {
            var s = Ok(service.GetSettings(Req(accesskey, new L.GetSettingsRequest())));
            var pick = s.Picklist;
            var kolli = s.Kolli;
            return new TServerDefinedSettings
            {
                aicode_gtinprefix = s.AiCodes.GtinPrefix,
                aicode_properties = new TAiCodeSettings
                {
                    mappedrowfield = (TAiMappableFields)s.AiCodes.MappedRowField,
                    defaultvaluefield = (TAiCodeField)s.AiCodes.DefaultValueField,
                    mappings = (s.AiCodes.Items ?? Enumerable.Empty<L.GetSettingsResponseAiCodesItem>())
                        .Select(i => new TAiCodeMapping { field = (TAiCodeField)i.Field, value = i.Value }).ToArray()
                },
                barcode_delimited_settings = new TDelimitedBarcodeSettings
                {
                    Maps = s.Barcodes.Delimited.Map.Select(m => new TDelimitedBarcodeMapping
                    {
                        MapName = m.MapName, Separator = m.Separator, MaxFields = m.MaxFields, ArtnoField = m.ArtnoField, BarcodeField = m.BarcodeField,
                        SerialNoField = m.SerialNoField, BatchNoField = m.BatchNo, BestBeforeDateField = m.BestBeforeField, BestBeforeDateFormat = m.BestBeforeDateFormatField
                    }).ToArray()
                },
                default_createbest_mode = (TCreateBestMode)s.Bookings.DefaultCreateBookingmode,
                default_search_article = (TLogArtikelsokFalt)s.SearchArticle.DefaultSearchField,
                default_search_supplier = (TLevSokFalt)s.SearchSupplier.DefaultSearchField,
                orderforpick_default_searchfield = (TSearchOrderForPick)s.SearchOrder.SearchField,
                kollidefaultvalues = new TKolliSettings
                {
                    quantity = kolli.Defaults.Quantity, grossweight = kolli.Defaults.GrossWeight, netweight = kolli.Defaults.NetWeight,
                    grossvolume = kolli.Defaults.GrossVolume, netvolume = kolli.Defaults.NetVolume, m2 = kolli.Defaults.SquareMeters,
                    packagecode = kolli.Defaults.PackageCode, default_length = kolli.Defaults.Length, default_width = kolli.Defaults.Width, default_height = kolli.Defaults.Height,
                    SummarizeKolliWeightMode = (TSummarizeKolliWeightMode)kolli.SummarizeKolliWeightMode,
                    SummarizeKolliVolumeMode = (TSummarizeKolliVolumeMode)kolli.SummarizeKolliVolumeMode,
                    ShowChangeDispatcher = (TShowChangeDispatcherModes)kolli.ShowChangeDispatcherModes,
                    ShowChangeWayOfDelivery = (TShowChangeWayOfDeliveryModes)kolli.ShowChangeWayOfDelivery
                },
                orderallownewrows = (TGenericFeatureMode)pick.AllowNewRows,
                orderbastforeenabled = (TGenericFeatureMode)pick.IsEnabledBestBefore,
                orderbatchnrenabled = (TGenericFeatureMode)pick.IsEnabledBatchNo,
                orderserienrenabled = (TGenericFeatureMode)pick.IsEnabledSerialNo,
                orderdetailongenericbarcode = (TOrderDetailOnGenericBarcode)pick.DetailOnGeneriBarcode,
                orderpackagespickmode = (TOrderPackagesPickMethod)pick.PackagesPickMethod,
                ordertextrowsmode = (TOrderTextRowsMethod)pick.TextrowsMode,
                order_show_commandbar = (TGenericFeatureMode)pick.ShowCommandBar,
                order_show_change_dispatcher = (TGenericFeatureMode)pick.ShowChangeDispatcher,
                scanner_barcodetype = (TScannerBarcodeType)pick.BarcodeType,
                orderdetailquantitymode = (TOrderDetailQuantityMode)pick.DetailQuantityMode,
                orderbackordermode = (TOrderBackOrderMode)pick.BackOrderMode,
                orderdelivery_requiresignature = (TGenericFeatureMode)s.Delivery.RequireSignature,
                orderdelivery_printersettings = new TLogPrinterSettings { PrinterEnabled = s.Delivery.PrinterEnabled, PrinterMode = (TPrintMode)s.Delivery.PrinterMode, PrintCopies = s.Delivery.PrintCopies },
                manualdeliveryin_pricemode = (TManualDeliveryInPriceMode)s.ManualDeliveryIn.PriceMode,
                manual_delivery_in_settings = new TManualDeliveryInSettings { BarcodeTypesAllowed = Barcodes(s.ManualDeliveryIn.Barcode) },
                manual_delivery_out_settings = new TManualDeliveryOutSettings { BarcodeTypesAllowed = Barcodes(s.ManualDeliveryOut.Barcode) },
                inventory_settings = new TInventorySettings { BarcodeTypesAllowed = Barcodes(s.Inventory.Barcode), ScannerMode = s.Inventory.ScannerMode, DialogStartValue = s.Inventory.DialogStartValue },
                order_settings = new TOrderSettings
                {
                    BarcodeTypesAllowed_OrderRows = Barcodes(pick.BarcodeItems),
                    BarcodeTypesAllowed_ArtInfo = Barcodes(pick.BarcodeArtInfo),
                    OrderRowPickedReportBackMode = (TOrderRowPickedReportBackModes)pick.ReportBackMode,
                    DeliveredQuantityMode = (TOrderDetailQtyModes)pick.DetailsQtyMode,
                    OverDeliveryMode = (TOrderOverDeliveryModes)pick.OnOverDeliveryMode,
                    UnderDeliveryMode = (TOrderUnderDeliveryModes)pick.OnUnderDeliveryMode,
                    DisplayKolliDialogMode = (TOrderDisplayKolliDialogModes)pick.DisplayKolliDialogMode,
                    DisplayOrderedAmount = (TDisplayOrderedAmountModes)pick.DisplayOrderedAmount,
                    DialogStartValue = pick.DetailsQuantityStartValue,
                    DisplayShipDateMode = (TOrderDisplayShipDateModes)pick.DisplayShipDateMode,
                    PicklistOrderMode = (TPicklistOrderModes)pick.PicklistMode
                },
                booking_settings = new TBookingSettings { BarcodeTypesAllowed = Barcodes(s.Bookings.Barcode) },
                delivery_settings = new TDeliverySettings
                {
                    BarcodeTypesAllowed = Barcodes(s.DeliveryNote.Barcode),
                    OverDeliveryMode = (TDeliveryOverDeliveryModes)s.DeliveryNote.OnOverDeliveryMode,
                    BackOrderModes = (TDeliveryBackOrderModes)s.DeliveryNote.BackOrderModes,
                    DeliveredQuantityMode = (TDeliveryQuantityModes)s.DeliveryNote.DeliveredQuantityMode,
                    OnAllRowsCompleteMode = (TDeliveryOnAllRowsCompleteModes)s.DeliveryNote.OnAllRowsCompleteMode
                },
                test_settings = new TTestSettings { BarcodeTypesAllowed = Barcodes(s.TestSettings.Barcode) },
                artinfo_settings = new TArtInfoSettings { BarcodeTypesAllowed = Barcodes(s.ArticleInfo.Barcode) }
            };
        }

        /// <summary>
        /// Column layouts from the company's grids_fields.txt (grid; field; sort order; width;
        /// visible), one TGridProperty per grid; none without the file.
        /// </summary>
        public TGridProperty[] getGridProperties()
        {
            string file = Path.Combine(LogistikLib.Settings.CommonFiles ?? string.Empty, LogistikLib.Defs.FILE_GRID_FIELDS);
            if (!File.Exists(file))
                return new TGridProperty[0];
            return LogistikLib.Models.GridModelRows.LoadFile(file).GroupBy(r => r.GridName).Select(g => new TGridProperty
            {
                gridname = g.Key,
                gridsort = string.Empty,
                columns = g.Select(r => new TGridColumn { fieldname = r.Fieldname, width = r.Width, visible = r.Visible, sortorder = r.Sortorder }).ToArray()
            }).ToArray();
        }

        public TGetLicenseFeaturesResponse GetLicenseFeatures(TGetLicenseFeaturesRequest request)
        {
            var licence = Licence.Validated();
            Func<string, long> f = name => Licence.Feature(licence, name) == "1" ? 1 : 0;
            return new TGetLicenseFeaturesResponse
            {
                Bestallning = f(LogistikLib.Defs.FEATURE_BEST),
                Inleverans = f(LogistikLib.Defs.FEATURE_INLEVERANS),
                InleveransMixad = f(LogistikLib.Defs.FEATURE_INLEVERANS_MIXED),
                Inventering = f(LogistikLib.Defs.FEATURE_INVENTERING),
                ManuellInleverans = f(LogistikLib.Defs.FEATURE_MANUELLINLEVERANS),
                ManuellUtleverans = f(LogistikLib.Defs.FEATURE_MANUELLUTLEVERANS),
                OrderLeverans = f(LogistikLib.Defs.FEATURE_ORDERLEVERANS),
                OrderPlock = f(LogistikLib.Defs.FEATURE_ORDERPLOCKNING)
            };
        }

        public TDispatcher[] getDispatchers(string accesskey)
        {
            return Ok(service.GetDispatchers(Req(accesskey, new L.GetDispatchersRequest())))
                .Items.Select(i => new TDispatcher { code = i.Code, name = i.Name }).ToArray();
        }

        public TPackageType[] getPackageTypes(string accesskey)
        {
            return Ok(service.GetPackages(Req(accesskey, new L.GetPackageTypesRequest())))
                .Items.Select(i => new TPackageType { code = i.Code, text = i.Text, descr = i.Description }).ToArray();
        }

        public TCountryCode[] getCountryCodes(string accesskey)
        {
            return Ok(service.GetCountryCodes(Req(accesskey, new L.GetCountryCodesRequest())))
                .Items.Select(i => new TCountryCode { code = i.Code, plaintext = i.Name }).ToArray();
        }

        public TGetProjectsResponse GetProjects(TGetProjectsRequest request)
        {
            var res = Ok(service.GetProjects(Req(request.AccessKey, new L.GetProjectsRequest { ActiveOnly = request.Active, Date = request.Date })));
            return new TGetProjectsResponse
            {
                Items = res.Items.Select(i => new TProject { Code = i.Code, Name = i.Name, Active = i.Active, StartDate = i.StartDate, EndDate = i.EndDate }).ToArray()
            };
        }

        public TGetProfitCentresReponse GetProfitCentres(TGetProfitCentresRequest request)
        {
            var res = Ok(service.GetProfitCentres(Req(request.AccessKey, new L.GetProfitCentresRequest())));
            return new TGetProfitCentresReponse { Success = true, Items = res.Items.Select(i => new TProfitCentre { Code = i.Code, Name = i.Name }).ToArray() };
        }

        public string[] getPrinterList()
        {
            return service.GetPrinters();
        }
        #endregion

        #region Order picking
        public TLogOrderinfo[] getOrdersForPick(string accesskey, string searchvalue, TSearchOrderForPick searchfield, out TSearchResult searchresult)
        {
            var res = Ok(service.GetOrdersForPick(Req(accesskey, new L.GetOrdersForPickRequest { SearchValue = searchvalue, SearchField = (int)searchfield })));
            searchresult = Result(res);
            return res.Items.Select(i => new TLogOrderinfo
            {
                Kundnamn = i.CustomerName, Kundnr = i.CustomerNo, LevDatum = i.DeliveryDate, LevSatt = i.WayOfDeliveryCode,
                Ordernr = i.OrderNo, Ordertotal = i.TotalAmount, Speditor = i.Dispatcher, Info1 = i.ContractNo
            }).ToArray();
        }

        public TLogOrder HamtaOrder(string Ordernr, string accesskey)
        {
            var o = Ok(service.GetSinglePicklist(Req(accesskey, new L.GetSinglePicklistRequest { OrderNo = long.Parse(Ordernr) })));
            var inv = o.InvoiceAddress ?? new L.GenericAddress();
            var del = o.DeliveryAddress ?? new L.GenericAddress();
            return new TLogOrder
            {
                Orderhuvud = new TLogOrderhuvud
                {
                    kundnr = o.CustomerNo, namn = o.CustomerName, levsatt = o.WayOfDeliveryCode,
                    adress = inv.Address1, adress2 = inv.Address2, postnr = inv.ZipCode, ort = inv.City, land = inv.Country,
                    levnamn = del.Name, levadress = del.Address1, levadress2 = del.Address2, levpostnr = del.ZipCode, levort = del.City, levland = del.Country,
                    ertordernr = o.YourOrderNo, levdatum = o.DeliveryDate, rating = o.Rating, fax = o.FaxNo, epost = o.Email,
                    ordernr = (int)o.OrderNo, ordertotal = o.Total, speditor = o.Dispatcher, erref = o.YourReference
                },
                Orderrader = (o.Items ?? new L.GetSinglePicklistResponseItem[0]).Select(i => new TLogOrderrad
                {
                    anm1 = i.Remark1, anm2 = i.Remark2, antal = i.Quantity, artnr = i.ArticleNo, befintligtradnr = i.RowNo, egetpris = i.OwnPrice,
                    enhet = i.UnitCode, kopplad_rad = i.ConnectedRowNo, lagerplats = i.StockPlace, levdag = i.DeliveryDate,
                    paketartikel = (TArtikelRadTyp)i.RowType, pris = i.PriceEach ?? 0, qtydelivered = i.QuantityDelivered ?? 0, qtyordered = i.QuantityOrdered ?? 0,
                    rabatt = i.Discount ?? 0, streckkod = i.Barcode, text = i.IsTextRow || !string.IsNullOrEmpty(i.Text) ? i.Text : i.ArticleName, textlines = i.ConnectedTextLines, textrad = i.IsTextRow,
                    vikt = i.ArticleWeight ?? 0, volym = i.ArticleVolume ?? 0
                }).ToArray(),
                Header = o.Header == null ? new string[0] : o.Header.ToArray(),
                Footer = o.Footer == null ? new string[0] : o.Footer.ToArray()
            };
        }

        public int AterrapporteraOrderrad(string accesskey, TAterrapportMode AterrapportMode, string Artnr, double Antal, int Ordernr, int Orderrad, string Batchnr, string Serienr, string Bastfore)
        {
            return Ok(service.ReportPicklistRow(Req(accesskey, new L.ReportPicklistRowRequest
            {
                Mode = (int)AterrapportMode, ArticleNo = Artnr, Quantity = Antal, OrderNo = Ordernr, RowNo = Orderrad,
                BatchNo = Batchnr, SerialNo = Serienr, BestBefore = Date(Bastfore)
            }))).Number;
        }

        public bool AterrapporteraOrder(string accesskey, string Ordernr, TKolli[] kolli, string aprinter, DateTime skickas)
        {
            Ok(service.ReportPicklist(Req(accesskey, new L.ReportPicklistRequest
            {
                DocumentNo = long.Parse(Ordernr),
                Printername = aprinter,
                SendDate = skickas,
                Items = new L.ReportPicklistItem[0],
                KolliData = (Blank(kolli) ?? new TKolli[0]).Select(k => new L.ReportPicklistRequestKolliItem
                {
                    Number = k.nr, Quantity = k.antal, PackageCode = k.forpkod, Packagetext = k.forpfulltext, GrossWeight = k.bruttovikt, GrossVolume = k.bruttovolym,
                    NetWeight = k.nettovikt, NetVolume = k.nettovolym, SquareMeter = k.flakmeter, Identity = k.kolliidentitet, BatchNo = k.batchnr, BestBefore = k.bastfore,
                    Height = k.height, Width = k.width, Length = k.length,
                    Lines = (k.rader ?? new TKolliRad[0]).Select(r => new L.ReportPicklistRequestKolliItemLine
                    {
                        ArticleNo = r.Artnr, Name = r.Name, Quantity = r.Quantity, Serial = r.Serial, BatchNo = r.Batchnr, DueDate = r.DueDate, RowNo = r.VismaRowNumber
                    }).ToArray()
                }).ToArray()
            })));
            if (!string.IsNullOrEmpty(aprinter))
                SkrivUtFoljesedel(accesskey, Ordernr, false, aprinter);
            return true;
        }

        public bool AvbrytPlockningOrder(string accesskey, string Ordernr)
        {
            Ok(service.CancelPicklistOrder(Req(accesskey, new L.CancelPicklistOrderRequest { OrderNo = int.Parse(Ordernr) })));
            return true;
        }

        public void SetOrderDispatcher(string accesskey, string ordernr, string dispatchercode)
        {
            Ok(service.SetDispatcherForOrder(Req(accesskey, new L.SetDispatcherForOrderRequest { OrderNo = long.Parse(ordernr), DispatcherCode = dispatchercode })));
        }
        #endregion

        #region Goods in and purchase orders
        public TBest HamtaBest(string bestnr, string accesskey)
        {
            var b = Ok(service.GetSingleBooking(Req(accesskey, new L.GetSingleBookingRequest { BookingNo = long.Parse(bestnr) })));
            return new TBest
            {
                BestHuvud = new TBestHuvud
                {
                    bestnr = b.BookingNo.ToString(), levnr = b.SupplierNo, levnamn = b.SupplierName, levorder = b.SupplierOrderNo, erref = b.YourReference,
                    varref = b.OurReference, kontraktsnr = b.ContractNo, bestdatum = b.BookingDate, levdatum = b.DeliveryDate,
                    fakturaadress = Adress(b.InvoiceAddress), leveransadress = Adress(b.DeliveryAddress), levadress_andrad = b.IsDeliveryAddressChanged
                },
                BestRader = (b.Items ?? new L.GetSingleBookingResponseRow[0]).Select(r => new TBestRad
                {
                    textrad = r.IsTextRow, artnr = r.ArticleNo, streckkod = r.BarCode, levartnr = r.SupplierArticleNo, bestallt = r.QuantityOrdered,
                    vantas = r.QuantityExpected, enhet = r.UnitCode, text = r.IsTextRow || !string.IsNullOrEmpty(r.Text) ? r.Text : r.ArticleName, annanbenamning = r.ArticleName2,
                    kortnamn = r.Shortname, leveransdatum = r.DeliveryDate, radnr = r.RowNo, leverantor = r.SupplierNo
                }).ToArray()
            };
        }

        public TGetBookingsResponse getBookings(TGetBookingsRequest request)
        {
            var res = Ok(service.GetBookings(Req(request.AccessKey, new L.GetBookingsRequest { SearchValue = request.SearchValue, SearchField = (int)request.SearchField })));
            return new TGetBookingsResponse
            {
                Success = true,
                Items = res.Items.Select(i => new TGetBookingsItem { BookingNo = i.BookingNo, SupplierNo = i.SupplierNo, SupplierName = i.SupplierName, BookingDate = i.BookingDate, SupplierOrderNo = i.SupplierOrderNo }).ToArray()
            };
        }

        public TGetBookingRowForResponse GetBookingRowFor(TGetBookingRowForRequest request)
        {
            var r = Ok(service.GetBookingRowFor(new L.GetBookingRowForRequest { BookingNo = request.BookingNo, ArticleNo = request.ArticleNo, Barcode = request.Barcode, SupplierArticleNo = request.SupplierArticleNo }));
            return new TGetBookingRowForResponse
            {
                BookingNo = r.BookingNo, SupplierNo = r.SupplierNo, BookingRowNo = r.BookingRowNo, ArticleNo = r.ArticleNo, Barcode = r.Barcode, SupplierArticleNo = r.SupplierArticleNo,
                QuantityOriginal = r.QuantityOriginal, QuantityRemaining = r.QuantityRemaining, QuantityDelivered = r.QuantityDelivered, UnitCode = r.UnitCode, Text = r.Text,
                ArticleName = r.ArticleName, ArticleNameX = r.ArticleName2, ArticleShortName = r.ArticleShortname
            };
        }

        public void UppdateraStreckkod(string accesskey, string artnr, string streckkod, string streckkodstyp)
        {
            Ok(service.SetArticleBarcode(Req(accesskey, new L.SetArticleBarcodeRequest { ArticleNo = artnr, Barcode = streckkod, BarcodeType = streckkodstyp })));
        }

        public int SkapaInkommandeFS(string accesskey, TInkommandeFS indata)
        {
            var h = Blank(indata).huvud;
            return (int)Ok(service.CreateDeliveryNote(Req(accesskey, new L.CreateDeliveryNoteRequest
            {
                SupplierNo = h.levnr, ArrivalDate = h.ankomstdatum, DispatchNoteDate = h.foljesedeldatum, DeliveryNumber = h.foljesedelsnr,
                ProfitCentre = h.resenh, Project = h.projekt, Remark1 = h.anm1, Remark2 = h.anm2, Remark3 = h.anm3,
                Items = (indata.rader ?? new TInkommandeFSRad[0]).Select(r => new L.CreateDeliveryNoteRequestItem
                {
                    BookingNo = string.IsNullOrEmpty(r.bestnr) ? (long?)null : long.Parse(r.bestnr), OriginalRowNo = r.ursprradnr, ArticleNo = r.artnr,
                    SupplierArticleNo = r.levartnr, Barcode = r.streckkod, QuantityDelivered = r.lev, QuantityBackOrder = r.rest,
                    ProfitCentre = r.resenh, Project = r.projekt, IsTextRow = r.textrad, Text = r.text
                }).ToArray()
            }))).DocumentNo;
        }

        public TCreatedBest[] SkapaBest(string accesskey, TBest bestallning, TCreateBestMode mode)
        {
            var h = Blank(bestallning).BestHuvud;
            var res = Ok(service.CreateBooking(Req(accesskey, new L.CreateBookingRequest
            {
                CreateMode = (int)mode, SupplierNo = h.levnr, YourReference = h.erref, OurReference = h.varref, BookingDate = h.bestdatum,
                SupplierOrderNo = h.levorder, InvoiceAddress = Address(h.fakturaadress), DeliveryAddress = Address(h.leveransadress),
                DeliveryAddressModified = h.levadress_andrad,
                Items = (bestallning.BestRader ?? new TBestRad[0]).Select(r => new L.CreateBookingRequestItem
                {
                    ArticleNo = r.artnr, QuantityOrdered = r.bestallt, UnitCode = r.enhet, Text = r.text,
                    RowType = (int)(r.textrad ? L.CreateBookingsRequestItemRowType.TextRow : L.CreateBookingsRequestItemRowType.ArticleRow)
                }).ToArray()
            })));
            return res.Items.Select(i => new TCreatedBest { bestnr = i.BookingNo.ToString(), lev = i.SupplierNo }).ToArray();
        }

        public TReferens[] getSupplierReferences(string accesskey, string supplierno)
        {
            return Ok(service.GetSupplierReference(Req(accesskey, new L.GetSupplierReferenceRequest { SupplierNo = supplierno })))
                .Items.Select(i => new TReferens { Kod = i.Code, Namn = i.Name }).ToArray();
        }

        public TLeverantor[] SokLeverantor(string accesskey, string sokvarde, TLevSokFalt sokfalt, out TSearchResult searchresult)
        {
            var res = Ok(service.SearchSupplier(Req(accesskey, new L.SearchSupplierRequest { SearchValue = sokvarde, SearchField = (int)sokfalt })));
            searchresult = Result(res);
            return res.Items.Select(i => new TLeverantor { levnr = i.SupplierNo, namn = i.SupplierName, adress = Adress(i.Address) }).ToArray();
        }
        #endregion

        #region Articles, inventory, manual deliveries
        public TLogArtikel[] SokArtikel(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, out TSearchResult metadata)
        {
            var res = Ok(service.SearchArticle(Req(Accesskey, new L.SearchArticleRequest { SearchValue = Sokvarde, SearchField = (int)Falt })));
            metadata = Result(res);
            return res.Items.Select(i => new TLogArtikel
            {
                artnr = i.ArticleNo, ben = i.ArticleName, ext_ben = i.ArticleName2, enhet = i.UnitCode, streckkod = i.Barcode, anm1 = i.Remark1, anm2 = i.Remark2,
                inv_antal = i.QuantityInventoried, lagerplats = i.StockPlace, seninkpris = i.LastPurchasePrice.ToString(), huvudlev = i.MainSupplierNo,
                ilager = i.QuantityInStock, disponibelt = i.Disposable, pa_vag_hem = i.QuantityOrdered, bestpunkt = i.OrderPoint, bestmax = i.MaxOrder,
                bestmin = i.MinOrder, klk_frakt = i.CalculatedCargo, klk_ovrigt = i.CalculatedOther, klk_inpris = i.CalculatedPurchasePrice, lagervara = i.IsStockGoods
            }).ToArray();
        }

        public bool InventeraArtikel(string accesskey, string Artnr, double Antal)
        {
            Ok(service.InventoryArticle(Req(accesskey, new L.InventoryArticleRequest { ArticleNo = Artnr, Quantity = Antal })));
            return true;
        }

        // SokArtikelDatabas and InventeraArtikelTillDatabas go to the store's own database (the
        // handheld's InvStoreID), which is not in the tree: the one company stands in for it.
        public TLogArtikel[] SokArtikelDatabas(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, string LagerID)
        {
            TSearchResult metadata;
            // LagerID is not used: every store gets the same hits as SokArtikel on the company,
            // and the hit counts that SokArtikel reports are dropped.
            return SokArtikel(Sokvarde, Falt, Accesskey, out metadata);
        }

        public bool InventeraArtikelTillDatabas(string accesskey, string Artnr, string Ben, double Antal, string IDnr)
        {
            // Ben and IDnr are not used: the count is booked to the company's stock through
            // InventeraArtikel, as a plain inventory of Artnr.
            return InventeraArtikel(accesskey, Artnr, Antal);
        }

        public bool ManuellInleverans(string accesskey, string Artnr, double Antal, string Pris, string Frakt, string Kommentar, string Konto, string Projekt, string Resenhet, DateTime Datum)
        {
            Ok(service.CreateManualDeliveryIn(Req(accesskey, new L.CreateManualDeliveryInRequest
            {
                ArticleNo = Artnr, Quantity = Antal, Price = Number(Pris), Cargo = Number(Frakt), Comment = Kommentar, Account = Konto,
                Project = Projekt, ProfitCentre = Resenhet, Date = Datum
            })));
            return true;
        }

        public bool ManuellUtleverans(string accesskey, string Artnr, double Antal, string Kommentar, string Konto, string Resenhet, string Projekt, DateTime Datum)
        {
            Ok(service.CreateManualDeliveryOut(Req(accesskey, new L.CreateManualDeliveryOutRequest
            {
                ArticleNo = Artnr, Quantity = Antal, Comment = Kommentar, Account = Konto, ProfitCentre = Resenhet, Project = Projekt, Date = Datum
            })));
            return true;
        }

        public TUppdateraLagerplatsResponse UppdateraLagerplats(TUppdateraLagerplatsRequest request)
        {
            Ok(service.SetArticleStockplace(Req(request.AccessKey, new L.SetArticleStockplaceRequest { ArticleNo = request.ArticleNo, Stockplace = request.StockPlace, Barcode = request.Barcode })));
            return new TUppdateraLagerplatsResponse { Success = true };
        }
        #endregion

        #region Order delivery
        public TLogOrderinfo[] getOrdersForDelivery(string accesskey, string searchvalue, TSearchOrderForDelivery searchfield, out TSearchResult searchresult)
        {
            var res = Ok(service.GetOrdersForDelivery(Req(accesskey, new L.GetOrdersForDeliveryRequest { SearchValue = searchvalue, SearchField = (int)searchfield })));
            searchresult = Result(res);
            return res.Items.Select(i => new TLogOrderinfo
            {
                Kundnamn = i.CustomerName, Kundnr = i.CustomerNo, LevDatum = i.DeliveryDate, LevSatt = i.WayOfDeliveryCode,
                Ordernr = i.OrderNo, Ordertotal = i.TotalAmount, Speditor = i.Dispatcher, Info1 = i.Info1
            }).ToArray();
        }

        public TLogOrder getOrderForDelivery(string accesskey, string ordernr)
        {
            var o = Ok(service.GetDeliveryOrder(Req(accesskey, new L.GetDeliveryOrderRequest { OrderNo = long.Parse(ordernr) })));
            return new TLogOrder
            {
                Orderhuvud = new TLogOrderhuvud
                {
                    ordernr = (int)o.OrderNo, levdatum = o.DeliveryDate, namn = o.Name, kundnr = o.CustomerNo, ordertotal = o.TotalAmount,
                    speditor = o.Dispatcher, erref = o.YourRef, levsatt = o.WayOfDelivery, epost = string.IsNullOrEmpty(o.SuggestedEmail) ? o.CustomerEmail : o.SuggestedEmail
                },
                Orderrader = (o.Items ?? new List<L.GetDeliveryOrderResponseItem>()).Select(i => new TLogOrderrad
                {
                    textrad = i.RowType == L.DeliveryRowTypes.text, artnr = i.ArticleNo, streckkod = i.Barcode, befintligtradnr = i.RowNo,
                    antal = i.QuantityDelivered, qtydelivered = (decimal)i.QuantityDelivered, qtyordered = (decimal)i.QuantityOrdered, enhet = i.Unit,
                    paketartikel = (TArtikelRadTyp)i.StructureArticleMode, text = i.Text, lagerplats = i.StockPlace, anm1 = i.Remark1, anm2 = i.Remark2,
                    vikt = (decimal)(i.Weight ?? 0), volym = (decimal)(i.Volume ?? 0), textlines = i.ConnectedTextLines, kopplad_rad = -1
                }).ToArray(),
                Header = o.Header == null ? new string[0] : o.Header.ToArray(),
                Footer = o.Footer == null ? new string[0] : o.Footer.ToArray()
            };
        }

        public bool AterrapporteraOrderLeverans(int orderno, TLogOrder orderdata, string aPrinter)
        {
            Blank(orderdata);
            Ok(service.ReportBackDelivery(new L.ReportBackDeliveryRequest
            {
                OrderNo = orderno,
                CustomerNo = orderdata.Orderhuvud == null ? null : orderdata.Orderhuvud.kundnr,
                PrinterName = aPrinter,
                Items = (orderdata.Orderrader ?? new TLogOrderrad[0]).Where(r => !r.textrad).Select(r => new L.ReportBackDeliveryRequestItem
                {
                    ArticleNo = r.artnr, QuantityOrdered = (double)r.qtyordered, QuantityDelivered = r.antal, RowNo = r.befintligtradnr
                }).ToArray()
            }));
            if (!string.IsNullOrEmpty(aPrinter))
                SkrivUtFoljesedel(null, orderno.ToString(), false, aPrinter);
            return true;
        }

        public bool storeOrderSignature(string orderno, Binary bitmap)
        {
            Ok(service.StoreSignature(new L.StoreSignatureRequest { DocumentNo = long.Parse(orderno), Data = bitmap == null ? new byte[0] : bitmap.ToArray() }));
            return true;
        }

        public TPrintTemplate getFoljesedelPrintdata(string ordernr, TPrintTemplateParam[] parameterlist)
        {
            var res = Ok(service.GetDispatchNotePrintData(new L.GetDispatchNotePrintDataRequest
            {
                OrderNo = long.Parse(ordernr),
                Parameters = (parameterlist ?? new TPrintTemplateParam[0]).Select(p => new L.GetDispatchNotePrintDataRequestParameter { Key = p.key, Value = p.value }).ToArray()
            }));
            Func<List<L.GetDispatchNotePrintDataResponseItem>, TPrintTemplateRow[]> rows = list => (list ?? new List<L.GetDispatchNotePrintDataResponseItem>()).Select(i => new TPrintTemplateRow
            {
                align = (TPrintTemplateAlignment)i.Align, fontsize = i.FontSize, fontstyle = (TPrintTemplateFontStyle)i.FontStyle, rowtype = (TPrintTemplateRowType)i.RowType,
                maxwidth = i.MaxWidth, minwidth = i.MinWidth, data = i.Data,
                items = (i.Items ?? new List<L.GetDispatchNotePrintDataResponseItemRow>()).Select(c => new TPrintTemplateRowItem
                {
                    align = (TPrintTemplateAlignment)c.Align, data = c.Data, maxwidth = c.MaxWidth, minwidth = c.MinWidth,
                    datatype = (TPrintDataTypes)c.DataType, format = c.Format, dataset = c.Dataset, datafield = c.DataField
                }).ToArray()
            }).ToArray();
            return new TPrintTemplate { name = ordernr, header = rows(res.Headers), rows = rows(res.Rows), footer = rows(res.Footers) };
        }

        /// <summary>
        /// An image row of the receipt template names its image: the file of that name in the
        /// templates folder (as is, or as .bmp); none when there is no such file.
        /// </summary>
        public TPrintTemplateImage getFoljesedelPrintImage(int orderno, string imagetitle)
        {
            string folder = LogistikLib.Settings.TemplatesPath ?? string.Empty;
            string file = new[] { imagetitle, imagetitle + ".bmp" }.Select(f => Path.Combine(folder, Path.GetFileName(f ?? string.Empty)))
                .FirstOrDefault(File.Exists);
            if (file == null)
                return null;
            using (var image = System.Drawing.Image.FromFile(file))
                return new TPrintTemplateImage { title = imagetitle, image = new Binary(File.ReadAllBytes(file)), width = image.Width, height = image.Height };
        }

        /// <summary>
        /// The order's delivery note on a server printer (003's print call, 004's JobController);
        /// also printed when an order is reported back with the handheld's DispatchNotePrinter.
        /// </summary>
        public void SkrivUtFoljesedel(string accesskey, string ordernr, bool asLeverans, string aprinter)
        {
            new OO4ServiceImpl.OO4ServiceImpl().PrintDeliveryNote(new OO4Service.PrintDeliveryNoteRequest
            {
                AccessKey = accesskey, DocumentNo = long.Parse(ordernr), PrintDocument = true, PrinterName = aprinter
            });
        }
        #endregion
    }
}
