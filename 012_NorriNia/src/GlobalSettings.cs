/*
 * Keeps the client's settings, mostly in static fields shared by the whole process. These cover
 * connection and login values stored in the registry, options sent by the server, and lookup lists
 * cached in memory. LoadSettingsFromRegistry fills the static connection and login fields, and
 * SaveSettingsToRegistry writes them back. Save expects Load or the callers to have set every
 * string first, because they start as null. Each instance keeps its own server property table:
 * BuildPropertyList fills it, ParsePropertyList copies selected entries into static settings, and
 * GetProperty and GetFormattedProperty read single entries, throwing if the table was never built.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using NorriNia.Helpers;
using NorriNia.Models;
using System.Collections.Generic;
using System.Linq;

namespace NorriNia
{
	public class GlobalSettings
	{
        static SIPToggleMethods siptogglemode = SIPToggleMethods.Automatic;
	    static AutoCreateOrderHelper.AutoOrderValues autoCreateNewOrder = AutoCreateOrderHelper.AutoOrderValues.Server;
        static AutoSearchOrderHelper.NavValues autoSearch = AutoSearchOrderHelper.NavValues.Server;
        static bool displaySearchDialogOnNewOrder = false;
        static int defaultOrderSearchDateDaysToBack = 0;
        static TOrderSokFalt defaultordersearchfield = TOrderSokFalt.Ordernr;
        static TComboBehaviour orderOurReferenceBehanvour = TComboBehaviour.DropDown;
        static TComboBehaviour orderYourReferenceBehanvour = TComboBehaviour.DropDown;
        /// <summary>
        /// These cached lookup lists start as null and stay null until a caller assigns them
        /// through their properties, so readers must handle null.
        /// </summary>
        static ArrayList snabbtexteral = null;
        static ArrayList snabbsoktexteral = null;
        static List<ResultatEnhetModel> resultatenheteral = null;
        static ArrayList varrefal = null;
        static ArrayList countrycodes = null;
        static ArrayList saljareal = null;
        static List<ReferensLista> levsatt = null;
        static List<ProjectListItem> projects = null;
        /// <summary>
        /// Unlike the other cached lists, the printer list starts as an empty list rather than
        /// null.
        /// </summary>
        static IList<string> printers = new List<string>();

        /// <summary>
        /// The path to our registry key
        /// </summary>
		private static readonly string keyName = "Software\\DraraLix\\MassClient";

        /// <summary>
        /// Registry value containing the last used server name
        /// </summary>
		private static readonly string valueServer = "ServerName";

        /// <summary>
        /// Registry value containing a list of all previously used server names
        /// </summary>
		private static readonly string valueServers = "Servers";

        /// <summary>
        /// Registry Value containing user's AccessKey (RVS0027)
        /// </summary>
        private static readonly string valueAccessKey = "AccessKey";

        /// <summary>
        /// Registry Value containing user's default Kundnr (RVS0027)
        /// </summary>
        private static readonly string valueAutoKundnrKey = "AutoKundnr";

        /// <summary>
        /// Registry Value containing user's wish for auto create new order on scan (RVS0027)
        /// </summary>
        private static readonly string valueAutoNewOrderKey = "AutoCreateOrder";

        /// <summary>
        /// Registry Value containing user's wish for auto-search for new order (RVS0030)
        /// </summary>
        private static readonly string valueAutoSearchKey = "AutoSearch";

        /// <summary>
        /// Registry values determining whether the login should be remembered.
        /// </summary>
        private static readonly string valueRememberMe = "RememberMe";
        private static readonly string valueRememberPassword = "RememberPasswd";
        private static readonly string valueRememberUsername = "RememberUser";  

        /// <summary>
        /// Default customer number
        /// </summary>
		public static string AutoKundnr;

        /// <summary>
        /// Server to connect to
        /// </summary>
        public static string ServerName;

        /// <summary>
        /// Keeps track of already used server names
        /// </summary>
        public static string ServerNames; 
        /// <summary>
        /// Filled by LoadSettingsFromRegistry; SaveSettingsToRegistry and SaveLogonToRegistry call
        /// ToString on the two strings, so they must be non-null before either save.
        /// </summary>
        public static bool RememberMe;
        public static string RememberPasswd;
        public static string RememberUsername;

        /// <summary>
        /// Keeps track of misc. client settings from server
        /// </summary>
        public static TSetting MiscSettings;
		/// <summary>
		/// A null value means the owner has not been looked up yet; ComputerOwner replaces it with
		/// a string, which may be empty, after its first lookup.
		/// </summary>
		private static string computerOwner = null;
		private static string useremail = string.Empty;
        private static string usersalesman = string.Empty;
        private static string uservarref = string.Empty;   

		/// <summary>
		/// Current user name
		/// </summary>
		private string username;
		
		/// <summary>
		/// Current user id
		/// </summary>
		private int userID;
		
		/// <summary>
		/// Holds all client-server side serversideSettings
		/// </summary>
		private Hashtable serversideSettings;
		
		/// <summary>
		/// Local registry key reference
		/// </summary>
		private Microsoft.Win32.RegistryKey registryKey;

        /// <summary>
        /// Constant; it returns true whatever the settings hold.
        /// </summary>
        public static bool AllowProjects{ 
            get
            {
                 return true;
            }
        }
        
        public static AutoCreateOrderHelper.AutoOrderValues AutoCreateNewOrder
        {
            get
            {
                return autoCreateNewOrder;
            }
            set
            {
                autoCreateNewOrder =  value;
            }
        }

        /// <summary>
        /// Comes from the server-sent MiscSettings, and is false until those settings have been
        /// assigned.
        /// </summary>
        public static bool AutoFetchBookings
        {
            get
            {
                bool autofetch = false;
                if (GlobalSettings.MiscSettings != null) {
                    autofetch = GlobalSettings.MiscSettings.AutoFetchBookings;
                }
                return autofetch;
            }
        }
        
        public static AutoSearchOrderHelper.NavValues AutoSok
        {
            get
            {
                return autoSearch;
            }
            set
            {
                autoSearch = value;
            }
        }

        public static bool DisplaySearchDialogOnNewOrder
        {
            get
            {
                return displaySearchDialogOnNewOrder;
            }
            set
            {
                displaySearchDialogOnNewOrder = value;
            }
        }

        public static TOrderDuplicateArticleMode OrderDuplicateArticleMode
        {
            get
            {
                // EditOrAdd is the fallback used while MiscSettings is still null.
                TOrderDuplicateArticleMode currentMode = TOrderDuplicateArticleMode.EditOrAdd;
                if (GlobalSettings.MiscSettings != null) {
                     currentMode = GlobalSettings.MiscSettings.OrderDuplicateArticleMode;
                }
                return currentMode;
            }
        }

		public static SIPToggleMethods SipToggleMode
		{
			get{
				return siptogglemode;
			}
			set{
				siptogglemode = value;
			}
		}

        public static int DefaultOrderSearchDateDaysToBack
        {
            get
            {
                return defaultOrderSearchDateDaysToBack;
            }
            set
            {
                defaultOrderSearchDateDaysToBack = value;
            }
        }

        public static TOrderSokFalt DefaultOrderSearchField
        {
            get
            {
                return defaultordersearchfield;
            }
            set
            {
                defaultordersearchfield = value;
            }
        }
        public static TComboBehaviour OrderOurReferenceBehaviour
        {
            get
            {
                return orderOurReferenceBehanvour;
            }
            set
            {
                orderOurReferenceBehanvour = value;
            }
        }
        public static TComboBehaviour OrderYourReferenceBehaviour
        {
            get
            {
                return orderYourReferenceBehanvour;
            }
            set
            {
                orderYourReferenceBehanvour = value;
            }
        }
		/// <summary>
		/// Gets the clean servername from stored serversetting which is used in various parts of the program
		/// </summary>
		public static string NiceServerName
		{
			get
			{
                // Builds a full service address from ServerName, so ServerName must not be null,
                // or Trim throws.
                string nicename = ServerName;
                // A blank or whitespace-only name gives an empty result instead of a made-up
                // address.
                if (ServerName.Trim() == String.Empty) { return String.Empty;}
                if (!nicename.StartsWith("http://") && !nicename.StartsWith("https://")) {
                    nicename = "http://" + ServerName;
                }
                // Matches a trailing port with an optional "/bin", and group 1 holds that "/bin"
                // when it is present.
                Regex regex = new Regex(":[0-9]+(/bin)?$");
                Match match = regex.Match(nicename);
                if (!match.Success)
                {
                    nicename = nicename + ":8099/bin";
                }
                else
                {
                    if (match.Groups[1].Length == 0)
                    {
                        nicename = nicename + "/bin";
                    }
                }
                return nicename;	
			}
		}

        /// <summary>
        /// Clears only these four cached lists; the result units, salesmen, delivery terms,
        /// projects and printers keep their values.
        /// </summary>
        public static void ClearItems() 
        {
            snabbsoktexteral = null;
            snabbtexteral = null;
            countrycodes = null;
            varrefal = null;
        }

        public static ArrayList SnabbTexterAL
        {
            set { snabbtexteral = value; }
            get { return snabbtexteral; }
        }
        public static ArrayList SnabbSokTexterAL
        {
            set { snabbsoktexteral = value; }
            get { return snabbsoktexteral; }
        }
        public static List<ResultatEnhetModel> ResultatEnheterAL
        {
            set { resultatenheteral = value; }
            get { return resultatenheteral; }
        }
        public static ArrayList VarRefAL
        {
            set { varrefal = value; }
            get { return varrefal; }
        }
        public static ArrayList CountryCodesAL
        {
            set { countrycodes = value; }
            get { return countrycodes; }
        }
        /// <summary>
        /// Global lista med alla säljare
        /// </summary>
        public static ArrayList SaljareAL
        {
            set { saljareal = value; }
            get { return saljareal; }
        }

        public static List<ReferensLista> LevSatt
        {
            set { levsatt = value; }
            get { return levsatt; }
        }
        public static IList<string> Printers
        {
            set { printers = value; }
            get { return printers;  }
        }
        public static List<ProjectListItem> Projects
        {
            set { projects = value; }
            get { return projects; }
        }

        public static string UserSalesman
        {
            set { usersalesman = value; }
            get { return usersalesman; }
        }
        public static string UserVarRef
        {
            set { uservarref = value; }
            get { return uservarref; }
        }
        public static string UserEmail
        {
            set { useremail = value; }
            get { return useremail; }
        }

        public GlobalSettings()
		{
			// A user ID of -1 and an empty name mean that no user has been set yet. The property
			// table stays null until BuildPropertyList runs.
			userID = -1;
			username = string.Empty;
			serversideSettings = null;
		}
		
		/// <summary>
		/// Returns the owner name of this computer from the registry
		/// </summary>
		public static string ComputerOwner
		{
			get
			{
				// The lookup runs only while the cache is still null; any exception inside it is
				// swallowed, and ret then keeps whatever it held at that moment.
				if (computerOwner == null)
				{
					string ret = string.Empty; //default
					try
					{
						Microsoft.Win32.RegistryKey regKey;
						// If the subkey is missing, regKey is null and the next line throws; the
						// catch then leaves ret empty and that empty string is cached.
						regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("ControlPanel\\Owner");
						ret = (string)regKey.GetValue("Name", string.Empty);
						if (ret != string.Empty) 
						{
							// This early return does not store the name in computerOwner, so each
							// later call reads the registry again.
							return ret;
						}
						byte[] owner = (byte[])regKey.GetValue("Owner", null);
						if (owner != null)
						{
							// Decodes the first 72 bytes as UTF-16, giving 36 characters, and
							// keeps the text before the first NUL. If there is no NUL, Substring
							// throws and ret keeps all 36 decoded characters.
							ret = Encoding.Unicode.GetString(owner, 0, 72);
							ret = ret.Substring(0, ret.IndexOf("\0"));
						}
					}
					catch 
					{}
					computerOwner = ret;
				}

				return computerOwner;	
			}
		}
        /// <summary>
        /// Get the AccessKey - this key is used to identify this device at the server. (RVS0027)
        /// </summary>
        public static string AccessKey { get { return accessKey; } set { accessKey = value; } }
        private static string accessKey;

        /// <summary>
        /// Name of active user
        /// </summary>
		public string Username
		{
			get
			{
				return username;
			}
			set 
			{ 
				username = value; 
			}
		}
		
        /// <summary>
        /// ID of active user
        /// </summary>
		public int UserID
		{
			get
			{
				return userID;
			}
			set 
			{ 
				userID = value; 
			}
		}
		
        /// <summary>
        /// Gets the clean servername from stored serversetting which is used in various parts of the program
        /// </summary>
        /// <returns></returns>
        public static string GetServerName()
        {
            string nicename = ServerName;
            if (!nicename.StartsWith("http://") && !nicename.StartsWith("https://")) {
                nicename = "http://" + ServerName;
            }
            Regex regex = new Regex(":[0-9]+(/bin)?$");
            Match match = regex.Match(nicename);
            if (!match.Success)
            {
                nicename = nicename + ":8099/bin";
            }
            else
            {
                if(match.Groups[1].Length == 0)
                {
                    nicename = nicename + "/bin";
                }
            }
            return nicename;
        }       
        
		/// <summary>
        /// Loads previously saved setting from the registry
		/// </summary>
		public void LoadSettingsFromRegistry()
		{
			// CreateSubKey opens the key under LocalMachine and creates it if it is missing, so a
			// first run gets an empty key rather than null.
			registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);
			// A key with no values is treated as a first run, and the defaults are set here; the
			// server name becomes the literal "Empty". autoSearch is not reset in this branch and
			// keeps its current value.
			if (registryKey.ValueCount == 0)
			{
				ServerName = "Empty";
				ServerNames = String.Empty;
                AutoKundnr = String.Empty;
                AccessKey = String.Empty;
                RememberMe = false;
                RememberPasswd = String.Empty;
                RememberUsername = String.Empty;
                autoCreateNewOrder = AutoCreateOrderHelper.AutoOrderValues.Server;
			}
			else
			{
                // Each value is read in its own try, so one missing or wrongly typed value falls
                // back alone and does not reset the others. A missing string value gives an
                // empty string, so saving the settings again finds no null.
                try {
                    AccessKey = (String)registryKey.GetValue(valueAccessKey, String.Empty);
                } catch { AccessKey = String.Empty;  }

                try {
                    AutoKundnr = (String)registryKey.GetValue(valueAutoKundnrKey, String.Empty);
                } catch { AutoKundnr = String.Empty;  }

                try {
                    // The enum settings are stored as integers; a missing value makes GetValue
                    // return null, the int cast then throws, and the catch picks Server.
                    int temp = (int)registryKey.GetValue(valueAutoNewOrderKey);
                    autoCreateNewOrder = AutoCreateOrderHelper.GetEnumValue(temp);
                } catch {  autoCreateNewOrder = AutoCreateOrderHelper.AutoOrderValues.Server;   }

                try {
                    int temp = (int)registryKey.GetValue(valueAutoSearchKey);
                    autoSearch = AutoSearchOrderHelper.GetEnumValue(temp);
                } catch {  autoSearch = AutoSearchOrderHelper.NavValues.Server;   }

                try {
                    ServerName = (String)registryKey.GetValue(valueServer, String.Empty);
			    } catch { ServerName = String.Empty;  }

                try{
                    ServerNames = (String)registryKey.GetValue(valueServers, String.Empty);
                } catch { ServerNames = String.Empty;  }

                try{
                    // RememberMe is stored as the text "True" or "False" written by
                    // SaveSettingsToRegistry; a missing or unparsable value gives false.
                    RememberMe = bool.Parse(((String)registryKey.GetValue(valueRememberMe)));
			    } catch { RememberMe = false;}
                 
                try{
                    RememberUsername = (String)registryKey.GetValue(valueRememberUsername, String.Empty);
			    } catch { RememberUsername = String.Empty;}
                 
                try{
                    RememberPasswd = (String)registryKey.GetValue(valueRememberPassword, String.Empty);
			    } catch { RememberPasswd = String.Empty;}
			}

			registryKey.Close();
		}
        public void SaveSettingsToRegistry()
        {
            // Writes every persisted field, so all the strings must be non-null; SetValue rejects
            // null, and ToString on a null field throws.
            registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);
            
            registryKey.SetValue(valueServer, ServerName);
            registryKey.SetValue(valueServers, ServerNames);
            registryKey.SetValue(valueAccessKey, AccessKey);
            registryKey.SetValue(valueAutoKundnrKey, AutoKundnr);
            // For an enum, GetHashCode returns its underlying integer value, which is the number
            // LoadSettingsFromRegistry reads back and converts with GetEnumValue.
            registryKey.SetValue(valueAutoNewOrderKey, autoCreateNewOrder.GetHashCode());
            registryKey.SetValue(valueAutoSearchKey, autoSearch.GetHashCode());
            registryKey.SetValue(valueRememberMe, RememberMe.ToString());
            registryKey.SetValue(valueRememberUsername, RememberUsername.ToString());
            registryKey.SetValue(valueRememberPassword, RememberPasswd.ToString());

            registryKey.Close();
        }
        public void SaveLogonToRegistry()
        {
            // Writes only the three remember-login values and leaves the server, access key and
            // order options as they are in the registry.
            registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);
            registryKey.SetValue(valueRememberMe, RememberMe.ToString());
            registryKey.SetValue(valueRememberUsername, RememberUsername.ToString());
            registryKey.SetValue(valueRememberPassword, RememberPasswd.ToString());
            registryKey.Close();
        }
        
        /// <summary>
		/// Returns any client side serversideSettings retrieved from the remote service.
		/// </summary>
		/// <param name="property">The name of property to retrieve.</param>
		/// <returns>An object of type TProperty containing the requested property</returns>
		public TProperty GetProperty(string property)
		{
			// Asking before BuildPropertyList has run throws rather than returning null.
			if (serversideSettings == null)
			{
				throw new Exception("No properties defined, are you connected?");
			}
			
            try
			{
				// Keys were stored in upper case, so the lookup ignores case. A name that is
				// absent returns null from the Hashtable, and the cast passes that null through
				// without throwing. A null name throws on ToUpper and is rewrapped by the catch.
				return (TProperty)serversideSettings[property.ToUpper()];
			}
			catch (Exception e)
			{
				throw new Exception("Could not find requested property: " + property + "\n" + e.Message);
			}
		}
				
		public KeyValue[] GetServerProperties()
		{
			if (serversideSettings == null)
			{
				return null;
			}
			
			// Returns null when no table has been built; otherwise it gives one KeyValue per
			// property, in the Hashtable's enumeration order rather than the order the server
			// sent.
			KeyValue[] pList = new KeyValue[serversideSettings.Keys.Count];
			int i = 0;
			foreach (string key in serversideSettings.Keys)
			{
				string tmpElementString = String.Empty;
				string[] tmpElements = (serversideSettings[key] as TProperty).values;
				if (tmpElements != null) 
				{
					foreach (string s in tmpElements) 
					{
						// Joins the values with commas, so the values "A" and "B" give "A,B", and
						// a property with null values gets an empty string.
						if (tmpElementString != String.Empty) 
						{
							tmpElementString += ("," + s);
						}
						else 
						{
							tmpElementString = s;
						}
					}
				}
				
				pList[i] = new KeyValue(key, tmpElementString);
				i++;
			}
			return pList;
		}
        public void ParsePropertyList()
        {
            // These two are reset to defaults before parsing, so a missing key or a failed parse
            // leaves the default. The two reference-combo settings are not reset and keep their
            // previous values.
            DefaultOrderSearchField = TOrderSokFalt.Ordernr;
            DefaultOrderSearchDateDaysToBack = 0;
            // Returns quietly, keeping the defaults, when no property table has been built.
            if(serversideSettings == null)
                return;
            try {
                if (serversideSettings.ContainsKey("GUI_DEF_SOK_ORDER_FIELD")) {
                    // Reads the first value of the property as an enum name or number; any failure
                    // is ignored, and the reset default stays.
                    TOrderSokFalt e = (TOrderSokFalt)(GetFormattedProperty("GUI_DEF_SOK_ORDER_FIELD", typeof(TOrderSokFalt)));
                    DefaultOrderSearchField = e;
                } 
            } catch { //ignore all errors / use defaults
            }
            try {
                // GetProperty returns null for an absent key here, so this read gives 0 unless the
                // table contains an entry under that exact name.
                int var = (int)(GetFormattedProperty("NOT_IMPLEMENTED", 0));
                DefaultOrderSearchDateDaysToBack = var;
            } catch { //ignore all errors / use defaults
            }

            try {
                // The keys are checked in upper case, which matches how BuildPropertyList stores
                // them.
                if (serversideSettings.ContainsKey("ORDER_OUR_REF_COMBO_BEHAVIOUR")) {
                    TComboBehaviour e = (TComboBehaviour)(GetFormattedProperty("ORDER_OUR_REF_COMBO_BEHAVIOUR", typeof(TComboBehaviour)));
                    OrderOurReferenceBehaviour = e;
                }
            } catch {
            }
            try {
                if (serversideSettings.ContainsKey("ORDER_YOUR_REF_COMBO_BEHAVIOUR")) {
					TComboBehaviour e = (TComboBehaviour)(GetFormattedProperty("ORDER_YOUR_REF_COMBO_BEHAVIOUR", typeof(TComboBehaviour)));
                    OrderYourReferenceBehaviour = e;
                }
            } catch
            {
            }
        }

		/// <summary>
		/// Replaces any earlier table with a new one built from the given items; each key is
		/// upper-cased, so keys that differ only in case count as duplicates.
		/// </summary>
		public void BuildPropertyList(TProperty[] items)
		{
			try
            {
				if (serversideSettings != null)
                {
					serversideSettings = null;
                }
				// Forces a garbage collection after the old table has been released and before the
				// new one is built.
				GC.Collect();
				serversideSettings = new Hashtable();
				for (int i = 0; i < items.Length; i++)
				{	
					// Hashtable.Add throws on a duplicate key, and a null item or key throws as
					// well; in either case the catch below takes over.
					serversideSettings.Add(items[i].key.ToUpper(), items[i]);
				}	
			}
			catch(Exception)
			{
				// A failed build leaves no table at all instead of a partial one. Later
				// GetProperty calls then throw, and GetServerProperties returns null.
				serversideSettings = null;
				throw;
			}
		}

		public object GetFormattedProperty(string prop, Type t)
		{
			TProperty property = GetProperty(prop);
			if (property == null)
				return null;
						
			object returnedProperty;
			// Only enum types are converted; for any other type the raw TProperty object is
			// returned unchanged.
			if (t.IsEnum)
			{
				try
				{
					// Parses the first value with case-sensitive matching, so "Ordernr" or its
					// numeric value works but "ordernr" fails. An empty or null values array also
					// ends in the wrapped exception.
					returnedProperty = Enum.Parse(t, property.values[0].ToString(), false);	
				}
				catch (Exception e1)
				{
					throw new Exception(string.Format("Failed to extract data for property {0:s} : {1:s}", prop, e1.Message));
				}
			}
			else
			{
				return property;
			}
			
			return returnedProperty;		
		}
        /// <summary>
        /// A missing property gives the default. GetProperty still throws if the table was never
        /// built, because that case is not caught here.
        /// </summary>
        public int GetFormattedProperty(string prop, int default_value)
        {
            TProperty property = GetProperty(prop);
            if (property == null)
                return default_value;

            try
            {
                // Only the first value is parsed. An empty array, null values or non-numeric text
                // all fall back to default_value through the catch.
                return int.Parse(property.values[0]);                
            }
            catch
            {
                return default_value;
            }
        }
	}
}
