/*
 * Builds a throwaway company for the ADK tests and removes it afterwards. It names a folder under
 * the temp path with a new GUID and writes an Ftg.ini into it. It then creates company.db from the
 * sql/company.sql script beside the test binaries, connects the ADK to the folder and points the
 * default SQL helper at it. Dispose disconnects first and then deletes the folder, and an
 * IOException during the delete is swallowed, so a folder that can't be removed stays in the temp
 * path.
 */
using System;
using System.IO;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.ODBC;

namespace BELNOLIO.Tests
{
    /// <summary>
    /// A new company folder: company.db made from sql/company.sql and an Ftg.ini, opened through
    /// AdkUtils as the libraries open it.
    /// </summary>
    public sealed class Company : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "belnolio-" + Guid.NewGuid().ToString("N"));
        readonly AdkUtils adk = new AdkUtils();

        public Company()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "Ftg.ini"), "[Company]\r\nExclusive=0\r\nCurrencyClient=0\r\nCurrencySupplier=0\r\n[Byggtjanst]\r\nActive=0\r\n[DataSource]\r\nDBInstance=\r\n");
            AdminConnectionString.CreateDatabase(Folder, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "company.sql"));
            adk.ConnectAdk(null, Folder);
            AdkUtils.InitDefaultSQLHelper(Folder);
        }

        public void Dispose()
        {
            adk.DisconnectAdk();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
