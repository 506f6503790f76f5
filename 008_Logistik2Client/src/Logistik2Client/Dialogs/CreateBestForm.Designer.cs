namespace Logistik2Client.Dialogs
{
    partial class CreateBestForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cancelBestMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.saveToVismaMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.changeBestModeToSupplier = new System.Windows.Forms.MenuItem();
            this.changeBestModeToArticleSupplier = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.scannerTimer = new System.Windows.Forms.Timer(this.components);
            this.enableScannerTimer = new System.Windows.Forms.Timer(this.components);
            this.bestModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.supplierReferencesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mailCountryCodesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.deliveryCountryCodesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabHuvud = new System.Windows.Forms.TabPage();
            this.supplierDataPanel = new System.Windows.Forms.Panel();
            this.supplierLabel = new System.Windows.Forms.Label();
            this.levnrTB = new System.Windows.Forms.TextBox();
            this.levnamnTB = new System.Windows.Forms.TextBox();
            this.btnChangeSupplier = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.supplierOrderNumberTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bestDate = new System.Windows.Forms.DateTimePicker();
            this.tabRader = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.nyArtradButton = new System.Windows.Forms.Button();
            this.nyTextradButton = new System.Windows.Forms.Button();
            this.totalLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.tabAdresser = new System.Windows.Forms.TabPage();
            this.orderRecipientAddressPanel = new System.Windows.Forms.Panel();
            this.mailingAddressNameLabel = new System.Windows.Forms.Label();
            this.mailingNameTB = new System.Windows.Forms.TextBox();
            this.mailingAddressTB = new System.Windows.Forms.TextBox();
            this.mailingAddress2TB = new System.Windows.Forms.TextBox();
            this.mailingZIPTB = new System.Windows.Forms.TextBox();
            this.mailingCityTB = new System.Windows.Forms.TextBox();
            this.mailCountryCodeCB = new System.Windows.Forms.ComboBox();
            this.mailingCountryTB = new System.Windows.Forms.TextBox();
            this.checkboxPanel = new System.Windows.Forms.Panel();
            this.modifyDeliveryAddress = new System.Windows.Forms.CheckBox();
            this.deliveryAddressPanel = new System.Windows.Forms.Panel();
            this.deliveryAddressLabel = new System.Windows.Forms.Label();
            this.deliveryNameTB = new System.Windows.Forms.TextBox();
            this.deliveryAddressTB = new System.Windows.Forms.TextBox();
            this.deliveryAddress2TB = new System.Windows.Forms.TextBox();
            this.deliveryZIPTB = new System.Windows.Forms.TextBox();
            this.deliveryCityTB = new System.Windows.Forms.TextBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.deliveryCountryPlainTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabHuvud.SuspendLayout();
            this.tabRader.SuspendLayout();
            this.tabAdresser.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.cancelBestMenuItem);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.cancelBestMenuItem.Text = "Avbryt";
            this.cancelBestMenuItem.Click += new System.EventHandler(this.CancelBestMenuItem_Click);
            this.menuItem2.Text = "Meny";
            this.menuItem2.MenuItems.Add(this.saveToVismaMenuItem);
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.MenuItems.Add(this.menuItem7);
            this.saveToVismaMenuItem.Text = "Spara i Visma";
            this.saveToVismaMenuItem.Click += new System.EventHandler(this.SaveToVismaMenuItem_Click);
            this.menuItem4.Text = "-";
            this.menuItem7.Text = "Beställ från";
            this.menuItem7.MenuItems.Add(this.changeBestModeToSupplier);
            this.menuItem7.MenuItems.Add(this.changeBestModeToArticleSupplier);
            this.changeBestModeToSupplier.Text = "Vald leverantör";
            this.changeBestModeToSupplier.Click += new System.EventHandler(this.ChangeBestModeToSupplier_Click);
            this.changeBestModeToArticleSupplier.Text = "Artiklarnas huvudleverantör";
            this.changeBestModeToArticleSupplier.Click += new System.EventHandler(this.ChangeBestModeToArticleSupplier_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuItem6);
            this.contextMenu1.MenuItems.Add(this.menuItem3);
            this.contextMenu1.MenuItems.Add(this.menuItem5);
            this.menuItem1.Text = "Ändra rad";
            this.menuItem1.Click += new System.EventHandler(this.ModifyRow_Click);
            this.menuItem6.Text = "Ta bort rad";
            this.menuItem6.Click += new System.EventHandler(this.RemoveItem_Click);
            this.menuItem3.Text = "Ny artikelrad";
            this.menuItem3.Click += new System.EventHandler(this.NyArtradButton_Click);
            this.menuItem5.Text = "Ny textrad";
            this.menuItem5.Click += new System.EventHandler(this.AddTextRow_Click);
            this.scannerTimer.Tick += new System.EventHandler(this.ScannerTimer_Tick);
            this.enableScannerTimer.Interval = 500;
            this.enableScannerTimer.Tick += new System.EventHandler(this.EnableScanner_Tick);
            this.bestModelBindingSource.DataSource = typeof(Logistik2Client.Models.BestModel);
            this.supplierReferencesBindingSource.DataSource = typeof(TReferens);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabHuvud);
            this.tabControl1.Controls.Add(this.tabRader);
            this.tabControl1.Controls.Add(this.tabAdresser);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabHuvud
            // 
            this.tabHuvud.Controls.Add(this.panel1);
            this.tabHuvud.Controls.Add(this.supplierDataPanel);
            this.tabHuvud.Text = "Huvud";
            this.supplierDataPanel.Controls.Add(this.supplierLabel);
            this.supplierDataPanel.Controls.Add(this.levnrTB);
            this.supplierDataPanel.Controls.Add(this.levnamnTB);
            this.supplierDataPanel.Controls.Add(this.btnChangeSupplier);
            this.supplierDataPanel.Location = new System.Drawing.Point(0, 0);
            this.supplierDataPanel.Size = new System.Drawing.Size(232, 74);
            this.supplierLabel.Location = new System.Drawing.Point(3, 3);
            this.supplierLabel.Size = new System.Drawing.Size(80, 18);
            this.supplierLabel.Text = "Leverantör";
            this.levnrTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "SupplierNumber", true));
            this.levnrTB.Location = new System.Drawing.Point(86, 1);
            this.levnrTB.ReadOnly = true;
            this.levnrTB.Size = new System.Drawing.Size(143, 21);
            this.levnamnTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "SupplierName", true));
            this.levnamnTB.Location = new System.Drawing.Point(3, 25);
            this.levnamnTB.ReadOnly = true;
            this.levnamnTB.Size = new System.Drawing.Size(226, 21);
            this.btnChangeSupplier.Location = new System.Drawing.Point(129, 49);
            this.btnChangeSupplier.Size = new System.Drawing.Size(100, 21);
            this.btnChangeSupplier.Text = "Byt leverantör";
            this.btnChangeSupplier.Click += new System.EventHandler(this.ChangeSupplierButton_Click);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.supplierOrderNumberTB);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.bestDate);
            this.panel1.Location = new System.Drawing.Point(0, 76);
            this.panel1.Size = new System.Drawing.Size(232, 104);
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.Text = "Vår ref";
            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "OurReference", true));
            this.comboBox1.Location = new System.Drawing.Point(86, 1);
            this.comboBox1.Size = new System.Drawing.Size(143, 22);
            this.label2.Location = new System.Drawing.Point(3, 28);
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.Text = "Er ref";
            this.comboBox2.DataSource = this.supplierReferencesBindingSource;
            this.comboBox2.DisplayMember = "Namn";
            this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "YourReference", true));
            this.comboBox2.Location = new System.Drawing.Point(86, 26);
            this.comboBox2.Size = new System.Drawing.Size(143, 22);
            this.label3.Location = new System.Drawing.Point(3, 53);
            this.label3.Size = new System.Drawing.Size(80, 18);
            this.label3.Text = "Lev. ordernr";
            this.supplierOrderNumberTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "SupplierOrderNumber", true));
            this.supplierOrderNumberTB.Location = new System.Drawing.Point(86, 51);
            this.supplierOrderNumberTB.Size = new System.Drawing.Size(143, 21);
            this.label4.Location = new System.Drawing.Point(3, 78);
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.Text = "Datum";
            this.bestDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bestModelBindingSource, "BestDate", true));
            this.bestDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.bestDate.Location = new System.Drawing.Point(86, 76);
            this.bestDate.Size = new System.Drawing.Size(143, 22);
            // 
            // tabRader
            // 
            this.tabRader.Controls.Add(this.dataGrid1);
            this.tabRader.Controls.Add(this.panel5);
            this.tabRader.Controls.Add(this.panel4);
            this.tabRader.Text = "Rader";
            this.panel4.Controls.Add(this.nyArtradButton);
            this.panel4.Controls.Add(this.nyTextradButton);
            this.panel4.Controls.Add(this.totalLabel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Size = new System.Drawing.Size(232, 26);
            this.nyArtradButton.Location = new System.Drawing.Point(3, 3);
            this.nyArtradButton.Size = new System.Drawing.Size(80, 21);
            this.nyArtradButton.Text = "Ny artikel";
            this.nyArtradButton.Click += new System.EventHandler(this.NyArtradButton_Click);
            this.nyTextradButton.Location = new System.Drawing.Point(86, 3);
            this.nyTextradButton.Size = new System.Drawing.Size(80, 21);
            this.nyTextradButton.Text = "Ny text";
            this.nyTextradButton.Click += new System.EventHandler(this.AddTextRow_Click);
            this.totalLabel.Location = new System.Drawing.Point(170, 5);
            this.totalLabel.Size = new System.Drawing.Size(60, 18);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.resetButton);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Size = new System.Drawing.Size(232, 26);
            this.panel5.Visible = false;
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Size = new System.Drawing.Size(140, 18);
            this.label5.Text = "Filtrerat på streckkod";
            this.resetButton.Location = new System.Drawing.Point(149, 3);
            this.resetButton.Size = new System.Drawing.Size(80, 21);
            this.resetButton.Text = "Visa alla";
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            this.dataGrid1.ContextMenu = this.contextMenu1;
            this.dataGrid1.DataSource = this.itemsBindingSource;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabAdresser
            // 
            this.tabAdresser.AutoScroll = true;
            this.tabAdresser.Controls.Add(this.deliveryAddressPanel);
            this.tabAdresser.Controls.Add(this.checkboxPanel);
            this.tabAdresser.Controls.Add(this.orderRecipientAddressPanel);
            this.tabAdresser.Text = "Adresser";
            this.orderRecipientAddressPanel.Controls.Add(this.mailingAddressNameLabel);
            this.orderRecipientAddressPanel.Controls.Add(this.mailingNameTB);
            this.orderRecipientAddressPanel.Controls.Add(this.mailingAddressTB);
            this.orderRecipientAddressPanel.Controls.Add(this.mailingAddress2TB);
            this.orderRecipientAddressPanel.Controls.Add(this.mailingZIPTB);
            this.orderRecipientAddressPanel.Controls.Add(this.mailingCityTB);
            this.orderRecipientAddressPanel.Controls.Add(this.mailCountryCodeCB);
            this.orderRecipientAddressPanel.Controls.Add(this.mailingCountryTB);
            this.orderRecipientAddressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.orderRecipientAddressPanel.Size = new System.Drawing.Size(216, 168);
            this.mailingAddressNameLabel.Location = new System.Drawing.Point(3, 3);
            this.mailingAddressNameLabel.Size = new System.Drawing.Size(210, 18);
            this.mailingAddressNameLabel.Text = "Ordermottagare";
            this.mailingNameTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "MailingName", true));
            this.mailingNameTB.Location = new System.Drawing.Point(3, 22);
            this.mailingNameTB.Size = new System.Drawing.Size(210, 21);
            this.mailingAddressTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "MailingAddress1", true));
            this.mailingAddressTB.Location = new System.Drawing.Point(3, 46);
            this.mailingAddressTB.Size = new System.Drawing.Size(210, 21);
            this.mailingAddress2TB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "MailingAddress2", true));
            this.mailingAddress2TB.Location = new System.Drawing.Point(3, 70);
            this.mailingAddress2TB.Size = new System.Drawing.Size(210, 21);
            this.mailingZIPTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "MailingZip", true));
            this.mailingZIPTB.Location = new System.Drawing.Point(3, 94);
            this.mailingZIPTB.Size = new System.Drawing.Size(60, 21);
            this.mailingCityTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "MailingCity", true));
            this.mailingCityTB.Location = new System.Drawing.Point(66, 94);
            this.mailingCityTB.Size = new System.Drawing.Size(147, 21);
            this.mailCountryCodeCB.DataSource = this.mailCountryCodesBindingSource;
            this.mailCountryCodeCB.DisplayMember = "code";
            this.mailCountryCodeCB.ValueMember = "code";
            this.mailCountryCodeCB.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bestModelBindingSource, "MailingCountryCode", true));
            this.mailCountryCodeCB.Location = new System.Drawing.Point(3, 118);
            this.mailCountryCodeCB.Size = new System.Drawing.Size(60, 22);
            this.mailingCountryTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "MailingCountryPlainText", true));
            this.mailingCountryTB.Location = new System.Drawing.Point(66, 118);
            this.mailingCountryTB.Size = new System.Drawing.Size(147, 21);
            this.checkboxPanel.Controls.Add(this.modifyDeliveryAddress);
            this.checkboxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkboxPanel.Size = new System.Drawing.Size(216, 24);
            this.modifyDeliveryAddress.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bestModelBindingSource, "DeliveryAddressChanged", true));
            this.modifyDeliveryAddress.Location = new System.Drawing.Point(3, 2);
            this.modifyDeliveryAddress.Size = new System.Drawing.Size(210, 20);
            this.modifyDeliveryAddress.Text = "Ändra leveransadress";
            this.modifyDeliveryAddress.CheckStateChanged += new System.EventHandler(this.CheckBox1_CheckStateChanged);
            this.deliveryAddressPanel.Controls.Add(this.deliveryAddressLabel);
            this.deliveryAddressPanel.Controls.Add(this.deliveryNameTB);
            this.deliveryAddressPanel.Controls.Add(this.deliveryAddressTB);
            this.deliveryAddressPanel.Controls.Add(this.deliveryAddress2TB);
            this.deliveryAddressPanel.Controls.Add(this.deliveryZIPTB);
            this.deliveryAddressPanel.Controls.Add(this.deliveryCityTB);
            this.deliveryAddressPanel.Controls.Add(this.comboBox3);
            this.deliveryAddressPanel.Controls.Add(this.deliveryCountryPlainTB);
            this.deliveryAddressPanel.Controls.Add(this.label6);
            this.deliveryAddressPanel.Controls.Add(this.label7);
            this.deliveryAddressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.deliveryAddressPanel.Enabled = false;
            this.deliveryAddressPanel.Size = new System.Drawing.Size(216, 186);
            this.deliveryAddressLabel.Location = new System.Drawing.Point(3, 3);
            this.deliveryAddressLabel.Size = new System.Drawing.Size(210, 18);
            this.deliveryAddressLabel.Text = "Leveransadress";
            this.deliveryNameTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "DeliveryName", true));
            this.deliveryNameTB.Location = new System.Drawing.Point(3, 22);
            this.deliveryNameTB.Size = new System.Drawing.Size(210, 21);
            this.deliveryAddressTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "DeliveryAddress1", true));
            this.deliveryAddressTB.Location = new System.Drawing.Point(3, 46);
            this.deliveryAddressTB.Size = new System.Drawing.Size(210, 21);
            this.deliveryAddress2TB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "DeliveryAddress2", true));
            this.deliveryAddress2TB.Location = new System.Drawing.Point(3, 70);
            this.deliveryAddress2TB.Size = new System.Drawing.Size(210, 21);
            this.deliveryZIPTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "DeliveryZip", true));
            this.deliveryZIPTB.Location = new System.Drawing.Point(3, 94);
            this.deliveryZIPTB.Size = new System.Drawing.Size(60, 21);
            this.deliveryCityTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "DeliveryCity", true));
            this.deliveryCityTB.Location = new System.Drawing.Point(66, 94);
            this.deliveryCityTB.Size = new System.Drawing.Size(147, 21);
            this.comboBox3.DataSource = this.deliveryCountryCodesBindingSource;
            this.comboBox3.DisplayMember = "code";
            this.comboBox3.ValueMember = "code";
            this.comboBox3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bestModelBindingSource, "DeliveryCountryCode", true));
            this.comboBox3.Location = new System.Drawing.Point(3, 118);
            this.comboBox3.Size = new System.Drawing.Size(60, 22);
            this.deliveryCountryPlainTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestModelBindingSource, "DeliveryCountryPlainText", true));
            this.deliveryCountryPlainTB.Location = new System.Drawing.Point(66, 118);
            this.deliveryCountryPlainTB.Size = new System.Drawing.Size(147, 21);
            this.label6.Location = new System.Drawing.Point(3, 143);
            this.label6.Size = new System.Drawing.Size(60, 18);
            this.label6.Text = "Landskod";
            this.label7.Location = new System.Drawing.Point(66, 143);
            this.label7.Size = new System.Drawing.Size(147, 18);
            this.label7.Text = "Land";
            // 
            // CreateBestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "CreateBestForm";
            this.Text = "Skapa beställning";
            this.Load += new System.EventHandler(this.CreateBestForm_Load);
            this.Closed += new System.EventHandler(this.CreateBestForm_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateBestForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CreateBestForm_KeyUp);
            this.tabControl1.ResumeLayout(false);
            this.tabHuvud.ResumeLayout(false);
            this.tabRader.ResumeLayout(false);
            this.tabAdresser.ResumeLayout(false);
            this.ResumeLayout(false);
            // Mono's DataGrid takes a current row only once it has a window; rows can be added
            // while the rows tab is not shown, so its window is made here.
            System.IntPtr rowsGridHandle = this.dataGrid1.Handle;
        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabHuvud;
        private System.Windows.Forms.Label supplierLabel;
        private System.Windows.Forms.TabPage tabRader;
        private System.Windows.Forms.TextBox levnrTB;
        private System.Windows.Forms.TextBox levnamnTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bestModelBindingSource;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabAdresser;
        private System.Windows.Forms.TextBox mailingAddress2TB;
        private System.Windows.Forms.TextBox mailingAddressTB;
        private System.Windows.Forms.DateTimePicker bestDate;
        private System.Windows.Forms.TextBox deliveryCountryPlainTB;
        private System.Windows.Forms.TextBox deliveryCityTB;
        private System.Windows.Forms.TextBox deliveryZIPTB;
        private System.Windows.Forms.TextBox deliveryAddress2TB;
        private System.Windows.Forms.TextBox deliveryAddressTB;
        private System.Windows.Forms.ComboBox mailCountryCodeCB;
        private System.Windows.Forms.TextBox mailingCountryTB;
        private System.Windows.Forms.TextBox mailingCityTB;
        private System.Windows.Forms.TextBox mailingZIPTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox supplierOrderNumberTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer scannerTimer;
        private System.Windows.Forms.Timer enableScannerTimer;
        private System.Windows.Forms.Button btnChangeSupplier;
        private System.Windows.Forms.BindingSource supplierReferencesBindingSource;
        private System.Windows.Forms.BindingSource mailCountryCodesBindingSource;
        private System.Windows.Forms.BindingSource deliveryCountryCodesBindingSource;
        private System.Windows.Forms.MenuItem saveToVismaMenuItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem cancelBestMenuItem;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.Button nyArtradButton;
        private System.Windows.Forms.Button nyTextradButton;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.TextBox mailingNameTB;
        private System.Windows.Forms.Panel deliveryAddressPanel;
        private System.Windows.Forms.Panel orderRecipientAddressPanel;
        private System.Windows.Forms.Label mailingAddressNameLabel;
        private System.Windows.Forms.TextBox deliveryNameTB;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Panel supplierDataPanel;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem changeBestModeToSupplier;
        private System.Windows.Forms.MenuItem changeBestModeToArticleSupplier;
        private System.Windows.Forms.Panel checkboxPanel;
        private System.Windows.Forms.CheckBox modifyDeliveryAddress;
        private System.Windows.Forms.Label deliveryAddressLabel;
    }
}
