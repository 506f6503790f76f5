using BELNOLIO.Adk;
using BeltaVex.Adk;
using BELNOLIO.Helpers;
using System;

namespace BELNOLIO.ODBC
{
    public class AdminConnectionString
    {
        private const string VFP = "Provider=VFPOLEDB.1;Data Source=\"{0}\";Extended Properties=\"SourceType=DBF\"";
        private const string MSSQL_CREDENTIALS = "Provider=SQLOLEDB.1;Password={3};Persist Security Info=False;User ID={2};Initial Catalog={1};Data Source={0};";
        private const string MSSQL_WIN_AUTH = "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog={1};Data Source={0};";

        /// <summary>
        /// Returns an OLE DB connection string for the company's own data, or an empty string when
        /// the settings file is missing or reading it throws. An empty DBInstance or forceodbc
        /// selects the local table files in companyFolder; otherwise SQL Server is used.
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

                if (string.IsNullOrEmpty(dbinstance) | forceodbc)
                {
                    connectionString = GetVFPConnectionString(companyFolder);
                }
                else
                {
                    connectionString = GetMSSQLConnectionString(dbinstance, dbname, user, pass);
                }
            }
            catch
            { }

            return connectionString;
        }

        /// <summary>
        /// Same rules as FromPath, but targets the shared data: the table files in commonFiles, or
        /// the fixed SPCSADM_COMMON database on the configured instance.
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

                if (string.IsNullOrEmpty(dbinstance) | forceodbc)
                {
                    connectionString = GetVFPConnectionString(commonFiles);
                }
                else
                {
                    connectionString = GetMSSQLConnectionString(dbinstance, dbname, user, pass);
                }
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

        // create vfp connection
        public static string GetVFPConnectionString(string path)
        {
            return string.Format(VFP, path);
        }
    }
}
