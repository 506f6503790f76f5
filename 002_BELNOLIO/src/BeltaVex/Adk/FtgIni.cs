using System.IO;

namespace BeltaVex.Adk
{
    /// <summary>
    /// The company's settings file, Ftg.ini, in the company folder.
    /// </summary>
    public static class FtgIni
    {
        public const string FILE_NAME = "Ftg.ini";

        public static string GetFtgIniFile(string companyFolder)
        {
            return Path.Combine(companyFolder ?? string.Empty, FILE_NAME);
        }
    }
}
