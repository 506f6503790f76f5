/*
 * Drives the two client proxies over the binary HTTP channel against the shared Server fixture.
 * The tests check customer search, order reading and creation, how a library error reaches the
 * client, and licence answers, all against the customer K-1, articles A-1 to A-3 and order OrderNo
 * that the fixture seeded.
 */
using System;
using System.Linq;
using NorriNia;
using RemObjects.SDK.Types;
using Xunit;

namespace OrderOnlineLibrary.Tests
{
    /// <summary>
    /// The clients' calls through their own proxies (012's CoOrderOnlineService, 008's
    /// CoLogistik_SPCS_Server), the HTTP channel and the server, to the company database.
    /// </summary>
    [Collection("Server")]
    public class ClientCallTests
    {
        readonly Server server;
        readonly IOrderOnlineService norrinia;
        readonly ILogistik_SPCS_Server logistik;

        public ClientCallTests(Server server)
        {
            this.server = server;
            // Both proxies use the fixture's URL but each gets its own message and channel, built
            // the same way as the clients build them.
            norrinia = CoOrderOnlineService.Create(Server.Message(), server.Channel());
            logistik = CoLogistik_SPCS_Server.Create(Server.Message(), server.Channel());
        }

        [Fact]
        public void NorriNiaSokkundFindsTheCustomerByName()
        {
            TSearchResult result;
            // The name search is expected to find the fixture's customer K-1 and nothing else.
            TKund[] kunder = norrinia.Sokkund("Brandt", TKundsokFalt.namn, "key", -1, out result, true, string.Empty);

            TKund kund = Assert.Single(kunder);
            Assert.Equal("K-1", kund.kundnr);
            Assert.Equal("Umeå", kund.ort);
        }

        [Fact]
        public void LogistikHamtaOrderGivesThePicklistRows()
        {
            TLogOrder order = logistik.HamtaOrder(server.OrderNo.ToString(), "key");

            Assert.Equal("K-1", order.Orderhuvud.kundnr);
            Assert.Equal((int)server.OrderNo, order.Orderhuvud.ordernr);
            // Each row reads as article:quantity, and A-1:3 and A-2:5 are the two rows the fixture
            // put on its order.
            Assert.Equal(new[] { "A-1:3", "A-2:5" }, order.Orderrader.Select(r => r.artnr + ":" + r.antal).ToArray());
        }

        [Fact]
        public void ALibraryFailureReachesTheClientAsServerExceptionWithItsMessage()
        {
            // The fixture creates no order 99999, so the library call fails and its message must
            // carry that number through to the client.
            var e = Assert.Throws<ServerException>(() => logistik.HamtaOrder("99999", "key"));

            Assert.Contains("99999", e.Message);
        }

        [Fact]
        public void NorriNiaSkapaOrderSavesAnOrderItReadsBack()
        {
            var head = new TOrderhuvud { kundnr = "K-1", levdatum = DateTime.Today.AddDays(2), erref = "Per", varref = string.Empty };
            var rows = new[] { new TOrderrad { artnr = "A-3", antal = 4, levdag = DateTime.Today.AddDays(2) } };

            int nr = norrinia.SkapaOrder(head, rows, "key", 0, false, null);
            TOrder order = norrinia.HamtaOrder("key", nr);

            // The new number must come after the fixture's order, which shows that a new record
            // was saved and read back rather than the seeded one.
            Assert.True(nr > server.OrderNo);
            Assert.Equal("K-1", order.Orderhuvud.kundnr);
            TOrderrad row = Assert.Single(order.Orderrader);
            Assert.Equal("A-3", row.artnr);
            Assert.Equal(4, row.antal);
        }

        /// <summary>There is no valid licence here: every licence answer says unlicensed.</summary>
        [Fact]
        public void LicenceCallsAnswerUnlicensed()
        {
            Assert.False(norrinia.KollaLicens("device"));

            TGetLicenseFeaturesResponse features = logistik.GetLicenseFeatures(new TGetLicenseFeaturesRequest { AccessKey = "key" });
            // The eight feature counts are summed, and without a licence the total is expected to
            // be zero.
            Assert.Equal(0, features.OrderPlock + features.Inleverans + features.InleveransMixad + features.Inventering + features.ManuellInleverans
                + features.ManuellUtleverans + features.Bestallning + features.OrderLeverans);

            TProperty[] flags = logistik.getSettings("key").Where(p => p.key.StartsWith("FEATURE_")).ToArray();
            Assert.NotEmpty(flags);
            // Every FEATURE_ setting's first value must be "0"; the NotEmpty check above keeps
            // this from passing on an empty list.
            Assert.All(flags, p => Assert.Equal("0", p.values[0]));
            Assert.Equal("0", norrinia.getSettings("key", "-1").Single(p => p.key == "FEATURE_OFFERT").values[0]);
        }
    }
}
