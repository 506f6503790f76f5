/*
 * Exercises OrderOnlineService against the company database: article search and its access-key
 * check, a register lookup, and creating, reading, searching and updating orders. The static
 * constructor seeds articles, a unit, two ways of delivery, a customer and a price-list entry once
 * for the class. The order tests each create their own order and use only its number. Amounts
 * reads the stored row amounts and order total straight from SQL, to check what the service
 * computed.
 */
using System;
using System.Linq;
using OO4Service;
using Xunit;

namespace OrderOnlineLib.Tests
{
    /// <summary>
    /// The jobs that go through the ADK stand-in as well as the company database.
    /// </summary>
    public class AdkJobTests
    {
        static AdkJobTests()
        {
            // SKR-8 gets 10 in ilager and 2 in resant, and the search test expects Available 8 for
            // it, that is 10 minus 2.
            Company.Execute("insert into art (artnr, benaemn, enhkod, ilager, resant) values (?, ?, ?, ?, ?)", "SKR-8", "Skruv M8", "st", 10.0, 2.0);
            Company.Execute("insert into art (artnr, benaemn, enhkod, ilager, resant) values (?, ?, ?, ?, ?)", "SKR-10", "Skruv M10", "st", 4.0, 0.0);
            Company.Execute("insert into art (artnr, benaemn, enhkod, ilager, resant) values (?, ?, ?, ?, ?)", "MUT-8", "Mutter M8", "st", 7.0, 0.0);
            Company.Execute("insert into enhet (code, text, decimals) values (?, ?, ?)", "st", "Styck", 0.0);
            Company.Execute("insert into levsaett (code, text) values (?, ?)", "POST", "Posten");
            Company.Execute("insert into levsaett (code, text) values (?, ?)", "BIL", "Bil");
            Company.Execute("insert into kund (kundnr, namn, saeljare, postadr, postnr, ort, prisl) values (?, ?, ?, ?, ?, ?, ?)", "2001", "Carlsson AB", "AA", "Storgatan 1", "111 22", "Stockholm", "A");
            // Customer 2001 uses price list A, so an MUT-8 row added without a price gets 4 from
            // this entry, as the update test checks.
            Company.Execute("insert into pris (prisl, artnr, antal, pris) values (?, ?, ?, ?)", "A", "MUT-8", 0.0, 4.0);
        }

        [Fact]
        public void SearchArticleByNumberPrefix()
        {
            var res = new OrderOnlineService().SearchArticle(new SearchArticleRequest { SearchField = SearchArticleFields.ARTICLE_PARTIAL, SearchValue = "skr" });

            // The lower-case "skr" matches both SKR numbers and not MUT-8. SKR-10 comes before
            // SKR-8 because the strings compare character by character.
            Assert.Equal(new[] { "SKR-10", "SKR-8" }, res.Items.Select(i => i.Nr).ToArray());
            Assert.Equal(8, res.Items.Single(i => i.Nr == "SKR-8").Available);
        }

        [Fact]
        public void SearchArticleChecksTheAccessKey()
        {
            // The access key is global, so the old value is kept and put back in finally for the
            // other tests.
            string key = Settings.OldConfig.accesskey;
            Settings.OldConfig.accesskey = "KEY";
            try
            {
                // A wrong key throws UnauthorizedAccessException rather than returning a State.
                Assert.Throws<UnauthorizedAccessException>(() => new OrderOnlineService().SearchArticle(new SearchArticleRequest { SearchField = SearchArticleFields.ARTICLE_PARTIAL, SearchValue = "skr", AccessKey = "WRONG" }));

                var res = new OrderOnlineService().SearchArticle(new SearchArticleRequest { SearchField = SearchArticleFields.ARTICLE_PARTIAL, SearchValue = "skr", AccessKey = "KEY" });
                Assert.Equal(new[] { "SKR-10", "SKR-8" }, res.Items.Select(i => i.Nr).ToArray());
            }
            finally
            {
                Settings.OldConfig.accesskey = key;
            }
        }

        [Fact]
        public void GetRegisterWaysOfDelivery()
        {
            var res = new OrderOnlineService().GetRegister(new GetRegisterRequest { Register = GetRegisterType.howDelivered });

            Assert.Equal(0, res.State);
            // Codes and names are trimmed because the columns may come back padded; the expected
            // order is by code.
            Assert.Equal(new[] { "BIL:Bil", "POST:Posten" }, res.Items.Select(i => i.Code.Trim() + ":" + i.Name.Trim()).ToArray());
        }

        [Fact]
        public void CreatedOrderComesBack()
        {
            var svc = new OrderOnlineService();
            var created = svc.CreateOrder(new CreateOrderRequest
            {
                CustomerNr = "2001",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[]
                {
                    new CreateOrderRequestRows { ArticleNr = "SKR-8", QtyOrdered = 3, Price = new CreateOrderRequestRowsPrice { Price = 12.5m, DiscountPercent = 10 } },
                    new CreateOrderRequestRows { Text = "Levereras till baksidan" },
                }
            });
            Assert.Equal(0, created.State);
            // 3 × 12.5 = 37.5, and less 10 % discount that gives 33.75 for the article row. The
            // text row adds no amount, so the order total is also 33.75.
            Assert.Equal("33.75 33.75", Amounts(created.Nr));
            Assert.True(created.Nr > 0);

            var got = svc.GetOrder(new GetOrderRequest { OrderNr = created.Nr });

            Assert.Equal(0, got.State);
            Assert.Equal(created.Nr, got.OrderHead.ordernr);
            Assert.Equal("2001", got.OrderHead.kundnr.Trim());
            var article = got.OrderRows.Single(r => !r.textrad);
            Assert.Equal("SKR-8", article.artnr.Trim());
            Assert.Equal(3, article.antal);
            // pris keeps the price as given, 12.5; the discount shows only in the amount checked
            // above.
            Assert.Equal(12.5, article.pris);
            Assert.Contains(got.OrderRows, r => r.textrad && r.text.Trim() == "Levereras till baksidan");

            // Found by its delivery day, and by today's order date, which the order got on adding.
            foreach (var (field, day) in new[] { (SearchOrderFields.Levdat, "2026-12-24"), (SearchOrderFields.Orderdat, DateTime.Today.ToString("yyyy-MM-dd")) })
                Assert.Contains(svc.SearchOrder(new SearchOrderRequest { SearchField = field, SearchValue = day, SearchData = new SearchOrderRequestSearchData() }).Items, i => i.Ordernr == created.Nr);
        }
    
        /// <summary>The row amounts and the order's total, as the pick and delivery lists read them.</summary>
        static string Amounts(long nr)
        {
            // Row amounts come first, by row number, and the order total last through its sort key
            // 999. A null amount counts as 0, and the invariant culture writes 33.75 with a point.
            // Both parameters are the order number as a double.
            using (var sql = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
                return string.Join(" ", sql.GetAsTable("select belopp, rad from artrad where typ = 'O' and doknr = ? and coalesce(radtyp, '') = '' union all select totalt, 999 from oof where doktyp = 'O' and doknr = ? order by 2", (double)nr, (double)nr)
                    .Rows.Cast<System.Data.DataRow>().Select(r => (r[0] is DBNull ? 0 : Convert.ToDouble(r[0])).ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void UpdatedOrderKeepsChangedAndNewRows()
        {
            var svc = new OrderOnlineService();
            // Row 1 is SKR-10 without a price and row 2 is SKR-8 at 12.5; the first update below
            // refers to them by these numbers.
            var created = svc.CreateOrder(new CreateOrderRequest
            {
                CustomerNr = "2001",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[]
                {
                    new CreateOrderRequestRows { ArticleNr = "SKR-10", QtyOrdered = 1 },
                    new CreateOrderRequestRows { ArticleNr = "SKR-8", QtyOrdered = 3, Price = new CreateOrderRequestRowsPrice { Price = 12.5m } },
                }
            });

            // Row 1 is dropped, row 2 changes quantity; the row without a number is new (as the clients' server sends it).
            var updated = svc.UpdateOrder(new CreateOrderRequest
            {
                DocumentNumber = created.Nr,
                CustomerNr = "2001",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[]
                {
                    new CreateOrderRequestRows { RowNo = 2, ArticleNr = "SKR-8", QtyOrdered = 5 },
                    new CreateOrderRequestRows { ArticleNr = "MUT-8", QtyOrdered = 2 },
                }
            });
            // After this update SKR-8 and MUT-8 are expected to be numbered 1 and 2, and the
            // second update relies on that.
            Assert.Equal(0, updated.State);
            // Updated again with the rows as they came back.
            updated = svc.UpdateOrder(new CreateOrderRequest
            {
                DocumentNumber = created.Nr,
                CustomerNr = "2001",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[]
                {
                    new CreateOrderRequestRows { RowNo = 1, ArticleNr = "SKR-8", QtyOrdered = 5 },
                    new CreateOrderRequestRows { RowNo = 2, ArticleNr = "MUT-8", QtyOrdered = 2 },
                }
            });
            // The service's ErrorMessage becomes the failure text, so a refused update shows why.
            Assert.True(updated.State == 0, updated.ErrorMessage);

            var rows = svc.GetOrder(new GetOrderRequest { OrderNr = created.Nr }).OrderRows;
            // befintligtradnr confirms the renumbering. MUT-8 has price 4 from list A and its
            // article name as row text, neither of which the request gave.
            Assert.Equal(new[] { "1 SKR-8:5 12.5", "2 MUT-8:2 4 Mutter M8" },
                rows.Select(r => r.befintligtradnr + " " + r.artnr.Trim() + ":" + r.antal + " " + r.pris.ToString(System.Globalization.CultureInfo.InvariantCulture) + (r.artnr.Trim() == "MUT-8" ? " " + r.text.Trim() : "")).ToArray());
            // 5 × 12.5 = 62.5 and 2 × 4 = 8, for a total of 70.5; the dropped SKR-10 row adds
            // nothing.
            Assert.Equal("62.5 8 70.5", Amounts(created.Nr));
        }
    }
}
