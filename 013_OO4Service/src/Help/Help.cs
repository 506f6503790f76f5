namespace OO4Service.Help
{
    /// <summary>
    /// The service's helper classes import OO4Service.Help; nothing in it is called, this only
    /// gives the namespace a type so that the import resolves.
    /// </summary>
    internal static class HelpNamespace
    {
    }
}
