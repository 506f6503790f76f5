/*
 * Reads shipping-method records through AdkHelper, either all of them in code order or one by its
 * code, and maps each to a code and a text. Each call opens and disposes its own helper, so
 * Dispose has nothing to release. Init is a separate static entry point that loads the log4net
 * settings.
 */
using BELNOLIO.Adk;
using log4net;
using OrderOnlineLib.Models;
using System;
using System.Collections.Generic;
using System.Reflection;
using Translators;

namespace OrderOnlineLib.Controllers
{
    public class WayOfDeliveryController : IDisposable
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public WayOfDeliveryModel[] GetAll()
        {
            // Any error while reading is logged and swallowed, so callers get an empty array and
            // cannot tell a failure from an empty table.
            try
            {
                using (var helper = new AdkHelper(AdkTables.ADK_M_TABLE_METHOD_OF_SHIPMENT))
                {
                    helper.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_METHOD_OF_SHIPMENT_CODE;

                    var list = new List<WayOfDeliveryModel>();
                    var next = helper.AdkNavFirst();
                    while (next)
                    {
                        var currency = CreateFrom(helper);
                        list.Add(currency);
                        next = helper.AdkNavNext(1);
                    }

                    return list.ToArray();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
            }

            return new WayOfDeliveryModel[0];
        }

        public WayOfDeliveryModel Get(string currency)
        {
            using (var helper = new AdkHelper(AdkTables.ADK_M_TABLE_METHOD_OF_SHIPMENT))
            {
                helper.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_METHOD_OF_SHIPMENT_CODE;
                // Unlike in GetAll, errors here propagate to the caller; a code with no match
                // returns null.
                if (!helper.AdkNavFind(currency, true, true))
                    return null;

                return CreateFrom(helper);
            }
        }

        private WayOfDeliveryModel CreateFrom(AdkHelper helper)
        {
            return new WayOfDeliveryModel() { Code = helper.AsString(0), Text = helper.AsString(1) };
        }

        #region IDisposable Support
        protected virtual void Dispose(bool dispose)
        {

        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        public static void Init()
        {
            // Called without arguments, XmlConfigurator reads the log4net settings from the
            // application's configuration file, and the loggers in this library then follow them.
            log4net.Config.XmlConfigurator.Configure();
        }

    }
}
