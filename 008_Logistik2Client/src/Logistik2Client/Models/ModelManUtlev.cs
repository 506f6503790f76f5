/*
 * Holds a project, a result unit and a nullable date for binding, raising PropertyChanged with the
 * matching property name from each setter so a bound view can refresh.
 */
using System;
using System.ComponentModel;

namespace Logistik2Client.Models
{
  public class ModelManUtlev : INotifyPropertyChanged
  {
    #region Property Definitions
    public event PropertyChangedEventHandler PropertyChanged;
    private DateTime? date;
    private string project, resunit;
    public ModelManUtlev()
    {      
      // Both strings start empty rather than null.
      project = string.Empty;
      resunit = string.Empty;
      // The date starts as today at midnight, since .Date drops the time of day.
      date = DateTime.Now.Date;
    }

    public string Project
    {
      get { return project; }
      set
      {
        project = value;
        // Raised on every assignment, even when the value is unchanged.
        FirePropertyChanged("Project");
      }
    }

    public string ResultUnit
    {
      get { return resunit; }
      set
      {
        resunit = value;
        FirePropertyChanged("ResultUnit");
      }
    }

    /// <summary>
    /// Justering av uttakstid
    /// </summary>
    public DateTime? Date
    {
      get { return date; }
      set
      {
        date = value;
        FirePropertyChanged("Date");
      }
    }
  
    /// <summary>
    /// Update property in GUI.
    /// </summary>
    protected void FirePropertyChanged(string propertyName)
    {
      // Nothing is raised while no handler is subscribed.
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

  }
}
