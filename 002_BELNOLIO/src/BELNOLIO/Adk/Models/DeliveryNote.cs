/*
 * Wraps a delivery note head record and its child rows. Head fields are read and written by
 * position through the inherited accessors. AddRows allocates a row block sized for the new total,
 * stores the new count in field 15 and the block pointer in field 14. LoadRows asks
 * GetChildRowData for the row count and the field holding row pointers, then wraps each pointer in
 * a DeliveryNoteRow and stores the result in rows. The rows reflect whichever record is current
 * when LoadRows runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class DeliveryNote : AdkModel
    {
        public DeliveryNote()
            : base(AdkTables.DeliveryNote)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_LEVERANTOR_1;
        }

        /// <summary>
        /// Filled only by LoadRows or an outside assignment; moving to another record does not
        /// refresh it.
        /// </summary>
        public DeliveryNoteRow[] rows { get; set; }

        public Double Document_number { get { return AsDouble(0); } }

        /// <summary>
        /// Read as an integer but written through SetAsDouble, with the int widening to double.
        /// </summary>
        public int Nrows { get { return AsInteger(15); } set { SetAsDouble(15, value); } }

        public DateTime Arrival_date { get { return AsDateTime(5); } set { SetAsDate(5, value); } }

        public Boolean Cancelled { get { return AsBoolean(6); } set { SetAsBoolean(6, value); } }

        public String Currency_code { get { return AsString(13); } set { SetAsString(13, value); } }

        public DateTime Date { get { return AsDateTime(4); } set { SetAsDate(4, value); } }

        public String Delivery_number { get { return AsString(3); } set { SetAsString(3, value); } }

        public DateTime Dn_arrival_date { get { return AsDateTime(16); } set { SetAsDate(16, value); } }
        public Boolean Dn_created_edi { get { return AsBoolean(20); } set { SetAsBoolean(20, value); } }

        public DateTime Dn_deliver_date { get { return AsDateTime(17); } set { SetAsDate(17, value); } }
        public Boolean Dn_not_done { get { return AsBoolean(19); } set { SetAsBoolean(19, value); } }
        public String Dn_number { get { return AsString(18); } set { SetAsString(18, value); } }

        public DateTime Inv_date { get { return AsDateTime(21); } set { SetAsDate(21, value); } }

        public Boolean Invoice_sent { get { return AsBoolean(12); } set { SetAsBoolean(12, value); } }
        public String Local_remark { get { return AsString(23); } set { SetAsString(23, value); } }

        public String Note1 { get { return AsString(7); } set { SetAsString(7, value); } }
        public String Note2 { get { return AsString(8); } set { SetAsString(8, value); } }
        public String Note3 { get { return AsString(9); } set { SetAsString(9, value); } }

        public String Profit_centre { get { return AsString(11); } set { SetAsString(11, value); } }
        public String Project_code { get { return AsString(10); } set { SetAsString(10, value); } }
        public String Supplier_name { get { return AsString(2); } set { SetAsString(2, value); } }
        public String Supplier_number { get { return AsString(1); } set { SetAsString(1, value); } }
        public DateTime Timestamp { get { return AsDateTime(22); } }

        // Public methods
        public void AddRows(int i)
        {
            int current_nrows = Nrows;
            // The new total is the current count plus i. For example, with Nrows 3 and i 2, a
            // block sized for 5 rows is created.
            int nrows = Nrows + i;
            //Create a new data row
            int ptrDelNoteRows = Api.AdkCreateDataRow(52, nrows);
            // The count is updated before the new block pointer is stored in field 14, so both
            // describe the same size.
            Nrows = nrows;
            Api.AdkSetData(this.adkstruct, 14, ptrDelNoteRows);
        }
        public virtual void LoadRows()
        {
            int nrows;
            int daterows_id;
            String fieldcode;

            List<DeliveryNoteRow> daterows = new List<DeliveryNoteRow>();
            // GetChildRowData supplies the row count and the id of the field whose entries are the
            // row pointers.
            GetChildRowData(out nrows, out daterows_id, out fieldcode);
            for (int i = 0; i < nrows; i++)
            {
                int daterow = 0;
                // Reads the pointer of row i from that field into daterow, which becomes the
                // handle the DeliveryNoteRow wraps.
                Api.AdkGetData(adkstruct, daterows_id, i, ref daterow);
                DeliveryNoteRow row = new DeliveryNoteRow(daterow);
                daterows.Add(row);
            }

            // Replaces rows with a fresh array. When nrows is 0, rows becomes an empty array
            // rather than null.
            rows = daterows.ToArray();
        }

    }
}
