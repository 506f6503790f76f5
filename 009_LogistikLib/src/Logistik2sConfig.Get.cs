/*
 * Builds a settings object from an INI file by reading named keys one at a time through an
 * IniParser and copying each result into a private field of a new Logistik2sConfig. Get is the
 * only method here: it creates the instance, opens the file once, then runs through a long
 * sequence of assignments that all have the same shape, each picking a section constant, a key
 * name and a target field. Keys from the top of the list down to ORDER_SET_FLAG_ED_ON_COMPLETE,
 * plus the final PICKLIST_REMEMBER_SERIAL_ON_SPLIT, come from SECTION_GENERAL; everything from
 * BARCODE_MAPPING_REGEX onward comes from SECTION_PDA. Every stored value stays a string, and any
 * setting that comes back null, empty or whitespace-only is stored as "" instead. Nothing is
 * parsed, checked or cached, so each call reads the file again and returns a separate snapshot
 * that later edits to the file do not change.
 */
using System.Runtime.InteropServices.ComTypes;
using BELNOLIO.Helpers;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using log4net.Repository.Hierarchy;
using System.Data.Entity;

namespace LogistikLib
{
    public partial class Logistik2sConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// Static factory that returns a new instance on every call and uses no static state apart
        /// from the section constants. The caller gets a fully populated object only if every step
        /// succeeds. There is no try/catch, so an exception thrown by the IniParser constructor or
        /// by any GetSetting call propagates straight to the caller. In that case no partly filled
        /// object escapes, because the local instance is never returned. To pick up a changed file,
        /// call Get again and swap in the new object.
        /// </summary>
        public static Logistik2sConfig Get(string filename)
        {
            // The object is created before any reading happens. Any field that has no assignment
            // line below keeps whatever the constructor and field initializers give it. Every
            // field that does have a line is overwritten unconditionally, so after Get those
            // fields hold either "" or the text read from the file, never a leftover default. When
            // a setting is added to the class, it needs its own line here, or its value will never
            // come from the file.
            Logistik2sConfig logistikConfig = new Logistik2sConfig();
            // One parser instance serves every lookup in this method, so the file is opened by
            // this constructor and each GetSetting call after it reads from the same parser. The
            // second constructor argument is passed through as the literal true, and its effect is
            // decided inside IniParser, not here.
            IniParser iniparser = new IniParser(filename, true);
            // Scratch variable reused by every assignment below. Its starting value never reaches
            // a field, because each line first overwrites it with the fresh GetSetting result
            // inside the IsNullOrWhiteSpace call and only then tests it. For a given line, the
            // ternary's else branch always returns the value fetched on that same line, never one
            // left over from an earlier key.
            string tempvalue = string.Empty;

            // Pattern used on almost every line. C# evaluates the assignment inside the argument
            // first, then IsNullOrWhiteSpace tests it, then the conditional picks "" or the
            // fetched text. For example, "SPCSSokvag=   " gives "   ", which is whitespace, so the
            // field gets "". A missing key that returns null also becomes "". "SPCSSokvag= C:\x "
            // is not blank, so it is stored with its spaces intact, because nothing here trims.
            // The key text matches the field name without its leading underscore, so a new setting
            // is added by copying a line and changing both names together.
            logistikConfig._SPCSSokvag = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SPCSSokvag")) ? "" : tempvalue;
            logistikConfig._SkrivareOE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SkrivareOE")) ? "" : tempvalue;
            logistikConfig._SkrivareFS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SkrivareFS")) ? "" : tempvalue;
            logistikConfig._SkrivareFS_local = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SkrivareFS_local")) ? "" : tempvalue;
            logistikConfig._SkrivOE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SkrivOE")) ? "" : tempvalue;
            // Values are copied into plain string fields. Writing a field directly never runs a
            // property setter, so none of these assignments raises PropertyChanged even though the
            // class implements INotifyPropertyChanged. Listeners attached later see no event for
            // the initial load, and binding code has to read the current values once after Get
            // returns.
            logistikConfig._accesskey = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "accesskey")) ? "" : tempvalue;
            logistikConfig._LicNr = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "LicNr")) ? "" : tempvalue;
            logistikConfig._LicNamn = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "LicNamn")) ? "" : tempvalue;
            logistikConfig._SokvagAdkDll = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SokvagAdkDll")) ? "" : tempvalue;
            logistikConfig._ServiceName = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "ServiceName")) ? "" : tempvalue;
            logistikConfig._MachineName = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "MachineName")) ? "" : tempvalue;
            logistikConfig._AutoLevereraOrder = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "AutoLevereraOrder")) ? "" : tempvalue;
            // Here the section is written as Logistik2sConfig.SECTION_GENERAL, while neighbouring
            // lines use LogistikLib.Logistik2sConfig.SECTION_GENERAL. Inside this class both forms
            // resolve to the same static member, so the mix changes nothing at run time. A
            // maintainer moving a key between sections only needs to change the constant name, not
            // the qualification.
            logistikConfig._PRINT_OE_NO_COPIES = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_OE_NO_COPIES")) ? "" : tempvalue;
            // Count-like settings are kept as text. "AntalSoktraffarArtiklar=25" stores "25" and
            // "=abc" stores "abc", because no parsing or range check happens in Get. Conversion,
            // and any failure from non-numeric text, happens wherever the field is later read, not
            // while loading.
            logistikConfig._AntalSoktraffarArtiklar = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "AntalSoktraffarArtiklar")) ? "" : tempvalue;
            logistikConfig._LicnrInventering = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "LicnrInventering")) ? "" : tempvalue;
            logistikConfig._LicnrManutlev = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "LicnrManutlev")) ? "" : tempvalue;
            logistikConfig._LicnrManinlev = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "LicnrManinlev")) ? "" : tempvalue;
            logistikConfig._Licnrinleverans = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "Licnrinleverans")) ? "" : tempvalue;
            logistikConfig._AlltidDagensDatumInlev = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "AlltidDagensDatumInlev")) ? "" : tempvalue;
            logistikConfig._LicnrOrderplock = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "LicnrOrderplock")) ? "" : tempvalue;
            logistikConfig._ArtikelSort = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "ArtikelSort")) ? "" : tempvalue;
            logistikConfig._SokvagForLogos = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SokvagForLogos")) ? "" : tempvalue;
            logistikConfig._Namn = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "Namn")) ? "" : tempvalue;
            // Path-like values are stored exactly as written in the file. A relative entry such as
            // "fs\out" stays relative; it is not resolved against the INI file's folder or the
            // working directory, and Get does not check that the folder exists. Only a blank entry
            // is changed, and it becomes "".
            logistikConfig._Foljesedelspath = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "Foljesedelspath")) ? "" : tempvalue;
            logistikConfig._ScriptEfterAterrapp = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "ScriptEfterAterrapp")) ? "" : tempvalue;
            // The database-related keys read here and further down are simply collected as
            // separate strings. No connection string is assembled and no connection is attempted
            // in Get, so a wrong server name or database name is not detected at load time. It
            // shows up only where these fields are later used to connect.
            logistikConfig._SQLDatabase = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SQLDatabase")) ? "" : tempvalue;
            logistikConfig._PRINT_FS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "PRINT_FS")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_LOGOTYPE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_LOGOTYPE")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_LOGO_FOLDER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_LOGO_FOLDER")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_NO_COPIES = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_NO_COPIES")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_PDF = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_PDF")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_QRFILE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_QRFILE")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_LEV_QRFILE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_LEV_QRFILE")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_USE_CUSTOM_REPORTS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_USE_CUSTOM_REPORTS")) ? "" : tempvalue;
            logistikConfig._ORDER_IGNORE_FOELJESEDEL = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_IGNORE_FOELJESEDEL")) ? "" : tempvalue;
            // A zero is kept distinct from unset. "ORDER_MAX_COUNT=0" stores "0", because "0" is
            // not whitespace, while "ORDER_MAX_COUNT=" or a missing key stores "". Code reading
            // this field therefore sees three cases: "", a number as text, or other text that will
            // not parse.
            logistikConfig._ORDER_MAX_COUNT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_MAX_COUNT")) ? "" : tempvalue;
            logistikConfig._ORDER_SKIP_NO_QUANT_ROWS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_SKIP_NO_QUANT_ROWS")) ? "" : tempvalue;
            logistikConfig._ORDER_SET_FLAG_FS_ON_COMPLETE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_SET_FLAG_FS_ON_COMPLETE")) ? "" : tempvalue;
            logistikConfig._DISABLE_LOCK_USING_REMARK = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DISABLE_LOCK_USING_REMARK")) ? "" : tempvalue;
            logistikConfig._DISABLE_ORDER_SKIP_NO_QUANT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DISABLE_ORDER_SKIP_NO_QUANT")) ? "" : tempvalue;
            // Ports are stored as raw strings, so "SERVICEPORT=8080" becomes "8080". Out-of-range
            // text such as "99999" or a negative number is accepted here as well, since Get does
            // not check the range. The same applies to WEB_SERVER_PORT further down.
            logistikConfig._SERVICEPORT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "SERVICEPORT")) ? "" : tempvalue;
            logistikConfig._SERVICEDISPLAYNAME = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "SERVICEDISPLAYNAME")) ? "" : tempvalue;
            logistikConfig._DB_SERVER_NAME = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DB_SERVER_NAME")) ? "" : tempvalue;
            logistikConfig._DB_USERNAME = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DB_USERNAME")) ? "" : tempvalue;
            logistikConfig._DB_PASSWORD = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DB_PASSWORD")) ? "" : tempvalue;
            // Flag-style keys are not normalized. "1", "true", "Yes" and "J" each stay exactly as
            // typed, and their case is kept as well. Whatever later turns these strings into a
            // decision has to accept the spellings used in the file, because Get does not map them
            // onto a common form.
            logistikConfig._DB_USEINTEGRATED_SECURITY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DB_USEINTEGRATED_SECURITY")) ? "" : tempvalue;
            logistikConfig._DB_DATABASE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DB_DATABASE")) ? "" : tempvalue;
            logistikConfig._PDF_ARCHIVE_PATH = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PDF_ARCHIVE_PATH")) ? "" : tempvalue;
            logistikConfig._REMOVE_PICKLIST_ON_ZERO_ORDER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "REMOVE_PICKLIST_ON_ZERO_ORDER")) ? "" : tempvalue;
            logistikConfig._ADD_TEXTROW_ON_ZERO_ORDER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ADD_TEXTROW_ON_ZERO_ORDER")) ? "" : tempvalue;
            logistikConfig._ORDER_BATCHNR_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_BATCHNR_ENABLED")) ? "" : tempvalue;
            logistikConfig._ORDER_SERIENR_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_SERIENR_ENABLED")) ? "" : tempvalue;
            logistikConfig._ORDER_BASTFORE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_BASTFORE_ENABLED")) ? "" : tempvalue;
            // Because every line here uses IsNullOrWhiteSpace, a setting whose intended value is
            // itself a single space or tab cannot be carried through. "AICODE_GTIN_STOPCHAR= " is
            // treated as blank and stored as "". Only non-whitespace characters survive for keys
            // loaded this way.
            logistikConfig._AICODE_GTIN_PREFIX = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "AICODE_GTIN_PREFIX")) ? "" : tempvalue;
            logistikConfig._AICODE_GTIN_STOPCHAR = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "AICODE_GTIN_STOPCHAR")) ? "" : tempvalue;
            logistikConfig._AntalSokTraffarLeverantorer = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "AntalSokTraffarLeverantorer")) ? "" : tempvalue;
            logistikConfig._AntalSokTraffarBestallningar = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "AntalSokTraffarBestallningar")) ? "" : tempvalue;
            // The key name is passed as a literal string, so renaming the field does not change
            // which key is read. Changing the literal without also changing the INI file makes the
            // lookup fail to match. Depending on what GetSetting returns for an unknown key, the
            // field then silently becomes "" rather than raising an error.
            logistikConfig._WEB_SERVER_PORT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "WEB_SERVER_PORT")) ? "" : tempvalue;
            logistikConfig._WEB_SERVER_START = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "WEB_SERVER_START")) ? "" : tempvalue;
            logistikConfig._SIGNATURE_ARCHIVE_FOLDER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "SIGNATURE_ARCHIVE_FOLDER")) ? "" : tempvalue;
            logistikConfig._LOGFILE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "LOGFILE")) ? "" : tempvalue;
            logistikConfig._ArtikelSokEndastLagerVaror = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ArtikelSokEndastLagerVaror")) ? "" : tempvalue;
            // The order of these lines does not affect the result. Each assignment reads one key
            // and writes one distinct field, and no line reads a field written by another line.
            // New settings can therefore be inserted anywhere, as long as the section constant on
            // the line is the right one.
            logistikConfig._DELIVERY_ALWAYS_POSITIVE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DELIVERY_ALWAYS_POSITIVE")) ? "" : tempvalue;
            logistikConfig._SPCSCommonFiles = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "SPCSCommonFiles")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_FRXFILE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_FRXFILE")) ? "" : tempvalue;
            logistikConfig._PRINT_LEV_FRXFILE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_LEV_FRXFILE")) ? "" : tempvalue;
            // File-name settings for reports are stored as given, so Get does not check that the
            // referenced files exist or can be opened. A missing report file is only noticed by
            // the code that later loads it.
            logistikConfig._PRINT_USE_FASTREPORTS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_USE_FASTREPORTS")) ? "" : tempvalue;
            logistikConfig._SERVER_KOLLI_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "SERVER_KOLLI_MODE")) ? "" : tempvalue;
            logistikConfig._BOOKING_SET_PRINTED_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "BOOKING_SET_PRINTED_MODE")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_ROWSFILTER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PRINT_FS_ROWSFILTER")) ? "" : tempvalue;
            // This line goes back to the fully qualified
            // LogistikLib.Logistik2sConfig.SECTION_GENERAL form. It reads the same section as the
            // lines around it.
            logistikConfig._SERVER_ORDER_DB_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(LogistikLib.Logistik2sConfig.SECTION_GENERAL, "SERVER_ORDER_DB_MODE")) ? "" : tempvalue;
            logistikConfig._DB_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "DB_ENABLED")) ? "" : tempvalue;
            logistikConfig._ORDER_INSTRUCTION_FIELD = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_INSTRUCTION_FIELD")) ? "" : tempvalue;
            // Last key in this run that comes from SECTION_GENERAL. From the next line on, every
            // key is read from SECTION_PDA, except the single line just before the return. A key
            // placed under the wrong section header in the INI file will not be found by the
            // lookup that expects it elsewhere.
            logistikConfig._ORDER_SET_FLAG_ED_ON_COMPLETE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "ORDER_SET_FLAG_ED_ON_COMPLETE")) ? "" : tempvalue;
            // First key read from SECTION_PDA. The regular expression is kept as plain text and is
            // not compiled here, so an invalid pattern does not make Get fail. Any error appears
            // only when the pattern is later compiled or used.
            logistikConfig._BARCODE_MAPPING_REGEX = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "BARCODE_MAPPING_REGEX")) ? "" : tempvalue;
            logistikConfig._GUI_FRONT_BUTTON_ORDER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_FRONT_BUTTON_ORDER")) ? "" : tempvalue;
            logistikConfig._GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS")) ? "" : tempvalue;
            logistikConfig._GUI_FS_POPULATE_TB_VANTAS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_FS_POPULATE_TB_VANTAS")) ? "" : tempvalue;
            logistikConfig._GUI_FS_AUTO_REST = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_FS_AUTO_REST")) ? "" : tempvalue;
            logistikConfig._GUI_FS_SCANNER_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_FS_SCANNER_MODE")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_KUNDNR = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_KUNDNR")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_KUNDNAMN = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_KUNDNAMN")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_POPULATED_TB_VANTAS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_POPULATED_TB_VANTAS")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_POP_TB_VANTAS_WHAT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_POP_TB_VANTAS_WHAT")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_AUTOMATIC_PICK = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_AUTOMATIC_PICK")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SCANNER_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SCANNER_MODE")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_PRICE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_PRICE")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_ENABLE_KOLLI = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_ENABLE_KOLLI")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_WARN_ON_OVERDELIVERY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_WARN_ON_OVERDELIVERY")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_WARN_ON_UNDERDELIVERY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_WARN_ON_UNDERDELIVERY")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_PACKAGES_METHOD = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_PACKAGES_METHOD")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_TEXTROWS_METHOD = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_TEXTROWS_METHOD")) ? "" : tempvalue;
            logistikConfig._GUI_BEST_WARN_ON_OVERDELIVERY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_WARN_ON_OVERDELIVERY")) ? "" : tempvalue;
            logistikConfig._GUI_BEST_WARN_ON_UNDERDELIVERY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_WARN_ON_UNDERDELIVERY")) ? "" : tempvalue;
            logistikConfig._GUI_BEST_SEARCH_ART_DEF_SORT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_SEARCH_ART_DEF_SORT")) ? "" : tempvalue;
            logistikConfig._GUI_BEST_SEARCH_SUP_DEF_SORT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_SEARCH_SUP_DEF_SORT")) ? "" : tempvalue;
            // Hit limits are not bounded here. "GUI_BEST_SEARCH_ART_MAX_HITS=-5" or "=1000000" is
            // stored verbatim, and the same holds for the supplier limit on the next line. Any
            // clamping has to be done where the value is consumed.
            logistikConfig._GUI_BEST_SEARCH_ART_MAX_HITS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_SEARCH_ART_MAX_HITS")) ? "" : tempvalue;
            logistikConfig._GUI_BEST_SEARCH_SUP_MAX_HITS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_SEARCH_SUP_MAX_HITS")) ? "" : tempvalue;
            logistikConfig._GUI_BEST_CREATE_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_BEST_CREATE_MODE")) ? "" : tempvalue;
            logistikConfig._GUI_LEVERANS_REQUIRE_SIGNATURE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_LEVERANS_REQUIRE_SIGNATURE")) ? "" : tempvalue;
            logistikConfig._GUI_LEVERANS_PRINT_RECIEPT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_LEVERANS_PRINT_RECIEPT")) ? "" : tempvalue;
            // "GUI_LEVERANS_COPIES=0" keeps "0", while an empty or whitespace-only entry becomes
            // "". Callers can tell an explicit zero from an unset value only by comparing against
            // "" before parsing.
            logistikConfig._GUI_LEVERANS_COPIES = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_LEVERANS_COPIES")) ? "" : tempvalue;
            logistikConfig._MAILDN_LEV_SEND_MAIL_FLAG = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "MAILDN_LEV_SEND_MAIL_FLAG")) ? "" : tempvalue;
            // Address settings are a single raw string each. If the file lists several recipients
            // with a separator, Get neither splits nor validates them; the whole text, including
            // the separators, lands in the field.
            logistikConfig._MAILDN_LEV_DEFAULT_RECIPIENT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "MAILDN_LEV_DEFAULT_RECIPIENT")) ? "" : tempvalue;
            logistikConfig._MAILDN_LEV_BCC = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "MAILDN_LEV_BCC")) ? "" : tempvalue;
            // This is the only line that tests with IsNullOrEmpty instead of IsNullOrWhiteSpace.
            // For DELIVERY_LIST_FILTER, a value of "   " is therefore stored as "   " rather than
            // "", while null and "" still become "". Code reading this field can receive
            // whitespace-only text, which no other field loaded here can hold.
            logistikConfig._DELIVERY_LIST_FILTER = string.IsNullOrEmpty(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "DELIVERY_LIST_FILTER")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SEARCH_ORDER_DEF_SORT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SEARCH_ORDER_DEF_SORT")) ? "" : tempvalue;
            logistikConfig._ORDERDETAIL_ON_GENERIC_BARCODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "ORDERDETAIL_ON_GENERIC_BARCODE")) ? "" : tempvalue;
            // Package default quantities, weights, volumes and sizes are stored as text in
            // whatever number format the file uses. "1,5" and "1.5" are both kept unchanged, so
            // which decimal separator is accepted is decided by the later parsing, not by Get.
            logistikConfig._KOLLI_DEFAULT_QUANTITY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_QUANTITY")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_NETWEIGHT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_NETWEIGHT")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_NETVOLUME = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_NETVOLUME")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_GROSS_WEIGHT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_GROSS_WEIGHT")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_GROSS_VOLUME = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_GROSS_VOLUME")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_M2 = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_M2")) ? "" : tempvalue;
            logistikConfig._KOLLI_HIDE_DIALOG = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_HIDE_DIALOG")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_TRANSACTION_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_TRANSACTION_MODE")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_DISPATCHER_BAR = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_DISPATCHER_BAR")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_COMMANDBAR = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_COMMANDBAR")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_PACKAGE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_PACKAGE")) ? "" : tempvalue;
            // The key literal keeps the mixed casing "SCANNER_AICODEField", matching the field
            // name. Whether a differently cased key in the file would still match depends on
            // GetSetting, so the spelling is left exactly as it is written here.
            logistikConfig._SCANNER_AICODEField = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_AICODEField")) ? "" : tempvalue;
            logistikConfig._SCANNER_AICODE_DEFAULT_VALUE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_AICODE_DEFAULT_VALUE")) ? "" : tempvalue;
            logistikConfig._SCANNER_AICODE_DEF_QTY_VAL = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_AICODE_DEF_QTY_VAL")) ? "" : tempvalue;
            logistikConfig._SCANNER_USE_CODE_TYPE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_USE_CODE_TYPE")) ? "" : tempvalue;
            logistikConfig._MAN_DELIN_PRICE_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "MAN_DELIN_PRICE_MODE")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_DETAIL_QUANTITY_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_DETAIL_QUANTITY_MODE")) ? "" : tempvalue;
            logistikConfig._ORDER_BACK_ORDER_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "ORDER_BACK_ORDER_MODE")) ? "" : tempvalue;
            // The scanner lines from here down form a grid of per-screen code-type switches, with
            // one key per combination of screen prefix and code type. Each switch is loaded
            // independently. A missing combination becomes "" without affecting the other keys of
            // the same screen.
            logistikConfig._SCANNER_USE_DELIM_CODES = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_USE_DELIM_CODES")) ? "" : tempvalue;
            logistikConfig._KOLLI_SUM_WEIGHT_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_SUM_WEIGHT_MODE")) ? "" : tempvalue;
            logistikConfig._KOLLI_SUM_VOLUME_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_SUM_VOLUME_MODE")) ? "" : tempvalue;
            logistikConfig._SCANNER_INVEN_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_INVEN_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_IN_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_IN_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_OUT_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_OUT_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_IN_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_IN_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_IN_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_IN_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_IN_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_IN_DELIM_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_OUT_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_OUT_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_OUT_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_OUT_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_MAN_OUT_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_MAN_OUT_DELIM_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_INVEN_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_INVEN_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_INVEN_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_INVEN_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_INVEN_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_INVEN_DELIM_ENABLED")) ? "" : tempvalue;
            // Each scanner switch line follows the same blank-to-"" rule, so a screen prefix whose
            // keys are all absent ends up with all of its fields set to "". Get does not supply
            // any other default for them.
            logistikConfig._SCANNER_TEST_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_TEST_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_TEST_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_TEST_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_TEST_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_TEST_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_TEST_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_TEST_DELIM_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ARTINFO_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ARTINFO_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ARTINFO_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ARTINFO_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ARTINFO_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ARTINFO_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ARTINFO_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ARTINFO_DELIM_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_DEL_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_DEL_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_DEL_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_DEL_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_DEL_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_DEL_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_DEL_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_DEL_DELIM_ENABLED")) ? "" : tempvalue;
            // Two prefixes appear here, SCANNER_ORD_ROW and SCANNER_ORD_ART, and each has its own
            // four keys. Setting one group does not fill in the other; both have to be present in
            // the file if both are to be non-empty.
            logistikConfig._SCANNER_ORD_ROW_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ROW_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ROW_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ROW_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ROW_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ROW_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ROW_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ROW_DELIM_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ART_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ART_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ART_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ART_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ART_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ART_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_ORD_ART_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_ORD_ART_DELIM_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_BOOK_AICODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_BOOK_AICODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_BOOK_EANCODE_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_BOOK_EANCODE_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_BOOK_CODE39_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_BOOK_CODE39_ENABLED")) ? "" : tempvalue;
            logistikConfig._SCANNER_BOOK_DELIM_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SCANNER_BOOK_DELIM_ENABLED")) ? "" : tempvalue;
            // The three size defaults are read independently. A file that sets only the height
            // leaves the length and width fields at "", and Get does not derive or copy one
            // dimension from another.
            logistikConfig._KOLLI_DEFAULT_HEIGHT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_HEIGHT")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_LENGTH = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_LENGTH")) ? "" : tempvalue;
            logistikConfig._KOLLI_DEFAULT_WIDTH = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "KOLLI_DEFAULT_WIDTH")) ? "" : tempvalue;
            logistikConfig._PRINT_FS_ORDER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "PRINT_FS_ORDER")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_ORDERED_QTY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_ORDERED_QTY")) ? "" : tempvalue;
            // Initial-value settings keep "0" as "0", while a blank entry or a missing key becomes
            // "". The same applies to ORDER_INITIAL_VALUE a couple of lines below.
            logistikConfig._INVENTORY_INITIAL_VALUE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "INVENTORY_INITIAL_VALUE")) ? "" : tempvalue;
            logistikConfig._INVENTORY_SCANNER_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "INVENTORY_SCANNER_MODE")) ? "" : tempvalue;
            logistikConfig._ORDER_INITIAL_VALUE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "ORDER_INITIAL_VALUE")) ? "" : tempvalue;
            logistikConfig._GUI_ORDER_SHOW_SHIPDATE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "GUI_ORDER_SHOW_SHIPDATE")) ? "" : tempvalue;
            logistikConfig._PICKLIST_ORDER_MODE = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "PICKLIST_ORDER_MODE")) ? "" : tempvalue;
            logistikConfig._SHOW_CHANGEWAYOFDELIVERY = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SHOW_CHANGEWAYOFDELIVERY")) ? "" : tempvalue;
            logistikConfig._SHOW_CHANGEDISPATCHER = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "SHOW_CHANGEDISPATCHER")) ? "" : tempvalue;
            // The command text, the enable flag and the parameters are three separate strings,
            // loaded in that order. Get only stores them and runs nothing. Whether the command may
            // run when the flag is set but the command text is "" is left to the code that reads
            // these fields.
            logistikConfig._RUN_PROGRAM_AFTER_PICKLIST_CMD = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "RUN_PROGRAM_AFTER_PICKLIST_CMD")) ? "" : tempvalue;
            logistikConfig._RUN_PROGRAM_AFTER_PICKLIST_ENABLED = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "RUN_PROGRAM_AFTER_PICKLIST_ENABLED")) ? "" : tempvalue;
            logistikConfig._RUN_PROGRAM_AFTER_PICKLIST_PARAMS = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_PDA, "RUN_PROGRAM_AFTER_PICKLIST_PARAMS")) ? "" : tempvalue;
            // Unlike the lines around it, this key is read from SECTION_GENERAL. It must sit under
            // that section in the INI file; putting it under the PDA section would leave the field
            // at "".
            logistikConfig._PICKLIST_REMEMBER_SERIAL_ON_SPLIT = string.IsNullOrWhiteSpace(tempvalue = iniparser.GetSetting(Logistik2sConfig.SECTION_GENERAL, "PICKLIST_REMEMBER_SERIAL_ON_SPLIT")) ? "" : tempvalue;
            // Returns the populated object. The parser is not stored on the instance, so the
            // object keeps no link to the file once Get returns.
            return logistikConfig;
        }
    }
}
