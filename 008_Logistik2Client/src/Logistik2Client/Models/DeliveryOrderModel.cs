/*
 * Wraps a server TLogOrder for a delivery screen. Its rows become DeliveryOrderRowModel items,
 * which the grid sees as a cached DataTable, and GetRawData converts that table back into the
 * order's row array before returning the order. The signature text is also written into the order
 * header's erref field, and property changes are raised for binding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Data;
using Logistik2Client.Helpers;

namespace Logistik2Client.Models {
	public class DeliveryOrderModel : INotifyPropertyChanged {
		#region ctor
		public DeliveryOrderModel() {
			orderdata = new TLogOrder();
			orderdata.Orderhuvud = new TLogOrderhuvud();
			orderdata.Orderrader = null;
			items = new BindingList<DeliveryOrderRowModel>();
		}

		public DeliveryOrderModel(TLogOrder item) {
			if (item == null) {
				throw new System.ArgumentNullException("item");
			}

			orderdata = item;
			items = new BindingList<DeliveryOrderRowModel>();

			if (item.Orderrader != null) {
				bool istestRow = false;

				foreach (TLogOrderrad osr in item.Orderrader) {
					istestRow = false;
					// A row with a negative antal is built as a test row, so antal -1 sets the
					// flag and antal 0 does not.
					if (osr.antal < 0) {
						istestRow = true;
					}
					DeliveryOrderRowModel prm = new DeliveryOrderRowModel(osr,istestRow);
					items.Add(prm);
				}
			}
		}
		#endregion

		#region Internal variables
		IList<DeliveryOrderRowModel> items;
		Bitmap signature;
		string signaturePlaintext = string.Empty;
		TLogOrder orderdata;
		private DataTable asTable;
		#endregion

		#region Properties
		public string OrderNo {
			get {
				string orderno;
				try {
					// Any exception while reading the header, such as one caused by a null
					// Orderhuvud, gives N/A.
					orderno = orderdata.Orderhuvud.ordernr.ToString();
				} catch (Exception) {
					return "N/A";
				}
				return orderno;
			}
		}

		public Bitmap Signature {
			get { return signature; }

			set {
				signature = value;
				this.FirePropertyChanged("Signature");
			}
		}

		public string SignaturePlainText {
			get { return signaturePlaintext; }

			set {
                signaturePlaintext = value;
                try
                {
                    // An error writing to the header is ignored, so the plain text is still stored
                    // and the change notice still fires.
                    orderdata.Orderhuvud.erref = value;
                }
                catch { }
				this.FirePropertyChanged("SignaturePlainText");
			}
		}

		public DataTable ItemList {
			get {
				// The table is built from the rows once and then cached, so every later read
				// returns the same table.
				if (asTable == null) {
					asTable = CollectionHelper.ConvertTo<DeliveryOrderRowModel>(items);
				}
				return asTable;
			}
		}
        


		#endregion

		public TLogOrder GetRawData() {
			// Make sure the data is up to date.
			items = CollectionHelper.ConvertTo<DeliveryOrderRowModel>(this.ItemList);

            if (items.Count == 0)
            {
                // An order with no rows gets a null row array, not an empty one.
                orderdata.Orderrader = null;
            }

			if (items.Count > 0) {
				orderdata.Orderrader = new TLogOrderrad[items.Count];
				int c = 0;
				foreach (DeliveryOrderRowModel row in items) {
					TLogOrderrad osr = row.GetRawData();
					orderdata.Orderrader[c] = osr;
					c++;
				}
			}

			return orderdata;
		}

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;

		protected void FirePropertyChanged(string propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

}
