/*
 * Collects or edits one customer record on a Windows CE device across five tab pages and sends it
 * to the server. Data comes in through the KundData setter or a business-check lookup in
 * performSearch, and MapCustomerToWidgets copies it into the controls. On save,
 * MapWidgetsToCustomer writes the controls back into the shared _kunduppg object, and
 * ServerManager.TheServer.UppdateraKund replaces that object with its reply. _orgnrcheckperformed
 * records whether the lookup was asked, refused or failed, which decides if leaving the org number
 * box prompts again. NykundFrm_Load binds the country and delivery lists and then maps the
 * customer again, because the KundData setter may run before those lists exist.
 */
namespace NorriNia
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for NykundFrm.
    /// </summary>
    public class NykundFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Soft keyboard that the focus handlers of TBPostAdress2, TBFax, TBKontakt and TBSortBegr
        /// switch on and off.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.MainMenu mainMenu2;
        private System.Windows.Forms.MenuItem miAbort;
        private System.Windows.Forms.MenuItem miSave;
        private System.Windows.Forms.TabControl SidorTab;
        private System.Windows.Forms.TabPage tabGrundInfo;
        private System.Windows.Forms.TabPage tabMerinfo;
        private System.Windows.Forms.TabPage tabDeliveryAddresses;
        private System.Windows.Forms.TabPage tabKontakt;
        private System.Windows.Forms.TextBox TBPostnr;
        private System.Windows.Forms.TextBox TBPostAdress;
        private System.Windows.Forms.Label lblAdress;
        private System.Windows.Forms.TextBox TBNamn;
        private System.Windows.Forms.Label NamnLbl;
        private System.Windows.Forms.Label OrgnrLbl;
        private System.Windows.Forms.TextBox TBOrgnr;
        private System.Windows.Forms.TextBox TBOrt;
        private System.Windows.Forms.Label Limit;
        private System.Windows.Forms.TextBox LimitTB;
        private System.Windows.Forms.Label RatingLBl;
        private System.Windows.Forms.TextBox RatingTB;
        private System.Windows.Forms.TextBox TBPostAdress2;
        private System.Windows.Forms.TextBox TBFax;
        private System.Windows.Forms.Label FaxLbl;
        private System.Windows.Forms.TextBox TBSortBegr;
        private System.Windows.Forms.TextBox TBKontakt;
        private System.Windows.Forms.Label lblSortBegr;
        private System.Windows.Forms.Label KontaktLbl;
        private System.Windows.Forms.ComboBox CBLevLandKod;
        private System.Windows.Forms.TextBox TBLevOrt;
        private System.Windows.Forms.TextBox TBLevPostnr;
        private System.Windows.Forms.TextBox TBLevAdr2;
        private System.Windows.Forms.Label lblLevadr;
        private System.Windows.Forms.TextBox TBLevAdr;
        private System.Windows.Forms.Label lblLevNamn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLevStad;
        private System.Windows.Forms.Label lblLevLandKod;
        private System.Windows.Forms.Label lblLevPostnr;
        private System.Windows.Forms.TextBox TBLevLand;
        private System.Windows.Forms.TextBox TBEpost;
        private System.Windows.Forms.TextBox TBTele2;
        private System.Windows.Forms.TextBox TBTele;
        private System.Windows.Forms.Label Tele1Lbl;
        private System.Windows.Forms.Label lblEpost;
        private System.Windows.Forms.Label lblLand;
        private System.Windows.Forms.Label lblPostOrt;
        private System.Windows.Forms.Label lblPostnr;
        private System.Windows.Forms.TextBox TBLand;
        private System.Windows.Forms.ComboBox CBLandKod;
        private System.Windows.Forms.ComboBox CBLevNamn;
        private System.Windows.Forms.TextBox TBKortnamn;
        private System.Windows.Forms.Label lblKortnamn;
        /// <summary>
        /// Customer being edited or created; shared by both mapping methods and replaced by the
        /// server's reply after a successful save.
        /// </summary>
        private TKund _kunduppg;
        private System.Windows.Forms.Button btnRecheck;
        private System.Windows.Forms.TabPage tabRegister;
        private System.Windows.Forms.Label lblBetalVillkor;
        private System.Windows.Forms.ComboBox CBSpeditor;
        private System.Windows.Forms.ComboBox CBLeveransVillkor;
        private System.Windows.Forms.ComboBox CBBetalvillkor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBLeveransSatt;
        private System.Windows.Forms.Label lblLeveransVillkor;
        private System.Windows.Forms.Label lblValuta;
        private System.Windows.Forms.ComboBox CBValuta;
        private System.Windows.Forms.Label lblSprak;
        private System.Windows.Forms.ComboBox CBSprak;
        private System.Windows.Forms.Label lblSpeditor;

        /// <summary>
        /// If we're editing an existing customer or in new customer mode
        /// </summary>
        public bool EditCustomerMode = false;

        private System.Windows.Forms.Label lblKundnr;
        private System.Windows.Forms.TextBox TBKundnr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox bolagsformTB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox verksamstatusTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox anstalldaTB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox omsattningTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ansvarigCombo;
        private System.Windows.Forms.TextBox TBElectronicReference;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// Specifies under which conditions this widget has been opened
        /// </summary>
        public enum NyKundFrmOperationMode
        {
            /// <summary>
            /// When a new customer has been found at business check
            /// </summary>
            AllowFromBusinessCheck,

            /// <summary>
            /// When there exists a new customer with same orgnr at SPCS
            /// </summary>            
            AllowToSpcs
        }

        /// <summary>
        /// State of the organisation-number lookup, kept in _orgnrcheckperformed; OrgnrTB_LostFocus
        /// prompts only while it is No or YesFail.
        /// </summary>
        public enum OrgnrCheck
        {
            /// <summary>
            /// Have not tried to perform orgnr-check
            /// </summary>
            No,
            YesOK,
            /// <summary>
            /// Set when the lookup threw, returned no result or returned more than one hit; the
            /// next time TBOrgnr loses focus the prompt is shown again.
            /// </summary>
            YesFail,
            /// <summary>
            /// Set when the user answers No to the prompt, and also by performSearch after a single
            /// hit, so no further prompts appear.
            /// </summary>
            YesDeclined,
            /// <summary>
            /// Has the same underlying value as YesDeclined, so passing Yes to the constructor also
            /// suppresses the prompt.
            /// </summary>
            Yes = YesDeclined
        }

        /// <summary>
        /// The (possibly) newly created customer
        /// </summary>
        public TKund KundData
        {
            // Returns the live object, so after a successful save the caller gets the server's
            // reply rather than the instance it passed in.
            get { return _kunduppg; }
            set
            {
                // Mapping here uses the edit path of MapCustomerToWidgets; if this runs before
                // Load, the country combos are not yet bound, which is why Load maps again.
                _kunduppg = value;
                MapCustomerToWidgets(_kunduppg, false);
            }
        }

        /// <summary>
        /// Starts with no customer and no lookup done, so leaving a filled TBOrgnr will prompt for
        /// a check when business checks are enabled.
        /// </summary>
        public NykundFrm()
        {
            InitializeComponent();

            _orgnrcheckperformed = OrgnrCheck.No;
            _kunduppg = null;
        }

        /// <summary>
        /// Constructor for new customers, where we must keep track on if orgnr-check allready has been performed        
        /// </summary>
        /// <param name="performedCheck"></param>
        public NykundFrm(OrgnrCheck performedCheck)
            : this()
        {
            // Lets the caller pass on the result of a lookup made earlier; a value other than No
            // or YesFail stops the prompt from appearing.
            _orgnrcheckperformed = performedCheck;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Drops the reference before the base class disposes the controls.
            _kunduppg = null;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NykundFrm));
            this.SidorTab = new System.Windows.Forms.TabControl();
            this.tabGrundInfo = new System.Windows.Forms.TabPage();
            this.lblKundnr = new System.Windows.Forms.Label();
            this.TBKundnr = new System.Windows.Forms.TextBox();
            this.btnRecheck = new System.Windows.Forms.Button();
            this.lblLand = new System.Windows.Forms.Label();
            this.lblPostOrt = new System.Windows.Forms.Label();
            this.lblPostnr = new System.Windows.Forms.Label();
            this.TBLand = new System.Windows.Forms.TextBox();
            this.CBLandKod = new System.Windows.Forms.ComboBox();
            this.TBPostAdress2 = new System.Windows.Forms.TextBox();
            this.TBOrt = new System.Windows.Forms.TextBox();
            this.TBPostnr = new System.Windows.Forms.TextBox();
            this.TBPostAdress = new System.Windows.Forms.TextBox();
            this.lblAdress = new System.Windows.Forms.Label();
            this.TBNamn = new System.Windows.Forms.TextBox();
            this.NamnLbl = new System.Windows.Forms.Label();
            this.OrgnrLbl = new System.Windows.Forms.Label();
            this.TBOrgnr = new System.Windows.Forms.TextBox();
            this.tabKontakt = new System.Windows.Forms.TabPage();
            this.TBKortnamn = new System.Windows.Forms.TextBox();
            this.lblKortnamn = new System.Windows.Forms.Label();
            this.TBEpost = new System.Windows.Forms.TextBox();
            this.TBTele2 = new System.Windows.Forms.TextBox();
            this.TBTele = new System.Windows.Forms.TextBox();
            this.Tele1Lbl = new System.Windows.Forms.Label();
            this.lblEpost = new System.Windows.Forms.Label();
            this.TBSortBegr = new System.Windows.Forms.TextBox();
            this.TBKontakt = new System.Windows.Forms.TextBox();
            this.lblSortBegr = new System.Windows.Forms.Label();
            this.KontaktLbl = new System.Windows.Forms.Label();
            this.TBFax = new System.Windows.Forms.TextBox();
            this.FaxLbl = new System.Windows.Forms.Label();
            this.tabMerinfo = new System.Windows.Forms.TabPage();
            this.ansvarigCombo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.verksamstatusTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.anstalldaTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.omsattningTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bolagsformTB = new System.Windows.Forms.TextBox();
            this.RatingLBl = new System.Windows.Forms.Label();
            this.RatingTB = new System.Windows.Forms.TextBox();
            this.LimitTB = new System.Windows.Forms.TextBox();
            this.Limit = new System.Windows.Forms.Label();
            this.tabDeliveryAddresses = new System.Windows.Forms.TabPage();
            this.CBLevNamn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLevStad = new System.Windows.Forms.Label();
            this.lblLevLandKod = new System.Windows.Forms.Label();
            this.lblLevPostnr = new System.Windows.Forms.Label();
            this.TBLevLand = new System.Windows.Forms.TextBox();
            this.CBLevLandKod = new System.Windows.Forms.ComboBox();
            this.TBLevOrt = new System.Windows.Forms.TextBox();
            this.TBLevPostnr = new System.Windows.Forms.TextBox();
            this.TBLevAdr2 = new System.Windows.Forms.TextBox();
            this.lblLevadr = new System.Windows.Forms.Label();
            this.TBLevAdr = new System.Windows.Forms.TextBox();
            this.lblLevNamn = new System.Windows.Forms.Label();
            this.tabRegister = new System.Windows.Forms.TabPage();
            this.lblValuta = new System.Windows.Forms.Label();
            this.CBValuta = new System.Windows.Forms.ComboBox();
            this.lblSprak = new System.Windows.Forms.Label();
            this.CBSprak = new System.Windows.Forms.ComboBox();
            this.lblSpeditor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CBLeveransSatt = new System.Windows.Forms.ComboBox();
            this.lblLeveransVillkor = new System.Windows.Forms.Label();
            this.lblBetalVillkor = new System.Windows.Forms.Label();
            this.CBSpeditor = new System.Windows.Forms.ComboBox();
            this.CBLeveransVillkor = new System.Windows.Forms.ComboBox();
            this.CBBetalvillkor = new System.Windows.Forms.ComboBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mainMenu2 = new System.Windows.Forms.MainMenu();
            this.miAbort = new System.Windows.Forms.MenuItem();
            this.miSave = new System.Windows.Forms.MenuItem();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TBElectronicReference = new System.Windows.Forms.TextBox();
            this.SidorTab.SuspendLayout();
            this.tabGrundInfo.SuspendLayout();
            this.tabKontakt.SuspendLayout();
            this.tabMerinfo.SuspendLayout();
            this.tabDeliveryAddresses.SuspendLayout();
            this.tabRegister.SuspendLayout();
            this.SuspendLayout();
            // 
            // SidorTab
            // 
            this.SidorTab.Controls.Add(this.tabGrundInfo);
            this.SidorTab.Controls.Add(this.tabKontakt);
            this.SidorTab.Controls.Add(this.tabMerinfo);
            this.SidorTab.Controls.Add(this.tabDeliveryAddresses);
            this.SidorTab.Controls.Add(this.tabRegister);
            this.SidorTab.Location = new System.Drawing.Point(0, 0);
            this.SidorTab.Name = "SidorTab";
            this.SidorTab.SelectedIndex = 0;
            this.SidorTab.Size = new System.Drawing.Size(240, 265);
            this.SidorTab.TabIndex = 0;
            this.SidorTab.SelectedIndexChanged += new System.EventHandler(this.SidorTab_SelectedIndexChanged);
            // 
            // tabGrundInfo
            // 
            this.tabGrundInfo.Controls.Add(this.TBOrt);
            this.tabGrundInfo.Controls.Add(this.TBPostnr);
            this.tabGrundInfo.Controls.Add(this.TBLand);
            this.tabGrundInfo.Controls.Add(this.CBLandKod);
            this.tabGrundInfo.Controls.Add(this.lblKundnr);
            this.tabGrundInfo.Controls.Add(this.TBKundnr);
            this.tabGrundInfo.Controls.Add(this.btnRecheck);
            this.tabGrundInfo.Controls.Add(this.lblLand);
            this.tabGrundInfo.Controls.Add(this.lblPostOrt);
            this.tabGrundInfo.Controls.Add(this.lblPostnr);
            this.tabGrundInfo.Controls.Add(this.TBPostAdress2);
            this.tabGrundInfo.Controls.Add(this.TBPostAdress);
            this.tabGrundInfo.Controls.Add(this.lblAdress);
            this.tabGrundInfo.Controls.Add(this.TBNamn);
            this.tabGrundInfo.Controls.Add(this.NamnLbl);
            this.tabGrundInfo.Controls.Add(this.OrgnrLbl);
            this.tabGrundInfo.Controls.Add(this.TBOrgnr);
            this.tabGrundInfo.Location = new System.Drawing.Point(0, 0);
            this.tabGrundInfo.Name = "tabGrundInfo";
            this.tabGrundInfo.Size = new System.Drawing.Size(240, 242);
            this.tabGrundInfo.Text = "Std";
            // 
            // lblKundnr
            // 
            this.lblKundnr.Location = new System.Drawing.Point(3, 3);
            this.lblKundnr.Name = "lblKundnr";
            this.lblKundnr.Size = new System.Drawing.Size(51, 20);
            this.lblKundnr.Text = "Kundnr:";
            // 
            // TBKundnr
            // 
            this.TBKundnr.Location = new System.Drawing.Point(60, 3);
            this.TBKundnr.MaxLength = 10;
            this.TBKundnr.Name = "TBKundnr";
            this.TBKundnr.Size = new System.Drawing.Size(110, 21);
            this.TBKundnr.TabIndex = 12;
            // 
            // btnRecheck
            // 
            this.btnRecheck.Location = new System.Drawing.Point(173, 26);
            this.btnRecheck.Name = "btnRecheck";
            this.btnRecheck.Size = new System.Drawing.Size(56, 22);
            this.btnRecheck.TabIndex = 1;
            this.btnRecheck.Text = "Sök";
            this.btnRecheck.Click += new System.EventHandler(this.btnRecheck_Click);
            // 
            // lblLand
            // 
            this.lblLand.Location = new System.Drawing.Point(3, 165);
            this.lblLand.Name = "lblLand";
            this.lblLand.Size = new System.Drawing.Size(100, 20);
            this.lblLand.Text = "Land";
            // 
            // lblPostOrt
            // 
            this.lblPostOrt.Location = new System.Drawing.Point(60, 121);
            this.lblPostOrt.Name = "lblPostOrt";
            this.lblPostOrt.Size = new System.Drawing.Size(100, 20);
            this.lblPostOrt.Text = "Ort";
            // 
            // lblPostnr
            // 
            this.lblPostnr.Location = new System.Drawing.Point(3, 121);
            this.lblPostnr.Name = "lblPostnr";
            this.lblPostnr.Size = new System.Drawing.Size(51, 20);
            this.lblPostnr.Text = "Postnr";
            // 
            // TBLand
            // 
            this.TBLand.Location = new System.Drawing.Point(60, 182);
            this.TBLand.Name = "TBLand";
            this.TBLand.Size = new System.Drawing.Size(169, 21);
            this.TBLand.TabIndex = 8;
            // 
            // CBLandKod
            // 
            this.CBLandKod.DisplayMember = "Kod";
            this.CBLandKod.Location = new System.Drawing.Point(3, 182);
            this.CBLandKod.Name = "CBLandKod";
            this.CBLandKod.Size = new System.Drawing.Size(51, 22);
            this.CBLandKod.TabIndex = 7;
            this.CBLandKod.ValueMember = "Kod";
            this.CBLandKod.SelectedIndexChanged += new System.EventHandler(this.CBLandKod_SelectedIndexChanged);
            // 
            // TBPostAdress2
            // 
            this.TBPostAdress2.Location = new System.Drawing.Point(60, 96);
            this.TBPostAdress2.Name = "TBPostAdress2";
            this.TBPostAdress2.Size = new System.Drawing.Size(169, 21);
            this.TBPostAdress2.TabIndex = 4;
            this.TBPostAdress2.GotFocus += new System.EventHandler(this.Adress2TB_GotFocus);
            this.TBPostAdress2.LostFocus += new System.EventHandler(this.Adress2TB_LostFocus);
            // 
            // TBOrt
            // 
            this.TBOrt.Location = new System.Drawing.Point(60, 138);
            this.TBOrt.Name = "TBOrt";
            this.TBOrt.Size = new System.Drawing.Size(169, 21);
            this.TBOrt.TabIndex = 6;
            // 
            // TBPostnr
            // 
            this.TBPostnr.Location = new System.Drawing.Point(3, 138);
            this.TBPostnr.Name = "TBPostnr";
            this.TBPostnr.Size = new System.Drawing.Size(51, 21);
            this.TBPostnr.TabIndex = 5;
            // 
            // TBPostAdress
            // 
            this.TBPostAdress.Location = new System.Drawing.Point(60, 73);
            this.TBPostAdress.Name = "TBPostAdress";
            this.TBPostAdress.Size = new System.Drawing.Size(169, 21);
            this.TBPostAdress.TabIndex = 3;
            // 
            // lblAdress
            // 
            this.lblAdress.Location = new System.Drawing.Point(3, 74);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new System.Drawing.Size(54, 20);
            this.lblAdress.Text = "Adress";
            // 
            // TBNamn
            // 
            this.TBNamn.Location = new System.Drawing.Point(60, 49);
            this.TBNamn.Name = "TBNamn";
            this.TBNamn.Size = new System.Drawing.Size(169, 21);
            this.TBNamn.TabIndex = 2;
            // 
            // NamnLbl
            // 
            this.NamnLbl.Location = new System.Drawing.Point(3, 49);
            this.NamnLbl.Name = "NamnLbl";
            this.NamnLbl.Size = new System.Drawing.Size(40, 16);
            this.NamnLbl.Text = "Namn";
            // 
            // OrgnrLbl
            // 
            this.OrgnrLbl.Location = new System.Drawing.Point(2, 27);
            this.OrgnrLbl.Name = "OrgnrLbl";
            this.OrgnrLbl.Size = new System.Drawing.Size(54, 20);
            this.OrgnrLbl.Text = "Org nr:";
            // 
            // TBOrgnr
            // 
            this.TBOrgnr.Location = new System.Drawing.Point(60, 27);
            this.TBOrgnr.MaxLength = 10;
            this.TBOrgnr.Name = "TBOrgnr";
            this.TBOrgnr.Size = new System.Drawing.Size(110, 21);
            this.TBOrgnr.TabIndex = 0;
            this.TBOrgnr.LostFocus += new System.EventHandler(this.OrgnrTB_LostFocus);
            // 
            // tabKontakt
            // 
            this.tabKontakt.Controls.Add(this.TBElectronicReference);
            this.tabKontakt.Controls.Add(this.textBox1);
            this.tabKontakt.Controls.Add(this.label9);
            this.tabKontakt.Controls.Add(this.label8);
            this.tabKontakt.Controls.Add(this.TBKortnamn);
            this.tabKontakt.Controls.Add(this.lblKortnamn);
            this.tabKontakt.Controls.Add(this.TBEpost);
            this.tabKontakt.Controls.Add(this.TBTele2);
            this.tabKontakt.Controls.Add(this.TBTele);
            this.tabKontakt.Controls.Add(this.Tele1Lbl);
            this.tabKontakt.Controls.Add(this.lblEpost);
            this.tabKontakt.Controls.Add(this.TBSortBegr);
            this.tabKontakt.Controls.Add(this.TBKontakt);
            this.tabKontakt.Controls.Add(this.lblSortBegr);
            this.tabKontakt.Controls.Add(this.KontaktLbl);
            this.tabKontakt.Controls.Add(this.TBFax);
            this.tabKontakt.Controls.Add(this.FaxLbl);
            this.tabKontakt.Location = new System.Drawing.Point(0, 0);
            this.tabKontakt.Name = "tabKontakt";
            this.tabKontakt.Size = new System.Drawing.Size(240, 242);
            this.tabKontakt.Text = "Kontakt";
            // 
            // TBKortnamn
            // 
            this.TBKortnamn.Location = new System.Drawing.Point(61, 143);
            this.TBKortnamn.Name = "TBKortnamn";
            this.TBKortnamn.Size = new System.Drawing.Size(172, 21);
            this.TBKortnamn.TabIndex = 6;
            // 
            // lblKortnamn
            // 
            this.lblKortnamn.Location = new System.Drawing.Point(3, 145);
            this.lblKortnamn.Name = "lblKortnamn";
            this.lblKortnamn.Size = new System.Drawing.Size(66, 20);
            this.lblKortnamn.Text = "Kortnamn";
            // 
            // TBEpost
            // 
            this.TBEpost.Location = new System.Drawing.Point(61, 5);
            this.TBEpost.Name = "TBEpost";
            this.TBEpost.Size = new System.Drawing.Size(172, 21);
            this.TBEpost.TabIndex = 0;
            // 
            // TBTele2
            // 
            this.TBTele2.Location = new System.Drawing.Point(61, 51);
            this.TBTele2.Name = "TBTele2";
            this.TBTele2.Size = new System.Drawing.Size(172, 21);
            this.TBTele2.TabIndex = 2;
            // 
            // TBTele
            // 
            this.TBTele.Location = new System.Drawing.Point(61, 28);
            this.TBTele.Name = "TBTele";
            this.TBTele.Size = new System.Drawing.Size(172, 21);
            this.TBTele.TabIndex = 1;
            // 
            // Tele1Lbl
            // 
            this.Tele1Lbl.Location = new System.Drawing.Point(3, 28);
            this.Tele1Lbl.Name = "Tele1Lbl";
            this.Tele1Lbl.Size = new System.Drawing.Size(40, 20);
            this.Tele1Lbl.Text = "Tele/2";
            // 
            // lblEpost
            // 
            this.lblEpost.Location = new System.Drawing.Point(3, 5);
            this.lblEpost.Name = "lblEpost";
            this.lblEpost.Size = new System.Drawing.Size(40, 20);
            this.lblEpost.Text = "Epost";
            // 
            // TBSortBegr
            // 
            this.TBSortBegr.Location = new System.Drawing.Point(61, 120);
            this.TBSortBegr.Name = "TBSortBegr";
            this.TBSortBegr.Size = new System.Drawing.Size(172, 21);
            this.TBSortBegr.TabIndex = 5;
            this.TBSortBegr.GotFocus += new System.EventHandler(this.Adress2TB_GotFocus);
            this.TBSortBegr.LostFocus += new System.EventHandler(this.Adress2TB_LostFocus);
            // 
            // TBKontakt
            // 
            this.TBKontakt.Location = new System.Drawing.Point(61, 97);
            this.TBKontakt.Name = "TBKontakt";
            this.TBKontakt.Size = new System.Drawing.Size(172, 21);
            this.TBKontakt.TabIndex = 4;
            this.TBKontakt.GotFocus += new System.EventHandler(this.Adress2TB_GotFocus);
            this.TBKontakt.LostFocus += new System.EventHandler(this.Adress2TB_LostFocus);
            // 
            // lblSortBegr
            // 
            this.lblSortBegr.Location = new System.Drawing.Point(3, 120);
            this.lblSortBegr.Name = "lblSortBegr";
            this.lblSortBegr.Size = new System.Drawing.Size(66, 20);
            this.lblSortBegr.Text = "Sort.begr.";
            // 
            // KontaktLbl
            // 
            this.KontaktLbl.Location = new System.Drawing.Point(3, 100);
            this.KontaktLbl.Name = "KontaktLbl";
            this.KontaktLbl.Size = new System.Drawing.Size(48, 20);
            this.KontaktLbl.Text = "Kontakt";
            // 
            // TBFax
            // 
            this.TBFax.Location = new System.Drawing.Point(61, 74);
            this.TBFax.Name = "TBFax";
            this.TBFax.Size = new System.Drawing.Size(172, 21);
            this.TBFax.TabIndex = 3;
            this.TBFax.GotFocus += new System.EventHandler(this.Adress2TB_GotFocus);
            this.TBFax.LostFocus += new System.EventHandler(this.Adress2TB_LostFocus);
            // 
            // FaxLbl
            // 
            this.FaxLbl.Location = new System.Drawing.Point(3, 74);
            this.FaxLbl.Name = "FaxLbl";
            this.FaxLbl.Size = new System.Drawing.Size(24, 20);
            this.FaxLbl.Text = "Fax";
            // 
            // tabMerinfo
            // 
            this.tabMerinfo.Controls.Add(this.ansvarigCombo);
            this.tabMerinfo.Controls.Add(this.label7);
            this.tabMerinfo.Controls.Add(this.verksamstatusTB);
            this.tabMerinfo.Controls.Add(this.label5);
            this.tabMerinfo.Controls.Add(this.anstalldaTB);
            this.tabMerinfo.Controls.Add(this.label6);
            this.tabMerinfo.Controls.Add(this.omsattningTB);
            this.tabMerinfo.Controls.Add(this.label4);
            this.tabMerinfo.Controls.Add(this.label3);
            this.tabMerinfo.Controls.Add(this.bolagsformTB);
            this.tabMerinfo.Controls.Add(this.RatingLBl);
            this.tabMerinfo.Controls.Add(this.RatingTB);
            this.tabMerinfo.Controls.Add(this.LimitTB);
            this.tabMerinfo.Controls.Add(this.Limit);
            this.tabMerinfo.Location = new System.Drawing.Point(0, 0);
            this.tabMerinfo.Name = "tabMerinfo";
            this.tabMerinfo.Size = new System.Drawing.Size(240, 242);
            this.tabMerinfo.Text = "Mer";
            // 
            // ansvarigCombo
            // 
            this.ansvarigCombo.Location = new System.Drawing.Point(88, 97);
            this.ansvarigCombo.Name = "ansvarigCombo";
            this.ansvarigCombo.Size = new System.Drawing.Size(145, 22);
            this.ansvarigCombo.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 29);
            this.label7.Text = "Verksamhetsstatus";
            // 
            // verksamstatusTB
            // 
            this.verksamstatusTB.Location = new System.Drawing.Point(88, 125);
            this.verksamstatusTB.Name = "verksamstatusTB";
            this.verksamstatusTB.Size = new System.Drawing.Size(145, 21);
            this.verksamstatusTB.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(7, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 17);
            this.label5.Text = "Anställda";
            this.label5.Visible = false;
            // 
            // anstalldaTB
            // 
            this.anstalldaTB.Location = new System.Drawing.Point(88, 179);
            this.anstalldaTB.Name = "anstalldaTB";
            this.anstalldaTB.Size = new System.Drawing.Size(145, 21);
            this.anstalldaTB.TabIndex = 12;
            this.anstalldaTB.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 156);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 17);
            this.label6.Text = "Omsättning";
            this.label6.Visible = false;
            // 
            // omsattningTB
            // 
            this.omsattningTB.Location = new System.Drawing.Point(88, 152);
            this.omsattningTB.Name = "omsattningTB";
            this.omsattningTB.Size = new System.Drawing.Size(145, 21);
            this.omsattningTB.TabIndex = 11;
            this.omsattningTB.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 20);
            this.label4.Text = "Ansvarig";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 20);
            this.label3.Text = "Bolagsform";
            // 
            // bolagsformTB
            // 
            this.bolagsformTB.Location = new System.Drawing.Point(88, 71);
            this.bolagsformTB.Name = "bolagsformTB";
            this.bolagsformTB.Size = new System.Drawing.Size(145, 21);
            this.bolagsformTB.TabIndex = 4;
            // 
            // RatingLBl
            // 
            this.RatingLBl.Location = new System.Drawing.Point(7, 31);
            this.RatingLBl.Name = "RatingLBl";
            this.RatingLBl.Size = new System.Drawing.Size(48, 20);
            this.RatingLBl.Text = "Rating";
            // 
            // RatingTB
            // 
            this.RatingTB.Location = new System.Drawing.Point(88, 30);
            this.RatingTB.Name = "RatingTB";
            this.RatingTB.Size = new System.Drawing.Size(145, 21);
            this.RatingTB.TabIndex = 1;
            this.RatingTB.TextChanged += new System.EventHandler(this.RatingTB_TextChanged);
            // 
            // LimitTB
            // 
            this.LimitTB.Location = new System.Drawing.Point(88, 5);
            this.LimitTB.Name = "LimitTB";
            this.LimitTB.Size = new System.Drawing.Size(104, 21);
            this.LimitTB.TabIndex = 0;
            // 
            // Limit
            // 
            this.Limit.Location = new System.Drawing.Point(7, 5);
            this.Limit.Name = "Limit";
            this.Limit.Size = new System.Drawing.Size(48, 20);
            this.Limit.Text = "Limit";
            // 
            // tabDeliveryAddresses
            // 
            this.tabDeliveryAddresses.Controls.Add(this.CBLevNamn);
            this.tabDeliveryAddresses.Controls.Add(this.label1);
            this.tabDeliveryAddresses.Controls.Add(this.lblLevStad);
            this.tabDeliveryAddresses.Controls.Add(this.lblLevLandKod);
            this.tabDeliveryAddresses.Controls.Add(this.lblLevPostnr);
            this.tabDeliveryAddresses.Controls.Add(this.TBLevLand);
            this.tabDeliveryAddresses.Controls.Add(this.CBLevLandKod);
            this.tabDeliveryAddresses.Controls.Add(this.TBLevOrt);
            this.tabDeliveryAddresses.Controls.Add(this.TBLevPostnr);
            this.tabDeliveryAddresses.Controls.Add(this.TBLevAdr2);
            this.tabDeliveryAddresses.Controls.Add(this.lblLevadr);
            this.tabDeliveryAddresses.Controls.Add(this.TBLevAdr);
            this.tabDeliveryAddresses.Controls.Add(this.lblLevNamn);
            this.tabDeliveryAddresses.Location = new System.Drawing.Point(0, 0);
            this.tabDeliveryAddresses.Name = "tabDeliveryAddresses";
            this.tabDeliveryAddresses.Size = new System.Drawing.Size(240, 242);
            this.tabDeliveryAddresses.Text = "Lev adr.";
            // 
            // CBLevNamn
            // 
            this.CBLevNamn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CBLevNamn.Location = new System.Drawing.Point(7, 24);
            this.CBLevNamn.Name = "CBLevNamn";
            this.CBLevNamn.Size = new System.Drawing.Size(225, 22);
            this.CBLevNamn.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(74, 167);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.Text = "Landskod";
            // 
            // lblLevStad
            // 
            this.lblLevStad.Location = new System.Drawing.Point(74, 122);
            this.lblLevStad.Name = "lblLevStad";
            this.lblLevStad.Size = new System.Drawing.Size(65, 19);
            this.lblLevStad.Text = "Ort";
            // 
            // lblLevLandKod
            // 
            this.lblLevLandKod.Location = new System.Drawing.Point(7, 167);
            this.lblLevLandKod.Name = "lblLevLandKod";
            this.lblLevLandKod.Size = new System.Drawing.Size(65, 20);
            this.lblLevLandKod.Text = "Landskod";
            // 
            // lblLevPostnr
            // 
            this.lblLevPostnr.Location = new System.Drawing.Point(7, 122);
            this.lblLevPostnr.Name = "lblLevPostnr";
            this.lblLevPostnr.Size = new System.Drawing.Size(65, 19);
            this.lblLevPostnr.Text = "Postnr";
            // 
            // TBLevLand
            // 
            this.TBLevLand.Location = new System.Drawing.Point(74, 187);
            this.TBLevLand.Name = "TBLevLand";
            this.TBLevLand.Size = new System.Drawing.Size(159, 21);
            this.TBLevLand.TabIndex = 6;
            // 
            // CBLevLandKod
            // 
            this.CBLevLandKod.DisplayMember = "Kod";
            this.CBLevLandKod.Location = new System.Drawing.Point(7, 187);
            this.CBLevLandKod.Name = "CBLevLandKod";
            this.CBLevLandKod.Size = new System.Drawing.Size(61, 22);
            this.CBLevLandKod.TabIndex = 5;
            this.CBLevLandKod.ValueMember = "Kod";
            this.CBLevLandKod.SelectedIndexChanged += new System.EventHandler(this.CBLevLandKod_SelectedIndexChanged_1);
            // 
            // TBLevOrt
            // 
            this.TBLevOrt.Location = new System.Drawing.Point(74, 141);
            this.TBLevOrt.Name = "TBLevOrt";
            this.TBLevOrt.Size = new System.Drawing.Size(158, 21);
            this.TBLevOrt.TabIndex = 4;
            // 
            // TBLevPostnr
            // 
            this.TBLevPostnr.Location = new System.Drawing.Point(7, 141);
            this.TBLevPostnr.Name = "TBLevPostnr";
            this.TBLevPostnr.Size = new System.Drawing.Size(61, 21);
            this.TBLevPostnr.TabIndex = 3;
            // 
            // TBLevAdr2
            // 
            this.TBLevAdr2.Location = new System.Drawing.Point(7, 98);
            this.TBLevAdr2.Name = "TBLevAdr2";
            this.TBLevAdr2.Size = new System.Drawing.Size(225, 21);
            this.TBLevAdr2.TabIndex = 2;
            // 
            // lblLevadr
            // 
            this.lblLevadr.Location = new System.Drawing.Point(7, 49);
            this.lblLevadr.Name = "lblLevadr";
            this.lblLevadr.Size = new System.Drawing.Size(65, 20);
            this.lblLevadr.Text = "Lev. Adr";
            // 
            // TBLevAdr
            // 
            this.TBLevAdr.Location = new System.Drawing.Point(7, 69);
            this.TBLevAdr.Name = "TBLevAdr";
            this.TBLevAdr.Size = new System.Drawing.Size(226, 21);
            this.TBLevAdr.TabIndex = 1;
            // 
            // lblLevNamn
            // 
            this.lblLevNamn.Location = new System.Drawing.Point(7, 5);
            this.lblLevNamn.Name = "lblLevNamn";
            this.lblLevNamn.Size = new System.Drawing.Size(65, 20);
            this.lblLevNamn.Text = "Lev namn";
            // 
            // tabRegister
            // 
            this.tabRegister.Controls.Add(this.lblValuta);
            this.tabRegister.Controls.Add(this.CBValuta);
            this.tabRegister.Controls.Add(this.lblSprak);
            this.tabRegister.Controls.Add(this.CBSprak);
            this.tabRegister.Controls.Add(this.lblSpeditor);
            this.tabRegister.Controls.Add(this.label2);
            this.tabRegister.Controls.Add(this.CBLeveransSatt);
            this.tabRegister.Controls.Add(this.lblLeveransVillkor);
            this.tabRegister.Controls.Add(this.lblBetalVillkor);
            this.tabRegister.Controls.Add(this.CBSpeditor);
            this.tabRegister.Controls.Add(this.CBLeveransVillkor);
            this.tabRegister.Controls.Add(this.CBBetalvillkor);
            this.tabRegister.Location = new System.Drawing.Point(0, 0);
            this.tabRegister.Name = "tabRegister";
            this.tabRegister.Size = new System.Drawing.Size(240, 242);
            this.tabRegister.Text = "Reg";
            // 
            // lblValuta
            // 
            this.lblValuta.Location = new System.Drawing.Point(7, 162);
            this.lblValuta.Name = "lblValuta";
            this.lblValuta.Size = new System.Drawing.Size(68, 20);
            this.lblValuta.Text = "Valuta";
            this.lblValuta.Visible = false;
            // 
            // CBValuta
            // 
            this.CBValuta.Location = new System.Drawing.Point(102, 162);
            this.CBValuta.Name = "CBValuta";
            this.CBValuta.Size = new System.Drawing.Size(100, 22);
            this.CBValuta.TabIndex = 5;
            this.CBValuta.Visible = false;
            // 
            // lblSprak
            // 
            this.lblSprak.Location = new System.Drawing.Point(7, 134);
            this.lblSprak.Name = "lblSprak";
            this.lblSprak.Size = new System.Drawing.Size(68, 20);
            this.lblSprak.Text = "Språk";
            this.lblSprak.Visible = false;
            // 
            // CBSprak
            // 
            this.CBSprak.Location = new System.Drawing.Point(102, 134);
            this.CBSprak.Name = "CBSprak";
            this.CBSprak.Size = new System.Drawing.Size(100, 22);
            this.CBSprak.TabIndex = 4;
            this.CBSprak.Visible = false;
            // 
            // lblSpeditor
            // 
            this.lblSpeditor.Location = new System.Drawing.Point(7, 71);
            this.lblSpeditor.Name = "lblSpeditor";
            this.lblSpeditor.Size = new System.Drawing.Size(77, 20);
            this.lblSpeditor.Text = "Speditör";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.Text = "Leveranssätt";
            // 
            // CBLeveransSatt
            // 
            this.CBLeveransSatt.Location = new System.Drawing.Point(102, 43);
            this.CBLeveransSatt.Name = "CBLeveransSatt";
            this.CBLeveransSatt.Size = new System.Drawing.Size(100, 22);
            this.CBLeveransSatt.TabIndex = 1;
            // 
            // lblLeveransVillkor
            // 
            this.lblLeveransVillkor.Location = new System.Drawing.Point(7, 13);
            this.lblLeveransVillkor.Name = "lblLeveransVillkor";
            this.lblLeveransVillkor.Size = new System.Drawing.Size(77, 20);
            this.lblLeveransVillkor.Text = "Leveransvillk";
            // 
            // lblBetalVillkor
            // 
            this.lblBetalVillkor.Location = new System.Drawing.Point(7, 106);
            this.lblBetalVillkor.Name = "lblBetalVillkor";
            this.lblBetalVillkor.Size = new System.Drawing.Size(89, 20);
            this.lblBetalVillkor.Text = "Betalningsvillk";
            this.lblBetalVillkor.Visible = false;
            // 
            // CBSpeditor
            // 
            this.CBSpeditor.Location = new System.Drawing.Point(102, 71);
            this.CBSpeditor.Name = "CBSpeditor";
            this.CBSpeditor.Size = new System.Drawing.Size(100, 22);
            this.CBSpeditor.TabIndex = 2;
            // 
            // CBLeveransVillkor
            // 
            this.CBLeveransVillkor.Location = new System.Drawing.Point(102, 13);
            this.CBLeveransVillkor.Name = "CBLeveransVillkor";
            this.CBLeveransVillkor.Size = new System.Drawing.Size(100, 22);
            this.CBLeveransVillkor.TabIndex = 0;
            // 
            // CBBetalvillkor
            // 
            this.CBBetalvillkor.Location = new System.Drawing.Point(102, 106);
            this.CBBetalvillkor.Name = "CBBetalvillkor";
            this.CBBetalvillkor.Size = new System.Drawing.Size(100, 22);
            this.CBBetalvillkor.TabIndex = 3;
            this.CBBetalvillkor.Visible = false;
            // 
            // mainMenu2
            // 
            this.mainMenu2.MenuItems.Add(this.miAbort);
            this.mainMenu2.MenuItems.Add(this.miSave);
            // 
            // miAbort
            // 
            this.miAbort.Text = "Avbryt";
            this.miAbort.Click += new System.EventHandler(this.AvbrytBtn_Click);
            // 
            // miSave
            // 
            this.miSave.Text = "Spara";
            this.miSave.Click += new System.EventHandler(this.SparaBtn_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.Text = "EDI ref";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(61, 168);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(172, 21);
            this.textBox1.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 170);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 20);
            this.label9.Text = "Kortnamn";
            // 
            // TBElectronicReference
            // 
            this.TBElectronicReference.Location = new System.Drawing.Point(61, 191);
            this.TBElectronicReference.Name = "textBox2";
            this.TBElectronicReference.Size = new System.Drawing.Size(172, 21);
            this.TBElectronicReference.TabIndex = 17;
            // 
            // NykundFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.SidorTab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu2;
            this.Name = "NykundFrm";
            this.Text = "Ny kund";
            this.Load += new System.EventHandler(this.NykundFrm_Load);
            this.GotFocus += new System.EventHandler(this.NykundFrm_GotFocus);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NykundFrm_KeyDown);
            this.SidorTab.ResumeLayout(false);
            this.tabGrundInfo.ResumeLayout(false);
            this.tabKontakt.ResumeLayout(false);
            this.tabMerinfo.ResumeLayout(false);
            this.tabDeliveryAddresses.ResumeLayout(false);
            this.tabRegister.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Binds the lists before mapping the customer, so the country codes and delivery methods
        /// can be selected when the customer's values are applied.
        /// </summary>
        private void NykundFrm_Load(object sender, System.EventArgs e)
        {
            // Each combo gets its own clone of the list, so the two country selections do not
            // follow each other through a shared binding position; the SelectedIndexChanged
            // handlers expect DataSource to be an ArrayList.
            CBLandKod.DataSource = GlobalSettings.CountryCodesAL.Clone();
            CBLevLandKod.DataSource = GlobalSettings.CountryCodesAL.Clone();

            // Sorts a copy by Namn with a culture-aware string comparison, leaving
            // GlobalSettings.LevSatt in its original order; every entry needs a non-null Namn or
            // CompareTo throws.
            ReferensLista[] levSatt = GlobalSettings.LevSatt.ToArray();
            Array.Sort(levSatt, delegate(ReferensLista o1, ReferensLista o2)
            {
                return o1.Namn.CompareTo(o2.Namn);
            }
            );
            CBLeveransSatt.DataSource = levSatt;
            MapCustomerToWidgets(_kunduppg, false);
        }

        /// <summary>
        /// A null customer leaves every control unchanged. The flag chooses between merging a
        /// business-check result into what the user typed and loading a stored customer in full.
        /// </summary>
        private void MapCustomerToWidgets(TKund kund, bool dataFromBusinessCheck)
        {
            if (kund != null)
            {
                if (dataFromBusinessCheck)
                {
                    // Org number, name, street address, phone, rating and limit always take the
                    // lookup's values, even over text the user has already entered.
                    TBOrgnr.Text = kund.orgnr;
                    TBNamn.Text = kund.namn;                    
                    TBPostAdress.Text = kund.postadress;
                    TBPostAdress2.Text = kund.postadress2;
                    TBTele.Text = kund.telefon;

                    // Postal code and city are filled only when blank, so values the user typed
                    // before the lookup are kept.
                    if (TBPostnr.Text.Trim() == string.Empty)
                        TBPostnr.Text = kund.postnr;
                    if (TBOrt.Text.Trim() == string.Empty)
                        TBOrt.Text = kund.ort;

                    RatingTB.Text = kund.rating;
                    LimitTB.Text = kund.kreditlimit.ToString();

                    // Without extradata, the fields on the Mer tab keep whatever they showed
                    // before.
                    if (kund.extradata != null)
                    {
                        anstalldaTB.Text = kund.extradata.anstallda;
                        bolagsformTB.Text = kund.extradata.bolagsform;
                        omsattningTB.Text = kund.extradata.omsattning;
                        verksamstatusTB.Text = kund.extradata.verksamhetsstatus;

                        // Clearing the binding first ensures that executives from an earlier
                        // lookup are not left in the list when this result has none.
                        ansvarigCombo.DataSource = null;
                        if (kund.extradata.exekutiv != null)
                        {
                            ansvarigCombo.DataSource = kund.extradata.exekutiv;
                            ansvarigCombo.DisplayMember = "namn";
                        }
                    }
                }
                else
                {
                    // Edit path: fills all four tabs, including the delivery address and contact
                    // fields that the business-check path does not touch.
                    TBKundnr.Text = kund.kundnr;
                    TBOrgnr.Text = kund.orgnr;
                    TBNamn.Text = kund.namn;
                    
                    TBPostAdress.Text = kund.postadress;
                    TBPostAdress2.Text = kund.postadress2;
                    TBPostnr.Text = kund.postnr;
                    TBOrt.Text = kund.ort;
                    CommonFunctions.SetSelValByCode(CBLandKod, kund.landkod);
                    RatingTB.Text = kund.rating;
                    LimitTB.Text = kund.kreditlimit.ToString();
                    
                    CBLevNamn.Text = kund.levnamn;
                    TBLevAdr.Text = kund.levadress;
                    TBLevAdr2.Text = kund.levadress2;
                    TBLevPostnr.Text = kund.levpostnr;
                    TBLevOrt.Text = kund.levort;                    

                    TBTele.Text = kund.telefon;
                    TBTele2.Text = kund.telefon2;
                    TBFax.Text = kund.fax;
                    TBEpost.Text = kund.epost;
                    TBSortBegr.Text = kund.sortbegr;
                    TBKortnamn.Text = kund.kortnamn;
                    TBKontakt.Text = kund.kontaktperson;
                    TBElectronicReference.Text = kund.erelektronisk_referenskod;
                    
                    // The country-code selections come last, after every text field has been set.
                    CommonFunctions.SetSelValByCode(CBLandKod, kund.landkod);
                    CommonFunctions.SetSelValByCode(CBLevLandKod, kund.levlandkod);

                }
            }
        }

        /// <summary>
        /// Two phases. A mapping failure shows its message and keeps the form open without
        /// contacting the server. A server failure restores the cursor, shows the server's message
        /// and also keeps the form open. Only success sets DialogResult.OK and closes.
        /// </summary>
        private void SparaBtn_Click(object sender, System.EventArgs e)
        {
            try

            {
                MapWidgetsToCustomer();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Misslyckades att mappa information: " + ex.Message);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The reply replaces _kunduppg, so KundData afterwards reflects what the server
                // returned.
                _kunduppg = ServerManager.TheServer.UppdateraKund(_kunduppg, GlobalSettings.AccessKey);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception o_O)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Det gick inte att lägga upp kunden.\nMedd från server:" + o_O.Message);
                return;
            }

            Cursor.Current = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Map info from all customer data widgets to new customer        
        /// May throw
        /// </summary>
        void MapWidgetsToCustomer()        
        {
            // Writes into the object set through KundData when there is one. The caller's instance
            // is therefore changed even if the later server call fails.
            if(_kunduppg == null)
                _kunduppg = new TKund();

            _kunduppg.namn =  TBNamn.Text;
            
            // kundnr is copied only in edit mode; in new-customer mode the text in TBKundnr is not
            // transferred.
            if(EditCustomerMode) // We edit
                _kunduppg.kundnr =  TBKundnr.Text;
            
            _kunduppg.orgnr =  TBOrgnr.Text;
            _kunduppg.postadress = TBPostAdress.Text;
            _kunduppg.postadress2 = TBPostAdress2.Text;
            _kunduppg.ort = TBOrt.Text;
            _kunduppg.postnr = TBPostnr.Text;
            _kunduppg.land = TBLand.Text;
            // SelectedValue is null when no country code is selected, so ToString throws here;
            // SparaBtn_Click catches this and reports a mapping failure.
            _kunduppg.landkod = CBLandKod.SelectedValue.ToString();
            _kunduppg.kontaktperson = TBKontakt.Text;
            _kunduppg.kortnamn = TBKortnamn.Text;
            _kunduppg.sortbegr = TBSortBegr.Text;
            _kunduppg.fax = TBFax.Text;
            _kunduppg.telefon = TBTele.Text;
            _kunduppg.telefon2 = TBTele2.Text;
            _kunduppg.epost = TBEpost.Text;            
            _kunduppg.levnamn = CBLevNamn.Text;
            _kunduppg.levadress = TBLevAdr.Text;
            _kunduppg.levadress2 = TBLevAdr2.Text;
            _kunduppg.levpostnr = TBLevPostnr.Text;
            _kunduppg.levort = TBLevOrt.Text;
            // Same condition for the delivery country code: with no selection, saving stops before
            // the server is called.
            _kunduppg.levlandkod = CBLevLandKod.SelectedValue.ToString();
            _kunduppg.levland = TBLevLand.Text;
            _kunduppg.erelektronisk_referenskod = TBElectronicReference.Text;
        }

        /// <summary>
        /// Nothing is written back, but any earlier changes made to the KundData object by a failed
        /// save remain.
        /// </summary>
        private void AvbrytBtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shared by four text boxes: focusing any of them shows the soft keyboard.
        /// </summary>
        private void Adress2TB_GotFocus(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = true;
        }

        /// <summary>
        /// Leaving any of the four boxes hides the keyboard again, including when focus moves
        /// straight to another of them.
        /// </summary>
        private void Adress2TB_LostFocus(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = false;
        }


        /// <summary>
        /// Shows the country name that belongs to the selected code. For example, selecting index 2
        /// shows the Namn of the third ReferensLista in the bound list.
        /// </summary>
        private void CBLandKod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index -1 means nothing is selected, for example after the DataSource is rebound, so
            // the name is cleared.
            if (CBLandKod.SelectedIndex == -1)
            {
                TBLand.Text = string.Empty;
                return;
            }
            try
            {
                // If DataSource is not an ArrayList or the item is not a ReferensLista, the as
                // casts yield null, the access throws, and the catch clears the name.
                TBLand.Text = ((CBLandKod.DataSource as ArrayList)[CBLandKod.SelectedIndex] as ReferensLista).Namn;
            }
            catch
            {
                TBLand.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same lookup as CBLandKod_SelectedIndexChanged, applied to the delivery address country.
        /// </summary>
        private void CBLevLandKod_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (CBLevLandKod.SelectedIndex == -1)
            {
                TBLevLand.Text = string.Empty;
                return;
            }
            try
            {
                TBLevLand.Text = ((CBLevLandKod.DataSource as ArrayList)[CBLevLandKod.SelectedIndex] as ReferensLista).Namn;
            }
            catch
            {
                TBLevLand.Text = string.Empty;
            }
        }

        /// <summary>
        /// Refreshes the delivery country name each time the tab changes, using the same logic as
        /// CBLevLandKod_SelectedIndexChanged_1.
        /// </summary>
        private void SidorTab_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CBLevLandKod.SelectedIndex == -1)
            {
                TBLevLand.Text = string.Empty;
                return;
            }
            try
            {
                TBLevLand.Text = ((CBLevLandKod.DataSource as ArrayList)[CBLevLandKod.SelectedIndex] as ReferensLista).Namn;
            }
            catch
            {
                TBLevLand.Text = string.Empty;
            }
        }

        //Tab-hantering
        private void NykundFrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control; Up and Down are
            // swallowed.
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Left)
            {

                // Left wraps around: with five tabs, Left on tab 0 selects tab 4.
                if (SidorTab.SelectedIndex <= 0)
                    SidorTab.SelectedIndex = SidorTab.TabPages.Count - 1;
                else
                    SidorTab.SelectedIndex = SidorTab.SelectedIndex - 1;
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Right)
            {
                // Right wraps too: on tab 4, nextTabIndex is 5, which equals the tab count, so tab
                // 0 is selected.
                int nextTabIndex = SidorTab.SelectedIndex + 1;
                if (nextTabIndex >= SidorTab.TabPages.Count)
                {
                    SidorTab.SelectedIndex = 0;
                }
                else
                {
                    SidorTab.SelectedIndex = nextTabIndex;
                }
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Enter saves when the name is non-empty, even if it contains only spaces, because
                // there is no trim. Otherwise it runs a lookup when an org number is present. With
                // both empty, the key is left unhandled.
                if (TBNamn.Text != string.Empty)
                {
                    e.Handled = true;
                    SparaBtn_Click(sender, e);
                }
                else if (TBOrgnr.Text != string.Empty)
                {
                    e.Handled = true;
                    btnRecheck_Click(sender, e);
                }
            }

        }

        private void NykundFrm_GotFocus(object sender, System.EventArgs e)
        {
            // Whenever the form itself gets focus, focus moves to the org number box, where entry
            // begins.
            TBOrgnr.Focus();
        }

        /// <summary>
        /// Set by the constructors, by the prompt in OrgnrTB_LostFocus, by performSearch and by the
        /// catch blocks around the lookup.
        /// </summary>
        private OrgnrCheck _orgnrcheckperformed;

        /// <summary>
        /// Kalla mot Erhvervsstyrelsen för info om kunden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrgnrTB_LostFocus(object sender, System.EventArgs e)
        {
            // Returns early when the box is blank or contains only whitespace.
            if (TBOrgnr.Text.Trim() == string.Empty)
                return;

            // Do nothing is we somehow call this function in edit customer mode.
            if (EditCustomerMode)
                return;
            
            // if selected already, do not ask to many questions
            try
            {
                // The box is disabled while the prompt and lookup run, and the finally block
                // re-enables it even if they throw.
                TBOrgnr.Enabled = false;
                
                TSetting prefs = GlobalSettings.MiscSettings;
                
                // With business checks turned off in the settings, leaving the box does nothing
                // beyond the disable and re-enable.
                if (prefs.BusinessCheckEnabled)
                {
                    // Perform check only if not have been done earlier
                    if (_orgnrcheckperformed == OrgnrCheck.No || _orgnrcheckperformed == OrgnrCheck.YesFail)
                    {

                        // Kolla med erhvervsstyrelsen 
                        DialogResult r = MessageBox.Show("Kreditkontroll?", "Kreditkontroll",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);

                        // Declining is remembered, so later focus changes do not ask again.
                        if (r == DialogResult.No)
                        {
                            _orgnrcheckperformed = OrgnrCheck.YesDeclined;
                        }
                        else if (r == DialogResult.Yes)
                        {
                            try
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                performSearch();
                            }
                            catch (Exception o_O)
                            {
                                // A failure stores YesFail, so the prompt returns the next time
                                // the box loses focus.
                                _orgnrcheckperformed = OrgnrCheck.YesFail;
                                MessageBox.Show("Fel uppstod vid kontroll:" + o_O.Message);
                                TBOrgnr.Focus();
                                TBOrgnr.SelectAll();
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
            }
            finally
            {
                TBOrgnr.Enabled = true;
            }
        }

        /// <summary>
        /// May throw
        /// </summary>
        void performSearch()
        {
            // Called before reading TBOrgnr, so it runs even when the box turns out to be blank.
            CommonFunctions.waitForNetwork();
            
            if (TBOrgnr.Text.Trim() == string.Empty)
                return;
            
            TSearchResult informationAboutSok;

            // Searches on the org number field, using the access key and the current user's ID.
            TKund[] kundInfo = ServerManager.TheServer.Sokkund(
                TBOrgnr.Text,
                TKundsokFalt.orgnr_ext,
                GlobalSettings.AccessKey,
                FrmMain.settings.UserID,
                out informationAboutSok, false, string.Empty);
            
            // A null reply and multiple hits both count as failures. An empty array passes these
            // checks but throws at kundInfo[0]; the callers catch that and also store YesFail.
            if (kundInfo == null)
            {
                MessageBox.Show("Ingen kund kunde hittas");
                _orgnrcheckperformed = OrgnrCheck.YesFail;
                return;
            }
            else if (kundInfo.Length > 1)
            {
                MessageBox.Show("Vi fick mer än en träff");
                _orgnrcheckperformed = OrgnrCheck.YesFail;
                return;
            }

            // A single hit stores YesDeclined, which stops any further prompts, and then merges
            // the result into the controls through the business-check path.
            _orgnrcheckperformed = OrgnrCheck.YesDeclined;

            MapCustomerToWidgets(kundInfo[0], true);
        }

        /// <summary>
        /// Runs the lookup directly, with no prompt and no check of BusinessCheckEnabled,
        /// EditCustomerMode or the current lookup state.
        /// </summary>
        private void btnRecheck_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                performSearch();
            }
            catch (Exception o_O)
            {
                _orgnrcheckperformed = OrgnrCheck.YesFail;
                MessageBox.Show("Fel uppstod vid kontroll:" + o_O.Message);
                TBOrgnr.Focus();
                TBOrgnr.SelectAll();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {

        }

      

        /// <summary>
        /// Wired to RatingTB.TextChanged; changes to the rating text, including those made by
        /// MapCustomerToWidgets, have no side effect.
        /// </summary>
        private void RatingTB_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
