/*
 * Bindable holder for the fields of one manual stock-in. Each setter stores its value and then
 * raises PropertyChanged with the property's name, so a form bound to the model refreshes. Text
 * fields start as empty strings, the quantity at zero and the date at today's midnight.
 */
using System;
using System.ComponentModel;

namespace Logistik2Client.Models
{
  /// <summary>
  /// Values of one manual stock-in (ManuellInleverans) as the form edits them.
  /// </summary>
  public class ModelManInlev : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// With these defaults a getter returns null only after a caller assigns null.
    /// </summary>
    private string artnr = string.Empty, price = string.Empty, defaultprice = string.Empty, shipping = string.Empty;
    private string comment = string.Empty, account = string.Empty, project = string.Empty, resunit = string.Empty;
    private double count;
    /// <summary>
    /// Date part only, with the time zeroed, taken when the model is created.
    /// </summary>
    private DateTime transactiondate = DateTime.Now.Date;

    public string Artnr { get { return artnr; } set { artnr = value; FirePropertyChanged("Artnr"); } }
    public double Count { get { return count; } set { count = value; FirePropertyChanged("Count"); } }
    public string Price { get { return price; } set { price = value; FirePropertyChanged("Price"); } }
    /// <summary>
    /// The price the model was created with, which the form can restore.
    /// </summary>
    public string DefaultPrice { get { return defaultprice; } set { defaultprice = value; FirePropertyChanged("DefaultPrice"); } }
    public string Shipping { get { return shipping; } set { shipping = value; FirePropertyChanged("Shipping"); } }
    public string Comment { get { return comment; } set { comment = value; FirePropertyChanged("Comment"); } }
    public string Account { get { return account; } set { account = value; FirePropertyChanged("Account"); } }
    public string Project { get { return project; } set { project = value; FirePropertyChanged("Project"); } }
    public string ResultUnit { get { return resunit; } set { resunit = value; FirePropertyChanged("ResultUnit"); } }
    public DateTime TransactionDate { get { return transactiondate; } set { transactiondate = value; FirePropertyChanged("TransactionDate"); } }

    /// <summary>
    /// Every setter calls this even when the new value equals the old one, so listeners hear of
    /// each assignment. Passing the property's own name lets bindings refresh just that field.
    /// </summary>
    protected void FirePropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
