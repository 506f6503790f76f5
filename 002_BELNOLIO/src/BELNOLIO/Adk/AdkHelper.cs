/*
 * Wraps an integer record handle from the AdkNet4Wrapper Api for one table and converts its fields
 * to .NET values and back. A constructor either adopts a handle or allocates one from the table's
 * database number. Navigation and find calls position that handle on a record; the As* getters ask
 * for the field's type and call the matching Api reader, and the Set* setters do the reverse
 * before AddRecord or UpdateRecord. HandleError turns nonzero return codes into exceptions but
 * lets a few codes pass. Static switches supply database numbers, field spans, child tables, row
 * fields and key fields, and child rows move through CreateRows, LoadRow and StoreRows for writing
 * and through GetChildRowData and LoadChildRowsToTable for reading.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Models;

namespace BELNOLIO.Adk
{
	/// <summary>
	/// Base class for table-specific helpers. AdkNavFind, DeallocRows, Dispose(bool) and the Set*
	/// methods are virtual so subclasses can change them, and AdkFindTimeStamp checks the runtime
	/// type to pick its find call.
	/// </summary>
	public class AdkHelper : IDisposable
	{
		/// <summary>
		/// Selects everything table-specific: the database number for allocation, the field span
		/// for DataTable work, the child table, the row fields and the key field for searches. It
		/// is public and writable, so changing it later also changes which of those mappings apply
		/// to the existing handle.
		/// </summary>
		public AdkTables adktable;
		/// <summary>
		/// Handle of the current record; 0 means no handle. LoadRow and LoadRowToTable point it at
		/// other handles, the create paths replace it, and Dispose deletes it and sets it back to
		/// 0.
		/// </summary>
		protected int adkstruct {get;set;}
		/// <summary>
		/// Sort order applied to the native handle by AdkNavFirst, AdkNavLast and AdkNavFind. Until
		/// it is set, it holds the enum's default value.
		/// </summary>
		private Api.ADK_SORT_ORDER adksortorder;
		/// <summary>
		/// Handle of a block of child rows, set by CreateRows or InitRowPointer. StoreRows attaches
		/// it to a parent record and LoadRow reads individual rows out of it.
		/// </summary>
		private int rowpointer;
		/// <summary>
		/// Number of rows allocated in rowpointer by CreateRows. StoreRows writes it into the
		/// parent's row count field, so it must match the block that is attached.
		/// </summary>
		private int rowpointercount;
		
		//used in the sub adks to handle the row data structufe
		public int RowStruct{get;set;}
		/// <summary>
		/// Read-only view of the current handle, used for example by DeleteOrderLine to pass
		/// another helper's handle to the Api.
		/// </summary>
		public int AdkStruct
		{
			get {return adkstruct;}
			
		}
		/// <summary>
		/// Each member carries a Description text. Leverantörsfaktura reuses the text of
		/// Leverantör, so looking a member up by its description does not give a unique result for
		/// that text.
		/// </summary>
		public enum VismaRegisters
		{
			[Description("Kund")]Kund,
			[Description("Leverantör")]Leverantör,
			[Description("Offert")]Offert,
			[Description("Order")]Order,
			[Description("Faktura")]Faktura,
			[Description("Leverantör")]Leverantörsfaktura,
			[Description("Artikel")]Artikel,
			[Description("Projekt")]Projekt,
			[Description("Konto")]Konto,
			[Description("Kundrabatt")]Kundrabatt,
			[Description("Inventering")]Inventering,
			[Description("Manuellinlevera")]Manuellinlevera,
			[Description("Manuellutlevera")]Manuellutlevera,
			[Description("Beställning")]Beställning,
			[Description("Inköpspriser")]Inköpspriser,
			[Description("Medlem")]Medlem,
			[Description("Följesedel")]Följesedel,
			[Description("Kundinbetalning")]Kundinbetalning,
			[Description("Leverantörsutbe")]Leverantörsutbe,
			[Description("Verifikationer")]Verifikationer,
			[Description("Kontakter")]Kontakter,
			[Description("Avtal")]Avtal

		}

		/// <summary>
		/// Deletes RowStruct only when it is nonzero and then zeroes it, so calling this twice is
		/// harmless. The return code of AdkDeleteStruct is not checked.
		/// </summary>
		public virtual void DeallocRows()
		{
			if(this.RowStruct != 0)
            {
				Api.AdkDeleteStruct(this.RowStruct);
				this.RowStruct = 0;
            }
		}

		

		/// <summary>
		/// Static lookup that does not touch any instance handle. Any exception, including one
		/// raised by HandleError, becomes null, so null means the lookup failed and 0.0 can still
		/// be a real price.
		/// </summary>
		public static double? AdkGetPrice(string customerNo,string articleNo)
		{
			// Only customerNo is checked; a blank customer number throws ArgumentException before
			// the Api is called. articleNo is passed through unchecked.
			if(string.IsNullOrWhiteSpace((customerNo)))
				throw new ArgumentException("message","customerNo");


			// Stays 0.0 when the call returns a code that HandleError lets pass (208 or 488),
			// because the method then returns the untouched value instead of null.
			double price = 0.0;
			try
			{
				// Both strings go by ref because the wrapper signature requires it. The numeric
				// arguments are fixed for every call.
				HandleError(Api.AdkGetCustomerPrice(ref customerNo, ref articleNo, 1d, 1, 1, 0, 0, ref price));
			}
			catch
			{
				return null;
			}

			return price;
		}


		
		#region "ConstructorsAndSetters"
		/// <summary>
		/// The int is turned into text and parsed, so for example table 2 maps to the AdkTables
		/// member whose value is 2. Enum.Parse also accepts a numeric string that has no named
		/// member. The handle is adopted as given and no new struct is allocated.
		/// </summary>
		public AdkHelper(int table, int pntr)
		{
			this.adkstruct = pntr;
			this.adktable = (AdkTables)Enum.Parse(typeof(AdkTables),table.ToString());

		}

		/// <summary>
		/// Adopts an existing handle without allocating. Dispose will still delete it, unless the
		/// table is one of the row tables that Dispose skips.
		/// </summary>
		public AdkHelper(AdkTables table, int pntr)
		{
			this.adktable = table;
			this.adkstruct = pntr;
			this.RowStruct = 0;
		}

		/// <summary>
		/// Allocates a fresh empty struct for the table's database number. For a table that
		/// GetAdkDBFor does not list, the constructor throws.
		/// </summary>
		public AdkHelper(AdkTables table)
		{
			this.RowStruct = 0;
			this.adktable = table;
			this.CreateAdkStructFromAdkTable();
		}

		/// <summary>
		/// Only stores the value; it takes effect on the next AdkNavFirst, AdkNavLast or
		/// AdkNavFind, which pass it to AdkSetSortOrder.
		/// </summary>
		public Api.ADK_SORT_ORDER AdkSortOrder
		{
			get
			{
				return adksortorder;
			}
			set
			{
				adksortorder = value;
			}
		}
		#endregion

		/// <summary>
		/// Central check for every Api result. lRc 0 is success, and 208 and 488 are also treated
		/// as success. Any other code is turned into an Exception carrying the library's error text
		/// plus the table and field stored in the error struct.
		/// </summary>
		public static void HandleError(Api.ADKERROR error)
		{
			if (error.lRc != 0)
			{
				if(error.lRc == 208) {
					//208 time out when fetchnext?
					return;
				}
				if(error.lRc == 488) {
					//C++ Wrapper does some weird things with struct..(?) so we get sometimes errors when deallocating..
					return;
				}

				// The wrapper writes the text into a preallocated buffer by ref, so the string
				// starts as 200 spaces and the same length is passed as the limit.
				string msg = new string(' ', 200);
				int bownr = 0;
				Api.AdkGetErrorText(ref error, bownr, ref msg, 200);
				// Adds the table and field numbers from the error so the thrown message shows
				// which field failed.
				string errstring = string.Format("Table: {0}, field {1}", error.lDbTable, error.lField);
				throw new Exception(msg + ":" + errstring);
				
			}
		}

		/// <summary>
		/// Strips every character that is not an ASCII digit. For example "12-345 A" becomes
		/// "12345" and "1,50" becomes "150", so signs and decimal separators are lost. The pattern
		/// also matches empty runs, and replacing those with nothing has no effect.
		/// </summary>
		public static string FormatVismaNumeric(string vismaNumericValue)
		{
			const string pattern = "[^0-9]*";
			Regex numericRegex = new Regex(pattern);
			return numericRegex.Replace(vismaNumericValue, string.Empty);
		}


		/// <summary>
		/// Turns the date into "yyyy-MM-dd", converts it to the library's long date form and asks
		/// for the booking year id in a 20-character buffer. The return codes of both Api calls are
		/// not checked. A blank result throws, and a non-blank result is returned untrimmed.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		static public string GetBookingYear(DateTime d)
		{
			String sDate = d.ToString("yyyy-MM-dd");
			int ldate = 0;
			Api.AdkDateToLong(ref sDate, ref ldate);
			string bookingYear = new String(' ', 20);
			Api.AdkGetBookingYearId(ldate, ref bookingYear, 20);
			
			if (bookingYear.Trim().Equals(string.Empty))
				throw new Exception("No booking year found for date: " + sDate);
			
			return bookingYear;
		}

		/// <summary>
		/// Returns one id when both ends fall in the same booking year and otherwise only the start
		/// and end ids, so a span that covers three booking years still yields two entries.
		/// </summary>
		static public string[] GetBookingYearsForPeriod(DateTime start, DateTime end)
		{
			if (start > end)
				throw new ArgumentException("Start date is greater than the specified end date");

			// Each call throws if no booking year exists for that date, so the method never
			// returns an array with a blank id.
			string bookingYearStart = GetBookingYear(start);
			string bookingYearEnd = GetBookingYear(end);

			if(string.IsNullOrWhiteSpace(bookingYearStart))
				throw new Exception("Start year has no known year in the company settings " + start.ToString());
			if(string.IsNullOrWhiteSpace(bookingYearEnd))
				throw new Exception("End year has no known year in the company settings" + end.ToString());

			
			// Plain string equality on the untrimmed ids, so both ids must match exactly, padding
			// included.
			if(bookingYearStart == bookingYearEnd)
				return new string[1]{bookingYearStart};
			else//If not same year then we can only have 2 years
				return new string[2]{bookingYearStart,bookingYearEnd};
		}

		/// <summary>
		/// Replaces adkstruct with a newly allocated empty record for the same table. Unlike
		/// Reset2, it does not delete the old handle first. The adksortorder field is kept, so the
		/// next navigation call reapplies the same sort order.
		/// </summary>
		public void Reset()
		{
			this.CreateAdkStructFromAdkTable();
			this.AdkSortOrder = this.adksortorder;
		}

		#region IDisposable Members

		/// <summary>
		/// Forwards to the virtual overload so subclasses can extend the cleanup.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}
		
		/// <summary>
		/// For Orderrows, Invoicerow, KolliRows, OfferRows and PriceDetails the handle is left
		/// alone. Other child tables, such as VerificationRows or DeliveryNoteRows, are not in this
		/// list, so disposing their helpers deletes whatever handle they hold.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool p)
		{
			if(this.adktable == AdkTables.Orderrows)
				return;

			if(this.adktable == AdkTables.Invoicerow)
				return;

			if(this.adktable == AdkTables.KolliRows)
				return;

			if(this.adktable == AdkTables.OfferRows)
				return;

			if(this.adktable == AdkTables.PriceDetails)
				return;

			// A handle of 0 means nothing to free, so a second Dispose, or one after
			// DeleteAndForget, does nothing.
			if(this.adkstruct != 0)
			{
				// When the delete returns 208 or 488, HandleError returns without throwing and the
				// handle is still cleared. Any other nonzero code is rethrown as "Failed to
				// dispose", and adkstruct keeps its value.
				Api.ADKERROR error = Api.AdkDeleteStruct(this.adkstruct);
				if (error.lRc != 0)
				{
					try 
					{
						AdkHelper.HandleError(error);
					}
					catch(Exception e)
					{
						throw new Exception("Failed to dispose " + e.Message);
					}
				}
				this.adkstruct = 0;
			}
		}

		#endregion

		[HandleProcessCorruptedStateExceptions]
		[Obsolete("This method is broken")]
		public void Delete()
		{
			if (this.adkstruct != 0)
			{
				
				AdkHelper.HandleError(Api.AdkDelete(this.adkstruct));
				
				this.CreateAdkStructFromAdkTable();
				
			}
		}


		#region KnownFieldAsValue
		/// <summary>
		/// Deletes the current record in the database and then drops the handle by setting it to 0,
		/// so the next Dispose skips AdkDeleteStruct. Later getters or setters would pass handle 0
		/// to the Api.
		/// </summary>
		public void DeleteAndForget()
		{
			
			AdkHelper.HandleError(Api.AdkDelete(this.adkstruct));
			
			this.adkstruct = 0;
			
			
			
		}


		/// <summary>
		/// Looks the field name up by table and field number, not through the handle. The table
		/// number is the enum's hash code, which for an int-backed enum is its numeric value. Code
		/// 139 gives an empty name and other errors throw; the 30-character buffer is returned
		/// untrimmed.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public string GetNameForADKField(int field)
		{
			string sz = new string(' ', 30);
			
			Api.ADKERROR error = Api.AdkGetFieldName(this.adktable.GetHashCode(), field, ref sz, 30);
			if (error.lRc == 139)
				sz = string.Empty;
			else
				HandleError(error);

			return sz;
		}
		/// <summary>
		/// Writes the current contents of the struct back to the record it was read from; errors go
		/// through HandleError.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public void UpdateRecord()
		{
			
			AdkHelper.HandleError(Api.AdkUpdate(this.adkstruct));
			
		}
		/// <summary>
		/// Inserts the struct's current contents as a new record; errors go through HandleError.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public void AddRecord()
		{
			
			AdkHelper.HandleError(Api.AdkAdd(this.adkstruct));
			
		}

		/// <summary>
		/// Deletes the current struct, ignoring the return code, even when the handle is 0, and
		/// then allocates a fresh empty one. Unlike Reset, the old handle does not outlive the
		/// call.
		/// </summary>
		public void Reset2()
		{
			Api.AdkDeleteStruct(this.adkstruct);
			this.CreateAdkStructFromAdkTable();
		}


		/// <summary>
		/// Reads any field as a double by first asking for its type. Text fields are parsed, double
		/// fields are returned as is and bool fields give 0.0 or 1.0. Date fields and unknown types
		/// have no case and return 0.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public double AsDouble(int field)
		{
			Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
			Api.ADKERROR error;
			int lFieldlen = 0;

			double doubleval = 0;

			error = Api.AdkGetType(this.adkstruct, field, ref fieldtype);
			HandleError(error);
			
			switch (fieldtype)
			{
				// Text fields are fixed-length, so the length is fetched first to size the read
				// buffer.
				case Api.ADK_FIELD_TYPE.ADK_STRING:
						//Get maxlength for fixed fields
						
						
						error = Api.AdkGetLength(this.adkstruct, field, ref  lFieldlen);
						

						// Codes listed in CheckForInactiveFields mean the field cannot be read
						// right now, and the caller gets 0.0 instead of an exception.
						if(CheckForInactiveFields(error)) return 0.0;
						if(error.lRc == 208) return 0.0;
						if(error.lRc == 488) return 0.0;
						
						HandleError(error);

						// Buffer of exactly the field length for the wrapper to fill.
						string sVal = new string(' ', lFieldlen);
						error = Api.AdkGetStr(this.adkstruct, field, ref sVal, lFieldlen);
						HandleError(error);
						// Parsed with the current culture, and the surrounding padding is
						// accepted. For example "12,5" reads as 12.5 under a culture that uses a
						// comma as the decimal separator but as 125 under one that uses a comma
						// for grouping. An all-blank field throws FormatException.
						doubleval = double.Parse(sVal);

					break;
				case Api.ADK_FIELD_TYPE.ADK_DOUBLE:
					
					double dVal = 0.0;
					error = Api.AdkGetDouble(this.adkstruct, field, ref dVal);

					if(CheckForInactiveFields(error)) return 0.0;
					if(error.lRc == 208) return 0.0;
					if(error.lRc == 488) return 0.0;

					HandleError(error);
					// The double is returned unchanged with no rounding.
					doubleval = dVal;
					break;
				// The library stores a bool as an int, so the result is 0.0 or 1.0 for the usual 0
				// and 1.
				case Api.ADK_FIELD_TYPE.ADK_BOOL:
					int iVal = 0;
					error = Api.AdkGetBool(this.adkstruct, field, ref iVal);
						
					// Any return code other than 208 or 488 falls to the final else. It returns
					// iVal without going through HandleError, whether the code is zero or not.
					if(CheckForInactiveFields(error)) return 0.0;

					if(error.lRc == 208)
					{
						HandleError(error);
						doubleval = Convert.ToDouble(iVal);
					}
					else if(error.lRc == 488)
					{
						HandleError(error);
						doubleval = Convert.ToDouble(iVal);
					}
					else
						return Convert.ToDouble(iVal);

					break;
				
			}
            return doubleval;
		}
		
		/// <summary>
		/// Type and length are both fetched and checked before the switch, so a field whose length
		/// query fails throws even when it is not a text field. Unknown types fall through and
		/// return false.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AsBoolean(int fieldno)
		{
			Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
			Api.ADKERROR error;
			int lFieldlen = 0;

			bool returnVal = false;

			

			error = Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype);
			HandleError(error);
			error = Api.AdkGetLength(this.adkstruct, fieldno, ref lFieldlen);
			HandleError(error);
			try
			{
				switch (fieldtype)
				{
				case Api.ADK_FIELD_TYPE.ADK_STRING:
					
					
					// Buffer sized to the field length so the wrapper can fill it.
					string sVal = new string(' ', lFieldlen);
					error = Api.AdkGetStr(this.adkstruct, fieldno, ref sVal, lFieldlen);

					if(CheckForInactiveFields(error)) return false;
					if(error.lRc == 208) return false;
					if(error.lRc == 488) return false;
					
					HandleError(error);
					// Convert.ToBoolean on a string accepts only "True" or "False", ignoring case
					// and surrounding whitespace. A text field holding "1" or "J" therefore
					// throws, and the throw is wrapped below.
					returnVal = Convert.ToBoolean(sVal);
					break;
				case Api.ADK_FIELD_TYPE.ADK_DOUBLE:
					
					double dVal = 0.0;
					error = Api.AdkGetDouble(this.adkstruct, fieldno, ref dVal);
					
					if(CheckForInactiveFields(error)) return false;
					if(error.lRc == 208) return false;
					if(error.lRc == 488) return false;

					HandleError(error);
					// Any nonzero double gives true; for example 0.5 and -1 are both true, and
					// only exactly 0.0 is false.
					returnVal = Convert.ToBoolean(dVal);	
					break;
				case Api.ADK_FIELD_TYPE.ADK_BOOL:
					
					int iVal = 0;
					error = Api.AdkGetBool(this.adkstruct, fieldno, ref iVal);
					
					if(CheckForInactiveFields(error)) return false;
					
					HandleError(error);
					// Any nonzero int gives true.
					returnVal = Convert.ToBoolean(iVal);
					break;
				case Api.ADK_FIELD_TYPE.ADK_DATE:
					// Date fields cannot be read as booleans and always throw here.
					throw new Exception("Cannot access a DateField as boolean");
				}
			}
			catch (Exception e)
			{
				// The message carries the field number and the return code of the last Api call,
				// which may come from a call that succeeded.
				throw new Exception("Fel vid fält: " + fieldno  + "  " + e.Message + " " + error.lRc);
			}
			return returnVal;
		}

		
		/// <summary>
		/// Will round double to avoid inaccuracies.
		/// </summary>
		/// <param name="fieldno"></param>
		/// <returns></returns>
		[HandleProcessCorruptedStateExceptions]
		public int AsInteger(int fieldno)
		{
			// Convert.ToInt32 rounds half to even, so 2.5 becomes 2, 3.5 becomes 4 and 2.6 becomes
			// 3. Values outside the int range throw OverflowException, and fields that AsDouble
			// cannot read come back as 0.
			return Convert.ToInt32(this.AsDouble(fieldno));
		}

		public long AsLong(int fieldno)
		{
			// Same rounding as AsInteger but into 64 bits, so larger counters and numbers fit
			// before OverflowException.
			return Convert.ToInt64(this.AsDouble(fieldno));
		}


		/// <summary>
		/// Will governate that any field type will be converted to string, including INT and DATE
		/// </summary>
		/// <param name="fieldno"></param>
		/// <returns></returns>
		[HandleProcessCorruptedStateExceptions]
		public String AsString(int fieldno)
		{
			// Stays null for field types the switch does not handle, so callers can receive null.
			string val = null;
			try
			{
				Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
				Api.ADKERROR error;
				int l_fieldlen = 0;

				error = Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype);
				HandleError(error);

				switch (fieldtype)
				{
					case Api.ADK_FIELD_TYPE.ADK_STRING:
						//Get maxlength for fixed fields
						error = Api.AdkGetLength(this.adkstruct, fieldno, ref  l_fieldlen);
						HandleError(error);

						// Text fields are returned with their fixed-length padding; callers such
						// as AdkNavFind trim it themselves.
						string s_val = new string(' ', l_fieldlen);
						error = Api.AdkGetStr(this.adkstruct, fieldno, ref s_val, l_fieldlen);

						error = Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype);		
						if(CheckForInactiveFields(error)) return "N/A";
						
						if(error.lRc == 208) return "N/A";
						if(error.lRc == 488) return "N/A";


						HandleError(error);
						val = s_val.ToString();
						break;
					case Api.ADK_FIELD_TYPE.ADK_DOUBLE:
						
						double d_val = 0.0;
						error = Api.AdkGetDouble(this.adkstruct, fieldno, ref d_val);

						if(CheckForInactiveFields(error)) return "N/A";
						if(error.lRc == 208) return "N/A";
						if(error.lRc == 488) return "N/A";
						
						HandleError(error);
						// Formatted with the current culture, so the decimal separator follows the
						// machine's settings.
						val = d_val.ToString();
						break;
					case Api.ADK_FIELD_TYPE.ADK_BOOL:
						int i_val = 0;

						error = Api.AdkGetBool(this.adkstruct, fieldno, ref i_val);

						if(CheckForInactiveFields(error)) return "N/A";
						
						if(error.lRc == 208) return "N/A";
						if(error.lRc == 488) return "N/A";

						HandleError(error);
						// Only the value 1 gives "True"; every other stored int, not only 0, gives
						// "False".
						if(i_val == 1)
							val = bool.TrueString;
						else
							val = bool.FalseString;
						break;
					case Api.ADK_FIELD_TYPE.ADK_DATE:

						int ldate = 0;
						error = Api.AdkGetDate(this.adkstruct, fieldno, ref ldate);

						if(CheckForInactiveFields(error)) return "N/A";
						if(error.lRc == 208) return "N/A";
						if(error.lRc == 488) return "N/A";

						

						//use next three rows when inserting date=0. We want to return something other than empty
						string strldate = new string(' ', 16);
						// A stored date of 0 returns the text "1899-12-31", the same value that
						// AsDateTime treats as its default.
						if(ldate == 0)
                        {
							val = "1899-12-31";
							return val;
                        }
						
						// Converts the library's long date into text in a 16-character buffer; the
						// result is returned untrimmed.
						error = Api.AdkLongToDate(ldate, ref strldate, 16);
						HandleError(error);
						val = strldate;
						break;

				}
			}
			catch (Exception e)
			{
				// Every failure inside, including Api errors raised by HandleError, is rethrown
				// with the "AsString: " prefix, and the original exception type is lost.
				throw new Exception("AsString: " + e.Message);
			}
			return val;
		}

		/// <summary>
		/// Reads only date fields; text, double and bool fields throw ArgumentException, which is
		/// wrapped below. A stored 0 or an unreadable field returns the default 1899-12-31 instead
		/// of throwing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public DateTime AsDateTime(int fieldno)
		{
			//default adk value_
			DateTime returnVal = new DateTime(1899, 12, 31);

			try
			{
				Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
				Api.ADKERROR error;
				error = Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype);
				HandleError(error);

				switch (fieldtype)
				{
					case Api.ADK_FIELD_TYPE.ADK_STRING:

						throw new ArgumentException("DateTime on Char field");

					case Api.ADK_FIELD_TYPE.ADK_DOUBLE:

						throw new ArgumentException("DateTime on double field");

					case Api.ADK_FIELD_TYPE.ADK_BOOL:
						
						throw new ArgumentException("DateTime on bol field");


					case Api.ADK_FIELD_TYPE.ADK_DATE:

						int ldate = 0;
						error = Api.AdkGetDate(this.adkstruct, fieldno, ref ldate);
						if(CheckForInactiveFields(error)) return returnVal;
						if(error.lRc == 208) return returnVal;
						if(error.lRc == 488) return returnVal;


						string strldate = new string(' ', 16);
						if (ldate == 0)
							return returnVal;
						error = Api.AdkLongToDate(ldate, ref strldate, 16);
						HandleError(error);
						// DateTime.Parse uses the current culture on the converted text, and
						// trailing padding is accepted.
						returnVal = DateTime.Parse(strldate);
						break;
				}
			}
			catch (Exception e)
			{
				throw new Exception("AsDateTime: " + e.Message);
			}
			return returnVal;
		}



		#endregion

		#region ADK structs to .NET-strucks
		//
		// DataTable stuff
		//
		[HandleProcessCorruptedStateExceptions]
		public DataTable AsDataTable(bool asChildtable)
		{
			DataTable dt = new DataTable();
			try
			{
				Api.ADK_FIELD_TYPE fieldtype = new Api.ADK_FIELD_TYPE();
				

				Api.ADKERROR error;
				
				DataColumn col = null;
				int first = 0, last = 0;
				try
				{
					// Tables without a span throw here; the exception is wrapped so the message
					// shows where it came from.
					GetTableSpan(ref first, ref last);
				}
				catch (Exception e)
				{
					throw new Exception("GetTableSpan::" + e.Message);
				}
				// The span is half-open, so for Units (0 to 6) fields 0 through 5 become six
				// columns.
				for (int fieldno = first; fieldno < last; fieldno++)
				{
					
					error = Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype);

					// A field whose type cannot be read still gets a hidden placeholder bool
					// column, which keeps later columns at their field-number positions.
					if(error.lRc == 208)
						col = new DataColumn( string.Format("N/A Field: {0:d}",fieldno),typeof(bool),string.Empty, MappingType.Hidden);
					else if(error.lRc == 488)
						col = new DataColumn( string.Format("N/A Field: {0:d}",fieldno),typeof(bool),string.Empty, MappingType.Hidden);
					else
					{
					try
					{
						HandleError(error);
					}
					catch (Exception e)
					{
						throw new Exception("HandleError::" + error.lRc + " " + e.Message);
					}
					
					
					// Name buffer of 30 characters for the wrapper to fill, matching the length
					// passed to AdkGetFieldName.
					string namex = new string(' ', 30); ;
					
					error = Api.AdkGetFieldName(this.adktable.GetHashCode(), fieldno, ref namex, 30);
					//For whatever reason the ADK kompass framework
					//thinks that the Autogenerated Pimary Keys aren't valid field...
					if (error.lRc == 139)
						namex = string.Empty;
					else
						AdkHelper.HandleError(error);

					//A null value isn't converted to string.Empty, is returned null
					//Results in that the field/column names aren't ConvertedToJson..
					if (namex == null) namex = string.Empty;
					
					// Trimmed because the name buffer comes back padded to 30 characters.
					namex = namex.Trim();
					// Fields reported as "NOT_USED" fall back to the "Field n" name like fields
					// without a name.
					if (namex == "NOT_USED")
						namex = string.Empty;

					switch (fieldtype)
					{
						case Api.ADK_FIELD_TYPE.ADK_STRING:
							// Falls back to "Field n" when the name is blank. Two fields with the
							// same non-blank name make Columns.Add throw DuplicateNameException,
							// which is rethrown as AsDataTable::.
							if(namex != string.Empty)
								col = new DataColumn(namex, System.Type.GetType("System.String"));
							else
								col = new DataColumn(String.Format( "Field {0:d}", fieldno ), System.Type.GetType("System.String"));
							break;
						case Api.ADK_FIELD_TYPE.ADK_DOUBLE:
							if(namex != string.Empty)
								col = new DataColumn(namex, System.Type.GetType("System.Double"));
							else
								col = new DataColumn(String.Format( "Field {0:d}", fieldno ), System.Type.GetType("System.Double"));

							break;
						case Api.ADK_FIELD_TYPE.ADK_BOOL:
							if(namex != string.Empty)
								col = new DataColumn(namex, System.Type.GetType("System.Boolean"));
							else
								col = new DataColumn(string.Format( "Field {0:d}", fieldno ), System.Type.GetType("System.Boolean"));

							break;

						// Date fields get DateTime columns, but LoadRowToTable fills them through
						// AsString, so the DataRow has to convert the text it receives.
						case Api.ADK_FIELD_TYPE.ADK_DATE:
							if(namex != string.Empty)
								col = new DataColumn(namex, typeof(DateTime));
							else
								col = new DataColumn(String.Format( "Field {0:d}", fieldno ), typeof(DateTime));

							break;
						// Unknown field types become string columns.
						default:
							if(namex != string.Empty)
								col = new DataColumn(namex, System.Type.GetType("System.String"));
							else
								col = new DataColumn(string.Format( "Field {0:d}", fieldno ), System.Type.GetType("System.String"));
							break;
					}
					}
					dt.Columns.Add(col);

				}
				// The extra ChildKey column must be present for LoadChildRowsToTable, which writes
				// the parent key into it for every row.
				if(asChildtable)
				{
					
					var childkeycol = new DataColumn("ChildKey", System.Type.GetType("System.String"));
					dt.Columns.Add(childkeycol);
				}

			}
			catch (Exception e)
			{
				throw new Exception("AsDataTable::" + e.Message); ;
			}
			
			// Added outside the try, so every table built here ends with a ModifiedFields column
			// holding a bool array, after ChildKey when that is requested.
			DataColumn colp = new DataColumn("ModifiedFields", typeof(bool[]));
			dt.Columns.Add(colp);

			return dt;
		
		}
		//overload
		[HandleProcessCorruptedStateExceptions]
		public void LoadChildRowsToTable(DataTable dt, AdkHelper radhelper)
		{
			// Delegates to the single-argument overload.
			LoadChildRowsToTable(dt);
		}

		/// <summary>
		/// Appends one DataRow per child row of the current parent record to dt. dt must have the
		/// child table's columns in field order plus ChildKey, as AsDataTable(true) creates them on
		/// a helper for the child table. A row count of 0 adds nothing.
		/// </summary>
		public void LoadChildRowsToTable(DataTable dt)
		{
			
			int rowCount, rowDataFieldIdx;
			string parentDoc;

			// Supplies the row count, the field that holds the row data and the parent key; parent
			// tables without a case throw here.
			GetChildRowData(out rowCount,out rowDataFieldIdx,out parentDoc) ;

			if(rowCount > 0)
			{
				for (int irow = 0; irow < rowCount; irow++)
				{
					// Each row gets a helper without a struct of its own. Its handle is set to the
					// row pointer inside LoadRowToTable.
					AdkHelper rowAdk = new AdkHelper(GetChildTableFor(this.adktable), 0);
					int tbownr =0;					
					// Fetches the handle of row number irow from the parent's row data field into
					// tbownr.
					AdkHelper.HandleError(Api.AdkGetData(this.adkstruct, rowDataFieldIdx, irow, ref tbownr));
					
					DataRow row =  rowAdk.LoadRowToTable(dt, tbownr);
					// Tags the row with the parent key so rows from several parents can share one
					// table.
					row["ChildKey"] = parentDoc;
										
				}
			
			}

		}

		/// <summary>
		/// Per parent table, picks the field that holds the row data and the field with the row
		/// count, and reads the parent key from field 0, or from field 1 for Verifications. For
		/// example, on an Order it reads the count from field 104 and returns the value of field
		/// 103 through AsInteger. Unlisted tables throw.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public int GetChildRowData(out int rowCount, out int rowDataFieldIdx, out string parentDoc)
		{
			rowCount = 0;
			rowDataFieldIdx = 0;
			parentDoc = string.Empty;

			int dbOwnnr = 0;
			switch (this.adktable)
			{
				case AdkTables.Order:
					// Read through AsInteger, so the value goes through AsDouble and is rounded to
					// an int.
					dbOwnnr = this.AsInteger(103);
					rowDataFieldIdx = 103;
					rowCount = this.AsInteger(104);					
					parentDoc= this.AsString(0); //should be parentorderno..
					
					
					break;
				case AdkTables.KolliHuvud:
					dbOwnnr = this.AsInteger(13);
					rowDataFieldIdx = 13;
					rowCount = this.AsInteger(14);
					parentDoc= this.AsString(0); //should be kolliID..
					break;
				case AdkTables.DeliveryNote:
					dbOwnnr = this.AsInteger(14);
					rowDataFieldIdx = 14;
					rowCount = this.AsInteger(15);
					parentDoc= this.AsString(0); //should be documentnumber..
					break;
				case AdkTables.Booking:
					dbOwnnr = this.AsInteger(39);
					rowDataFieldIdx = 39;
					rowCount = this.AsInteger(40);
					parentDoc= this.AsString(0); //should be documentnumber..
					break;
				case AdkTables.SupplierInvoice:
					dbOwnnr = this.AsInteger(36);
					rowDataFieldIdx = 36;
					rowCount = this.AsInteger(37);
					parentDoc= this.AsString(0); //should be documentnumber..
					break;
				case AdkTables.Invoice:
					dbOwnnr = this.AsInteger(103);
					rowDataFieldIdx = 103;
					rowCount = this.AsInteger(104);
					parentDoc= this.AsString(0); //should be documentnumber..
					break;
				case AdkTables.Verifications:
					dbOwnnr = this.AsInteger(14);
					rowDataFieldIdx = 14;
					rowCount = this.AsInteger(15);
					parentDoc= this.AsString(1); //should be verifikationsNo..
					break;
				case AdkTables.Agreements:
					dbOwnnr = this.AsInteger(82);
					rowDataFieldIdx = 82;
					rowCount = this.AsInteger(83);
					parentDoc= this.AsString(0); //should be documentnumber..
					break;
				case AdkTables.Offer:
					dbOwnnr = this.AsInteger(103);
					rowDataFieldIdx = 103;
					rowCount = this.AsInteger(104);
					parentDoc= this.AsString(0); 
					break;
				
				default:
					throw new Exception("LoadChildRowsNotImplemented for " + this.adktable.ToString());
			}

			return dbOwnnr;
		}
	
		/// <summary>
		/// Passes the value that GetChildRowData returns, together with recNo, to AdkDeleteRow. The
		/// return code is discarded, so a failed delete is silent.
		/// </summary>
		public void DeleteChildRow(int recNo)
		{
			int rowCount, rowDataFieldIdx;
			string parentDoc;
			Api.AdkDeleteRow(GetChildRowData(out rowCount, out rowDataFieldIdx, out parentDoc),recNo);

		}
	
		/// <summary>
		/// Builds a fresh Order helper, sets its Document_number from field 0 of this record and
		/// deletes row number `no` through that helper's handle. The using block disposes the Order
		/// helper even when the delete throws.
		/// </summary>
		public void DeleteOrderLine(int no)
		{
			using(var order = new Order())
			{
				order.Document_number = this.AsInteger(0);
				BELNOLIO.Adk.AdkHelper.HandleError(Api.AdkDeleteRow(order.AdkStruct,no));
			}
		}

		/// <summary>
		/// Loads the current record using this helper's own handle.
		/// </summary>
		public DataRow LoadRowToTable(DataTable dt)
		{
			return this.LoadRowToTable(dt, this.adkstruct);

		}

		/// <summary>
		/// Points this helper at pntr for good, then fills a new DataRow field by field by index
		/// and adds it to dt. dt must have at least the table's span of columns in field order, as
		/// AsDataTable makes them. Fields whose type query returns 208 or 488 are skipped and stay
		/// DBNull.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public DataRow LoadRowToTable(DataTable dt, int pntr)
		{
			// Later getters on this helper read from pntr, which is why each child row in
			// LoadChildRowsToTable gets a helper of its own.
			this.adkstruct = pntr;
			Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
			
			Api.ADKERROR error;
			
			DataRow row = dt.NewRow();
			int first = 0;
			int last = 0;
			this.GetTableSpan(ref first, ref last);
			for (int fieldno = first; fieldno < last; fieldno++)
			{
				error = Api.AdkGetType(pntr, fieldno, ref fieldtype);
				if (error.lRc == 208)
					continue;
				else if (error.lRc == 488)
					continue;
				else
				{
					AdkHelper.HandleError(error);

					switch (fieldtype)
					{
						case Api.ADK_FIELD_TYPE.ADK_STRING:

							// Text values are stored with their padding because AsString does not
							// trim.
							row[fieldno] = this.AsString(fieldno);


							break;
						case Api.ADK_FIELD_TYPE.ADK_DOUBLE:
							row[fieldno] = this.AsDouble(fieldno);

							break;
						case Api.ADK_FIELD_TYPE.ADK_BOOL:
							// AsBoolean throws for text fields that hold anything but True or
							// False, which aborts the whole row.
							row[fieldno] = this.AsBoolean(fieldno);

							break;
						default:
							// Dates and other types go in as text; unreadable dates arrive as
							// "N/A".
							row[fieldno] = this.AsString(fieldno);
							break;
					}
				}
			}
			dt.Rows.Add(row);
			return row;
		}

		//
		// Adkstruct setters..
		//
		[HandleProcessCorruptedStateExceptions]
		public virtual void SetAsString(int fieldno, string value)
		{
			try
			{
				Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
				int fieldlen = 0;

				AdkHelper.HandleError(Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype));
				switch (fieldtype)
				{
					case Api.ADK_FIELD_TYPE.ADK_STRING:
						AdkHelper.HandleError(Api.AdkGetLength(this.adkstruct, fieldno, ref fieldlen));
						string sval = (string)value;
						// Fixed-length text fields reject longer values instead of truncating
						// them; for a field length of 10, an 11-character value throws.
						if (sval.Length > fieldlen)
							throw new Exception(string.Format("String length is greater than fieldlength. Table:{0:s},Field:{1:d},Maxlen:{2:d},Value:{3:s}",
								this.adktable.ToString(), fieldno, fieldlen, value));
						AdkHelper.HandleError(Api.AdkSetStr(this.adkstruct, fieldno, ref sval));
						break;
					case Api.ADK_FIELD_TYPE.ADK_DOUBLE:
						// Parsed with the current culture, so "1,5" and "1.5" give different
						// results depending on the machine's settings.
						double dval = double.Parse(value, CultureInfo.CurrentCulture);
						AdkHelper.HandleError(Api.AdkSetDouble(this.adkstruct, fieldno, dval));
						break;
					case Api.ADK_FIELD_TYPE.ADK_BOOL:
						bool bval = false;
						try
						{
							// Only "True" or "False", in any case, are accepted; "1" or "yes" fail
							// with the wrapped message below.
							bval = bool.Parse(value);
						}
						catch (Exception e)
						{
							throw new Exception("Failed to parse " + value.ToString() + " into boolean." + e.Message);
						}
						int ibval = Convert.ToInt32(bval); //I don't why ADK throws error when ibval is used directly but it does..
						// The return code of AdkSetBool is not checked.
						Api.AdkSetBool(this.adkstruct, fieldno, ibval);
						break;
					case Api.ADK_FIELD_TYPE.ADK_DATE:
						// Parsed with the current culture and then stored through SetAsDate, which
						// keeps only the date part.
						DateTime dt = DateTime.Parse(value);
						this.SetAsDate(fieldno, dt);
						break;

					// Any other field type is refused with an exception.
					default: throw new Exception(string.Format("Not yet implemented SetAsString for type {0:s}", fieldtype.ToString()));
				}
			}
			catch (Exception e)
			{
				throw new Exception(string.Format("SetAsString:: {0} {1}", fieldno, value) + e.Message);
			}

		}

		/// <summary>
		/// Only date fields are accepted. The value goes through "yyyy-MM-dd", so the time of day
		/// is dropped, and the return code of AdkSetDate is not checked.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public virtual void SetAsDate(int fieldno, DateTime thedate)
		{
			Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
			AdkHelper.HandleError(Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype));

			if(fieldtype == Api.ADK_FIELD_TYPE.ADK_DATE)
			{
				String sDate = thedate.ToString("yyyy-MM-dd");
				int ldate = 0;
				AdkHelper.HandleError(Api.AdkDateToLong(ref sDate, ref ldate));
				
				Api.AdkSetDate(this.adkstruct, fieldno, ldate);
			}
			else
				throw new Exception(string.Format("Not yet implemented SetAsDate for type {0:s}", fieldtype.ToString()));
		}
		/// <summary>
		/// Only bool fields are accepted; other field types throw.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public virtual void SetAsBoolean(int fieldno, bool value)
		{
			Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
			AdkHelper.HandleError(Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype));

			if (fieldtype == Api.ADK_FIELD_TYPE.ADK_BOOL)
			{
				//Something fishy ADK BOOL is some kind of int
				//True = 1, False = 0;
				int bval = Convert.ToInt32(value);
				// true is stored as 1 and false as 0, and the return code of AdkSetBool is not
				// checked.
				Api.AdkSetBool(this.adkstruct, fieldno, bval);
			}
			else
				throw new Exception(string.Format("Not yet implemented SetAsBoolean for type {0:s}", fieldtype.ToString()));
		}
		/// <summary>
		/// Only double fields are accepted; other field types throw, including text fields that
		/// hold numbers.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public virtual void SetAsDouble(int fieldno, double value)
		{
			Api.ADK_FIELD_TYPE fieldtype = Api.ADK_FIELD_TYPE.ADK_UNKNOWN;
			Api.ADKERROR error = Api.AdkGetType(this.adkstruct, fieldno, ref fieldtype);
			HandleError(error);

			if (fieldtype == Api.ADK_FIELD_TYPE.ADK_DOUBLE)
			{
				error = Api.AdkSetDouble(this.adkstruct, fieldno, value);
				
				if(error.lRc != 0)
				{
					HandleError(error);
				}
				
			}
			else
				throw new Exception(string.Format("Not yet implemented SetAsDouble for type {0:s}", fieldtype.ToString()));
		}




		#endregion

		#region HelpFunctions
		/// <summary>
		/// True when field 2 of the current record reads as any nonzero number. An unreadable
		/// field, or a date or unknown-type field, reads as 0.0 through AsDouble and gives false.
		/// </summary>
		public bool IsOrderInvoiced()
		{
			return (!( 0.0d == this.AsDouble(2)));
		}

		#endregion

		#region AdkNavigate
		
		/// <summary>
		/// Non-exact search: any successful find counts as a match.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AdkNavFind(string searchvalue)
		{
			return AdkNavFind(searchvalue, false, true);
		}


		/// <summary>
		/// Positions the handle by modification time. The date is cut to whole seconds, or to
		/// midnight when includeTimeOfDay is false; for example 14:30:12.750 becomes 00:00:00 or
		/// 14:30:12. The return codes of the intermediate calls are overwritten without being
		/// checked.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AdkFindTimeStamp(DateTime indate, bool includeTimeOfDay = false)
		{
			try
			{
				DateTime searchdate;
				if (includeTimeOfDay)
					searchdate = new DateTime(indate.Year, indate.Month, indate.Day, indate.Hour, indate.Minute, indate.Second);
				else
					searchdate = new DateTime(indate.Year, indate.Month, indate.Day, 0, 0, 0); 
				// Sets sort order 220 on the native handle only. The adksortorder field keeps its
				// value, so the next AdkNavFirst, AdkNavLast or AdkNavFind restores the configured
				// order.
				Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, Api.ADK_SORT_ORDER.ADK_SORT_220_DOC_TYPE_MODIFTIME);
				int fieldtimestamp = 0;
				// The library reports which field holds the timestamp, and the search date is
				// written into that field before the find.
				Api.AdkGetTimestampField(this.adkstruct, ref fieldtimestamp);
				string sDate = searchdate.ToString("yyyy-MM-dd HH:mm:ss");
				int ldate = 0;
				error = Api.AdkDateTimeToLong(ref sDate, ref ldate);
				error = Api.AdkSetDate(this.adkstruct, fieldtimestamp, ldate);
				//Artikelpris har inte standard find..
				int setFind = 0;
				
					
				// Compares the exact runtime type, so subclasses of PurchasePrice take the AdkFind
				// path.
				if (this.GetType() == typeof(PurchasePrice))
                {
					//this table uses exceptionsDouble find and set to newest
					error = Api.AdkFind2(this.adkstruct, setFind);
					
					
				}
                else
                    error = Api.AdkFind(this.adkstruct);

                // Codes 0 and 115 return true, and so do other codes that HandleError lets pass,
                // so the method never returns false; every other code throws, wrapped below.
                switch (error.lRc)
                {
                    case 0: return true;
                    case 115: return true;//allow for unfound rows.. 
                    default:
                        AdkHelper.HandleError(error);
                        return true;
                }



			}
			catch (AccessViolationException e)
			{
				throw new Exception(string.Format("AdkNavFind:: {0:s}", e.Message));
			}
			catch (Exception e)
			{
				throw new Exception(string.Format("AdkNavFind:: {0:s}",  e.Message));
			}
		}

		
		
		/// <summary>
		/// Moves to the first record in the configured sort order. Code 78 returns false, other
		/// codes except 208 and 488 throw, and everything else returns true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AdkNavFirst()
		{
			this.DeallocRows();//quick fix to avoid memory leaks(!)
			// Prm and Prm2 are not given a sort order before moving.
			if(this.adktable != AdkTables.Prm && this.adktable != AdkTables.Prm2)
			{
				Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, this.adksortorder);
				HandleError(error);
			}
			Api.ADKERROR error2 = Api.AdkFirst(this.adkstruct);
			if (error2.lRc == 78)
				return false;
			if (error2.lRc != 0)
				HandleError(error2);
			return true;
		}
	
		/// <summary>
		/// Steps forward in the sort order that was set by the last AdkNavFirst, AdkNavLast or
		/// AdkNavFind; this method does not reapply it. includerows is passed to AdkNextEx
		/// unchanged.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AdkNavNext(int includerows = 1)
		{
			this.DeallocRows();//quick fix to avoid memory leaks(!)
			Api.ADKERROR error = Api.AdkNextEx(this.adkstruct,includerows);
			// Every nonzero code returns false, so a false result does not tell the end of the
			// table apart from a failed read. A loop of AdkNavFirst followed by repeated
			// AdkNavNext stops at either.
			if (error.lRc != 0)
			{
				switch (error.lRc)
				{
					//BugTrap-f1004b63
					//"Cannot fetch next object... Not first.. or something"
					case 78: return false;
					case 79: return false;
					

					//Sometimes when doing AdkNext,AdkFetchNext and AdkPrevious we will not be sure if the ADK struct has reached its bounds, therefore we..
					default: return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Like AdkNavFirst but moves to the last record, and code 79 also returns false.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AdkNavLast()
		{
			this.DeallocRows();//quick fix to avoid memory leaks(!)
			if(this.adktable != AdkTables.Prm && this.adktable != AdkTables.Prm2)
			{
				Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, this.adksortorder);
				HandleError(error);
			}
			Api.ADKERROR error2 = Api.AdkLast(this.adkstruct);
			if (error2.lRc == 78)
				return false;
			if (error2.lRc == 79)
				return false;
			if (error2.lRc != 0)
				HandleError(error2);
			return true;
		}
		/// <summary>
		/// Steps backward; like AdkNavNext, any nonzero code returns false, and the sort order is
		/// not reapplied.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public bool AdkNavPrior()
		{
			this.DeallocRows();//quick fix to avoid memory leaks(!)
			Api.ADKERROR error = Api.AdkPrevious(this.adkstruct);
			if (error.lRc != 0)
			{
				switch (error.lRc)
				{
					//BugTrap-f1004b63
					//"Cannot fetch next object... Not first.. or something"
					case 78: return false;
					case 79: return false;
					

					//Sometimes when doing AdkNext,AdkFetchNext and AdkPrevious we will not be sure if the ADK struct has reached its bounds, therefore we..
					default: return false;
				}
			}
			return true;
		}


		

		/// <summary>
		/// Searches in the configured sort order by writing searchvalue into that order's key field
		/// and calling a find. Code 115 returns false, and other failures throw with the search
		/// value in the message. With exactMatch false, any successful find returns true even if
		/// the record found has a different key.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public virtual bool AdkNavFind(string searchvalue, bool exactMatch, bool doFetchRows = true)
		{
			this.DeallocRows();//quick fix to avoid memory leaks(!)
			bool match = false;
			try
			{
				Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, this.adksortorder);

				HandleError(error);
				// The key field depends on the sort order; for example sort 14 searches field 0
				// and sort 180 searches field 2.
				int fieldsortonindex = GetAdkKeyFieldIndex(this.adktable, this.adksortorder);

				// The value goes through SetAsString, so the length and type rules of the key
				// field apply; an over-long value throws before any find.
				this.SetAsString(fieldsortonindex, searchvalue);
				
				if(this.adktable == AdkTables.KolliHuvud)//Some rows in this table have type D in the second index (!?)
				{
					this.SetAsString(0, "1");//Default
					error = Api.AdkFind2(this.adkstruct, 1);//To avoid deleted rows add find flag equal to 1
				}
				else if((int)adksortorder == (int)Api.ADK_SORT_ORDER.ADK_SORT_180_PURCHASISE_MODIFTIMEKEY)
				{
					//180 includes type as key
					this.SetAsString(0, "F");//default
					error = Api.AdkFindEx(this.adkstruct, 1);
					
				}
				else if((int)adksortorder == (int)Api.ADK_SORT_ORDER.ADK_SORT_179_PURCHAISE_MODIFTIME)
				{
					// Sort 179 also gets "F" in field 0, like sort 180.
					this.SetAsString(0, "F");
					error = Api.AdkFindEx(this.adkstruct, 1);
					
				}
				else
					error = Api.AdkFindEx(this.adkstruct, 1);

				
				int res = error.lRc;

				switch(res)
				{



				case 0:
						break;
					case 115:
						return false;
					default:
						AdkHelper.HandleError(error);
						break;
				}
				
				if (exactMatch)
				{
					// The field value is trimmed and upper-cased, but searchvalue is only
					// upper-cased, so "abc  " matches "ABC" while a search for "ABC " does not.
					// CompareTo uses the current culture.
					if (this.AsString(fieldsortonindex).Trim().ToUpper().CompareTo(searchvalue.ToUpper()) == 0)
						match = true;
				}
				else
					match = true;

				

			}
			catch (Exception e)
			{
				throw new Exception(string.Format("AdkNavFind:: [{0:s}] - {1:s}", searchvalue, e.Message));
			}
			return match;
		}

		//
		// Adk handling of child rows..
		//

		

		

		[HandleProcessCorruptedStateExceptions]
		public void StoreRows(AdkHelper rowshelper)
		{
			int nRowsField;
			int rowsField;
			var childtable = AdkHelper.GetChildTableFor(this.adktable);
			// Only Order, Invoice, Verifications, KolliHuvud and DeliveryNote have row fields
			// here; other parent tables throw.
			AdkHelper.GetNrowsFieldFor(this.adktable, out nRowsField, out rowsField);

			this.SetAsString(nRowsField, rowshelper.rowpointercount.ToString());
			AdkHelper.HandleError(Api.AdkSetData(this.adkstruct, rowsField, rowshelper.rowpointer));
		}

		[HandleProcessCorruptedStateExceptions]
		public AdkHelper CreateRows(int n)
		{
			AdkTables myTable = this.adktable;
			AdkTables childTable = AdkHelper.GetChildTableFor(myTable);

			AdkHelper ret = new AdkHelper(childTable);

			//Get field references for this row.

			int nRowField = 0;
			int rowField = 0;

			AdkHelper.GetNrowsFieldFor(myTable, out nRowField, out rowField);
			//val dont allow this function to be used when rows are created prior.
			//if one time lead to errors of resizing type, simplify usage..
			//Otherwise the newly created rows can have garble in them from previous rows of previous length.
			if (this.AsDouble(nRowField) > 0.0d)
				throw new NotImplementedException("AdkHelper.Resize()");

			//Create them structs..
			ret.rowpointer = Api.AdkCreateDataRow(AdkHelper.GetAdkDBFor(childTable), n);
			ret.rowpointercount = n;

			return ret;
		}

		[HandleProcessCorruptedStateExceptions]
		public AdkHelper CreateRows(int n, Type tp)
		{
			AdkTables myTable = this.adktable;
			// The child table comes from this table's mapping, and tp is instantiated with that
			// value as the helper itself.
			AdkTables childtable = AdkHelper.GetChildTableFor(myTable);
			
			// The subclass receives the child table, not this parent's table.
			AdkHelper ret =  (AdkHelper)Activator.CreateInstance(tp, childtable);

			//Get field references for this row.

			int nRowField = 0;
			int rowField = 0;

			AdkHelper.GetNrowsFieldFor(myTable, out nRowField, out rowField);
			//val dont allow this function to be used when rows are created prior.
			//if one time lead to errors of resizing type, simplify usage..
			//Otherwise the newly created rows can have garble in them from previous rows of previous length.
			if (this.AsDouble(nRowField) > 0.0d)
				throw new NotImplementedException("AdkHelper.Resize()");

			//Create them structs..
			ret.rowpointer = Api.AdkCreateDataRow(AdkHelper.GetAdkDBFor(childtable), n);
			ret.rowpointercount = n;

			return ret;
		}

		/// <summary>
		/// Points adkstruct at row i of rowpointer, so later getters and setters act on that row.
		/// The previous handle is not deleted, and rowpointer must have been set by CreateRows or
		/// InitRowPointer first.
		/// </summary>
		public void LoadRow(int i)
		{
			this.adkstruct = Api.AdkGetDataRow(this.rowpointer, i);
		}

		
		[HandleProcessCorruptedStateExceptions]
		public void InitRowPointer(AdkHelper helper)
		{
			//Get row pointers for direct access
			//We speed things up if parent has pointers for its child rows allocated.			
			int nRowsField;
			int rowsField;
			AdkHelper.GetNrowsFieldFor(helper.adktable, out nRowsField, out rowsField);

			Api.AdkGetData(helper.adkstruct, rowsField, 0, ref this.rowpointer);
		}

		#endregion

		/// <summary>
		/// Maps each parent table that has rows to its row table; every other table throws
		/// NotImplementedException.
		/// </summary>
		static private AdkTables GetChildTableFor(AdkTables table)
		{
			// The initial value is replaced in every path that returns.
			AdkTables childtable = AdkTables.Orderrows;

			switch (table)
			{
				case AdkTables.Order:
					childtable = AdkTables.Orderrows;
					break;
				case AdkTables.Invoice:
					childtable = AdkTables.Invoicerow;
					break;
				case AdkTables.Verifications:
					childtable = AdkTables.VerificationRows;
					break;
				case AdkTables.KolliHuvud:
					childtable = AdkTables.KolliRows;
					break;
				case AdkTables.DeliveryNote:
					childtable = AdkTables.DeliveryNoteRows;
					break;
				case AdkTables.Offer:
					childtable = AdkTables.OfferRows;
					break;
				case AdkTables.Booking:
					childtable = AdkTables.BookingRows;
					break;
				case AdkTables.SupplierInvoice:
					childtable = AdkTables.SupplierInvoicerows;
					break;
				case AdkTables.Agreements:
					childtable = AdkTables.AgreementRows;
					break;

				default:
					throw new NotImplementedException("GetChildTable:: " + table.ToString());
			}
			return childtable;
		}

		/// <summary>
		/// Database numbers passed to AdkCreateData and AdkCreateDataRow. Tables not listed throw,
		/// so they can only be used through the constructors that adopt an existing handle.
		/// </summary>
		static private int GetAdkDBFor(AdkTables table)
		{
			switch (table)
			{
				case AdkTables.Article: return 1;
				case AdkTables.Prm: return 27;
				case AdkTables.Prm2: return 58;
				case AdkTables.ArticleAccounts: return 23;
				case AdkTables.Customer: return 0;
				case AdkTables.Order: return 2;
				case AdkTables.Orderrows: return 3;
				case AdkTables.PriceLists: return 26;
				case AdkTables.PriceDetails: return 37;
				case AdkTables.KolliHuvud: return 53;
				case AdkTables.KolliRows: return 54;
				case AdkTables.DeliveryNote: return 51;
				case AdkTables.DeliveryNoteRows: return 52;
				case AdkTables.Booking: return 32;
				case AdkTables.BookingRows: return 33;
				case AdkTables.Units: return 24;
				case AdkTables.SupplierInvoice: return 8;
				case AdkTables.SupplierInvoicerows: return 9;
				case AdkTables.Supplier: return 12;
				case AdkTables.Invoice: return 6;
				case AdkTables.Invoicerow: return 7;
				case AdkTables.Countries: return 61;
				case AdkTables.Currencies: return 17;
				case AdkTables.Projects: return 10;
				case AdkTables.Verifications: return 65;
				case AdkTables.VerificationRows: return 66;
				case AdkTables.VerificateYears: return 67;
				case AdkTables.Accounts: return 11;
				case AdkTables.ProfitCentres: return 25;
				case AdkTables.Agreements: return 74;
				case AdkTables.AgreementRows: return 75;
				case AdkTables.ManualDeliveryIn: return 29;
				case AdkTables.ManualDeliveryOut: return 30;
				case AdkTables.PurchasePrices: return 38;
				case AdkTables.ArticleNames: return 36;
				case AdkTables.Offer: return 4;
				case AdkTables.Languages: return 16;
				case AdkTables.Contact: return 69;
				case AdkTables.WayOfDelivery: return 14;
				case AdkTables.TermsOfPayment: return 15;
				case AdkTables.Seller: return 20;
				case AdkTables.PeriodicAdjustment: return 80;
				case AdkTables.CustomerPayments: return 62;
				case AdkTables.ArticleParcel: return 35;
				case AdkTables.Customer_Article: return 81;
				case AdkTables.ArticleGroup: return 22;
				case AdkTables.VerificationsSeries: return 78;
				case AdkTables.TermsOfDelivery: return 13;
				case AdkTables.DeliveryAdress: return 57;
				case AdkTables.Speditor: return 31;
				case AdkTables.CustomerDiscountRow: return 34;
				case AdkTables.DiscountAgreement: return 21;
				case AdkTables.Inventory: return 28;
				case AdkTables.TaxReductionOrder: return 76;

				default: throw new Exception("GetAdkDBFor() :: Not implemented for: " + table.ToString());
			}
		}

		/// <summary>
		/// Decides which read errors mean the field cannot be read now rather than a hard failure.
		/// The getters return their default (0.0, false, "N/A" or 1899-12-31) for these six codes
		/// instead of calling HandleError.
		/// </summary>
		static private bool CheckForInactiveFields(Api.ADKERROR error)
		{
			bool isEmptyField = false;
			switch (error.lRc)
			{
				case 379:
					//BugTrap-382a3ed1
					//379 REcord locked i Datafile datafil,row locked
					isEmptyField = true;
					break;

				case 208:
					//Multiple find strategies will throw AdkNotfound on get fields
					isEmptyField = true;
					break;
				case 523:
					//Multiple find strategies will throw AdkNotfound on get fields
					isEmptyField = true;
					break;
				case 488:
					//Multiple find strategies will throw AdkNotfound on get fields
					isEmptyField = true;
					break;
				case 526:
					//Multiple find strategies will throw AdkNotfound on get fields
					isEmptyField = true;
					break;
				case 522:
					//Multiple find strategies will throw AdkNotfound on get fields
					isEmptyField = true;
					break;
				default:
					break;
			}
			return isEmptyField;
		}

		/// <summary>
		/// The first out value is the field holding the row count and the second is the field
		/// holding the row block. For these five tables the pairs match GetChildRowData; every
		/// other table throws.
		/// </summary>
		static private void GetNrowsFieldFor(AdkTables table, out int nrowsfield, out int rowsfield)
		{
			switch (table)
			{
				case AdkTables.Order:
					nrowsfield = 104;
					rowsfield = 103;
					break;
				case AdkTables.Invoice:
					nrowsfield = 104;
					rowsfield = 103;
					break;
				case AdkTables.Verifications:
					nrowsfield = 15;
					rowsfield = 14;
					break;
				case AdkTables.KolliHuvud:
					nrowsfield = 14;
					rowsfield = 13;
					break;
				case AdkTables.DeliveryNote:
					nrowsfield = 15;
					rowsfield = 14;
					break;

				default:
					throw new NotImplementedException("GetNrowsFieldFor:: " + table);


			}
		}

		/// <summary>
		/// Overwrites adkstruct without deleting the previous handle, so the caller decides whether
		/// the old one is freed.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		private void CreateAdkStructFromAdkTable()
		{
			this.adkstruct = Api.AdkCreateData(AdkHelper.GetAdkDBFor(this.adktable));
		}

		/// <summary>
		/// Gives the half-open range of field numbers walked by AsDataTable and LoadRowToTable.
		/// first is 0 in every case, which keeps column index equal to field number. ArticleNames
		/// gives an empty range, so its tables get only the extra columns.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		private void GetTableSpan(ref int first, ref int last)
		{
			switch (this.adktable)
			{
				case AdkTables.Article: first = 0; last = 77; break;
				case AdkTables.Customer: first = 0; last = 135; break;
				case AdkTables.KolliHuvud: first = 0; last = 14; break;
				case AdkTables.KolliRows: first = 0; last = 7; break;
				// None gives a clear message instead of the generic not-implemented one.
				case AdkTables.None: throw new Exception("Could not create DataTable: No AdkTable selected.");
				case AdkTables.Order: first = 0; last = 149; break;
				case AdkTables.Orderrows: first = 0; last = 51; break;
				case AdkTables.PriceLists: first = 0; last = 15; break;
				case AdkTables.PriceDetails: first = 0; last = 7; break;
				case AdkTables.DeliveryNote: first = 0; last = 23; break;
				case AdkTables.DeliveryNoteRows: first = 0; last = 51; break;
				case AdkTables.Booking: first = 0; last = 48; break;
				case AdkTables.BookingRows: first = 0; last = 51; break;
				case AdkTables.Units: first = 0; last = 6; break;
				case AdkTables.SupplierInvoice: first = 0; last = 47; break;
				case AdkTables.SupplierInvoicerows: first = 0; last = 51; break;
				case AdkTables.ArticleAccounts: first = 0; last = 16; break;
				case AdkTables.Supplier: first = 0; last = 65; break;
				case AdkTables.Invoice: first = 0; last = 149; break;
				case AdkTables.Invoicerow: first = 0; last = 51; break;
				case AdkTables.Countries: first = 0; last = 3; break;
				case AdkTables.Currencies: first = 0; last = 6; break;
				case AdkTables.Projects: first = 0; last = 22; break;
				case AdkTables.Verifications: first = 0; last = 19; break;
				case AdkTables.VerificationRows: first = 0; last = 15; break;
				case AdkTables.Accounts: first = 0; last = 24; break;
				case AdkTables.Agreements: first = 0; last = 119; break;
				case AdkTables.AgreementRows: first = 0; last = 51; break;
				case AdkTables.ManualDeliveryIn: first = 0; last = 17; break;
				case AdkTables.ManualDeliveryOut: first = 0; last = 15; break;
				case AdkTables.PurchasePrices: first = 0; last = 10; break;
				case AdkTables.ArticleNames: first = 0; last = 0; break;
				case AdkTables.Offer: first = 0; last = 149; break;
				case AdkTables.OfferRows: first = 0; last = 51; break;
				case AdkTables.Contact: first = 0; last = 23; break;
				case AdkTables.WayOfDelivery: first = 0; last = 2 ; break;
				case AdkTables.TermsOfPayment: first = 0; last = 3; break;
				case AdkTables.Languages: first = 0; last = 3; break;
				case AdkTables.CustomerPayments: first = 0; last = 38; break;
				case AdkTables.Customer_Article: first = 0; last = 3; break;
				case AdkTables.VerificationsSeries: first = 0; last = 4; break;
				case AdkTables.VerificateYears: first = 0; last = 6; break;

				// Tables without a span, such as Prm, throw here, so they cannot be turned into a
				// DataTable.
				default:
					throw new NotImplementedException("[GetTableSpan]::Could not create DataTable: Table not implemented: " + this.adktable.ToString());
			}
		}

		/// <summary>
		/// Maps a sort order to the field number that AdkNavFind fills with the search value. The
		/// mapping ignores the table except for sort 220, and any sort order without a case throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected int GetAdkKeyFieldIndex(AdkTables selectedTable, Api.ADK_SORT_ORDER sortOrder)
		{
			// Returned as -1 only by sort 220 on a table other than Order.
			int sortFieldIndex = -1;
			switch (sortOrder)
			{

				case Api.ADK_SORT_ORDER.ADK_SORT_0_NUMBER_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_1_KEY_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_2_TYPE_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_3_TYPENO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_4_TYPEKEY_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_5_ORDERREF_TYPEKEY_INDEX: sortFieldIndex = 6; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_6_CUSTOMERREF_TYPEKEY_INDEX: sortFieldIndex = 58; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_7_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_8_ARTICLENO_TYPEKEY_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_9_SUPPLIERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_10_SUPPLIERNO_ACCOUNTNO_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_11_SUPPLIERNO_ACCOUNTNO_SORTNO_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_12_ARTICLEGROUPNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_13_ARTICLEGROUPNO_ACCOUNTNO_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_14_CUSTOMERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_15_CUSTOMERNO_TYPEKEY_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_16_BOOKYEARNO_ACCOUNTNO_SORTNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_17_ACCOUNTNO_EXPOSURE_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_18_ACCOUNTNO_ORDERNO_INDEX: sortFieldIndex = 3; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_19_ACCOUNTNO_ALL_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_20_ACCOUNTNO_SORTNO_INDEX: sortFieldIndex = 4; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_21_PROJECTNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_22_KEY_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_23_AGREEMENTNO_ROWNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_24_AGREEMENTNO_CUSTOMERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_25_CUSTOMERNO_ARTICLENO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_26_PRICEAGREEMENTNO_INDEX: sortFieldIndex = 31; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_27_CUSTOMERNO_OUTDATE_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_28_WAREHOUSELOCNO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_29_ARTICLENO_WAREHOUSELOCNO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_30_STATUSNO_ARTICLENO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_31_ARTICLENO_STATUSNO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_32_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_33_WAREHOUSENO_ARTICLENO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_34_WAREHOUSENO_STATUSNO_ARTICLENO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_35_WAREHOUSENO_WAREHOUSELOCNO_ARTICLENO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_36_WAREHOUSENO_ARTICLENO_STATUSNO_WAREHOUSELOCNO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_37_WAREHOUSENO_WAREHOUSELOCNO_ARTICLENO_STATUSNO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_38_PARCELNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_39_ARTICLENO_WAREHOUSENO_WAREHOUSELOCNO_BALANCEID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_40_ARTICLENO_WAREHOUSENO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_41_ARTICLENO_WAREHOUSENO_STATUSNO_BALANCEID_ROTATIONID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_42_ARTICLENO_WAREHOUSENO_WAREHOUSELOCNO_STATUSNO_BALANCEID_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_43_ARTICLENO_WAREHOUSENO_WAREHOUSELOCNO_STATUSNO_PARCELNO_BALANCEID_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_44_DOCUMENTNO_BOOKINGNO_ROWNO_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_45_DOCUMENTNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_46_CUSTOMERORDERNO_TYPEKEY_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_47_SUPPLIERNO_CONTACTNO_ORDERDATE_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_48_SUPPLIERNO_CONTACTNO_INVOICEDATE_INDEX: sortFieldIndex = 15; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_49_CUSTOMERNO_CONTACTNO_INVOICEDATE_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_50_INVOICENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_51_INVOICENO_ROWNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_52_CUSTOMERORDERNO_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_53_CUSTOMERNO_COUNTRY_CONTACTNO_INVOICEDATE_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_54_CUSTOMERNO_COUNTRY_CONTACTNO_DELIVERYDATE_INDEX: sortFieldIndex = 15; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_55_ARTICLENO_CUSTOMERNO_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_56_ORDERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_57_OFFERNO_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_58_CUSTOMERNO_CONTACTNO_ORDERDATE_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_59_CUSTOMERNO_CONTACTNO_DELIVERYDATE_INDEX: sortFieldIndex = 15; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_60_CUSTOMERNO_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_61_KOLLIANVISARE_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_62_CUSTOMERNO_CONTACTNO_DOCUMENTNO_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_63_CUSTOMERNO_CONTACTNO_DOCUMENTDATE_INDEX: sortFieldIndex = 15; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_64_BOOKYEARNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_65_CUSTOMERNO_CONTACTNO_VERIFICATIONDATE_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_66_PROJECTNO_ACCOUNTNO_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_67_CUSTOMERNO_CONTACTNO_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_68_ACCOUNTNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_69_CUSTOMERNO_VERIFICATIONDATE_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_70_SUPPLIERNO_CONTACTNO_FACTORYBOOKINGMAPPARTICLENO_INDEX: sortFieldIndex = 8; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_71_SUPPLIERNO_CONTACTNO_ORDERDATE_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_72_SUPPLIERNO_CONTACTNO_INVOICEDATE_INDEX: sortFieldIndex = 15; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_73_ORDERNO_INDEX: sortFieldIndex = 0; break;
				
				case Api.ADK_SORT_ORDER.ADK_SORT_75_ZIPCODE_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_76_COMPANYREGNO_INDEX: sortFieldIndex = 6; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_77_PRICEACCORREFGROUP_TYPEKEY_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_78_PRICEACCORREFGROUP_CUSTOMERREF_TYPEKEY_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_79_PRICEACCORREFGROUP_ORDERREF_TYPEKEY_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_80_TYPEKEY_PRICEACCORREFGROUP_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_81_TYPEKEY_ARTICLENO_PRICEACCORREFGROUP_INDEX: sortFieldIndex = 6; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_82_TYPEKEY_PRICEACCORREFGROUP_SUPPLIERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_83_TYPEKEY_PRICEACCORREFGROUP_CUSTOMERNO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_84_TYPEKEY_ORDERREF_PRICEACCORREFGROUP_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_85_TYPEKEY_ARTICLENO_ORDERREF_INDEX: sortFieldIndex = 6; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_86_PRICEACCORREFGROUP_TYPEKEY_ORDERREF_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_87_PRICEACCORREFGROUP_TYPEKEY_CUSTOMERNO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_88_TYPEKEY_SUPPLIERNO_CUSTOMERNO_PRICEACCORREFGROUP_INDEX: sortFieldIndex = 9; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_89_TYPEKEY_ORDERREF_SUPPLIERNO_INDEX: sortFieldIndex = 6; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_90_SUPPLIERREF_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_91_CUSTOMERREF_TYPEKEY_INDEX: sortFieldIndex = 16; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_92_TYPEKEY_SUPPLIERREF_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_93_TYPEKEY_SUPPLIERREF_SUPPLIERNO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_94_SUPPLIERREF_TYPEKEY_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_95_TYPEKEY_SUPPLIERREF_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_96_SUPPLIERREF_TYPEKEY_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_97_TYPEKEY_SUPPLIERREF_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_98_CUSTOMERREF_TYPEKEY_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_99_CUSTOMERREF_TYPEKEY_ORDERREF_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_100_TYPEKEY_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_101_TYPEKEY_PRICELISTNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_102_TYPEKEY_PRICELISTNO_ARTICLENO_MINQ_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_103_INVOICENO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_104_ORDERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_105_ORDERNO_ROWNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_106_INVOICENO_ROWTYPE_ROWNO_INDEX: sortFieldIndex = 29; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_107_SORTNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_108_CUSTOMERNO_CONTACTNO_SORTNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_109_INVOICENO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_110_INVOICENO_ROWTYPE_ROWNO_INDEX: sortFieldIndex = 29; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_111_INVOICENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_112_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_113_SUPPLIERNO_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_114_SUPPLIERNO_ARTICLENO_SUPPLIERREF_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_115_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_116_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_117_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_118_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_119_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_120_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_121_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_122_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_123_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_124_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_125_WAREHOUSENO_WAREHOUSELOCNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_126_INVOICENO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_127_INVOICENO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_128_INVOICENO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_129_BOOKYEARNO_JOURNALNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_130_CURRENCYNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_131_BOOKYEARNO_VERIFICATIONNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_132_BOOKYEARNO_VERIFICATIONNO_ROWNO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_133_WAREHOUSENO_INDEX: sortFieldIndex = 6; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_134_PROFITCENTRE_INDEX: sortFieldIndex = 11; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_135_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLETYPE_ARTICLENO_BESTNO_CURRENCYNO_INDEX: sortFieldIndex = 17; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_136_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLENO_ARTICLEKEY_PRICEKEY_INDEX: sortFieldIndex = 18; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_137_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLENO_ARTICLEKEY_CURRENCYNO_PRICEKEY_INDEX: sortFieldIndex = 19; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_138_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLENO_ARTICLETYPE_PRICEKEY_CURRENCYNO_INDEX: sortFieldIndex = 20; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_139_ARTICLENO_CURRENCYNO_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLETYPE_PRICEKEY_INDEX: sortFieldIndex = 21; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_140_ARTICLENO_CURRENCYNO_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLETYPE_BESTNO_INDEX: sortFieldIndex = 22; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_141_CURRENCYNO_ARTICLENO_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLETYPE_PRICEKEY_INDEX: sortFieldIndex = 23; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_142_CURRENCYNO_ARTICLENO_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLETYPE_BESTNO_INDEX: sortFieldIndex = 24; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_143_SUPPLIERNO_ARTICLETYPE_ARTICLENO_SUPPLIERREFGROUP_PRICEKEY_INDEX: sortFieldIndex = 25; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_144_SUPPLIERNO_ARTICLETYPE_ARTICLENO_SUPPLIERREFGROUP_BESTNO_INDEX: sortFieldIndex = 26; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_145_SUPPLIERNO_SUPPLIERREFGROUP_ARTICLETYPE_ARTICLENO_PRICEKEY_INDEX: sortFieldIndex = 27; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_146_PURCHAISE_MODIFTIME: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_147_CUSTOMERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_148_CUSTOMERNO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_149_CUSTOMERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_150_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_151_SUPPLIERNO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_152_SUPPLIERNO_INDEX: sortFieldIndex = 11; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_154_LANGUAGE_TEXTKEY_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_155_CONTACT_CUSTOMERTYPEKEY_INDEX: sortFieldIndex = 71; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_156_CONTACT_SUPPLIERTYPEKEY_INDEX: sortFieldIndex = 67; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_157_TAXNO_COUNTRYCODE_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_158_WAYOFDELIVERYNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_159_TERMSOFPAYMENTNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_160_SELLERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_161_ARTICLENO_INDEX: sortFieldIndex = 1; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_162_UNITCODE_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_163_PERIODIC_ADJ_TYPE_ADJNO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_164_PERIODIC_ADJ_TYPE_ADJ_REF: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_165_COLLECTION_NUMBER: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_166_AUTOGIRO_ID: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_167_PARCELNO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_168_LINE_CUSREF: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_169_CUST_SERIALNO: sortFieldIndex = 0; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_170_COLLECTION_NO_PAYDATE: sortFieldIndex = 5; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_171_COLLECTION_NO_CUSTNO: sortFieldIndex = 5; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_172_COLLECTION_NO_INVNO: sortFieldIndex = 5; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_173_COLLECTION_NO_AUTOGIRO: sortFieldIndex = 5; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_174_VERIF_SERIES_TYPE_DAYSBACK: sortFieldIndex = 121; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_175_VERIF_SERIES: sortFieldIndex = 118; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_176_INVNO_INVROWNO: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_177_INVNO_INVROWNO: sortFieldIndex = 15; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_178_REGISTER_NO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_179_PURCHAISE_MODIFTIME: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_180_PURCHASISE_MODIFTIMEKEY:
					sortFieldIndex = 2;
					break;
				case Api.ADK_SORT_ORDER.ADK_SORT_181_INVOICEROW_MODIFTIME: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_182_OFFERROW_MODIFTIME: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_183_ORDERROW_MODIFTIME: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_184_DOCUMENT_TYPE_MODIFTIMEKEY: sortFieldIndex = 0; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_185_PRICEDETAIL_TYPE_PRICENO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_186_PRICEDETAIL_TYPE_PRICENO_ARTICLENO_MINQ_INDEX: sortFieldIndex = 10; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_187_PRICEDETAIL_TYPE_PRICENO_ARTICLENO_INDEX: sortFieldIndex = 5; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_188_PURCHASE_PRICE_SUPPLIERNO_ARTICLENO_ARTICLERANK_PRICEAGREEMENTNO_PRICEMODIFTIME: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_189_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_PRICEAGREEMENTNO: sortFieldIndex = 10; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_190_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_PRICEMODIFTIME: sortFieldIndex = 5; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_191_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_SUPPLIERNO: sortFieldIndex = 3; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_192_PURCHASE_PRICE_SUPPLIERNO_ARTICLENO_ARTICLERANK_PRICEMODIFTIME: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_193_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_SUPPLIERNO: sortFieldIndex = 10; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_194_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_PRICEMODIFTIME: sortFieldIndex = 5; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_195_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_SUPPLIERNO_SUPPLIERREFGROUP: sortFieldIndex = 4; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_196_PURCHASE_PRICE_SUPPLIERNO_ARTICLENO_ARTICLERANK_PRICEMODIFTIME: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_197_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_SUPPLIERREFGROUP_SUPPLIERNO: sortFieldIndex = 10; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_198_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_PRICEMODIFTIME: sortFieldIndex = 5; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_199_SUPP_ARTNO_SUPPLIERNO_ARTICLENO_OLD_SORTING: sortFieldIndex = 2; break;
					
				case Api.ADK_SORT_ORDER.ADK_SORT_200_PURCHASE_PRICE_ARTICLENO_PRICEAGREEMENT_ARTICLERANK: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_201_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_PRICEAGREEMENTNO_SUPPLIERNO: sortFieldIndex = 3; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_202_PURCHASE_PRICE_ARTICLENO_ARTICLERANK_SUPPLIERNO_PRICEAGREEMENTNO: sortFieldIndex = 4; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_203_CUSTOMERREF_SUPPLIERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_204_SUPPLIERNO_CUSTOMERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_205_CUSTOMERREF_CUSTOMERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_206_CUSTOMERNO_CUSTOMERREF_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_207_SUPPLIERREF_SUPPLIERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_208_SUPPLIERNO_SUPPLIERREF_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_209_ARTICLENO_SUPPLIERNO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_210_SUPPLIERNO_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_211_ARTICLENO_CUSTOMERNO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_212_CUSTOMERNO_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_213_ARTICLENO_CUSTOMERREF_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_214_CUSTOMERREF_ARTICLENO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_215_ARTICLENO_SUPPLIERREF_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_216_SUPPLIERREF_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_217_PRICELISTNO_ARTICLENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_218_PRICELISTNO_INDEX: sortFieldIndex = 14; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_219_ID: sortFieldIndex = 0; break;
				// Only Order has a key field for this sort order (field 137); for other tables the
				// index stays -1.
				case Api.ADK_SORT_ORDER.ADK_SORT_220_DOC_TYPE_MODIFTIME:
                    {
						if(selectedTable == AdkTables.Order)
							sortFieldIndex = 137;
						break;
					}
                    
					
				case Api.ADK_SORT_ORDER.ADK_SORT_221_DOCUMENT_NUMBER: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_222_CONTENT_ORDER_NO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_223_CONTENT_INVOICE_NO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_224_ARTICLE_NO:
					sortFieldIndex = 1;
					break;
				case Api.ADK_SORT_ORDER.ADK_SORT_225_INVOICE: sortFieldIndex = 4; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_226_REGISTER_NO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_227_REGISTER_NO_CUSTOMERNO: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_228_REGISTER_NO_DOCTYKEY: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_229_REGISTER_NO_CUSTOMERNO_DOCTYKEY: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_230_CUSTOMER_REF_CUSTOMER_NO: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_231_SUPPLIER_ARTICLENO: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_233_INVOICENO_INDEX: sortFieldIndex = 2; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_235_INVOICENO_INDEX: sortFieldIndex = 1; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_234_INVOICENO_INDEX: sortFieldIndex = 0; break;
				case Api.ADK_SORT_ORDER.ADK_SORT_236_WAREHOUSETYPE_ARTICLENO:sortFieldIndex = 2; break;
				default: throw new Exception("Ogiltligt sorteringsordning"); 
			}
			return sortFieldIndex;

		}



	}
}
