/*
 * Maps each licence feature to the name of a server property and reads that property as an on/off
 * flag. GetLicenceFeature asks the shared Logistik2ClientI.setting object on every call and keeps
 * no cache, so the answer follows whatever settings are loaded at that moment.
 */
using System;

namespace Logistik2Client.Helpers
{
    /// <summary>
    /// Licensed client features, read from the server's FEATURE_* properties (getSettings). Only
    /// the value "1" turns a feature on; anything else, or no settings at all, reads as
    /// unlicensed.
    /// </summary>
    public class LicenceHelper
    {
        /// <summary>
        /// Each member needs a matching case in GetPropertyNameFor; a member without one throws
        /// there, and GetLicenceFeature turns that into unlicensed.
        /// </summary>
        public enum LicenceFeature
        {
            Orderplock,
            Inleverans,
            InleveransMixed,
            Inventering,
            ManuellUt,
            ManuellIn,
            Bestallning,
            OrderLeverans
        }

        public static bool GetLicenceFeature(LicenceFeature feature)
        {
            bool result = false;
            // Any exception ends in the catch and leaves result false: a missing settings object,
            // a property whose values array is empty, or a feature with no property name.
            try
            {
                TProperty p = Logistik2ClientI.setting.GetProperty(GetPropertyNameFor(feature));
                if (p != null && p.values[0] == "1")
                {
                    result = true;
                }
            }
            catch { }
            return result;
        }

        private static string GetPropertyNameFor(LicenceFeature feature)
        {
            switch (feature)
            {
                case LicenceFeature.Orderplock: return "FEATURE_ORDERPLOCKNING";
                case LicenceFeature.Inleverans: return "FEATURE_INLEVERANS";
                case LicenceFeature.InleveransMixed: return "FEATURE_INLEVERANS_MIXED";
                case LicenceFeature.Inventering: return "FEATURE_INVENTERING";
                case LicenceFeature.ManuellUt: return "FEATURE_MANUELLUTLEVERANS";
                case LicenceFeature.ManuellIn: return "FEATURE_MANUELLINLEVERANS";
                case LicenceFeature.Bestallning: return "FEATURE_BEST";
                case LicenceFeature.OrderLeverans: return "FEATURE_ORDERLEVERANS";
                // Reached by a member with no case, or by an integer cast to the enum that names
                // no member.
                default: throw new Exception("Feature not implemented: " + feature);
            }
        }
    }
}
