using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.ODBC;
using Xunit;

namespace LogistikLib.Tests
{
    /// <summary>
    /// A new company folder (company.db from sql/company.sql, Ftg.ini) and a Logistik ini, set up
    /// as a host sets up LogistikLib: Settings from Logistik2sConfig.Get, CompanyPath, CommonFiles,
    /// AdkUtils.InitDefaultSQLHelper.
    /// </summary>
    public sealed class Company : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "logistik-" + Guid.NewGuid().ToString("N"));

        const string Ini = "[general]\r\nSERVER_KOLLI_MODE=2\r\nORDER_SET_FLAG_FS_ON_COMPLETE=1\r\nBOOKING_SET_PRINTED_MODE=1\r\n[PDA]\r\nSCANNER_BOOK_EANCODE_ENABLED=1\r\nGUI_BEST_CREATE_MODE=1\r\n";

        public Company()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "Ftg.ini"), "[Company]\r\nExclusive=0\r\nCurrencyClient=0\r\nCurrencySupplier=0\r\n[Byggtjanst]\r\nActive=0\r\n[DataSource]\r\nDBInstance=\r\n");
            AdminConnectionString.CreateDatabase(Folder, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "company.sql"));
            var ini = Path.Combine(Folder, "Logistik2s.ini");
            File.WriteAllText(ini, Ini);
            Settings.LogistikSettings = Logistik2sConfig.Get(ini);
            Settings.CompanyPath = Folder;
            Settings.CommonFiles = Folder;
            Settings.DelimitedBarcodeSettings = new List<Models.Settings.BCCodeMapping>();
            Settings.AiCodesSettings = new List<Models.Settings.AiCodeMapping>();
            Settings.UnitConversion = new List<Models.Settings.UnitConversionMapping>();
            AdkUtils.InitDefaultSQLHelper(Folder);
        }

        /// <summary>
        /// Runs a with the company open, as each Service call opens and closes it.
        /// </summary>
        public void Adk(Action a)
        {
            var adk = new AdkUtils();
            adk.ConnectAdk(Folder, Folder);
            try { a(); }
            finally { adk.DisconnectAdk(); }
        }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Company")]
    public class CompanyCollection : ICollectionFixture<Company> { }
}
