/*
 * Reads a delimited user file into a list of User objects and writes the shared user list back out
 * in the same layout. Load returns a new list and leaves storing it to the caller. Save does not
 * take a list: it serializes Settings.Instance.Users. Both use ISO-8859-1 and the same column
 * order, so a saved file loads back into the same users.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.Reflection;
using log4net;

namespace AuthServiceImpl.Helpers
{
    class LoadUsersHelper
    {
        static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fields 0–5 are required, and fields 6–9 are optional. A row with fewer than six fields,
        /// or a first field that is not an integer, throws inside the try. That row is skipped, for
        /// example "3;anna;pw;a@x;R1;S1" gives Id 3, CustomerFilter null, Level User.
        /// </summary>
        public static List<User> Load(string filename)
        {
            var l = new List<User>();
            // This check runs before the file is opened, so an empty name never reaches
            // FileStream.
            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("Invalid filename");
            }

            Int64 i = 0;            
            using (var parser = new TextFieldParser(
                    new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding("iso-8859-1")))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                // Tab and semicolon both split fields, so semicolon files from Save and
                // tab-separated files both parse. Quoted fields may hold either delimiter.
                parser.Delimiters = new[] { "\t", ";" };

                while (!parser.EndOfData)
                {
                    i++;
                    var fields = parser.ReadFields();
                    // Rows with an empty first column are skipped silently, without a warning.
                    if (fields == null || fields.Count() == 0 || String.IsNullOrWhiteSpace(fields[0]))
                    {
                        continue;
                    }
                    try
                    {
                        var user = new User()
                        {
                            Id = Int32.Parse(fields[0]),
                            Username = fields[1],
                            Password = fields[2],
                            Email = fields[3],
                            OurRef = fields[4],
                            SalesMan = fields[5]
                        };
                        // When a row ends after column 5, the remaining properties keep the
                        // defaults set by the User constructor.
                        if (fields.Count() > 6)
                        {
                            user.CustomerFilter = fields[6];
                        }
                        if (fields.Count() > 7)
                        {
                            user.OrderFilter = fields[7];
                        }
                        if (fields.Count() > 8)
                        {
                            // A blank cell gives 0 (User) and "5" gives Administrator. The cast
                            // does not check that the number is a defined UserLevel, so "3" is
                            // kept as an unnamed value. Non-numeric text makes Convert throw,
                            // which drops the row.
                            user.Level = (UserLevel)(String.IsNullOrWhiteSpace(fields[8]) ? 0 : Convert.ToInt32(fields[8]));
                        }
                        if (fields.Count() > 9)
                        {
                            user.FilterShowEmptyPosts = (ShowEmptyPostsModes)(String.IsNullOrWhiteSpace(fields[9]) ? 0 : Convert.ToInt32(fields[9]));
                        }
                        l.Add(user);
                    }
                    catch (Exception ex)
                    {
                        // A failure drops only the current row, and parsing continues with the
                        // next record.
                        logger.Warn("Error when loading users ", ex);
                    }
                }
                return l;
            }
        }

        /// <summary>
        /// Writes one line per user with ten semicolon-separated fields and enums as their numbers,
        /// e.g. "5;bo;pw;b@x;R;S;;;5;0".
        /// </summary>
        internal static void Save(string filename)
        {
            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("Invalid filename");
            }
            try
            {
                // If the list is null or empty, nothing is written and any existing file stays as
                // it was.
                if (Settings.Instance.Users != null && Settings.Instance.Users.Count > 0)
                {

                    var ts = new StringBuilder();

                    foreach (var user in Settings.Instance.Users)
                    {
                        ts.Append(user.Id);
                        ts.Append(";");
                        ts.Append(user.Username);
                        ts.Append(";");
                        ts.Append(user.Password);
                        ts.Append(";");
                        ts.Append(user.Email);
                        ts.Append(";");
                        ts.Append(user.OurRef);
                        ts.Append(";");
                        ts.Append(user.SalesMan);
                        ts.Append(";");
                        // A null filter appends nothing and becomes an empty field.
                        ts.Append(user.CustomerFilter);
                        ts.Append(";");
                        ts.Append(user.OrderFilter);
                        ts.Append(";");
                        ts.Append((Int32)user.Level);
                        ts.Append(";");
                        ts.Append((Int32)user.FilterShowEmptyPosts);
                        ts.AppendLine();
                    }

                    File.WriteAllText(filename, ts.ToString(), Encoding.GetEncoding("iso-8859-1"));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller cannot tell that the save
                // failed.
                logger.Error("Failed to write user file: " + ex.Message, ex);
            }
        }
    }
}
