/*
 * Holds SQL Server connection settings and builds a connection string from them. It can test a
 * connection, list the server's databases, and save or load itself as XML. Query, Servername,
 * Database, ConnectionTimeout and UseTrustedConnection raise PropertyChanged when set, while
 * Username and Password do not. SaveSettings and LoadFromFile both use a one-item
 * List<SqlSettings>, so files written by one are read by the other. Test and the private Connect
 * and Disconnect share the thesqlconnection field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace BELNOLIO.Adk {
    public class SqlSettings {

        /// <summary>
        /// Chooses the extension picked by GetExtensionForExportFormat. The exportformat field
        /// defaults to XML, the first member.
        /// </summary>
        public enum ExportFormats { XML, CSV };
        public static readonly string DefaultTableName = "Row";
        private static readonly string VarProfile = "$profile";
        private static readonly string VarDate = "$date";

        public event PropertyChangedEventHandler PropertyChanged;

        private List<string> queries;
        string username = String.Empty;
        string passwordencrypted = string.Empty;
        string passwordplain = String.Empty;
        string hostname = String.Empty;
        string servername = String.Empty;
        string database = String.Empty;
        int connectionTimeout = 30;
        bool useTrustedConnection = false;

        public SqlSettings() {
            queries = new List<string>();
        }

        private string[] filenamevariables = { VarProfile, VarDate };
        /// <summary>
        /// Opened by Connect and closed by Disconnect. Each Connect replaces it with a new
        /// connection.
        /// </summary>
        SqlConnection thesqlconnection;
        ExportFormats exportformat;


        string query = String.Empty;
        public string Query {
            get { return query; }
            set {
                query = value;
                FirePropertyChanged("Query");
            }
        }

        public string Servername {
            get { return servername; }
            set {
                servername = value;
                FirePropertyChanged("Servername");
            }
        }

        public string Database {
            get { return database; }
            set {
                database = value;
                FirePropertyChanged("Database");
            }
        }

        public string Username {
            get { return username; }
            set {
                username = value;
            }
        }

        /// <summary>
        /// Separate from passwordplain; CreateConnectionString uses this value.
        /// </summary>
        public string Password { get; set; }

        public int ConnectionTimeout {
            get { return connectionTimeout; }
            set {
                connectionTimeout = value;
                FirePropertyChanged("ConnectionTimeout");
            }
        }

        public bool UseTrustedConnection {
            get { return useTrustedConnection; }
            set {
                useTrustedConnection = value;
                FirePropertyChanged("UseTrustedConnection");
            }
        }

        /// <summary>
        /// Wraps this instance in a list so the file matches what LoadFromFile deserialises. The
        /// StreamWriter overwrites any existing file.
        /// </summary>
        public void SaveSettings(string filename) {
            List<SqlSettings> settings = new List<SqlSettings>();
            settings.Add(this);

            XmlSerializer ser = new XmlSerializer(typeof(List<SqlSettings>));
            using (TextWriter wr = new StreamWriter(filename)) {
                ser.Serialize(wr, settings);
                wr.Close();
            }
        }

        /// <summary>
        /// Returns the first stored settings object, typed as Object for the caller to cast, or
        /// null for an empty list. The instance it is called on is not changed.
        /// </summary>
        public Object LoadFromFile(string filename) {
            XmlSerializer ser = new XmlSerializer(typeof(List<SqlSettings>));
            using (TextReader rd = new StreamReader(filename)) {
                List<SqlSettings> settings = (List<SqlSettings>)ser.Deserialize(rd);
                if (settings != null && settings.Count > 0) {
                    return settings[0];
                }
            }
            return null;
        }


        /// <summary>
        /// Returns true only after a successful open. Any failure propagates as an exception after
        /// the finally block closes the connection, so the method never returns false.
        /// </summary>
        public bool Test() {
            try {
                Connect();
            }
            finally {

                Disconnect();
            }
            return true;
        }

        public string[] GetDataBases() {
            // Uses its own connection, which the using block closes, independent of
            // thesqlconnection.
            using (var conn = new SqlConnection(this.CreateConnectionString())) {
                conn.Open();
                var bases = conn.GetSchema("Databases");
                // An empty schema result returns null rather than an empty array.
                if (bases.Rows.Count == 0) {
                    return null;
                }
                List<string> ret = new List<string>();
                for (int i = 0; i < bases.Rows.Count; i++) {
                    var x = bases.Rows[i]["database_name"].ToString();
                    if (x != null) {
                        ret.Add(x);
                    }
                }

                return ret.ToArray();

            }
        }

        /// <summary>
        /// Example: servername "srv", database "db", trusted connection on and timeout 30 give
        /// "server=srv;database=db;Trusted_Connection=SSPI;connection timeout=30". With the trusted
        /// connection off, ";user id=...;password=..." follows the server, using the Password
        /// property, and Trusted_Connection becomes "No".
        /// </summary>
        public string CreateConnectionString() {
            StringBuilder ret = new StringBuilder();

            ret.Append(String.Format("server={0:s}", servername));

            if (!useTrustedConnection) {
                ret.Append(String.Format(";user id={0:s}", username));
                ret.Append(String.Format(";password={0:s}", Password));
            }
            ret.Append(String.Format(";database={0:s}", database));
            ret.Append(String.Format(";Trusted_Connection={0:s}", (useTrustedConnection) ? "SSPI" : "No"));
            ret.Append(String.Format(";connection timeout={0:d}", connectionTimeout));
            return ret.ToString();
        }

        protected void FirePropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void SaveDataTableAsCSV(DataTable table, string filename) {
        }

        private void SaveDataTableAsXML(DataTable table, string filename) {
            table.WriteXml(filename);
        }

        /// <summary>
        /// The incoming ext is overwritten. The result depends only on exportformat, and a value
        /// outside the two members throws.
        /// </summary>
        private string GetExtensionForExportFormat(string ext) {
            switch (exportformat) {
                case ExportFormats.XML:
                ext = "xml";
                break;
                case ExportFormats.CSV:
                ext = "csv";
                break;
                default:
                throw new Exception("Invalid export format:" + exportformat.ToString());
            }
            return ext;
        }

        private void Connect() {
            string conString = CreateConnectionString();
            thesqlconnection = new SqlConnection(conString);
            thesqlconnection.Open();
        }

        /// <summary>
        /// Closes the connection but keeps the reference until the next Connect replaces it.
        /// </summary>
        private void Disconnect() {
            if (thesqlconnection != null) {
                thesqlconnection.Close();
            }
        }
    }
}
