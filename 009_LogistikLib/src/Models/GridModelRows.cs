/*
 * Holds one grid column layout (grid name, field name, sort order, width, visibility) and loads a
 * list of them from a delimited text file. Each non-blank line becomes one object in file order.
 * No header line is skipped, so every line must already hold data. Defs starts empty and LoadFile
 * does not fill it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.IO;

namespace LogistikLib.Models
{
    public class GridModelRows
    {
        public GridModelRows()
        {
            Defs = new List<GridModelRowsDefs>();
            GridName = string.Empty;
            Sortorder = 0;
            Fieldname = string.Empty;
            Width = 0;
            Visible = false;
        }
        public List<GridModelRowsDefs> Defs { get; set; }

        public string Fieldname { get; set; }
        public string GridName { get; set; }
        public int Sortorder { get; set; }

        public int Width { get; set; }
        public bool Visible { get; set; }

        public static List<GridModelRows> LoadFile(string filename)
        {
            List<GridModelRows> grids = new List<GridModelRows>();

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("Invalid filename");
            }

            long linesTotal = 0;

            // The file is opened read-only with shared read access and read as ISO-8859-1; tab and
            // semicolon both split fields, and quoted fields may contain either.
            using (TextFieldParser parser = new TextFieldParser(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                parser.Delimiters = new string[] { "\t", ";" };
                while (!parser.EndOfData)
                {
                    linesTotal++;
                    string[] fields = parser.ReadFields();
                    // Blank lines are skipped. A line with fewer than five fields throws
                    // IndexOutOfRangeException, an empty or non-numeric number throws
                    // FormatException, and Visible must be "true" or "false" in any case, so a
                    // header line would fail here.
                    if (fields != null && fields.Length != 0 && !string.IsNullOrWhiteSpace(string.Join("", fields)))
                    {
                        var obj = new GridModelRows()
                        {
                            GridName = fields[0],
                            Fieldname = fields[1],
                            Sortorder =Convert.ToInt32( fields[2]),
                            Width = Convert.ToInt32(fields[3]),
                            Visible = Convert.ToBoolean( fields[4])
                        };

                        grids.Add(obj);

                    }
                }
                return grids;
            }
        }
    }
}
