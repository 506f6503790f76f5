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
            Company.Execute("insert into art (artnr, benaemn, enhkod, ilager, resant) values (?, ?, ?, ?, ?)", "SKR-8", "Skruv M8", "st", 10.0, 2.0);
            Company.Execute("insert into art (artnr, benaemn, enhkod, ilager, resant) values (?, ?, ?, ?, ?)", "SKR-10", "Skruv M10", "st", 4.0, 0.0);
            Company.Execute("insert into art (artnr, benaemn, enhkod, ilager, resant) values (?, ?, ?, ?, ?)", "MUT-8", "Mutter M8", "st", 7.0, 0.0);
            Company.Execute("insert into enhet (code, text, decimals) values (?, ?, ?)", "st", "Styck", 0.0);
            Company.Execute("insert into levsaett (code, text) values (?, ?)", "POST", "Posten");
            Company.Execute("insert into levsaett (code, text) values (?, ?)", "BIL", "Bil");
            Company.Execute("insert into kund (kundnr, namn, saeljare, postadr, postnr, ort) values (?, ?, ?, ?, ?, ?)", "2001", "Carlsson AB", "AA", "Storgatan 1", "111 22", "Stockholm");
        }

        [Fact]
        public void SearchArticleByNumberPrefix()
        {
            var res = new OrderOnlineService().SearchArticle(new SearchArticleRequest { SearchField = SearchArticleFields.ARTICLE_PARTIAL, SearchValue = "skr" });

            Assert.Equal(new[] { "SKR-10", "SKR-8" }, res.Items.Select(i => i.Nr).ToArray());
            Assert.Equal(8, res.Items.Single(i => i.Nr == "SKR-8").Available);
        }

        [Fact]
        public void GetRegisterWaysOfDelivery()
        {
            var res = new OrderOnlineService().GetRegister(new GetRegisterRequest { Register = GetRegisterType.howDelivered });

            Assert.Equal(0, res.State);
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
                    new CreateOrderRequestRows { ArticleNr = "SKR-8", QtyOrdered = 3, Price = new CreateOrderRequestRowsPrice { Price = 12.5m } },
                    new CreateOrderRequestRows { Text = "Levereras till baksidan" },
                }
            });
            Assert.Equal(0, created.State);
            Assert.True(created.Nr > 0);

            var got = svc.GetOrder(new GetOrderRequest { OrderNr = created.Nr });

            Assert.Equal(0, got.State);
            Assert.Equal(created.Nr, got.OrderHead.ordernr);
            Assert.Equal("2001", got.OrderHead.kundnr.Trim());
            var article = got.OrderRows.Single(r => !r.textrad);
            Assert.Equal("SKR-8", article.artnr.Trim());
            Assert.Equal(3, article.antal);
            Assert.Equal(12.5, article.pris);
            Assert.Contains(got.OrderRows, r => r.textrad && r.text.Trim() == "Levereras till baksidan");

            // Found by its delivery day, and by today's order date, which the order got on adding.
            foreach (var (field, day) in new[] { (SearchOrderFields.Levdat, "2026-12-24"), (SearchOrderFields.Orderdat, DateTime.Today.ToString("yyyy-MM-dd")) })
                Assert.Contains(svc.SearchOrder(new SearchOrderRequest { SearchField = field, SearchValue = day, SearchData = new SearchOrderRequestSearchData() }).Items, i => i.Ordernr == created.Nr);
        }
    
        [Fact]
        public void UpdatedOrderKeepsChangedAndNewRows()
        {
            var svc = new OrderOnlineService();
            var created = svc.CreateOrder(new CreateOrderRequest
            {
                CustomerNr = "2001",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[] { new CreateOrderRequestRows { ArticleNr = "SKR-8", QtyOrdered = 3 } }
            });

            // Row 1 changes quantity; the row without a number is new (as the clients' server sends it).
            var updated = svc.UpdateOrder(new CreateOrderRequest
            {
                DocumentNumber = created.Nr,
                CustomerNr = "2001",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[]
                {
                    new CreateOrderRequestRows { RowNo = 1, ArticleNr = "SKR-8", QtyOrdered = 5 },
                    new CreateOrderRequestRows { ArticleNr = "MUT-8", QtyOrdered = 2 },
                }
            });
            Assert.Equal(0, updated.State);

            var rows = svc.GetOrder(new GetOrderRequest { OrderNr = created.Nr }).OrderRows;
            Assert.Equal(new[] { "SKR-8:5", "MUT-8:2" }, rows.Select(r => r.artnr.Trim() + ":" + r.antal).ToArray());
        }
    }
}
