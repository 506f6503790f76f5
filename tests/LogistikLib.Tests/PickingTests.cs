/*
 * Builds orders in the test company through its ADK models, drives LogistikService's Service
 * against them, and reads the orders or the kolli tables back to check the outcome. NewOrder
 * creates any missing article and an order for K-1, then sets its picklist flag; Read reopens an
 * order by number and projects values from it. All company access goes through company.Adk, and
 * each Service call uses a new instance. Any state a test relies on therefore lives in the company
 * data, such as the hold a fetched picklist keeps until it is cancelled or reported.
 */
using System.Linq;
using BELNOLIO.Adk.Models;
using LogistikService;
using Xunit;

namespace LogistikLib.Tests
{
    /// <summary>
    /// Order picking through LogistikLib.Service as 011 calls it: orders for pick, the picklist,
    /// reporting rows and the whole list with kolli, cancelling.
    /// </summary>
    [Collection("Company")]
    public class PickingTests
    {
        /// <summary>
        /// Shared fixture of the "Company" collection, handed in by xUnit through the constructor;
        /// each test makes fresh orders and checks them by their own numbers.
        /// </summary>
        readonly Company company;

        public PickingTests(Company company)
        {
            this.company = company;
        }

        /// <summary>
        /// An order for customer K-1 with the given article rows (number, ordered), its picklist
        /// printed; returns its number.
        /// </summary>
        internal static long NewOrder(Company company, params (string art, double qty)[] rows)
        {
            // Set inside the Adk callback and returned afterwards, since the callback is an Action
            // and cannot return the number itself.
            long no = 0;
            company.Adk(() =>
            {
                // An article is created only when Get finds none, so a number repeated across rows
                // or tests reuses the existing article.
                foreach (var r in rows)
                    using (var a = new Article())
                        if (!a.Get(r.art)) { a.Number = r.art; a.Name = "Artikel " + r.art; a.Unit_code = "st"; a.AddRecord(); }
                using (var o = new Order())
                {
                    o.Customer_number = "K-1";
                    o.Customer_name = "Brandt Bygg AB";
                    // AddRows makes room for one row per tuple; after LoadRows they are filled
                    // through o.rows.
                    o.AddRows(rows.Length);
                    o.LoadRows();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        o.rows[i].Article_number = rows[i].art;
                        o.rows[i].QuantityOrdered = rows[i].qty;
                        // Delivered is set equal to ordered, so ("P-4", 10) gives 10 ordered and
                        // 10 delivered.
                        o.rows[i].QuantityDelivered = rows[i].qty;
                    }
                    o.AddRecord();
                    // Read after AddRecord so it is the number the saved order got.
                    no = o.Document_number;
                }
                // The picklist flag is set by number once the order is saved; GetOrdersForPick is
                // expected to list only orders with it set.
                Order.SetPicklist(no, true);
            });
            return no;
        }

        /// <summary>
        /// Finds the order by number inside company.Adk and fails the test if it is missing, then
        /// loads its rows and returns what f projects. f runs while the order is still open, so it
        /// should copy out plain values.
        /// </summary>
        T Read<T>(long no, System.Func<Order, T> f)
        {
            T res = default(T);
            company.Adk(() =>
            {
                using (var o = new Order())
                {
                    Assert.True(o.AdkNavFind(no.ToString(), true, true));
                    o.LoadRows();
                    res = f(o);
                }
            });
            return res;
        }

        [Fact]
        public void OrdersForPickListOnlyOrdersWithAPicklist()
        {
            long no = NewOrder(company, ("P-1", 2));
            // Made like the first and then has its picklist flag cleared, so it must not appear in
            // the list.
            long notPrinted = NewOrder(company, ("P-1", 1));
            company.Adk(() => Order.SetPicklist(notPrinted, false));

            var res = new Service().GetOrdersForPick(new GetOrdersForPickRequest { SearchField = (int)GetOrdersForPickSearchFields.All });

            Assert.Equal(ErrorState.OK, res.State);
            Assert.Contains(res.Items, i => i.OrderNo == no && i.CustomerNo == "K-1" && i.CustomerName == "Brandt Bygg AB");
            Assert.DoesNotContain(res.Items, i => i.OrderNo == notPrinted);

            // The full order number serves as its own prefix, so the search must at least return
            // this order.
            var byPrefix = new Service().GetOrdersForPick(new GetOrdersForPickRequest { SearchField = (int)GetOrdersForPickSearchFields.OrderNoStartsWith, SearchValue = no.ToString() });
            Assert.True(byPrefix.State == ErrorState.OK, byPrefix.ErrorMessage);
            Assert.Contains(byPrefix.Items, i => i.OrderNo == no);
        }

        [Fact]
        public void SinglePicklistGivesTheRowsAndLocksTheOrderUntilCancelled()
        {
            long no = NewOrder(company, ("P-2", 3), ("P-3", 4));

            var res = new Service().GetSinglePicklist(new GetSinglePicklistRequest { OrderNo = no });

            Assert.True(res.State == ErrorState.OK, res.ErrorMessage);
            // Article numbers are trimmed before comparing; the rows are numbered 1 and 2 in the
            // order they were created.
            Assert.Equal(new[] { "P-2", "P-3" }, res.Items.Select(i => i.ArticleNo.Trim()));
            Assert.Equal(new[] { 1, 2 }, res.Items.Select(i => i.RowNo));
            // Comes back as the decimal 4m, although the order row was stored with the double 4.
            Assert.Equal(4m, res.Items[1].QuantityOrdered);
            // A second fetch of the same picklist is refused while the first still holds the
            // order.
            Assert.NotEqual(ErrorState.OK, new Service().GetSinglePicklist(new GetSinglePicklistRequest { OrderNo = no }).State);

            // The number is passed as int, hence the cast. Afterwards the local remark is expected
            // to be empty and the picklist can be fetched again.
            Assert.Equal(ErrorState.OK, new Service().CancelPicklistOrder(new CancelPicklistOrderRequest { OrderNo = (int)no }).State);
            Assert.Equal("", Read(no, o => o.Local_remark.Trim()));
            Assert.Equal(ErrorState.OK, new Service().GetSinglePicklist(new GetSinglePicklistRequest { OrderNo = no }).State);
        }

        [Fact]
        public void ReportPicklistRowSetsThePickedQuantityOrSplitsARow()
        {
            long no = NewOrder(company, ("P-4", 10));

            // Edit on row 1 records 6 of the 10 ordered as picked, with batch B1; Number in the
            // answer is the row touched.
            var edit = new Service().ReportPicklistRow(new ReportPicklistRowRequest { OrderNo = no, Mode = (int)ReportPicklistRowRequestModes.Edit, RowNo = 1, Quantity = 6, BatchNo = "B1", SerialNo = "" });
            Assert.True(edit.State == ErrorState.OK, edit.ErrorMessage);
            Assert.Equal(1, edit.Number);

            // Add with RowNo 1 and the same article makes a new row, number 2, holding 4. Together
            // with the edit, the 10 ordered end as rows of 6 and 4.
            var add = new Service().ReportPicklistRow(new ReportPicklistRowRequest { OrderNo = no, Mode = (int)ReportPicklistRowRequestModes.Add, RowNo = 1, ArticleNo = "P-4", Quantity = 4 });
            Assert.True(add.State == ErrorState.OK, add.ErrorMessage);
            Assert.Equal(2, add.Number);

            var rows = Read(no, o => o.rows.Select(r => new { Art = r.Article_number.Trim(), r.QuantityOrdered, r.QuantityDelivered, Batch = r.Batch_number.Trim() }).ToArray());
            // Anonymous types with the same property names, types and order compare by value, so
            // Read's projection must match these exactly, doubles included.
            Assert.Equal(new[] { new { Art = "P-4", QuantityOrdered = 6.0, QuantityDelivered = 6.0, Batch = "B1" }, new { Art = "P-4", QuantityOrdered = 4.0, QuantityDelivered = 4.0, Batch = "" } }, rows);
        }

        [Fact]
        public void ReportPicklistReportsTheRowsWritesTwoKolliMarksAndUnlocksTheOrder()
        {
            long no = NewOrder(company, ("P-5", 5), ("P-6", 2));
            // The picklist is fetched first so the order is held when reported; the report is
            // expected to release it, leaving the local remark empty.
            Assert.Equal(ErrorState.OK, new Service().GetSinglePicklist(new GetSinglePicklistRequest { OrderNo = no }).State);

            // Row 1's 5 picked are split 3 onto a pallet and 2 into a carton, which also holds 1
            // of row 2. Each kolli line names its order row by RowNo.
            var res = new Service().ReportPicklist(new ReportPicklistRequest
            {
                DocumentNo = no,
                Items = new[]
                {
                    new ReportPicklistItem { OrderNo = no, Mode = (int)ReportPicklistRowRequestModes.Edit, RowNo = 1, Quantity = 5, BatchNo = "", SerialNo = "" },
                    new ReportPicklistItem { OrderNo = no, Mode = (int)ReportPicklistRowRequestModes.Edit, RowNo = 2, Quantity = 1, BatchNo = "", SerialNo = "" },
                },
                KolliData = new[]
                {
                    new ReportPicklistRequestKolliItem { Quantity = 1, PackageCode = "PALL", GrossWeight = "12.5", Lines = new[] {
                        new ReportPicklistRequestKolliItemLine { RowNo = 1, ArticleNo = "P-5", Quantity = 3 } } },
                    new ReportPicklistRequestKolliItem { Quantity = 1, PackageCode = "KART", Lines = new[] {
                        new ReportPicklistRequestKolliItemLine { RowNo = 1, ArticleNo = "P-5", Quantity = 2 },
                        new ReportPicklistRequestKolliItemLine { RowNo = 2, ArticleNo = "P-6", Quantity = 1 } } },
                },
            });

            Assert.True(res.State == ErrorState.OK, res.ErrorMessage);
            // Delivered 5 and 1 as reported, the delivery-note-printed flag set and an empty local
            // remark, joined into one string.
            Assert.Equal("5 1 True ", Read(no, o => string.Join(" ", o.rows.Select(r => r.QuantityDelivered)) + " " + o.Order_delivery_note_printed + " " + o.Local_remark.Trim()));
            using (var sql = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                // Joins each kolli with its rows for this order, sorted by package and then row so
                // the expected order below is fixed.
                var kolli = sql.GetAsTable("select k.package_type, k.gross_weight, r.order_row_nr, r.quantity from kolli k join kollirad r on r.connection_document = k.connection_document and r.package_number = k.package_number where k.connection_document = ? order by k.package_number, r.rad", (double)no);
                // Formatted with the invariant culture so 12.5 keeps its point; the carton sent no
                // GrossWeight and reads back 0.
                Assert.Equal(new[] { "PALL 12.5 1 3", "KART 0 1 2", "KART 0 2 1" }, kolli.Rows.Cast<System.Data.DataRow>().Select(r => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2} {3}", r[0], r[1], r[2], r[3])));
            }
        }

        [Fact]
        public void ReportPicklistWritesAKolliWithARowThatHasNoOrderRow()
        {
            long no = NewOrder(company, ("P-7", 2));

            // No picked rows are reported here, only one pallet.
            var res = new Service().ReportPicklist(new ReportPicklistRequest
            {
                DocumentNo = no,
                Items = new ReportPicklistItem[0],
                KolliData = new[]
                {
                    new ReportPicklistRequestKolliItem { Quantity = 1, PackageCode = "PALL", Lines = new[] {
                        new ReportPicklistRequestKolliItemLine { RowNo = 1, ArticleNo = "P-7", Quantity = 2 },
                        new ReportPicklistRequestKolliItemLine { RowNo = 0, ArticleNo = "EUR-PALL", Quantity = 1 } } },
                },
            });

            Assert.True(res.State == ErrorState.OK, res.ErrorMessage);
            using (var sql = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                var kolli = sql.GetAsTable("select r.order_row_nr, r.quantity from kolli k join kollirad r on r.connection_document = k.connection_document and r.package_number = k.package_number where k.connection_document = ? order by r.rad", (double)no);
                // The EUR-PALL line with RowNo 0 names no order row, yet it is stored after the
                // line for row 1, with order row 0 and quantity 1.
                Assert.Equal(new[] { "1 2", "0 1" }, kolli.Rows.Cast<System.Data.DataRow>().Select(r => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", r[0], r[1])));
            }
        }
    }
}
