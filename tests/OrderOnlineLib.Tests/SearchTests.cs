/*
 * Searches customers by name through OrderOnlineService, with and without the customer filter that
 * limits a user to the customers of their own salesman. The static constructor seeds four
 * customers, three of them matching "ande", with 1004 having no salesman. The filter tests switch
 * FILTER_CUSTOMERS on and put it back in finally.
 */
using System.Linq;
using OO4Service;
using OrderOnlineLib.DataTypes;
using Xunit;

namespace OrderOnlineLib.Tests
{
    public class SearchTests
    {
        static SearchTests()
        {
            Company.Execute("insert into kund (kundnr, namn, saeljare) values (?, ?, ?)", "1001", "Andersson AB", "AA");
            Company.Execute("insert into kund (kundnr, namn, saeljare) values (?, ?, ?)", "1002", "Anderberg HB", "BB");
            Company.Execute("insert into kund (kundnr, namn, saeljare) values (?, ?, ?)", "1003", "Bergström", "AA");
            Company.Execute("insert into kund (kundnr, namn) values (?, ?)", "1004", "Anderö Fisk");
            // The kortnamn set on 1001 is what the username filter below matches.
            Company.Execute("update kund set kortnamn = ? where kundnr = ?", "Anna", "1001");
        }

        static string[] Customers(int userId, string name = "ande")
        {
            var res = new OrderOnlineService().SearchCustomer(new SearchCustomerRequest { SearchField = SearchCustomerField.Name, SearchValue = name, UserId = userId });
            // Customer numbers are sorted so the assertions do not depend on result order.
            return res.Items.Select(i => i.kundnr).OrderBy(k => k).ToArray();
        }

        [Fact]
        public void SearchCustomerByName()
        {
            Settings.OldConfig.FILTER_CUSTOMERS = OOMassSrvIni.FilterCustomer.No;

            // "ande" matches regardless of case, so 1003 is the only one left out. "anderö" shows
            // that the non-ASCII letter is matched too, which leaves only 1004.
            Assert.Equal(new[] { "1001", "1002", "1004" }, Customers(1));
            Assert.Equal(new[] { "1004" }, Customers(1, "anderö"));
        }

        [Fact]
        public void CustomerFilterShowsAUserOnlyTheirOwnCustomers()
        {
            Settings.OldConfig.FILTER_CUSTOMERS = OOMassSrvIni.FilterCustomer.Yes;
            try
            {
                // User 1 gets only 1001, not the unassigned 1004, while user 4 below gets both.
                Assert.Equal(new[] { "1001" }, Customers(1));
                Assert.Equal(new[] { "1002" }, Customers(2));
                Assert.Equal(new[] { "1001", "1004" }, Customers(4));          // and those without a salesman
                Assert.Equal(new[] { "1001", "1002", "1004" }, Customers(3));  // administrator
                Assert.Equal(new[] { "1001", "1002", "1004" }, Customers(-1)); // no user
            }
            finally
            {
                Settings.OldConfig.FILTER_CUSTOMERS = OOMassSrvIni.FilterCustomer.No;
            }
        }

        [Fact]
        public void CustomerFilterWithTheUsername()
        {
            Settings.OldConfig.FILTER_CUSTOMERS = OOMassSrvIni.FilterCustomer.Yes;
            Settings.OldConfig.KundFilterSQL = " and kund.kortnamn = '$username' ";
            try
            {
                Assert.Equal(new[] { "1001" }, Customers(1));
            }
            finally
            {
                Settings.OldConfig.FILTER_CUSTOMERS = OOMassSrvIni.FilterCustomer.No;
                // KundFilterSQL is emptied as well, so later filtered searches do not carry the
                // username fragment.
                Settings.OldConfig.KundFilterSQL = string.Empty;
            }
        }
    }
}
