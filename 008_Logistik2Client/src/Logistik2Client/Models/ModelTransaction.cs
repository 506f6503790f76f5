/*
 * Holds one transaction row as bindable data: each property setter stores the value and raises
 * PropertyChanged with that property's name, so bound views refresh. Antal is rounded to two
 * decimals, and Batchnr and Serienr turn null into an empty string. SSCCNr is derived by looking
 * up the kolli through KolliController by kolliradnr. Clone copies the fields directly, so the
 * copy raises no events and has no subscribers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Logistik2Client.Controllers;

namespace Logistik2Client.Models
{
	/// <summary>
	/// Transaction model that contains one row in Transaction Order.
	/// </summary>
	public class ModelTransaction : ICloneable, System.ComponentModel.INotifyPropertyChanged
	{
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private string artnr = string.Empty;
		private double antal;
		private string batchnr = string.Empty;
		private string serienr = string.Empty;
		private string bastfore = string.Empty;
		private int vismaRadNr;
		/// <summary>
		/// Starts at -1 until KolliNr is set.
		/// </summary>
		private int kolliradnr = -1;

		public ModelTransaction()
		{
		}

		public string Artnr
		{
			get { return artnr; }
			set
			{
				artnr = value;
				FirePropertyChanged("Artnr");
			}
		}
		public double Antal
		{
			get { return antal; }
			set
			{
				// Rounds to two decimals, so 1.236 is stored as 1.24.
				antal = System.Math.Round(value, 2);
				FirePropertyChanged("Antal");
			}
		}
		public string Batchnr
		{
			get 
			{
				return batchnr;
			}
			set
			{
                if (value == null)
					batchnr = string.Empty;
				else
					batchnr = value;

				FirePropertyChanged("Batchnr");
			}
		}
		public string Serienr
		{
			get
			{ 
					return serienr;
			}
			set
			{
                if (value == null)
					serienr = string.Empty;
				else
					serienr = value;

				FirePropertyChanged("Serienr");
			}
		}
		public string BastFore
		{
			get { return bastfore; }
			set
			{
				bastfore = value;
				FirePropertyChanged("BastFore");
			}
		}
		public int VismaOrderRow
		{
			get { return vismaRadNr; }
			set
			{
				vismaRadNr = value;
				FirePropertyChanged("VismaOrderRow");
			}
		}
		public int KolliNr
		{
			get { return kolliradnr; }
			set
			{
				kolliradnr = value;
				FirePropertyChanged("KolliNr");
			}
		}

		public string SSCCNr
		{
			get
			{
				// An exception from the lookup, or a kolli that is not found, gives an empty
				// string instead of an error.
				try
				{
					KolliModel model=KolliController.Instance.FindKolli(kolliradnr);
					if (model != null)
						return model.KollinrSSCCnr;
				}
				catch { }
				return string.Empty;
			}
		}

		public object Clone()
		{
			ModelTransaction t=new ModelTransaction();
			t.antal = antal;
			t.artnr = artnr;
			t.bastfore = bastfore;
			t.batchnr = batchnr;
			t.serienr = serienr;
			t.vismaRadNr = vismaRadNr;
			t.kolliradnr = kolliradnr;
			return t;
		}

		protected void FirePropertyChanged(string propertyName)
		{
			// Does nothing when no handler is attached.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
