/*
 * Holds a happening text and raises HappeningChanged on every set, even when the value is
 * unchanged, swallowing any handler exception.
 */
using System;

namespace Logistik2Client.Models {
	public class LogModel {
		public delegate void HappeningChangedHandler (LogModel appeventmodel, EventArgs happeningChanged);


		string happening;
		public event HappeningChangedHandler HappeningChanged;
		public string Happening {
			get { return happening; }
			set {
				happening = value;
				OnHappeningChanged();
			}
		}

		protected void OnHappeningChanged () {
			if (HappeningChanged != null) {
				try {
					HappeningChanged(this, new EventArgs());
				} catch {
				}
			}
		}
	}
}
