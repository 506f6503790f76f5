using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace BELNOLIO.Helpers.ODBC
{
    /// <summary>
    /// Owns one OLE DB connection, opened in the constructor unless connect is false. Fill opens
    /// and closes a closed connection by itself, so queries still work without Connect.
    /// </summary>
    public class ODBCHelper : IDisposable
    {
        OleDbConnection thesqlconnection;
        public ODBCHelper(string connectionstring, bool connect = true)
        {
            this.thesqlconnection = new OleDbConnection(connectionstring);
            if (connect)
            {
                Connect();
            }
        }
        public OleDbConnection Connection
        {
            get
            {
                return this.thesqlconnection;
            }
        }
        /// <summary>
        /// Clearing the field makes a second Dispose a no-op. Afterwards Connection returns null.
        /// </summary>
        public void Dispose(bool nested)
        {
            if (thesqlconnection != null)
            {
                thesqlconnection.Dispose();
            }
            thesqlconnection = null;
        }
        public void Dispose()
        {
            this.Dispose(true);

        }

        private void Connect(string constring = null)
        {
            thesqlconnection.Open();
        }
        /// <summary>
        /// OLE DB binds parameters by position, so values in p must follow the order of the ?
        /// markers in query. With no values this uses the overload without parameters.
        /// </summary>
        public DataTable GetAsTable(string query, params object[] p)
        {
            if (p == null || p.Count() == 0)
            {
                return this.GetAsTable(query);
            }
            using (var command = new OleDbCommand(query, Connection))
            using (var da = new OleDbDataAdapter(command))
            {
                var dataTbl = new DataTable("Name");
                var parms = p.Select(q =>
                {
                    return new OleDbParameter()
                    {
                        Value = q
                    };
                }).ToArray();
                command.Parameters.AddRange(parms);
                try
                {
                    da.Fill(dataTbl);
                    return dataTbl;
                }
                catch
                {
                    dataTbl.Dispose();
                    throw;
                }
            }
        }

        public DataTable GetAsTable(string query)
        {
            using (var command = new OleDbCommand(query, Connection))
            using (var da = new OleDbDataAdapter(command))
            {
                var dataTbl = new DataTable("Name");
                try
                {
                    da.Fill(dataTbl);
                    return dataTbl;
                }
                catch
                {
                    dataTbl.Dispose();
                    throw;
                }
            }
        }
    }
}
