/*
 * Holds shared constants as static members of Defs: file names for grid, order-unit conversion, AI
 * code mapping and barcode delimiter mapping data, archive folder names, feature key strings, and
 * two enums whose Description attributes carry Swedish display text. There are no methods, so
 * nothing here reads or writes those files.
 */
using System.Xml.Serialization;
using System.Security.Cryptography;
using CL = CommonsLib;
using System.Net.Mime;
using System.Net.Mail;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.FileIO;

namespace LogistikLib {
    public class Defs {

        public const string FILE_GRID = "grids.txt";
        public const string FILE_GRID_FIELDS = "grids_fields.txt";
        public const string FILE_GRID_FIELDDEFS = "grids_fields_defs.txt";

        public const string FILE_ORDER_UNIT_TRANSFORMATION = "OrderUnitConversion.txt";
        public const string FILE_AICODEMAP = "aicodemapping.txt";
        public const string FILE_BARCODEDELIMMAP = "bcdelimmapping.txt";
        public const string FOLDER_LEVERANS_ARCHIVE_BASE_NAME = "leveranser";
        public const string DEFAULT_SIGNATURE_ARCHIVE_FOLDER_NAME = "signatures";
        /// <summary>
        /// Mutable static with no initializer, so it is null until a caller assigns it; the
        /// file-name constants above are bare names with no folder part.
        /// </summary>
        public static string BaseFolder { get; set; }


        /// <summary>
        /// Each feature constant's string value is identical to its own name.
        /// </summary>
        public const string FEATURE_INLEVERANS = "FEATURE_INLEVERANS";
        public const string FEATURE_INLEVERANS_MIXED = "FEATURE_INLEVERANS_MIXED";
        public const string FEATURE_MANUELLUTLEVERANS = "FEATURE_MANUELLUTLEVERANS";
        public const string FEATURE_ORDERPLOCKNING = "FEATURE_ORDERPLOCKNING";
        public const string FEATURE_INVENTERING = "FEATURE_INVENTERING";
        public const string FEATURE_MANUELLINLEVERANS = "FEATURE_MANUELLINLEVERANS";
        public const string FEATURE_LEVERANS = "FEATURE_LEVERANS";
        public const string FEATURE_BEST = "FEATURE_BEST";
        public const string FEATURE_ORDERLEVERANS = "FEATURE_ORDERLEVERANS";


        /// <summary>
        /// None is 0, so an unset field of this type reads as None.
        /// </summary>
        public enum AICodesFieldValue {
            [Description("Inget/Tomt resultat")] None = 0,
            [Description("1(Ett)")] One = 1,
            [Description("Antal")] Quantity = 2,
            [Description("Vikt")] Weight = 3,
            [Description("Volym")] Volume = 4,
            [Description("Längdmeter")] Lenght = 5,
        }

        /// <summary>
        /// Values are shifted by one from their digit because None takes 0: Five is 6 with
        /// description "5", so casting the value straight to a digit gives the wrong number.
        /// </summary>
        public enum DelCodeFields {
            [Description("N/A")] None = 0,
            [Description("0")] Zero = 1,
            [Description("1")] One = 2,
            [Description("2")] Two = 3,
            [Description("3")] Tree = 4,
            [Description("4")] Four = 5,
            [Description("5")] Five = 6,
            [Description("6")] Six = 7,
            [Description("7")] Seven = 8,
            [Description("8")] Eigth = 9,
            [Description("9")] Nine = 10,
        }
    }
}
