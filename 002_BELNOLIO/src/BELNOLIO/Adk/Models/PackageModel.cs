/*
 * Wraps a package head record from the KolliHuvud table and its child rows from KolliRows. Field
 * 13 holds the row block pointer and field 14 the row count. AdkNavFindKolli positions the record
 * by order number. LoadRows then turns the current record's row pointers into PackageRowModel
 * objects in Rows, and AddRows replaces the block with one sized for more rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class PackageModel : AdkModel
    {
        public PackageModel()
            : base(AdkTables.KolliHuvud)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_KOLLIHUVUD_1;
        }

        public String Package_number { get { return AsString(0); } set { SetAsString(0, value); } }
        public String Package_reference { get { return AsString(1); } set { SetAsString(1, value); } }

        public double Quantity
        {
            get { return AsDouble(2); }
            set { SetAsDouble(2, value); }
        }

        public String Package_type { get { return AsString(3); } set { SetAsString(3, value); } }
        public double Gross_weight { get { return AsDouble(4); } set { SetAsDouble(4, value); } }
        public double Gross_volume { get { return AsDouble(5); } set { SetAsDouble(5, value); } }

        public double Net_weight { get { return AsDouble(6); } set { SetAsDouble(6, value); } }
        public double Net_volume { get { return AsDouble(7); } set { SetAsDouble(7, value); } }

        public double Area { get { return AsDouble(8); } set { SetAsDouble(8, value); } }
        public String Ident { get { return AsString(9); } set { SetAsString(9, value); } }
        public String Batch_number { get { return AsString(10); } set { SetAsString(10, value); } }

        /// <summary>
        /// Read as a long but written through SetAsDouble, so the value widens to double on the way
        /// in.
        /// </summary>
        public long Connection_document { get { return AsLong(11); } set { SetAsDouble(11, value); } }

        public DateTime Best_before { get { return AsDateTime(12); } set { SetAsDate(12, value); } }

        public PackageRowModel[] Rows { get; set; }

        /// <summary>
        /// Read as an integer but written as the value's text; for example, 7 is stored as "7".
        /// </summary>
        public int Nrows { get { return AsInteger(14); } set { SetAsString(14, value.ToString()); } }


        // Public methods
        public void AddRows(int i)
        {
            // For example, with Nrows 4 and i 1, a block sized for 5 rows is created, and then the
            // count and the new pointer in field 13 are updated.
            int nrows = Nrows + i;
            //Create a new data row
            int ptrKolliRows = Api.AdkCreateDataRow(54, nrows);
            Nrows = nrows;
            Api.AdkSetData(this.adkstruct, 13, ptrKolliRows);
        }

        public virtual bool AdkNavFindKolli(int ordernr, int radnr)
        {
            Boolean result = false;

            try
            {
                // The sort order is reset on every call, so a change made elsewhere does not
                // affect this lookup.
                AdkSortOrder = Api.ADK_SORT_ORDER.ADK_KOLLIHUVUD_1;
                Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, AdkSortOrder);
                HandleError(error);
                int index = GetAdkKeyFieldIndex(this.adktable, AdkSortOrder);

                // The order number goes into the key field of that sort order, and radnr goes into
                // field 0, Package_number, before the search.
                SetAsString(index, ordernr.ToString());
                SetAsString(0, radnr.ToString());

                error = Api.AdkFind2(this.adkstruct, 1);
                int rc = error.lRc;

                if (rc != 0)
                {
                    // Only code 115 returns false without HandleError; any other non-zero code is
                    // passed to HandleError.
                    if (rc == 115)
                    {
                        //No record was found
                        return false;
                    }
                    HandleError(error);
                }

                // A found record counts only if its key field, trimmed and upper-cased, equals
                // ordernr. radnr is not compared. For example, with ordernr 1042, a stored "1042 "
                // matches.
                if (this.AsString(index).Trim().ToUpper().CompareTo(ordernr.ToString().ToUpper()) == 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the try is rethrown as a plain Exception whose message
                // carries ordernr, radnr and the original message. The original exception is not
                // attached as an inner exception.
                throw new Exception(String.Format("AdkNavFindKolli:: [Ordernr {0}, radnr {1}] - {2:s}",
                    ordernr.ToString(),
                    radnr.ToString(),
                    ex.Message));
            }
            return result;
        }

        public virtual void LoadRows()
        {
            int nrows;
            int package_number;
            String fieldcode;

            List<PackageRowModel> daterows = new List<PackageRowModel>();
            GetChildRowData(out nrows, out package_number, out fieldcode);
            for (int i = 0; i < nrows; i++)
            {
                int daterow = 0;
                Api.AdkGetData(adkstruct, package_number, i, ref daterow);
                PackageRowModel row = new PackageRowModel(daterow);
                daterows.Add(row);
            }

            Rows = daterows.ToArray();
        }

    }
}
