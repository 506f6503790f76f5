/*
 * Wraps a price record keyed by price list and article number. Properties map fields by position
 * and carry AdminDBName and Description attributes. Both AdkNavFind overloads write the search key
 * into the record's own fields and run AdkFind2. They then accept any hit or, with exactMatch,
 * require the found key to equal the input, ignoring case and surrounding spaces.
 */
using System;
using BELNOLIO.Adk.Attributes;
using AdkNet4Wrapper;
using System.ComponentModel;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("pris")]
    public class PriceItem : AdkModel
    {
        #region Constructor

        /// <summary>
        /// No sort order is set here, so AdkNavFind uses whatever AdkSortOrder the instance already
        /// holds.
        /// </summary>
        public PriceItem()
            : base(AdkTables.PriceDetails)
        {

        }

        #endregion

        #region Properties

        [Description("Prislista")]
        [AdminDBName("prisl")]
        public string PriceList
        {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }

        [Description("Artikelnummer")]
        [AdminDBName("artnr")]
        public string ArticleNumber
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        [Description("Antal")]
        [AdminDBName("antal")]
        public double Quantity
        {
            get { return AsDouble(2); }
            set { SetAsDouble(2, value); }
        }

        [Description("Pris")]
        [AdminDBName("pris")]
        public double Price
        {
            get { return AsDouble(3); }
            set { SetAsDouble(3, value); }
        }

        /// <summary>
        /// Read-only, as are DateOfChange and TimeStamp.
        /// </summary>
        [Description("Grundpris")]
        [AdminDBName("grund")]
        public bool Base
        {
            get { return AsBoolean(4); }
        }

        [Description("Procent")]
        [AdminDBName("procent")]
        public double PerCent
        {
            get { return AsDouble(5); }
            set { SetAsDouble(5, value); }
        }

        [Description("Ändra datum")]
        [AdminDBName("aendrdat")]
        public DateTime DateOfChange
        {
            get { return AsDateTime(6); }
        }

        /// <summary>
        /// The only property without an AdminDBName attribute.
        /// </summary>
        [Description("Timestamp")]
        public DateTime TimeStamp
        {
            get { return AsDateTime(7); }
        }

        #endregion

        #region Public Methods

        public bool AdkNavFind(string articleno, string pricelist, bool exactMatch)
        {
            Boolean result = false;

            try
            {
                Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, AdkSortOrder);
                HandleError(error);

                // The search key is written into the record's own fields, article number to field
                // 1 and price list to field 0, so these values overwrite what the struct held.
                SetAsString(1, articleno);
                SetAsString(0, pricelist);

                error = Api.AdkFind2(this.adkstruct, 1);
                int rc = error.lRc;

                if (rc != 0)
                {
                    if (rc == 115)
                    {
                        //No record was found
                        return false;
                    }
                    HandleError(error);
                }

                if (exactMatch)
                {
                    // Joins the found article number and price list, each trimmed, and compares
                    // the result with the joined, upper-cased input. For example, input a100 and
                    // p1 against a found "A100 " and "P1" gives A100P1 on both sides.
                    string serachItem = AsString(1).Trim() + AsString(0).Trim();
                    string in_articleno = (articleno.Trim() + pricelist.Trim()).ToUpper();

                    if (serachItem.ToUpper().CompareTo(in_articleno) == 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    // Without exactMatch, any record AdkFind2 lands on counts as found, even when
                    // its key differs from the input.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Wraps any exception from the try into a plain Exception that carries only the
                // message text.
                throw new Exception(String.Format("Misslyckades att hitta pris / prislista: {0:s}", ex.Message));
            }
            return result;
        }

        public bool AdkNavFind(string articleno, string pricelist, string quantity, bool exactMatch)
        {
            Boolean result = false;

            try
            {
                Api.ADKERROR error = Api.AdkSetSortOrder(this.adkstruct, AdkSortOrder);
                HandleError(error);

                SetAsString(1, articleno);
                SetAsString(0, pricelist);
                // The quantity is written as text into field 2, which Quantity treats as a double.
                SetAsString(2, quantity);

                error = Api.AdkFind2(this.adkstruct, 1);
                int rc = error.lRc;

                if (rc != 0)
                {
                    if (rc == 115)
                    {
                        //No record was found
                        return false;
                    }
                    HandleError(error);
                }

                if (exactMatch)
                {
                    // Adds the trimmed quantity to the comparison, so the quantity text must equal
                    // field 2's text exactly as AsString returns it.
                    string serachItem = AsString(1).Trim() + AsString(0).Trim() + AsString(2).Trim();
                    string in_articleno = (articleno.Trim() + pricelist.Trim() + quantity.Trim()).ToUpper();

                    if (serachItem.ToUpper().CompareTo(in_articleno) == 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Misslyckades att hitta pris / prislista: {0:s}", ex.Message));
            }
            return result;
        }

        #endregion
    }
}
