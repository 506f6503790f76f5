using BELNOLIO.Adk.Models;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class ArticleHelper<T> where T : IArticleCacheModel, new()
    {
        /// <summary>
        /// Found articles come back in input order; unknown numbers are skipped silently, so
        /// callers can compare the counts to see whether any were missing.
        /// </summary>
        public static List<T> Get(string[] articlenumbers)
        {
            List<T> list = new List<T>();
            using (Article article = new Article())
            {
                foreach (string number in articlenumbers)
                {
                    if (article.AdkNavFind(number, true, true))
                    {
                        T item = new T();
                        item.CreateFrom(article);
                        list.Add(item);
                    }
                }
            }
            return list;
        }
    }
}
