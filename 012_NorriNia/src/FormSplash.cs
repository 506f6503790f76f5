/*
 * Shows startup status that the shared LogController singleton pushes to it. When the form loads,
 * it subscribes its handlers to the controller's message and progress events. When it closes, it
 * removes them again, so the singleton no longer holds or calls the closed form. Each message
 * replaces the status text. A progress cycle shows the bar with a maximum set at begin, moves it
 * on each step and hides it at close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorriNia.Controllers;

namespace NorriNia
{
    public class FormSplash : Form
    {
        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label rubrikLabel;
        private Panel panel1;
        private Label label2;
        private Label label3;
        private ProgressBar progressBar1;
        private PictureBox pictureBox1;

        public FormSplash()
        {
            InitializeComponent();
        }

        public void OnMessage(string message)
        {
            label2.Text = message;
            // Handles queued window messages so the new text is painted before control returns to
            // the code that raised the event.
            Application.DoEvents();
        }

        public void OnProgressBegin(int progress)
        {
            progressBar1.Visible = true;
            progressBar1.Minimum = 0;
            // The maximum is the total step count; for example, begin(10) followed by step(10)
            // fills the bar.
            progressBar1.Maximum = progress;
            progressBar1.Value = 0;
        }

        public void OnProgressEnd()
        {
            progressBar1.Visible = false;
        }

        public void OnProgressEventStep(int progress)
        {
            // A value outside 0 to the maximum set in OnProgressBegin makes ProgressBar throw
            // ArgumentOutOfRangeException, so step(11) after begin(10) fails.
            progressBar1.Value = progress;
            Application.DoEvents();
        }

        public void OnProgressStatus(string name)
        {
        }

        private void FormSplash_Load(object sender, EventArgs e)
        {
            LogController.Instance.OnNewMessage += new LogController.OnNewMessageHandler(OnMessage);
            LogController.Instance.OnProgressEventBegin += new LogController.OnProgressEventBeginHandler(OnProgressBegin);
            LogController.Instance.OnProgressEventClose += new LogController.OnProgressEventCloseHandler(OnProgressEnd);
            LogController.Instance.OnProgressEventStep += new LogController.OnProgressEventStepHandler(OnProgressEventStep);
            LogController.Instance.OnProgressStatus += new LogController.OnProgressStatusHandler(OnProgressStatus);
        }

        private void FormSplash_Closed(object sender, EventArgs e)
        {
            // A new delegate removes the one added in Load because delegates compare equal by
            // target and method.
            LogController.Instance.OnNewMessage -= new LogController.OnNewMessageHandler(OnMessage);
            LogController.Instance.OnProgressEventBegin -= new LogController.OnProgressEventBeginHandler(OnProgressBegin);
            LogController.Instance.OnProgressEventClose -= new LogController.OnProgressEventCloseHandler(OnProgressEnd);
            LogController.Instance.OnProgressEventStep -= new LogController.OnProgressEventStepHandler(OnProgressEventStep);
            LogController.Instance.OnProgressStatus -= new LogController.OnProgressStatusHandler(OnProgressStatus);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check matters.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
            this.titleLabel = new Label();
            this.rubrikLabel = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.progressBar1 = new ProgressBar();
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.titleLabel.Location = new Point(9, 48);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(223, 30);
            this.titleLabel.Text = "Startar OrderOnline, var god dröj ...";
            // 
            // rubrikLabel
            // 
            this.rubrikLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.rubrikLabel.BackColor = Color.White;
            this.rubrikLabel.Font = new Font("Times New Roman", 10F, FontStyle.Bold);
            this.rubrikLabel.Location = new Point(48, 4);
            this.rubrikLabel.Name = "rubrikLabel";
            this.rubrikLabel.Size = new Size(192, 20);
            this.rubrikLabel.Text = "DraraLix - OrderOnline";
            this.rubrikLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.Highlight;
            this.panel1.Location = new Point(-3, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(246, 10);
            // 
            // label2
            // 
            this.label2.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label2.Location = new Point(16, 114);
            this.label2.Name = "label2";
            this.label2.Size = new Size(209, 194);
            // 
            // label3
            // 
            this.label3.Location = new Point(16, 95);
            this.label3.Name = "label3";
            this.label3.Size = new Size(209, 19);
            this.label3.Text = "Status:";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(16, 72);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(209, 20);
            this.progressBar1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(5, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            // 
            // FormSplash
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 320);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rubrikLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.panel1);
            this.Location = new Point(0, 0);
            this.Name = "FormSplash";
            this.Text = "OrderOnline";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FormSplash_Load);
            this.Closed += new EventHandler(this.FormSplash_Closed);
            this.ResumeLayout(false);
        }
    }
}
