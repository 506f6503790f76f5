using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Logistik2Client.Usercontrols
{
    /// <summary>
    /// A goods receipt grid column that colours received rows (the row's "Plockad" flag) as the
    /// order picking grid does.
    /// </summary>
    class BestRaderDataGridColoredTextBoxPlockad : DataGridTextBoxColumn
    {
        private readonly DataTable table;

        public BestRaderDataGridColoredTextBoxPlockad(DataTable connectedDataTable)
        {
            table = connectedDataTable;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // The grid may paint a row the table no longer holds while it is being cleared.
            DataRowView rowView = rowNum < source.List.Count ? source.List[rowNum] as DataRowView : null;
            if (rowView != null && rowView["Plockad"] is bool && (bool)rowView["Plockad"])
            {
                using (Brush plockadBackBrush = new SolidBrush(Settings.OrderRaderListaColorBack))
                using (Brush plockadForeBrush = new SolidBrush(Settings.OrderRaderListaColorFore))
                {
                    base.Paint(g, bounds, source, rowNum, plockadBackBrush, plockadForeBrush, alignToRight);
                }
                return;
            }
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
    }
}
