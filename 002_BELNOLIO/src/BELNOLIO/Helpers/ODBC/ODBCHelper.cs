using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;

namespace BELNOLIO.Helpers.ODBC
{
    /// <summary>
    /// Owns one ODBC connection, opened in the constructor unless connect is false. Fill opens
    /// and closes a closed connection by itself, so queries still work without Connect.
    /// </summary>
    public class ODBCHelper : IDisposable
    {
        OdbcConnection thesqlconnection;
        public ODBCHelper(string connectionstring, bool connect = true)
        {
            this.thesqlconnection = new OdbcConnection(connectionstring);
            if (connect)
            {
                Connect();
            }
        }
        public OdbcConnection Connection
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
        /// ODBC binds parameters by position, so values in p must follow the order of the ?
        /// markers in query. A parameter object given in p passes on its Value. With no values
        /// this uses the overload without parameters.
        /// </summary>
        public DataTable GetAsTable(string query, params object[] p)
        {
            if (p == null || p.Count() == 0)
            {
                return this.GetAsTable(query);
            }
            using (var command = new OdbcCommand(query, Connection))
            using (var da = new OdbcDataAdapter(command))
            {
                var dataTbl = new DataTable("Name");
                var parms = p.Select(q =>
                {
                    return new OdbcParameter()
                    {
                        Value = q is IDataParameter ? ((IDataParameter)q).Value : q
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
            using (var command = new OdbcCommand(query, Connection))
            using (var da = new OdbcDataAdapter(command))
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
