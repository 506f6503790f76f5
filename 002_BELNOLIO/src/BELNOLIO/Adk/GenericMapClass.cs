/*
 * Maps an ADK table and field number pair to a value, using shared ADK data structures created
 * once per table. Prepare must run first to allocate the static 66-slot handle array.
 * RegisterMapClass then creates one ADK data structure per table, and GetValue reads a field
 * through the handle stored for its table. Table and field numbers are taken from the enums'
 * GetHashCode, which for int-based enums is the numeric value.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk
{
	public class GenericMapClass
	{

		/**
		 * Hold all the initialized structs for all tables we need concurrently
		 */
		static private int[] adkstructs;

		static public int[] AdkStructs {
			get { return GenericMapClass.adkstructs; }
		}

		MappableFieldsOrder field;



		/// <returns>ADK field number as described in ADK fields [MappableFields*</returns>
		public MappableFieldsOrder Field {
			get {
				return field;
			}
			set {
				field = value;
				// Caches the numeric field number alongside the enum value.
				adkfield = value.GetHashCode();
			}
		}

		int adkfield;

		AdkTables table;

		public AdkTables Table {
			get {
				return table;
			}
			set {
				table = value;
			}
		}


		static GenericMapClass() {
		}

		public GenericMapClass() {
			this.Table = AdkTables.None;
		}

		public GenericMapClass(int table, int field) {
			// Enum.Parse on a numeric string accepts numbers that are not defined in the enum and
			// returns them as that enum type.
			this.Table = (AdkTables)Enum.Parse(typeof(AdkTables), table.ToString());
			this.Field = (MappableFieldsOrder)Enum.Parse(typeof(MappableFieldsOrder), field.ToString());
		}

		public GenericMapClass(AdkTables table, int field) {
			this.Table = table;
			this.Field = (MappableFieldsOrder)Enum.Parse(typeof(MappableFieldsOrder), field.ToString());
		}

		static public void Clear() {
			Array.Clear(adkstructs, 0, 66);
		}

		static public void Prepare() {
			//Set up array to hold initialized tables
			GenericMapClass.adkstructs = new int[66];
			Array.Clear(adkstructs, 0, 66);
		}

		static public void RegisterMapClass(GenericMapClass item) {
			if (item.Table == AdkTables.None) {
				return;
			}
			int tableNr = item.Table.GetHashCode();
			if (adkstructs[tableNr] == 0) {
				// Only the first registration for a table calls AdkCreateData. Later items for the
				// same table share its handle.
				int res = Api.AdkCreateData(tableNr);
				adkstructs[tableNr] = res;
			}


		}


		public string[] GetFieldDescriptions() {
			// The returned row is the field-name list at the table's number. The code throws when
			// that number is past the end of the list.
			string[][] fieldList = AdkFields.GetAvailableFields();
			if (this.Table == AdkTables.None) {
				return null;
			}

			int tableNr = this.Table.GetHashCode();
			if (tableNr >= fieldList.Length) {
				throw new Exception(String.Format("Implementation ERROR: Fält {0:d} finns inte angiven som tabell", tableNr));
			}

			return fieldList[tableNr];
		}

		public string GetValue() {
			if (this.Table == AdkTables.None) {
				return string.Empty;
			}
			// Uses the handle from RegisterMapClass, so the table must have been registered after
			// Prepare for the slot to hold a non-zero handle.
			AdkHelper helper = new AdkHelper(this.Table, adkstructs[table.GetHashCode()]);
			return helper.AsString(this.Field.GetHashCode());
		}

	}
}
