/*
 * Holds a Happening text and raises HappeningChanged on every assignment, even when the new value
 * equals the old one.
 */
using System;

namespace NorriNia.Models
{
    public class InitializeAppEventModel
    {
        public delegate void HappeningChangedHandler(InitializeAppEventModel appeventmodel, EventArgs happeningChanged);
        public event HappeningChangedHandler HappeningChanged;
        private string happening;
        
        public string Happening
        {
             get { return happening; }
             set
             {
                happening = value; 
                OnHappeningChanged(); 
             }
        }

        protected void OnHappeningChanged()
        {
            if (this.HappeningChanged != null)
            {
                // Any exception from a handler is discarded; with several subscribers, the
                // handlers after the one that throws are skipped.
                try
                {
                    this.HappeningChanged(this, new EventArgs());
                }
                catch (Exception)
                {
                }
            }
        }

    }
}
