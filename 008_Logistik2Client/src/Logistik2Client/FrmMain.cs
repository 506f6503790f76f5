/*
 * Runs the start menu of a handheld warehouse client. It loads settings from the registry,
 * connects to a server and offers an update. It then shows a button panel for each licensed
 * function plus two panels that are always on, and a status area with the client and server
 * versions. FrmMain_Load and ReConnect share one path: LoadRegistry, InitServerConnection,
 * getServerVersion, the property lists and barcode parser, EnableButtons, then the version labels.
 * Any failure falls back to DisableButtons and DisplayReconnectButtons. Seven buttons blank the
 * shared credentials, wait for the network and call LogIn before opening their modal dialog; digit
 * keys click the buttons collected by EnableButtons.
 */
using System;
using RemObjects.SDK;
using System.Collections;
using System.Reflection;
using System.Windows.Forms; //DE
using System.Drawing;
using System.Data; //DE
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;
using System.Threading;
using System.Collections.Generic;

using Logistik2Client.Models;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.Helpers;
using Logistik2Client.Controllers;


namespace Logistik2Client
{
    public class FrmMain : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem settingsMenuItem;
        private System.Windows.Forms.MenuItem avslutaMI;
        private System.Windows.Forms.MenuItem menuitemArtInfo;
        private System.Windows.Forms.MenuItem menuItem5;
        private Panel panel1;
        private Panel frontOrderPanel;
        private Button orderplckBtn;
        private Panel frontInleveransPanel;
        private Panel frontInleveransMixedPanel;
        private Button inleveransBtn;

        public ArrayList levsattAL;
        public ArrayList texterAL;
        public DataSet levDS;
        private Button inleveransBtn2;
        private InputPanel inputPanel1;
        private Panel fronInventoryPanel;
        private Button inventeringBtn;
        private Panel frontManUtlevPanel;
        private Button manuellUtlevBtn;
        private Panel frontManInPanel;
        private Panel frontArtInfoPanel;
        private Button btnArtikelInformation;
        private Panel frontReconnectPanel;
        private Button openSrvBtn;
        private Button openWebBtn;
        private Button reconnectBtn;
        private Panel panel9;
        private Button manuellInlevBtn;
        private PictureBox inleveransPicture;
        private PictureBox inleveransPicture2;
        private PictureBox inventoryPicture;
        private PictureBox manualOutPicture;
        private PictureBox manualInPicture;
        private PictureBox articleInfoPicture;
        private PictureBox openServerPicture;
        private PictureBox reconnectPicture;
        private Panel frontCreateBest;
        private PictureBox createBestPicture;
        private Button createBestBtn;
        private PictureBox orderPicture;
        private Label serverVerLabel;
        private Label serverVersionLabel;
        private Label clientVersionLabel;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox connectionImage;
        private Panel frontDeliveryPanel;
        private PictureBox pictureBox1;
        private Button deliveryBtn;
        private PictureBox openWebPicture;
        /// <summary>
        /// Buttons reachable by the digit keys, in the order EnableButtons lists them: digit N
        /// clicks entry N-1. It is null in the not-connected state, which makes TriggerHotKey
        /// return without doing anything.
        /// </summary>
        private List<Control> hotKeyRegistry;
        private Panel frontArticlePanel;
        private PictureBox pictureBox4;
        private Button placeArticleButton;
        /// <summary>
        /// Created in FrmMain_Load, where InitScanners receives this form. Being static, it is
        /// shared by every FrmMain instance.
        /// </summary>
        public static Logistik2ClientI l2c;
        
        
        public void ButtonPressed(int button)
        {
        }

        /// <summary>
        /// Constructed by field initializers, which run before the constructor body, so before the
        /// splash form and the controls are created.
        /// </summary>
        public Opticon.Bcrctl.BarcodeDecoder opticonh22decoder = new Opticon.Bcrctl.BarcodeDecoder();
        public Opticon.Bcrctl.BarcodeReader opticonh22reader = new Opticon.Bcrctl.BarcodeReader();


        /// <summary>
        /// The splash form is created before the controls are built. FrmMain_Load closes it in its
        /// outermost finally, whether loading succeeds, fails or returns early after an update.
        /// </summary>
        public FrmMain()
		{
            /*
             * Nu sker initiering av klassen som hanterar våra globala formulär, 
             * med splash screen och annat som vi vill ha till alla formulär som 
             * kommer efter splashscreen.
             */
            CommonFormStore.CreateSplashForm();
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// 
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			base.Dispose( disposing );
			}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		/// </summary>
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuitemArtInfo = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.settingsMenuItem = new System.Windows.Forms.MenuItem();
            this.avslutaMI = new System.Windows.Forms.MenuItem();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.frontOrderPanel = new System.Windows.Forms.Panel();
            this.orderPicture = new System.Windows.Forms.PictureBox();
            this.orderplckBtn = new System.Windows.Forms.Button();
            this.frontInleveransPanel = new System.Windows.Forms.Panel();
            this.inleveransPicture = new System.Windows.Forms.PictureBox();
            this.inleveransBtn = new System.Windows.Forms.Button();
            this.inleveransPicture2 = new System.Windows.Forms.PictureBox();
            this.frontInleveransMixedPanel = new System.Windows.Forms.Panel();
            this.inleveransBtn2 = new System.Windows.Forms.Button();
            this.fronInventoryPanel = new System.Windows.Forms.Panel();
            this.inventoryPicture = new System.Windows.Forms.PictureBox();
            this.inventeringBtn = new System.Windows.Forms.Button();
            this.frontManUtlevPanel = new System.Windows.Forms.Panel();
            this.manualOutPicture = new System.Windows.Forms.PictureBox();
            this.manuellUtlevBtn = new System.Windows.Forms.Button();
            this.frontManInPanel = new System.Windows.Forms.Panel();
            this.manualInPicture = new System.Windows.Forms.PictureBox();
            this.manuellInlevBtn = new System.Windows.Forms.Button();
            this.frontArtInfoPanel = new System.Windows.Forms.Panel();
            this.articleInfoPicture = new System.Windows.Forms.PictureBox();
            this.btnArtikelInformation = new System.Windows.Forms.Button();
            this.frontReconnectPanel = new System.Windows.Forms.Panel();
            this.openServerPicture = new System.Windows.Forms.PictureBox();
            this.reconnectPicture = new System.Windows.Forms.PictureBox();
            this.openWebPicture = new System.Windows.Forms.PictureBox();
            this.openSrvBtn = new System.Windows.Forms.Button();
            this.openWebBtn = new System.Windows.Forms.Button();
            this.reconnectBtn = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.connectionImage = new System.Windows.Forms.PictureBox();
            this.serverVersionLabel = new System.Windows.Forms.Label();
            this.clientVersionLabel = new System.Windows.Forms.Label();
            this.serverVerLabel = new System.Windows.Forms.Label();
            this.frontCreateBest = new System.Windows.Forms.Panel();
            this.createBestPicture = new System.Windows.Forms.PictureBox();
            this.createBestBtn = new System.Windows.Forms.Button();
            this.frontDeliveryPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.deliveryBtn = new System.Windows.Forms.Button();
            this.frontArticlePanel = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.placeArticleButton = new System.Windows.Forms.Button();
            this.frontOrderPanel.SuspendLayout();
            this.frontInleveransPanel.SuspendLayout();
            this.frontInleveransMixedPanel.SuspendLayout();
            this.fronInventoryPanel.SuspendLayout();
            this.frontManUtlevPanel.SuspendLayout();
            this.frontManInPanel.SuspendLayout();
            this.frontArtInfoPanel.SuspendLayout();
            this.frontReconnectPanel.SuspendLayout();
            this.panel9.SuspendLayout();
            this.frontCreateBest.SuspendLayout();
            this.frontDeliveryPanel.SuspendLayout();
            this.frontArticlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItem2);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuitemArtInfo);
            this.menuItem2.MenuItems.Add(this.menuItem5);
            this.menuItem2.MenuItems.Add(this.settingsMenuItem);
            this.menuItem2.MenuItems.Add(this.avslutaMI);
            this.menuItem2.Text = "Arkiv";
            // 
            // menuitemArtInfo
            // 
            this.menuitemArtInfo.Text = "Art.info";
            this.menuitemArtInfo.Click += new System.EventHandler(this.MiArtInfo_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Text = "Inställningar";
            this.settingsMenuItem.Click += new System.EventHandler(this.ButtonShowSettings_Click);
            // 
            // avslutaMI
            // 
            this.avslutaMI.Text = "Avsluta";
            this.avslutaMI.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(227, 18);
            // 
            // frontOrderPanel
            // 
            this.frontOrderPanel.Controls.Add(this.orderPicture);
            this.frontOrderPanel.Controls.Add(this.orderplckBtn);
            this.frontOrderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontOrderPanel.Location = new System.Drawing.Point(0, 18);
            this.frontOrderPanel.Name = "frontOrderPanel";
            this.frontOrderPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // orderPicture
            // 
            this.orderPicture.Image = ((System.Drawing.Image)(resources.GetObject("orderPicture.Image")));
            this.orderPicture.Location = new System.Drawing.Point(12, 9);
            this.orderPicture.Name = "orderPicture";
            this.orderPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // orderplckBtn
            // 
            this.orderplckBtn.BackColor = System.Drawing.Color.White;
            this.orderplckBtn.Location = new System.Drawing.Point(6, 2);
            this.orderplckBtn.Name = "orderplckBtn";
            this.orderplckBtn.Size = new System.Drawing.Size(218, 37);
            this.orderplckBtn.TabIndex = 3;
            this.orderplckBtn.Text = "Orderplockning";
            this.orderplckBtn.Click += new System.EventHandler(this.OrderplckBtn_Click);
            // 
            // frontInleveransPanel
            // 
            this.frontInleveransPanel.Controls.Add(this.inleveransPicture);
            this.frontInleveransPanel.Controls.Add(this.inleveransBtn);
            this.frontInleveransPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontInleveransPanel.Location = new System.Drawing.Point(0, 60);
            this.frontInleveransPanel.Name = "frontInleveransPanel";
            this.frontInleveransPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // inleveransPicture
            // 
            this.inleveransPicture.Image = ((System.Drawing.Image)(resources.GetObject("inleveransPicture.Image")));
            this.inleveransPicture.Location = new System.Drawing.Point(12, 9);
            this.inleveransPicture.Name = "inleveransPicture";
            this.inleveransPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // inleveransBtn
            // 
            this.inleveransBtn.BackColor = System.Drawing.Color.White;
            this.inleveransBtn.Location = new System.Drawing.Point(6, 3);
            this.inleveransBtn.Name = "inleveransBtn";
            this.inleveransBtn.Size = new System.Drawing.Size(218, 37);
            this.inleveransBtn.TabIndex = 4;
            this.inleveransBtn.Text = "Inleverans";
            this.inleveransBtn.Click += new System.EventHandler(this.InleveransBtn_Click);
            // 
            // inleveransPicture2
            // 
            this.inleveransPicture2.Image = ((System.Drawing.Image)(resources.GetObject("inleveransPicture2.Image")));
            this.inleveransPicture2.Location = new System.Drawing.Point(12, 9);
            this.inleveransPicture2.Name = "inleveransPicture2";
            this.inleveransPicture2.Size = new System.Drawing.Size(24, 24);
            // 
            // frontInleveransMixedPanel
            // 
            this.frontInleveransMixedPanel.Controls.Add(this.inleveransPicture2);
            this.frontInleveransMixedPanel.Controls.Add(this.inleveransBtn2);
            this.frontInleveransMixedPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontInleveransMixedPanel.Location = new System.Drawing.Point(0, 102);
            this.frontInleveransMixedPanel.Name = "frontInleveransMixedPanel";
            this.frontInleveransMixedPanel.Size = new System.Drawing.Size(227, 42);
            this.frontInleveransMixedPanel.Visible = false;
            // 
            // inleveransBtn2
            // 
            this.inleveransBtn2.BackColor = System.Drawing.Color.White;
            this.inleveransBtn2.Location = new System.Drawing.Point(6, 3);
            this.inleveransBtn2.Name = "inleveransBtn2";
            this.inleveransBtn2.Size = new System.Drawing.Size(218, 37);
            this.inleveransBtn2.TabIndex = 4;
            this.inleveransBtn2.Text = "Inleverans - Mix";
            this.inleveransBtn2.Click += new System.EventHandler(this.InleveransBtn2_Click);
            // 
            // fronInventoryPanel
            // 
            this.fronInventoryPanel.Controls.Add(this.inventoryPicture);
            this.fronInventoryPanel.Controls.Add(this.inventeringBtn);
            this.fronInventoryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fronInventoryPanel.Location = new System.Drawing.Point(0, 186);
            this.fronInventoryPanel.Name = "fronInventoryPanel";
            this.fronInventoryPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // inventoryPicture
            // 
            this.inventoryPicture.Image = ((System.Drawing.Image)(resources.GetObject("inventoryPicture.Image")));
            this.inventoryPicture.Location = new System.Drawing.Point(12, 9);
            this.inventoryPicture.Name = "inventoryPicture";
            this.inventoryPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // inventeringBtn
            // 
            this.inventeringBtn.BackColor = System.Drawing.Color.White;
            this.inventeringBtn.Location = new System.Drawing.Point(6, 4);
            this.inventeringBtn.Name = "inventeringBtn";
            this.inventeringBtn.Size = new System.Drawing.Size(218, 37);
            this.inventeringBtn.TabIndex = 1;
            this.inventeringBtn.Text = "Inventering";
            this.inventeringBtn.Click += new System.EventHandler(this.InventeringBtn_Click);
            // 
            // frontManUtlevPanel
            // 
            this.frontManUtlevPanel.Controls.Add(this.manualOutPicture);
            this.frontManUtlevPanel.Controls.Add(this.manuellUtlevBtn);
            this.frontManUtlevPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontManUtlevPanel.Location = new System.Drawing.Point(0, 270);
            this.frontManUtlevPanel.Name = "frontManUtlevPanel";
            this.frontManUtlevPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // manualOutPicture
            // 
            this.manualOutPicture.Image = ((System.Drawing.Image)(resources.GetObject("manualOutPicture.Image")));
            this.manualOutPicture.Location = new System.Drawing.Point(12, 9);
            this.manualOutPicture.Name = "manualOutPicture";
            this.manualOutPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // manuellUtlevBtn
            // 
            this.manuellUtlevBtn.BackColor = System.Drawing.Color.White;
            this.manuellUtlevBtn.Location = new System.Drawing.Point(6, 4);
            this.manuellUtlevBtn.Name = "manuellUtlevBtn";
            this.manuellUtlevBtn.Size = new System.Drawing.Size(218, 37);
            this.manuellUtlevBtn.TabIndex = 2;
            this.manuellUtlevBtn.Text = "Manuell utleverans";
            this.manuellUtlevBtn.Click += new System.EventHandler(this.ManuellUtlevBtn_Click);
            // 
            // frontManInPanel
            // 
            this.frontManInPanel.Controls.Add(this.manualInPicture);
            this.frontManInPanel.Controls.Add(this.manuellInlevBtn);
            this.frontManInPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontManInPanel.Location = new System.Drawing.Point(0, 312);
            this.frontManInPanel.Name = "frontManInPanel";
            this.frontManInPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // manualInPicture
            // 
            this.manualInPicture.Image = ((System.Drawing.Image)(resources.GetObject("manualInPicture.Image")));
            this.manualInPicture.Location = new System.Drawing.Point(12, 9);
            this.manualInPicture.Name = "manualInPicture";
            this.manualInPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // manuellInlevBtn
            // 
            this.manuellInlevBtn.BackColor = System.Drawing.Color.White;
            this.manuellInlevBtn.Location = new System.Drawing.Point(6, 4);
            this.manuellInlevBtn.Name = "manuellInlevBtn";
            this.manuellInlevBtn.Size = new System.Drawing.Size(218, 37);
            this.manuellInlevBtn.TabIndex = 2;
            this.manuellInlevBtn.Text = "Manuell inleverans";
            this.manuellInlevBtn.Click += new System.EventHandler(this.ManuellInlevBtn_Click);
            // 
            // frontArtInfoPanel
            // 
            this.frontArtInfoPanel.Controls.Add(this.articleInfoPicture);
            this.frontArtInfoPanel.Controls.Add(this.btnArtikelInformation);
            this.frontArtInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontArtInfoPanel.Location = new System.Drawing.Point(0, 354);
            this.frontArtInfoPanel.Name = "frontArtInfoPanel";
            this.frontArtInfoPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // articleInfoPicture
            // 
            this.articleInfoPicture.Image = ((System.Drawing.Image)(resources.GetObject("articleInfoPicture.Image")));
            this.articleInfoPicture.Location = new System.Drawing.Point(12, 9);
            this.articleInfoPicture.Name = "articleInfoPicture";
            this.articleInfoPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // btnArtikelInformation
            // 
            this.btnArtikelInformation.BackColor = System.Drawing.Color.White;
            this.btnArtikelInformation.Location = new System.Drawing.Point(6, 3);
            this.btnArtikelInformation.Name = "btnArtikelInformation";
            this.btnArtikelInformation.Size = new System.Drawing.Size(218, 37);
            this.btnArtikelInformation.TabIndex = 5;
            this.btnArtikelInformation.Text = "Artikelinformation";
            this.btnArtikelInformation.Click += new System.EventHandler(this.BtnArtikelInformation_Click);
            // 
            // frontReconnectPanel
            // 
            this.frontReconnectPanel.Controls.Add(this.openServerPicture);
            this.frontReconnectPanel.Controls.Add(this.reconnectPicture);
            this.frontReconnectPanel.Controls.Add(this.openWebPicture);
            this.frontReconnectPanel.Controls.Add(this.openSrvBtn);
            this.frontReconnectPanel.Controls.Add(this.openWebBtn);
            this.frontReconnectPanel.Controls.Add(this.reconnectBtn);
            this.frontReconnectPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontReconnectPanel.Location = new System.Drawing.Point(0, 438);
            this.frontReconnectPanel.Name = "frontReconnectPanel";
            this.frontReconnectPanel.Size = new System.Drawing.Size(227, 136);
            // 
            // openServerPicture
            // 
            this.openServerPicture.BackColor = System.Drawing.SystemColors.Control;
            this.openServerPicture.Image = ((System.Drawing.Image)(resources.GetObject("openServerPicture.Image")));
            this.openServerPicture.Location = new System.Drawing.Point(12, 94);
            this.openServerPicture.Name = "openServerPicture";
            this.openServerPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // reconnectPicture
            // 
            this.reconnectPicture.BackColor = System.Drawing.SystemColors.Control;
            this.reconnectPicture.Image = ((System.Drawing.Image)(resources.GetObject("reconnectPicture.Image")));
            this.reconnectPicture.Location = new System.Drawing.Point(12, 8);
            this.reconnectPicture.Name = "reconnectPicture";
            this.reconnectPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // openWebPicture
            // 
            this.openWebPicture.BackColor = System.Drawing.SystemColors.Control;
            this.openWebPicture.Image = ((System.Drawing.Image)(resources.GetObject("openWebPicture.Image")));
            this.openWebPicture.Location = new System.Drawing.Point(12, 50);
            this.openWebPicture.Name = "openWebPicture";
            this.openWebPicture.Size = new System.Drawing.Size(24, 27);
            // 
            // openSrvBtn
            // 
            this.openSrvBtn.BackColor = System.Drawing.Color.Transparent;
            this.openSrvBtn.Location = new System.Drawing.Point(6, 89);
            this.openSrvBtn.Name = "openSrvBtn";
            this.openSrvBtn.Size = new System.Drawing.Size(218, 37);
            this.openSrvBtn.TabIndex = 8;
            this.openSrvBtn.Text = "Öppna serveradress";
            this.openSrvBtn.Click += new System.EventHandler(this.OpenSrvBtn_Click);
            // 
            // openWebBtn
            // 
            this.openWebBtn.BackColor = System.Drawing.Color.Transparent;
            this.openWebBtn.Location = new System.Drawing.Point(6, 46);
            this.openWebBtn.Name = "openWebBtn";
            this.openWebBtn.Size = new System.Drawing.Size(218, 37);
            this.openWebBtn.TabIndex = 7;
            this.openWebBtn.Text = "Öppna webbadress";
            this.openWebBtn.Click += new System.EventHandler(this.OpenWebBnt_Click);
            // 
            // reconnectBtn
            // 
            this.reconnectBtn.BackColor = System.Drawing.Color.Transparent;
            this.reconnectBtn.Location = new System.Drawing.Point(6, 3);
            this.reconnectBtn.Name = "reconnectBtn";
            this.reconnectBtn.Size = new System.Drawing.Size(218, 37);
            this.reconnectBtn.TabIndex = 6;
            this.reconnectBtn.Text = "Återanslut";
            this.reconnectBtn.Click += new System.EventHandler(this.ReConnect_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.pictureBox3);
            this.panel9.Controls.Add(this.pictureBox2);
            this.panel9.Controls.Add(this.connectionImage);
            this.panel9.Controls.Add(this.serverVersionLabel);
            this.panel9.Controls.Add(this.clientVersionLabel);
            this.panel9.Controls.Add(this.serverVerLabel);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 574);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(227, 89);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(6, 22);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            // 
            // connectionImage
            // 
            this.connectionImage.BackColor = System.Drawing.SystemColors.Control;
            this.connectionImage.Image = ((System.Drawing.Image)(resources.GetObject("connectionImage.Image")));
            this.connectionImage.Location = new System.Drawing.Point(6, 41);
            this.connectionImage.Name = "connectionImage";
            this.connectionImage.Size = new System.Drawing.Size(16, 16);
            // 
            // serverVersionLabel
            // 
            this.serverVersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.serverVersionLabel.Location = new System.Drawing.Point(28, 22);
            this.serverVersionLabel.Name = "serverVersionLabel";
            this.serverVersionLabel.Size = new System.Drawing.Size(196, 16);
            this.serverVersionLabel.Text = "Server: ";
            // 
            // clientVersionLabel
            // 
            this.clientVersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.clientVersionLabel.Location = new System.Drawing.Point(28, 3);
            this.clientVersionLabel.Name = "clientVersionLabel";
            this.clientVersionLabel.Size = new System.Drawing.Size(196, 16);
            this.clientVersionLabel.Text = "Client:";
            // 
            // serverVerLabel
            // 
            this.serverVerLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.serverVerLabel.Location = new System.Drawing.Point(28, 41);
            this.serverVerLabel.Name = "serverVerLabel";
            this.serverVerLabel.Size = new System.Drawing.Size(196, 38);
            this.serverVerLabel.Text = "Ej ansluten";
            // 
            // frontCreateBest
            // 
            this.frontCreateBest.Controls.Add(this.createBestPicture);
            this.frontCreateBest.Controls.Add(this.createBestBtn);
            this.frontCreateBest.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontCreateBest.Location = new System.Drawing.Point(0, 144);
            this.frontCreateBest.Name = "frontCreateBest";
            this.frontCreateBest.Size = new System.Drawing.Size(227, 42);
            // 
            // createBestPicture
            // 
            this.createBestPicture.Image = ((System.Drawing.Image)(resources.GetObject("createBestPicture.Image")));
            this.createBestPicture.Location = new System.Drawing.Point(12, 8);
            this.createBestPicture.Name = "createBestPicture";
            this.createBestPicture.Size = new System.Drawing.Size(24, 24);
            // 
            // createBestBtn
            // 
            this.createBestBtn.BackColor = System.Drawing.Color.White;
            this.createBestBtn.Location = new System.Drawing.Point(6, 2);
            this.createBestBtn.Name = "createBestBtn";
            this.createBestBtn.Size = new System.Drawing.Size(218, 37);
            this.createBestBtn.TabIndex = 3;
            this.createBestBtn.Text = "Skapa ny beställning";
            this.createBestBtn.Click += new System.EventHandler(this.Bestallning_Click);
            // 
            // frontDeliveryPanel
            // 
            this.frontDeliveryPanel.Controls.Add(this.pictureBox1);
            this.frontDeliveryPanel.Controls.Add(this.deliveryBtn);
            this.frontDeliveryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontDeliveryPanel.Location = new System.Drawing.Point(0, 228);
            this.frontDeliveryPanel.Name = "frontDeliveryPanel";
            this.frontDeliveryPanel.Size = new System.Drawing.Size(227, 42);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            // 
            // deliveryBtn
            // 
            this.deliveryBtn.BackColor = System.Drawing.Color.White;
            this.deliveryBtn.Location = new System.Drawing.Point(6, 3);
            this.deliveryBtn.Name = "deliveryBtn";
            this.deliveryBtn.Size = new System.Drawing.Size(218, 37);
            this.deliveryBtn.TabIndex = 4;
            this.deliveryBtn.Text = "Leverans";
            this.deliveryBtn.Click += new System.EventHandler(this.Delivery_Click);
            // 
            // frontArticlePanel
            // 
            this.frontArticlePanel.Controls.Add(this.pictureBox4);
            this.frontArticlePanel.Controls.Add(this.placeArticleButton);
            this.frontArticlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frontArticlePanel.Location = new System.Drawing.Point(0, 396);
            this.frontArticlePanel.Name = "frontArticlePanel";
            this.frontArticlePanel.Size = new System.Drawing.Size(227, 42);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(12, 9);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            // 
            // placeArticleButton
            // 
            this.placeArticleButton.BackColor = System.Drawing.Color.White;
            this.placeArticleButton.Location = new System.Drawing.Point(6, 3);
            this.placeArticleButton.Name = "placeArticleButton";
            this.placeArticleButton.Size = new System.Drawing.Size(218, 37);
            this.placeArticleButton.TabIndex = 5;
            this.placeArticleButton.Text = "Placera Artikel";
            this.placeArticleButton.Click += new System.EventHandler(this.placeArticleButton_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 60);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.frontReconnectPanel);
            this.Controls.Add(this.frontArticlePanel);
            this.Controls.Add(this.frontArtInfoPanel);
            this.Controls.Add(this.frontManInPanel);
            this.Controls.Add(this.frontManUtlevPanel);
            this.Controls.Add(this.frontDeliveryPanel);
            this.Controls.Add(this.fronInventoryPanel);
            this.Controls.Add(this.frontCreateBest);
            this.Controls.Add(this.frontInleveransMixedPanel);
            this.Controls.Add(this.frontInleveransPanel);
            this.Controls.Add(this.frontOrderPanel);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Text = "DraraLix Logistik";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Closed += new System.EventHandler(this.FrmMain_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.frontOrderPanel.ResumeLayout(false);
            this.frontInleveransPanel.ResumeLayout(false);
            this.frontInleveransMixedPanel.ResumeLayout(false);
            this.fronInventoryPanel.ResumeLayout(false);
            this.frontManUtlevPanel.ResumeLayout(false);
            this.frontManInPanel.ResumeLayout(false);
            this.frontArtInfoPanel.ResumeLayout(false);
            this.frontReconnectPanel.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.frontCreateBest.ResumeLayout(false);
            this.frontDeliveryPanel.ResumeLayout(false);
            this.frontArticlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// 
		/// </summary>
        public static void Main()
        {
            // Runs the message loop until the form closes or Application.Exit is called. Settings,
            // connection and update checks all happen in FrmMain_Load, not here.
            System.Windows.Forms.Application.Run(new FrmMain());
        }


        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
            // CreateSubKey opens the key under HKEY_LOCAL_MACHINE if it exists and creates it
            // otherwise. Any failure, such as missing rights, is swallowed so that exiting always
            // goes ahead.
            try
            {
                RegistryKey Key = Registry.LocalMachine;
                Key.CreateSubKey("Software\\DraraLix\\LogistikClient2s");
            }
            catch { }

            // Close also raises Closed, whose handler does its own cleanup and calls
            // Application.Exit as well.
            this.DialogResult = DialogResult.OK;
            this.Close();
            Application.Exit();
        }

        #region Starta settings-dialogen och läs in registerinställningar
        /// <summary>
        /// ReConnect runs after the dialog in every case, including when the dialog threw. Settings
        /// changed there are used at once, and a failed connection switches the form to the
        /// reconnect panel.
        /// </summary>
        private void ButtonShowSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (SettingsFrm f = new SettingsFrm())
                {
                    f.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ett fel uppstod:\n" + ex.Message);
            }
            ReConnect();
        }
        #endregion

        /// <summary>
        /// Each cleanup step sits in its own try, so one failing step does not skip the next.
        /// Global forms are cleaned before the scanners.
        /// </summary>
        private void FrmMain_Closed(object sender, System.EventArgs e)
        {
            try
            {
                RegistryKey Key = Registry.LocalMachine;
                Key.CreateSubKey("Software\\DraraLix\\LogistikClient2s");
            }
            catch { }

            try
            {
                Logistik2ClientI.CleanGlobalForms();
            }
            catch { }
            try
            {
                Logistik2ClientI.CleanScanners();
            }
            catch { }

            // Reached even when every cleanup step failed.
            System.Windows.Forms.Application.Exit();
        }
        private void ReConnect_Click(object sender, System.EventArgs e)
        {
            ReConnect();
        }

        /// <summary>
        /// Username and Password on the shared Authentic object are blanked before LogIn, so this
        /// path always sends empty credentials. After a successful login, dispatchers and package
        /// codes are loaded before OrderListFrm opens. A false result and an exception both end in
        /// the login-failed message; the exception path also shows the exception text.
        /// </summary>
        private void OrderplckBtn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Logistik2ClientI.setting.Authentic.Username = string.Empty;
            Logistik2ClientI.setting.Authentic.Password = string.Empty;

            try
            {
                // Either returns once the network is usable or throws; a throw lands in the catch
                // below, and the list is not opened.
                Logistik2ClientI.WaitForNetwork();

                if (Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                {
                    Logistik2ClientI.setting.GetDispatchers();
                    Logistik2ClientI.setting.GetPackageCodes();
                    
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    OrderListFrm f = new OrderListFrm();
                    
                    // Must be set before ShowDialog, because ShowDialog blocks until the list is
                    // closed.
                    f.updateOnActive = true;
                    f.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.\n\nFelkod: " + ex.Message);
            }
        }

        /// <summary>
        /// Same login sequence as order picking, but nothing is loaded before InvMain opens. An
        /// exception shows only its own message.
        /// </summary>
        private void InventeringBtn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Logistik2ClientI.setting.Authentic.Username = string.Empty;
            Logistik2ClientI.setting.Authentic.Password = string.Empty;

            try
            {
                Logistik2ClientI.WaitForNetwork();

                if (Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    InvMain f = new InvMain();
                    f.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After login, projects and profit centres are fetched before ManUtLevMain opens. An error
        /// in either fetch lands in the catch, and the dialog is then not shown.
        /// </summary>
        private void ManuellUtlevBtn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Logistik2ClientI.setting.Authentic.Username = string.Empty;
            Logistik2ClientI.setting.Authentic.Password = string.Empty;

            try
            {
                Logistik2ClientI.WaitForNetwork();

                if (Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                {
                    ProjectController.Instance.GetProjects(false);
                    ProfitCentreController.Instance.GetProfitCentres(false);

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    ManUtLevMain f = new ManUtLevMain();
                    f.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The inner finally restores the cursor on every path. The innermost catch reports errors
        /// raised while the dialog runs, so those are not shown as a login failure. Only errors
        /// from WaitForNetwork, LogIn or constructing the form reach the outer catch. The using
        /// disposes the dialog once it closes.
        /// </summary>
        private void InleveransBtn2_Click(object sender, System.EventArgs e)
        {
            Logistik2ClientI.setting.Authentic.Username = string.Empty;
            Logistik2ClientI.setting.Authentic.Password = string.Empty;
            try
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    Logistik2ClientI.WaitForNetwork();

                    if (Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                    {
                        using (FrmInleverans2 inleverans2F = new FrmInleverans2())
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            try
                            {
                                inleverans2F.ShowDialog();
                            }
                            catch (System.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("Ett fel uppstod i dialogen:\n\r" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                    }
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.\n\nFelkod: " + ex.Message);
            }

        }

        /// <summary>
        /// Same login sequence as order picking, opening BestListFrm with no data loaded
        /// beforehand.
        /// </summary>
        private void InleveransBtn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Logistik2ClientI.setting.Authentic.Username = string.Empty;
            Logistik2ClientI.setting.Authentic.Password = string.Empty;

            try
            {
                Logistik2ClientI.WaitForNetwork();

                if (Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    BestListFrm f = new BestListFrm();
                    f.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                }

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.\n\nFelkod: " + ex.Message);
            }
        }

        /// <summary>
        /// The Settings object is created first, because LoadRegistry and the rest of the
        /// connection path read Logistik2ClientI.setting. There are three layers: the outer finally
        /// closes the splash form, the middle finally resets the cursor, and the inner catch turns
        /// any connection error into the not-connected state.
        /// </summary>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                Logistik2ClientI.setting = new Settings();
                EnvironHelper.CheckRegionalSettings();
                l2c = new Logistik2ClientI();
                try
                {
                    // A scanner failure only shows a message; the connection attempt still
                    // follows.
                    l2c.InitScanners(this);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Misslyckades med att slå på scanner: " + ex.Message);
                }
                // Repeats the designer setting. With it, the form's KeyDown sees digit and arrow
                // keys before the focused button does.
                this.KeyPreview = true;
                try
                {
                    try
                    {
                        // Läs från registerts
                        if (Logistik2ClientI.setting.LoadRegistry())
                        {
                            // Any exception from connecting or from getServerVersion skips the
                            // rest of this block and lands in the catch below, which switches the
                            // form to the not-connected state.
                            Logistik2ClientI.setting.InitServerConnection();
                            {
                                LogController.Instance.NewMessage("Ansluter ...");
                                TVersionInfo versionInfoFromServer = Logistik2ClientI.theServer.getServerVersion();
                                LogController.Instance.NewMessage("Ansluten, söker efter uppdateringar.");
                                UpdateController update;
                                try
                                {
                                    update = new UpdateController();
                                    // A non-null result means an update is available. It is
                                    // offered with Yes as the default button, and declining simply
                                    // continues the normal startup.
                                    var retVal = UpdateController.CheckForUpdate();

                                    if (retVal != null)
                                    {
                                        if (DialogResult.Yes == MessageBox.Show("Uppdatering finns hämta nu?", "Hämta uppdatering?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                                        {
                                            // When the update succeeds, the application shuts
                                            // down. The return skips the remaining setup, while
                                            // both finally blocks still run, so the cursor is
                                            // reset and the splash form is closed.
                                            if (UpdateController.Update(retVal))
                                            {
                                                this.Close();
                                                Application.Exit();
                                                Application.DoEvents();
                                                return;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // A failed update check or download is recorded and followed
                                    // by a two-second pause. Startup then continues as if no
                                    // update existed.
                                    InitializeAppEventController.Instance.AddEvent("Misslyckades att uppdatera");
                                    Thread.Sleep(2000);
                                }

                                // Reached only after a successful connection. EnableButtons then
                                // reads the licence features to choose which panels appear.
                                Logistik2ClientI.setting.BuildPropertyList();
                                Logistik2ClientI.setting.BuildGridPropertyList();
                                Logistik2ClientI.setting.ResetBarcodeParser();
                                EnableButtons();

                                // The client version is this assembly's version, shown as
                                // major.minor.build.revision with an S appended.
                                Version clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                                UpdateVersionInfoConnected(clientVersion, versionInfoFromServer);
                            }
                        }
                        else
                        {
                            // No server stored yet: the same not-connected state as a failed
                            // connection, so no function is offered without a server.
                            UpdateVersionInfoNotConnected(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
                            DisableButtons();
                            DisplayReconnectButtons();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // The cursor is reset before the message box so it does not stay busy
                        // while the box waits for the user.
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        System.Windows.Forms.MessageBox.Show("Anslutning misslyckades: " + ErrorMessageHelper.CleanMessage(ex.Message));

                        Version clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                        UpdateVersionInfoNotConnected(clientVersion);
                        DisableButtons();
                        DisplayReconnectButtons();
                        // Repaints the form after the function panels were hidden and the
                        // reconnect panel shown.
                        this.Invalidate();
                    }
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                /*
                 * Detta gör att den globala splash-screen som kanske finns startad stängs ner
                 * om någon inte gjort det tidigare.
                 */
                CommonFormStore.FinishSplashForm();
            }
        }

        /// <summary>
        /// The {0:s} specifier has no effect on a string, so the label shows ServerName exactly as
        /// stored. The client label appends an S to the version, the server version reads N/A, and
        /// the red icon marks the missing connection.
        /// </summary>
        private void UpdateVersionInfoNotConnected(Version v)
        {
            this.serverVerLabel.Text = string.Format("{0:s}", Logistik2ClientI.setting.ServerName);
            this.clientVersionLabel.Text = string.Format("Klient: {0}S", v);
            this.serverVersionLabel.Text = string.Format("Server: N/A");
            this.connectionImage.Image = Logistik2Client.Properties.Resources.sphere_red_16_h;
        }

        /// <summary>
        /// Enabling the panel here does not bring back digit hotkeys. Every caller runs
        /// DisableButtons first, which leaves hotKeyRegistry null, so these buttons are reached by
        /// tapping or the arrow keys only.
        /// </summary>
        private void DisplayReconnectButtons()
        {
            this.frontReconnectPanel.Visible = true;
            this.frontReconnectPanel.Enabled = true;
            this.reconnectBtn.Visible = true;
            this.openSrvBtn.Visible = true;
            this.openWebBtn.Visible = true;
            reconnectBtn.Focus();
        }

        /// <summary>
        /// Same connection path as FrmMain_Load, without the update check. If LoadRegistry returns
        /// false, nothing on screen changes and the form keeps whatever state it had before.
        /// </summary>
        private void ReConnect()
        {
            try
            {
                // Läs från registerts
                if (Logistik2ClientI.setting.LoadRegistry())
                {
                    Logistik2ClientI.setting.InitServerConnection();
                    {
                        InitializeAppEventController.Instance.AddEvent("Ansluter ...");
                        TVersionInfo versionInfoFromServer = Logistik2ClientI.theServer.getServerVersion();
                        InitializeAppEventController.Instance.AddEvent("Ansluten!");
                        
                        Logistik2ClientI.setting.BuildPropertyList();
                        Logistik2ClientI.setting.BuildGridPropertyList();
                        Logistik2ClientI.setting.ResetBarcodeParser();
                        EnableButtons();

                        Version clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                        UpdateVersionInfoConnected(clientVersion, versionInfoFromServer);
                    }
                }
                // Reached only when no exception occurred, whether or not a connection was made.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;

                this.frontReconnectPanel.Visible = true;
                
                Version clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                UpdateVersionInfoNotConnected(clientVersion);
                DisableButtons();
                DisplayReconnectButtons();

                this.Invalidate();
                // By the time this box appears, the form has already switched to the not-connected
                // labels and the reconnect panel.
                System.Windows.Forms.MessageBox.Show(string.Format("Anslutning misslyckades: {0:s}", ErrorMessageHelper.CleanMessage (ex.Message)));
            }
        }

        /// <summary>
        /// The server version is built from the four fields of vi. An error while formatting it
        /// shows a message box, and the method then goes on to set the green icon, with the two
        /// other labels already updated.
        /// </summary>
        private void UpdateVersionInfoConnected(Version v, TVersionInfo vi)
        {
            this.serverVerLabel.Text = string.Format("{0:s}", Logistik2ClientI.setting.ServerName);
            this.clientVersionLabel.Text = string.Format("Klient: {0}S", v);
            try
            {
                this.serverVersionLabel.Text = string.Format("Server: {0}.{1}.{2}.{3}", vi.major, vi.minor, vi.build, vi.revision);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.connectionImage.Image = Logistik2Client.Properties.Resources.sphere_green_16_h;
        }

        /// <summary>
        /// Each licensed panel takes both Visible and Enabled from one LicenceHelper feature. The
        /// hotkey list is then built from the fixed buttons array, keeping a button only when its
        /// parent panel is enabled, so numbering follows the array and not the on-screen order.
        /// Example: suppose only Orderplock and Inventering are licensed, and the reconnect panel
        /// is disabled. Digits 1 to 4 then click order picking, inventory, article information and
        /// article placement.
        /// </summary>
        private void EnableButtons()
        {
            // Register buttons as hotkey controls
            hotKeyRegistry = null;

            // Runs first so that the reconnect panel is already disabled when the loop below tests
            // each parent's Enabled flag; its three buttons therefore get no digit.
            HideNoConnectionButtons();

            // Fixed hotkey order. createBestBtn comes after the reconnect group here, although its
            // panel sits near the top of the screen.
            Control[] buttons =
            {
                orderplckBtn, inleveransBtn, inleveransBtn2, inventeringBtn, manuellUtlevBtn, manuellInlevBtn, btnArtikelInformation, reconnectBtn,
                openSrvBtn, openWebBtn, createBestBtn, deliveryBtn, placeArticleButton
            };
            bool isEnabled = false;
            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.Orderplock);
            frontOrderPanel.Visible = isEnabled;
            frontOrderPanel.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.Inleverans);
            frontInleveransPanel.Visible = isEnabled;
            frontInleveransPanel.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.InleveransMixed);
            frontInleveransMixedPanel.Visible = isEnabled;
            frontInleveransMixedPanel.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.Inventering);
            fronInventoryPanel.Visible = isEnabled;
            fronInventoryPanel.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.ManuellUt);
            frontManUtlevPanel.Visible = isEnabled;
            frontManUtlevPanel.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.ManuellIn);
            frontManInPanel.Visible = isEnabled;
            frontManInPanel.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.Bestallning);
            frontCreateBest.Visible = isEnabled;
            frontCreateBest.Enabled = isEnabled;

            isEnabled = LicenceHelper.GetLicenceFeature(LicenceHelper.LicenceFeature.OrderLeverans);
            frontDeliveryPanel.Visible = isEnabled;
            frontDeliveryPanel.Enabled = isEnabled;

            // Article information and article placement have no licence check and are always
            // offered once connected.
            frontArtInfoPanel.Visible = true;
            frontArtInfoPanel.Enabled = true;
            frontArticlePanel.Visible = true;
            frontArticlePanel.Enabled = true;
            menuitemArtInfo.Enabled = true;

            hotKeyRegistry = new List<Control>();
            Control firstEnabledControl = null;
            foreach (Control ctrl in buttons)
            {
                // Only the parent panel's Enabled flag decides membership; the button's own state
                // is not tested.
                if (ctrl.Parent.Enabled)
                {
                    hotKeyRegistry.Add(ctrl);
                    if (firstEnabledControl == null)
                    {
                        firstEnabledControl = ctrl;
                    }
                }
            }

            if (firstEnabledControl != null)
            {
                // Focus goes to the first registered button, which is also hotkey 1. If no button
                // qualified, focus stays where it was.
                firstEnabledControl.Focus();
            }
           
        }

        private void HideNoConnectionButtons()
        {
            Control[] noConnectionControls =
            {
                reconnectBtn, openSrvBtn, openWebBtn, frontReconnectPanel
            };

            foreach (Control c in noConnectionControls)
            {
                c.Visible = false;
            }
            // Disabled too, so the hidden reconnect buttons get no hotkey digit.
            frontReconnectPanel.Enabled = false;
        }

        /// <summary>
        /// Only hides the panels (their Enabled state is left as it was) and clears hotKeyRegistry.
        /// </summary>
        private void DisableButtons()
        {
            // Every function panel. The reconnect panel and the status panel are left as they are.
            Control[] controls =
            { 
                fronInventoryPanel, frontManInPanel, frontArtInfoPanel, frontInleveransPanel, frontInleveransMixedPanel, frontManUtlevPanel, frontOrderPanel,
                frontCreateBest, frontDeliveryPanel, frontArticlePanel
            };

            foreach (Control c in controls)
            {
                c.Hide();
            }
            // The hidden functions' hotkeys go with them.
            hotKeyRegistry = null;
        }

        /// <summary>
        /// The menu route loads package codes before showing the article-info form held by
        /// Logistik2ClientI. The front-panel button below shows the same form without that step.
        /// </summary>
        private void MiArtInfo_Click(object sender, System.EventArgs e)
        {
            Logistik2ClientI.setting.GetPackageCodes();
            Logistik2ClientI.FormGenericArtInfo.ShowDialog();
        }

        private void BtnArtikelInformation_Click(object sender, System.EventArgs e)
        {
            Logistik2ClientI.FormGenericArtInfo.ShowDialog();
        }

        /// <summary>
        /// Up and Down move focus among tab-stop controls, nested ones included, wrapping at the
        /// ends. The starting point is the focused control found by GetActiveControl.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                Control activeControl = this.GetActiveControl();
                this.SelectNextControl(activeControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                e.Handled = true;
                Control activeControl = GetActiveControl();
                this.SelectNextControl(activeControl, false, true, true, true);
            }

            // Matches on KeyData, which carries the modifier keys. A digit pressed together with
            // Shift or another modifier matches no case and is not treated as a hotkey.
            switch (e.KeyData)
            {
                case Keys.D1:
                    e.Handled = true;
                    TriggerHotKey(1);
                    break;
                case Keys.D2:
                    e.Handled = true;
                    TriggerHotKey(2);
                    break;
                case Keys.D3:
                    e.Handled = true;
                    TriggerHotKey(3);
                    break;
                case Keys.D4:
                    e.Handled = true;
                    TriggerHotKey(4);
                    break;
                case Keys.D5:
                    e.Handled = true;
                    TriggerHotKey(5);
                    break;
                case Keys.D6:
                    e.Handled = true;
                    TriggerHotKey(6);
                    break;
                case Keys.D7:
                    e.Handled = true;
                    TriggerHotKey(7);
                    break;
                case Keys.D8:
                    e.Handled = true;
                    TriggerHotKey(8);
                    break;
                case Keys.D9:
                    e.Handled = true;
                    TriggerHotKey(9);
                    break;
            }
        }

        /// <summary>
        /// Clicks the button at position key-1 by invoking Button's non-public OnClick through
        /// reflection, which raises its Click event as a tap would. A null registry, a key outside
        /// 1 to 9, or a key beyond the registry's count does nothing. For example, with four
        /// registered buttons, key 5 returns at the Count check.
        /// </summary>
        private void TriggerHotKey(int key)
        {
            if (hotKeyRegistry == null)
            {
                return;
            }

            if (key < 1)
            {
                return;
            }

            if (key > 9)
            {
                return;
            }

            if (hotKeyRegistry.Count < key)
            {
                return;
            }
            
            Type t = typeof(System.Windows.Forms.Button);
            object[] p = new object[] { System.EventArgs.Empty};
            // Looked up on Button, so every registry entry must be a Button. Each control that
            // EnableButtons adds is one.
            MethodInfo m = t.GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(hotKeyRegistry[key - 1], p);
        }

        /// <summary>
        /// Tests all direct children before descending, then searches each child's subtree in
        /// order. It returns the first focused control found, or null when nothing in the tree has
        /// focus.
        /// </summary>
        public static Control FindFocusedControl(Control container)
        {
            foreach (Control childControl in container.Controls)
            {
                if (childControl.Focused)
                {
                    return childControl;
                }
            }

            foreach (Control childControl in container.Controls)
            {
                Control maybeFocused = FindFocusedControl(childControl);
                if (maybeFocused != null)
                {
                    return maybeFocused;
                }
            }

            return null;
        }

        /// <summary>
        /// Falls back to the form itself, so SelectNextControl always has a starting control even
        /// when nothing is focused.
        /// </summary>
        private Control GetActiveControl()
        {
            Control retVal = FindFocusedControl(this);
            if (retVal == null)
            {
                retVal = this;
            }

            return retVal;
        }

        /// <summary>
        /// A network failure is rethrown with a cleaned message, or the default network error text,
        /// so the outer catch shows a readable reason. After login, projects and profit centres are
        /// loaded before the dialog opens, and the using disposes the dialog when it closes.
        /// </summary>
        private void ManuellInlevBtn_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Logistik2ClientI.setting.Authentic.Username = string.Empty;
            Logistik2ClientI.setting.Authentic.Password = string.Empty;
            try
            {
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    throw new Exception(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
                }

                if (Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;

                    ProjectController.Instance.GetProjects(false);
                    ProfitCentreController.Instance.GetProfitCentres(false);

                    using (ManualDeliveryInForm f = new ManualDeliveryInForm())
                    {
                        f.ShowDialog();
                    }
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a fixed external web address. This button sits on the reconnect panel, which is
        /// shown only in the not-connected state.
        /// </summary>
        private void OpenWebBnt_Click(object sender, EventArgs e)
        {
            ShellHelper.OpenWebAddress("http://www.sunet.se");
        }

        /// <summary>
        /// Passes the settings' NiceServerName to the same helper, so the server address is opened
        /// rather than the fixed one.
        /// </summary>
        private void OpenSrvBtn_Click(object sender, EventArgs e)
        {
            ShellHelper.OpenWebAddress(Logistik2ClientI.setting.NiceServerName);
        }

        /// <summary>
        /// No login happens here; only the country codes are fetched before the order dialog opens.
        /// A failure in either step shows the same message.
        /// </summary>
        private void Bestallning_Click(object sender, EventArgs e)
        {
            try
            {
                Logistik2ClientI.setting.GetCountryCodes();
                using (Logistik2Client.Dialogs.CreateBestForm f = new Logistik2Client.Dialogs.CreateBestForm())
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när dialogen skulle visas: " + ex.Message);
            }
        }

        /// <summary>
        /// Each stage (network wait, login, then loading dispatchers and showing the list) has its
        /// own catch and message, and the first two stages return on failure. The outer finally
        /// resets the cursor on every return path.
        /// </summary>
        private void Delivery_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.setting.Authentic.Username = string.Empty;
                Logistik2ClientI.setting.Authentic.Password = string.Empty;
                
                try
                {
                    Logistik2ClientI.WaitForNetwork();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError));
                    return;
                }

                try
                {
                    if (!Logistik2ClientI.theServer.LogIn(Logistik2ClientI.setting.Authentic))
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        System.Windows.Forms.MessageBox.Show("Inloggingen misslyckades, kontrollera användarnamn och lösenord.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ett fel uppstod vid inloggning: " + ex.Message);
                    return;
                }

                try
                {
                    Logistik2ClientI.setting.GetDispatchers();

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    using (Logistik2Client.Dialogs.DeliverOrderListForm f = new Logistik2Client.Dialogs.DeliverOrderListForm())
                    {
                        try
                        {
                            f.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Ett fel uppstod när dialogen skulle visas: " + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Oväntat fel: " + ex.Message);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens article placement with no login and no data loading. Errors while creating or
        /// showing the dialog are reported in one message.
        /// </summary>
        private void placeArticleButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (Logistik2Client.Dialogs.FormArticlePlacement f = new Logistik2Client.Dialogs.FormArticlePlacement())
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod när dialogen skulle visas: " + ex.Message);
            }
        }
    }
}
