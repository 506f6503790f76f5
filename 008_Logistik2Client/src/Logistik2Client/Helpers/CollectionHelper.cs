using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Logistik2Client.Helpers
{
    /// <summary>
    /// Shows a list of models as a DataTable for grids and filters: one column per public
    /// property, plus "HashCode" (the model's hash, to find its row) and "instance" (the model
    /// itself).
    /// </summary>
    public static class CollectionHelper
    {
        public static DataTable ConvertTo<T>(IList<T> list)
        {
            DataTable table = new DataTable(typeof(T).Name);
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(typeof(T)))
            {
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            table.Columns.Add("HashCode", typeof(int));
            table.Columns.Add("instance", typeof(T));
            foreach (T item in list)
            {
                AddTo<T>(table, item);
            }
            return table;
        }

        /// <summary>
        /// The models of the table's rows, in row order. Values edited in the table's columns
        /// are written back to the models' settable properties first.
        /// </summary>
        public static IList<T> ConvertTo<T>(DataTable table)
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                T item = (T)row["instance"];
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(typeof(T)))
                {
                    object value = row[prop.Name];
                    if (!prop.IsReadOnly && value != DBNull.Value && !Equals(value, prop.GetValue(item)))
                    {
                        prop.SetValue(item, value);
                    }
                }
                list.Add(item);
            }
            return list;
        }

        public static void AddTo<T>(DataTable table, T item)
        {
            DataRow row = table.NewRow();
            row["instance"] = item;
            table.Rows.Add(row);
            UpdateRowFromBaseObject<T>(row);
        }

        /// <summary>
        /// Copies the property values of the row's "instance" into its columns.
        /// </summary>
        public static void UpdateRowFromBaseObject<T>(DataRow row)
        {
            T item = (T)row["instance"];
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(typeof(T)))
            {
                row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
            }
            row["HashCode"] = item.GetHashCode();
        }
    }
}
