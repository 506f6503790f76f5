/*
 * Calls the jobs of the services host the way a client does, by posting a request object to a path
 * made of service and operation name and reading the typed reply. Results are checked against the
 * shared company data: customers 1001 and 1002, articles 1001 to 1003, order 1, booking 1 and
 * supplier 2001. The host field and its Post, ReceiveMail and Address members come from the other
 * part of this partial class. Jobs that change an order first create one through NewOrder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;
using L = LogistikService;
using O = OO4Service;

namespace ServicesHost.Tests
{
    /// <summary>
    /// One test a job of the services host, each as a caller makes it over HTTP.
    /// Jobs that change an order work on one they create, so the shared company stays as the
    /// other tests expect.
    /// </summary>
    public partial class ServicesTests
    {
        /// <summary>
        /// Overwrites the request's delivery date before posting, so callers leave it out. A
        /// refused order fails the test with the service's error message; otherwise the new order's
        /// number is returned.
        /// </summary>
        long NewOrder(O.CreateOrderRequest req)
        {
            req.DeliveryDate = new DateTime(2026, 12, 30);
            var res = host.Post<O.CreateOrderResponse>("OO4Service/CreateOrder", req);
            Assert.True(res.State == 0, res.ErrorMessage);
            return res.Nr;
        }

        /// <summary>
        /// Each row from this helper carries the same ordered and delivered quantity, and the
        /// reports below use those same quantities.
        /// </summary>
        static O.CreateOrderRequestRows Row(string art, decimal qty) => new O.CreateOrderRequestRows { ArticleNr = art, QtyOrdered = qty, QtyDelivered = qty };

        [Fact]
        public void LogIn_echoes_the_user_name()
        {
            // Only a user name is sent, and the reply is expected to carry it back in userData
            // with State 0.
            var res = host.Post<O.LoginResponse>("OO4Service/LogIn", new O.LoginRequest { Username = "Bo" });

            Assert.Equal(0, res.State);
            Assert.Equal("Bo", res.userData.Username);
        }

        [Fact]
        public void ServerVersion_and_HeartBleed_answer()
        {
            // serverversion is fetched with a plain GET, and only the raw JSON text is checked for
            // a State of 0; HeartBleed answers with a bare string.
            using (var client = new WebClient())
                Assert.Contains("\"State\":0", client.DownloadString(host.Address + "OO4Service/serverversion"));
            Assert.StartsWith("fun", host.Post<string>("OO4Service/HeartBleed", new object()));
        }

        [Fact]
        public void GetSettings_and_GetCompanyInfo_give_the_company()
        {
            var settings = host.Post<O.GetSettingsResponse>("OO4Service/GetSettings", new O.GetSettingsRequest());
            Assert.Equal(0, settings.State);
            Assert.NotNull(settings.OrderAck);

            var info = host.Post<O.GetCompanyInfoResponse>("OO4Service/GetCompanyInfo", new O.GetCompanyInfoRequest());
            Assert.Equal("Exempelbolaget AB", info.CompanyName);
        }

        [Fact]
        public void GetRegister_lists_each_register()
        {
            // Joins the codes of one register with commas. CustomerNo 1001 is sent for every
            // register type.
            Func<O.GetRegisterType, string> codes = type => string.Join(",", host.Post<O.GetRegisterResponse>("OO4Service/GetRegister",
                new O.GetRegisterRequest { Register = type, CustomerNo = "1001" }).Items.Select(i => i.Code));

            Assert.Equal("SE", codes(O.GetRegisterType.country));
            Assert.Equal("SEK", codes(O.GetRegisterType.currency));
            Assert.Equal("PP", codes(O.GetRegisterType.customer));
            Assert.Equal("AA", codes(O.GetRegisterType.salesPerson));
            Assert.Equal("P1", codes(O.GetRegisterType.project));
            Assert.Equal("10", codes(O.GetRegisterType.profitCentre));
            // Here Contains is a substring test on the joined text, so the package types may hold
            // more codes than PE.
            Assert.Contains("PE", codes(O.GetRegisterType.packageTypes));
        }

        [Fact]
        public void GetPricelists_GetProjects_and_GetProject()
        {
            // Single makes each call fail if the company holds more than one price list or
            // project.
            Assert.Equal("A", host.Post<O.GetPricelistsResponse>("OO4Service/GetPricelists", new O.GetPricelistsRequest()).Items.Single().PricelistCode);
            Assert.Equal("P1", host.Post<O.GetProjectsResponse>("OO4Service/GetProjects", new O.GetProjectsRequest()).Items.Single().ProjectNo);
            Assert.Equal("Nybygget", host.Post<O.GetProjectResponse>("OO4Service/GetProject", new O.GetProjectRequest { ProjectNo = "P1" }).Name);
        }

        [Fact]
        public void GetArticle_and_GetArticles_give_stock_and_prices()
        {
            // IncludePrice 1 asks for the article's prices; article 1002 has one price, 1.2.
            var one = host.Post<O.GetArticleResponse>("OO4Service/GetArticle", new O.GetArticleRequest { Nr = "1002", IncludePrice = 1 });
            Assert.Equal("Mutter M6", one.Name);
            Assert.Equal(1.2m, one.Prices.Single().Price);

            var many = host.Post<O.GetArticlesResponse>("OO4Service/GetArticles", new O.GetArticlesRequest { Nrs = new[] { new O.GetArticleRequest { Nr = "1001" }, new O.GetArticleRequest { Nr = "1003" } } });
            // Items come back in the order of the requested numbers.
            Assert.Equal(new[] { "1001", "1003" }, many.Items.Select(i => i.Nr));

            var priced = host.Post<O.GetArticlesResponse>("OO4Service/GetArticles", new O.GetArticlesRequest { IncludePrices = 1, Nrs = new[] { new O.GetArticleRequest { Nr = "1002" }, new O.GetArticleRequest { Nr = "9999" } } });
            // With IncludePrices set, the unknown article 9999 still gets an item, with an empty
            // price list, so the reply keeps one item for each requested number.
            Assert.Equal(new[] { 1, 0 }, priced.Items.Select(i => i.Prices.Count));
        }

        [Fact]
        public void GetArticleBookings_gives_the_open_purchase_orders()
        {
            var res = host.Post<O.GetArticleBookingsResponse>("OO4Service/GetArticleBookings", new O.GetArticleBookingsRequest { ArticleNo = "1002" });

            // Booking 1 is the only open purchase order for article 1002, for 200 pieces; it is
            // the same booking the goods-in test reads.
            Assert.Equal(1, res.Items.Single().DocumentNo);
            Assert.Equal(200, res.Items[0].Quantity);
        }

        [Fact]
        public void GetArticlesAndGroups_groups_the_articles()
        {
            var group = host.Post<O.GetArticlesAndArticleGroupsResponse>("OO4Service/GetArticlesAndGroups", new O.GetArticlesAndArticleGroupsRequest()).ArticleGroups.Single();

            Assert.Equal("FAST", group.Code);
            Assert.Equal(3, group.Articles.Length);
        }

        [Fact]
        public void SearchCustomer_by_name_and_by_phone_then_GetCustomer_and_GetCustomers()
        {
            // UserId -1 means no user; the search tests expect -1 to see all customers even with
            // the customer filter on.
            Func<O.SearchCustomerField, string, string> search = (field, value) => string.Join(",", host.Post<O.SearchCustomerResponse>("OO4Service/SearchCustomer",
                new O.SearchCustomerRequest { SearchField = field, SearchValue = value, UserId = -1 }).Items.Select(i => i.Nr));

            Assert.Equal("1002", search(O.SearchCustomerField.Name, "Åkes"));
            Assert.Equal("1001", search(O.SearchCustomerField.Telephone, "018102030"));
            Assert.Equal("Byggvägen 7", host.Post<O.SearchCustomerResponse>("OO4Service/SearchCustomer", new O.SearchCustomerRequest
            {
                SearchField = O.SearchCustomerField.ShippingAddress, SearchValue = "byggv", UserId = -1
            }).Items.Single().levadress);
            Assert.Equal("Uppsala", host.Post<O.GetCustomerResponse>("OO4Service/GetCustomer", new O.GetCustomerRequest { Nr = "1001" }).ort);
            // GetCustomers answers in the order of the request, 1002 before 1001, not by number.
            Assert.Equal(new[] { "Åkessons Järn HB", "Bygg & Montage AB" }, host.Post<O.GetCustomersResponse>("OO4Service/GetCustomers", new O.GetCustomersRequest
            {
                Items = new[] { new O.GetCustomerRequest { Nr = "1002" }, new O.GetCustomerRequest { Nr = "1001" } }.ToList()
            }).Items.Select(i => i.namn));
        }

        [Fact]
        public void CreateCustomer_without_a_number_then_UpdateCustomer()
        {
            // No customer number is given, so the service assigns one and returns it in
            // CustomerNr.
            var created = host.Post<O.CreateCustomerResponse>("OO4Service/CreateCustomer", new O.CreateCustomerRequest { Name = "Nya Kunden AB", City = "Orten" });
            Assert.True(created.State == 0, created.ErrorMessage);

            var updated = host.Post<O.UpdateCustomerResponse>("OO4Service/UpdateCustomer", new O.UpdateCustomerRequest { Nr = created.CustomerNr, Telephone = "08-99 88 77" });
            Assert.Equal(0, updated.State);

            var customer = host.Post<O.GetCustomerResponse>("OO4Service/GetCustomer", new O.GetCustomerRequest { Nr = created.CustomerNr });
            // The update sent only a telephone number. Name and city stay as created, and an
            // address that was never given comes back as an empty string, not null.
            Assert.Equal(new[] { "Nya Kunden AB", "Orten", "08-99 88 77", "" }, new[] { customer.namn, customer.ort, customer.telefon, customer.postadress });
        }

        [Fact]
        public void SearchCustomer_by_org_no_as_written_and_UpdateCustomer_of_no_such_number()
        {
            Func<O.SearchCustomerField, string, string> search = (field, value) => string.Join(",", host.Post<O.SearchCustomerResponse>("OO4Service/SearchCustomer",
                new O.SearchCustomerRequest { SearchField = field, SearchValue = value, UserId = -1 }).Items.Select(i => i.Nr));
            string nr = host.Post<O.CreateCustomerResponse>("OO4Service/CreateCustomer", new O.CreateCustomerRequest { Name = "Orgnr Kunden AB", OrgNr = "556677-8899" }).CustomerNr;

            // The org-number search matches a leading part written with its hyphen, while
            // OrgNrExact needs the whole number.
            Assert.Equal(nr, search(O.SearchCustomerField.OrgNr, "556677-88"));
            Assert.Equal(nr, search(O.SearchCustomerField.OrgNrExact, "556677-8899"));

            // Updating a number that does not exist returns State -1, and the name search after it
            // shows that no customer was created instead.
            Assert.Equal(-1, host.Post<O.UpdateCustomerResponse>("OO4Service/UpdateCustomer", new O.UpdateCustomerRequest { Nr = "9999", Name = "Ingen Kund AB" }).State);
            Assert.Equal("", search(O.SearchCustomerField.Name, "Ingen Kund"));
        }

        [Fact]
        public void GetCustomerAddresses_and_GetCustomerHistory()
        {
            var address = host.Post<O.GetCustomerAddressResponse>("OO4Service/GetCustomerAddresses", new O.GetCustomerAddressRequest { Nr = "1001" }).Items.Single();
            Assert.Equal(new[] { "Byggvägen 7", "018-55 66 77" }, new[] { address.Address1, address.Phone1 });

            var history = host.Post<O.GetCustomerHistoryResponse>("OO4Service/GetCustomerHistory", new O.GetCustomerHistoryRequest { CustomerNr = "1001" });
            Assert.True(history.State == 0, history.ErrorMessage);
            // Order 1 of customer 1001 holds article 1001, so its row must be in the history;
            // other orders may add more items.
            Assert.Contains(history.Items, i => i.DocumentNo == 1 && i.ArticleNo == "1001");
        }

        [Fact]
        public void UpdateOrder_changes_a_row_and_drops_the_rows_left_out()
        {
            // The order has rows 1 and 2. The update sends only row 2, with quantity 9 instead of
            // 7, and a new delivery date.
            long nr = NewOrder(new O.CreateOrderRequest { CustomerNr = "1001", Rows = new[] { Row("1001", 5), Row("1002", 7) } });

            var res = host.Post<O.CreateOrderResponse>("OO4Service/UpdateOrder", new O.CreateOrderRequest
            {
                DocumentNumber = nr, CustomerNr = "1001", DeliveryDate = new DateTime(2026, 12, 31),
                Rows = new[] { new O.CreateOrderRequestRows { RowNo = 2, ArticleNr = "1002", QtyOrdered = 9 } }
            });
            Assert.True(res.State == 0, res.ErrorMessage);

            var rows = host.Post<O.GetOrderResponse>("OO4Service/GetOrder", new O.GetOrderRequest { OrderNr = nr }).OrderRows;
            // One row is left, 1002 with 9: row 1 was dropped because the update left it out.
            Assert.Equal("1002 9", string.Join(";", rows.Select(r => r.artnr + " " + r.antal)));
        }

        [Fact]
        public void SearchOrder_by_customer()
        {
            // UserId is a string here, "-1", where the customer search takes a number.
            var res = host.Post<O.SearchOrderResponse>("OO4Service/SearchOrder", new O.SearchOrderRequest
            {
                SearchField = O.SearchOrderFields.Kundnr, SearchValue = "1001", UserId = "-1", SearchData = new O.SearchOrderRequestSearchData()
            });

            Assert.True(res.State == 0, res.ErrorMessage);
            // Order 1 is looked for among the results, because orders created by other tests
            // belong to customer 1001 too.
            Assert.Contains(res.Items, i => i.Ordernr == 1 && i.Kundnamn == "Bygg & Montage AB");
        }

        [Fact]
        public void SaveFavorites_then_GetFavorites()
        {
            var saved = host.Post<O.SaveFavoritesResponse>("OO4Service/SaveFavorites", new O.SaveFavoritesRequest
            {
                favoritesTemplate = 1, FavoritesItems = new[] { new O.FavoritesItem(), new O.FavoritesItem(), new O.FavoritesItem() }.ToList()
            });
            // Three empty items are enough, since only their count is read back for template 1.
            Assert.True(saved.FileSavedSuccesfully);

            Assert.Equal(3, host.Post<O.GetFavoritesResponse>("OO4Service/GetFavorites", new O.GetFavoritesRequest { favoritesTemplate = 1 }).FavoriteItems.Count);
        }

        [Theory]
        [InlineData("PrintOrderAck", "Orderbekräftelse.pdf")]
        [InlineData("PrintDeliveryNote", "Följesedel.pdf")]
        [InlineData("PrintDeliveryClaim", "Leveransbesked.pdf")]
        public void A_document_is_mailed_as_pdf(string operation, string file)
        {
            O.PrintOrderAckResponse res = null;
            // ReceiveMail is handed the post as a callback and returns the mail text; res is
            // assigned inside the callback so the reply can be checked afterwards. All three
            // operations share the PrintOrderAck request and response types.
            string mail = host.ReceiveMail(() => res = host.Post<O.PrintOrderAckResponse>("OO4Service/" + operation,
                new O.PrintOrderAckRequest { DocumentNo = 1, SendEmail = true, MailTo = "per@example.com" }));

            Assert.True(res.EmailSuccess);
            Assert.Contains("To: per@example.com", mail);
            // A file name with non-ASCII letters may be written in the MIME headers as a Base64
            // encoded word, so either the plain name or the Base64 of its UTF-8 bytes is accepted.
            // The whole mail is the failure text.
            Assert.True(mail.Contains("filename=" + file) || mail.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes(file))), mail);
        }

        [Fact]
        public void Picking_reports_the_rows_with_kolli_that_GetPackagesForOrder_gives()
        {
            // Setting Picklist puts the order among the orders for pick, and its single picklist
            // has two items for the two rows.
            long nr = NewOrder(new O.CreateOrderRequest { CustomerNr = "1002", Picklist = true, Rows = new[] { Row("1001", 4), Row("1003", 6) } });
            Assert.Contains(host.Post<L.GetOrdersForPickResponse>("Logistik/GetOrdersForPick", new L.GetOrdersForPickRequest()).Items, i => i.OrderNo == nr);
            Assert.Equal(2, host.Post<L.GetSinglePicklistResponse>("Logistik/GetSinglePicklist", new L.GetSinglePicklistRequest { OrderNo = nr }).Items.Length);

            // Row 1 is reported on its own first. The whole-picklist report then carries row 2 and
            // one kolli that lists both rows.
            var row = host.Post<L.ReportPicklistRowResponse>("Logistik/ReportPicklistRow", new L.ReportPicklistRowRequest { OrderNo = nr, Mode = (int)L.ReportPicklistRowRequestModes.Edit, RowNo = 1, Quantity = 4, BatchNo = "", SerialNo = "" });
            Assert.True(row.State == 0, row.ErrorMessage);
            var report = host.Post<L.ReportPicklistResponse>("Logistik/ReportPicklist", new L.ReportPicklistRequest
            {
                DocumentNo = nr,
                Items = new[] { new L.ReportPicklistItem { OrderNo = nr, Mode = (int)L.ReportPicklistRowRequestModes.Edit, RowNo = 2, Quantity = 6, BatchNo = "", SerialNo = "" } },
                KolliData = new[] { new L.ReportPicklistRequestKolliItem { Quantity = 1, PackageCode = "CT", GrossWeight = "3.5", Lines = new[] {
                    new L.ReportPicklistRequestKolliItemLine { RowNo = 1, ArticleNo = "1001", Name = "Skruv M6x20", Quantity = 4 }, new L.ReportPicklistRequestKolliItemLine { RowNo = 2, ArticleNo = "1003", Name = "Bricka M6", Quantity = 6 } } } }
            });
            Assert.True(report.State == 0, report.ErrorMessage);

            var package = host.Post<O.GetPackagesForOrderResponse>("OO4Service/GetPackagesForOrder", new O.GetPackageForOrderRequest { Ordernr = nr.ToString() }).Packages.Single();
            // The package repeats the kolli: code CT, the gross weight sent as the string 3.5 and
            // read back as a decimal, and both rows with their article numbers and names.
            Assert.Equal(new object[] { "CT", 3.5m, 2 }, new object[] { package.PackageType, package.BruttoWeight, package.PackageRows.Count });
            Assert.Equal(new[] { "1001 Skruv M6x20", "1003 Bricka M6" }, package.PackageRows.Select(r => r.ArticleNr + " " + r.ArticleName));
        }

        [Fact]
        public void CancelPicklistOrder_lets_the_picklist_be_taken_again()
        {
            long nr = NewOrder(new O.CreateOrderRequest { CustomerNr = "1001", Picklist = true, Rows = new[] { Row("1002", 1) } });
            // The first GetSinglePicklist takes the picklist and answers State 0; a second call
            // for the same order is refused with another State.
            Assert.Equal(0, host.Post<L.GetSinglePicklistResponse>("Logistik/GetSinglePicklist", new L.GetSinglePicklistRequest { OrderNo = nr }).State);
            Assert.NotEqual(0, host.Post<L.GetSinglePicklistResponse>("Logistik/GetSinglePicklist", new L.GetSinglePicklistRequest { OrderNo = nr }).State);

            // Cancelling frees the picklist, so the same call succeeds again; the cancel request
            // takes the order number as an int.
            Assert.Equal(0, host.Post<L.CancelPicklistOrderResponse>("Logistik/CancelPicklistOrder", new L.CancelPicklistOrderRequest { OrderNo = (int)nr }).State);
            Assert.Equal(0, host.Post<L.GetSinglePicklistResponse>("Logistik/GetSinglePicklist", new L.GetSinglePicklistRequest { OrderNo = nr }).State);
        }

        [Fact]
        public void Delivery_lists_the_order_sets_dispatcher_and_way_stores_the_signature_and_reports_back()
        {
            // ExtraDocument is set on this order; the next test shows a delivery-list filter that
            // refuses an order without it.
            long nr = NewOrder(new O.CreateOrderRequest { CustomerNr = "1001", ExtraDocument = true, Rows = new[] { Row("1002", 3) } });
            Assert.Contains(host.Post<L.GetOrdersForDeliveryResponse>("Logistik/GetOrdersForDelivery", new L.GetOrdersForDeliveryRequest()).Items, i => i.OrderNo == nr);
            var delivery = host.Post<L.GetDeliveryOrderResponse>("Logistik/GetDeliveryOrder", new L.GetDeliveryOrderRequest { OrderNo = nr });
            // Name, article, row text and customer e-mail are joined into one string so a single
            // assert checks them all.
            Assert.Equal("Bygg & Montage AB 1002 Mutter M6 per@example.com", delivery.Name + " " + delivery.Items.Single().ArticleNo + " " + delivery.Items[0].Text + " " + delivery.CustomerEmail);

            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/SetDispatcherForOrder", new L.SetDispatcherForOrderRequest { OrderNo = nr, DispatcherCode = "DHL" }).State);
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/SetOrderWayOfDelivery", new L.SetOrderWayOfDeliveryRequest { OrderNo = nr, WayOfDeliveryCode = "P" }).State);
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/StoreSignature", new L.StoreSignatureRequest { DocumentNo = nr, Data = new byte[] { 1, 2, 3 } }).State);
            // The signature bytes must come back unchanged for the same document number.
            Assert.Equal(new byte[] { 1, 2, 3 }, host.Post<L.GetSignatureResponse>("Logistik/GetSignature", new L.GetSignatureRequest { DocumentNo = nr }).Data);

            var back = host.Post<L.ReportBackDeliveryResponse>("Logistik/ReportBackDelivery", new L.ReportBackDeliveryRequest
            {
                OrderNo = nr, CustomerNo = "1001", Items = new[] { new L.ReportBackDeliveryRequestItem { ArticleNo = "1002", QuantityOrdered = 3, QuantityDelivered = 3, RowNo = 1 } }
            });
            Assert.True(back.State == 0, back.ErrorMessage);
            var order = host.Post<O.GetOrderResponse>("OO4Service/GetOrder", new O.GetOrderRequest { OrderNr = nr });
            // After the report back the order is marked delivered and keeps the dispatcher and way
            // of delivery set above. Row 1 has price 1.2, the same that GetArticle gives for
            // article 1002.
            Assert.Equal(new object[] { true, "DHL", "P", 1.2 }, new object[] { order.OrderHead.levererad, order.OrderHead.speditor, order.OrderHead.levsatt, order.OrderRows[0].pris });
            // A delivered order leaves the delivery list.
            Assert.DoesNotContain(host.Post<L.GetOrdersForDeliveryResponse>("Logistik/GetOrdersForDelivery", new L.GetOrdersForDeliveryRequest()).Items, i => i.OrderNo == nr);
        }

        [Fact]
        public void GetDeliveryOrder_with_the_filter_on_delivery_note_and_extra_document_refuses_an_order_without_the_extra_document()
        {
            // This order has only DeliveryNote set, not ExtraDocument.
            long nr = NewOrder(new O.CreateOrderRequest { CustomerNr = "1001", DeliveryNote = true, Rows = new[] { Row("1002", 1) } });
            var settings = LogistikLib.Settings.LogistikSettings;
            // The raw backing field is saved and later written back directly, so the old filter
            // returns exactly as it was, while the new one goes through the typed property.
            string filter = settings._DELIVERY_LIST_FILTER;
            settings.DELIVERY_LIST_FILTER = LogistikLib.Logistik2sConfig.DeliveryListFilterMode.DeliveryNotAndExtraDoc;
            try
            {
                var delivery = host.Post<L.GetDeliveryOrderResponse>("Logistik/GetDeliveryOrder", new L.GetDeliveryOrderRequest { OrderNo = nr });
                Assert.NotEqual(0, delivery.State);
                // The refusal is a non-zero State with this message in the reply, not an HTTP
                // error.
                Assert.Equal("Order has not extra document printed set", delivery.ErrorMessage);
            }
            finally
            {
                settings._DELIVERY_LIST_FILTER = filter;
            }
        }

        [Fact]
        public void ReportBackDelivery_of_a_row_beyond_the_order_fails_and_leaves_the_printed_flags_set()
        {
            // All three printed flags are set at creation, and the order has a single row.
            long nr = NewOrder(new O.CreateOrderRequest { CustomerNr = "1001", OrderAck = true, Picklist = true, DeliveryNote = true, Rows = new[] { Row("1002", 1) } });

            var back = host.Post<L.ReportBackDeliveryResponse>("Logistik/ReportBackDelivery", new L.ReportBackDeliveryRequest
            {
                OrderNo = nr, CustomerNo = "1001", Items = new[] { new L.ReportBackDeliveryRequestItem { ArticleNo = "1002", QuantityOrdered = 1, QuantityDelivered = 1, RowNo = 2 } }
            });
            // Row 2 does not exist, so the report back fails. The flags checked below show that
            // the failure neither clears them nor marks the order delivered.
            Assert.False(back.Success);
            var order = host.Post<O.GetOrderResponse>("OO4Service/GetOrder", new O.GetOrderRequest { OrderNr = nr }).OrderHead;
            Assert.Equal(new[] { true, true, true, false }, new[] { order.ordererkannande, order.plocklista, order.foljesedel, order.levererad });
        }

        [Fact]
        public void GetDispatchNotePrintData_fills_the_template_from_the_order()
        {
            var res = host.Post<L.GetDispatchNotePrintDataResponse>("Logistik/GetDispatchNotePrintData", new L.GetDispatchNotePrintDataRequest { OrderNo = 1 });

            Assert.True(res.State == 0, res.ErrorMessage);
            // The first header item is the company name, and the first item of each row is its
            // article number: 1001 and 1002 for order 1.
            Assert.Equal("Exempelbolaget AB", res.Headers[0].Items[0].Data);
            Assert.Equal(new[] { "1001", "1002" }, res.Rows.Select(r => r.Items[0].Data));
        }

        [Fact]
        public void Goods_in_booking_supplier_and_delivery_note()
        {
            var booking = host.Post<L.GetSingleBookingResponse>("Logistik/GetSingleBooking", new L.GetSingleBookingRequest { BookingNo = 1 });
            // Booking 1 holds one row, 1002 for 200, and GetBookingRowFor reports all 200 still
            // remaining.
            Assert.Equal("1002 200", string.Join(";", booking.Items.Select(i => i.ArticleNo + " " + i.QuantityOrdered)));
            Assert.Contains(host.Post<L.GetBookingsResponse>("Logistik/GetBookings", new L.GetBookingsRequest()).Items, i => i.BookingNo == 1);
            Assert.Equal(200, host.Post<L.GetBookingRowForResponse>("Logistik/GetBookingRowFor", new L.GetBookingRowForRequest { BookingNo = 1, ArticleNo = "1002" }).QuantityRemaining);
            // Supplier 2001 is found by a name search for Skruv and has the single reference KS.
            Assert.Equal("2001", host.Post<L.SearchSupplierResponse>("Logistik/SearchSupplier", new L.SearchSupplierRequest { SearchField = (int)L.SearchSupplierFields.SupplierName, SearchValue = "Skruv" }).Items.Single().SupplierNo);
            Assert.Equal("KS", host.Post<L.GetSupplierReferenceResponse>("Logistik/GetSupplierReference", new L.GetSupplierReferenceRequest { SupplierNo = "2001" }).Items.Single().Code);

            // CreateMode 1 is used with empty strings for the references, not null. The new
            // booking's one row is then delivered in full, 50 of 50, as row 1 on a delivery note.
            var created = host.Post<L.CreateBookingResponse>("Logistik/CreateBooking", new L.CreateBookingRequest
            {
                CreateMode = 1, SupplierNo = "2001", SupplierOrderNo = "", OurReference = "", YourReference = "", Items = new[] { new L.CreateBookingRequestItem { ArticleNo = "1001", QuantityOrdered = 50 } }
            }).Items.Single();
            var note = host.Post<L.CreateDeliveryNoteResponse>("Logistik/CreateDeliveryNote", new L.CreateDeliveryNoteRequest
            {
                SupplierNo = "2001", DeliveryNumber = "F-1", ArrivalDate = DateTime.Today, DispatchNoteDate = DateTime.Today,
                Items = new[] { new L.CreateDeliveryNoteRequestItem { BookingNo = created.BookingNo, OriginalRowNo = 1, ArticleNo = "1001", QuantityDelivered = 50 } }
            });
            // The delivery note counts as made only when State is 0 and it got a document number
            // above zero.
            Assert.True(note.State == 0 && note.DocumentNo > 0, note.ErrorMessage);
        }

        [Fact]
        public void Manual_delivery_in_and_out()
        {
            // Only the State of each manual movement is checked: 10 in, then 4 out, of article
            // 1003.
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/CreateManualDeliveryIn", new L.CreateManualDeliveryInRequest { ArticleNo = "1003", Quantity = 10, Comment = "Retur" }).State);
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/CreateManualDeliveryOut", new L.CreateManualDeliveryOutRequest { ArticleNo = "1003", Quantity = 4, Comment = "Kassation" }).State);
        }

        [Fact]
        public void Articles_search_inventory_barcode_stockplace_and_offline_list()
        {
            // SearchField 0 with the value 100 is expected to find exactly the three articles 1001
            // to 1003.
            Assert.Equal(3, host.Post<L.SearchArticleResponse>("Logistik/SearchArticle", new L.SearchArticleRequest { SearchField = 0, SearchValue = "100" }).Items.Count);
            // InventoryArticle sets the counted quantity of 1001 to 495; only the State is
            // checked.
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/InventoryArticle", new L.InventoryArticleRequest { ArticleNo = "1001", Quantity = 495 }).State);
            // Barcode and stock place are set on 1003 and then read back through two services: the
            // offline list from Logistik and GetArticle from OO4Service.
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/SetArticleBarcode", new L.SetArticleBarcodeRequest { ArticleNo = "1003", Barcode = "7310000099999" }).State);
            Assert.Equal(0, host.Post<L.GenericResponse>("Logistik/SetArticleStockplace", new L.SetArticleStockplaceRequest { ArticleNo = "1003", Stockplace = "B-01" }).State);

            // Quantity 10 is more than the three articles, so 1003 is in the list.
            var offline = host.Post<L.GetOfflineArticlesResponse>("Logistik/GetOfflineArticles", new L.GetOfflineArticlesRequest { StartFromArticle = "", Quantity = 10 });
            Assert.Equal("7310000099999", offline.Items.Single(i => i.ArticleNo == "1003").Barcode);
            Assert.Equal("B-01", host.Post<O.GetArticleResponse>("OO4Service/GetArticle", new O.GetArticleRequest { Nr = "1003" }).StockPlace);
        }

        [Fact]
        public void Lookups_answer_from_the_company()
        {
            // Single makes each lookup fail if the company holds more than one entry.
            Assert.Equal("DHL", host.Post<L.GetDispatchersResponse>("Logistik/GetDispatchers", new L.GetDispatchersRequest()).Items.Single().Code);
            Assert.Equal("P", host.Post<L.GetWaysOfDeliveryResponse>("Logistik/GetWaysOfDelivery", new L.GetWaysOfDeliveryRequest()).Items.Single().Code);
            Assert.Equal("P1", host.Post<L.GetProjectsResponse>("Logistik/GetProjects", new L.GetProjectsRequest()).Items.Single().Code);
            Assert.Equal("10", host.Post<L.GetProfitCentresResponse>("Logistik/GetProfitCentres", new L.GetProfitCentresRequest()).Items.Single().Code);
            Assert.Contains(host.Post<L.GetPackageTypesResponse>("Logistik/GetPackageTypes", new L.GetPackageTypesRequest()).Items, i => i.Code == "PE");
            Assert.Equal("Per Persson", host.Post<L.GetCustomerResponse>("Logistik/GetCustomer", new L.GetCustomerRequest { Nr = "1001" }).kontaktperson);
            // The country list must hold exactly one entry; code, ISO code and name are joined so
            // one assert checks all three.
            Assert.Equal("SE SE Sverige", string.Join(";", host.Post<L.GetCountryCodesResponse>("Logistik/GetCountryCodes", new L.GetCountryCodesRequest()).Items.Select(i => i.Code + " " + i.ISO + " " + i.Name)));
            Assert.Equal(0, host.Post<L.GetSettingsResponse>("Logistik/GetSettings", new L.GetSettingsRequest()).State);
            // GetPrinters answers with a string array, and Contains checks that one element is
            // exactly PDF.
            Assert.Contains("PDF", host.Post<string[]>("Logistik/GetPrinters", new object()));
        }

        [Fact]
        public void Error_replies_an_unreadable_request_is_400_a_library_fault_500_with_its_message_a_refused_request_a_state()
        {
            // Posts a raw JSON body, so requests the typed Post could not build can be sent. A
            // reply with an HTTP error status comes back as the status number, a space and the
            // body; a failure with no response is not caught and propagates.
            Func<string, string, string> raw = (operation, body) =>
            {
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        return client.UploadString(host.Address + operation, body);
                    }
                }
                catch (WebException e) when (e.Response != null)
                {
                    using (var reader = new StreamReader(e.Response.GetResponseStream()))
                        return (int)((HttpWebResponse)e.Response).StatusCode + " " + reader.ReadToEnd();
                }
            };
            // This body gives SearchField as text. The host cannot deserialize it and answers 400
            // with the deserializer's message as a JSON string, hence the opening quote.
            Assert.StartsWith("400 \"There was an error deserializing the object of type OO4Service.SearchCustomerRequest", raw("OO4Service/SearchCustomer", "{\"SearchField\":\"Name\",\"SearchValue\":\"x\"}"));
            // An empty body is unreadable as well.
            Assert.StartsWith("400 \"", raw("AuthService/HeartBeat", ""));

            string message;
            // This Post overload returns the status code and hands out the reply's message. A job
            // that throws in the library gives 500 with its message.
            Assert.Equal(HttpStatusCode.InternalServerError, host.Post("Logistik/SearchBooking", new L.SearchBookingRequest(), out message));
            Assert.Contains("not yet implemented", message);

            // A refusal by the job itself is an ordinary reply with State -1 and the error
            // message, not an HTTP error.
            var res = host.Post<O.GetProjectResponse>("OO4Service/GetProject", new O.GetProjectRequest { ProjectNo = "NOPE" });
            Assert.Equal(-1, res.State);
            Assert.Equal("Projekt saknas i Visma Administration", res.ErrorMessage);
        }
    }
}
