using System;
using System.Data.Odbc;
using System.IO;
using System.Text;
using BELNOLIO.Adk;
using BELNOLIO.ODBC;
using OrderOnlineLib.DataTypes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OrderOnlineLib.Tests
{
    /// <summary>
    /// A company folder for the tests: the company database made from 002's company.sql, an
    /// Ftg.ini, a users file, and OrderOnlineLib/AuthServiceImpl set up the way the host does it.
    /// </summary>
    public static class Company
    {
        public static readonly string Folder;

        static Company()
        {
            Folder = Path.Combine(Path.GetTempPath(), "ool-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "Ftg.ini"), "[Company]\r\nExclusive=0\r\nCurrencyClient=0\r\nCurrencySupplier=0\r\n[Byggtjanst]\r\nActive=0\r\n[DataSource]\r\nDBInstance=\r\n");

            AdminConnectionString.CreateDatabase(Folder, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "company.sql"));

            // Users: 1 Anna sells as AA, 2 Bo sells as BB, 3 Cilla is administrator (level 5),
            // 4 Dan sells as AA and is shown posts without a salesman too (ShowEmptyPosts 1).
            string users = Path.Combine(Folder, "users.dat");
            File.WriteAllText(users, "1;Anna;;anna@example.com;Anna A;AA\n2;Bo;;bo@example.com;Bo B;BB\n3;Cilla;;c@example.com;Cilla C;CC;;;5;0\n4;Dan;;d@example.com;Dan D;AA;;;0;1\n",
                Encoding.GetEncoding("iso-8859-1"));
            AuthServiceImpl.Settings.UserDataFile = users;

            Defs.BaseFolder = Folder;
            Settings.CompanyPath = Folder;
            Settings.CommonFiles = Folder;
            Settings.OldConfig = new OOMassSrvIni();
            Settings.PdaSettings = new OOPDASettings();
            AdkUtils.InitDefaultSQLHelper(Folder);
        }

        /// <summary>Sets the company up (once) for a test that adds no data of its own.</summary>
        public static void Init()
        {
        }

        public static void Execute(string sql, params object[] values)
        {
            using (var con = new OdbcConnection("Driver=SQLite3;Database=" + Path.Combine(Folder, "company.db") + ";"))
            using (var cmd = new OdbcCommand(sql, con))
            {
                foreach (object v in values)
                    cmd.Parameters.Add(new OdbcParameter { Value = v });
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
