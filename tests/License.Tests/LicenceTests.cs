/*
 * Checks that BELNOLIOLicence turns away a licence it can't confirm: a cached licence file that
 * fails Validate is deleted, and registering throws and leaves Validate false.
 */
using System;
using System.IO;
using Xunit;

namespace BELNOLIO.License.Tests
{
    public class LicenceTests
    {
        const string LicenceXml = @"<?xml version=""1.0""?>
<licenseinformation xmlns=""net.belnolio.licens"">
  <tvalidationresponse>
    <app><appname>Logistik2s</appname><version>1</version><users>5</users></app>
    <auth><orgnr>5560001234</orgnr><ftgname>Testbolaget AB</ftgname></auth>
    <extras><param><name>FEATURE_OFFERT</name><value>1</value></param></extras>
    <checksum>0123456789abcdef</checksum>
    <tstamp>2026-12-01 10:00:00</tstamp>
    <asdemo>0</asdemo>
  </tvalidationresponse>
  <tregistrationdata><orgnr>5560001234</orgnr><companyname>Testbolaget AB</companyname></tregistrationdata>
</licenseinformation>";

        [Fact]
        public void CachedLicenceWithoutValidCheckIsRefusedAndRemoved()
        {
            // A new GUID names the file, so no two tests share one; the cached XML is written
            // before the licence object is made from that path.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, LicenceXml);
            var licence = new BELNOLIOLicence(file);

            Assert.False(licence.Validate());
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void RegisteringIsRefused()
        {
            var licence = new BELNOLIOLicence(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));
            licence.App.appname = "Logistik2s";
            licence.Regdata.orgnr = "5560001234";
            // Assert.Throws wants exactly Exception, not a subclass; no file was ever written
            // under this path.
            Assert.Throws<Exception>(() => licence.RegisterSoftware(false));
            Assert.False(licence.Validate());
        }
    }
}
