/*
 * Contract with one void CreateFrom method, which receives a DataRow.
 */
using System.Data;

namespace BeltaVex.Helpers
{
    public interface IPriceListItemCacheModel
    {
        void CreateFrom(DataRow dr);
    }
}
