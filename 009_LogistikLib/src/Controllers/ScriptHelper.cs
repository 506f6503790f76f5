/*
 * Optionally launches a configured external program after an order is saved, putting the order
 * number and a filtered customer number into its arguments. The program runs on a background task,
 * and failures are only logged.
 */
using LogistikLib.Properties;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Diagnostics;
using log4net;

namespace LogistikLib.Controllers
{
    class ScriptHelper
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reads the mode from settings on every call. No returns at once, Yes starts the program
        /// in the background, and any other mode throws inside the try, where it is only logged.
        /// Exceptions are logged rather than passed to the caller.
        /// </summary>
        internal static void RunAfterSave(long nr, string customerno)
        {

            try
            {

                // Kolla om vi ska köra ett program efter ordersparning
                switch (Settings.LogistikSettings.RUN_PROGRAM_AFTER_PICKLIST_ENABLED)
                {
                    case Logistik2sConfig.LogistikRunProgramAfterPicklistSaveMode.No:
                        {
                            return;
                        }
                    case Logistik2sConfig.LogistikRunProgramAfterPicklistSaveMode.Yes:
                        {

                            logger.Info("Starting application after save");
                            
                            var app = Settings.LogistikSettings.RUN_PROGRAM_AFTER_PICKLIST_CMD;
                            var para = Settings.LogistikSettings.RUN_PROGRAM_AFTER_PICKLIST_PARAMS;

                            // Placeholders are replaced in this order. For example, parameters
                            // "$ordernr $kundnr" with nr 1234 and customer "AB 12;x" become "1234
                            // AB12x". A null customer number removes the $kundnr placeholder,
                            // since Replace treats a null replacement as empty.
                            para = para.Replace("$ordernr", nr.ToString());
                            para = para.Replace("$kundnr", SanitizeArgument(customerno));

                            // The process runs on a task so the caller is not held while
                            // WaitForExit blocks. Its exceptions are logged inside the task
                            // because nothing awaits it.
                            Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    using (Process pr = new Process())
                                    {
                                        pr.StartInfo.Arguments = para;
                                        pr.StartInfo.FileName = app;
                                        pr.StartInfo.UseShellExecute = true;
                                        pr.Start();
                                        pr.WaitForExit();
                                    }
                                }
                                catch (Exception err)
                                {
                                    logger.Error("Failed to execute script", err);
                                }
                            });


                            break;
                        }

                    default:
                        throw new NotImplementedException("Run after save not implemented for " + Settings.LogistikSettings.RUN_PROGRAM_AFTER_PICKLIST_ENABLED);
                }
            }
            catch (Exception err)
            {
                logger.Error("Failed to execute application", err);
            }
        }

        /// <summary>
        /// Keeps only letters, digits, '-', '_' and '.', so spaces, quotes and separators are
        /// dropped; null passes through as null.
        /// </summary>
        private static string SanitizeArgument(string value)
        {
            if (value == null)
            {
                return null;
            }
            return new string(value.Where(ch => char.IsLetterOrDigit(ch) || ch == '-' || ch == '_' || ch == '.').ToArray());
        }
    }
}
