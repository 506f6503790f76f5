/*
 * Mails an order acknowledgement as a PDF through JobController to an SMTP sink on the loopback
 * address. The static constructor adds a customer, payment terms and an article to the shared
 * Company database once. The fact then creates an order, writes a minimal report template and sets
 * the static mail, export and document settings to point at the sink. It runs the job, waits for
 * the sink thread to finish, and checks the recipient, the filled-in subject, the PDF attachment
 * and the PDF bytes returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using OO4Service;
using OrderOnlineLib.Controllers;
using OrderOnlineLib.DataTypes.Settings;
using OrderOnlineLib.DataTypes.Settings.DocumentSettings;
using Xunit;

namespace OrderOnlineLib.Tests
{
    public class DocumentJobTests
    {
        /// <summary>A one-message SMTP sink on 127.0.0.1; Message holds what DATA carried.</summary>
        sealed class SmtpSink
        {
            /// <summary>
            /// Port 0 lets the operating system pick a free port, which Port reads back after
            /// Start.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            readonly Thread thread;
            public string Message;
            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            public SmtpSink()
            {
                listener.Start();
                // The thread serves exactly one client and then stops the listener. It answers 250
                // to every command except DATA and QUIT, which is enough for a client to hand over
                // a single message.
                thread = new Thread(() =>
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    using (var reader = new StreamReader(stream, Encoding.ASCII))
                    using (var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        writer.WriteLine("220 sink");
                        for (string line; (line = reader.ReadLine()) != null;)
                        {
                            string cmd = line.ToUpperInvariant();
                            if (cmd.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 go");
                                var data = new StringBuilder();
                                // Message lines are collected until a line holding only a dot,
                                // which ends the DATA part in SMTP.
                                for (string l; (l = reader.ReadLine()) != null && l != ".";) data.AppendLine(l);
                                Message = data.ToString();
                                writer.WriteLine("250 ok");
                            }
                            else if (cmd.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("250 ok");
                        }
                    }
                    listener.Stop();
                });
                thread.Start();
            }

            /// <summary>
            /// The join gives up after ten seconds. If no mail arrives, Message stays null and the
            /// asserts fail instead of the test hanging.
            /// </summary>
            public void Wait() => thread.Join(10000);
        }

        /// <summary>
        /// A static constructor runs once per test run, so these inserts happen only once into the
        /// shared database.
        /// </summary>
        static DocumentJobTests()
        {
            Company.Execute("insert into kund (kundnr, namn, betvillk) values (?, ?, ?)", "3001", "Dahlberg Bygg AB", "30");
            Company.Execute("insert into betvillk (code, text) values (?, ?)", "30", "30 dagar netto");
            Company.Execute("insert into art (artnr, benaemn, enhkod) values (?, ?, ?)", "LIM-1", "Trälim 1 l", "st");
        }

        [Fact]
        public void OrderAcknowledgementIsMailedAsPdf()
        {
            var created = new OrderOnlineService().CreateOrder(new CreateOrderRequest
            {
                CustomerNr = "3001",
                PaymentTerms = "30",
                DeliveryDate = new DateTime(2026, 12, 24),
                Rows = new[] { new CreateOrderRequestRows { ArticleNr = "LIM-1", QtyOrdered = 2, Price = new CreateOrderRequestRowsPrice { Price = 3m } } }
            });
            Assert.Equal(0, created.State);
            // Administration writes the customer's name on the order; the ADK stand-in doesn't.
            Company.Execute("update oof set namn = ? where doknr = ?", "Dahlberg Bygg AB", (double)created.Nr);

            var sink = new SmtpSink();
            // The template folder is created first so that the template file can be written.
            Directory.CreateDirectory(Path.Combine(Company.Folder, Defs.TemplateFolder));
            var orderAck = new OrderAckSetting();
            File.WriteAllText(orderAck.ReportTemplate, "<Report ReportInfo.Name=\"Ordererkännande\"/>");
            TypeRepository.TypeRepos = new Dictionary<string, Type>();
            Settings.DefaultMailSettings = new MailSettings { FromEmail = "order@example.com" };
            // The test expects $ordernr to become the order number and $kundnamn the customer name
            // written onto the order above.
            Settings.DefaultMailSettings.MailMessageSettings.Subject = "Order $ordernr, $kundnamn";
            Settings.DefaultMailSettings.SmtpSettings.SMTPRelayAddress = "127.0.0.1";
            // The SMTP relay is pointed at the sink's port, which the operating system chose.
            Settings.DefaultMailSettings.SmtpSettings.SMTPPort = sink.Port;
            Settings.DefaultExportSettings = new ExportSettings { PdfPath = Path.Combine(Company.Folder, Defs.PDFFolder) };
            Settings.DocumentSettings = new List<DocumentSetting> { orderAck };

            var job = new WCFJobOrderAck { DocNr = created.Nr, MailProperties = new WCFJobMailProperties { ToEmails = new[] { "kund@example.com" } } };
            // RequestPDF is set so the response carries the PDF bytes checked at the end.
            var res = new JobController().MailOrderAcknowledgement(new WCFJobRequest { Job = job, RequestPDF = true });
            // Message is set on the sink's thread, so the test waits for that thread before
            // reading it.
            sink.Wait();

            Assert.True(res.MailSent);
            Assert.Contains("To: kund@example.com", sink.Message);
            // The multiline regex picks out the whole Subject header line, and TrimEnd strips the
            // carriage return left at its end.
            Assert.Equal("Subject: Order " + created.Nr + ", Dahlberg Bygg AB", System.Text.RegularExpressions.Regex.Match(sink.Message, "^Subject: .*$", System.Text.RegularExpressions.RegexOptions.Multiline).Value.TrimEnd());
            Assert.Contains("application/pdf", sink.Message);
            // ISO-8859-1 maps each byte to one character, so the binary PDF can be searched as a
            // string for its %PDF header and the customer name.
            string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(res.PDF);
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Dahlberg", pdf);
        }
    }
}
