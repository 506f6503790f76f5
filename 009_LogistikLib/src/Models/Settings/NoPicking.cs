/*
 * Keeps a list of article numbers stored in a plain text file, one per line. Save writes them
 * sorted, and Load rebuilds the items from the lines, giving an empty list when the file does not
 * exist.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LogistikLib.Models.Settings
{
    public class NoPicking
    {
        public List<NoPickingItem> Items = new List<NoPickingItem>();
        public void Save(string filename)
        {
            // Sorted with the default string comparer. Duplicates are kept, and the file is
            // overwritten.
            File.WriteAllLines(filename, Items.OrderBy(w => w.ArticleNo).Select(w => w.ArticleNo).ToArray());
        }

        public static NoPicking Load(string filename)
        {
            var noPicking = new NoPicking();
            string[] lines = new string[0];
            if (File.Exists(filename))
            {
                lines = File.ReadAllLines(filename);
                if (lines == null) lines = new string[0];
            }
            // Every line becomes an item, including blank ones, with no trimming.
            noPicking.Items = lines.Select(w => new NoPickingItem() { ArticleNo = w }).ToList();
            return noPicking;
        }

    }
    public class NoPickingItem
    {
        public string ArticleNo { get; set; }
    }
}
