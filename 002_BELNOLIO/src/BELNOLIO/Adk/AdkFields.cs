using System.Collections.Generic;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk
{
    /// <summary>
    /// The field names the ADK gives for each table, indexed by table number as GenericMapClass
    /// reads them. A table's list ends at the first field the ADK has no name for.
    /// </summary>
    public static class AdkFields
    {
        public const int TABLE_COUNT = 66;

        public static string[][] GetAvailableFields()
        {
            var tables = new string[TABLE_COUNT][];
            for (int table = 0; table < TABLE_COUNT; table++)
            {
                var names = new List<string>();
                string name = new string(' ', 30);
                while (Api.AdkGetFieldName(table, names.Count, ref name, 30).lRc == 0)
                    names.Add(name.Trim());
                tables[table] = names.ToArray();
            }
            return tables;
        }
    }

    /// <summary>
    /// Field numbers of the seller register.
    /// </summary>
    public static class AdminSeller
    {
        public static class SELLER
        {
            public const int SignatureOfCode = 0;
            public const int NameOfCode = 1;
            public const int CodeOfSeller = 2;
            public const int CodeOfRef = 3;
            public const int CodeOfAtt = 4;
        }
    }

    /// <summary>
    /// Field numbers of the booking year register.
    /// </summary>
    public static class AdminVerificateYear
    {
        public static class BOOKINGYEAR
        {
            public const int Id = 0;
            public const int Start = 1;
            public const int End = 2;
        }
    }
}
