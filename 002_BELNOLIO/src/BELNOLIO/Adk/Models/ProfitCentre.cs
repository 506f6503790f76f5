using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    #region Documentation
    /// <summary>
    /// <description>Profit centers are used to separate different sales regions.
    /// To view the window, press Input | Base info | Composite base | Preliminary base | Profit centers, or click in the Activate the section to view the window.</description>
    /// Profit centers are used to separate different sales regions.
    /// To view the window, press Input | Base info | Composite base | Preliminary base | Profit centers, or click in the Activate the section to view the window.
    /// </summary>
    #endregion
    [AdminDBTableName("PCENTQQ")]
    public class ProfitCentre
        : AdkModel
    {
        /// <summary>
        /// Uses the profit-centre table and overrides its sort order before any navigation.
        /// </summary>
        public ProfitCentre()
            : base(AdkTables.ProfitCentres)
        {
            // The sort order is cast from a raw number rather than a named member; navigation and
            // lookups depend on it.
            AdkSortOrder = (ADK_SORT_ORDER)42;
        }

        /// <summary>
        /// Setup table entry, between 4 and 20 characters long
        /// </summary>
        public string Code
        {
            // Code is the only writable field here, so it can be set as a search key; positions
            // start at 1, not 0.
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        /// <summary>
        /// Text in setup entry, between 1 and 30 characters long
        /// </summary>
        public string Name
        {
            get { return AsString(2); }
        }
    }
}
