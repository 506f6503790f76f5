/*
 * Holds the settings for splitting a delimited barcode: a map name, the separator, the maximum
 * field count, and which positions hold the article number, barcode, serial, batch and best-before
 * date. A list of them is stored in a file whose fields are split by underscore or tab and whose
 * header line starts with "MapName". ArtNoField and BarcodeField are kept as decimal strings
 * behind enum properties that fall back to None and raise PropertyChanged on set. Load logs any
 * failure and returns whatever it had read so far. Save logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.ComponentModel;
using System.IO;

namespace LogistikLib.Models.Settings
{
    public class BCCodeMapping
    {
        /// <summary>
        /// Logger shared by all instances; Load and Save use it to record failures.
        /// </summary>
        static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Both backing strings are null until set, so a new instance reports None for ArtNoField
        /// and BarcodeField.
        /// </summary>
        private string artnofield;
        private string barcodefield;

        public event PropertyChangedEventHandler PropertyChanged;

        public Defs.DelCodeFields ArtNoField
        {
            get
            {
                int val = 0;
                // A null or non-numeric backing string gives None instead of throwing.
                if (int.TryParse(this.artnofield, out val))
                {
                    return (Defs.DelCodeFields)val;
                }
                else
                {
                    return Defs.DelCodeFields.None;
                }
            }
            set
            {
                // Stores the enum as its integer text and then notifies listeners.
                this.artnofield = ((int)value).ToString();
                FirePropertyChanged("ArtNoField");
            }
        }
        public Defs.DelCodeFields BarcodeField
        {
            get
            {
                int val = 0;
                if (int.TryParse(this.barcodefield, out val))
                {
                    return (Defs.DelCodeFields)val;
                }
                else
                {
                    return Defs.DelCodeFields.None;
                }
            }
            set
            {
                this.barcodefield = ((int)value).ToString();
                FirePropertyChanged("BarcodeField");
            }
        }
        /// <summary>
        /// The remaining settings are free text; Load assigns them as read and nothing here parses
        /// them.
        /// </summary>
        public string BatchnoField { get; set; }
        public string BestBeforeDateField { get; set; }
        public string MapName { get; set; }
        public string MaxFields { get; set; }
        public string Separator { get; set; }
        public string SerialField { get; set; }

        public static List<BCCodeMapping> Load(string filename)
        {
            List<BCCodeMapping> delimitedBarcodeSettings = new List<BCCodeMapping>();

            try
            {
                // Both of these exceptions are caught by the handler at the end, so an empty name
                // or a missing file only logs and returns an empty list.
                if (string.IsNullOrEmpty(filename))
                {
                    throw new ArgumentException("Invalid filename:");
                }

                if (!File.Exists(filename))
                {
                    throw new FileNotFoundException(string.Format("File {0} does not exist", filename));
                }

                long linesTotal = 0;
                using (TextFieldParser parser = new TextFieldParser(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
                {
                    // With quoted fields on, a doubled quote inside quotes is read back as one
                    // quote, the reverse of what QuoteField writes.
                    parser.HasFieldsEnclosedInQuotes = true;
                    // Underscore, not semicolon, separates fields here; Save quotes text fields so
                    // an underscore inside a value does not break the columns on reload.
                    parser.Delimiters = new string[] { "\t", "_" };

                    bool isHeaderRead = false;
                    while (!parser.EndOfData)
                    {
                        linesTotal++;
                        if (!isHeaderRead)
                        {
                            string[] fields = parser.ReadFields();
                            if (fields != null && fields.Count() != 0)
                            {
                                // Every line before the header is skipped; without a "MapName"
                                // line the result is empty.
                                if (fields.First().StartsWith("MapName"))
                                {
                                    isHeaderRead = true;
                                }
                            }
                        }
                        else
                        {
                            string[] fields = parser.ReadFields();

                            if (fields != null && fields.Count() != 0)
                            {
                                if (!string.IsNullOrWhiteSpace(string.Join("", fields)))
                                {
                                    // Each data line needs eight fields, and fields 3 and 4 must
                                    // be integers. A bad line stops the read, but the list keeps
                                    // the entries already added; for example, three good lines
                                    // followed by a short one return three entries.
                                    var obj = new BCCodeMapping()
                                    {
                                        MapName = fields[0],
                                        Separator = fields[1],
                                        MaxFields = fields[2],
                                        ArtNoField = (Defs.DelCodeFields)Convert.ToInt32(fields[3]),
                                        BarcodeField = (Defs.DelCodeFields)Convert.ToInt32(fields[4]),
                                        SerialField = fields[5],
                                        BatchnoField = fields[6],
                                        BestBeforeDateField = fields[7]
                                    };

                                    delimitedBarcodeSettings.Add(obj);

                                }
                            }
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                // The error is only logged, so callers receive an empty or partial list and cannot
                // tell it apart from a short file.
                logger.Error("Failed to load BCCCodeMapping file ", exp);
            }
            return delimitedBarcodeSettings;
        }

        public static void Save(string filename, List<BCCodeMapping> delimitedBarcodeSettings)
        {
            try
            {
                // Same underscore that Load uses as a delimiter.
                string seperator = "_";
                BCCodeMapping bcCodeMapping = new BCCodeMapping();
                StringBuilder sb = new StringBuilder();
                // Header names in the column order that Load assigns; Load only checks that the
                // first name starts with "MapName".
                sb.Append("MapName");
                sb.Append(seperator);
                sb.Append("Separator");
                sb.Append(seperator);
                sb.Append("MaxFields");
                sb.Append(seperator);
                sb.Append("ArtNoField");
                sb.Append(seperator);
                sb.Append("BarcodeField");
                sb.Append(seperator);
                sb.Append("SerialField");
                sb.Append(seperator);
                sb.Append("BatchnoField");
                sb.Append(seperator);
                sb.Append("BestBeforeDateField");
                sb.AppendLine();
                foreach (BCCodeMapping item in delimitedBarcodeSettings)
                {
                    // Text columns are quoted so that an underscore, tab or quote inside a value
                    // survives a reload; a null value is saved as "" and reloads as an empty
                    // string, not null.
                    sb.Append(QuoteField(item.MapName));
                    sb.Append(seperator);
                    sb.Append(QuoteField(item.Separator));
                    sb.Append(seperator);
                    sb.Append(QuoteField(item.MaxFields));
                    sb.Append(seperator);
                    // The enum columns are written as bare integers, which contain no delimiter
                    // and need no quotes.
                    sb.Append(((int)item.ArtNoField).ToString());
                    sb.Append(seperator);
                    sb.Append(((int)item.BarcodeField).ToString());
                    sb.Append(seperator);
                    sb.Append(QuoteField(item.SerialField));
                    sb.Append(seperator);
                    sb.Append(QuoteField(item.BatchnoField));
                    sb.Append(seperator);
                    sb.Append(QuoteField(item.BestBeforeDateField));
                    sb.AppendLine();
                }

                // Replaces the whole file in ISO-8859-1, the encoding Load reads.
                File.WriteAllText(filename, sb.ToString(), Encoding.GetEncoding("iso-8859-1"));
            }
            catch (Exception exp)
            {
                // Unlike Load, a failed write is logged and then passed on to the caller.
                logger.Error("Failed to write file", exp);
                throw;
            }
        }

        /// <summary>
        /// Wraps the value in quotes and doubles any inner quote: ab"c becomes "ab""c", and null
        /// becomes "".
        /// </summary>
        private static string QuoteField(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        public void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
