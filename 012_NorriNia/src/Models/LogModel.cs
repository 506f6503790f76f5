/*
 * Holds one Happening string and raises HappeningChanged on every assignment, unchanged values
 * included.
 */
using System;

namespace NorriNia.Models
{
    public class LogModel
    {
        public delegate void HappeningChangedHandler(LogModel appeventmodel, EventArgs happeningChanged);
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
            // The local copy keeps a handler removed between check and call from causing a null
            // call; any handler exception is swallowed, and later subscribers are then skipped.
            HappeningChangedHandler handler = HappeningChanged;
            if (null != handler)
                try { handler(this, new EventArgs()); }
                catch { }
        }
    }
}
