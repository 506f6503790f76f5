/*
 * Contract with a single Get method that maps a string key to a bool.
 */
using BeltaVex.Helpers;

namespace BELNOLIO.Adk.Models
{
    public interface IAdkModel
    {
        bool Get(string key);
    }
}
