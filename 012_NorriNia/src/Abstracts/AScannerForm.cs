/*
 * A base form that lets a derived form receive scanner reads. EnableScanner turns on KeyPreview
 * and subscribes ScannerRead to the shared FrmMain.cf.ScannerHandler, and DisableScanner undoes
 * both. The isScannerEnabled flag makes repeated calls do nothing, so the handler is not added
 * twice. Subclasses override ScannerRead.
 */
using System.Windows.Forms;
using NorriNia.Interfaces;
using System.Drawing;
namespace NorriNia.Abstracts
{
    public class AScannerForm : Form, IScannerForm
    {
        protected bool isScannerEnabled;

        public void EnableScanner()
        {
            if (!isScannerEnabled)
            {
                isScannerEnabled = true;
                this.KeyPreview = true;                
                FrmMain.cf.ScannerHandler += this.ScannerRead;
                CommonFunctions.Form_Activated(null, null);
            }
        }

        public void DisableScanner()
        {
            if (isScannerEnabled)
            {
                try
                {
                    this.KeyPreview = false;                    
                    FrmMain.cf.ScannerHandler -= this.ScannerRead;
                    CommonFunctions.Form_Deactivate(null, null);
                }
                finally
                {
                    // Clearing the flag in finally lets a later EnableScanner subscribe again even
                    // if the unsubscribe or Form_Deactivate threw.
                    isScannerEnabled = false;
                }
            }
        }      

        public virtual void ScannerRead(object sender, BelnolioScannerArgs e){}
        public virtual void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Name = "AScannerForm";
            this.ResumeLayout(false);
        }
    }
}
