/*
 * Shows progress and errors while waiting for the network and lets the user ask NetWorkHelper to
 * stop. Update and SetError can be called from any thread: off the UI thread they queue themselves
 * with BeginInvoke and return at once, so the caller is not blocked. SetTitle writes to its label
 * directly and swallows any failure. Cancel only sets the static NetWorkHelper.Stop flag, and the
 * form does not close itself.
 */
using System;
using System.Windows.Forms;

namespace Logistik2Client
{
#pragma warning disable 1591

    public class WaitNetworkFrm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Timer progressTimer;

        public WaitNetworkFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progressTimer = new System.Windows.Forms.Timer();
            this.titleLabel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(3, 117);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(234, 20);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.Location = new System.Drawing.Point(3, 143);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(234, 42);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Avbryt";
            this.cancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 62);
            this.label1.Text = "Väntar på att få kontakt med nätverket";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressTimer
            // 
            this.progressTimer.Interval = 250;
            this.progressTimer.Tick += new System.EventHandler(this.ProgressTimer_Tick);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(6, 73);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(234, 22);
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 191);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox1.Size = new System.Drawing.Size(234, 74);
            this.textBox1.TabIndex = 3;
            this.textBox1.Visible = false;
            // 
            // WaitNetworkFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.progressBar1);
            this.Menu = this.mainMenu1;
            this.Name = "WaitNetworkFrm";
            this.Text = "Väntar på nätverk....";
            this.Load += new System.EventHandler(this.WaitNetworkFrm_Load);
            this.ResumeLayout(false);
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            NetWorkHelper.Stop = true;
        }

        private void WaitNetworkFrm_Load(object sender, EventArgs e)
        {
        }

        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
        }
        public delegate void OnUpdate(string a, int c1, int c2);
        
        /// <summary>
        /// Shows msg and sets the bar to c1 of c2. If the current value is above the new maximum it
        /// is first dropped to 1, so value 8 with c2 = 5 becomes 1 before Maximum becomes 5 and the
        /// value stays in range. c1 must lie within 0..c2, or setting Value throws.
        /// </summary>
        public void Update(string msg, int c1, int c2)
        {
            
            if (this.InvokeRequired)
            {
                OnUpdate d = new OnUpdate(Update);
                this.BeginInvoke(d, new object[] { msg, c1, c2 });
                return;
            }
        
            label1.Text = msg;
            progressBar1.Minimum = 0;

            if (progressBar1.Value > c2)
            {
                progressBar1.Value = 1;
            }

            progressBar1.Maximum = c2;
            progressBar1.Value = c1;
        }

        internal void SetTitle(string reason)
        {
            try
            {
                titleLabel.Text = reason;
            }
            catch
            {
            }
        }

        public delegate void OnSetError(NetWorkHelperErrorEvent e);

        internal void SetError(NetWorkHelperErrorEvent e)
        {
            if (this.InvokeRequired)
            {
                OnSetError d = new OnSetError(SetError);
                this.BeginInvoke(d, new object[] { e });
                return;
            }

            try
            {
                if (e != null)
                {
                    this.textBox1.Visible = true;
                    // Inserting at the start keeps the newest error on top; a null event is
                    // ignored and any exception swallowed.
                    this.textBox1.Text = this.textBox1.Text.Insert(0, e.Message + "\r\n");
                }
                
            }
            catch
            {
            }
        }
    }
}
