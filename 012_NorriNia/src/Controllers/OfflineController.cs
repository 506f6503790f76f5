/*
 * Holds one public method, CompleteSync, whose body is empty and returns at once.
 */
using NorriNia.Controllers; using NorriNia.Models;

namespace NorriNia.Controllers
{
    public class OfflineController
    {
        public void CompleteSync()
        {

        }

    }
}
