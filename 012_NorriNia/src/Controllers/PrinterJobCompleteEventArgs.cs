/*
 * Immutable result of a single print or e-mail job. It carries the job name shown to the user,
 * whether the job succeeded, and an error message that PrintController leaves empty on success.
 */
using System;

namespace NorriNia.Controllers
{
    public class PrinterJobCompleteEventArgs :EventArgs
    {
        private bool success;
        private string message;
        private string jobname;


        /// <summary>
        /// The error argument is stored as Message. Arguments are not checked, so null values are
        /// kept as given.
        /// </summary>
        public PrinterJobCompleteEventArgs(string jobname, bool success, string error)
        {
            this.jobname = jobname;
            this.success = success;
            this.message = error;
        }

        public bool Success
        {
            get { return success; }
        }

        public string Message
        {
            get { return message; }

        }

        public string JobName
        {
            get { return jobname; }
        }
    }
}
