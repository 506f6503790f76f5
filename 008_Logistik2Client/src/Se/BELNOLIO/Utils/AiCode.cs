using System;

namespace Se.BELNOLIO.Utils
{

	/// <summary>
	/// This class contains a all application identifiers presently supported by GS1.
    /// Mentioned in this lib only those needed, but if needed, other can be added.
	/// </summary>
	public class AiCode
	{
		#region AI code definitions
		private string sscc = null; // 00 n2+n18                Serial Shipping Container Code
        private string gtin = null; // 01 n2+n14                Global Trade Item Number
        private string gtinprefix = null;
        private string articlenumber; // 02 n2+n14             GTIN of Trade Items Contained in a logistic unit
        private string batchnr = null; //				10 n2+an..20     Batch or lot number 
        private double itemCount = 0; //				37 n2+n..8                    Count of trade items contained in a logistic unit 
        private string bestbydate = null; //				15 n2+n6                       Best before date (YYMMDD)1 “JJMMTT”
        private string duedate = null; //				12 n2+n6                                Due date (YYMMDD)1
        private string expiredate = null; //				17 n2+n6                                Expiration date (YYMMDD)1 
        private string packdate = null; //				13 n2+n6                                Packaging date (YYMMDD)1 
        private string proddate = null; //				11 n2+n6                                Production date (YYMMDD)1 
        private string netweightkg = null; //				31 0-5 n2 + n3 + n6  Net weight, kilograms
        private string volumem3 = null; //				36 0-5 (2) n2 + n3 + n6     Net volume. cubic metres
        private string serial = null; //				21 n2+an..209         Serial number
        private string customerpurchaseorderno = null; // 400 n3+an..30 Customer's purchase order number
        #endregion

        public string SSCC
		{
			get
			{
				return sscc;
			}
			set
			{
				sscc = value;
			}
		}

        /// <summary>
        /// A numeric value is stored without leading zeros, so "0073" becomes "73". A null,
        /// non-numeric or overflowing value (more than 19 digits) is kept as given.
        /// </summary>
        public string GTINPrefix
        {
            get
            {
                return gtinprefix;
            }
            set
            {
                long castcode = 0;
                try
                {
                    castcode = long.Parse(value);
                    gtinprefix = castcode.ToString();
                }
                catch
                {
                    gtinprefix = ( value );
                }
            }
        }
        /// <summary>
        /// Ska alltid returnera ett numer här, antingen GTIN eller
        /// ArticleNumber.
        /// </summary>
        public string GTINorContent
        {
            get
            {
                if (!String.IsNullOrEmpty(gtin))
                {
                    return gtin;
                }
                else if (!String.IsNullOrEmpty(articlenumber))
                {
                    return articlenumber;
                }
                else
                    return gtin;
             }
            // Writes the GTIN, never Content. Leading zeros are dropped the same way as in GTIN.
            set
            {
                long castcode = 0;
                try
                {
                    castcode = long.Parse(value);
                    gtin = castcode.ToString();
                }
                catch
                {
                    gtin = ( value );
                }
            }
        }

        public string GTIN
        {
            get
            {
                return gtin;
            }
            // A 14-digit GTIN loses its leading zeros, so "07350000000011" is stored as
            // "7350000000011". Comparisons with a zero-padded code need to allow for this.
            set
            {
                long castcode = 0;
                try
                {
                    castcode = long.Parse(value);
                    gtin = castcode.ToString();
                }
                catch
                {
                    gtin = ( value );
                }
            }
        }

        public string Content
        {
            get
            {
                return articlenumber;
            }
            // Stored as given, with no removal of leading zeros, unlike GTIN.
            set
            {
                articlenumber = value;
            }
        }
		public string Batchnr
		{
			get
			{
				return batchnr;
			}
			set
			{
				batchnr = value;
			}
		}

		public double ItemCount
		{
			get
			{
				return itemCount;
			}
			set
			{
				itemCount = value;
			}
		}

		public string BestByDate
		{
			get
			{
				return bestbydate;
			}
			set
			{
				bestbydate = value;
			}

		}
		public string ExpireDate
		{
			get
			{
				return expiredate;
			}
			set
			{
				expiredate = value;
			}
		}

		public string DueDate
		{
			get
			{
				return duedate;
			}
			set
			{
				duedate = value;
			}
		}

		public string PackDate
		{
			get
			{
				return packdate;
			}
			set
			{
				packdate = value;
			}
		}

		public string ProdDate
		{
			get
			{
				return proddate;
			}
			set
			{
				proddate = value;
			}
		}

		public string NetWeightKG
		{
			get
			{
				return netweightkg;
			}
			set
			{
				netweightkg = value;
			}
		}

		public string NetVolumeM3
		{
			get
			{
				return volumem3;
			}
			set
			{
				volumem3 = value;
			}
		}

		public string Serial
		{
			get
			{
				return serial;
			}
			set
			{
				serial = value;
			}
		}

		public string CustomerPurchaseOrderNumber
		{
			get
			{
				return customerpurchaseorderno;
			}
			set
			{
				customerpurchaseorderno = value;
			}
		}


		/// <summary>
		/// Turns the trade-measure format "indicator digit + value" into a number. The first digit
		/// is how many decimal places to shift. For example, "2001250" gives 1250 / 10 / 10 = 12.5.
		/// </summary>
		public double GetTradeMasure( string str )
		{
			// An empty string gives 0. A null string goes on to str.Length and throws
			// NullReferenceException.
			if ( string.Empty == str )
			{
				return 0.0;
			}

			double meterweight = 0.0;

			// A single character has an indicator but no value, so it is rejected.
			if ( str.Length > 1 )
			{
				int indicator = Convert.ToInt32( str.Substring( 0, 1 ) );
                meterweight = Convert.ToDouble(str.Substring(1));
                for ( int i = 0; i < indicator; i++ )
                {
                    meterweight /= 10;
                }
            }
            else
                throw new FormatException("Invalid format");
            

            return meterweight;
        }


	} // End of Class
}
