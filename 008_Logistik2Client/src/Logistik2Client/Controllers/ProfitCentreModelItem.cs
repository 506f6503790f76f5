/*
 * Holds one profit centre's code and name for data binding, and raises PropertyChanged whenever
 * either property is set.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Logistik2Client.Controllers {
	public class ProfitCentreModelItem : INotifyPropertyChanged {
		#region Internal variables
		private string code;
		private string name;
		#endregion

		#region ctor
		public ProfitCentreModelItem() {
			this.code = string.Empty;
			// A blank item shows an empty code and the name N/A.
			this.name = "N/A";
		}

		/// <summary>
		/// Copies Name and Code from the server object; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public ProfitCentreModelItem(TProfitCentre project) {
			this.name = project.Name;
			this.code = project.Code;
		}
		#endregion

		#region Properties
		public string Code {
			get { return this.code; }

			set {
				this.code = value;
				this.FirePropertyChanged("Code");
			}
		}

		public string Name {
			get { return this.name; }

			set {
				this.name = value;
				this.FirePropertyChanged("Name");
			}
		}
		#endregion

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires only when a handler is attached, and the name passed in must match the property
		/// for bindings to refresh.
		/// </summary>
		protected void FirePropertyChanged(string propertyName) {
			if (this.PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
