/*
 * Wraps a raw TKolli package record as a bindable model whose properties read and write the
 * record's fields directly and raise PropertyChanged under the property's own name. A model is
 * built by wrapping an existing TKolli, by the default constructor, or by CreateNew, which can
 * fill fields from the application's stored package defaults. Clone gives a copy with its own
 * TKolli and content list. The transaction list and KolliId live only in the model, so GetRawItem
 * hands back the record without them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Logistik2Client.Models
{
    public class KolliModel : System.ComponentModel.INotifyPropertyChanged,System.ICloneable
    {
        /// <summary>
        /// Transactions belonging to this package; both constructors create it empty, and Add
        /// appends to it.
        /// </summary>
        private List<ModelTransaction> content;

        /// <summary>
        /// The wrapped record that every property except KolliId reads from and writes to.
        /// </summary>
        private TKolli kolli;
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        public List<ModelTransaction> Content
        {
            get
            {
                return content;
            }
        }

		#region ICloneable Members

		public object Clone()
		{
			// The default constructor already gives the copy an empty content list, so AddRange
			// below has a list to fill.
			KolliModel copy = new KolliModel();

			copy.kolli = new TKolli();

			// Scalar fields are copied one by one into a fresh TKolli, so edits to the copy's
			// fields leave the original untouched; KolliId is not copied and stays 0 on the copy.
			copy.kolli.antal = this.kolli.antal;
			copy.kolli.bastfore = this.kolli.bastfore;
			copy.kolli.batchnr = this.kolli.batchnr;
			copy.kolli.bruttovikt = this.kolli.bruttovikt;
			copy.kolli.bruttovolym = this.kolli.bruttovolym;
			copy.kolli.flakmeter = this.kolli.flakmeter;
			copy.kolli.forpfulltext = this.kolli.forpfulltext;
			copy.kolli.forpkod = this.kolli.forpkod;
			copy.kolli.kolliidentitet = this.kolli.kolliidentitet;
			copy.kolli.nettovikt = this.kolli.nettovikt;
			copy.kolli.nettovolym = this.kolli.nettovolym;
			copy.kolli.nr = this.kolli.nr;
			copy.kolli.length = this.kolli.length;
			copy.kolli.width = this.kolli.width;
			copy.kolli.height = this.kolli.height;
			
            if(this.kolli.rader != null)
            {
                // A new array of the same length is filled from the original, so replacing or
                // resizing one array does not affect the other; a null array stays null on the
                // copy.
                copy.kolli.rader = new TKolliRad[this.kolli.rader.Length];
                this.kolli.rader.CopyTo(copy.kolli.rader, 0);
            }

			// The copy gets its own list holding the same ModelTransaction items as the original.
			if(this.content != null)
				copy.content.AddRange(this.content);
			else
				copy.content = null;

			return copy;
		}

		#endregion

		/// <summary>
		/// Create a new kolli (typically used when creating
		/// a new shipping).
		/// 
		/// If defs is supplied, then default values
		/// will be supplied for quantity and packagecode.
		/// </summary>
		/// <param name="defs"></param>
		/// <returns></returns>
		public static KolliModel CreateNew(TKolliSettings defs)
		{
			TKolli item = new TKolli();
			
			item.rader = null;
			KolliModel model = new KolliModel(item);

			// defs is only tested for null here; the default values themselves are read from
			// Logistik2ClientI.setting.KolliDefaultValues.
			if(defs == null) return model;

			try 
			{
				// A quantity that is missing or not an integer is ignored, leaving Quantity at the
				// TKolli default.
				model.Quantity = Convert.ToInt32(Logistik2ClientI.setting.KolliDefaultValues.quantity); 
			}
			catch{}

			model.PackageType = Logistik2ClientI.setting.KolliDefaultValues.packagecode; 
			model.NetWeight = Logistik2ClientI.setting.KolliDefaultValues.netweight; 
			model.NetVolume = Logistik2ClientI.setting.KolliDefaultValues.netvolume; 
			model.GrossVolume = Logistik2ClientI.setting.KolliDefaultValues.grossvolume;
			model.GrossWeight = Logistik2ClientI.setting.KolliDefaultValues.grossweight;
			model.M2 = Logistik2ClientI.setting.KolliDefaultValues.m2; 

			// double.Parse uses the current culture, so with a comma decimal separator "1.5" fails
			// or parses differently; any failure, including a null string, leaves the dimension
			// unchanged.
			try { model.Length = double.Parse(Logistik2ClientI.setting.KolliDefaultValues.default_length); }
			catch {}
			
			try { model.Width = double.Parse(Logistik2ClientI.setting.KolliDefaultValues.default_width); }
			catch {}
			
			try { model.Height = double.Parse(Logistik2ClientI.setting.KolliDefaultValues.default_height); }
			catch {}
			
			return model;

		}

        /// <summary>
        /// Returns the actual Logistik2 object
        /// </summary>
        /// <returns></returns>
        public TKolli GetRawItem()
        {
            // The same instance the model edits, so later property changes are visible through
            // this reference.
            return this.kolli;
        }

        /// <summary>
        /// The given record is wrapped, not copied, so the caller and the model share it.
        /// </summary>
        public KolliModel(TKolli item)
        {
            this.kolli = item;
            this.content = new List<ModelTransaction>();
        }

        public KolliModel()
        {
            this.content = new List<ModelTransaction>();
            this.kolli = new TKolli();
            this.kolli.rader = null;
        }
        protected void FirePropertyChanged(string propertyName)
        {
            // Without subscribers nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public int Quantity
        {
            get
            {
                return kolli.antal;
            }
            set
            {
                kolli.antal = value;
                FirePropertyChanged("Quantity");
            }
        }
        public string GrossWeight
        {
            get
            {
                return kolli.bruttovikt;
            }
            set
            {
                kolli.bruttovikt = value;
                FirePropertyChanged("GrossWeight");
            }
        }
        public string GrossVolume
        {
            get
            {
                return kolli.bruttovolym;
            }
            set
            {
                kolli.bruttovolym = value;
                FirePropertyChanged("GrossVolume");
            }
        }
        public string NetWeight
        {
            get
            {
                return kolli.nettovikt;
            }
            set
            {
                kolli.nettovikt = value;
                FirePropertyChanged("NetWeight");
            }
        }

        public string NetVolume
        {
            get
            {
                return kolli.nettovolym;
            }
            set
            {
                kolli.nettovolym = value;
                FirePropertyChanged("NetVolume");
            }
        }

        public string M2
        {
            get
            {
                return kolli.flakmeter;
            }
            set
            {
                kolli.flakmeter = value;
                FirePropertyChanged("M2");
            }
        }

        public string PackageType
        {
            get
            {
                return kolli.forpkod;
            }
            set
            {
                kolli.forpkod = value;
                FirePropertyChanged("PackageType");
            }
        }

        /// <summary>
        /// The SSCC Number
        /// </summary>
        public string KollinrSSCCnr
        {
            get
            {
                return kolli.kolliidentitet;
            }
            set
            {
                kolli.kolliidentitet = value;
                FirePropertyChanged("KollinrSSCCnr");
            }
        }

        /// <summary>
        /// The height of the package in meters
        /// </summary>
        public double? Height
        {
            get
            {
                return kolli.height;
            }
            set
            {
                // Setting null stores 0, so a cleared dimension reads back as 0 rather than null.
                kolli.height = value.GetValueOrDefault(0);
                FirePropertyChanged("Height");
            }
        }

        /// <summary>
        /// The width of the package in meters
        /// </summary>
        public double? Width
        {
            get
            {
                return kolli.width;
            }
            set
            {
                kolli.width = value.GetValueOrDefault(0);
                FirePropertyChanged("Width");
            }
        }

        /// <summary>
        /// The length of the package in meters
        /// </summary>
        public double? Length
        {
            get
            {
                return kolli.length;
            }
            set
            {
                kolli.length = value.GetValueOrDefault(0);
                FirePropertyChanged("Length");
            }
        }

        private int kolliid;
        /// <summary>
        /// Stored in the model only, not in the TKolli record.
        /// </summary>
        public int KolliId
        {
            get
            {
                return kolliid;
            }
            set
            {
                kolliid = value;
            }
        }

        /// <summary>
        /// Returns the item passed in, so a caller can add and keep the reference in one
        /// expression.
        /// </summary>
        public ModelTransaction Add(ModelTransaction item)
        {
            content.Add(item);
            return item;
        }
    }
}
