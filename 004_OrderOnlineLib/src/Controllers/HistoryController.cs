/*
 * Returns a customer's order history as one response item per article row. A single ODBC query
 * joins document headers in oof with their artrad rows for the requested customer number, and each
 * result row is mapped by column position. Any exception turns the response into FAILED with no
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk.Models;
using OO4Service;
using BELNOLIO.Helpers.ODBC;
using log4net;
using System.Data.Odbc;
using System.Data;
using BELNOLIO.Helpers;
using BELNOLIO.Adk;
using System.Linq.Expressions;
using static AdkNet4Wrapper.Api;

namespace OrderOnlineLib.Controllers
{
    public class HistoryController 
    {
        public HistoryController()
        {
        }

        internal GetCustomerHistoryResponse GetCustomerHistory(GetCustomerHistoryRequest req)
        {
            var result = new GetCustomerHistoryResponse() { State = (int)EXIT_CODE.OK, ErrorMessage = "" };
            result.Items = new List<GetCustomerHistoryResponseItem>();
            try
            {
               
                // Only documents whose makul and ej_klar are both 0 are joined. The select list
                // has datum2 twice, oof's at position 3 and artrad's at 9; because the mapping
                // below reads positions 0 to 11, reordering or inserting columns shifts every
                // field.
                var history_query = "select oof.doknr,oof.doktyp, oof.datum1, oof.datum2,  artrad.artnr, artrad.antal1, artrad.antal2, artrad.pris_st_i, artrad.radnr, artrad.datum2, artrad.enhet, artrad.timestamp, oof.koppl_dok1, oof.koppl_dok2 " +
"from oof " +
"inner join artrad on oof.doktyp = artrad.typ and oof.doknr = artrad.doknr and oof.makul = 0 and oof.ej_klar = 0 where kundnr = ? ";

                using (new VismaController(true))
                {
                    using (var table = new DataTable())
                    {

                        using (ODBCHelper myOdbcHelper = AdkUtils.GetSQLHelper(true))
                        {
                            // Produces exactly one parameter, matching the single ? in the query.
                            var adb = GetParameters(req);
                            using (var myCommand = new OdbcCommand(history_query, myOdbcHelper.Connection))
                            {
                                if( adb.Count > 0)
                                {
                                    myCommand.Parameters.AddRange(adb.ToArray());
                                }
                                using (var exrateAdapter = new OdbcDataAdapter(myCommand))
                                {
                                    table.TableName = "Kundhistorik";
                                    exrateAdapter.Fill(table);
                                }
                            }
                        }

                        // No matching rows give State OK with an empty list.
                        if (table.Rows.Count == 0)
                        {
                            return result;
                        }

                        for(int i=0; i < table.Rows.Count; i++)
                        {
                            var item = table.Rows[i];
                            
                            // Document number and row number are converted without a null check,
                            // so a DB null there throws InvalidCastException and the whole call
                            // reports FAILED. Null dates become DateTime.MinValue, and null
                            // quantities and price become zero. Text columns are cast with
                            // (string), which needs them to come back as strings; Unit is the only
                            // one not trimmed.
                            var h = new GetCustomerHistoryResponseItem()
                            {
                                DocumentNo = Convert.ToInt64(item[0]),
                                DocumentType = (item[1] == DBNull.Value ? string.Empty : (string) item[1]).Trim(),
                                OrderDate = item[2] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(item[2]),
                                DeliveryDate = item[3] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(item[3]),
                                ArticleNo = (item[4] == DBNull.Value ? string.Empty : (string)item[4]).Trim(),
                                Delivered = item[5] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(item[5]),
                                Ordered = item[6] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(item[6]),
                                Price = item[7] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(item[7]),
                                RowNo = Convert.ToInt32(item[8]),
                                RowDate = item[9] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(item[9]),
                                Unit = (item[10] == DBNull.Value ? string.Empty : (string)item[10]),
                            };

                            // A string-typed timestamp column is parsed as a date; any other type
                            // is taken as a Windows file time, a count of 100-nanosecond intervals
                            // since the file-time epoch in UTC, so 0 gives that epoch itself.
                            if (table.Columns[11].DataType == typeof(string))
                            {
                                h.TimeStamp = Convert.ToDateTime(item[11]);
                            }
                            else
                            {
                                h.TimeStamp = DateTime.FromFileTimeUtc(Convert.ToInt64(item[11]));  
                            }
                            
                            result.Items.Add(h);
                        }

                       
                    }
                }
                
            }
            catch(Exception ex)
            {
                result.State = (int)EXIT_CODE.FAILED;
                result.ErrorMessage = ex.Message;
                // Rows mapped before the failure are dropped, so a FAILED response never carries
                // partial history.
                result.Items.Clear();
            }
            return result;
        }


        /// <summary>
        /// The customer number is upper-cased before binding; a null CustomerNr throws
        /// NullReferenceException here, and the catch in GetCustomerHistory reports it as FAILED.
        /// </summary>
        private static  List<OdbcParameter> GetParameters(GetCustomerHistoryRequest req)
        {
            var result = new List<OdbcParameter>();
            result.Add(new OdbcParameter("customerno", req.CustomerNr.ToUpper()));
            return result;

        }
    }

        

}
