/*
 * Binding model for one delivery-order row. It keeps its own copy of a TLogOrderrad and exposes
 * chosen fields as properties that raise PropertyChanged when set. GetRawData hands the copy back
 * and gives return rows a negative quantity, and SetArticleData turns the row into an article row.
 */
using System;
using System.ComponentModel;

namespace Logistik2Client.Models
{
  public class DeliveryOrderRowModel : INotifyPropertyChanged
  {
    TLogOrderrad primitive;
    /// <summary>
    /// Quantity as it was at construction; LevAntal edits do not change it.
    /// </summary>
    double ursprungligtAntal;
    bool returrad;
    public TLogOrderrad GetRawData()
    {
      // Return rows always hand out a negative quantity: 3 becomes -3 and -3 stays -3. The sign is
      // written into the copy itself, so LevAntal also reads negative afterwards, and no
      // PropertyChanged is raised.
      if (returrad)
      {
        primitive.antal = -1.0D * Math.Abs(primitive.antal);
      }

      return primitive;
    }
    public DeliveryOrderRowModel(TLogOrderrad basedata, bool returrad)
    {
      // Fields are copied into a new instance, so edits through this model go to that copy and not
      // to basedata.
      primitive = new TLogOrderrad();

      primitive.antal = basedata.antal;
      primitive.artnr = basedata.artnr;
      primitive.befintligtradnr = basedata.befintligtradnr;
      primitive.egetpris = basedata.egetpris;
      primitive.enhet = basedata.enhet;
      primitive.kopplad_rad = basedata.kopplad_rad;
      primitive.lagerplats = basedata.lagerplats;
      primitive.levdag = basedata.levdag;
      primitive.paketartikel = basedata.paketartikel;
      primitive.pris = basedata.pris;
      primitive.rabatt = basedata.rabatt;
      primitive.streckkod = basedata.streckkod;
      primitive.text = basedata.text;
      primitive.textrad = basedata.textrad;
      primitive.qtyordered = basedata.qtyordered;
      primitive.qtydelivered = basedata.qtydelivered;
      ursprungligtAntal = basedata.antal;
      this.returrad = returrad;

    }

    public bool ReturRad
    {
      get
      {
        return returrad;
      }
      set
      {
        returrad = value;
        FirePropertyChanged("ReturRad");
      }
    }
    public double  UrsprungligtAntal
	{
		get { return ursprungligtAntal; }		
	}
    public string Artnr
    {
      get
      {
        // A null article number reads as an empty string; Text and Unit pass null through
        // unchanged.
        if (primitive.artnr != null)
        {
          return primitive.artnr;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string Text
    {
      get
      {
        return primitive.text;
      }
      set
      {
        primitive.text = value;
        FirePropertyChanged("Text");
      }
    }
    public string Unit
    {
      get
      {
        return primitive.enhet;
      }
      set
      {
        primitive.enhet = value;
        FirePropertyChanged("Unit");
      }
    }

    public double LevAntal
    {
      get
      {
        return primitive.antal;
      }
      set
      {
        primitive.antal = value;
        FirePropertyChanged("LevAntal");
      }
    }
    public string Barcode
    {
      get { return primitive.streckkod; }
    }
    public bool IsTextRow
    {
      get { return primitive.textrad; }
    }
    /// <summary>
    /// Set article data to the row. 
    /// </summary>
    public void SetArticleData(TLogArtikel artikeldata)
    {
      // Quantity, prices and discount are left as they were; the row stops being a text row, and
      // both row links are reset to -1.
      primitive.artnr = artikeldata.artnr;
      primitive.text = artikeldata.ben;
      primitive.streckkod = artikeldata.streckkod;
      primitive.enhet = artikeldata.enhet;
      primitive.textrad = false;
      primitive.kopplad_rad = -1;
      primitive.befintligtradnr = -1;      
      FirePropertyChanged("Artnr");
      FirePropertyChanged("Text");
      FirePropertyChanged("Barcode");
      FirePropertyChanged("Unit");
      
    }
    /// <summary>
    /// Does nothing when no one is subscribed.
    /// </summary>
    protected void FirePropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
  }
}
