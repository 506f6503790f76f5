/*
 * Opens report-related forms as modal dialogs, one method per form. Each method blocks until the
 * user closes the form, then disposes it. No result is read back. ShowPreviewDialog shows
 * EmailToCustomerForm, and ShowReportPrelude shows PreviewReportForm.
 */
using NorriNia.Abstracts;
using Microsoft.WindowsCE.Forms;
namespace NorriNia.Reports
{
    class ReportController
    {        
        public void SelectReport()
        {
            // A form closed after ShowDialog is hidden rather than disposed, so the using block
            // frees it.
            using (ValjRapport vr = new ValjRapport())
            {
                vr.ShowDialog();
            }
        }

        public void ShowReportPrelude()
        {
            using (PreviewReportForm pfr = new PreviewReportForm())
            {
                pfr.ShowDialog();
            }
        }


        public void ShowRemarkForm()
        {
            using (RemarkForm rf = new RemarkForm())
            {
                rf.ShowDialog();
            }
        }

        public void ShowReport()
        {
            using (ViewReportForm vrf = new ViewReportForm())
            {
                vrf.ShowDialog();
            }
        }

        public void ShowPreviewDialog()
        {
            using (EmailToCustomerForm vrf = new EmailToCustomerForm())
            {
                vrf.ShowDialog();
            }            
        }
    }
}
