using System;
using System.Reflection;
using System.Threading;
using log4net;

namespace CommonsLib
{
    /// <summary>
    /// The one lock the services take around each call into Administration (ADK is not thread
    /// safe). Callers: if (Locks.EnterTheLock(name)) try { ... } finally { Monitor.Exit(Locks.TheLock); }
    /// </summary>
    public static class Locks
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly object TheLock = new object();

        /// <summary>
        /// Waits at most MutexLockTimeInSeconds for the lock; false if it did not get it.
        /// </summary>
        public static bool EnterTheLock(string caller)
        {
            long seconds = global::OrderOnlineLib.Properties.Settings.Default.MutexLockTimeInSeconds;

            if (Monitor.TryEnter(TheLock, TimeSpan.FromSeconds(seconds)))
                return true;

            logger.WarnFormat("{0}: fick inte låset inom {1} sekunder", caller, seconds);
            return false;
        }
    }
}
