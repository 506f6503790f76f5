using System.Collections.Generic;
using Logistik2Client.Models;

namespace Logistik2Client.Helpers
{
    /// <summary>
    /// Merges picked transactions with the same batch number, serial number and best-before
    /// date into one line with the summed quantity, and remembers which transactions each merged
    /// line came from.
    /// </summary>
    public class MergeHelper
    {
        private readonly Dictionary<ModelTransaction, List<ModelTransaction>> origins = new Dictionary<ModelTransaction, List<ModelTransaction>>();

        public List<ModelTransaction> GetMergedList(IList<ModelTransaction> transactions)
        {
            List<ModelTransaction> merged = new List<ModelTransaction>();
            Dictionary<string, ModelTransaction> bykey = new Dictionary<string, ModelTransaction>();
            origins.Clear();
            foreach (ModelTransaction t in transactions)
            {
                string key = t.Batchnr + "\n" + t.Serienr + "\n" + t.BastFore;
                ModelTransaction m;
                if (bykey.TryGetValue(key, out m))
                {
                    m.Antal += t.Antal;
                }
                else
                {
                    m = (ModelTransaction)t.Clone();
                    bykey.Add(key, m);
                    merged.Add(m);
                    origins.Add(m, new List<ModelTransaction>());
                }
                origins[m].Add(t);
            }
            return merged;
        }

        /// <summary>
        /// The transactions a merged line was made from; empty for a line this helper did not
        /// make.
        /// </summary>
        public List<ModelTransaction> GetOriginalObjects(ModelTransaction merged)
        {
            List<ModelTransaction> list;
            if (origins.TryGetValue(merged, out list))
            {
                return list;
            }
            return new List<ModelTransaction>();
        }
    }
}
