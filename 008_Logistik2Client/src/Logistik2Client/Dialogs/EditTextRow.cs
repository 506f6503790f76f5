/*
 * Lets the user change the Text of one BestRowModel: the box is bound to a BindingSource typed as
 * BestRowModel, and SetModel points that source at the row to edit.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Models;

namespace Logistik2Client.Dialogs
{
    /// <summary>
    /// Edits the text of a text row of a purchase order. The box is bound to the row's model.
    /// </summary>
    public class EditTextRow : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem okMenuItem;
        private Label textLabel;
        private TextBox textrowTextbox;
        private BindingSource bestRowModelBindingSource;

        public EditTextRow()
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
            this.textLabel = new Label();
            this.textrowTextbox = new TextBox();
            this.bestRowModelBindingSource = new BindingSource(this.components);
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okMenuItem);
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new EventHandler(this.Cancel_Click);
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new EventHandler(this.OK_Click);
            this.bestRowModelBindingSource.DataSource = typeof(BestRowModel);
            this.textLabel.Location = new System.Drawing.Point(8, 12);
            this.textLabel.Size = new System.Drawing.Size(100, 20);
            this.textLabel.Text = "Text på raden";
            this.textrowTextbox.DataBindings.Add(new Binding("Text", this.bestRowModelBindingSource, "Text", true));
            this.textrowTextbox.Location = new System.Drawing.Point(8, 35);
            this.textrowTextbox.Size = new System.Drawing.Size(225, 21);
            this.textrowTextbox.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.textrowTextbox);
            this.Controls.Add(this.textLabel);
            this.Menu = this.mainMenu1;
            this.Name = "EditTextRow";
            this.Text = "Ange textrad";
            this.ResumeLayout(false);
        }

        public void SetModel(BestRowModel model)
        {
            // Call before ShowDialog; until then the box is bound to the type only and has no row
            // to edit.
            bestRowModelBindingSource.DataSource = model;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Ends the edit so the typed text reaches the model before the dialog closes.
            bestRowModelBindingSource.EndEdit();
            textrowTextbox.DataBindings[0].WriteValue();
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Unlike OK, this neither ends the edit nor writes the binding.
            DialogResult = DialogResult.Cancel;
        }
    }
}
