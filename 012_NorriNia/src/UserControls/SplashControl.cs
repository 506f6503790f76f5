/*
 * Listens to the shared LogController from construction until disposal. Each new or failed step is
 * appended to the list, and each progress status replaces the status line, but only while the
 * control is visible. The owner calls Clear before a new run, sets ErrorLevel, calls
 * EnableCloseButton when the work is done, and receives OnClose when the button is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorriNia.Controllers;

namespace NorriNia.UserControls
{
    /// <summary>
    /// Covers the order form while an order is saved and lists the steps and errors that
    /// LogController reports. The close button is enabled when the work is done.
    /// </summary>
    public class SplashControl : UserControl
    {
        public delegate void OnCloseHandler(object sender, EventArgs e);

        public event OnCloseHandler OnClose;

        private ListBox messageList;
        private Label statusLabel;
        private Button closeButton;
        private ErrorLevels errorLevel = ErrorLevels.OK;

        public SplashControl()
        {
            InitializeComponent();
            // The handlers are added to the singleton here and removed in Dispose; otherwise
            // LogController would go on calling into this control after it is disposed.
            LogController.Instance.OnNewItem += new LogController.OnNewItemHandler(AddMessage);
            LogController.Instance.OnItemError += new LogController.OnItemErrorHandler(AddMessage);
            LogController.Instance.OnProgressStatus += new LogController.OnProgressStatusHandler(SetStatus);
        }

        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.messageList = new System.Windows.Forms.ListBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(240, 20);
            // 
            // messageList
            // 
            this.messageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageList.Name = "messageList";
            // 
            // closeButton
            // 
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeButton.Enabled = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(240, 24);
            this.closeButton.Text = "Stäng";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // SplashControl
            // 
            this.Controls.Add(this.messageList);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.statusLabel);
            this.Name = "SplashControl";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The worst outcome so far; shown in the status line's colour.
        /// </summary>
        public ErrorLevels ErrorLevel
        {
            get { return errorLevel; }
            set
            {
                errorLevel = value;
                // OK gives black, Warning gives dark orange, and any other level gives red.
                statusLabel.ForeColor = value == ErrorLevels.OK ? Color.Black : (value == ErrorLevels.Warning ? Color.DarkOrange : Color.Red);
            }
        }

        public void Clear()
        {
            messageList.Items.Clear();
            statusLabel.Text = string.Empty;
            ErrorLevel = ErrorLevels.OK;
            closeButton.Enabled = false;
        }

        public void EnableCloseButton()
        {
            closeButton.Enabled = true;
        }

        private void AddMessage(string message)
        {
            if (!Visible)
                return;
            messageList.Items.Add(message);
            // Selecting the last entry keeps the newest message in view.
            messageList.SelectedIndex = messageList.Items.Count - 1;
        }

        private void SetStatus(string name)
        {
            if (Visible)
                statusLabel.Text = name;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            if (OnClose != null)
                OnClose(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // New delegates for the same methods remove the ones added in the constructor,
                // since delegates compare equal by target and method.
                LogController.Instance.OnNewItem -= new LogController.OnNewItemHandler(AddMessage);
                LogController.Instance.OnItemError -= new LogController.OnItemErrorHandler(AddMessage);
                LogController.Instance.OnProgressStatus -= new LogController.OnProgressStatusHandler(SetStatus);
            }
            base.Dispose(disposing);
        }
    }
}
