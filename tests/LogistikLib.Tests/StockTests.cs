/*
 * Runs stock calls through Service on the shared Company database and checks each result through
 * the tables they write: maninlev, manutlev and invent. Some facts first add articles or suppliers
 * inside company.Adk and then search for them. Rows is the common read-back helper, which
 * GoodsInTests also uses. It turns every result row into one space-joined string, so the expected
 * values are plain string arrays.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using LogistikService;
using Xunit;

namespace LogistikLib.Tests
{
    /// <summary>
    /// Manual stock in and out, article search, inventory count and supplier search through
    /// LogistikLib.Service.
    /// </summary>
    [Collection("Company")]
    public class StockTests
    {
        /// <summary>
        /// One Company instance is shared by every test class in the collection.
        /// </summary>
        readonly Company company;

        public StockTests(Company company)
        {
            this.company = company;
        }

        /// <summary>
        /// Parameters bind positionally to the ? marks. Each column is formatted with the invariant
        /// culture and joined by single spaces, so 5.5 reads as "5.5" whatever the machine's
        /// locale. An empty last column ends the string in a space, as in "G-3 3 ".
        /// </summary>
        internal static string[] Rows(string sql, params object[] p)
        {
            using (var h = AdkUtils.GetSQLHelper(true))
                return h.GetAsTable(sql, p).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).ToArray();
        }

        [Fact]
        public void ManualDeliveryInAndOutAreBookedOnTheArticle()
        {
            // M-1 is never added as an article, so this checks that manual in and out deliveries
            // are still recorded for it.
            var day = new DateTime(2026, 3, 2);
            var inRes = new Service().CreateManualDeliveryIn(new CreateManualDeliveryInRequest { ArticleNo = "M-1", Quantity = 12, Price = 7.5, Comment = "Retur", Date = day });
            var outRes = new Service().CreateManualDeliveryOut(new CreateManualDeliveryOutRequest { ArticleNo = "M-1", Quantity = 5, Date = day });

            Assert.True(inRes.State == ResponseResult.Ok, inRes.ErrorMessage);
            Assert.True(outRes.State == ResponseResult.Ok, outRes.ErrorMessage);
            // Price 7.5 and the comment are stored on the in row, and the date reads back in the
            // table's text form, time included.
            Assert.Equal(new[] { "M-1 12 7.5 Retur 2026-03-02 00:00:00.000" }, Rows("select article_number, quantity, priceeach, text, date from maninlev where article_number = ?", "M-1"));
            Assert.Equal(new[] { "M-1 5 2026-03-02 00:00:00.000" }, Rows("select article_number, quantity, date from manutlev where article_number = ?", "M-1"));
        }

        [Fact]
        public void SearchArticleFindsStockArticlesByNumberPrefixNameAndBarcode()
        {
            // Articles are written with the company connected through Adk. Service calls open
            // their own connection.
            company.Adk(() =>
            {
                // S-101 is the only one that is not stock goods. The articles differ by number
                // prefix, name and bar code, so each search below should pick a different set.
                foreach (var a in new[] { ("S-100", "Skruv", true, "7310001"), ("S-101", "Spik", false, "7310002"), ("S-200", "Skiva", true, "7310003") })
                    using (var art = new Article())
                    {
                        art.Number = a.Item1; art.Name = a.Item2; art.Stock_goods = a.Item3; art.Bar_code = a.Item4; art.Quantity_in_stock = 4;
                        art.AddRecord();
                    }
            });

            SearchArticleResponse Search(SearchArticleFields f, string v) => new Service().SearchArticle(new SearchArticleRequest { SearchField = (int)f, SearchValue = v });

            // "s-1" is given in lower case and matches S-100 only. S-101 shares the prefix but is
            // not stock goods, and S-200 does not start with it.
            var byNumber = Search(SearchArticleFields.FuzzyArticle, "s-1");
            Assert.True(byNumber.State == 0, byNumber.ErrorMessage);
            Assert.Equal(new[] { "S-100" }, byNumber.Items.Select(i => i.ArticleNo));
            Assert.Equal(4, byNumber.Items[0].QuantityInStock);
            // "sk" matches Skruv and Skiva but not Spik. The results are sorted because their
            // order is not part of the check.
            Assert.Equal(new[] { "S-100", "S-200" }, Search(SearchArticleFields.ArticleName, "sk").Items.Select(i => i.ArticleNo).OrderBy(n => n));
            Assert.Equal(new[] { "S-200" }, Search(SearchArticleFields.Barcode, "7310003").Items.Select(i => i.ArticleNo));
        }

        [Fact]
        public void InventoryCountsAddUpOnTheArticle()
        {
            // Two counts for I-1, 3 and then 2.5, should end up as one invent row holding 5.5.
            // This shows the counts are added together and the second does not replace the first.
            Assert.Equal(0, new Service().InventoryArticle(new InventoryArticleRequest { ArticleNo = "I-1", Quantity = 3 }).State);
            var res = new Service().InventoryArticle(new InventoryArticleRequest { ArticleNo = "I-1", Quantity = 2.5 });

            Assert.True(res.State == 0, res.ErrorMessage);
            Assert.Equal(new[] { "5.5" }, Rows("select quantity from invent where article_number = ?", "I-1"));
        }

        [Fact]
        public void SearchSupplierFindsByNumberAndNamePrefix()
        {
            company.Adk(() =>
            {
                // Both L suppliers have names starting with B, while "Annat AB" contains a B only
                // later in the name.
                foreach (var s in new[] { ("L-10", "Byggvaror AB"), ("L-20", "Bultex"), ("X-30", "Annat AB") })
                    using (var sup = new Supplier())
                    {
                        sup.Number = s.Item1; sup.Name = s.Item2;
                        sup.AddRecord();
                    }
            });

            // Only names starting with "b" come back, and "Annat AB" does not, so the name search
            // matches a prefix and ignores case.
            var byName = new Service().SearchSupplier(new SearchSupplierRequest { SearchField = (int)SearchSupplierFields.SupplierName, SearchValue = "b" });
            // "x" matches X-30 only, by the start of its supplier number.
            var byNo = new Service().SearchSupplier(new SearchSupplierRequest { SearchField = (int)SearchSupplierFields.SupplierNo, SearchValue = "x" });

            Assert.True(byName.State == 0, byName.ErrorMessage);
            Assert.Equal(new[] { "Bultex", "Byggvaror AB" }, byName.Items.Select(i => i.SupplierName).OrderBy(n => n));
            Assert.Equal(new[] { "X-30" }, byNo.Items.Select(i => i.SupplierNo));
        }
    }
}
