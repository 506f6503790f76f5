/*
 * Runs goods-in calls through Service against the shared Company fixture and reads the results
 * back from bstrad, inlev and inlevrad with StockTests.Rows. The constructor adds three articles
 * if they are missing. Each fact then creates bookings or a delivery note and checks the rows
 * written under the booking or document number it got back. Every class in the "Company"
 * collection uses the same database, so the facts look up rows by their own numbers rather than
 * counting whole tables.
 */
using System;
using System.Linq;
using BELNOLIO.Adk.Models;
using LogistikService;
using Xunit;

namespace LogistikLib.Tests
{
    /// <summary>
    /// Goods in through LogistikLib.Service: create bookings, list them, receive a delivery note
    /// against one.
    /// </summary>
    [Collection("Company")]
    public class GoodsInTests
    {
        /// <summary>
        /// One Company instance is shared by every test class in the collection.
        /// </summary>
        readonly Company company;

        public GoodsInTests(Company company)
        {
            this.company = company;
            // xUnit builds a new instance for each fact, so this runs several times on one
            // database; the art.Get check keeps it from adding the same article twice.
            company.Adk(() =>
            {
                // G-1 and G-3 share main supplier LEV-A and G-2 has LEV-B, which gives CreateMode
                // 0 two groups. Only G-1 has a bar code, so the copy of the bar code onto the
                // booking row can be checked.
                foreach (var a in new[] { ("G-1", "LEV-A", "7310011"), ("G-2", "LEV-B", ""), ("G-3", "LEV-A", "") })
                    using (var art = new Article())
                        if (!art.Get(a.Item1))
                        {
                            art.Number = a.Item1; art.Name = "Vara " + a.Item1; art.Supplier_number = a.Item2; art.Bar_code = a.Item3;
                            art.AddRecord();
                        }
            });
        }

        /// <summary>
        /// RowType 0 marks an article row; the text row further down uses RowType 1 with Text
        /// instead.
        /// </summary>
        static CreateBookingRequestItem Item(string art, double qty) => new CreateBookingRequestItem { ArticleNo = art, QuantityOrdered = qty, RowType = 0 };

        [Fact]
        public void CreateBookingMakesOneBookingPerMainSupplierOrOneForTheGivenSupplierAndListsThem()
        {
            // Three items with two main suppliers should give two bookings: G-2 goes to LEV-B, and
            // G-1 and G-3 go to LEV-A.
            var bySupplier = new Service().CreateBooking(new CreateBookingRequest { CreateMode = 0, Items = new[] { Item("G-2", 1), Item("G-1", 2), Item("G-3", 3) } });
            Assert.True(bySupplier.State == 0, bySupplier.ErrorMessage);
            // Supplier numbers are compared trimmed and sorted, because the order of the returned
            // bookings is not part of the check.
            Assert.Equal(new[] { "LEV-A", "LEV-B" }, bySupplier.Items.Select(i => i.SupplierNo.Trim()).OrderBy(s => s));
            var levA = bySupplier.Items.Single(i => i.SupplierNo.Trim() == "LEV-A").BookingNo;
            // The LEV-A rows keep the request order, G-1 then G-3. G-3's empty bar code leaves a
            // trailing space in the joined row text.
            Assert.Equal(new[] { "G-1 2 7310011", "G-3 3 " }, StockTests.Rows("select artnr, antal1, bar_code from bstrad where bstnr = ? order by rad", (double)levA));

            // CreateMode 1 puts every item on one booking for the given supplier. That holds even
            // for G-2, whose main supplier is LEV-B.
            var single = new Service().CreateBooking(new CreateBookingRequest
            {
                CreateMode = 1, SupplierNo = "LEV-C", SupplierOrderNo = "SO-77", OurReference = "", YourReference = "", BookingDate = new DateTime(2026, 4, 1),
                Items = new[] { Item("G-2", 5), new CreateBookingRequestItem { RowType = 1, Text = "Ring före leverans" } },
            });
            Assert.True(single.State == 0, single.ErrorMessage);
            var no = single.Items.Single().BookingNo;
            // The text row reads back with an empty article number, quantity 0 and row type T.
            Assert.Equal(new[] { "G-2 5 ", " 0 T" }, StockTests.Rows("select artnr, antal1, radtyp from bstrad where bstnr = ? order by rad", (double)no));

            // The lower-case "so-7" finds the booking with supplier order number SO-77, so the
            // search ignores case and does not need the whole value.
            var list = new Service().GetBookings(new GetBookingsRequest { SearchField = 3, SearchValue = "so-7" });
            Assert.True(list.State == 0, list.ErrorMessage);
            Assert.Equal(new[] { no }, list.Items.Select(i => (long)i.BookingNo));
            Assert.Equal(new DateTime(2026, 4, 1), list.Items[0].BookingDate);
            Assert.Contains(new Service().GetBookings(new GetBookingsRequest { SearchField = 200 }).Items, i => i.BookingNo == levA && i.BookingDate == DateTime.Today); // added without a date: today's
        }

        /// <summary>
        /// The Company fixture's ini sets SCANNER_BOOK_EANCODE_ENABLED=1 and GUI_BEST_CREATE_MODE=1
        /// under [PDA]. The test expects EAN scanning to be on for bookings but not for article
        /// info, and the create mode to be BySupplier.
        /// </summary>
        [Fact]
        public void SettingsGiveBookingsTheirOwnScannerFlagsAndCreateMode()
        {
            var res = new Service().GetSettings(new GetSettingsRequest());

            Assert.True(res.Bookings.Barcode.IsEANEnabled);
            Assert.False(res.ArticleInfo.Barcode.IsEANEnabled);
            Assert.Equal(CreateBestMode.BySupplier, res.Bookings.DefaultCreateBookingmode);
        }

        [Fact]
        public void DeliveryNoteRowsAreLinkedToTheBookingRowsTheyReceive()
        {
            // Booking rows are numbered in request order: row 1 is G-1 with quantity 10, and row 2
            // is G-3 with quantity 4.
            var booking = new Service().CreateBooking(new CreateBookingRequest { CreateMode = 1, SupplierNo = "LEV-A", SupplierOrderNo = "", OurReference = "", YourReference = "", Items = new[] { Item("G-1", 10), Item("G-3", 4) } }).Items.Single().BookingNo;

            // The items name their booking rows through OriginalRowNo and come in reverse row
            // order. G-1 gets 6 of 10, with the remaining 4 put on back order.
            var res = new Service().CreateDeliveryNote(new CreateDeliveryNoteRequest
            {
                SupplierNo = "LEV-A", DeliveryNumber = "FS-1001",
                Items = new[]
                {
                    new CreateDeliveryNoteRequestItem { BookingNo = booking, OriginalRowNo = 2, ArticleNo = "G-3", QuantityDelivered = 4 },
                    new CreateDeliveryNoteRequestItem { BookingNo = booking, OriginalRowNo = 1, ArticleNo = "G-1", QuantityDelivered = 6, QuantityBackOrder = 4 },
                },
            });

            Assert.True(res.State == 0, res.ErrorMessage);
            Assert.Equal(new[] { "LEV-A FS-1001" }, StockTests.Rows("select supplier_number, delivery_number from inlev where document_number = ?", (double)res.DocumentNo));
            // The delivery note rows follow the request order, not the booking row order. Each row
            // records from_type B, the booking number and its OriginalRowNo. The quantityordered
            // column holds the back-order quantity, 4 for G-1 and 0 for G-3.
            Assert.Equal(new[] { $"G-3 4 0 B {booking} 2", $"G-1 6 4 B {booking} 1" },
                StockTests.Rows("select article_number, quantitydelivered, quantityordered, from_type, from_document, from_docrow from inlevrad where document_number = ? order by rad", (double)res.DocumentNo));
        }
    }
}
