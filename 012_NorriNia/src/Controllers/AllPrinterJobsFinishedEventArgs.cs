/*
 * Empty event arguments raised when all queued print jobs have finished.
 */
using System;

namespace NorriNia.Controllers
{
    public class AllPrinterJobsFinishedEventArgs : EventArgs
    {
    }
}
