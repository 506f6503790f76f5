/*
 * Holds one grid column definition with row sorting and loads a list of them from a delimited text
 * file. It works like GridModelRows.LoadFile but needs seven fields per line, adding RowSort and
 * IsDescending. Blank numeric fields are read as 0 instead of failing. Lines are taken in file
 * order with no header skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.IO;

namespace LogistikLib.Models
{
    public class GridModelRowsDefs
    {
        public string Fieldname { get; set; }
        public string GridName { get; set; }
        /// <summary>
        /// Kept as an int and read with Convert.ToInt32, so the file holds a number here, not
        /// true/false.
        /// </summary>
        public int IsDescending { get; set; }
        public int RowSort { get; set; }
        public int Sortorder { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }

        public static List<GridModelRowsDefs> LoadFile(string filename)
        {
            List<GridModelRowsDefs> grids = new List<GridModelRowsDefs>();

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("Invalid filename");
            }

            long linesTotal = 0;

            // The file is read as ISO-8859-1 with tab or semicolon delimiters, and quoted fields
            // are allowed.
            using (TextFieldParser parser = new TextFieldParser(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                parser.Delimiters = new string[] { "\t", ";" };
                while (!parser.EndOfData)
                {
                    linesTotal++;
                    string[] fields = parser.ReadFields();
                    // A line with fewer than seven fields throws. Visible has no blank default, so
                    // an empty fifth column throws FormatException. For
                    // "Orders;doknr;;80;true;1;1" the result is Sortorder 0, Width 80, Visible
                    // true, RowSort 1 and IsDescending 1.
                    if (fields != null && fields.Length != 0 && !string.IsNullOrWhiteSpace(string.Join("", fields)))
                    {
                        var obj = new GridModelRowsDefs()
                        {
                            GridName = fields[0],
                            Fieldname = fields[1],
                            Sortorder = Convert.ToInt32(string.IsNullOrWhiteSpace(fields[2]) == true ? "0": fields[2]),
                            Width = Convert.ToInt32(string.IsNullOrWhiteSpace(fields[3]) == true ? "0" : fields[3]),
                            Visible = Convert.ToBoolean( fields[4]),
                            RowSort = Convert.ToInt32(string.IsNullOrWhiteSpace(fields[5]) == true ? "0" : fields[5]),
                            IsDescending = Convert.ToInt32 (string.IsNullOrWhiteSpace(fields[6]) == true ? "0" : fields[6])
                        };

                        grids.Add(obj);

                    }
                }
                return grids;
            }
        }
    }
}
