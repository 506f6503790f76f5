using System;

namespace NorriNia
{
    /// <summary>
    /// The login the server requires was cancelled or refused.
    /// </summary>
    public class FailedLoginException : Exception
    {
        public FailedLoginException(string message) : base(message) { }
    }
}
