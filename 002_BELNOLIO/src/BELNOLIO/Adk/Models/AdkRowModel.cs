using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// The model that can work with an AdkHelper wrapper.
    /// </summary>
    public class AdkRowModel : AdkHelper
    {
        /// <summary>
        /// The row pointer comes from a parent record's child data, as LoadRows in the header
        /// models shows.
        /// </summary>
        public AdkRowModel(AdkTables table, int rowpointer)
            : base(table, rowpointer)
        {
        }

    }
}
