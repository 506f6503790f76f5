using System;

namespace NorriNia
{
    /// <summary>
    /// No server name is configured ("Empty" or blank), so no connection is tried.
    /// </summary>
    public class NoServerConfigException : Exception
    {
        public NoServerConfigException() : base("Ingen server är inställd") { }
    }
}
