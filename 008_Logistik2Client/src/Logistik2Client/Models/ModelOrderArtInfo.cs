using System;
using System.ComponentModel;
using System.Data;

namespace Logistik2Client.Models
{
	/// <summary>
	/// Artinfo för en orderrad
	/// </summary>
	public class ModelOrderArtInfo : IDisposable
	{

		#region public methods

		public void Dispose()
		{
			// Only drops the pallet list reference; a later read of RowDetails yields a new empty
			// list.
			rowdetails = null;
		}

		~ModelOrderArtInfo()
		{
			rowdetails = null;
		} //ModelOrderArtInfo

		#endregion //public methods

		#region public properties
		
		/// <summary>
		/// Enhet för artikeln
		/// </summary>
		public string Enhet
		{
			get
			{
				// Without an order row the text properties return an empty string rather than
				// null.
				if (this.orderrad == null) { return string.Empty; }
				return this.orderrad.enhet;
			}
		}

		/// <summary>
		/// Artikelinfo
		/// </summary>
		public TLogOrderrad OrderRad
		{
			get
			{
				return this.orderrad;
			}
			set
			{
				this.orderrad = value;
				// Lagerplats, Text and Enhet are read from orderrad, so bound views are told they
				// changed too.
				this.FirePropertyChanged("OrderRad");
				this.FirePropertyChanged("Lagerplats");
				this.FirePropertyChanged("Text");
				this.FirePropertyChanged("Enhet");
			}
		}


		/// <summary>
		/// Artikeltext
		/// </summary>
		public string Text
		{
			get
			{
				if (this.orderrad == null) { return string.Empty; }
				return this.orderrad.text;
			}
		} //Text

		/// <summary>
		/// Lagerplats för artikeln
		/// </summary>
		public string Lagerplats
		{
			get
			{
				if (this.orderrad == null) { return string.Empty; }
				return this.orderrad.lagerplats;
			}
		} //Lagerplats

        /// <summary>
        /// Antalet plockat av denna artikel i aktuell plocksession
        /// </summary>
		public double Antal
		{
			get
			{
				return this.antal;
			}
			set
			{
				this.antal =  value;
			}
		} //Antal


		/// <summary>
		/// NÃ¤r artikeln har unik individhantering, lagra hÃ¤r inscannade items under denna st
		/// </summary>
		public DataTable TestItems
		{
			get
			{
				// Created on first read with one string column "test". A table set through the
				// setter replaces it, and setting null makes the next read build a fresh one.
				if (this.testitems == null)
				{
					this.testitems = new DataTable();
					this.testitems.Columns.Add(new DataColumn("test", typeof(string)));
				}
				return this.testitems;
			}
			set
			{
				this.testitems = value;
				this.FirePropertyChanged("TestItems");
			}
		}

		/// <summary>
		/// FÃ¶r varje transaktion (plockpall), lagra info hÃ¤r
		/// </summary>
		public BindingList<ModelTransaction> RowDetails
		{
			get
			{
				// Never returns null. A null list, whether initial, set or left by Dispose, is
				// replaced by a new empty one on read.
				if (rowdetails == null) { rowdetails = new BindingList<ModelTransaction>(); }
				return this.rowdetails;
			}
			set
			{
				this.rowdetails = value;
				this.FirePropertyChanged("RowDetails");
			}
		} //RowDetails

		#endregion //public properties

		#region private methods
		#region notify changes

		/// <summary>
		/// Handle public event and make the actual implementation more flexible
		/// </summary>
		/// <param name="propertyName"></param>
		protected void FirePropertyChanged(string propertyName)
		{
			// With no subscribers the change is skipped.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged.Invoke(
					this,
					new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		} //FirePropertyChanged

		/// <summary>
		/// Event that the client may register on
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#endregion // notify changes
		#endregion // private methods

		#region private private properties
		/// <summary>
		/// Artikelinfo 
		/// </summary>
		private TLogOrderrad orderrad;
		/// <summary>
		/// Artnr, lägg den i rad för prestanda
		/// </summary>
		private string artnr = String.Empty;

		/// <summary>
		/// Varje plockpall för denna artikel
		/// </summary>
        private BindingList<ModelTransaction> rowdetails;
		
		/// <summary>
		/// Hur många plockade av detta item i en plocking?
		/// </summary>
		private double antal;

		/// <summary>
		/// Ej länkskannade items för rad, lagra dem i cache och sen ta bort vid stängning med transaktion
		/// </summary>
		DataTable testitems;
		#endregion //private private properties
	} //ModelOrderArtInfo
} //Logistik2Client.Models
