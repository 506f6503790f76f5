using System.ComponentModel;


namespace LogistikLib
{
	// Das ist eine Sammlung der Parameter aus INTERN.INI / [L2S] und anderer Sektionen,
	// die für die Kommissionierung Logsitik2s von Bedeutung sind.
	//
	public partial class Logistik2sConfig : INotifyPropertyChanged
	{
		#region Properties

		// Hier steht der Kommissionierer-Konfigurationswert "SHOW_CHANGEWAYOFDELIVERY" drin
		// aus [L2S] SHOW_CHANGEWAYOFDELIVERY = (0,1,2,3) in INTERN.INI. WIRD IN DER DLL AUSGEWERTET
		//
		public PicklistShowChangeWayOfDeliveryModes SHOW_CHANGEWAYOFDELIVERY
		{
			get
			{
				int ? valueAsInteger = IniStringHelper.AsInteger(_SHOW_CHANGEWAYOFDELIVERY, null);

				// A missing or unreadable value falls back to mode 0. The cast does not check the
				// range, so a number outside the enum passes through unchanged.
				return (PicklistShowChangeWayOfDeliveryModes)(valueAsInteger.GetValueOrDefault(0));
			}

			set
			{
				// Stored as the enum's number, not its name, so the getter can parse it back.
				_SHOW_CHANGEWAYOFDELIVERY = ((int)value).ToString();

				// This string must match the property name exactly, or bound views will not
				// refresh.
				FirePropertyChanged("SHOW_CHANGEWAYOFDELIVERY");
			}
		}


		// Hier steht der Kommissionierer-Konfigurationswert "SHOW_CHANGEDISPATCHER" drin
		// aus [L2S] SHOW_CHANGEDISPATCHER = (0,1,2,3) in INTERN.INI.	WIRD IN DER DLL AUSGEWERTET
		//
		public ShowChangeDispatcherModes SHOW_CHANGEDISPATCHER
		{
			get
			{
				int ? valueAsInteger = IniStringHelper.AsInteger(_SHOW_CHANGEDISPATCHER, null);

				// The same fallback applies here: no value means mode 0, and the cast does not
				// check the range.
				return (ShowChangeDispatcherModes)(valueAsInteger.GetValueOrDefault(0));
			}

			set
			{
				_SHOW_CHANGEDISPATCHER = ((int)value).ToString();

				FirePropertyChanged("SHOW_CHANGEDISPATCHER");
			}
		}
		#endregion
	}
}
