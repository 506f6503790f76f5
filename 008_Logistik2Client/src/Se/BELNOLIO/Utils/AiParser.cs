/*
 * Splits GS1-128 style barcode text into application identifier (AI) fields and copies selected
 * fields onto an AiCode object. Init builds a lookup from AI code string to a reusable parse
 * object of one of three kinds: fixed length, trade measure with a decimal-position digit, or
 * variable length ended by the group separator. Match walks the barcode, skips ]C1 markers, finds
 * each AI by trying 2, 3 and 4 character prefixes, lets that object cut out its data and moves on
 * by the length it reports. The found objects go into resultList and theResultTable, which
 * GetAiCode and ExtractMatchedData then read, so calls must run as Init, Match, then the readers.
 * The parse objects are shared between calls, so each Match overwrites what the previous one
 * stored in them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

namespace Se.BELNOLIO.Utils
{
	/// <summary>
	/// Holds state across calls: the AI table built by Init and the results of the most recent
	/// Match, so one instance reflects only the last barcode it parsed.
	/// </summary>
	public class AiParser : IBarcodeParser
	{
        /// <summary>
        /// En GTIN ska börja med en prefix som styrs via konfigurationen
        /// men datalogic tar bort det automatiskt så där måste vi lägga 
        /// till den
        /// </summary>
        private string gtinprefix = string.Empty;

        /// <summary>
        /// Stored as given; GetAiCode copies it into AiCode.GTINPrefix, whose setter rewrites
        /// numeric text through long, so leading zeros are dropped, while an empty or non-numeric
        /// value is kept as it is.
        /// </summary>
        public string GTINPrefix
        {
            get
            {
                return gtinprefix;
            }
            set
            {
                gtinprefix = ( value );
            }
        }
        #region AiDoe code

        /// <summary>
        /// Fixed-length AI whose size counts the AI digits plus the data, e.g. "00" with size 20 is
        /// 2 code digits and 18 data digits. One instance per code lives in thetable and is reused,
        /// so ParsedObject and ActualSize hold whatever the latest Parse left in them.
        /// </summary>
        public class AiParseObject
        {
            protected string aicode = null;
            protected string title = null;
            protected int size = 0;
            protected string desc = null;

            /// <summary>
            /// The data
            /// </summary>
            protected string parsedObject = null;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="aicode"></param>
            /// <param name="desc"></param>
            /// <param name="size"></param>
            public AiParseObject( string aicode, string desc, int size, string title )
            {
                // desc is accepted but not kept; only the code, total size and title are stored.
                this.aicode = aicode;
                this.size = size;
                this.title = title;
            }

            public string AiCode
            {
                get
                {
                    return aicode;
                }
                set
                {
                    aicode = value;
                }
            }

            /// <summary>
            /// The data found, read only value
            /// </summary>
            public string ParsedObject
            {
                get
                {
                    return parsedObject;
                }
            }

            /// <summary>
            /// The actual size of the whole application identifier + data.
            /// Is only valid after Parse has been called
            /// </summary>
            public int ActualSize
            {
                get
                {
                    return size;
                }
            }

            /// <summary>
            /// Uses the numeric value of the code, e.g. "240" gives 240 and "00" gives 0; int.Parse
            /// throws for a non-numeric code. The tables in this class are keyed by the code
            /// string, not by this hash.
            /// </summary>
            public override int GetHashCode()
            {
                return int.Parse( aicode );
            }

            /// <summary>
            /// Receives the rest of the barcode starting at this AI and copies the data part that
            /// follows the code. Example: "01" with size 16 on "0107312345678901..." yields the 14
            /// characters from index 2. Returns false when fewer than size characters remain, which
            /// Match turns into a failed parse.
            /// </summary>
            public virtual bool Parse( string str )
            {
                int offset = 0;
                if ( str.Length < size )
                {
                    return false;
                }

                // Match skips every ]C1 before calling Parse, so on that path offset stays 0; a
                // direct caller passing the marker shifts the start by 3 and shortens the copied
                // length by 3.
                if ( str.StartsWith( "]C1" ) )
                {
                    offset = 3;
                }

                parsedObject = str.Substring( aicode.Length + offset, size - aicode.Length - offset );
                return true;
            }
        } // end Class AiParseItem


        /// <summary>
        /// Ai:s where the data is xxX with X being a position indicator, same
        /// size in total as a normal AI but gives a size for the actual data
        /// </summary>
        private class AiTradeParseObject : AiParseObject
        {
            private string unit = null;
            private int indicator = 0;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="aicode"></param>
            /// <param name="desc"></param>
            /// <param name="size"></param>
            public AiTradeParseObject( string aicode, string desc, string unit, string title )
                : base( aicode, desc, 10, title )
            {
                this.unit = unit;
            }

            /// <summary>
            /// Size is fixed at 10: three AI digits, one decimal-position digit and six data
            /// digits. The stored value keeps the indicator digit in front, e.g. "3102001250"
            /// yields "2001250", the layout AiCode.GetTradeMasure reads as two decimals, giving
            /// 12.5.
            /// </summary>
            public override bool Parse( string str )
            {
                if ( str.Length < size )
                {
                    return false;
                }

                // Convert.ToInt32 throws FormatException when the fourth character is not a digit;
                // Match catches it and reports failure.
                indicator = Convert.ToInt32( str.Substring( aicode.Length, 1 ) );

                parsedObject = str.Substring( aicode.Length, size - aicode.Length );
                return true;
            }
        } // end Class AiTradeParseObject

        /// <summary>
        /// Variable-length AI. maxsize is the longest allowed code plus data, e.g. "10" with 22
        /// allows 20 data characters; size stays 0 until Parse computes it for the field just read.
        /// </summary>
        private class AiDynamicParseObject : AiParseObject
        {
            int maxsize = 0;
            /// <summary>
            /// ASCII 29 is the GS1 group separator, which ends a variable-length field when more
            /// fields follow.
            /// </summary>
            string[] stopchars = { ((char)29).ToString() };
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="aicode"></param>
            /// <param name="desc"></param>
            /// <param name="size"></param>
            public AiDynamicParseObject( string aicode, string desc, int maxsize, string title )
                : base( aicode, desc, 0, title )
            {
                this.maxsize = maxsize;
            }

            /// <summary>
            /// Example: on "10ABC123", GS, "17250101" the separator is at index 8, the data is
            /// "ABC123" and size becomes 9, so Match resumes at "17". Without a separator the field
            /// runs to the end of the string.
            /// </summary>
            public override bool Parse( string str )
            {
                int stop = -1;
                // Searches the whole remainder, so the first separator anywhere after this code
                // ends the field.
                for ( int i = 0; i < stopchars.Length; i++ )
                {
                    stop = str.IndexOf( stopchars[i] );
                    if ( stop != -1 )
                    {
                        break;
                    }
                }

                if ( -1 == stop )
                {
                    // No separator means this is the last field; the whole remainder, code
                    // included, must fit within maxsize.
                    if ( str.Length > maxsize )
                    {
                        return false;
                    }
                    parsedObject = str.Substring( aicode.Length );
                    size = aicode.Length + parsedObject.Length;
                }
                else
                {
                    // stop equals the length of code plus data, so it is compared directly with
                    // maxsize; a separator inside the code digits is rejected as well.
                    if ( stop > maxsize || stop < aicode.Length )
                    {
                        return false;
                    }
                    parsedObject = str.Substring( aicode.Length, stop - aicode.Length );
                    size = aicode.Length + parsedObject.Length + 1;  // include also the stop character
                }
                return true;
            }
        } // End class AiDynamicParseObject
        #endregion


        /// <summary>
        /// Created anew by each Match: the list keeps the fields in barcode order, the table maps
        /// each AI code string to its parse object for GetAiCode. Both stay null until the first
        /// Match.
        /// </summary>
        private List<AiParseObject> resultList = null;
        private Hashtable theResultTable = null;

        #region AiParserCode
        // each code can have a size, for dynamic length the max is set
        private Hashtable thetable = null;
		// thelist is only used to make it easier to
		// see the codes and their respective size
		private List<AiParseObject> thelist = null;

		/// <summary>
		/// Must run before Match; without it FindItem indexes a null table, the exception is caught
		/// and Match returns false. Calling it again builds fresh objects and drops the earlier
		/// ones.
		/// </summary>
		public void Init()
		{
			thetable = new Hashtable();
			thelist = new List<AiParseObject>();
			// Sizes of fixed entries include the AI digits, so the data length is size minus the
			// code length; dynamic entries state their maximum the same way, and trade entries
			// always use 10.
			thelist.Add(new AiParseObject("00", "Serial Shipping Container Code",20, "SSCC" ));
			thelist.Add(new AiParseObject("01", "Global Trade Item Number™", 16,  "GTIN™" ));
			thelist.Add(new AiParseObject("02", "GTIN of Trade Items Contained in a logistic unit", 16, "CONTENT" ));
			thelist.Add(new AiDynamicParseObject("10", "BATCH/LOT", 22, "Batch or lot number " ));
			thelist.Add(new AiParseObject("11", "Production date (YYMMDD)", 8 , "PROD DATE" ));
			thelist.Add(new AiParseObject("12", "Due date (YYMMDD)", 8, "DUE DATE"));
			thelist.Add(new AiParseObject("13", "Packaging date (YYMMDD)", 8 , "PACK DATE" ));
			thelist.Add(new AiParseObject("15", "Best before date (YYMMDD)", 8, "BEST BEFORE or SELL BY" ));
			thelist.Add(new AiParseObject("17", "Expiration date (YYMMDD)", 8, "USE BY OR EXPIRY" ));
			thelist.Add(new AiParseObject("20", "Product variant", 4 , "VARIANT" ));
			thelist.Add(new AiDynamicParseObject("21", "Serial number", 22, "SERIAL" ));
			thelist.Add(new AiDynamicParseObject("22", "Secondary data for specific health industry products", 31, "QTY/DATE/BATCH" ));
			thelist.Add(new AiDynamicParseObject("240", "Additional product identification assigned by the manufacturer", 33, "ADDITIONAL ID" ));
			thelist.Add(new AiDynamicParseObject("241", "Customer part number", 33, "CUST. PART NO." ));
			thelist.Add(new AiDynamicParseObject("242", "Made to order Variation number", 9, "MTO VARIANT" ));
			thelist.Add(new AiDynamicParseObject("250", "Secondary serial number", 9, "SECONDARY SERIAL" ));
			thelist.Add(new AiParseObject("251", "Reference to source entity", 33, "REF. TO SOURCE" ));
			thelist.Add(new AiParseObject("252", "Global Identifier Serialised for Trade (GIST)", 30, "GIST" ));
			thelist.Add(new AiDynamicParseObject("253", "Global Document Type Identifier (GDTI)", 33, "DOC. ID" ));
			thelist.Add(new AiDynamicParseObject("254", "GLN Extension Component", 23, "GLN EXTENSION" ));
			thelist.Add(new AiDynamicParseObject("30", "Variable count", 10, "VAR. COUNT" ));
			// Registered by three digits: Match finds "310" before it would try the four-character
			// "3102", and Parse then reads the fourth digit as the indicator.
			thelist.Add(new AiTradeParseObject("310", "Net weight", "Kilograms", "NET WEIGHT (kg)" ));
			thelist.Add(new AiTradeParseObject("311", "Length or first dimension, trade", "Metres", "LENGTH (m)" ));
			thelist.Add(new AiTradeParseObject("312", "Width, diameter, or second dimension, trade", "Metres", "WIDTH (m)" ));
			thelist.Add(new AiTradeParseObject("313", "Depth, thickness, height, or third dimension, trade", "Metres", "HEIGHT (m)" ));
			thelist.Add(new AiTradeParseObject("314", "Area, trade", "Square metres", "AREA (m2)" ));
			thelist.Add(new AiTradeParseObject("315", "Net volume", "Litres", "NET VOLUME (l)" ));
			thelist.Add(new AiTradeParseObject("316", "Net volume", "Cubic metres", "NET VOLUME (m3)" ));
			thelist.Add(new AiTradeParseObject("330", "Gross weight", "Kilograms", "GROSS WEIGHT (kg)" ));
			thelist.Add(new AiTradeParseObject("331", "Length or first dimension, logistics", "Metres", "LENGTH (m), log" ));
			thelist.Add(new AiTradeParseObject("332", "Width, diameter, or second dimension, logistics", "Metres", "WIDTH (m), log" ));
			thelist.Add(new AiTradeParseObject("333", "Depth, thickness, height, or third dimension, logistics", "Metres", "HEIGHT (m), log" ));
			thelist.Add(new AiTradeParseObject("334", "Area, logistics", "Square metres", "AREA (m2), log" ));
			thelist.Add(new AiTradeParseObject("335", "Gross volume", "Litres", "VOLUME (l), log" ));
			thelist.Add(new AiTradeParseObject("336", "Gross volume", "Cubic metres", "VOLUME (m3), log" ));
			thelist.Add(new AiTradeParseObject("320", "Net weight", "Pounds", "NET WEIGHT (lb)" ));
			thelist.Add(new AiTradeParseObject("321", "Length or first dimension, trade", "Inches", "LENGTH (i)" ));
			thelist.Add(new AiTradeParseObject("322", "Length or first dimension, trade", "Feet", "LENGTH (f)" ));
			thelist.Add(new AiTradeParseObject("323", "Length or first dimension, trade", "Yards", "LENGTH (y)" ));
			thelist.Add(new AiTradeParseObject("324", "Width, diameter, or second dimension, trade", "Inches", "WIDTH (i)" ));
			thelist.Add(new AiTradeParseObject("325", "Width, diameter, or second dimension, trade", "Feet", "WIDTH (f)" ));
			thelist.Add(new AiTradeParseObject("326", "Width, diameter, or second dimension, trade", "Yards", "WIDTH (y)" ));
			thelist.Add(new AiTradeParseObject("327", "Depth, thickness, height, or third dimension, trade", "Inches", "HEIGHT (i)" ));
			thelist.Add(new AiTradeParseObject("328", "Depth, thickness, height, or third dimension, trade", "Feet", "HEIGHT (f)" ));
			thelist.Add(new AiTradeParseObject("329", "Depth, thickness, height, or third dimension, trade", "Yards", "HEIGHT (y)" ));
			thelist.Add(new AiTradeParseObject("350", "Area, trade", "Square inches", "AREA (i2)" ));
			thelist.Add(new AiTradeParseObject("351", "Area, trade", "Square feet", "AREA (f2)" ));
			thelist.Add(new AiTradeParseObject("352", "Area, trade", "Square yards", "AREA (y2)" ));
			thelist.Add(new AiTradeParseObject("356", "Net weight", "Troy ounces", "NET WEIGHT (t)" ));
			thelist.Add(new AiTradeParseObject("357", "Net volume (or weight)", "Ounces (U.S.)", "NET VOLUME (oz)" ));
			thelist.Add(new AiTradeParseObject("360", "Net volume", "Quarts", "NET VOLUME (lb)" ));
			thelist.Add(new AiTradeParseObject("361", "Net volume", "Gallons (U.S.)", "NET VOLUME (g)" ));
			thelist.Add(new AiTradeParseObject("364", "Net volume", "Cubic inches", "NET VOLUME (i3)" ));
			thelist.Add(new AiTradeParseObject("365", "Net volume", "Cubic feet", "NET VOLUME (f3)" ));
			thelist.Add(new AiTradeParseObject("366", "Net volume", "Cubic yards", "NET VOLUME (y3)" ));
			thelist.Add(new AiTradeParseObject("340", "Gross weight", "Pounds", "GROSS WEIGHT (lb)" ));
			thelist.Add(new AiTradeParseObject("341", "Length or first dimension, logistics", "Inches", "LENGTH (i), log" ));
			thelist.Add(new AiTradeParseObject("342", "Length or first dimension, logistics", "Feet", "LENGTH (f), log" ));
			thelist.Add(new AiTradeParseObject("343", "Length or first dimension, logistics", "Yards", "LENGTH (y), log" ));
			thelist.Add(new AiTradeParseObject("344", "Width, diameter, or second dimension, logistics", "Inches", "WIDTH (i), log" ));
			thelist.Add(new AiTradeParseObject("345", "Width, diameter, or second dimension, logistics", "Feet", "WIDTH (f), log" ));
			thelist.Add(new AiTradeParseObject("346", "Width, diameter, or second dimension, logistics", "Yards", "WIDTH (y), log" ));
			thelist.Add(new AiTradeParseObject("347", "Depth, thickness, height, or third dimension, logistics", "Inches", "HEIGHT (i), log" ));
			thelist.Add(new AiTradeParseObject("348", "Depth, thickness, height, or third dimension, logistics", "Feet", "HEIGHT (f), log" ));
			thelist.Add(new AiTradeParseObject("349", "Depth, thickness, height, or third dimension, logistics", "Yards", "HEIGHT (y), log" ));
			thelist.Add(new AiTradeParseObject("353", "Area, logistics", "Square inches", "AREA (i2), log" ));
			thelist.Add(new AiTradeParseObject("354", "Area, logistics", "Square feet", "AREA (f2), log" ));
			thelist.Add(new AiTradeParseObject("355", "Area, logistics", "Square yards", "AREA (y2), log" ));
			thelist.Add(new AiTradeParseObject("362", "Gross volume", "Quarts", "VOLUME (q), log" ));
			thelist.Add(new AiTradeParseObject("363", "Gross volume", "Gallons (U.S.)", "VOLUME (g), log" ));
			thelist.Add(new AiTradeParseObject("367", "Gross volume", "Cubic inches", "VOLUME (i3), log" ));
			thelist.Add(new AiTradeParseObject("368", "Gross volume", "Cubic feet", "VOLUME (f3), log" ));
			thelist.Add(new AiTradeParseObject("369", "Gross volume", "Cubic yards", "VOLUME (y3), log" ));
			// A plain fixed entry of size 10, so its ParsedObject keeps the fourth digit together
			// with the six data digits, but no indicator is read.
			thelist.Add(new AiParseObject("337", "Kilograms per square metre", 10, "KG PER m²" ));
			thelist.Add(new AiDynamicParseObject("37", "Count of trade items contained in a logistic unit", 10, "COUNT" ));
			thelist.Add(new AiDynamicParseObject("390", "Amount payable – single monetary area", 19, "AMOUNT" ));
			thelist.Add(new AiDynamicParseObject("391", "Amount payable – with ISO currency code", 22, "AMOUNT" ));
			thelist.Add(new AiDynamicParseObject("392", "Amount payable for a Variable Measure Trade Item – single monetary unit", 19, "PRICE" ));
			thelist.Add(new AiDynamicParseObject("393", "Amount payable for a Variable Measure Trade Item – with ISO currency code", 22, "PRICE" ));
			thelist.Add(new AiDynamicParseObject("400", "Customer's purchase order number", 33, "ORDER NUMBER" ));
			thelist.Add(new AiDynamicParseObject("401", "Consignment number", 33, "CONSIGNMENT" ));
			thelist.Add(new AiParseObject("402", "Shipment Identification Number", 20, "SHIPMENT NO." ));
			thelist.Add(new AiDynamicParseObject("403", "Routing code", 33, "ROUTE" ));
			thelist.Add(new AiParseObject("410", "Ship to - deliver to EAN.UCC Global Location Number", 16, "SHIP TO LOC" ));
			thelist.Add(new AiParseObject("411", "Bill to - invoice to EAN.UCC Global Location Number", 16, "BILL TO" ));
			thelist.Add(new AiParseObject("412", "Purchased from EAN.UCC Global Location Number", 16, "PURCHASE FROM" ));
			thelist.Add(new AiParseObject("413", "Ship for - deliver for - forward to EAN.UCC Global Location Number", 16, "SHIP FOR LOC" ));
			thelist.Add(new AiParseObject("414", "Identification of a physical location EAN.UCC Global Location Number", 16, "LOC No" ));
			thelist.Add(new AiParseObject("415", "EAN.UCC Global Location Number of the Invoicing Party", 16, "PAY TO" ));
			thelist.Add(new AiDynamicParseObject("420", "Ship to - deliver to postal code within a single postal authority", 23, "SHIP TO POST" ));
			thelist.Add(new AiDynamicParseObject("421", "Ship to - deliver to postal code with Three-Digit ISO country code", 15, "SHIP TO POST" ));
			thelist.Add(new AiParseObject("422", "Country of origin of a trade item", 6, "ORIGIN" ));
			thelist.Add(new AiDynamicParseObject("423", "Country of initial processing", 18, "COUNTRY - INITIAL PROCESS." ));
			thelist.Add(new AiParseObject("424", "Country of processing", 6, "COUNTRY - PROCESS." ));
			thelist.Add(new AiParseObject("425", "Country of disassembly", 6, "COUNTRY - DISASSEMBLY" ));
			thelist.Add(new AiParseObject("426", "Country covering full process chain", 6, "COUNTRY – FULL PROCESS" ));
			thelist.Add(new AiParseObject("7001", "NATO stock number", 17, "NSN" ));
			thelist.Add(new AiDynamicParseObject("7002", "UN/ECE meat carcasses and cuts classification", 34, "MEAT CUT" ));
			thelist.Add(new AiParseObject("7003", "Expiration Date and time", 14, "EXPIRY TIME" ));
			thelist.Add(new AiDynamicParseObject("703", "Approval number of processor with ISO country code", 34, "PROCESSOR # s4" ));
			thelist.Add(new AiParseObject("8001", "Roll products - width, length, core diameter, direction, and splices", 18, "DIMENSIONS" ));
			thelist.Add(new AiDynamicParseObject("8002", "Electronic serial identifier for cellular mobile telephones", 24, "CMT No" ));
			thelist.Add(new AiDynamicParseObject("8003", "EAN.UCC Global Returnable Asset Identifier", 34, "GRAI" ));
			thelist.Add(new AiDynamicParseObject("8004", "EAN.UCC Global Individual Asset Identifier", 34, "GIAI" ));
			thelist.Add(new AiParseObject("8005", "Price per unit of measure", 10, "PRICE PER UNIT" ));
			thelist.Add(new AiParseObject("8006", "Identification of the component of a trade item", 22, "GCTIN" ));
			thelist.Add(new AiDynamicParseObject("8007", "International Bank Account Number", 34, "IBAN" ));
			thelist.Add(new AiDynamicParseObject("8008", "Date and time of production", 16, "PROD TIME" ));
			thelist.Add(new AiParseObject("8018", "EAN.UCC Global Service Relation Number", 22, "GSRN" ));
			thelist.Add(new AiDynamicParseObject("8020", "Payment Slip Reference Number", 29, "REF No" ));
			thelist.Add(new AiParseObject("8100", "UCC/EAN-128 Coupon Extended Code - NSC + Offer Code", 10, string.Empty ));
			thelist.Add(new AiParseObject("8101", "UCC/EAN-128 Coupon Extended Code - NSC + Offer Code + end of offer code", 14, string.Empty ));
			thelist.Add(new AiParseObject("8102", "UCC/EAN-128 Coupon Extended Code – NSC", 6, string.Empty ));
			thelist.Add(new AiDynamicParseObject("8110", "Coupon Code Identification for Use in North America", 34, string.Empty ));
			thelist.Add(new AiDynamicParseObject("90", "Information mutually agreed between trading partners (including FACT DIs)", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("91", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("92", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("93", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("94", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("95", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("96", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("97", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("98", "Company internal information", 32, "INTERNAL" ));
			thelist.Add(new AiDynamicParseObject("99", "Company internal information", 32, "INTERNAL" ));

			// Hashtable.Add throws on a repeated key, so each code may appear only once in
			// thelist.
			foreach ( AiParseObject ai in thelist )
			{
				thetable.Add( ai.AiCode, ai );
			}
		} // End of Init

		/// <summary>
		/// Returns true only when the whole barcode splits into known AIs with at least one field;
		/// every exception inside, including Substring past the end or a duplicate code, becomes
		/// false.
		/// </summary>
		public bool Match( string barcode )
		{
			bool retval = false;
			try
			{
				int markeradr = 0;
				// Results are reset before parsing, so after a failure they hold the fields read
				// up to the failing point.
				resultList = new List<AiParseObject>();
				theResultTable = new Hashtable();

				while (markeradr < barcode.Length)
				{
					// Bortse endast från CodeType t.ex. ]C1
					if (barcode.Substring(markeradr).StartsWith("]C1"))
					{
						// The marker is skipped wherever it stands at a field boundary, not only
						// at the start of the barcode.
						markeradr += 3;
					}
					else
					{
						AiParseObject theitem = null;

						// Tries prefixes of 2, 3 and 4 characters in that order and takes the
						// first hit, so a two-digit code wins over any longer code starting with
						// it. Fewer than i characters left makes Substring throw, e.g. a single
						// trailing character, and Match returns false.
						for (int i = 2; i <= 4; i++)
						{
							string test = barcode.Substring(markeradr, i);
							theitem = FindItem(test);
							if (theitem != null)
							{
								break;
							}
						}

						// An unknown code lands here, including a group separator placed right
						// after a fixed-length field, since no entry starts with that character.
						if (theitem == null)
						{
							throw (new Exception("Parse error: No code"));
						}

						// Parse gets the whole remainder; fixed items take exactly their size,
						// dynamic items stop at the first group separator.
						if (!theitem.Parse( barcode.Substring( markeradr ) ) )
						{
							throw ( new Exception( "Parse error: item parse error" ) );
						}

						resultList.Add( theitem );
						// Hashtable.Add throws if the same AI occurs twice in one barcode, so such
						// a barcode makes Match return false.
						theResultTable.Add( theitem.AiCode, theitem );

						// ActualSize is the value this Parse just set, including a consumed
						// separator, so adding it puts markeradr on the next code.
						markeradr += theitem.ActualSize;
					}
				}

				// Reached with an empty barcode or one made only of ]C1 markers.
				if ( resultList.Count == 0 )
				{
					throw ( new Exception( "Parse error: No items" ) );
				}

				retval = true;
			}
			catch ( Exception )
			{
				retval = false;
			}

			return retval;
		} // End of Match

		/// <summary>
		/// Call after a successful Match: it reads theResultTable, which is null before the first
		/// Match. Each listed AI found in the last barcode is copied by reflection onto the AiCode
		/// property of the given name; codes not present leave that property at its default.
		/// </summary>
		public AiCode GetAiCode()
		{
			AiCode theitem = new AiCode();

			Assembly assembly = Assembly.GetExecutingAssembly();
			Type type = typeof( AiCode );

			SetAiPropertyByDefault( theitem, type, "00", "SSCC" );
            // The GTIN setter reformats numeric text through long, so "07312345678901" is stored
            // as "7312345678901".
            SetAiPropertyByDefault( theitem, type, "01", "GTIN" );
			SetAiPropertyByDefault( theitem, type, "02", "Content" );

			SetAiPropertyByDefault( theitem, type, "10", "Batchnr" );
			SetAiPropertyByDefault( theitem, type, "11", "ProdDate" );
			SetAiPropertyByDefault( theitem, type, "12", "DueDate" );
			SetAiPropertyByDefault( theitem, type, "13", "PackDate" );
			SetAiPropertyByDefault( theitem, type, "15", "BestByDate" );
			SetAiPropertyByDefault( theitem, type, "17", "ExpireDate" );
			SetAiPropertyByDefault( theitem, type, "21", "Serial" );
			// Runs after "21", so when a barcode carries both, the "240" value is what ends up in
			// Serial.
			SetAiPropertyByDefault( theitem, type, "240", "Serial" );
			SetAiPropertyByDefault( theitem, type, "400", "CustomerPurchaseOrderNumber" );
			// ItemCount is a double, so this code goes through the numeric helper; a non-numeric
			// value throws FormatException here, outside any catch in this class.
			SetAiPropertyByDouble( theitem, type, "37", "ItemCount" );

            // The raw text is stored with the indicator digit first, e.g. "3102001250" leaves
            // "2001250" in NetWeightKG.
            SetAiPropertyByDefault( theitem, type, "310", "NetWeightKG" );
			SetAiPropertyByDefault( theitem, type, "315", "NetVolumeM3" );

            theitem.GTINPrefix = gtinprefix;

			return theitem;
		} // End of GetAiCode

		/// <summary>
		/// Returns only the data parts, without AI codes, in barcode order and for the latest
		/// Match; resultList is null until Match has run once.
		/// </summary>
		public string[] ExtractMatchedData()
		{
			List<string> edata = new List<string>();
			foreach ( AiParseObject ao in resultList )
			{
				edata.Add( ao.ParsedObject );
			}
			return edata.ToArray();
		}
		#endregion
        
        #region PrivateHelperFunctions
        /// <summary>
		/// Find an item based on the application identifier code
		/// </summary>
		/// <param name="code">The application code</param>
		/// <returns>An AiParseItem</returns>
		private AiParseObject FindItem(string code)
		{

			// Hashtable's indexer returns null for an unknown key, which Match treats as a reason
			// to try a longer prefix.
			AiParseObject item = (AiParseObject) thetable[code];
			return item;
		} // End of FindItem

		/// <summary>
		/// Copies the data string unchanged; an AI absent from the last barcode leaves the property
		/// untouched. propname must match a public string property of AiCode, since GetProperty
		/// yields null for an unknown name and SetValue needs a matching type.
		/// </summary>
		private void SetAiPropertyByDefault( AiCode result, Type reflectionType, string aicode, string propname )
		{
			AiParseObject ai_getmethods = (AiParseObject) theResultTable[aicode];
			
			if ( ai_getmethods != null )
			{
				PropertyInfo prop = reflectionType.GetProperty( propname );
				prop.SetValue( result, ai_getmethods.ParsedObject, null );
			}
		} // end of SetAiPropertyByDefault

		private void SetAiPropertyByDouble( AiCode result, Type reflectionType, string aicode, string propname )
		{
			AiParseObject ai_getmethods = (AiParseObject) theResultTable[aicode];
			
			if ( ai_getmethods != null )
			{
				PropertyInfo prop = reflectionType.GetProperty( propname );
				string stringgetter = ai_getmethods.ParsedObject;
                // Double.Parse follows the current culture; e.g. "0050" gives 50, and Math.Round
                // then keeps at most two decimals.
                double getter = Double.Parse( stringgetter );
                getter = Math.Round( getter, 2 );
				prop.SetValue( result, getter, null );

			}
		} // end of SetAiPropertyByDouble
        #endregion


	} // End Class AiParser
}
