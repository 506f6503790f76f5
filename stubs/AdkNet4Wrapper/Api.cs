// Stand-in for the Visma ADK (AdkNet4Wrapper.Api): the functions, structs and enums the tree calls.
// Records live in the company's SQLite database (see AdkStore), so what ADK calls write the
// company SQL reads, and the other way round.
namespace AdkNet4Wrapper
{
    public static partial class Api
    {
        public struct ADKERROR
        {
            public int lRc;
            public int lDbTable;
            public int lField;
        }

        public enum ADK_FIELD_TYPE { ADK_UNKNOWN, ADK_STRING, ADK_DOUBLE, ADK_BOOL, ADK_DATE }

        public enum ADK_ADDRESSTYPE { ADK_ADDRESSTYPE_INVOICE, ADK_ADDRESSTYPE_DELIVERY }

        // Session
        public static ADKERROR AdkOpen(ref string commonFiles, ref string companyPath) => AdkStore.Open(commonFiles, companyPath, null, null);
        public static ADKERROR AdkOpen2(ref string commonFiles, ref string companyPath, ref string user, ref string password) => AdkStore.Open(commonFiles, companyPath, user, password);
        public static ADKERROR AdkClose() => AdkStore.Close();
        public static ADKERROR AdkGetVersion(ref int major, ref int minor) { major = AdkStore.VersionMajor; minor = AdkStore.VersionMinor; return default(ADKERROR); }
        public static ADKERROR AdkGetVariant(ref int variant, ref int outVariant, ref string text, int len, ref string password) => AdkStore.GetVariant(ref variant, ref outVariant, ref text, len);
        public static ADKERROR AdkGetErrorText(ref ADKERROR error, int type, ref string text, int len) { text = AdkStore.Pad(AdkStore.ErrorText(error.lRc), len); return default(ADKERROR); }

        // Structs and metadata
        public static int AdkCreateData(int db) => AdkStore.CreateData(db);
        public static ADKERROR AdkDeleteStruct(int h) => AdkStore.DeleteStruct(h);
        public static ADKERROR AdkGetType(int h, int field, ref ADK_FIELD_TYPE type) => AdkStore.GetType(h, field, ref type);
        public static ADKERROR AdkGetLength(int h, int field, ref int len) => AdkStore.GetLength(h, field, ref len);
        public static ADKERROR AdkGetFieldName(int db, int field, ref string name, int len) => AdkStore.GetFieldName(db, field, ref name, len);
        public static ADKERROR AdkGetTimestampField(int h, ref int field) => AdkStore.GetTimestampField(h, ref field);
        public static bool AdkIsReadWrite(int h, int field) => AdkStore.IsReadWrite(h, field);

        // Field values
        public static ADKERROR AdkGetStr(int h, int field, ref string value, int len) => AdkStore.GetStr(h, field, ref value, len);
        public static ADKERROR AdkGetDouble(int h, int field, ref double value) => AdkStore.GetDouble(h, field, ref value);
        public static ADKERROR AdkGetBool(int h, int field, ref int value) => AdkStore.GetBool(h, field, ref value);
        public static ADKERROR AdkGetDate(int h, int field, ref int value) => AdkStore.GetDate(h, field, ref value);
        public static ADKERROR AdkSetStr(int h, int field, ref string value) => AdkStore.Set(h, field, value, ADK_FIELD_TYPE.ADK_STRING);
        public static ADKERROR AdkSetDouble(int h, int field, double value) => AdkStore.Set(h, field, value, ADK_FIELD_TYPE.ADK_DOUBLE);
        public static ADKERROR AdkSetBool(int h, int field, int value) => AdkStore.Set(h, field, value != 0, ADK_FIELD_TYPE.ADK_BOOL);
        public static ADKERROR AdkSetDate(int h, int field, int value) => AdkStore.Set(h, field, value, ADK_FIELD_TYPE.ADK_DATE);

        // Child rows
        public static int AdkCreateDataRow(int db, int rows) => AdkStore.CreateDataRow(db, rows);
        public static int AdkGetDataRow(int rows, int index) => AdkStore.GetDataRow(rows, index);
        public static ADKERROR AdkGetData(int h, int field, int index, ref int row) => AdkStore.GetData(h, field, index, ref row);
        public static ADKERROR AdkSetData(int h, int field, int rows) => AdkStore.SetData(h, field, rows);
        public static ADKERROR AdkDeleteRow(int h, int index) => AdkStore.DeleteRow(h, index);

        // Navigation and writes
        public static ADKERROR AdkSetSortOrder(int h, ADK_SORT_ORDER order) => AdkStore.SetSortOrder(h, (int)order);
        public static ADKERROR AdkFind(int h) => AdkStore.Find(h, false);
        public static ADKERROR AdkFind2(int h, int flag) => AdkStore.Find(h, false);
        public static ADKERROR AdkFindEx(int h, int flag) => AdkStore.Find(h, flag != 0);
        public static ADKERROR AdkFirst(int h) => AdkStore.Move(h, AdkStore.Nav.First);
        public static ADKERROR AdkLast(int h) => AdkStore.Move(h, AdkStore.Nav.Last);
        public static ADKERROR AdkNext(int h) => AdkStore.Move(h, AdkStore.Nav.Next);
        public static ADKERROR AdkNextEx(int h, int includeRows) => AdkStore.Move(h, AdkStore.Nav.Next);
        public static ADKERROR AdkPrevious(int h) => AdkStore.Move(h, AdkStore.Nav.Previous);
        public static ADKERROR AdkAdd(int h) => AdkStore.Add(h);
        public static ADKERROR AdkUpdate(int h) => AdkStore.Update(h);
        public static ADKERROR AdkDelete(int h) => AdkStore.Delete(h);

        // Dates, booking years and prices
        public static ADKERROR AdkDateToLong(ref string date, ref int value) => AdkStore.DateToLong(date, false, ref value);
        public static ADKERROR AdkDateTimeToLong(ref string date, ref int value) => AdkStore.DateToLong(date, true, ref value);
        public static ADKERROR AdkLongToDate(int value, ref string date, int len) { date = AdkStore.Pad(AdkStore.LongToDate(value), len); return default(ADKERROR); }
        public static ADKERROR AdkGetBookingYearId(int date, ref string id, int len) => AdkStore.GetBookingYearId(date, ref id, len);
        public static ADKERROR AdkGetCustomerPrice(ref string customerNo, ref string articleNo, double quantity, int a, int b, int c, int d, ref double price)
            => AdkStore.GetCustomerPrice(customerNo, articleNo, quantity, ref price);
    }
}
