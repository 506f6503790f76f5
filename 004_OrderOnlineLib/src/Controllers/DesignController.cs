/*
 * Opens the report designer for one document. Design picks the job type that matches the setting's
 * document type, gives it the document number and template path, merges the setting into it,
 * builds a data model from the job and prepares the report before calling Design on it.
 * DesignEmpty opens the designer on a blank report. Failures are logged in both; Design rethrows
 * them and DesignEmpty does not.
 */
using System;
using FastReport;
using OrderOnlineLib.DataTypes.Settings.DocumentSettings;
using OO4Service;
using OrderOnlineLib.Controllers;

namespace OrderOnlineLib.Controllers
{
    public class DesignController
    {
        /// <summary>
        /// The five branches differ only in job type. A document type not listed skips preparation,
        /// so Design is called on the report exactly as it was constructed.
        /// </summary>
        public void Design(DocumentSetting setting, double docNr)
        {
            LogLog.Instance.NewMessage(String.Format("Startar designer för: {0}", docNr));
            JobController aov = new JobController();
            DocumentController dc = new DocumentController();
            DocumentActionController dac = new DocumentActionController();
            try
            {
                using (Report report = new Report())
                {

                    if (setting.DocumentType == DataTypes.Settings.Enums.DocumentType.DeliveryNote)
                    {
                        WCFJobDeliveryNote r = new WCFJobDeliveryNote() { DocNr = docNr, ReportTemplatePath = setting.ReportTemplate };
                        // CreateFrom receives the job only after the merge, so the model is built
                        // from the job as merged with the setting.
                        aov.MergeJobWithSettings(r, setting);

                        var model = dc.CreateFrom(r);
                        dac.PrepareReport(report, model);
                    }
                    else if (DataTypes.Settings.Enums.DocumentType.Invoice == setting.DocumentType)
                    {

                        WCFJobInvoice r = new WCFJobInvoice() { DocNr = docNr, ReportTemplatePath = setting.ReportTemplate };
                        aov.MergeJobWithSettings(r, setting);
                        var model = dc.CreateFrom(r);
                        dac.PrepareReport(report, model);
                    }
                    else if (DataTypes.Settings.Enums.DocumentType.Picklist == setting.DocumentType)
                    {
                        WCFJobPickList r = new WCFJobPickList() { DocNr = docNr, ReportTemplatePath = setting.ReportTemplate };
                        aov.MergeJobWithSettings(r, setting);
                        var model = dc.CreateFrom(r);
                        dac.PrepareReport(report, model);
                    }
                    else if (DataTypes.Settings.Enums.DocumentType.OrderAck == setting.DocumentType)
                    {
                        WCFJobOrderAck r = new WCFJobOrderAck() { DocNr = docNr, ReportTemplatePath = setting.ReportTemplate };
                        aov.MergeJobWithSettings(r, setting);
                        var model = dc.CreateFrom(r);
                        dac.PrepareReport(report, model);
                    }
                    else if (DataTypes.Settings.Enums.DocumentType.DeliveryClaim == setting.DocumentType)
                    {
                        WCFJobDeliveryClaim r = new WCFJobDeliveryClaim() { DocNr = docNr, ReportTemplatePath = setting.ReportTemplate };
                        aov.MergeJobWithSettings(r, setting);
                        var model = dc.CreateFrom(r);
                        dac.PrepareReport(report, model);
                    }

                    // Called inside the using block, so the report is disposed only after Design
                    // returns.
                    report.Design();
                }
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte starta designer", ex);
                // The bare throw keeps the original stack trace, so the caller still sees the
                // failure after it has been logged.
                throw;
            }
            
        }

        public void DesignEmpty()
        {
            try
            {
                using (Report report = new Report())
                {
                    report.Design();
                }          
            }
            catch (Exception ex)
            {
                // The failure is only logged here and never reaches the caller.
                LogLog.Instance.ItemError("Kunde inte starta designer utan template", ex);
            }           
        }


    }
}
