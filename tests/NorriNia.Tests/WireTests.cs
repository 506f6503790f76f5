/*
 * Sends an order through the generated MassService proxy and back inside one process. The proxy
 * packs the call into a compressed BinMessage, and InvokerChannel hands that request stream
 * straight to an Invoker instead of a network. The Invoker unpacks the call into OrderService,
 * which keeps every argument it receives. The test then compares each received field with what was
 * sent, including non-ASCII text, a decimal amount, the nested tax-reduction data and a text-only
 * row.
 */
using System;
using System.IO;
using NorriNia;
using RemObjects.SDK;
using RemObjects.SDK.Server;
using Xunit;

namespace NorriNia.Tests
{
    public class WireTests
    {
        /// <summary>Hands each request straight to an in-process Invoker.</summary>
        class InvokerChannel : ClientChannel
        {
            readonly Invoker invoker;
            public InvokerChannel(Invoker invoker) { this.invoker = invoker; }

            /// <summary>
            /// The request is processed synchronously. The response stream is rewound to position 0
            /// so the proxy reads the reply from its start rather than from the end where Process
            /// stopped writing.
            /// </summary>
            protected override Stream IntDispatch(MemoryStream request)
            {
                var response = new MemoryStream();
                invoker.Process(request, response);
                response.Position = 0;
                return response;
            }
        }

        /// <summary>Server side of SkapaOrder: keeps what arrived.</summary>
        public class OrderService
        {
            public TOrderhuvud Head;
            public TOrderrad[] Rows;
            public string AccessKey;
            public bool Deliver;

            /// <summary>
            /// The signature argument is accepted and not used. The fixed return value lets the
            /// test check that the result travels back through the proxy.
            /// </summary>
            public int SkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, string accesskey, int skickaSvarSom, bool levereraOrder, TSignature signature)
            {
                Head = Orderhuvud;
                Rows = Orderrader;
                AccessKey = accesskey;
                Deliver = levereraOrder;
                return 4711;
            }
        }

        /// <summary>
        /// An order head with its tax reduction people and rows goes through the generated
        /// MassService proxy, a binary message and the server side, and arrives whole.
        /// </summary>
        [Fact]
        public void OrderWithRowsRoundTripsThroughTheProxy()
        {
            // The service is registered under the name the proxy calls, MassService, so the
            // Invoker can route the call to it.
            var invoker = new Invoker { LibraryName = "OrderOnlineLibrary" };
            var service = new OrderService();
            invoker.RegisterService("MassService", service);
            // With compression on, the round trip also covers compressing and uncompressing the
            // message body.
            var message = new BinMessage { UseCompression = true };
            IMassService proxy = CoMassService.Create(message, new InvokerChannel(invoker));

            var head = new TOrderhuvud
            {
                kundnr = "K100",
                levnamn = "Åsa Öberg",
                levdatum = new DateTime(2026, 12, 24),
                skatterabatt = true,
                projekt = "P1",
                erelektronisk_referenskod = "REF-9",
                sktrbtpersoner = new TTaxReduction
                {
                    IsROT = true,
                    FastighetsBeteckning = "Gård 1:2",
                    Items = new[] { new TTaxReductionItem { Text = "Åsa", OrganisationNo = "19800101-0000", Amount = 1250.5m } }
                }
            };
            // The second row carries text only and has no article, which checks that a text row
            // survives the round trip.
            var rows = new[]
            {
                new TOrderrad { artnr = "A1", text = "Skruv", antal = 3.5, pris = 12.25, rabatttyp = TRabattTyp.Procent, rabatt = 10 },
                new TOrderrad { textrad = true, text = "Leverans efter jul" }
            };

            // A null signature is passed, and OrderService ignores it.
            int ordernr = proxy.SkapaOrder(head, rows, "KEY", 0, true, null);

            Assert.Equal(4711, ordernr);
            Assert.Equal("KEY", service.AccessKey);
            Assert.True(service.Deliver);
            Assert.Equal("K100", service.Head.kundnr);
            Assert.Equal("Åsa Öberg", service.Head.levnamn);
            Assert.Equal(new DateTime(2026, 12, 24), service.Head.levdatum);
            Assert.True(service.Head.skatterabatt);
            Assert.Equal("P1", service.Head.projekt);
            Assert.Equal("REF-9", service.Head.erelektronisk_referenskod);
            Assert.True(service.Head.sktrbtpersoner.IsROT);
            Assert.Equal("Gård 1:2", service.Head.sktrbtpersoner.FastighetsBeteckning);
            // Assert.Single fails unless exactly one tax-reduction item arrived, and returns that
            // item for the checks that follow.
            TTaxReductionItem item = Assert.Single(service.Head.sktrbtpersoner.Items);
            Assert.Equal("19800101-0000", item.OrganisationNo);
            Assert.Equal(1250.5m, item.Amount);
            Assert.Equal(2, service.Rows.Length);
            Assert.Equal("A1", service.Rows[0].artnr);
            Assert.Equal(3.5, service.Rows[0].antal);
            Assert.Equal(12.25, service.Rows[0].pris);
            Assert.Equal(TRabattTyp.Procent, service.Rows[0].rabatttyp);
            Assert.Equal(10, service.Rows[0].rabatt);
            Assert.True(service.Rows[1].textrad);
            Assert.Equal("Leverans efter jul", service.Rows[1].text);
        }
    }
}
