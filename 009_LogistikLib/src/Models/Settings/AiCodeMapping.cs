/*
 * Pairs a text value with an AICodesFieldValue and stores the list in a semicolon-delimited file
 * whose header is "value;field". Field is kept internally as a decimal string: the getter parses
 * it back, and the setter stores it and raises PropertyChanged. Load skips every line until it
 * finds the header, then turns each non-blank line into an entry. Save writes the header in lower
 * case so Load can find it again.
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
    public class AiCodeMapping
    {
        /// <summary>
        /// Null until Field is set, so a new instance reports AICodesFieldValue.None.
        /// </summary>
        private string field;
        public string Value { get; set; }
        public Defs.AICodesFieldValue Field
        {
            get
            {
                int @field = 0;
                // TryParse returns false for a null or non-numeric string, which yields None
                // instead of an exception.
                if (int.TryParse(this.field, out @field))
                {
                    return (Defs.AICodesFieldValue)@field;
                }
                else
                {
                    return Defs.AICodesFieldValue.None;
                }
            }
            set
            {
                // The event is raised only after the new value is stored, so handlers that read
                // Field see the new value.
                this.field = ((int)value).ToString();
                FirePropertyChanged("Field");
            }
        }

        public static List<AiCodeMapping> Load(string filename)
        {
            List<AiCodeMapping> aiCodesSettings = new List<AiCodeMapping>();

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("Invalid filename for aimapping");
            }

            int linenumber = 0;
            using (TextFieldParser parser = new TextFieldParser(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                parser.Delimiters = new string[] { "\t", ";" };

                bool isHeaderRead = false;
                while (!parser.EndOfData)
                {
                    linenumber++;
                    // Lines before the header are discarded. If no line's first field starts with
                    // "value" (a case-sensitive check), the result is an empty list.
                    if (!isHeaderRead)
                    {
                        string[] fields = parser.ReadFields();
                        if (fields != null && fields.Count() != 0)
                        {
                            if (fields.First().StartsWith("value"))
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
                                // Each data line needs at least two fields, and the second must be
                                // an integer. Otherwise the exception leaves Load, because nothing
                                // here catches it.
                                var obj = new AiCodeMapping()
                                {
                                    Value = fields[0],
                                    Field = (Defs.AICodesFieldValue)Convert.ToInt32(fields[1])
                                };

                                aiCodesSettings.Add(obj);
                            }
                        }
                    }
                }
            }
            return aiCodesSettings;
        }

        public static void Save(string filename, List<AiCodeMapping> aiCodesSettings)
        {
            string seperator = ";";
            AiCodeMapping cm = new AiCodeMapping();
            StringBuilder sb = new StringBuilder();
            // Lowercasing yields "value", the prefix Load looks for; "Value" would not match.
            sb.Append("Value".ToLower());
            sb.Append(seperator);
            sb.Append("Field".ToLower());
            sb.AppendLine();
            foreach (var item in aiCodesSettings)
            {
                sb.Append(item.Value);
                sb.Append(seperator);
                // The enum is written as its integer, which is the form Load parses with
                // Convert.ToInt32.
                sb.Append(((int)item.Field).ToString());
                sb.AppendLine();
            }

            // Replaces any existing file, in the same ISO-8859-1 encoding that Load reads.
            File.WriteAllText(filename, sb.ToString(), Encoding.GetEncoding("iso-8859-1"));
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private void FirePropertyChanged(string p)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }
    }
}
