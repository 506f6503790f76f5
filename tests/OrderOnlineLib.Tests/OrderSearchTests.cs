/*
 * Searches orders by customer name as a given user, with an order filter written as an SQL
 * fragment whose placeholder is filled in for that user. The static constructor seeds three orders
 * whose names all match "ande". Each test switches FILTERORDER on and sets it back to No in
 * finally, so other searches run unfiltered.
 */
using System.Linq;
using OO4Service;
using OrderOnlineLib.DataTypes;
using Xunit;

namespace OrderOnlineLib.Tests
{
    public class OrderSearchTests
    {
        static OrderSearchTests()
        {
            Company.Execute("insert into oof (doktyp, doknr, kundnr, namn, saeljare, makul) values ('O', ?, ?, ?, ?, 0)", 501.0, "1001", "Andersson AB", "AA");
            Company.Execute("insert into oof (doktyp, doknr, kundnr, namn, saeljare, makul) values ('O', ?, ?, ?, ?, 0)", 502.0, "1002", "Anderberg HB", "BB");
            // Order 503 has makul set to 1, and no test expects it in the results, filtered or
            // not.
            Company.Execute("insert into oof (doktyp, doknr, kundnr, namn, saeljare, makul) values ('O', ?, ?, ?, ?, 1)", 503.0, "1002", "Anderberg HB", "BB");
            Company.Execute("update oof set vaarref = ? where doknr = ?", "Anna", 501.0);
        }

        static int[] Orders(string userId)
        {
            var res = new OrderOnlineService().SearchOrder(new SearchOrderRequest
            {
                SearchField = SearchOrderFields.Kundnamn,
                SearchValue = "ande",
                SearchData = new SearchOrderRequestSearchData(),
                UserId = userId
            });
            Assert.Equal(0, res.State);
            // Order numbers are sorted so the comparison does not depend on the order in which the
            // service returns them.
            return res.Items.Select(i => i.Ordernr).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void OrderFilterShowsAUserOnlyTheirOwnOrders()
        {
            Settings.OldConfig.FILTERORDER = OOMassSrvIni.FilterOrder.Yes;
            // $saljare is replaced per user. The test expects user 1 to see only order 501 of
            // salesman AA, and user 2 only order 502 of BB.
            Settings.OldConfig.ORDERFILTER_SQL = " and oof.saeljare = '$saljare' ";
            try
            {
                Assert.Equal(new[] { 501 }, Orders("1"));
                Assert.Equal(new[] { 502 }, Orders("2"));
            }
            finally
            {
                Settings.OldConfig.FILTERORDER = OOMassSrvIni.FilterOrder.No;
            }
        }

        [Fact]
        public void OrderFilterWithTheUsername()
        {
            Settings.OldConfig.FILTERORDER = OOMassSrvIni.FilterOrder.Yes;
            // $username must match the vaarref value set on order 501 for user 1 to see that
            // order.
            Settings.OldConfig.ORDERFILTER_SQL = " and oof.vaarref = '$username' ";
            try
            {
                Assert.Equal(new[] { 501 }, Orders("1"));
            }
            finally
            {
                Settings.OldConfig.FILTERORDER = OOMassSrvIni.FilterOrder.No;
            }
        }
    }
}
