/*
 * A settings dialog for a Windows CE device, shown as tabs for connection, interface, barcode
 * reader, maintenance, receipt printer, other and paper printer. On Load, Populate copies values
 * from the shared Logistik2ClientI.setting object into the controls, partly by hand and partly
 * through data binding. OK writes every edited value to a registry key under HKEY_LOCAL_MACHINE,
 * then reloads the setting object from the registry so the rest of the program sees the new
 * values. A close that is neither OK nor Avbryt also saves. The other buttons open modal helper
 * dialogs or call printer, dispatcher and shortcut helpers, and show any error in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;
using System.Collections.Generic;
using Logistik2Client.Controllers;
using Se.BELNOLIO.Utils;

namespace Logistik2Client
{
    public class SettingsFrm : System.Windows.Forms.Form
    {
        private MainMenu mainMenu1;
        private InputPanel inputPanel1;
        private MenuItem cancelMenuItem;
        private MenuItem okayMenuItem;
        private TabControl tabControl1;
        private TabPage tabConnections;
        private TabPage tabUserInterface;
        private TabPage tabOther;
        private TabPage tabBarcodeDevice;
        private Button editServersButton;
        private ComboBox serverListCombo;
        private Label serverLbl;
        private TextBox storeIDTB;
        private Label labelStoreID;
        private TextBox usernameTb;
        private Label labelUsername;
        private Label labelAccessKey;
        private TextBox accessnyckelTB;
        private Panel panelDistributedSettings;
        private Label labelDistributedSettings;
        private System.Windows.Forms.PictureBox picDistributedSettings;
        private Label labelTestBarcodes;
        private Button testBarcodes;
        private TabPage tabMaintenance;
        private Button btnCreateShortcut;
        private TabPage tabRecieptPrinters;
        private Label printerCopiesLabel;
        private TextBox printerCopiesTextbox;
        private CheckBox printerActivatedButton;
        private Label configButtonLabel;
        private Button configPrinterButton;
        private Label createShortcutLabel;
        /// <summary>
        /// Binds Username, OrderDefaultSearchValue and BestCreateMode to text properties and
        /// OrderLevDefaultDispatcher to the dispatcher combo's SelectedValue; it points at the
        /// Settings type until Populate gives it the live setting instance.
        /// </summary>
        private BindingSource settingsBindingSource;
        private System.ComponentModel.IContainer components;
        private Label createBestModeLabel;
        private Label label4;
        private Panel panelDispatchers;
        private Button fetchDispatchers;
        /// <summary>
        /// Supplies the dispatcher combo's item list, showing and storing each item's "code";
        /// Populate and FetchDispatchers_Click replace its source with the setting object's
        /// Dispatchers list.
        /// </summary>
        private BindingSource dispatchersBindingSource;
        private ComboBox defaultLeveransDispatcher;
        private Button button1;
        private Panel panel1;
        private TextBox defaultOrderSearchValueTB;
        private Label label1;
        private TabPage tabPaperPrinter;
        private ComboBox printerlistcombo;
        private Button button2;
        private Label label2;

        /// <summary>
        /// Working server list behind serverListCombo: null until server names are parsed or the
        /// edit dialog returns a list, and joined back into one ';'-separated string on OK.
        /// </summary>
        List<Logistik2Client.Gui.ServerItem> servers;
        public SettingsFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: Avbryt and OK menu items, Load to Populate, and
        /// Closing to SettingsFrm_Closing. The second "Konfigurera skrivare" button is hidden, and
        /// the copies box and printer checkbox are disabled.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsFrm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.okayMenuItem = new System.Windows.Forms.MenuItem();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabConnections = new System.Windows.Forms.TabPage();
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.usernameTb = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelAccessKey = new System.Windows.Forms.Label();
            this.accessnyckelTB = new System.Windows.Forms.TextBox();
            this.serverListCombo = new System.Windows.Forms.ComboBox();
            this.serverLbl = new System.Windows.Forms.Label();
            this.editServersButton = new System.Windows.Forms.Button();
            this.tabUserInterface = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.defaultOrderSearchValueTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelDispatchers = new System.Windows.Forms.Panel();
            this.fetchDispatchers = new System.Windows.Forms.Button();
            this.dispatchersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.defaultLeveransDispatcher = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.storeIDTB = new System.Windows.Forms.TextBox();
            this.labelStoreID = new System.Windows.Forms.Label();
            this.tabBarcodeDevice = new System.Windows.Forms.TabPage();
            this.labelTestBarcodes = new System.Windows.Forms.Label();
            this.testBarcodes = new System.Windows.Forms.Button();
            this.tabMaintenance = new System.Windows.Forms.TabPage();
            this.createShortcutLabel = new System.Windows.Forms.Label();
            this.btnCreateShortcut = new System.Windows.Forms.Button();
            this.tabRecieptPrinters = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.printerCopiesLabel = new System.Windows.Forms.Label();
            this.printerCopiesTextbox = new System.Windows.Forms.TextBox();
            this.printerActivatedButton = new System.Windows.Forms.CheckBox();
            this.configButtonLabel = new System.Windows.Forms.Label();
            this.configPrinterButton = new System.Windows.Forms.Button();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.createBestModeLabel = new System.Windows.Forms.Label();
            this.panelDistributedSettings = new System.Windows.Forms.Panel();
            this.labelDistributedSettings = new System.Windows.Forms.Label();
            this.picDistributedSettings = new System.Windows.Forms.PictureBox();
            this.tabPaperPrinter = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.printerlistcombo = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabConnections.SuspendLayout();
            this.tabUserInterface.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelDispatchers.SuspendLayout();
            this.tabBarcodeDevice.SuspendLayout();
            this.tabMaintenance.SuspendLayout();
            this.tabRecieptPrinters.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.panelDistributedSettings.SuspendLayout();
            this.tabPaperPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okayMenuItem);
            // 
            // cancelMenuItem
            // 
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okayMenuItem
            // 
            this.okayMenuItem.Text = "OK";
            this.okayMenuItem.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabConnections);
            this.tabControl1.Controls.Add(this.tabUserInterface);
            this.tabControl1.Controls.Add(this.tabBarcodeDevice);
            this.tabControl1.Controls.Add(this.tabMaintenance);
            this.tabControl1.Controls.Add(this.tabRecieptPrinters);
            this.tabControl1.Controls.Add(this.tabOther);
            this.tabControl1.Controls.Add(this.tabPaperPrinter);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 268);
            this.tabControl1.TabIndex = 16;
            // 
            // tabConnections
            // 
            this.tabConnections.Controls.Add(this.usernameTb);
            this.tabConnections.Controls.Add(this.labelUsername);
            this.tabConnections.Controls.Add(this.labelAccessKey);
            this.tabConnections.Controls.Add(this.accessnyckelTB);
            this.tabConnections.Controls.Add(this.serverListCombo);
            this.tabConnections.Controls.Add(this.serverLbl);
            this.tabConnections.Controls.Add(this.editServersButton);
            this.tabConnections.Location = new System.Drawing.Point(0, 0);
            this.tabConnections.Name = "tabConnections";
            this.tabConnections.Size = new System.Drawing.Size(240, 245);
            this.tabConnections.Text = "Anslutning";
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataSource = typeof(Logistik2Client.Settings);
            // 
            // usernameTb
            // 
            this.usernameTb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingsBindingSource, "Username", true));
            this.usernameTb.Location = new System.Drawing.Point(7, 169);
            this.usernameTb.Name = "usernameTb";
            this.usernameTb.Size = new System.Drawing.Size(216, 21);
            this.usernameTb.TabIndex = 10;
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(7, 146);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(100, 20);
            this.labelUsername.Text = "Användarnamn:";
            // 
            // labelAccessKey
            // 
            this.labelAccessKey.Location = new System.Drawing.Point(7, 91);
            this.labelAccessKey.Name = "labelAccessKey";
            this.labelAccessKey.Size = new System.Drawing.Size(87, 18);
            this.labelAccessKey.Text = "Accessnyckel";
            // 
            // accessnyckelTB
            // 
            this.accessnyckelTB.Location = new System.Drawing.Point(7, 112);
            this.accessnyckelTB.Name = "accessnyckelTB";
            this.accessnyckelTB.Size = new System.Drawing.Size(202, 21);
            this.accessnyckelTB.TabIndex = 7;
            // 
            // serverListCombo
            // 
            this.serverListCombo.Location = new System.Drawing.Point(7, 23);
            this.serverListCombo.Name = "serverListCombo";
            this.serverListCombo.Size = new System.Drawing.Size(220, 22);
            this.serverListCombo.TabIndex = 4;
            // 
            // serverLbl
            // 
            this.serverLbl.Location = new System.Drawing.Point(7, 4);
            this.serverLbl.Name = "serverLbl";
            this.serverLbl.Size = new System.Drawing.Size(55, 16);
            this.serverLbl.Text = "Server:";
            // 
            // editServersButton
            // 
            this.editServersButton.Location = new System.Drawing.Point(114, 51);
            this.editServersButton.Name = "editServersButton";
            this.editServersButton.Size = new System.Drawing.Size(113, 20);
            this.editServersButton.TabIndex = 2;
            this.editServersButton.Text = "Ändra lägg till";
            this.editServersButton.Click += new System.EventHandler(this.EditServerButton_Click);
            // 
            // tabUserInterface
            // 
            this.tabUserInterface.Controls.Add(this.panel1);
            this.tabUserInterface.Controls.Add(this.panelDispatchers);
            this.tabUserInterface.Controls.Add(this.storeIDTB);
            this.tabUserInterface.Controls.Add(this.labelStoreID);
            this.tabUserInterface.Location = new System.Drawing.Point(0, 0);
            this.tabUserInterface.Name = "tabUserInterface";
            this.tabUserInterface.Size = new System.Drawing.Size(232, 242);
            this.tabUserInterface.Text = "Gränssnitt";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.defaultOrderSearchValueTB);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 59);
            // 
            // defaultOrderSearchValueTB
            // 
            this.defaultOrderSearchValueTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingsBindingSource, "OrderDefaultSearchValue", true));
            this.defaultOrderSearchValueTB.Location = new System.Drawing.Point(14, 32);
            this.defaultOrderSearchValueTB.Name = "defaultOrderSearchValueTB";
            this.defaultOrderSearchValueTB.Size = new System.Drawing.Size(144, 21);
            this.defaultOrderSearchValueTB.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 20);
            this.label1.Text = "Standardsökvärde order";
            // 
            // panelDispatchers
            // 
            this.panelDispatchers.Controls.Add(this.fetchDispatchers);
            this.panelDispatchers.Controls.Add(this.defaultLeveransDispatcher);
            this.panelDispatchers.Controls.Add(this.label4);
            this.panelDispatchers.Location = new System.Drawing.Point(4, 52);
            this.panelDispatchers.Name = "panelDispatchers";
            this.panelDispatchers.Size = new System.Drawing.Size(233, 85);
            // 
            // fetchDispatchers
            // 
            this.fetchDispatchers.Location = new System.Drawing.Point(13, 62);
            this.fetchDispatchers.Name = "fetchDispatchers";
            this.fetchDispatchers.Size = new System.Drawing.Size(144, 20);
            this.fetchDispatchers.TabIndex = 10;
            this.fetchDispatchers.Text = "Hämta speditörer";
            this.fetchDispatchers.Click += new System.EventHandler(this.FetchDispatchers_Click);
            // 
            // dispatchersBindingSource
            // 
            this.dispatchersBindingSource.DataMember = "Dispatchers";
            this.dispatchersBindingSource.DataSource = this.settingsBindingSource;
            // 
            // defaultLeveransDispatcher
            // 
            this.defaultLeveransDispatcher.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.settingsBindingSource, "OrderLevDefaultDispatcher", true));
            this.defaultLeveransDispatcher.DataSource = this.dispatchersBindingSource;
            this.defaultLeveransDispatcher.DisplayMember = "code";
            this.defaultLeveransDispatcher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultLeveransDispatcher.Location = new System.Drawing.Point(13, 34);
            this.defaultLeveransDispatcher.Name = "defaultLeveransDispatcher";
            this.defaultLeveransDispatcher.Size = new System.Drawing.Size(144, 22);
            this.defaultLeveransDispatcher.TabIndex = 9;
            this.defaultLeveransDispatcher.ValueMember = "code";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 20);
            this.label4.Text = "Standardspeditör vid leverans av order";
            // 
            // storeIDTB
            // 
            this.storeIDTB.Location = new System.Drawing.Point(17, 25);
            this.storeIDTB.Name = "storeIDTB";
            this.storeIDTB.Size = new System.Drawing.Size(144, 21);
            this.storeIDTB.TabIndex = 4;
            // 
            // labelStoreID
            // 
            this.labelStoreID.Location = new System.Drawing.Point(9, 4);
            this.labelStoreID.Name = "labelStoreID";
            this.labelStoreID.Size = new System.Drawing.Size(192, 20);
            this.labelStoreID.Text = "Lagerid för extern inventering:";
            // 
            // tabBarcodeDevice
            // 
            this.tabBarcodeDevice.Controls.Add(this.labelTestBarcodes);
            this.tabBarcodeDevice.Controls.Add(this.testBarcodes);
            this.tabBarcodeDevice.Location = new System.Drawing.Point(0, 0);
            this.tabBarcodeDevice.Name = "tabBarcodeDevice";
            this.tabBarcodeDevice.Size = new System.Drawing.Size(232, 242);
            this.tabBarcodeDevice.Text = "Streckk.";
            // 
            // labelTestBarcodes
            // 
            this.labelTestBarcodes.Location = new System.Drawing.Point(13, 12);
            this.labelTestBarcodes.Name = "labelTestBarcodes";
            this.labelTestBarcodes.Size = new System.Drawing.Size(220, 65);
            this.labelTestBarcodes.Text = "Visa formuläret där ni kan testa funktionaliteten på streckkodsläsaren. T.ex. om d" +
                "en klarar av att läsa er etikett.";
            // 
            // testBarcodes
            // 
            this.testBarcodes.Location = new System.Drawing.Point(10, 80);
            this.testBarcodes.Name = "testBarcodes";
            this.testBarcodes.Size = new System.Drawing.Size(220, 35);
            this.testBarcodes.TabIndex = 7;
            this.testBarcodes.Text = "Testa streckkodsläsare";
            this.testBarcodes.Click += new System.EventHandler(this.BtnShowScannerForm_Click);
            // 
            // tabMaintenance
            // 
            this.tabMaintenance.Controls.Add(this.createShortcutLabel);
            this.tabMaintenance.Controls.Add(this.btnCreateShortcut);
            this.tabMaintenance.Location = new System.Drawing.Point(0, 0);
            this.tabMaintenance.Name = "tabMaintenance";
            this.tabMaintenance.Size = new System.Drawing.Size(232, 242);
            this.tabMaintenance.Text = "Underhåll";
            // 
            // createShortcutLabel
            // 
            this.createShortcutLabel.Location = new System.Drawing.Point(10, 12);
            this.createShortcutLabel.Name = "createShortcutLabel";
            this.createShortcutLabel.Size = new System.Drawing.Size(220, 49);
            this.createShortcutLabel.Text = "Uppdatera genväg till programmet. Används ifall maskinen har installerats om.";
            // 
            // btnCreateShortcut
            // 
            this.btnCreateShortcut.Location = new System.Drawing.Point(12, 64);
            this.btnCreateShortcut.Name = "btnCreateShortcut";
            this.btnCreateShortcut.Size = new System.Drawing.Size(216, 34);
            this.btnCreateShortcut.TabIndex = 10;
            this.btnCreateShortcut.Text = "Skapa genväg";
            this.btnCreateShortcut.Click += new System.EventHandler(this.CreateProgramShortCut_Click);
            // 
            // tabRecieptPrinters
            // 
            this.tabRecieptPrinters.Controls.Add(this.button1);
            this.tabRecieptPrinters.Controls.Add(this.printerCopiesLabel);
            this.tabRecieptPrinters.Controls.Add(this.printerCopiesTextbox);
            this.tabRecieptPrinters.Controls.Add(this.printerActivatedButton);
            this.tabRecieptPrinters.Controls.Add(this.configButtonLabel);
            this.tabRecieptPrinters.Controls.Add(this.configPrinterButton);
            this.tabRecieptPrinters.Location = new System.Drawing.Point(0, 0);
            this.tabRecieptPrinters.Name = "tabRecieptPrinters";
            this.tabRecieptPrinters.Size = new System.Drawing.Size(232, 242);
            this.tabRecieptPrinters.Text = "Kvitton";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(95, 177);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 35);
            this.button1.TabIndex = 17;
            this.button1.Text = "Konfigurera skrivare";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.TestPrinterButton_Click);
            // 
            // printerCopiesLabel
            // 
            this.printerCopiesLabel.Location = new System.Drawing.Point(14, 154);
            this.printerCopiesLabel.Name = "printerCopiesLabel";
            this.printerCopiesLabel.Size = new System.Drawing.Size(100, 20);
            this.printerCopiesLabel.Text = "Kopior";
            // 
            // printerCopiesTextbox
            // 
            this.printerCopiesTextbox.Enabled = false;
            this.printerCopiesTextbox.Location = new System.Drawing.Point(14, 177);
            this.printerCopiesTextbox.Name = "printerCopiesTextbox";
            this.printerCopiesTextbox.Size = new System.Drawing.Size(75, 21);
            this.printerCopiesTextbox.TabIndex = 9;
            // 
            // printerActivatedButton
            // 
            this.printerActivatedButton.Enabled = false;
            this.printerActivatedButton.Location = new System.Drawing.Point(10, 131);
            this.printerActivatedButton.Name = "printerActivatedButton";
            this.printerActivatedButton.Size = new System.Drawing.Size(220, 20);
            this.printerActivatedButton.TabIndex = 8;
            this.printerActivatedButton.Text = "Skrivare aktiverad";
            // 
            // configButtonLabel
            // 
            this.configButtonLabel.Location = new System.Drawing.Point(10, 12);
            this.configButtonLabel.Name = "configButtonLabel";
            this.configButtonLabel.Size = new System.Drawing.Size(220, 57);
            this.configButtonLabel.Text = "OBS! Slå på BlueTooth på enheten och installera er skrivare som en seriel COM por" +
                "t. Start -> Settings -> Connections. ";
            // 
            // configPrinterButton
            // 
            this.configPrinterButton.Location = new System.Drawing.Point(10, 72);
            this.configPrinterButton.Name = "configPrinterButton";
            this.configPrinterButton.Size = new System.Drawing.Size(220, 35);
            this.configPrinterButton.TabIndex = 6;
            this.configPrinterButton.Text = "Konfigurera skrivare";
            this.configPrinterButton.Click += new System.EventHandler(this.ConfigPrinterButton_Click);
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.createBestModeLabel);
            this.tabOther.Controls.Add(this.panelDistributedSettings);
            this.tabOther.Location = new System.Drawing.Point(0, 0);
            this.tabOther.Name = "tabOther";
            this.tabOther.Size = new System.Drawing.Size(232, 242);
            this.tabOther.Text = "Övrigt";
            // 
            // createBestModeLabel
            // 
            this.createBestModeLabel.BackColor = System.Drawing.Color.Orange;
            this.createBestModeLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingsBindingSource, "BestCreateMode", true));
            this.createBestModeLabel.Location = new System.Drawing.Point(19, 52);
            this.createBestModeLabel.Name = "createBestModeLabel";
            this.createBestModeLabel.Size = new System.Drawing.Size(211, 20);
            this.createBestModeLabel.Visible = false;
            // 
            // panelDistributedSettings
            // 
            this.panelDistributedSettings.Controls.Add(this.labelDistributedSettings);
            this.panelDistributedSettings.Controls.Add(this.picDistributedSettings);
            this.panelDistributedSettings.Location = new System.Drawing.Point(18, 7);
            this.panelDistributedSettings.Name = "panelDistributedSettings";
            this.panelDistributedSettings.Size = new System.Drawing.Size(215, 28);
            this.panelDistributedSettings.Click += new System.EventHandler(this.PicDistributedSettings_Click);
            // 
            // labelDistributedSettings
            // 
            this.labelDistributedSettings.Location = new System.Drawing.Point(31, 4);
            this.labelDistributedSettings.Name = "labelDistributedSettings";
            this.labelDistributedSettings.Size = new System.Drawing.Size(181, 20);
            this.labelDistributedSettings.Text = "Visa distribuerade inställningar";
            // 
            // picDistributedSettings
            // 
            this.picDistributedSettings.Image = ((System.Drawing.Image)(resources.GetObject("picDistributedSettings.Image")));
            this.picDistributedSettings.Location = new System.Drawing.Point(1, 4);
            this.picDistributedSettings.Name = "picDistributedSettings";
            this.picDistributedSettings.Size = new System.Drawing.Size(24, 24);
            this.picDistributedSettings.Click += new System.EventHandler(this.PicDistributedSettings_Click);
            // 
            // tabPaperPrinter
            // 
            this.tabPaperPrinter.Controls.Add(this.label2);
            this.tabPaperPrinter.Controls.Add(this.printerlistcombo);
            this.tabPaperPrinter.Controls.Add(this.button2);
            this.tabPaperPrinter.Location = new System.Drawing.Point(0, 0);
            this.tabPaperPrinter.Name = "tabPaperPrinter";
            this.tabPaperPrinter.Size = new System.Drawing.Size(240, 245);
            this.tabPaperPrinter.Text = "Skrivare";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Skrivare";
            // 
            // printerlistcombo
            // 
            this.printerlistcombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerlistcombo.Location = new System.Drawing.Point(7, 27);
            this.printerlistcombo.Name = "printerlistcombo";
            this.printerlistcombo.Size = new System.Drawing.Size(226, 22);
            this.printerlistcombo.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(7, 69);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(226, 77);
            this.button2.TabIndex = 0;
            this.button2.Text = "Hämta skrivare";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // SettingsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScrollMargin = new System.Drawing.Size(0, 60);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "SettingsFrm";
            this.Text = "Inställningar";
            this.Load += new System.EventHandler(this.Inställningar_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SettingsFrm_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabConnections.ResumeLayout(false);
            this.tabUserInterface.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelDispatchers.ResumeLayout(false);
            this.tabBarcodeDevice.ResumeLayout(false);
            this.tabMaintenance.ResumeLayout(false);
            this.tabRecieptPrinters.ResumeLayout(false);
            this.tabOther.ResumeLayout(false);
            this.panelDistributedSettings.ResumeLayout(false);
            this.tabPaperPrinter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The combo gets its DataSource before SelectedIndex is set, because an index only means
        /// something once items exist. The access key, store ID and printer are copied by hand
        /// because those controls are not bound.
        /// </summary>
        public void Populate()
        {
            // Returns -1 when there are no server names or the stored server is not among them, so
            // the combo then starts with nothing selected.
            int i = BuildServerList(Logistik2ClientI.setting.ServerNames, Logistik2ClientI.setting.ServerName);
            serverListCombo.DataSource = servers;
            serverListCombo.DisplayMember = "Hostname";
            serverListCombo.ValueMember = "Hostname";
            serverListCombo.SelectedIndex = i;
            accessnyckelTB.Text = Logistik2ClientI.setting.Accesskey;
            storeIDTB.Text = Logistik2ClientI.setting.StoreIDInventerory;
            printerlistcombo.Text = Logistik2ClientI.setting.DispatchNotePrinter;
            // The dispatcher list is bound directly, as FetchDispatchers_Click does; bound through
            // settingsBindingSource, attaching the setting object below fails under Mono.
            dispatchersBindingSource.DataSource = Logistik2ClientI.setting.Dispatchers;
            settingsBindingSource.DataSource = Logistik2ClientI.setting;
        }

        /// <summary>
        /// Splits servernames on ';' into one ServerItem per entry, sorts the list and returns the
        /// index of the entry equal to servervalue. For example "a;;b" gives three items, the
        /// middle one with an empty hostname. If a name appears twice, the later copy is the one
        /// selected.
        /// </summary>
        private int BuildServerList(string servernames, string servervalue)
        {
            Logistik2Client.Gui.ServerItem selitem = null;
            string s = string.Empty;
            if (servernames != null)
            { s = servernames; }

            // A null or empty string leaves servers as it was, so the result is -1 unless an
            // earlier list exists.
            if (s != string.Empty)
            {
                //Paarse servers
                string[] ss = s.Split(';');
                // Split always returns at least one element, so any non-empty string rebuilds the
                // list.
                if (ss.Length > 0)
                {
                    servers = new List<Logistik2Client.Gui.ServerItem>();
                    for (int i = 0; i < ss.Length; i++)
                    {
                        Logistik2Client.Gui.ServerItem item = new Logistik2Client.Gui.ServerItem();
                        item.Hostname = ss[i];
                        servers.Add(item);

                        if (ss[i] == servervalue)
                        {
                            selitem = item;
                        }
                    }
                }

            }
            if (servers == null)
                return -1;

            servers.Sort();
            // The index is looked up after Sort because sorting can move the selected item.
            if (selitem == null) { return -1; }

            // The save runs from here and from SettingsFrm_Closing when the form closes with
            // neither OK nor Avbryt. Setting OK before Close keeps the Closing handler from saving
            // a second time.
            return servers.IndexOf(selitem);
        }


        /// <summary>
        /// Joins the hostnames with ';' (["a","b"] becomes "a;b", and a null list becomes ""). It
        /// then opens or creates the registry key, writes each field and closes it before
        /// LoadRegistry reads the values back.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            this.Invalidate();
            string testservers = string.Empty;

            //rebuild servers
            if (servers != null)
            {
                foreach (Logistik2Client.Gui.ServerItem item in servers)
                {
                    // Only the first hostname is added without a leading separator.
                    if (testservers != string.Empty)
                    {
                        testservers = testservers + ";" + item.Hostname;
                    }
                    else
                    {
                        testservers = item.Hostname;
                    }
                }
            }


            this.DialogResult = DialogResult.OK;
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\DraraLix\\LogistikClient2s");
            // The combo's displayed text is stored, which is the selected item's Hostname.
            k.SetValue("ServerName", serverListCombo.Text);
            k.SetValue("Servers", testservers);
            k.SetValue("Username", usernameTb.Text);
            k.SetValue("InvStoreID", storeIDTB.Text);
            k.SetValue("AccessKey", accessnyckelTB.Text);
            k.SetValue("OrderDefaultSearchValue", defaultOrderSearchValueTB.Text);
            // Falls back to the previously stored dispatcher when the combo has no selection.
            string dispatcherCode = GetSelectedDispatcher();
            k.SetValue("OrderLevDispatcher", dispatcherCode);
            k.SetValue("DispatchNotePrinter", printerlistcombo.Text);

            k.Close();
            // Reloads the shared setting object so it matches what was just written.
            Logistik2ClientI.setting.LoadRegistry();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Starts from the stored dispatcher code and replaces it only when the combo has a
        /// selected value. Any exception while reading the selection is ignored and the stored code
        /// is returned.
        /// </summary>
        private string GetSelectedDispatcher()
        {
            string dispatcherCode = Logistik2ClientI.setting.OrderLevDefaultDispatcher;
            try
            {
                if (defaultLeveransDispatcher.SelectedValue != null)
                    dispatcherCode = defaultLeveransDispatcher.SelectedValue.ToString();
            }
            catch (Exception e) { }
            return dispatcherCode;
        }


        private void Inställningar_Closing(object sender, CancelEventArgs e)
        {
            OKBtn_Click(sender, null);
            try { inputPanel1.Enabled = false; }
            catch (Exception ee) { }
        }

        /// <summary>
        /// Runs each time the form loads, so the controls always start from the current setting
        /// object.
        /// </summary>
        private void Inställningar_Load(object sender, EventArgs e)
        {
            Populate();
        }

        /// <summary>
        /// Only a close with no OK or Cancel result saves here, so Avbryt discards changes and OK
        /// does not save twice.
        /// </summary>
        private void SettingsFrm_Closing(object sender, CancelEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Cancel) { OKBtn_Click(sender, e); }
        }

        /// <summary>
        /// Hands the current list to ServerListFrm and, once that dialog closes, takes a copy of
        /// its list, or null if it has none. The combo's DataSource is cleared before being set
        /// again so that it rebinds, and the selected index from the dialog, -1 by default, is
        /// applied.
        /// </summary>
        private void EditServerButton_Click(object sender, EventArgs e)
        {
            using (ServerListFrm serverfrm = new ServerListFrm())
            {


                if (servers != null)
                    serverfrm.SetServers(servers);

                int selvalue = -1;
                serverfrm.ShowDialog();

                servers = null;
                if (serverfrm.serverlist != null)
                {
                    servers = new List<Logistik2Client.Gui.ServerItem>(serverfrm.serverlist);
                    selvalue = serverfrm.GetSelectedValue();
                }

                serverListCombo.DataSource = null;
                serverListCombo.DataSource = servers;
                serverListCombo.DisplayMember = "Hostname";
                serverListCombo.ValueMember = "Hostname";
                serverListCombo.SelectedIndex = selvalue;
            }
        }

        /// <summary>
        /// The scanner test form is shown modally and disposed when it closes.
        /// </summary>
        private void BtnShowScannerForm_Click(object sender, EventArgs e)
        {
            using (Logistik2Client.Dialogs.TestScannerForm scannerform =
                new Logistik2Client.Dialogs.TestScannerForm())
            {
                scannerform.ShowDialog();
            }
        }


        /// <summary>
        /// Wired both to the distributed-settings panel and to its icon, so a click on either opens
        /// the dialog modally.
        /// </summary>
        private void PicDistributedSettings_Click(object sender, EventArgs e)
        {
            using (FrmDistrServerSettings f =
                new FrmDistrServerSettings())
            {
                f.ShowDialog();
            }
        }

        private void Panel2_Click(object sender, EventArgs e)
        {
            PicDistributedSettings_Click(sender, e);
        }


        /// <summary>
        /// Setting Cancel before Close stops SettingsFrm_Closing from saving, so nothing is
        /// written.
        /// </summary>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// When a shortcut already exists, the user is asked whether to update it; No is the
        /// default button and returns without changes. Any exception is shown as its message.
        /// </summary>
        private void CreateProgramShortCut_Click(object sender, System.EventArgs e)
        {
            try
            {


                if (WMShortCutFactory.ProgramShortCutExists("Logistik"))
                {
                    if (DialogResult.Yes == MessageBox.Show("Genväg finns redan, uppdatera?", "Uppdatera", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) { }
                    else { return; }

                }

                WMShortCutFactory.CreateProgramsShortcut("Logistik");
                MessageBox.Show("En genväg har skapats");
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
        }

        private void ConfigPrinterButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any failure from the printer controller is caught below and shown to the user.
                var printerController = RecieptPrinterController.GetInstance();
                printerController.SetupPrinter();

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Ett fel uppstod:\n {0:s}", ex.Message));
            }
        }

        private void FetchDispatchers_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the Dispatchers list on the setting object, then rebinds so the combo
                // shows the new items.
                Logistik2ClientI.setting.GetDispatchers();
                dispatchersBindingSource.DataSource = Logistik2ClientI.setting.Dispatchers;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints a receipt for an otherwise empty order numbered 123 through the normal delivery
        /// print path. It is wired to the hidden button.
        /// </summary>
        private void TestPrinterButton_Click(object sender, EventArgs e)
        {
            try
            {
                RecieptPrinterController.GetInstance();

                TLogOrder ll = new TLogOrder();
                ll.Orderhuvud = new TLogOrderhuvud();
                ll.Orderhuvud.ordernr = 123;
                Models.DeliveryOrderModel delmodel = new Models.DeliveryOrderModel(ll);
                Controllers.OrderForDeliveryController.PrintReciept(delmodel);

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Ett fel uppstod:\n {0:s}", ex.Message));
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared first, so repeated fetches do not stack duplicates. If
                // fetching fails, the error is ignored and the list stays empty.
                printerlistcombo.Items.Clear();
                string[] strings = PrinterController.GetPrinters();


                foreach (string str in strings)
                {
                    printerlistcombo.Items.Add(str);
                }
            }
            catch (Exception ex) { }
        }


    }
}
