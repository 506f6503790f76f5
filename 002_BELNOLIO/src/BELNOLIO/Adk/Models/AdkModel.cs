using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// The model that can work with an AdkHelper wrapper.
    /// </summary>
    public class AdkModel : AdkHelper
    {
        /// <summary>
        /// Creates an instance and sets the table
        /// </summary>
        /// <param name="table"></param>
        public AdkModel(AdkTables table)
            : base(table)
        {
        }

        /// <summary>
        /// Gets the indicated record
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Get(string key)
        {
            // Looks up a record by key through the base lookup with both flags set to true;
            // returns false when nothing is found.
            return AdkNavFind(key, true, true);
        }

        /// <summary>
        /// Gets the first record
        /// </summary>
        /// <returns></returns>
        public bool Get()
        {
            // Positions on the first record in the current sort order; returns false when the
            // table has no records.
            return AdkNavFirst();
        }
    }
}
