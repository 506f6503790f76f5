/*
 * Grid text column that colours each cell by the row's boolean "Plockad" field. True uses the
 * colours from Settings, false uses white on black text, and a row that cannot be read or cast
 * gives red with black text. The base class then paints with the chosen brushes.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Logistik2Client.Usercontrols
{
    class OrderPickListGridColoredTextBoxColumn : DataGridTextBoxColumn
    {
        private DataTable table;
        private DataGrid  grid;

		public OrderPickListGridColoredTextBoxColumn(DataTable connectedDataTable, DataGrid connectedGrid)
        {
            this.table = connectedDataTable;
            this.grid = connectedGrid;
        }
		                                                                       
		/// <summary>
		/// Brushes made here are disposed after painting. Brushes passed in by the caller are left
		/// alone, because the finally block compares each brush with the original.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			Brush origBackBrush = backBrush;
			Brush origForeBrush = foreBrush;
			try
			{
				try
				{
					DataRowView rowView = (DataRowView)source.List[rowNum];
					if ((bool)rowView["Plockad"])
					{
						backBrush = new SolidBrush(Settings.OrderRaderListaColorBack);
						foreBrush = new SolidBrush(Settings.OrderRaderListaColorFore);
					}
					else
					{
						backBrush = new SolidBrush(Color.White);
						foreBrush = new SolidBrush(Color.Black);
					}
				}
				catch
				{
					backBrush = new SolidBrush(Color.Red);
					foreBrush = new SolidBrush(Color.Black);
				}
			}
			catch
			{
			}
			finally
			{
				try
				{
					base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
				}
				finally
				{
					// Runs even if base.Paint throws, so the brushes made in this method are
					// always released.
					if (backBrush != origBackBrush)
						backBrush.Dispose();
					if (foreBrush != origForeBrush)
						foreBrush.Dispose();
				}
			}
		}
    }

}
