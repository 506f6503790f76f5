/*
 * Maps a unit record found through the ADK_ENHET_1 sort order. Text sits at field 3, leaving
 * fields 1 and 2 without properties.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class Unit : AdkModel
    {
        public Unit()
            : base(AdkTables.Units)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_ENHET_1;
        }

        public String Code { get { return AsString(0); } set { SetAsString(0, value); } }

        public String Text { get { return AsString(3); } set { SetAsString(3, value); } }
        /// <summary>
        /// Read as an int but written through SetAsDouble.
        /// </summary>
        public int Decimals { get { return AsInteger(4); } set { SetAsDouble(4, value); } }
        public String ISO { get { return AsString(5); } set { SetAsString(5, value); } }
    }
}
