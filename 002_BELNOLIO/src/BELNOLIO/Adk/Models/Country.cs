using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Country code register: code, name and ISO code.
    /// </summary>
    public class Country : AdkModel
    {
        public Country()
            : base(AdkTables.Countries)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_0_NUMBER_INDEX;
        }

        public string Code { get { return AsString(0); } }
        public string Text { get { return AsString(1); } }
        public string ISO { get { return AsString(2); } }
    }
}
