/*
 * The main form of an order client. At load it creates the application folders, reads settings
 * from the registry and connects to the order server. Connecting checks the version, offers an
 * update, fetches server settings, checks the license and login, and fills shared reference lists
 * on GlobalSettings. Panels switch between the order actions, shown when connected, and the
 * connect/address actions, shown when not. Each order action follows the same order: license
 * check, CheckLogin, then a modal dialog. New orders also refresh the cached lists at most once
 * per 30 minutes, timed by lastRegistryRequest. The static members settings, cf and frmOrder are
 * shared with other code.
 */
using NorriNia;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using NorriNia.Controllers;
using NorriNia.Dialogs;
using NorriNia.Gui.Helpers;
using NorriNia.Helpers;
using NorriNia.Models;
using RemObjects.SDK;
using Symbol.Barcode;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NorriNia
{
    /// <summary>
    /// Start form of the application: Main runs it, and its static members are reachable from other
    /// code through FrmMain.
    /// </summary>
    public class FrmMain : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miSettings;
        private System.Windows.Forms.MenuItem AvslutaMI;
        /// <summary>
        /// Holds the order form while NyOrderBtn_Click shows it and is set back to null after it
        /// closes; the template and saved-order handlers store a fresh OrderFrm here without
        /// showing it.
        /// </summary>
        public static OrderFrm frmOrder;

        /// <summary>
        /// Created in FrmMain_Load and null before that, so CheckLogin, the settings menu and
        /// FrmMain_Closed all depend on Load having run.
        /// </summary>
        public static GlobalSettings settings = null;
        public Opticon.Bcrctl.BarcodeDecoder opticonh22decoder = new Opticon.Bcrctl.BarcodeDecoder();
        public Opticon.Bcrctl.BarcodeReader opticonh22reader = new Opticon.Bcrctl.BarcodeReader();
        private NyOrderFrMall frmOrderFrMall;
        private frmTempOrder frmOrderHamtad = null;
        private HamtaOrderFrm frmHamtaOrder = null;
        private MenuItem miClearTempOrders;
        private MenuItem SyncArtMeny;
        private MenuItem SyncKunderMenY;
        private MenuItem miTransferOfflineOrders;
        private MenuItem KomplettSyncClick;
        private Label StatusLbl;
        private MenuItem miLogout;
        private ProgressBar progressBar2;
        /// <summary>
        /// Assigned in the constructor after InitializeComponent, with this form passed in.
        /// </summary>
        public static CommonFunctions cf;
        private Button OrderFrMallBtn;
        private Button HamtaSparadOrderbtn;
        private PictureBox newOrderFromTemplatePicture;
        private Panel NyOrderPanel;
        private PictureBox newOrderPicture;
        private Button NyOrderBtn;
        private Panel nyOrderMallPanel;
        private Panel sparadOrderPanel;
        private PictureBox openSavedOrderPicture;
        private Button buttonHamtaFrAdmin;
        private PictureBox openAdminOrderPicture;
        private Panel spcsOrderPanel;
        private MenuItem menuItem4;
        private MenuItem menuItem5;
        private MenuItem menuItem3;
        private Panel reconnectGroupPanel;
        private Panel reconnectPanel;
        private PictureBox reconnectPicture;
        private Button reconnectBtn;
        private Panel openWebPanel;
        private PictureBox openWebPicture;
        private Button openWebButton;
        private Panel openServerAdressPanel;
        private PictureBox openSrvPicture;
        private Panel panel1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox connectionImage;
        private Label serverVersionLabel;
        private Label clientVersionLabel;
        private Label serverVerLabel;
        private Button openSrvButton;
        /// <summary>
        /// Time the reference lists were last fetched by getRegistryValues; null means the next
        /// call fetches regardless of age. The settings, cache-clear and refresh menu items reset
        /// it to null.
        /// </summary>
        DateTime? lastRegistryRequest = null;

        /// <summary>
        /// Type registration, logging and the splash form are set up before the server proxy is
        /// created and before the controls exist; cf is created last so it receives a form whose
        /// controls are already built.
        /// </summary>
        public FrmMain()
        {
            TypeManager.TypeAssemblies.Add(Assembly.GetExecutingAssembly());
            LogController.Init();
            CommonFormStore.CreateSplashForm();
            // Creates the server proxy that later calls reach through ServerManager.TheServer; no
            // connection is attempted until FrmMain_Load.
            ServerManager.CreateOrderOnlineServer();
            
            InitializeComponent();
            cf = new CommonFunctions(this);            
        }
        /// <summary>
        /// Only forwards to the base implementation.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miClearTempOrders = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.miSettings = new System.Windows.Forms.MenuItem();
            this.miLogout = new System.Windows.Forms.MenuItem();
            this.AvslutaMI = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.SyncArtMeny = new System.Windows.Forms.MenuItem();
            this.SyncKunderMenY = new System.Windows.Forms.MenuItem();
            this.miTransferOfflineOrders = new System.Windows.Forms.MenuItem();
            this.KomplettSyncClick = new System.Windows.Forms.MenuItem();
            this.StatusLbl = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.OrderFrMallBtn = new System.Windows.Forms.Button();
            this.HamtaSparadOrderbtn = new System.Windows.Forms.Button();
            this.newOrderFromTemplatePicture = new System.Windows.Forms.PictureBox();
            this.NyOrderPanel = new System.Windows.Forms.Panel();
            this.newOrderPicture = new System.Windows.Forms.PictureBox();
            this.NyOrderBtn = new System.Windows.Forms.Button();
            this.nyOrderMallPanel = new System.Windows.Forms.Panel();
            this.sparadOrderPanel = new System.Windows.Forms.Panel();
            this.openSavedOrderPicture = new System.Windows.Forms.PictureBox();
            this.buttonHamtaFrAdmin = new System.Windows.Forms.Button();
            this.openAdminOrderPicture = new System.Windows.Forms.PictureBox();
            this.spcsOrderPanel = new System.Windows.Forms.Panel();
            this.reconnectGroupPanel = new System.Windows.Forms.Panel();
            this.openServerAdressPanel = new System.Windows.Forms.Panel();
            this.openSrvPicture = new System.Windows.Forms.PictureBox();
            this.openSrvButton = new System.Windows.Forms.Button();
            this.openWebPanel = new System.Windows.Forms.Panel();
            this.openWebPicture = new System.Windows.Forms.PictureBox();
            this.openWebButton = new System.Windows.Forms.Button();
            this.reconnectPanel = new System.Windows.Forms.Panel();
            this.reconnectPicture = new System.Windows.Forms.PictureBox();
            this.reconnectBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.connectionImage = new System.Windows.Forms.PictureBox();
            this.serverVersionLabel = new System.Windows.Forms.Label();
            this.clientVersionLabel = new System.Windows.Forms.Label();
            this.serverVerLabel = new System.Windows.Forms.Label();
            this.NyOrderPanel.SuspendLayout();
            this.nyOrderMallPanel.SuspendLayout();
            this.sparadOrderPanel.SuspendLayout();
            this.spcsOrderPanel.SuspendLayout();
            this.reconnectGroupPanel.SuspendLayout();
            this.openServerAdressPanel.SuspendLayout();
            this.openWebPanel.SuspendLayout();
            this.reconnectPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItem2);
            this.mainMenu.MenuItems.Add(this.menuItem1);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.miClearTempOrders);
            this.menuItem2.MenuItems.Add(this.miSettings);
            this.menuItem2.MenuItems.Add(this.miLogout);
            this.menuItem2.MenuItems.Add(this.AvslutaMI);
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.Text = "Arkiv";
            // 
            // miClearTempOrders
            // 
            this.miClearTempOrders.MenuItems.Add(this.menuItem4);
            this.miClearTempOrders.MenuItems.Add(this.menuItem5);
            this.miClearTempOrders.Text = "Rensa";
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Temp sparade order";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click_1);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "Register cache";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // miSettings
            // 
            this.miSettings.Text = "Inställningar";
            this.miSettings.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // miLogout
            // 
            this.miLogout.Enabled = false;
            this.miLogout.Text = "Logga ut";
            this.miLogout.Click += new System.EventHandler(this.miLogout_Click);
            // 
            // AvslutaMI
            // 
            this.AvslutaMI.Text = "Avsluta";
            this.AvslutaMI.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Uppdatera registervärden";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click_1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "";
            // 
            // SyncArtMeny
            // 
            this.SyncArtMeny.Text = "Synkronisera Artikar";
            // 
            // SyncKunderMenY
            // 
            this.SyncKunderMenY.Text = "Synkronisera Kunder";
            // 
            // miTransferOfflineOrders
            // 
            this.miTransferOfflineOrders.Text = "Överför offlineorder";
            // 
            // KomplettSyncClick
            // 
            this.KomplettSyncClick.Text = "Komplett synk";
            // 
            // StatusLbl
            // 
            this.StatusLbl.Location = new System.Drawing.Point(34, 226);
            this.StatusLbl.Name = "StatusLbl";
            this.StatusLbl.Size = new System.Drawing.Size(141, 20);
            this.StatusLbl.Text = "Packar data på servern";
            this.StatusLbl.Visible = false;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(3, 273);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(234, 20);
            this.progressBar2.Visible = false;
            // 
            // OrderFrMallBtn
            // 
            this.OrderFrMallBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderFrMallBtn.BackColor = System.Drawing.Color.White;
            this.OrderFrMallBtn.Location = new System.Drawing.Point(1, 1);
            this.OrderFrMallBtn.Name = "OrderFrMallBtn";
            this.OrderFrMallBtn.Size = new System.Drawing.Size(235, 38);
            this.OrderFrMallBtn.TabIndex = 0;
            this.OrderFrMallBtn.Text = "Ny order från mall";
            this.OrderFrMallBtn.Click += new System.EventHandler(this.OrderFrMallBtn_Click);
            // 
            // HamtaSparadOrderbtn
            // 
            this.HamtaSparadOrderbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HamtaSparadOrderbtn.BackColor = System.Drawing.Color.White;
            this.HamtaSparadOrderbtn.Location = new System.Drawing.Point(1, 1);
            this.HamtaSparadOrderbtn.Name = "HamtaSparadOrderbtn";
            this.HamtaSparadOrderbtn.Size = new System.Drawing.Size(235, 38);
            this.HamtaSparadOrderbtn.TabIndex = 0;
            this.HamtaSparadOrderbtn.Text = "Hämta sparad order";
            this.HamtaSparadOrderbtn.Click += new System.EventHandler(this.HamtaSparadOrderbtn_Click);
            // 
            // newOrderFromTemplatePicture
            // 
            this.newOrderFromTemplatePicture.Image = ((System.Drawing.Image)(resources.GetObject("newOrderFromTemplatePicture.Image")));
            this.newOrderFromTemplatePicture.Location = new System.Drawing.Point(9, 9);
            this.newOrderFromTemplatePicture.Name = "newOrderFromTemplatePicture";
            this.newOrderFromTemplatePicture.Size = new System.Drawing.Size(24, 24);
            this.newOrderFromTemplatePicture.Click += new System.EventHandler(this.OrderFrMallBtn_Click);
            // 
            // NyOrderPanel
            // 
            this.NyOrderPanel.Controls.Add(this.newOrderPicture);
            this.NyOrderPanel.Controls.Add(this.NyOrderBtn);
            this.NyOrderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.NyOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.NyOrderPanel.Name = "NyOrderPanel";
            this.NyOrderPanel.Size = new System.Drawing.Size(237, 39);
            // 
            // newOrderPicture
            // 
            this.newOrderPicture.Image = ((System.Drawing.Image)(resources.GetObject("newOrderPicture.Image")));
            this.newOrderPicture.Location = new System.Drawing.Point(9, 9);
            this.newOrderPicture.Name = "newOrderPicture";
            this.newOrderPicture.Size = new System.Drawing.Size(24, 24);
            this.newOrderPicture.Click += new System.EventHandler(this.NyOrderBtn_Click);
            // 
            // NyOrderBtn
            // 
            this.NyOrderBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NyOrderBtn.BackColor = System.Drawing.Color.White;
            this.NyOrderBtn.Location = new System.Drawing.Point(1, 1);
            this.NyOrderBtn.Name = "NyOrderBtn";
            this.NyOrderBtn.Size = new System.Drawing.Size(235, 38);
            this.NyOrderBtn.TabIndex = 0;
            this.NyOrderBtn.Text = "Ny order";
            this.NyOrderBtn.Click += new System.EventHandler(this.NyOrderBtn_Click);
            // 
            // nyOrderMallPanel
            // 
            this.nyOrderMallPanel.Controls.Add(this.newOrderFromTemplatePicture);
            this.nyOrderMallPanel.Controls.Add(this.OrderFrMallBtn);
            this.nyOrderMallPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.nyOrderMallPanel.Location = new System.Drawing.Point(0, 39);
            this.nyOrderMallPanel.Name = "nyOrderMallPanel";
            this.nyOrderMallPanel.Size = new System.Drawing.Size(237, 39);
            // 
            // sparadOrderPanel
            // 
            this.sparadOrderPanel.Controls.Add(this.openSavedOrderPicture);
            this.sparadOrderPanel.Controls.Add(this.HamtaSparadOrderbtn);
            this.sparadOrderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sparadOrderPanel.Location = new System.Drawing.Point(0, 78);
            this.sparadOrderPanel.Name = "sparadOrderPanel";
            this.sparadOrderPanel.Size = new System.Drawing.Size(237, 39);
            // 
            // openSavedOrderPicture
            // 
            this.openSavedOrderPicture.Image = ((System.Drawing.Image)(resources.GetObject("openSavedOrderPicture.Image")));
            this.openSavedOrderPicture.Location = new System.Drawing.Point(9, 9);
            this.openSavedOrderPicture.Name = "openSavedOrderPicture";
            this.openSavedOrderPicture.Size = new System.Drawing.Size(24, 24);
            this.openSavedOrderPicture.Click += new System.EventHandler(this.HamtaSparadOrderbtn_Click);
            // 
            // buttonHamtaFrAdmin
            // 
            this.buttonHamtaFrAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHamtaFrAdmin.BackColor = System.Drawing.Color.White;
            this.buttonHamtaFrAdmin.Location = new System.Drawing.Point(1, 1);
            this.buttonHamtaFrAdmin.Name = "buttonHamtaFrAdmin";
            this.buttonHamtaFrAdmin.Size = new System.Drawing.Size(235, 38);
            this.buttonHamtaFrAdmin.TabIndex = 0;
            this.buttonHamtaFrAdmin.Text = "Hämta order från Admin.";
            this.buttonHamtaFrAdmin.Click += new System.EventHandler(this.ButtonHamtaFrAdmin_Click);
            // 
            // openAdminOrderPicture
            // 
            this.openAdminOrderPicture.Image = ((System.Drawing.Image)(resources.GetObject("openAdminOrderPicture.Image")));
            this.openAdminOrderPicture.Location = new System.Drawing.Point(9, 9);
            this.openAdminOrderPicture.Name = "openAdminOrderPicture";
            this.openAdminOrderPicture.Size = new System.Drawing.Size(24, 24);
            this.openAdminOrderPicture.Click += new System.EventHandler(this.ButtonHamtaFrAdmin_Click);
            // 
            // spcsOrderPanel
            // 
            this.spcsOrderPanel.Controls.Add(this.openAdminOrderPicture);
            this.spcsOrderPanel.Controls.Add(this.buttonHamtaFrAdmin);
            this.spcsOrderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.spcsOrderPanel.Location = new System.Drawing.Point(0, 117);
            this.spcsOrderPanel.Name = "spcsOrderPanel";
            this.spcsOrderPanel.Size = new System.Drawing.Size(237, 39);
            // 
            // reconnectGroupPanel
            // 
            this.reconnectGroupPanel.Controls.Add(this.openServerAdressPanel);
            this.reconnectGroupPanel.Controls.Add(this.openWebPanel);
            this.reconnectGroupPanel.Controls.Add(this.reconnectPanel);
            this.reconnectGroupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reconnectGroupPanel.Location = new System.Drawing.Point(0, 156);
            this.reconnectGroupPanel.Name = "reconnectGroupPanel";
            this.reconnectGroupPanel.Size = new System.Drawing.Size(237, 127);
            // 
            // openServerAdressPanel
            // 
            this.openServerAdressPanel.Controls.Add(this.openSrvPicture);
            this.openServerAdressPanel.Controls.Add(this.openSrvButton);
            this.openServerAdressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.openServerAdressPanel.Location = new System.Drawing.Point(0, 77);
            this.openServerAdressPanel.Name = "openServerAdressPanel";
            this.openServerAdressPanel.Size = new System.Drawing.Size(237, 100);
            // 
            // openSrvPicture
            // 
            this.openSrvPicture.Image = ((System.Drawing.Image)(resources.GetObject("openSrvPicture.Image")));
            this.openSrvPicture.Location = new System.Drawing.Point(9, 9);
            this.openSrvPicture.Name = "openSrvPicture";
            this.openSrvPicture.Size = new System.Drawing.Size(24, 24);
            this.openSrvPicture.Click += new System.EventHandler(this.OpenSrvButton_Click);
            // 
            // openSrvButton
            // 
            this.openSrvButton.BackColor = System.Drawing.Color.White;
            this.openSrvButton.Location = new System.Drawing.Point(1, 1);
            this.openSrvButton.Name = "openSrvButton";
            this.openSrvButton.Size = new System.Drawing.Size(237, 38);
            this.openSrvButton.TabIndex = 3;
            this.openSrvButton.Text = "Öppna serveradress";
            this.openSrvButton.Click += new System.EventHandler(this.OpenSrvButton_Click);
            // 
            // openWebPanel
            // 
            this.openWebPanel.Controls.Add(this.openWebPicture);
            this.openWebPanel.Controls.Add(this.openWebButton);
            this.openWebPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.openWebPanel.Location = new System.Drawing.Point(0, 39);
            this.openWebPanel.Name = "openWebPanel";
            this.openWebPanel.Size = new System.Drawing.Size(237, 38);
            // 
            // openWebPicture
            // 
            this.openWebPicture.Image = ((System.Drawing.Image)(resources.GetObject("openWebPicture.Image")));
            this.openWebPicture.Location = new System.Drawing.Point(9, 9);
            this.openWebPicture.Name = "openWebPicture";
            this.openWebPicture.Size = new System.Drawing.Size(24, 24);
            this.openWebPicture.Click += new System.EventHandler(this.OpenWebButton_Click);
            // 
            // openWebButton
            // 
            this.openWebButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.openWebButton.BackColor = System.Drawing.Color.White;
            this.openWebButton.Location = new System.Drawing.Point(1, 1);
            this.openWebButton.Name = "openWebButton";
            this.openWebButton.Size = new System.Drawing.Size(237, 38);
            this.openWebButton.TabIndex = 1;
            this.openWebButton.Text = "Öppna webbadress";
            this.openWebButton.Click += new System.EventHandler(this.OpenWebButton_Click);
            // 
            // reconnectPanel
            // 
            this.reconnectPanel.Controls.Add(this.reconnectPicture);
            this.reconnectPanel.Controls.Add(this.reconnectBtn);
            this.reconnectPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reconnectPanel.Location = new System.Drawing.Point(0, 0);
            this.reconnectPanel.Name = "reconnectPanel";
            this.reconnectPanel.Size = new System.Drawing.Size(237, 39);
            // 
            // reconnectPicture
            // 
            this.reconnectPicture.Image = ((System.Drawing.Image)(resources.GetObject("reconnectPicture.Image")));
            this.reconnectPicture.Location = new System.Drawing.Point(9, 9);
            this.reconnectPicture.Name = "reconnectPicture";
            this.reconnectPicture.Size = new System.Drawing.Size(24, 24);
            this.reconnectPicture.Click += new System.EventHandler(this.btnReconnect_Click);
            // 
            // reconnectBtn
            // 
            this.reconnectBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reconnectBtn.BackColor = System.Drawing.Color.White;
            this.reconnectBtn.Location = new System.Drawing.Point(1, 1);
            this.reconnectBtn.Name = "reconnectBtn";
            this.reconnectBtn.Size = new System.Drawing.Size(241, 38);
            this.reconnectBtn.TabIndex = 0;
            this.reconnectBtn.Text = "Anslut";
            this.reconnectBtn.Click += new System.EventHandler(this.btnReconnect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.connectionImage);
            this.panel1.Controls.Add(this.serverVersionLabel);
            this.panel1.Controls.Add(this.clientVersionLabel);
            this.panel1.Controls.Add(this.serverVerLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 283);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(237, 86);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(9, 46);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(9, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            // 
            // connectionImage
            // 
            this.connectionImage.BackColor = System.Drawing.Color.Transparent;
            this.connectionImage.Image = ((System.Drawing.Image)(resources.GetObject("connectionImage.Image")));
            this.connectionImage.Location = new System.Drawing.Point(9, 3);
            this.connectionImage.Name = "connectionImage";
            this.connectionImage.Size = new System.Drawing.Size(16, 16);
            // 
            // serverVersionLabel
            // 
            this.serverVersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.serverVersionLabel.Location = new System.Drawing.Point(31, 46);
            this.serverVersionLabel.Name = "serverVersionLabel";
            this.serverVersionLabel.Size = new System.Drawing.Size(196, 41);
            this.serverVersionLabel.Text = "Server: ";
            // 
            // clientVersionLabel
            // 
            this.clientVersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.clientVersionLabel.Location = new System.Drawing.Point(31, 24);
            this.clientVersionLabel.Name = "clientVersionLabel";
            this.clientVersionLabel.Size = new System.Drawing.Size(196, 32);
            this.clientVersionLabel.Text = "Client:";
            // 
            // serverVerLabel
            // 
            this.serverVerLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.serverVerLabel.Location = new System.Drawing.Point(31, 5);
            this.serverVerLabel.Name = "serverVerLabel";
            this.serverVerLabel.Size = new System.Drawing.Size(196, 16);
            this.serverVerLabel.Text = "Ej ansluten";
            // 
            // FrmMain
            // 
            this.AutoScroll = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.reconnectGroupPanel);
            this.Controls.Add(this.spcsOrderPanel);
            this.Controls.Add(this.sparadOrderPanel);
            this.Controls.Add(this.nyOrderMallPanel);
            this.Controls.Add(this.NyOrderPanel);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.StatusLbl);
            this.ControlBox = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Text = "OnlineOrder";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Closed += new System.EventHandler(this.FrmMain_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.NyOrderPanel.ResumeLayout(false);
            this.nyOrderMallPanel.ResumeLayout(false);
            this.sparadOrderPanel.ResumeLayout(false);
            this.spcsOrderPanel.ResumeLayout(false);
            this.reconnectGroupPanel.ResumeLayout(false);
            this.openServerAdressPanel.ResumeLayout(false);
            this.openWebPanel.ResumeLayout(false);
            this.reconnectPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Entry point; runs the message loop with a new main form until Application.Exit.
        /// </summary>
        static void Main()
        {
            Application.Run(new FrmMain());            
        }
        /// <summary>
        /// Exit menu item: sets an OK result and closes the form, which raises FrmMain_Closed and
        /// its settings save, then ends the message loop.
        /// </summary>
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
            Application.Exit();
        }

        /// <summary>
        /// Settings menu item. It first clears lastRegistryRequest so the next getRegistryValues
        /// fetches at once. On OK it reloads settings from the registry and switches to the
        /// not-connected layout, so the user has to connect again before the new settings are used.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            // recheck registry because of eventual changed settings
            lastRegistryRequest = null;

            using (SettingsForm f = new SettingsForm())
            {
                if (DialogResult.OK == f.ShowDialog())
                {
                    // DoEvents and the short sleep let the closed dialog repaint away before the
                    // wait cursor is set.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    // make it shown
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        try
                        {
                            // A load failure is only reported, not rethrown; the layout still
                            // switches to not connected below.
                            settings.LoadSettingsFromRegistry();
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Kunde inte ladda inställningar: " + exc.Message);
                        }

                        this.DisplayOnlineNotConnected();
                    }
                    finally
                    {
                        // make it shown
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new, clean order. License failure returns with no message. Login failure shows
        /// that login is required. Any other error is shown, and the order form is not opened.
        /// </summary>
        private void NyOrderBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult showOrderForm = DialogResult.Cancel;

                
                Cursor.Current = Cursors.WaitCursor;
                // The using disposes the form when the block ends, also on the early returns; the
                // local variable shadows the static field, and both refer to the same instance.
                using (OrderFrm frmOrder = FrmMain.frmOrder = new OrderFrm())
                {
                    try
                    {
                        frmOrder.Clear();

                        // CheckLicense is given the shared server proxy; a false result leaves
                        // without any message.
                        if (!CommonFunctions.CheckLicense(ServerManager.TheServer)) return;

                        this.CheckLogin();
                        // Refreshes the reference lists only if the 30-minute window has passed.
                        getRegistryValues();

                        Cursor.Current = Cursors.Default;

                        // Selects the clean population state before showing, so the form starts as
                        // a new order.
                        frmOrder.PopState = OrderFrm.OrderPopulationState.PopulateFromClean;
                        showOrderForm = frmOrder.ShowDialog();
                    }
                    catch (FailedLoginException)
                    {
                        MessageBox.Show("Inloggning krävs");
                        return;
                    }
                    catch (Exception ex)
                    {
                       MessageBox.Show(ex.Message);
                       return;
                    }

                    Cursor.Current = Cursors.Default;
                }
                // Cleared after the using block has disposed the form, so FrmMain.frmOrder no
                // longer refers to it.
                FrmMain.frmOrder = null;

                // explicitly collect to get around a weird phenomen that small graphic objects won't be release or disposed properly.
                try
                {
                    // The collection runs after every order form closes; if it throws, the user
                    // sees the message and the handler goes on.
                    System.GC.Collect();
                }
                catch (Exception gcexc)
                {
                    MessageBox.Show("Garbage Collection misslyckades:" + gcexc.Message);
                }
                
                
                // if order was completed/ok and auto new order is acivated, recursive call here to create new order again.
                if (DialogResult.OK == showOrderForm && AutoCreateOrderHelper.GetSelectedValue() == AutoCreateOrderHelper.AutoOrderValues.Always) 
                {
                    // This branch is reached only when the order closed with OK and the
                    // auto-create setting is Always. DoEvents lets the old dialog disappear, then
                    // the handler calls itself to open the next order. Any other result or setting
                    // ends the chain. Each repeat nests one call deeper: three orders completed in
                    // a row leave three nested calls on the stack until one is cancelled.
                    Application.DoEvents();
                    NyOrderBtn_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves settings to the registry and then releases the static members of CommonFunctions
        /// before exiting. A failed save is ignored. If Load never created settings, the null
        /// access throws and the empty catch absorbs it.
        /// </summary>
        private void FrmMain_Closed(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            try
            {
                settings.SaveSettingsToRegistry();
            }
            catch
            {
                // not a show stopper
            }

            
            CommonFunctions.DisposeStaticMembers();
            
            Application.Exit();
        }

        /// <summary>
        /// Exposes the fetch timestamp of the lists so other code can read it or reset it to null
        /// to force a refetch.
        /// </summary>
        public DateTime? LastRegistryRequest
        {
            get { return lastRegistryRequest; }
            set { lastRegistryRequest = value; }
        }

        #region Init System
        /// <summary>
        /// Startup sequence. Failures while disabling gestures or setting the version label are
        /// ignored. No server configuration, an invalid license, too many licenses, or a failed
        /// login only switch to the not-connected layout. Registry and other connection errors are
        /// wrapped with a prefix, shown in a message box, and also end in the not-connected layout.
        /// The splash form is then finished and the cursor reset.
        /// </summary>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    GuesturesHelper.DisableAllGuestures();
                }
                catch (Exception)
                {
                }
                try
                {
                    // Shows the client version and the red not-connected state before any
                    // connection attempt.
                    SetVersionLabel(false, null);
                }
                catch
                    {}

                // Runs before the settings load; its failure is only reported, so startup
                // continues.
                CreateApplicationFolders();
                try
                {
                    settings = new GlobalSettings();

                    try
                    {
                        LogController.Instance.NewMessage("Laddar registervärden");
                        settings.LoadSettingsFromRegistry();
                    }
                    catch (Exception exc)
                    {
                        // The wrapped exception is caught by the outer catch below, which shows it
                        // and leaves the form not connected.
                        throw new Exception("Registerfel: " + exc.Message);
                    }

                    try
                    {
                        
                        // DisplayOnlineConnected runs only when InitiateServerConnection returns
                        // normally, which includes its early return after an applied update.
                        InitiateServerConnection();
                        DisplayOnlineConnected();
                        
                    }
                    catch (NoServerConfigException)
                    {
                        DisplayOnlineNotConnected();
                    }
                    catch (ELicenseInvalid)
                    {
                        DisplayOnlineNotConnected();
                    }
                    catch (ELicenseCount)
                    {
                        DisplayOnlineNotConnected();
                    }
                    catch (FailedLoginException)
                    {
                        DisplayOnlineNotConnected();
                    }
                    catch (Exception exc)
                    {
                        throw new Exception("Fel vid serveranslutning: " + exc.Message);
                    }
                }
                catch (Exception ex)
                {
                    DisplayOnlineNotConnected();
                    MessageBox.Show(ex.Message);
                }
                // Reached after both success and handled failure, so the splash form is dismissed
                // in either case.
                CommonFormStore.FinishSplashForm();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Failure to create the folders shows a message and is otherwise swallowed.
        /// </summary>
        private static void CreateApplicationFolders()
        {
            try 
            {
                FileSystemHelper.CreateApplicationFolders();
            }
            catch 
            {
                MessageBox.Show("Det gick inte att skapa mappar för temporärlagring av order");
            }
        }

       
        private void SetVersionLabel(bool connected, TVersionInfo vinfo)
        {
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            clientVersionLabel.Text = string.Format("Klient: {0}", ver);

            if (!connected)
            {
                serverVerLabel.Text = string.Format("Ej ansluten.");
                serverVersionLabel.Text = string.Format("Server: N/A");

                connectionImage.Image = NorriNia.Properties.Resources.sphere_red_16_h;
            }
            else
            {
                serverVerLabel.Text = string.Format("Ansluten.");
                serverVersionLabel.Text = string.Format("Server: {0:d}.{1:d}.{2:d}.0\n @ {3:s}",
                    vinfo.major, vinfo.minor, vinfo.build, ServerManager.ServerName);

                connectionImage.Image = NorriNia.Properties.Resources.sphere_green_16_h;
            }
        }

        /// <summary>
        /// Hides the template, saved-order and admin panels and the connect button, leaving only
        /// the new-order panel visible.
        /// </summary>
        private void DisplayOfflineMode()
        {
            sparadOrderPanel.Visible = false;
            nyOrderMallPanel.Visible = false;
            spcsOrderPanel.Visible = false;

            reconnectBtn.Visible = false;
        }

        /// <summary>
        /// Connects to the configured server and loads everything the order forms need. Exceptions
        /// propagate: the callers map the expected types to the not-connected layout and show the
        /// rest.
        /// </summary>
        private void InitiateServerConnection()
        {
            // Resets the labels to not connected, so a failure partway through leaves that state
            // visible.
            SetVersionLabel(false, null);
            // Drops the cached reference lists; getRegistryValues refills them only when its
            // 30-minute window allows.
            GlobalSettings.ClearItems();
            string ServerName = GlobalSettings.GetServerName();
            ServerManager.ServerName = ServerName;
            
            // A server name equal to the literal "Empty", or one that is only whitespace, counts
            // as unconfigured and ends in NoServerConfigException.
            if (GlobalSettings.ServerName != "Empty" && GlobalSettings.ServerName.Trim() != string.Empty)
            {
                CommonFunctions.waitForNetwork();
                // Verify that we can actually communicate with a server (and communication parameters)
                LogController.Instance.NewMessage("Ansluter och hämtar versionsinformation.");
                
                // The first round trip, so a wrong address or a network failure surfaces here as
                // an exception.
                TVersionInfo vinfo = ServerManager.TheServer.getServerVersion();

                // load version information
                SetVersionLabel(true, vinfo);


                LogController.Instance.NewMessage("Ansluten, söker efter uppdateringar.");
                // An update-check failure only logs, pauses two seconds, and lets the connection
                // continue.
                try
                {
                    new UpdateController();
                    var update = UpdateController.CheckForUpdate();

                    if (update != null && DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Uppdatering finns hämta nu?", "Hämta uppdatering?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        // When the update is applied, the form is closed and the application told
                        // to exit; the method returns before settings, license or login are
                        // handled.
                        if (UpdateController.Update(update))
                        {
                            Close();
                            Application.Exit(); // Disable subforms
                            Application.DoEvents(); // Let the above statements process
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    LogController.Instance.NewMessage("Misslyckades att uppdatera");
                    System.Threading.Thread.Sleep(2000);
                }
                




                // Fetch data using getSettings call.
                try
                {
                    LogController.Instance.NewMessage("Ansluten, hämtar inställningar");
                    // Fetches the settings with "-1" as the user, the same value that marks no
                    // logged-in user in settings.UserID; CheckLogin repeats the call with the real
                    // user id.
                    TProperty[] serverSettings = ServerManager.TheServer.getSettings(GlobalSettings.AccessKey, "-1");

                    // The list is built first and then parsed, so parsing sees the values just
                    // fetched.
                    settings.BuildPropertyList(serverSettings);

                    settings.ParsePropertyList();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error fetching properties: [getSettings]\n" + ex.Message);
                }

                LogController.Instance.NewMessage("Hämtar inställningar");
                // populate form...
                GlobalSettings.MiscSettings = ServerManager.TheServer.HamtaInstallningar(GlobalSettings.AccessKey);

                // Raises the license failure as ELicenseInvalid, which both callers map to the
                // not-connected layout without a message.
                if (!CommonFunctions.CheckLicense(ServerManager.TheServer))
                    throw new ELicenseInvalid("No licence.");

                // May throw FailedLoginException, which the callers also map to the not-connected
                // layout.
                this.CheckLogin();

                try
                {
                    // Errors from any list fetch are wrapped, so the caller shows them as a
                    // general connection failure.
                    getRegistryValues();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error fetching registry values: " + ex.Message);
                }
            }
            else
            {
                throw new NoServerConfigException();
            }   

        }

        /// <summary>
        /// Returns at once when a user is already logged in, that is when UserID is not -1.
        /// </summary>
        private void CheckLogin()
        {

            // Otherwise the REQUIRE_LOGON setting decides. A missing, null or unreadable setting
            // counts as Never, and only Always opens the login dialog.
            if (settings.UserID == -1)
            {
                // only login when option is set to always
                // get the "login mode" setting
                object loginSettingVal = PrefsRequireLogon.Never;
                try
                {
                    loginSettingVal = settings.GetFormattedProperty("REQUIRE_LOGON", typeof(PrefsRequireLogon));
                    if (loginSettingVal == null)
                        loginSettingVal = PrefsRequireLogon.Never;
                }
                catch(Exception)
                {
                    loginSettingVal = PrefsRequireLogon.Never;
                }

                if (PrefsRequireLogon.Always == (PrefsRequireLogon)loginSettingVal)
                {
                    // always logon
                    LoginFrm login = new LoginFrm();

                    Cursor.Current = Cursors.Default;

                    // Cancelling resets the user to the not-logged-in state and throws
                    // FailedLoginException; every caller catches it.
                    if (DialogResult.OK != login.ShowDialog())
                    {
                        // this is a "hack" to make it refetch each time login is called...
                        settings.UserID = -1;
                        settings.Username = string.Empty;

                        throw new FailedLoginException("Ej inloggad");
                    }
                    else
                    {
                        // After a successful login, enables logout, stores the user, and loads
                        // that user's settings through the same build-then-parse steps as the
                        // server-wide settings.
                        miLogout.Enabled = true;

                        settings.UserID = login.UserID;
                        settings.Username = login.UserName;
                        TProperty[] userSettings = ServerManager.TheServer.getSettings(GlobalSettings.AccessKey, login.UserID.ToString());
                        settings.BuildPropertyList(userSettings);
                        settings.ParsePropertyList();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Like the other list getters: it fetches only while the list is null, starts the list
        /// with a blank entry, then appends the server results. If the server call throws, the list
        /// stays non-null with only the blank entry, so later calls do not retry until the list is
        /// reset to null.
        /// </summary>
        private static void GetMethodsOfDelivery()
        {
            if (GlobalSettings.LevSatt == null)
            {
                GlobalSettings.LevSatt = new List<ReferensLista>();
                GlobalSettings.LevSatt.Add(new ReferensLista(string.Empty, string.Empty));
                LogController.Instance.NewMessage("Hämtar leveranssätt");
                TLevsattet[] LevList = ServerManager.TheServer.HamtaLeveranssatt(GlobalSettings.AccessKey);
                foreach (TLevsattet LevSatt in LevList)
                {
                    GlobalSettings.LevSatt.Add(new ReferensLista(LevSatt.Kod, LevSatt.Namn));
                }
            }

        }
        
        /// <summary>
        /// Returns early if the quick texts are already cached; the server call here takes no
        /// access key.
        /// </summary>
        private static void GetSnabbTexter()
        {
            if (GlobalSettings.SnabbTexterAL != null)
                return;
     
            GlobalSettings.SnabbTexterAL = new ArrayList();
            GlobalSettings.SnabbTexterAL.Add(new TextLista(string.Empty));
            LogController.Instance.NewMessage("Hämtar snabbtexter");
            string[] snabbtextLista = ServerManager.TheServer.HamtaTexter();
            foreach (string SnabbText in snabbtextLista)
            {
                GlobalSettings.SnabbTexterAL.Add(new TextLista(SnabbText));
            }
        }

        private static void GetSokTexter()
        {
            if (GlobalSettings.SnabbSokTexterAL != null)
                return;

            GlobalSettings.SnabbSokTexterAL = new ArrayList();
            // The first two entries are fixed items, so the server's search texts start at index
            // 2.
            GlobalSettings.SnabbSokTexterAL.Add(new TextLista("Snabbsöktexter...."));
            GlobalSettings.SnabbSokTexterAL.Add(new TextLista("Rensa sökfält"));
            LogController.Instance.NewMessage("Hämtar söktexter");
            string[] snabbText = ServerManager.TheServer.HamtaSokTexter(GlobalSettings.AccessKey);
            foreach (string Text in snabbText)
            {
                GlobalSettings.SnabbSokTexterAL.Add(new TextLista(Text));
            }
        }

        /// <summary>
        /// Salesmen and our-reference lists come from the same HamtaReferenser call with different
        /// type keys.
        /// </summary>
        private static void GetSalesmen()
        {
            if (GlobalSettings.SaljareAL != null)
                return;

            GlobalSettings.SaljareAL = new ArrayList();
            GlobalSettings.SaljareAL.Add(new ReferensLista(string.Empty, string.Empty));
            LogController.Instance.NewMessage("Hämtar säljare");
            TReferens[] SaljareList = ServerManager.TheServer.HamtaReferenser(GlobalSettings.AccessKey, "saljare", string.Empty);
            foreach (TReferens Saljare in SaljareList)
            {
                GlobalSettings.SaljareAL.Add(new ReferensLista(Saljare.Kod, Saljare.Namn));
            }
        }

        private static void GetOurRef()
        {
            if (GlobalSettings.VarRefAL != null)
                return;

            
            GlobalSettings.VarRefAL = new ArrayList();
            GlobalSettings.VarRefAL.Add(new ReferensLista(string.Empty, string.Empty));
            LogController.Instance.NewMessage("Hämtar vår referens");
            TReferens[] ourRefList = ServerManager.TheServer.HamtaReferenser(GlobalSettings.AccessKey, "varref", string.Empty);
            foreach (TReferens ourRef in ourRefList)
            {
                GlobalSettings.VarRefAL.Add(new ReferensLista(ourRef.Kod, ourRef.Namn));
            }
        }

        private static void GetCountryCodes()
        {
            if (GlobalSettings.CountryCodesAL != null)
                return;

            GlobalSettings.CountryCodesAL = new ArrayList();
            LogController.Instance.NewMessage("Hämtar landskoder.");
            TReferens[] ourRefList = ServerManager.TheServer.HamtaReferenser(GlobalSettings.AccessKey, "land", string.Empty);
            // The blank entry is added after the server call, so when that call throws the list is
            // left non-null and empty, with a count of 0.
            GlobalSettings.CountryCodesAL.Add(new ReferensLista(string.Empty, string.Empty));
            foreach (TReferens cc in ourRefList)
            {
                GlobalSettings.CountryCodesAL.Add(new ReferensLista(cc.Kod, cc.Namn));
            }
        }

        /// <summary>
        /// Same pattern as the others, but it fills a typed list of ResultatEnhetModel instead of
        /// an ArrayList.
        /// </summary>
        private static void GetProfitCenters()
        {
            if (GlobalSettings.ResultatEnheterAL != null)
                return;

            GlobalSettings.ResultatEnheterAL = new List<ResultatEnhetModel>();
            GlobalSettings.ResultatEnheterAL.Add(new ResultatEnhetModel(string.Empty, string.Empty));
            LogController.Instance.NewMessage("Hämtar resultatenheter.");
            var resultatList = ServerManager.TheServer.HamtaReferenser(GlobalSettings.AccessKey, "resultatenhet", string.Empty);
            foreach (var item in resultatList)
            {
                GlobalSettings.ResultatEnheterAL.Add(new ResultatEnhetModel(item.Kod, item.Namn));
            }
        }

        /// <summary>
        /// Template order. It checks the license and login, creates the template dialog and a fresh
        /// OrderFrm in the static frmOrder, then shows the dialog modally. Login failure shows a
        /// message, and other errors show their text.
        /// </summary>
        private void OrderFrMallBtn_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
              
                    if (!CommonFunctions.CheckLicense(ServerManager.TheServer))
                        return;

                    this.CheckLogin();

                    frmOrderFrMall = new NyOrderFrMall();
                   
                    frmOrder = new OrderFrm();

                    Cursor.Current = Cursors.Default;

                    frmOrderFrMall.ShowDialog();
   
            }
            catch (FailedLoginException)
            {
                MessageBox.Show("Inloggning krävs");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saved order. The inner finally resets the cursor before the modal dialog opens and also
        /// on the early return after a failed license check.
        /// </summary>
        private void HamtaSparadOrderbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (!CommonFunctions.CheckLicense(ServerManager.TheServer))
                        return;

                    this.CheckLogin();

                    frmOrderHamtad = new frmTempOrder();
                    frmOrder = new OrderFrm();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                frmOrderHamtad.ShowDialog();
            }
            catch (FailedLoginException)
            {
                MessageBox.Show("Inloggning krävs");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Admin order, following the same license, login and cursor-reset order as the saved-order
        /// handler.
        /// </summary>
        private void ButtonHamtaFrAdmin_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (!CommonFunctions.CheckLicense(ServerManager.TheServer))
                        return;

                    this.CheckLogin();

                    frmHamtaOrder = new HamtaOrderFrm();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                frmHamtaOrder.ShowDialog();
            }
            catch (FailedLoginException)
            {
                MessageBox.Show("Inloggning krävs");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

      

        /// <summary>
        /// Clears temporarily saved orders by deleting every file in the order folder next to the
        /// executable's module; subfolders are left alone.
        /// </summary>
        private void menuItem4_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);


                // If the folder is missing, or a delete fails, the exception message is shown and
                // the remaining files stay.
                foreach (string f in Directory.GetFiles(path + @"\order"))
                {
                    File.Delete(f);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fetches the reference lists at most once per 30 minutes. Example: with a last fetch at
        /// minute 0, a call at minute 20 returns at once because 20 &lt; 30, and a call at minute
        /// 31 fetches.
        /// </summary>
        private void getRegistryValues()
        {
            if (lastRegistryRequest != null)
            {
                if ((DateTime.Now - lastRegistryRequest.Value).TotalMinutes < 30)
                {
                    // do not update
                    return;
                }
            }
            // now, replace registry request time
            lastRegistryRequest = DateTime.Now;

            // The timestamp is stored just before these calls, so a fetch that fails still counts
            // as fresh for the next 30 minutes. Each getter skips a list that is already filled,
            // so only null lists reach the server.
            GetMethodsOfDelivery();
            GetSnabbTexter();
            GetSokTexter();
            GetSalesmen();
            GetOurRef();
            GetProfitCenters();
            GetCountryCodes();
            GetProjects();
            GetPrinters();
        }

        /// <summary>
        /// Runs on every pass of getRegistryValues that gets past the time window; it has no cache
        /// check of its own here.
        /// </summary>
        private static void GetPrinters()
        {
            new PrintController().GetPrinters();
        }

        private static void GetProjects()
        {
            if (GlobalSettings.Projects != null)
                return;

            // Created empty before the AllowProjects check, so when projects are off the list
            // stays empty and non-null and the server is not asked again until it is reset.
            GlobalSettings.Projects = new List<ProjectListItem>();

            if (!GlobalSettings.AllowProjects)
                return;

            LogController.Instance.NewMessage("Hämtar projekt.");
            // Requests only active projects.
            TProjekt[] refLst = ServerManager.TheServer.HamtaProjektLista(TProjektSelectionMode.EndastAktiv);
            foreach (TProjekt Ref in refLst)
            {
                GlobalSettings.Projects.Add(new ProjectListItem(Ref));
            }
        }

        /// <summary>
        /// Forgets the user, as a failed login does; the next CheckLogin asks again.
        /// </summary>
        private void miLogout_Click(object sender, System.EventArgs e)
        {
            settings.UserID = -1;
            settings.Username = string.Empty;
            // Stays disabled until CheckLogin logs a user in again.
            miLogout.Enabled = false;
        }

        /// <summary>
        /// Connect button. It reconnects without reloading settings from the registry. The expected
        /// exception types quietly show the not-connected layout; any other error also shows
        /// "connection failed" with its text.
        /// </summary>
        private void btnReconnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.InitiateServerConnection();
                this.DisplayOnlineConnected();
            }
            catch (NoServerConfigException)
            {
                this.DisplayOnlineNotConnected();
            }
            catch (ELicenseInvalid)
            {
                this.DisplayOnlineNotConnected();
            }
            catch (ELicenseCount)
            {
                this.DisplayOnlineNotConnected();
            }
            catch (FailedLoginException)
            {
                this.DisplayOnlineNotConnected();
            }
            catch(Exception ex)
            {
                this.DisplayOnlineNotConnected();
                MessageBox.Show("Anslutning misslyckades: " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Hides all four order panels and shows the connect/address group; this is the inverse of
        /// DisplayOnlineConnected.
        /// </summary>
        private void DisplayOnlineNotConnected()
        {
            spcsOrderPanel.Visible = false;
            NyOrderPanel.Visible = false;
            sparadOrderPanel.Visible = false;
            nyOrderMallPanel.Visible = false;

            reconnectGroupPanel.Visible = true;
        }

        private void DisplayOnlineConnected()
        {
            spcsOrderPanel.Visible = true;
            NyOrderPanel.Visible = true;
            sparadOrderPanel.Visible = true;
            nyOrderMallPanel.Visible = true;

            reconnectGroupPanel.Visible = false;

            // Focuses the new-order button, so Up/Down navigation starts there.
            NyOrderBtn.Focus();
        }

        /// <summary>
        /// With KeyPreview set, the form sees the keys first. Up moves forward in tab order and
        /// Down moves backward, wrapping at the ends and including nested controls. Handled keeps
        /// the key from the focused control.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                Control ctrol = GetActiveControl();
                SelectNextControl(ctrol, true, true, true, true);
            }
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Control ctrol = GetActiveControl();
                SelectNextControl(ctrol, false, true, true, true);
            }
        }

        /// <summary>
        /// Falls back to the form itself when no focused control is found, so selection then starts
        /// among the form's own children.
        /// </summary>
        private Control GetActiveControl()
        {
            Control focusedControl = FormFocusHelper.FindFocusedControl(this);
            if (focusedControl == null)
                focusedControl = this;

            return focusedControl;
        }

        /// <summary>
        /// Clears the cached lists and the time of the last fetch, so the next order fetches them
        /// again.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            GlobalSettings.ClearItems();
            lastRegistryRequest = null;
            MessageBox.Show("Register cache har rensats.\nNya värden hämtas i samband med nästa order.");
        }

        /// <summary>
        /// Refresh menu item: clears the lists and the timestamp, then fetches at once, while the
        /// cache-clear item waits for the next order.
        /// </summary>
        private void menuItem3_Click_1(object sender, EventArgs e)
        {
            GlobalSettings.ClearItems();
            lastRegistryRequest = null;
            getRegistryValues();
        }

        /// <summary>
        /// Opens a fixed web address through ShellHelper.
        /// </summary>
        private void OpenWebButton_Click(object sender, EventArgs e)
        {
            ShellHelper.OpenWebAddress("http://www.sunet.se");

        }

        

        /// <summary>
        /// Opens the configured server name as a web address.
        /// </summary>
        private void OpenSrvButton_Click(object sender, EventArgs e)
        {
            ShellHelper.OpenWebAddress(GlobalSettings.NiceServerName);
        }      

    }
}
