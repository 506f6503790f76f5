/*
 * Sets up the order-entry form on a Windows CE device and its grid of order rows. The constructor
 * first runs the designer setup. It then places a signature control over a placeholder panel and
 * registers a record hardware key with a message window. After that it adds a grid table style and
 * builds the "Artrad" DataTable that bindingSource2 serves. Last, it routes scanner reads to
 * ScannerRead and drops the offer menu entries when the licence lacks that feature. The table's
 * name and the table style's MappingName must stay equal, or the grid ignores the style. Clear
 * resets the order status checkboxes and the order number so the form can start a new order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using NorriNia.Models;

namespace NorriNia
{
    public partial class OrderFrm : System.Windows.Forms.Form
    {
        private NorriNia.Models.OrderModel ordermodel;
        private System.Windows.Forms.MenuItem miFile;
        private System.Windows.Forms.MenuItem miExit;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Label AdressLbl;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl OrderSidor;
        private System.Windows.Forms.TabPage OrderhuvudSida;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox resEnhCB;
        private System.Windows.Forms.ComboBox errefCB;
        private System.Windows.Forms.ComboBox varrefCB;
        private System.Windows.Forms.ComboBox saljareCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker LevDatumPicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label KompLbl;
        private System.Windows.Forms.ComboBox LevsattCB;
        private System.Windows.Forms.TextBox MarkeTB;
        private System.Windows.Forms.Label MarkeLbl;
        private System.Windows.Forms.Button sokBtn;
        private System.Windows.Forms.TabPage OrderraderSida;
        private System.Windows.Forms.Button AndraBtn;
        private System.Windows.Forms.Button RaderaRad;
        private System.Windows.Forms.Button TxtBtn;
        private System.Windows.Forms.Label totDT;
        private System.Windows.Forms.Label totLbl;
        private System.Windows.Forms.Button SokArtBtn;

        private System.Windows.Forms.DataGrid ArtiklarLista;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.TabPage AdresserTab;
        private System.Windows.Forms.TextBox TBLevLandKlartext;
        private System.Windows.Forms.ComboBox CBLevLandKod;
        private System.Windows.Forms.TextBox TBLandKlartext;
        private System.Windows.Forms.ComboBox CBLandKod;
        private System.Windows.Forms.Label LevAdrLbl;
        private System.Windows.Forms.TextBox LOrtTB;
        private System.Windows.Forms.TextBox LPostnrTB;
        private System.Windows.Forms.TextBox LAdr2TB;
        private System.Windows.Forms.Label PostadressLBl;
        private System.Windows.Forms.TextBox OrtTB;
        private System.Windows.Forms.TextBox PostnrTB;
        private System.Windows.Forms.TextBox Adress2TB;
        private System.Windows.Forms.TextBox AdressTB;
        private System.Windows.Forms.TabPage Faxpage;
        public System.Windows.Forms.TextBox FodranTB;
        public System.Windows.Forms.TextBox KreditTB;
        private System.Windows.Forms.Label FodranLbl;
        private System.Windows.Forms.Label KreditLBl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox EpostTb;
        private System.Windows.Forms.TextBox FaxTb;
        private System.Windows.Forms.MenuItem miTempStorage;
        private System.Windows.Forms.TabPage tabFlaggor;
        private System.Windows.Forms.ComboBox CBSpeditor;
        private System.Windows.Forms.ComboBox CBBetalVillkor;
        private System.Windows.Forms.ComboBox CBLevvillkor;
        private System.Windows.Forms.CheckBox CheMakulerad;
        private System.Windows.Forms.CheckBox CheOrdererk;
        private System.Windows.Forms.CheckBox ChePlocklista;
        private System.Windows.Forms.CheckBox CheEjKlar;
        private System.Windows.Forms.CheckBox CheLevererad;
        private System.Windows.Forms.CheckBox CheFoljesedel;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem miSearchCustomer;
        private System.Windows.Forms.MenuItem miNewCustomer;
        private System.Windows.Forms.CheckBox CheFakturerad;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnUppdateraKredit;
        private System.Windows.Forms.ComboBox LAdrNamnTB;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox LAdr1TB;
        private bool orderHasInvoice;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.TextBox Tele2TB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox Tele1TB;
        private System.Windows.Forms.TextBox MobilTB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MenuItem saveAsMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem saveAsOfferItem;
        private System.Windows.Forms.MenuItem saveAsOfferLine;
        public OrderFrm.OrderPopulationState PopState;
        private System.Windows.Forms.TabPage tabSignature;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Panel areaSignature;
        private System.Collections.ArrayList erRefAL;
        private System.Windows.Forms.Button saveButton2;
        private System.Windows.Forms.TextBox signatureCountTB;
        /// <summary>
        /// Row table for the order grid, created in the constructor with the name "Artrad", which
        /// the grid's table style maps to. Its columns are Artnr, Ben, Antal, Levtid, Pris,
        /// RadRabattBeraknad, Radsumma, Text, AndrPris, Radnr, Rabatt, RabattTyp, UrsprPris,
        /// RestnoteraEj and Arbetskostnad.
        /// </summary>
        public System.Data.DataTable tableArtrader;
        public bool scannerConnected;
        private TKund kunden;
        private bool saved;
        public System.Windows.Forms.TextBox kundnrTb;
        private System.Windows.Forms.Label KundnamnLbl;
        private System.Windows.Forms.Label KundnrLbl;
        public System.Windows.Forms.TextBox NamnTB;
        private ArtInfo frmArtinfo;

        public TOrderhuvud orderhuvud;
        public System.Collections.ArrayList orderrader;
        private System.Windows.Forms.Label label13;
        private DataRow newRow;
        private int Rating;
        private int AntalTextrader;
        private myMessageWindow messageWindow;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox CBProject;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox orderAckBCCTB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox orderAckEmailRecipientTB;
        private System.Windows.Forms.ComboBox orderAckPrinterCB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox orderAckSendMailCB;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox dispatchNoteBCCTB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox dispatchNoteEmailRecipientTB;
        private System.Windows.Forms.ComboBox dispatchNotePrinterCB;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox dispatchNotePrintCB;
        private System.Windows.Forms.CheckBox dispatchNoteSendMailCB;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox picklistBCCTB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox picklistRecipientTB;
        private System.Windows.Forms.ComboBox picklistPrinterCB;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox picklistPrintCB;
        private System.Windows.Forms.CheckBox picklistSendMailCB;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGrid taxReductionGrid;
        private System.Windows.Forms.ContextMenu taxContextMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox taxreductionEstateNoTB;
        private System.Windows.Forms.TextBox taxreductionEstateAssNoTB;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox taxreductionROTCB;
        private System.Windows.Forms.CheckBox taxreductionRUTCB;
        private System.Windows.Forms.BindingSource ordermodelBindingSource;
        private System.Windows.Forms.BindingSource projectSource;
        private System.Windows.Forms.BindingSource rutPeopleBindingSource;
        private System.Windows.Forms.Timer closeTimer;
        private NorriNia.UserControls.SplashControl splashControl1;
        private SokArtikelFrm frmSokArt;
        public string UNIQUE_ORDER_ID;
        private bool lastBindingOK;
        private System.Windows.Forms.CheckBox orderAckPrintCB;
        private string path;
        /// <summary>
        /// Set back to 0 by Clear.
        /// </summary>
        private int Ordernr;
        private System.Windows.Forms.MenuItem miSaveOrderAsTemplate;
        /// <summary>
        /// Created in the constructor around ScannerRead, so scanner input reaches this form
        /// through that method.
        /// </summary>
        private BelnolioScannerHandler handler;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.Panel panelSave;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox referenceNoTB;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// Built in code rather than by the designer, and sized in the constructor to cover the
        /// areaSignature panel on the signature tab.
        /// </summary>
        private PocketSignature.SignatureControl signatureControl;
        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        private System.ComponentModel.BindingList<TAdress> addresses;
        private OrderFrm.ArticleSelectedHandler articleSelectedHandler;

        /// <summary>
        /// InitializeComponent must run first, because every later step reads designer-created
        /// controls such as areaSignature, tabSignature, ArtiklarLista, bindingSource2 and the Save
        /// As menu items.
        /// </summary>
        public OrderFrm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The signature control takes the placeholder's top and height but spans the form's
            // width less 4 pixels from x = 2, leaving a 2-pixel margin on each side. On a
            // 240-pixel form it is 236 pixels wide.
            signatureControl = new PocketSignature.SignatureControl();
            signatureControl.Location = new Point(2, areaSignature.Top);
            signatureControl.Size = new Size(Width - 4, areaSignature.Height);
            // The placeholder is hidden so that only the signature control is visible in that area
            // of the tab.
            areaSignature.Hide();
            tabSignature.Controls.Add(signatureControl);
            signatureControl.Visible = true;

            // The message window is created for this form, and its window handle is what gets
            // registered, so the record key's messages go to that window rather than to the form.
            messageWindow = new myMessageWindow(this);
            RegisterHKeys.RegisterRecordKey(messageWindow.Hwnd);
            // The style matches tables by MappingName, so it can be added before the table exists.
            // It takes effect once a table named "Artrad" is displayed in the grid.
            ApplyGridStyle();
            // The name "Artrad" must equal the MappingName set in CreateTableStyle, or the grid
            // falls back to showing every column unstyled.
            tableArtrader = new DataTable("Artrad");
            DataColumn dataColumn01 = new DataColumn("Artnr",	  typeof(System.String));
            DataColumn dataColumn1 = new DataColumn("Ben",    	  typeof(System.String));
            DataColumn dataColumn2 = new DataColumn("Antal",  	  typeof(System.Double));
            DataColumn dataColumn3 = new DataColumn("Levtid",	  typeof(System.DateTime));
            DataColumn dataColumn4 = new DataColumn("Pris",   	  typeof(System.Double));
            DataColumn dataColumn6 = new DataColumn("Radsumma", typeof(System.Double));
            // Computed, read-only line total. For example, Pris 100, Antal 3 and RadRabattBeraknad
            // 30 give 100 * 3 - 30 = 270.
            dataColumn6.Expression = "Pris * Antal - RadRabattBeraknad";
            DataColumn dataColumn7 = new DataColumn("Text",	  typeof(System.Boolean));
            DataColumn dataColumn8 = new DataColumn("AndrPris", typeof(System.Boolean));
            DataColumn dataColumn9 = new DataColumn("Radnr",	  typeof(System.Int32));
            DataColumn dataColumn10 = new DataColumn("Rabatt",  typeof(System.Double));
            // Typed as the DiscountType enum. When the value is null, the grid shows "%" in this
            // column.
            DataColumn dataColumn11 = new DataColumn("RabattTyp", typeof(DiscountType));
            DataColumn dataColumn12 = new DataColumn("UrsprPris", typeof(System.Double));

            DataColumn dataColumn13 = new DataColumn("RestnoteraEj", typeof(System.Boolean));
            DataColumn dataColumn14 = new DataColumn("RadRabattBeraknad", typeof(System.Double));
            DataColumn dataColumn15 = new DataColumn("Arbetskostnad", typeof(System.Boolean));

            tableArtrader.Columns.Add(dataColumn01);
            tableArtrader.Columns.Add(dataColumn1);
            tableArtrader.Columns.Add(dataColumn2);
            tableArtrader.Columns.Add(dataColumn3);
            tableArtrader.Columns.Add(dataColumn4);
            // RadRabattBeraknad is added before Radsumma on purpose. Adding an expression column
            // binds its expression against the columns already in the table, and Radsumma refers
            // to RadRabattBeraknad, Pris and Antal. Swapping these two lines would make the Add
            // call throw.
            tableArtrader.Columns.Add(dataColumn14);
            tableArtrader.Columns.Add(dataColumn6);
            tableArtrader.Columns.Add(dataColumn7);
            tableArtrader.Columns.Add(dataColumn8);
            tableArtrader.Columns.Add(dataColumn9);
            tableArtrader.Columns.Add(dataColumn10);
            tableArtrader.Columns.Add(dataColumn11);
            tableArtrader.Columns.Add(dataColumn12);
            tableArtrader.Columns.Add(dataColumn13);
            tableArtrader.Columns.Add(dataColumn15);
            
            // Bound controls reach the rows through bindingSource2, which now wraps this table.
            bindingSource2.DataSource = tableArtrader;
            // The handler is kept in a field, so the ScannerRead callback stays referenced for as
            // long as the form lives.
            handler = new BelnolioScannerHandler(ScannerRead);

            addresses = new BindingList<TAdress>();
            // The licence is read once, here. A change in the licence only shows on a newly
            // created form.
            bool hasOfferLicense = NorriNia.Helpers.LicenceHelper.GetLicenceFeature(NorriNia.Helpers.LicenceHelper.LicenceFeature.Offert);

            if (!hasOfferLicense)
            {
                // Both offer entries are removed from the Save As submenu, so without the offer
                // feature neither save-as-offer choice is offered.
                saveAsMenuItem.MenuItems.Remove(saveAsOfferLine);
                saveAsMenuItem.MenuItems.Remove(saveAsOfferItem);
            }
        }

        /// <summary>
        /// Builds the table style for the article grid and attaches it to ArtiklarLista.
        /// </summary>
        private void ApplyGridStyle()
        {
            DataGridTableStyle tableStyle = CreateTableStyle();
            this.ArtiklarLista.TableStyles.Add(tableStyle);
        }

        /// <summary>
        /// Builds a style that shows six of the table's columns: Artnr, Ben, Antal, Pris, Rabatt
        /// and RabattTyp. Levtid, Radsumma and the remaining columns get no column style, so the
        /// grid does not display them. Base widths are set for a 240-pixel-wide form and add up to
        /// 305 pixels at scale 1.
        /// </summary>
        private DataGridTableStyle CreateTableStyle()
        {
            // Create a new DataGridTableStyle and set its MappingName
            // to the name of the table contained in the data source.
            DataGridTableStyle ts1 = new DataGridTableStyle();
            // Must match the DataTable name "Artrad" built in the constructor.
            ts1.MappingName = "Artrad";
            decimal scale = 1;
            if (this.Width != 240)
            {
                // Width / 240 is integer division and happens before the cast to decimal. A
                // 480-pixel form gives scale 2, while a 320-pixel form gives 320 / 240 = 1, so
                // widths stay unscaled. Any width under 240 gives 0.
                scale = (decimal)(this.Width / 240);
            }
            DataGridColumnStyle colStyle = new DataGridTextBoxColumn();
            colStyle.MappingName = "Artnr";
            colStyle.HeaderText = "Artnr";
            decimal w = new decimal(40);
            // At scale 2 this column becomes 80 pixels wide. Convert.ToInt32 rounds the decimal
            // product to a whole pixel count.
            colStyle.Width = Convert.ToInt32(w * scale);
            ts1.GridColumnStyles.Add(colStyle);

            DataGridColumnStyle colStyle2 = new DataGridTextBoxColumn();
            colStyle2.MappingName = "Ben";
            colStyle2.HeaderText = "Ben";
            decimal w2 = new decimal(120);
            colStyle2.Width = Convert.ToInt32(w2 * scale);
            ts1.GridColumnStyles.Add(colStyle2);

            colStyle2 = new DataGridTextBoxColumn();
            colStyle2.MappingName = "Antal";
            colStyle2.HeaderText = "Antal";
            w2 = new decimal(25);
            colStyle2.Width = Convert.ToInt32(w2 * scale);
            // An empty NullText leaves rows without a quantity blank instead of showing the
            // default null text.
            colStyle2.NullText = "";
            ts1.GridColumnStyles.Add(colStyle2);

            DataGridColumnStyle colStyle4 = new DataGridTextBoxColumn();
            colStyle4 = new DataGridTextBoxColumn();
            colStyle4.MappingName = "Pris";
            colStyle4.HeaderText = "Pris";
            // Rows with no price show blank in the same way.
            colStyle4.NullText = "";
            w2 = new decimal(40);
            colStyle4.Width = Convert.ToInt32(w2 * scale);
            ts1.GridColumnStyles.Add(colStyle4);

            // Rabatt gets no NullText, so a null discount shows the column style's default null
            // text.
            colStyle4 = new DataGridTextBoxColumn();
            colStyle4.MappingName = "Rabatt";
            colStyle4.HeaderText = "Rabatt";
            w2 = new decimal(40);
            colStyle4.Width = Convert.ToInt32(w2 * scale);
            ts1.GridColumnStyles.Add(colStyle4);

            colStyle2 = new DataGridTextBoxColumn();
            colStyle2.MappingName = "RabattTyp";
            colStyle2.HeaderText = "Rabatttyp";
            // A null discount type is shown as "%".
            colStyle2.NullText = "%";
            w2 = new decimal(40);
            colStyle2.Width = Convert.ToInt32(w2 * scale);
            ts1.GridColumnStyles.Add(colStyle2);

            return ts1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resets the status checkboxes and the order number for a fresh order. Text fields, the
        /// row table and the other tabs are not touched here. After Clear, CheEjKlar, CheFakturerad
        /// and CheMakulerad are unchecked and disabled. CheFoljesedel, CheOrdererk and
        /// ChePlocklista are unchecked and left enabled for the user.
        /// </summary>
        public void Clear()
        {
            CheEjKlar.Checked = false;
            CheEjKlar.Enabled = false;
            CheFakturerad.Checked = false;
            CheFakturerad.Enabled = false;
            CheFoljesedel.Checked = false;
            CheFoljesedel.Enabled = true;
            CheMakulerad.Checked = false;
            CheMakulerad.Enabled = false;
            CheOrdererk.Checked = false;
            CheOrdererk.Enabled = true;
            ChePlocklista.Checked = false;
            ChePlocklista.Enabled = true;
            // CheLevererad is only unchecked, and its Enabled state keeps whatever value it had
            // before.
            CheLevererad.Checked = false;
            // Zero is the value Clear gives the order number for a form holding no order.
            Ordernr = 0;
        }
    }
}
