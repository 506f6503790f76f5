/*
 * Holds process-wide static configuration: company user name and password strings, paths, PDA and
 * legacy settings, mail and export defaults, and per-document settings. Every property starts at
 * its type's default (null or false) until a caller assigns it.
 */
using AuthServiceImpl;
using log4net;
using OrderOnlineLib.DataTypes;
using OrderOnlineLib.DataTypes.Settings;
using OrderOnlineLib.DataTypes.Settings.DocumentSettings;
using System;
using System.Collections.Generic;

namespace OrderOnlineLib
{
    public class Settings
    {
         
        /// <summary>
        /// Company path
        /// </summary>
        public static string CompanyPath { get; set; }

        public static string CommonFiles { get; set; }

        public static string CompanyUsername { get; set; }
        public static string CompanyPassword { get; set; }

        /// <summary>
        /// A runtime CompanyPath that is null, empty or whitespace falls back to the CompanyPath
        /// default in the generated application settings.
        /// </summary>
        internal static string GetCompanyPath()
        {
            if (!String.IsNullOrWhiteSpace(CompanyPath))
            {
                return CompanyPath;
            }

            return global::OrderOnlineLib.Properties.Settings.Default.CompanyPath;
        }

        /// <summary>
        /// Uses the same fallback as GetCompanyPath, applied to CommonFiles.
        /// </summary>
        internal static string GetCommonFiles()
        {
            if (!String.IsNullOrWhiteSpace(CommonFiles))
            {
                return CommonFiles;
            }

            return global::OrderOnlineLib.Properties.Settings.Default.CommonFiles;
        }

        public static OOPDASettings PdaSettings { get; set; }

        /// <summary>
        /// Sätts värdena för mail och andra inställningar de theoretiskt kommer ifrån MassPDA verktyget
        /// </summary>
        public static OOMassSrvIni OldConfig { get; set; }

      /// <summary>
      /// Set to true if you never want emails to be sent
      /// </summary>
        public static bool NeverSendEmail { get; set; }

        public static MailSettings DefaultMailSettings { get; set; }

        public static ExportSettings DefaultExportSettings { get; set; }

        /// <summary>
        /// Null until assigned, so code must set it or check it before enumerating.
        /// </summary>
        public static List<DocumentSetting> DocumentSettings { get; set; }
    }
}
