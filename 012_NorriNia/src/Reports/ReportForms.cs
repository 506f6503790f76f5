using System.Windows.Forms;

namespace NorriNia.Reports
{
    // The report dialogs ReportController opens. Nothing reads or writes their contents yet, so
    // each is only its window.

    public class ValjRapport : Form
    {
        public ValjRapport() { Text = "Välj rapport"; ClientSize = new System.Drawing.Size(240, 268); }
    }

    public class PreviewReportForm : Form
    {
        public PreviewReportForm() { Text = "Förhandsgranska"; ClientSize = new System.Drawing.Size(240, 268); }
    }

    public class RemarkForm : Form
    {
        public RemarkForm() { Text = "Anmärkning"; ClientSize = new System.Drawing.Size(240, 268); }
    }

    public class ViewReportForm : Form
    {
        public ViewReportForm() { Text = "Rapport"; ClientSize = new System.Drawing.Size(240, 268); }
    }

    public class EmailToCustomerForm : Form
    {
        public EmailToCustomerForm() { Text = "E-post till kund"; ClientSize = new System.Drawing.Size(240, 268); }
    }
}
