/*
 * Holds one unit rename, FromUnit to ToUnit; these are the members that UnitHelper.ConvertUnit
 * compares and returns. A list of renames is stored in a semicolon- or tab-delimited file whose
 * header line starts with "FromUnit". Load skips everything up to the header and reads one entry
 * per non-blank line after it. Save writes the same header followed by one line per entry, so its
 * output can be loaded again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.IO;

namespace LogistikLib.Models.Settings
{
    public class UnitConversionMapping
    {
        public string FromUnit { get; set; }
        public string ToUnit { get; set; }

        public static List<UnitConversionMapping> Load(string filename)
        {
            List<UnitConversionMapping> unitConversion = new List<UnitConversionMapping>();
            // A null or empty name throws, while a name for a file that does not exist returns an
            // empty list.
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("No filename given.");
            }
            bool isHeaderRead = false;

            long linesTotal = 0;
            if (!File.Exists(filename))
            {
                return unitConversion;
            }
            using (TextFieldParser parser = new TextFieldParser(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                parser.Delimiters = new string[] { "\t", ";" };
                while (!parser.EndOfData)
                {
                    linesTotal++;
                    // Until the header is seen, lines are read and discarded; a file with no
                    // header line gives an empty list.
                    if (!isHeaderRead)
                    {
                        string[] fields = parser.ReadFields();
                        if (fields != null && fields.Count() != 0)
                        {
                            // The check is case-sensitive, so a header written as "fromunit" would
                            // not be found.
                            if (fields.First().StartsWith("FromUnit"))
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
                                // A line with a single field gets an empty ToUnit, for example
                                // "KG" gives FromUnit "KG" and ToUnit "". Fields beyond the second
                                // are ignored.
                                var obj = new UnitConversionMapping()
                                {
                                    FromUnit = fields[0],
                                    ToUnit = fields.Length > 1 ? fields[1] : string.Empty
                                };

                                unitConversion.Add(obj);

                            }
                        }
                    }

                }
                return unitConversion;
            }
        }

        public static void Save(string filename, List<UnitConversionMapping> unitConversion)
        {
            // A null list writes nothing and leaves any existing file as it was.
            if (unitConversion == null)
            {
                return;
            }

            string seperator = ";";
            UnitConversionMapping sc = new UnitConversionMapping();
            StringBuilder sb = new StringBuilder();
            // Same header text that Load searches for.
            sb.Append("FromUnit");
            sb.Append(seperator);
            sb.Append("ToUnit");
            sb.AppendLine();
            foreach (UnitConversionMapping item in unitConversion)
            {
                // Values are written as they are; a null unit appends nothing and reloads as an
                // empty string.
                sb.Append(item.FromUnit);
                sb.Append(seperator);
                sb.Append(item.ToUnit);
                sb.AppendLine();
            }

            // Overwrites the file in ISO-8859-1, the encoding Load reads.
            File.WriteAllText(filename, sb.ToString(), Encoding.GetEncoding("iso-8859-1"));

        }
    }
}
