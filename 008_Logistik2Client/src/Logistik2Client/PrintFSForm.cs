/*
 * Prints an order's dispatch note on a printer chosen by the user. On load, the printer box gets
 * the saved dispatch-note printer and then the names returned by PrinterController.GetPrinters.
 * Print sends the access key, the order number, the "Som leverans" flag and the box's text to
 * SkrivUtFoljesedel, then closes with OK. A failure shows a cleaned message and leaves the form
 * open so the user can retry.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Gui.Helpers;

namespace Logistik2Client
{
    /// <summary>
    /// Prints the dispatch note (följesedel) of an order on one of the server's printers
    /// (SkrivUtFoljesedel).
    /// </summary>
    public class PrintFSForm : Form
    {
        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem printMenuItem;
        private Label ordernrLabel;
        private TextBox ordernrTB;
        private Label printerLabel;
        private ComboBox printerCB;
        private CheckBox asLeveransCB;

        public PrintFSForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.cancelMenuItem = new MenuItem();
            this.printMenuItem = new MenuItem();
            this.ordernrLabel = new Label();
            this.ordernrTB = new TextBox();
            this.printerLabel = new Label();
            this.printerCB = new ComboBox();
            this.asLeveransCB = new CheckBox();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.printMenuItem);
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new EventHandler(this.Cancel_Click);
            this.printMenuItem.Text = "Skriv ut";
            this.printMenuItem.Click += new EventHandler(this.Print_Click);
            this.ordernrLabel.Location = new System.Drawing.Point(4, 8);
            this.ordernrLabel.Size = new System.Drawing.Size(70, 20);
            this.ordernrLabel.Text = "Ordernr";
            this.ordernrTB.Location = new System.Drawing.Point(80, 5);
            this.ordernrTB.Size = new System.Drawing.Size(150, 21);
            this.ordernrTB.TabIndex = 0;
            this.printerLabel.Location = new System.Drawing.Point(4, 36);
            this.printerLabel.Size = new System.Drawing.Size(70, 20);
            this.printerLabel.Text = "Skrivare";
            this.printerCB.Location = new System.Drawing.Point(80, 33);
            this.printerCB.Size = new System.Drawing.Size(150, 22);
            this.printerCB.TabIndex = 1;
            this.asLeveransCB.Location = new System.Drawing.Point(80, 61);
            this.asLeveransCB.Size = new System.Drawing.Size(150, 20);
            this.asLeveransCB.Text = "Som leverans";
            this.asLeveransCB.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.asLeveransCB);
            this.Controls.Add(this.printerCB);
            this.Controls.Add(this.printerLabel);
            this.Controls.Add(this.ordernrTB);
            this.Controls.Add(this.ordernrLabel);
            this.Menu = this.mainMenu1;
            this.Name = "PrintFSForm";
            this.Text = "Skriv följesedel";
            this.Load += new EventHandler(this.PrintFSForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads and writes the text box directly, so a caller can preset the number and the print
        /// uses whatever is in the box at click time.
        /// </summary>
        public string Ordernr
        {
            get { return ordernrTB.Text; }
            set { ordernrTB.Text = value; }
        }

        private void PrintFSForm_Load(object sender, EventArgs e)
        {
            // The saved printer is put in the box before the list is fetched, so it is shown even
            // when fetching fails.
            printerCB.Text = Logistik2ClientI.setting.DispatchNotePrinter;
            try
            {
                foreach (string printer in Controllers.PrinterController.GetPrinters())
                    printerCB.Items.Add(printer);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte hämta skrivare: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.WaitForNetwork();
                // The printer goes to the server by name, taken from the box's text rather than
                // from a selected item.
                Logistik2ClientI.theServer.SkrivUtFoljesedel(Logistik2ClientI.setting.Accesskey, Ordernr, asLeveransCB.Checked, printerCB.Text);
                Cursor.Current = Cursors.Default;
                // Setting DialogResult ends a modal form, so success closes it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the wait cursor does not stay up
                // behind it.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Utskriften misslyckades: " + ErrorMessageHelper.CleanMessage(ex.Message));
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
