// Stand-in for the FastReport exports (FastReport.dll), which are not served here.
// PDFExport writes a real PDF of the prepared report's lines; EmailExport sends that file with System.Net.Mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace FastReport.Export
{
    public abstract class ExportBase : IDisposable
    {
        public abstract void Export(Report report, Stream stream);
        public virtual void Dispose() { }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : FastReport.Export.ExportBase
    {
        private const int LinesPerPage = 60;

        /// <summary>
        /// Real FastReport embeds the report's fonts when this is set. This stub never reads it,
        /// and every page uses the standard Helvetica font without embedding it.
        /// </summary>
        public bool EmbeddingFonts { get; set; }

        /// <summary>A plain PDF 1.4: Helvetica, one text line per prepared line, 60 lines a page.</summary>
        public override void Export(Report report, Stream stream)
        {
            // FastReport renders the prepared pages with their layout and graphics. This stub
            // writes only the text lines that Report.Prepare produced.
            var lines = report.PreparedLines ?? new List<string>();
            var pages = new List<List<string>>();
            for (int i = 0; i < lines.Count || pages.Count == 0; i += LinesPerPage)
                pages.Add(lines.GetRange(i, Math.Min(LinesPerPage, Math.Max(0, lines.Count - i))));

            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = new StringBuilder();
            for (int p = 0; p < pages.Count; p++) kids.Append(4 + 2 * p).Append(" 0 R ");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pages.Count; p++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                var content = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                foreach (string line in pages[p])
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Length " + latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            var offsets = new List<long>();
            long pos = 0;
            Action<string> write = s => { byte[] b = latin1.GetBytes(s); stream.Write(b, 0, b.Length); pos += b.Length; };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pos);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = pos;
            var sb = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            write(sb.ToString());
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
        }
    }
}

namespace FastReport.Export.Email
{
    public class EmailSettings
    {
        public string Address { get; set; }
        public string Name { get; set; }
        public string Host { get; set; }
        public int Port { get; set; } = 25;
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool EnableSSL { get; set; }
    }

    public class EmailExport
    {
        public EmailSettings Account { get; } = new EmailSettings();
        public string Address { get; set; }
        public string[] CC { get; set; }
        public string Subject { get; set; }
        public string MessageBody { get; set; }
        public FastReport.Export.ExportBase Export { get; set; }

        /// <summary>Exports the report with Export and mails it as an attachment to Address (and CC) through Account.</summary>
        public void SendEmail(Report report)
        {
            var ms = new MemoryStream();
            report.Export(Export, ms);
            ms.Position = 0;
            using (var msg = new MailMessage())
            using (var smtp = new SmtpClient(Account.Host, Account.Port))
            {
                msg.From = new MailAddress(Account.Address, Account.Name);
                msg.To.Add(Address);
                if (CC != null)
                    foreach (string cc in CC) msg.CC.Add(cc);
                msg.Subject = Subject;
                msg.Body = MessageBody;
                msg.IsBodyHtml = MessageBody != null && MessageBody.TrimStart().StartsWith("<");
                bool pdf = Export is FastReport.Export.Pdf.PDFExport;
                msg.Attachments.Add(new Attachment(ms, (report.ReportName ?? "Report") + (pdf ? ".pdf" : ".txt"), pdf ? "application/pdf" : "text/plain"));
                smtp.EnableSsl = Account.EnableSSL;
                if (!string.IsNullOrEmpty(Account.UserName))
                    smtp.Credentials = new NetworkCredential(Account.UserName, Account.Password);
                smtp.Send(msg);
            }
        }
    }
}
