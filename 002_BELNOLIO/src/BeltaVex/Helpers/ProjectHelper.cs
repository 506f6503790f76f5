using BELNOLIO.Adk.Models;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class ProjectHelper<T> where T : IProjectCacheModel, new()
    {
        /// <summary>
        /// Walks every project in the sort order the caller has set on the model.
        /// </summary>
        public static List<T> GetAll(Project model)
        {
            List<T> list = new List<T>();
            bool success = model.AdkNavFirst();
            while (success)
            {
                T item = new T();
                item.CreateFrom(model);
                list.Add(item);
                success = model.AdkNavNext(1);
            }
            return list;
        }
    }
}
