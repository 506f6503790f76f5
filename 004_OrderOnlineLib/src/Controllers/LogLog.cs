/*
 * Exposes one shared log4net logger behind a lazily created singleton, with internal helpers that
 * forward a message to the matching log level.
 */
using log4net;
using System;

namespace OrderOnlineLib.Controllers
{
    public class LogLog
    {
        /// <summary>
        /// Static, so every LogLog instance and the Log property write through this same logger.
        /// </summary>
        private static ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static LogLog instance;
        public static log4net.ILog Log => logger;

        public static LogLog Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (instance == null) { instance = new LogLog(); }
                return instance;
            }
        }

        internal void ItemError(string v, Exception ex)
        {
            logger.Error(v, ex);
        }

        internal void CategoryClose(string v = null)
        {
        }

        internal void CategoryOpen(string v)
        {
        }

        internal void ItemError(string v)
        {
            logger.Error(v);
        }

        internal void ItemWarn(string v)
        {
            logger.Warn(v);
        }

        internal void NewMessage(string v)
        {
            logger.Info(v);
        }

        /// <summary>
        /// Only v is written, at Debug level; message is not passed to the logger.
        /// </summary>
        internal void AddEventDebug(string v, string message)
        {
            logger.Debug(v);
        }
    }
}
