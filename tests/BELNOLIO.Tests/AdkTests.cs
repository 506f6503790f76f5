/*
 * Exercises the ADK models against one company database that xUnit builds once through the Company
 * fixture and shares across all four tests, so each test uses its own article, customer and order
 * numbers and filters what it reads by them. Records are written with AddRecord or UpdateRecord on
 * a disposable model. They are read back with Get under a chosen AdkSortOrder, or walked with
 * AdkNavFirst and AdkNavNext. One test reads an article back through the company's SQL helper
 * instead of the ADK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AdkNet4Wrapper;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using Xunit;

namespace BELNOLIO.Tests
{
    /// <summary>
    /// The 002 models over the ADK stand-in and the company database, used as 004 and 009 use them.
    /// </summary>
    public class AdkTests : IClassFixture<Company>
    {
        /// <summary>
        /// Only the parameter matters: asking for Company makes xUnit build it, connecting the ADK
        /// and the SQL helper, before the first test of the class runs.
        /// </summary>
        public AdkTests(Company company)
        {
        }

        /// <summary>
        /// Each call writes one new article and disposes the model; the numbers must differ from
        /// those of the other tests, since the database is shared.
        /// </summary>
        static void AddArticle(string number, string name, double inStock)
        {
            using (var a = new Article())
            {
                a.Number = number;
                a.Name = name;
                a.Quantity_in_stock = inStock;
                a.AddRecord();
            }
        }

        [Fact]
        public void ArticlesAndCustomersAreFoundByNumberAndNameAndWalkedInOrder()
        {
            AddArticle("W-200", "Mutter M8", 5);
            AddArticle("W-100", "Skruv M8", 10);
            using (var c = new Customer())
            {
                c.Number = "K-1";
                c.Name = "Brandt Bygg AB";
                c.AddRecord();
            }

            using (var a = new Article())
            {
                // The number is given in lower case and the test expects it found, so the default
                // order compares article numbers without regard to case.
                Assert.True(a.Get("w-100"));
                // Fields are trimmed before comparing, so padding in the stored values does not
                // fail the check.
                Assert.Equal("Skruv M8", a.Name.Trim());
                Assert.Equal(10, a.Quantity_in_stock);

                // Under the name order, Get takes a name, and W-200 is expected as the article
                // found by its name.
                a.AdkSortOrder = Api.ADK_SORT_ORDER.ORDER_ART_BENAEMN_NO_CASE;
                Assert.True(a.Get("Mutter M8"));
                Assert.Equal("W-200", a.Number.Trim());

                a.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_BY_NUMBER;
                var numbers = new List<string>();
                // AdkNavFirst and AdkNavNext return false past the last record, which ends the
                // loop; in number order W-100 comes before W-200 even though W-200 was added
                // first.
                for (bool go = a.AdkNavFirst(); go; go = a.AdkNavNext())
                    numbers.Add(a.Number.Trim());
                // Only W- numbers are compared because R-1 and S-1 from the other tests may
                // already be in the shared table, depending on the order the tests run in.
                Assert.Equal(new[] { "W-100", "W-200" }, numbers.Where(n => n.StartsWith("W-")));
            }

            using (var c = new Customer())
            {
                c.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_NUMBER;
                Assert.True(c.Get("K-1"));
                Assert.Equal("Brandt Bygg AB", c.Name.Trim());
                // Name order for customers: the name is given in lower case and is still expected
                // to be found.
                c.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_NAME;
                Assert.True(c.Get("brandt bygg ab"));
                Assert.Equal("K-1", c.Number.Trim());
            }
        }

        [Fact]
        public void AnOrderKeepsItsRows()
        {
            AddArticle("R-1", "Plank", 100);
            long docNo;
            using (var o = new Order())
            {
                o.Customer_number = "K-2";
                // AddRows makes room for two rows and LoadRows fills the rows list; the list is
                // indexed only after LoadRows.
                o.AddRows(2);
                o.LoadRows();
                o.rows[0].Article_number = "R-1";
                o.rows[0].Quantity1 = 3;
                o.rows[1].Article_number = "R-2";
                o.rows[1].Quantity1 = 4;
                o.AddRecord();
                // AddRecord gives the order its document number, which is kept to fetch the order
                // in the next two steps.
                docNo = (long)o.Document_number;
            }
            Assert.True(docNo > 0);

            using (var o = new Order())
            {
                Assert.True(o.Get(docNo.ToString()));
                // One more row on the stored order: after LoadRows it is index 2, behind the two
                // saved rows, and only its article number is set.
                o.AddRows(1);
                o.LoadRows();
                o.rows[2].Article_number = "R-3";
                o.UpdateRecord();
            }

            using (var o = new Order())
            {
                Assert.True(o.Get(docNo.ToString()));
                o.LoadRows();
                Assert.Equal(new[] { "R-1", "R-2", "R-3" }, o.rows.Select(r => r.Article_number.Trim()));
                // The third row's quantity was never set, so it reads back as 0.
                Assert.Equal(new[] { 3d, 4d, 0d }, o.rows.Select(r => r.Quantity1));
            }
        }

        [Fact]
        public void AnArticleWrittenThroughTheAdkIsFoundByTheCompanySql()
        {
            AddArticle("S-1", "Spik 75", 7);
            // The query 009's SearchArticleHelper builds for a fuzzy article number search.
            const string sql = "  select  artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, "
                + "ilager,ilager-resant disp,inkbest,lagerpl,tmpinvant,seninkpris, "
                + "levnr1, bestpkt, minbestal, maxniva, klk_frakt, klk_oevr, klk_inpris, lagervara from art  where  ( upper(artnr) like ? )  order by artnr ";
            using (var helper = AdkUtils.GetSQLHelper())
            {
                // The single placeholder takes S-%, so only S- numbers match; S-1 is the only such
                // number any test adds, which Assert.Single relies on.
                var table = helper.GetAsTable(sql, "S-%");
                var row = Assert.Single(table.Rows.Cast<System.Data.DataRow>());
                Assert.Equal("Spik 75", row["benaemn"]);
                // disp is ilager minus resant; the article went in with 7 in stock and 7 is
                // expected back, so resant is expected to be 0 for a new article.
                Assert.Equal(7d, Convert.ToDouble(row["disp"]));
            }
        }

        [Fact]
        public void AMissingRecordIsReportedAsTheCodeExpects()
        {
            using (var c = new Customer())
            {
                c.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_NUMBER;
                // Get returns false for a number that does not exist, rather than throwing.
                Assert.False(c.Get("NO-SUCH-CUSTOMER"));
            }
            // An update of a booking that does not exist reaches the caller as an ADK error.
            var e = Assert.ThrowsAny<Exception>(() => Booking.SetPrinted(987654, true));
            // Only the message text from the ADK is checked; ThrowsAny accepts an exception of any
            // type.
            Assert.Contains("Posten hittades inte", e.Message);
        }
    }
}
