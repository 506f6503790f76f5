// Stand-in for the FastReport report engine (FastReport.dll), which is not served here.
// Only the members OrderOnlineLib calls. A report is a template file plus the data registered on it;
// Prepare lays that data out as lines of text, exports write those lines to a real file (PDF).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    public class Report : IDisposable
    {
        private readonly List<DataSourceBase> dataSources = new List<DataSourceBase>();

        public string FileName { get; private set; }
        public string ReportName { get; private set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        /// <summary>The lines of the prepared report; null until Prepare.</summary>
        public List<string> PreparedLines { get; private set; }

        public void Clear()
        {
            dataSources.Clear();
            PreparedLines = null;
            FileName = null;
            ReportName = null;
        }

        /// <summary>Loads an .frx template (XML); its ReportInfo.Name, else the file name, becomes the title.</summary>
        public void Load(string fileName)
        {
            // Only the root ReportInfo.Name attribute is read. FastReport builds the whole report,
            // with its pages, bands and data bindings, from the file; this stub ignores all of
            // that.
            XDocument doc = XDocument.Load(fileName);
            FileName = fileName;
            ReportName = (string)doc.Root?.Attribute("ReportInfo.Name");
            if (string.IsNullOrEmpty(ReportName))
                ReportName = Path.GetFileNameWithoutExtension(fileName);
        }

        public void RegisterData(IEnumerable data, string name)
        {
            dataSources.RemoveAll(d => d.Name == name);
            dataSources.Add(new DataSourceBase(name, data));
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return dataSources.FirstOrDefault(d => d.Name == alias);
        }

        /// <summary>Lays out every registered data source: its name, then per row its public properties.</summary>
        public bool Prepare()
        {
            // FastReport fills the template's bands from the registered data. This stub ignores
            // the template, lists each data source's public properties as text lines, and always
            // returns true.
            var lines = new List<string> { ReportName ?? "Report" };
            foreach (DataSourceBase ds in dataSources)
            {
                lines.Add("");
                lines.Add("[" + ds.Name + "]");
                foreach (object row in ds.Rows)
                {
                    if (row == null) continue;
                    foreach (PropertyInfo p in row.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (p.GetIndexParameters().Length > 0) continue;
                        object v;
                        try { v = p.GetValue(row, null); } catch { continue; }
                        if (v == null || v is Image || (v is IEnumerable && !(v is string))) continue;
                        lines.Add(p.Name + ": " + v);
                    }
                    lines.Add("");
                }
            }
            PreparedLines = lines;
            return true;
        }

        public void Export(ExportBase export, string fileName)
        {
            using (FileStream fs = File.Create(fileName))
                Export(export, fs);
        }

        public void Export(ExportBase export, Stream stream)
        {
            if (PreparedLines == null) Prepare();
            export.Export(this, stream);
        }

        /// <summary>Prints the prepared lines on PrintSettings.Printer.</summary>
        public void PrintPrepared()
        {
            if (PreparedLines == null) Prepare();
            // FastReport prints the laid-out pages. Here each prepared text line is drawn in a
            // monospaced font, with no layout from the template.
            using (var doc = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(PrintSettings.Printer))
                    doc.PrinterSettings.PrinterName = PrintSettings.Printer;
                if (!doc.PrinterSettings.IsValid)
                    throw new InvalidPrinterException(doc.PrinterSettings);
                doc.PrinterSettings.Copies = (short)Math.Max(1, PrintSettings.Copies);
                int next = 0;
                using (var font = new Font(FontFamily.GenericMonospace, 10))
                {
                    doc.PrintPage += (s, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        while (next < PreparedLines.Count && y + font.Height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(PreparedLines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.Height;
                        }
                        e.HasMorePages = next < PreparedLines.Count;
                    };
                    doc.Print();
                }
            }
        }

        /// <summary>The designer is a desktop tool the stand-in doesn't have.</summary>
        public void Design()
        {
            throw new NotSupportedException("The FastReport stand-in has no report designer");
        }

        public void Dispose()
        {
            Clear();
        }
    }

    public class PrintSettings
    {
        public int Copies { get; set; } = 1;
        public string Printer { get; set; }
        public bool ShowDialog { get; set; } = true;
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;
    }

    public class EnvironmentSettings : IDisposable
    {
        /// <summary>
        /// Nothing in this stub reads these settings, whereas FastReport uses them to decide
        /// whether to show its progress window.
        /// </summary>
        public ReportSettings ReportSettings { get; } = new ReportSettings();
        public void Dispose() { }
    }
}

namespace FastReport.Data
{
    public class DataSourceBase : IDisposable
    {
        public string Name { get; }
        public IEnumerable Rows { get; private set; }

        public DataSourceBase(string name, IEnumerable rows)
        {
            Name = name;
            Rows = rows;
        }

        public void Dispose()
        {
            Rows = new object[0];
        }
    }
}

namespace FastReport.Utils
{
    /// <summary>Where FastReport keeps its configuration; nothing of it is called.</summary>
    public static class Config
    {
    }
}
