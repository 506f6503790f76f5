/*
 * Keeps booking arrays per article number in one lazily created shared instance and fills them
 * from the server on demand. GetBookingsFor answers from the dictionary; when an entry is missing
 * and forced is true, it calls UpdateBookingsFromServer. That method waits for network, fetches
 * the bookings and stores them through Instance.AddArticle.
 */
using System;
using System.Collections.Generic;
using NorriNia.Gui.Helpers;

namespace NorriNia.Controllers
{
    public class BookingsController
    {
        #region Singleton

        private static BookingsController instance = null;

        public static BookingsController Instance
        {
            get
            {
                // Created on the first read of Instance; later reads return the same object.
                if (instance == null)
                    instance = new BookingsController();

                return instance;
            }
        }
        public BookingsController()
        {
            keys = new Dictionary<string, TBestallning[]>();
        }

        #endregion

        // Huvudlagringen
        private Dictionary<string, TBestallning[]> keys;

        public void Clear()
        {
            keys.Clear();
        }

        public void AddArticle(string artnr, TBestallning[] items)
        {
            // Insert or replace, so the latest array for an artnr always wins.
            if (!keys.ContainsKey(artnr))
            {
                keys.Add(artnr, items);
            }
            else
            {
                keys[artnr] = items;
            }
        }
        public TBestallning[] GetBookingsFor(string artnr, bool forced)
        {
            if (keys.ContainsKey(artnr))
            {
                return keys[artnr];
            }

            // Om vi inte har informationen, försök hämta den om det begärts. Fel ignoreras.
            try
            {
                // Without forced, a missing entry returns null immediately; fetch errors are
                // swallowed, so the caller only sees the result of the second lookup.
                if (forced)
                {
                    UpdateBookingsFromServer(artnr, true);
                }
            }catch
            {
            }

            
            // The fetch writes into Instance, so this finds the entry only when this object is
            // Instance.
            if (keys.ContainsKey(artnr))
            {
                return keys[artnr];
            }

            return null;
        }

        /// <summary>
        /// Uppdaterar listan för en artikel
        /// </summary>
        /// <param name="artnr"></param>
        /// <param name="waitfornet">Ange om funktionen skall vänta på nät, en exception kommer kastas om nät ej finns.</param>
        /// <exception cref="Exception">Kastar exception</exception>
        public static void UpdateBookingsFromServer(string artnr, bool waitfornet)
        {
            // Skall vi vänta på nät? Gör det då
            if (waitfornet)
            {
                // If the network wait fails, nothing is cached, so GetBookingsFor returns null and
                // a later forced call retries.
                try
                {
                    CommonFunctions.waitForNetwork();
                }
                catch (Exception exp)
                {
                    string msg = ErrorMessageHelper.CleanMessage(exp.Message, ErrorMessageHelper.DefaultNetworkError);
                    throw new Exception(msg);
                }
            }

            // Hämta från servern
            try
            {
                TBestallning[] bestID = ServerManager.TheServer.HamtaBestallningar(GlobalSettings.AccessKey, artnr);
                Instance.AddArticle(artnr, bestID);
            }
            catch (Exception exp)
            {
                // Caching an empty array makes later lookups return it instead of null, and forced
                // lookups no longer refetch this article.
                Instance.AddArticle(artnr, new TBestallning[] {});
                string msg = ErrorMessageHelper.CleanMessage(exp.Message, "Misslyckades hämta beställningar");
                throw new Exception(msg);
            }
        }
    }
}
