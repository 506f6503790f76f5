/*
 * Lists the packages of one order in a grid bound directly to
 * KolliListController.Instance.Model.Items, so every add, change or removal here goes through the
 * controller's static methods and shows in that shared list at once. New packages come from
 * Logistik2ClientI.GetKolliFromDialog, and edits go through the shared Logistik2ClientI.FormKolli
 * dialog. The OK and Cancel menu items only set DialogResult and undo nothing already done to the
 * list.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Controllers;
using Logistik2Client.Models;

namespace Logistik2Client
{
    /// <summary>
    /// The packages (kolli) of an order, several of them: added, changed and removed through
    /// the package dialog, kept in KolliListController's shared list.
    /// </summary>
    public class DialogKollisForm : Form
    {
        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem okMenuItem;
        private Label ordernrLabel;
        private DataGrid kolliGrid;
        private Button addButton;
        private Button editButton;
        private Button removeButton;
        private string ordernr = string.Empty;

        public DialogKollisForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.cancelMenuItem = new MenuItem();
            this.okMenuItem = new MenuItem();
            this.ordernrLabel = new Label();
            this.kolliGrid = new DataGrid();
            this.addButton = new Button();
            this.editButton = new Button();
            this.removeButton = new Button();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okMenuItem);
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new EventHandler(this.Cancel_Click);
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new EventHandler(this.OK_Click);
            this.ordernrLabel.Location = new System.Drawing.Point(4, 4);
            this.ordernrLabel.Size = new System.Drawing.Size(232, 20);
            this.kolliGrid.Location = new System.Drawing.Point(4, 26);
            this.kolliGrid.Size = new System.Drawing.Size(232, 200);
            this.kolliGrid.TabIndex = 0;
            this.addButton.Location = new System.Drawing.Point(4, 232);
            this.addButton.Size = new System.Drawing.Size(72, 24);
            this.addButton.Text = "Nytt";
            this.addButton.Click += new EventHandler(this.Add_Click);
            this.editButton.Location = new System.Drawing.Point(84, 232);
            this.editButton.Size = new System.Drawing.Size(72, 24);
            this.editButton.Text = "Ändra";
            this.editButton.Click += new EventHandler(this.Edit_Click);
            this.removeButton.Location = new System.Drawing.Point(164, 232);
            this.removeButton.Size = new System.Drawing.Size(72, 24);
            this.removeButton.Text = "Ta bort";
            this.removeButton.Click += new EventHandler(this.Remove_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.kolliGrid);
            this.Controls.Add(this.ordernrLabel);
            this.Menu = this.mainMenu1;
            this.Name = "DialogKollisForm";
            this.Text = "Kollin";
            this.Load += new EventHandler(this.DialogKollisForm_Load);
            this.ResumeLayout(false);
        }

        public string Ordernr
        {
            get { return ordernr; }
            set
            {
                ordernr = value;
                // The label follows each set; for example, Ordernr = "123" shows "Order 123".
                ordernrLabel.Text = "Order " + value;
            }
        }

        private void DialogKollisForm_Load(object sender, EventArgs e)
        {
            kolliGrid.DataSource = KolliListController.Instance.Model.Items;
        }

        private KolliModel GetSelected()
        {
            // CurrentRowIndex is -1 when the grid has no current row, and the count check covers
            // an index past the end of the list; both give null, which the edit and remove
            // handlers treat as nothing selected.
            int row = kolliGrid.CurrentRowIndex;
            if (row < 0 || row >= KolliListController.Instance.Model.Items.Count)
                return null;
            return KolliListController.Instance.Model.Items[row];
        }

        private void Add_Click(object sender, EventArgs e)
        {
            KolliModel kolli = Logistik2ClientI.GetKolliFromDialog();
            if (kolli != null)
                KolliListController.Add(KolliListController.Instance.Model, kolli);
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            KolliModel selected = GetSelected();
            if (selected == null)
                return;
            // The dialog receives a clone rather than the listed item, and Replace puts the edited
            // clone in place of the selected item only when the dialog returns OK.
            Logistik2ClientI.FormKolli.Kolli = (KolliModel)selected.Clone();
            Logistik2ClientI.FormKolli.ResetFocus();
            if (DialogResult.OK == Logistik2ClientI.FormKolli.ShowDialog())
                KolliListController.Replace(KolliListController.Instance.Model, Logistik2ClientI.FormKolli.Kolli, selected);
        }

        private void Remove_Click(object sender, EventArgs e)
        {
            KolliModel selected = GetSelected();
            if (selected != null)
                KolliListController.Remove(KolliListController.Instance.Model, selected);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
