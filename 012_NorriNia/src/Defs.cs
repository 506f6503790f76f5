/*
 * Holds internal string constants naming an executable, an update software name and an update
 * folder.
 */
namespace NorriNia
{
    internal static class Defs
    {
        internal const string  OrderOnlineExe = "OnlineOrderClient.exe";

        internal const string UpdateSoftwareName = "wmoo";
        internal const string FolderUpdate = "tmpupdate";
    }
}
