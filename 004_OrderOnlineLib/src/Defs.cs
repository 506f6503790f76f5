/*
 * Gathers the application's fixed folder and file names and maps enum values to them, to type-name
 * strings and to document display names, through switch lookups that throw NotImplementedException
 * for unmapped values. Every field and method of Defs is static, so a change to one of its mutable
 * fields is seen by every caller of the lookups. The file also declares WCFT print request and
 * response classes that hold nothing but empty constructors. Only the dispatch-note pair derives
 * from the generic pair.
 */
using System;
using OrderOnlineLib.DataTypes;

namespace OrderOnlineLib {
    /// <summary>
    /// A class to hold static variables.
    /// </summary>
    public class Defs {
        /// <summary>
        /// A const, so its value is copied into callers at compile time; GetFileName returns it for
        /// ApplicationFiles.Assembly.
        /// </summary>
        public const string AssemblyFileName = "ooAssembly.dll";
        
        /// <summary>
        /// Only stored here; nothing in this class reads it or joins it with the sub-folder names.
        /// </summary>
        public static string BaseFolder { get; set; }

        /// <summary>
        /// Public and not readonly, so any caller can replace the array or change any of its three
        /// entries.
        /// </summary>
        public static string[] variables = new string[] { "$ordernr", "$kundnamn", "$orderdatum" };

        /// <summary>
        /// Folder where application is installed
        /// </summary>
        public static readonly string FolderName = @"\DraraLix\DPServices";

        // sub-folders

        /// <summary>
        /// Where to put and look for template files
        /// </summary>
        public static readonly string TemplateFolder = "Templates";

        /// <summary>
        /// Where to put log files
        /// </summary>
        public static readonly string LogsFolder = "Logs";

        /// <summary>
        /// Where to put PDF file
        /// </summary>
        public static readonly string PDFFolder = "Pdf";

        /// <summary>
        /// Where to put assembly to be used
        /// </summary>
        public static readonly string AssemblyFolder = "Assemblies";

        /// <summary>
        /// Where to look for signature images
        /// </summary>
        public static readonly string SignatureFolder = "Signatures";

        // File Names

        /// <summary>
        /// Filename of the settings
        /// </summary>
        public static readonly string SettingsFilename = "DPServices.config";

        /// <summary>
        /// Filename for logfile
        /// </summary>
        public static readonly string DefaultLogFilename = "Log.log";

        /// <summary>
        /// Filename of mailbody
        /// </summary>
        public static string MailBodyFileName = "mailbody.html";

        /// <summary>
        /// GetFileName never returns this name, because ApplicationFiles.Users has no case there.
        /// </summary>
        public static string UsersFilename = "users.dat";

        /// <summary>
        /// GetFileName maps only Assembly, Settings, Log and MailBody; the other three members
        /// reach its default branch.
        /// </summary>
        public enum ApplicationFiles
        { Assembly, Settings, Log, MailBody, OldConfigMassSrv, OldConfigMassPda, Users }

        public enum ApplicationFolders
        { Templates, Logs, Pdf, Assembly, Signature }

        /// <summary>
        /// Returns the bare sub-folder name with no base path; a value outside the five members,
        /// such as (ApplicationFolders)7, throws NotImplementedException.
        /// </summary>
        public static string GetFolderName(ApplicationFolders folder)
        {
            switch (folder)
            {
                case ApplicationFolders.Templates:
                    return TemplateFolder;

                case ApplicationFolders.Logs:
                    return LogsFolder;

                case ApplicationFolders.Pdf:
                    return PDFFolder;

                case ApplicationFolders.Assembly:
                    return AssemblyFolder;

                case ApplicationFolders.Signature:
                    return SignatureFolder;

                default:
                    throw new NotImplementedException("GetFolderName not implemented for " + folder.ToString());
            }
        }

        /// <summary>
        /// MailBodyFileName is a mutable field, so the name returned for MailBody is its current
        /// value; OldConfigMassSrv, OldConfigMassPda and Users throw NotImplementedException.
        /// </summary>
        public static string GetFileName(ApplicationFiles file)
        {
            switch (file)
            {
                case ApplicationFiles.Assembly:
                    return AssemblyFileName;

                case ApplicationFiles.Settings:
                    return SettingsFilename;

                case ApplicationFiles.Log:
                    return DefaultLogFilename;

                case ApplicationFiles.MailBody:
                    return MailBodyFileName;

                default:
                    throw new NotImplementedException("GetFile not implemented for " + file.ToString());
            }
        }

        /// <summary>
        /// Article is pinned to 3, so the values run Order 0, OrderRow 1, Article 3, Customer 4,
        /// Prm 5 and TermsOfPayment 6, with 2 left unused.
        /// </summary>
        public enum MyDefinedType
        { Order, OrderRow, Article = 3, Customer, Prm, TermsOfPayment }

        /// <summary>
        /// Maps each MyDefinedType member to its name prefixed with "DynamicType."; an undefined
        /// value such as (MyDefinedType)2 hits the default branch and throws.
        /// </summary>
        public static string GetTypeName(MyDefinedType type)
        {
            switch (type)
            {
                case MyDefinedType.Article:
                    return "DynamicType.Article";

                case MyDefinedType.Customer:
                    return "DynamicType.Customer";

                case MyDefinedType.Order:
                    return "DynamicType.Order";

                case MyDefinedType.OrderRow:
                    return "DynamicType.OrderRow";

                case MyDefinedType.Prm:
                    return "DynamicType.Prm";

                case MyDefinedType.TermsOfPayment:
                    return "DynamicType.TermsOfPayment";

                default:
                    throw new NotImplementedException("Dynamic type not implemented");
            }
        }

        /// <summary>
        /// Returns a Swedish display name for each of the five document types handled; any other
        /// DocumentType value throws NotImplementedException with a Swedish message.
        /// </summary>
        public static string GetDocumentName(DataTypes.Settings.Enums.DocumentType d)
        {
            switch (d)
            {
                case DataTypes.Settings.Enums.DocumentType.DeliveryNote:
                    return "Följesedel";

                case DataTypes.Settings.Enums.DocumentType.Invoice:
                    return "Faktura";

                case DataTypes.Settings.Enums.DocumentType.Picklist:
                    return "Plocklista";

                case DataTypes.Settings.Enums.DocumentType.OrderAck:
                    return "Ordererkännande";

                case DataTypes.Settings.Enums.DocumentType.DeliveryClaim:
                    return "Leveransbesked";

                default:
                    throw new NotImplementedException("Inget namn för typ satt");
            }
        }

    }

    public class WCFTGenericPrintRequest{
        public WCFTGenericPrintRequest()
        {

        }
    }

    public class WCFTGenericPrintResponse
    {
        public WCFTGenericPrintResponse()
        {

        }
    }

    public class WCFTPrintDispatchNoteRequest:WCFTGenericPrintRequest
    {
        public WCFTPrintDispatchNoteRequest()
        {

        }
    }


    public class WCFTPrintDispatchNoteResponse:WCFTGenericPrintResponse
    {
        public WCFTPrintDispatchNoteResponse()
        {

        }
    }



    public class WCFTPrintOrderAckRequest
    {
        public WCFTPrintOrderAckRequest()
        {

        }
    }


    public class WCFTPrintOrderAckResponse
    {
        public WCFTPrintOrderAckResponse()
        {

        }
    }

    public class WCFTPrintPicklistRequest
    {
        public WCFTPrintPicklistRequest()
        {

        }
    }


    public class WCFTPrintPicklistResponse
    {
        public WCFTPrintPicklistResponse()
        {

        }
    }
}
