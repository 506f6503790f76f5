using System.Collections.Generic;
using LogistikLib.Models;
using LogistikLib.Models.Settings;

namespace LogistikLib
{
    /// <summary>
    /// Class for holding application settings for the company and the currently logged in user
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Initialized here so it is never null before it is assigned. The other members start out
        /// null until they are set.
        /// </summary>
        public static NoPicking NoPick { get; set; } = new NoPicking();

        /// <summary>
        /// Foldername in Fenix-Web for scanning.
        /// </summary>
        public static string CommonFiles { get; set; }

        public static string CompanyPath { get; set; }

        public static List<BCCodeMapping> DelimitedBarcodeSettings { get; set; }

        public static GridModel GridModelSettings { get; set; }

        /// <summary>
        /// Plain public fields, not properties. Like every member here they are static, so one
        /// value applies process-wide.
        /// </summary>
        public static string CompanyUsername;
        public static string CompanyPassword;

        public static List<AiCodeMapping> AiCodesSettings { get; set; }

        /// <summary>
        /// The path to Postifys templates directory.
        /// </summary>
        public static string TemplatesPath { get; set; }

        /// <summary>
        /// Holds the settings used in LogistikIntegrator.
        /// </summary>
        public static Logistik2sConfig LogistikSettings { get; set; }

        /// <summary>
        /// Returns CommonFiles as it is, which is null while it has not been set.
        /// </summary>
        internal static string GetCommonFiles()
        {

            return CommonFiles;
        }

        /// <summary>
        /// Returns CompanyPath as it is, which is null while it has not been set.
        /// </summary>
        internal static string GetCompanyPath()
        {
            return CompanyPath;
        }

        public static List<UnitConversionMapping> UnitConversion { get; set; }
    }
}
