/*
 * Turns a WCFJob into text for logs and exception messages by writing each public property as
 * "Name:Value" on its own line. The job's own properties come first, then those of its
 * MailProperties, ExportProperties and PrintProperties objects, and each of these is skipped when
 * null.
 */
using System;
using System.Linq;
using System.Text;

using Settings = OrderOnlineLib.Settings;

using OO4Service; 
using OrderOnlineLib.Controllers;

namespace OrderOnlineLib.Helpers
{
    public class PrintHelper
    {
        public static string Print(WCFJob job)
        {

            try
            {
                StringBuilder output = new StringBuilder();

                foreach (System.Reflection.PropertyInfo info in job.GetType().GetProperties())
                {                    
                   // A nested object also appears here as one line built from its ToString result,
                   // before its own properties are listed below. A null value gives "Name:" with
                   // nothing after it.
                   output.Append(info.Name).Append(":").Append(info.GetValue(job, null)).Append("\n");                    
                }

                if (job.MailProperties != null)
                {
                    foreach (System.Reflection.PropertyInfo info in job.MailProperties.GetType().GetProperties())
                    {
                        output.Append(info.Name).Append(":").Append(info.GetValue(job.MailProperties, null)).Append("\n");
                    }
                }

                if (job.ExportProperties != null)
                {
                    foreach (System.Reflection.PropertyInfo info in job.ExportProperties.GetType().GetProperties())
                    {
                        output.Append(info.Name).Append(":").Append(info.GetValue(job.ExportProperties, null)).Append("\n");
                    }
                }
                // och så print...
                if (job.PrintProperties != null)
                {
                    foreach (System.Reflection.PropertyInfo info in job.PrintProperties.GetType().GetProperties())
                    {
                        output.Append(info.Name).Append(":").Append(info.GetValue(job.PrintProperties, null)).Append("\n");
                    }
                }

                return output.ToString();
            }
            catch (Exception e)
            {
                LogLog.Instance.ItemError("Kunde inte skapa strängrepresentation av jobb", e);

                return string.Empty;
            }

        }        
    }
}
