/*
 * Reports whether a licence feature is on. It maps the feature to a settings property name and
 * checks whether that property's first value is exactly "1".
 */
using System;
namespace NorriNia.Helpers
{
    public class LicenceHelper
    {
        static readonly string FeatureOffer = "FEATURE_OFFERT";
        public enum LicenceFeature
        {
            Offert
        }

        public static bool GetLicenceFeature(LicenceFeature feature)
        {
            bool result = false;
            try
            {
                string pname = GetPropertyNameFor(feature);
                TProperty p = FrmMain.settings.GetProperty(pname);
                if (p != null)
                {
                    if (p.values[0] == "1")
                    {
                        result = true;
                    }
                }                
            }
            catch {}
            // Any exception in the try, such as an unmapped feature or a property with no values,
            // leaves result false.
            return result;
        }

        private static string GetPropertyNameFor(LicenceFeature feature)
        {
            switch (feature)
            {
                case LicenceFeature.Offert:
                    return FeatureOffer;
                default:
                    // GetLicenceFeature catches this, so an unmapped feature reads as off.
                    throw new Exception("Feature not implemented:");
            }
        }
    }
}
