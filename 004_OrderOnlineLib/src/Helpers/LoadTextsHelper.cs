/*
 * Reads a delimited text file into a list of SpeedText items, one for each line whose first field
 * is not blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;



using Settings = OrderOnlineLib.Settings;
using LogLog = OrderOnlineLib.Controllers.LogLog;
using System.IO;
using OrderOnlineLib.Models.Registers;
using Microsoft.VisualBasic.FileIO;

namespace OrderOnlineLib.Helpers
{
    class LoadTextsHelper
    {
        public static List<SpeedText> Load(string filename)
        {
            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("Invalid filename");
            }

            List<SpeedText> list = new List<SpeedText>();

            long i = 0;

            // The file is opened read-only with FileShare.Read, so other readers can keep it open,
            // and it is decoded as ISO-8859-1. A tab or a semicolon ends a field, and quotes let a
            // field hold either character, so "a;b";c yields the text a;b.
            using (TextFieldParser parser = new TextFieldParser(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                parser.Delimiters = new string[] {"\t", ";"};
                
                while (! parser.EndOfData )
                {
                    i++;

                    string[] fields = parser.ReadFields();

                    // Only the first field is kept. Empty lines and lines whose first field is
                    // whitespace are skipped.
                    if ((fields == null) || (fields.Count() == 0) || (string.IsNullOrWhiteSpace(fields[0])))
                    {
                        continue;
                    }

                    SpeedText item = new SpeedText(){Text = fields[0]};                    

                    list.Add(item);

                }
            }

            return list;
        }
    }
}
