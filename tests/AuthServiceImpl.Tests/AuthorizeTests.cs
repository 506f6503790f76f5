/*
 * Writes a small users file in ISO-8859-1, points Settings at it and loads it, then checks
 * AuthServiceImpl.Authorize. A known user gets state 0 with their id, reference, salesman and
 * e-mail; an unknown name or an empty password gets NotAuthorized.
 */
using System.IO;
using System.Text;
using AuthService;
using Xunit;

namespace AuthServiceImpl.Tests
{
    public class AuthorizeTests
    {
        [Fact]
        public void KnownUserIsAuthorizedAndUnknownRefused()
        {
            var file = Path.GetTempFileName();
            // Two users, the first separated by semicolons and the second by tabs with extra
            // fields; the lower-case name given below is still expected to match the capitalised
            // one in the file.
            File.WriteAllText(file, "1;Anna;hemligt;anna@example.com;Anna A;AA\n2\tBo\tx\tbo@example.com\tBo B\tBB\t\t\t5\t1\n", Encoding.GetEncoding("iso-8859-1"));
            // The path is set before Load so that Load reads this file.
            Settings.UserDataFile = file;
            Settings.Instance.Load();

            var svc = new AuthServiceImpl();
            var ok = svc.Authorize(new AuthorizeRequest { Username = "anna", Password = "hemligt" });
            Assert.Equal(0, ok.State);
            Assert.Equal(1, ok.Id);
            Assert.Equal("Anna A", ok.Ourref);
            Assert.Equal("AA", ok.Salesman);
            Assert.Equal("anna@example.com", ok.Email);
            Assert.Equal(UserLevel.Administrator, Settings.Instance.Users[1].Level);

            Assert.Equal((int)Enums.Errors.NotAuthorized, svc.Authorize(new AuthorizeRequest { Username = "okänd" }).State);
            Assert.Equal((int)Enums.Errors.NotAuthorized, svc.Authorize(new AuthorizeRequest { Username = "anna", Password = "" }).State);
            File.Delete(file);
        }
    }
}
