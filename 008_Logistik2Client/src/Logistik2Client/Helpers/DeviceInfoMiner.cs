using System;

namespace Logistik2Client
{
    /// <summary>
    /// Which device the program runs on, as the runtime reports it: the platform name and the
    /// platform's version text.
    /// </summary>
    public static class DeviceInfoMiner
    {
        public static string GetPlatformName()
        {
            return Environment.OSVersion.Platform.ToString();
        }

        public static string GetPlaformInfo()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
