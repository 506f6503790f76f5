/*
 * Builds a select statement for an AdkModel subclass from its attributes. The type's
 * AdminDBTableNameAttribute gives the table, and each property's AdminDBNameAttribute gives a
 * column aliased to the property name, so result columns carry property names. ToSQL checks the
 * base type, gets the column list from Projection and the table from TableName, then assembles the
 * text.
 */
using BELNOLIO.Adk.Attributes;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BELNOLIO.Helpers.ODBC
{
    public static class ODCBHelperExtension
    {
        internal static string ToSQL(this Type t, string cond = null, string[] extra = null, string[] except = null)
        {
            if (!t.IsSubclassOf(typeof(AdkModel)))
            {
                throw new NotSupportedException("The class must inherit from AdkModel");
            }
            var props = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string[] projection = t.Projection(extra, except);
            var table = t.TableName();
            if (table == null)
            {
                throw new MissingFieldException($"Tablename is not mapped for type {t}");
            }

            var sb = new StringBuilder();
            sb.Append($"select ");
            sb.Append(string.Join(", ", projection)).Append(" ");
            sb.Append($"from ").Append(table);
            // The always-true 1=1 lets cond follow a plain " and ". cond is pasted in as raw SQL:
            // for example, cond "kundnr = ?" gives "... from T where 1=1  and kundnr = ? ".
            sb.Append($" where 1=1 ");
            if (cond != null)
            {
                sb.Append($" and ").Append(cond).Append(" ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Entries take the form "dbname AS PropertyName". extra is appended verbatim, and exclude
        /// removes entries by exact string match, so it must name the whole aliased entry. Except
        /// also drops duplicate entries.
        /// </summary>
        internal static string[] Projection(this Type t, string[] extra = null, string[] exclude = null)
        {
            var dbfields = t
                .GetAdminDBNameAttribute()
                .Select(x => x.Value + " AS " + x.Key); // propertyName = fieldName = Value AS Key
            var projection = dbfields
                .ToList();
            if (projection.Count == 0)
            {
                throw new NotImplementedException("The model does not have any dbname attributes");
            }
            if (extra != null)
            {
                projection.AddRange(extra);
            }
            if (exclude != null)
            {
                projection = projection
                    .Except(exclude)
                    .ToList();
            }
            return projection.ToArray();
        }

        internal static string TableName(this Type t)
        {
            return t.GetTableName();
        }

        private static Dictionary<string, string> GetAdminDBNameAttribute(this Type t)
        {
            var dict = new Dictionary<string, string>();
            var props = t.GetProperties();
            foreach (var property in props)
            {
                var attrs = property.GetCustomAttributes(true);
                foreach (var attr in attrs)
                {
                    if (attr is AdminDBNameAttribute ad)
                    {
                        var key = property.Name;
                        var value = ad.DbName;
                        // Add throws ArgumentException if one property carries more than one
                        // AdminDBNameAttribute.
                        dict.Add(key, value);
                    }
                }
            }
            return dict;
        }
        private static string GetTableName(this Type t)
        {
            // Attributes inherited from base types are included. The first
            // AdminDBTableNameAttribute found wins, and a null result here becomes a
            // MissingFieldException in ToSQL.
            var attrs = t.GetCustomAttributes(true);
            foreach (var attr in attrs)
            {
                if (attr is AdminDBTableNameAttribute ad)
                {
                    return ad.TableName;
                }
            }

            return null;
        }
    }
}
