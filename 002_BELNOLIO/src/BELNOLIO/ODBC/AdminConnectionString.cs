using BELNOLIO.Adk;
using BeltaVex.Adk;
using BELNOLIO.Helpers;
using System;
using System.Linq;

namespace BELNOLIO.ODBC
{
    public class AdminConnectionString
    {
        /// <summary>
        /// The company database: one SQLite file in the company folder, made from sql/company.sql
        /// and reached through unixODBC's SQLite3 driver (OLE DB is not implemented in Mono). The
        /// driver loads the SQL Server functions the SQL uses (upper, str) from libsqlserverfunc.so
        /// in the application's folder.
        /// </summary>
        public const string COMPANY_DB_FILE = "company.db";
        private const string SQLITE = "Driver=SQLite3;Database={0};LoadExt={1};";
        private static readonly string SQL_FUNCTIONS = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libsqlserverfunc.so");
        private const string MSSQL_CREDENTIALS = "Driver={{SQL Server}};Server={0};Database={1};Uid={2};Pwd={3};";
        private const string MSSQL_WIN_AUTH = "Driver={{SQL Server}};Server={0};Database={1};Trusted_Connection=yes;";

        /// <summary>
        /// Makes the company database of companyFolder (its Ftg.ini already there) by running the
        /// scripts in order: sql/company.sql, then data. A statement ends with ';' at the end of a
        /// line; lines starting with "--" are comments.
        /// </summary>
        public static void CreateDatabase(string companyFolder, params string[] scripts)
        {
            using (var con = new System.Data.Odbc.OdbcConnection(FromPath(companyFolder)))
            {
                con.Open();
                foreach (string script in scripts)
                    foreach (string statement in System.IO.File.ReadAllText(script).Split(new[] { ";\n", ";\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string sql = string.Join("\n", statement.Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
                        if (sql.Trim().Length > 0)
                            using (var cmd = new System.Data.Odbc.OdbcCommand(sql, con))
                                cmd.ExecuteNonQuery();
                    }
            }
        }

        /// <summary>
        /// Returns an ODBC connection string for the company's own data, or an empty string when
        /// the settings file is missing or reading it throws. The data is the company database
        /// file in companyFolder, whatever DBInstance names.
        /// </summary>
        public static string FromPath(string companyFolder, bool forceodbc = false)
        {
            var connectionString = "";
            var ftgFile = FtgIni.GetFtgIniFile(companyFolder);
            if (!System.IO.File.Exists(ftgFile))
            {
                return string.Empty;
            }
            var ftgIni = new IniParser(ftgFile);
            if (ftgIni == null)
            {
                return string.Empty;
            }
            var dbinstance = "";
            var dbname = "";
            string user = "";
            string pass = "";

            try
            {
                dbinstance = (ftgIni.GetSetting("DataSource", "DBInstance") ?? string.Empty).Trim();
                dbname = (ftgIni.GetSetting("DataSource", "DBName") ?? string.Empty).Trim();
                // User and Password are read in their own try so a failure there leaves both
                // empty, which falls back to integrated security rather than dropping the whole
                // result.
                try
                {
                    user = (ftgIni.GetSetting("DataSource", "User") ?? string.Empty).Trim();
                    pass = (ftgIni.GetSetting("DataSource", "Password") ?? string.Empty).Trim();
                }
                catch { }

                connectionString = GetVFPConnectionString(companyFolder);
            }
            catch
            { }

            return connectionString;
        }

        /// <summary>
        /// Same rules as FromPath, but targets the shared data: the database file in commonFiles.
        /// </summary>
        public static string FromCommonFilesPath(string commonFiles, string companyFolder, bool forceodbc = false)
        {
            var connectionString = "";
            var ftgFile = FtgIni.GetFtgIniFile(companyFolder);
            if (!System.IO.File.Exists(ftgFile))
            {
                return string.Empty;
            }
            var ftgIni = new IniParser(ftgFile);
            if (ftgIni == null)
            {
                return string.Empty;
            }
            var dbinstance = "";
            var dbname = "SPCSADM_COMMON";
            string user = "";
            string pass = "";
            try
            {
                dbinstance = (ftgIni.GetSetting("DataSource", "DBInstance") ?? string.Empty).Trim();
                try
                {
                    user = (ftgIni.GetSetting("DataSource", "User") ?? string.Empty).Trim();
                    pass = (ftgIni.GetSetting("DataSource", "Password") ?? string.Empty).Trim();
                }
                catch { }

                connectionString = GetVFPConnectionString(commonFiles);
            }
            catch
            { }

            return connectionString;

        }

        // create mssql connection, support user/pass of SQL/Login authentication or Integrated Security=SSPI
        public static string GetMSSQLConnectionString(string server, string database, string user, string password)
        {
            string connstr = "";

            if (string.IsNullOrEmpty(user)) //integrated
            {
                connstr = string.Format(MSSQL_WIN_AUTH,
                    server,
                    database
                );
            }
            else
            {
                connstr = string.Format(MSSQL_CREDENTIALS,
                    server,
                    database,
                    user,
                    password
                );
            }
            return connstr;
        }

        // create the connection to the database file in the folder
        public static string GetVFPConnectionString(string path)
        {
            return string.Format(SQLITE, System.IO.Path.Combine(path, COMPANY_DB_FILE), SQL_FUNCTIONS);
        }
    }
}
