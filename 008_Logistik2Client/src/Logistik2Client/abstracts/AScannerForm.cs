using System.Windows.Forms;
using Symbol;
using Logistik2Client.Interfaces;

namespace Logistik2Client.abstracts
{
    public class AScannerForm : Form, IScannerForm
    {
        /// <summary>
        /// Follow the state of the Scanner to avoid multiple events or event not set
        /// </summary>
        private bool isScannerEnabled;

        /// <summary>
        /// IsScannerEnabled
        /// </summary>
        protected bool IsScannerEnabled
        {
            get { return isScannerEnabled; }
            set { isScannerEnabled = value; }
        }

        /// <summary>
        /// Enables the scanner
        /// </summary>
        public void EnableScanner()
        {
            try
            {
                // only enable the scanner if not already active
                if (!isScannerEnabled)
                {
                    // Enable the scanner
                    isScannerEnabled = true;
                    
                    // KeyPreview lets the form see key events before its child controls do while
                    // the scanner is active.
                    this.KeyPreview = true;
                    // Register the event
                    FrmMain.l2c.ScannerHandler += new Logistik2Client.BelnolioScannerHandler(this.ScannerRead);
                    Logistik2ClientI.Form_Activated(null, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unregister the events of the scanner
        /// </summary>
        public void DisableScanner()
        {
            // only disable if already enabled
            if (isScannerEnabled)
            {
                // The flag is cleared in finally, so it ends up false even if unhooking throws,
                // and a later EnableScanner call registers the handler again.
                try
                {
                    this.KeyPreview = false;
                    // This must remove the handler that EnableScanner added, or each
                    // enable/disable cycle would leave one more subscription.
                    FrmMain.l2c.ScannerHandler -= this.ScannerRead;
                    Logistik2ClientI.Form_Deactivate(null, null);
                }
                finally
                {
                    // Disable the scanner
                    isScannerEnabled = false;
                }
            }
        }

        /// <summary>
        /// Child screens override this to handle a scan. The base version only shows a message.
        /// </summary>
        public virtual void ScannerRead(object sender, Logistik2Client.BelnolioScannerArgs e)
        {
            // default dump of the scanner

            MessageBox.Show("Default ScannerRead");
        }

        

        private void KeyDown(object sender, KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyDown(sender, e);
        }

        private void KeyUp(object sender, KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyUp(sender, e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // AScannerForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Name = "AScannerForm";
            this.ResumeLayout(false);

        }
    }
}
