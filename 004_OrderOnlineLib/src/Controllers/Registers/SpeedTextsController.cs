/*
 * Exposes static accessors that return SpeedText sequences by passing a file name straight to
 * LoadTextsHelper.Load.
 */
namespace OrderOnlineLib.Controllers.Registers
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using OrderOnlineLib.Helpers;
    using OrderOnlineLib.Models.Registers;
    public class SpeedTextsController
    {
        public static IEnumerable<SpeedText> GetSpeedTexts(string filename)
        {
            return LoadTextsHelper.Load(filename);
        }
        /// <summary>
        /// Calls the same loader as GetSpeedTexts, so the two return different data only when
        /// callers pass different files.
        /// </summary>
        public static IEnumerable<SpeedText> GetSpeedQueries(string filename)
        {
            return LoadTextsHelper.Load(filename);
        }
    }
}
