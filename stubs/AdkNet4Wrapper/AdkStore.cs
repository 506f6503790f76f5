// Stand-in for the Visma ADK: record store (first cut, compile only).
using System;
namespace AdkNet4Wrapper
{
    internal static class AdkStore
    {
        internal enum Nav { First, Last, Next, Previous }
        internal const int VersionMajor = 2020, VersionMinor = 1;
        static Api.ADKERROR E(int rc) => new Api.ADKERROR { lRc = rc };
        internal static string Pad(string s, int len) => (s ?? "").Length >= len ? (s ?? "").Substring(0, len) : (s ?? "").PadRight(len);
        internal static string ErrorText(int rc) => "ADK error " + rc;
        internal static Api.ADKERROR Open(string cf, string co, string user, string pw) => throw new NotImplementedException();
        internal static Api.ADKERROR Close() => E(0);
        internal static Api.ADKERROR GetVariant(ref int variant, ref int outVariant, ref string text, int len) => throw new NotImplementedException();
        internal static int CreateData(int db) => throw new NotImplementedException();
        internal static Api.ADKERROR DeleteStruct(int h) => throw new NotImplementedException();
        internal static Api.ADKERROR GetType(int h, int f, ref Api.ADK_FIELD_TYPE t) => throw new NotImplementedException();
        internal static Api.ADKERROR GetLength(int h, int f, ref int len) => throw new NotImplementedException();
        internal static Api.ADKERROR GetFieldName(int db, int f, ref string name, int len) => throw new NotImplementedException();
        internal static Api.ADKERROR GetTimestampField(int h, ref int f) => throw new NotImplementedException();
        internal static bool IsReadWrite(int h, int f) => throw new NotImplementedException();
        internal static Api.ADKERROR GetStr(int h, int f, ref string v, int len) => throw new NotImplementedException();
        internal static Api.ADKERROR GetDouble(int h, int f, ref double v) => throw new NotImplementedException();
        internal static Api.ADKERROR GetBool(int h, int f, ref int v) => throw new NotImplementedException();
        internal static Api.ADKERROR GetDate(int h, int f, ref int v) => throw new NotImplementedException();
        internal static Api.ADKERROR Set(int h, int f, object v, Api.ADK_FIELD_TYPE t) => throw new NotImplementedException();
        internal static int CreateDataRow(int db, int n) => throw new NotImplementedException();
        internal static int GetDataRow(int rows, int i) => throw new NotImplementedException();
        internal static Api.ADKERROR GetData(int h, int f, int i, ref int row) => throw new NotImplementedException();
        internal static Api.ADKERROR SetData(int h, int f, int rows) => throw new NotImplementedException();
        internal static Api.ADKERROR DeleteRow(int h, int i) => throw new NotImplementedException();
        internal static Api.ADKERROR SetSortOrder(int h, int so) => throw new NotImplementedException();
        internal static Api.ADKERROR Find(int h, bool nearest) => throw new NotImplementedException();
        internal static Api.ADKERROR Move(int h, Nav nav) => throw new NotImplementedException();
        internal static Api.ADKERROR Add(int h) => throw new NotImplementedException();
        internal static Api.ADKERROR Update(int h) => throw new NotImplementedException();
        internal static Api.ADKERROR Delete(int h) => throw new NotImplementedException();
        internal static Api.ADKERROR DateToLong(string d, bool withTime, ref int v) => throw new NotImplementedException();
        internal static string LongToDate(int v) => throw new NotImplementedException();
        internal static Api.ADKERROR GetBookingYearId(int d, ref string id, int len) => throw new NotImplementedException();
        internal static Api.ADKERROR GetCustomerPrice(string c, string a, double q, ref double p) => throw new NotImplementedException();
    }
}
