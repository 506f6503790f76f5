/*
 * Edits one KolliModel through nine label-and-box rows that AddField stacks down the form and
 * binds to a BindingSource. The source is typed as KolliModel at build time so the bindings can be
 * set up before any package exists, and the Kolli setter later points it at the real instance.
 * DialogKollisForm sets Kolli, calls ResetFocus, then ShowDialog, and OK writes every binding back
 * into the model.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Models;

namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// Package (kolli) data for an order: quantity, package type, weights, volumes and
    /// measures. Kolli is the package being edited; the fields are bound to it.
    /// </summary>
    public class DialogKolliFrm : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem okMenuItem;
        private BindingSource kolliModelBindingSource;
        private TextBox quantityTB;
        private ComboBox packageTypeCB;
        private TextBox grossWeightTB;
        private TextBox grossVolumeTB;
        private TextBox netWeightTB;
        private TextBox netVolumeTB;
        private TextBox lengthTB;
        private TextBox widthTB;
        private TextBox heightTB;
        private KolliModel kolli;

        public DialogKolliFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new MainMenu();
            this.cancelMenuItem = new MenuItem();
            this.okMenuItem = new MenuItem();
            this.kolliModelBindingSource = new BindingSource(this.components);
            this.quantityTB = new TextBox();
            this.packageTypeCB = new ComboBox();
            this.grossWeightTB = new TextBox();
            this.grossVolumeTB = new TextBox();
            this.netWeightTB = new TextBox();
            this.netVolumeTB = new TextBox();
            this.lengthTB = new TextBox();
            this.widthTB = new TextBox();
            this.heightTB = new TextBox();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okMenuItem);
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new EventHandler(this.Cancel_Click);
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new EventHandler(this.OK_Click);
            this.kolliModelBindingSource.DataSource = typeof(KolliModel);
            this.packageTypeCB.DropDownStyle = ComboBoxStyle.DropDown;
            int y = 4;
            AddField("Antal kolli", this.quantityTB, "Quantity", ref y);
            AddField("Förpackning", this.packageTypeCB, "PackageType", ref y);
            AddField("Bruttovikt", this.grossWeightTB, "GrossWeight", ref y);
            AddField("Bruttovolym", this.grossVolumeTB, "GrossVolume", ref y);
            AddField("Nettovikt", this.netWeightTB, "NetWeight", ref y);
            AddField("Nettovolym", this.netVolumeTB, "NetVolume", ref y);
            AddField("Längd", this.lengthTB, "Length", ref y);
            AddField("Bredd", this.widthTB, "Width", ref y);
            AddField("Höjd", this.heightTB, "Height", ref y);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu1;
            this.Name = "DialogKolliFrm";
            this.Text = "Kolli";
            this.ResumeLayout(false);
        }

        private void AddField(string title, Control box, string property, ref int y)
        {
            Label label = new Label();
            label.Location = new System.Drawing.Point(4, y + 3);
            label.Size = new System.Drawing.Size(90, 20);
            label.Text = title;
            box.Location = new System.Drawing.Point(96, y);
            box.Size = new System.Drawing.Size(136, 21);
            // Each row sits 26 pixels below the last, starting at 4 (4, 30, 56 … 212 for the
            // ninth), and the same y is used as TabIndex, so tabbing follows the rows top to
            // bottom.
            box.TabIndex = y;
            // The last argument turns on formatting, so numeric model properties are shown and
            // parsed as text through the binding.
            box.DataBindings.Add(new Binding("Text", this.kolliModelBindingSource, property, true));
            this.Controls.Add(label);
            this.Controls.Add(box);
            y += 26;
        }

        /// <summary>
        /// The package the dialog edits.
        /// </summary>
        public KolliModel Kolli
        {
            get { return kolli; }
            set
            {
                kolli = value;
                kolliModelBindingSource.DataSource = kolli;
            }
        }

        /// <summary>
        /// Lists the server's package codes and puts the focus on the quantity.
        /// </summary>
        public void ResetFocus()
        {
            packageTypeCB.Items.Clear();
            // The codes are rebuilt on every call; because the box is a DropDown, a code that is
            // not listed can still be typed.
            if (Logistik2ClientI.setting.PackageCodes != null)
            {
                foreach (TPackageType p in Logistik2ClientI.setting.PackageCodes)
                    packageTypeCB.Items.Add(p.code);
            }
            quantityTB.Focus();
            quantityTB.SelectAll();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Only controls added directly to the form are walked, which covers every bound box
            // because AddField adds them there.
            foreach (Control c in Controls)
                foreach (Binding b in c.DataBindings)
                    b.WriteValue();
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
