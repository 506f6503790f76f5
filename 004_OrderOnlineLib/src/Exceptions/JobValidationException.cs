/*
 * Exception raised when a WCFJob fails validation: it keeps the job and a cause text, and its
 * Message lists every job property through PrintHelper.Print, followed by the cause.
 */
using System;

using Settings = OrderOnlineLib.Settings;
using LogLog = OrderOnlineLib.Controllers.LogLog;

using WCFJob = OO4Service.WCFJob;
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.Exceptions
{
    public class JobValidationException : Exception
    {
        WCFJob job;

        public WCFJob Job
        {
            get { return job; }
            set { job = value; }
        }
        string cause;

        public string Cause
        {
            get { return cause; }
            set { cause = value; }
        }

        public JobValidationException(WCFJob job, string cause)
        {
            this.cause = cause;
            this.job = job;
        }

        public override string Message
        {
            get
            {
                // If printing fails, PrintHelper returns an empty string, so the message still
                // carries the cause.
                return string.Format("Job: {0}, Cause:{1}", OrderOnlineLib.Helpers.PrintHelper.Print(job), cause);
            }
        }
    }
}
