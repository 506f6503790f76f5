/*
 * Shows one article's details in a full-screen dialog and collects an order line for it: quantity,
 * optional new price, line discount and its type, and a "no back-order" flag. The caller sets
 * ArtikelInfo and, if it wants, OrderedItems, Antal and the price fields before showing the form.
 * Load then copies the article into labels and the staggered-price grid and applies the global
 * settings that hide or reset fields. A shared on-screen keypad writes into whichever text box
 * last had focus. OK parses the quantity and price back into Antal and Pris and closes with
 * DialogResult.OK, while Cancel zeroes Antal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Globalization;
using NorriNia.Helpers;
using NorriNia.Controllers;

namespace NorriNia {
      /// <summary>
      /// The form is meant to be reused: Clear resets the order-line state so a later Load starts
      /// from blank input.
      /// </summary>
      public class ArtInfo : System.Windows.Forms.Form {
	  private System.Windows.Forms.TabControl ArtInfoTC;
	  private System.Windows.Forms.TabPage GrundTab;
	  private System.Windows.Forms.TabPage MerinfoTab;
	  private System.Windows.Forms.Label ArtnrLbl;
	  private System.Windows.Forms.Label BenLbl;
	  private System.Windows.Forms.Label EnhLbl;
	  private System.Windows.Forms.Label Anm1Lbl;
	  private System.Windows.Forms.Label Anm2Lbl;
	  private System.Windows.Forms.Label pavaghemLbl;
	  private System.Windows.Forms.Label PrisLbl;
	  private System.Windows.Forms.Label lblArtnr;
	  private System.Windows.Forms.Label lblBen;

	  private System.Windows.Forms.Label lblEnhet;
	  private System.Windows.Forms.Label lblAnm1;
	  private System.Windows.Forms.Label lblAnm2;
	  private System.Windows.Forms.Label lblPavaghem;
	  private System.Windows.Forms.Label lblPris;
	  private System.Windows.Forms.Label PriserLbl;
	  /// <summary>
	  /// Article being shown; Load dereferences it without a null check, so it must be set before
	  /// the form loads.
	  /// </summary>
	  private TArtikel artikelinfo;
	  /// <summary>
	  /// Incoming orders for the article; null means none have been fetched yet, which decides
	  /// whether the grid or the fetch button is visible.
	  /// </summary>
	  private TBestallning[] ordereditems;
	  private System.Windows.Forms.Label ArtnrLbl1;
	  private System.Windows.Forms.Label ArtnrTB1;
	  private System.Windows.Forms.DataGrid ArtiklarLista;
	  private System.Windows.Forms.TabPage PrisinfoTab;
	  private System.Windows.Forms.Label Nyttpris;
	  private System.Windows.Forms.TextBox NyttPrisTB;
	  private System.Windows.Forms.Label lblDisp;
	  private System.Windows.Forms.Label DispLbl;
	  private System.Windows.Forms.Label Staffl1Lbl;
	  private System.Windows.Forms.Label StaffPrisLbl;
	  private System.Windows.Forms.Label Staffantal1Tb;
	  private System.Windows.Forms.Label StaffPris1TB;
	  /// <summary>
	  /// Backing table for the staggered-price grid; its name "Artrad" matches the table style's
	  /// MappingName, so the grid uses the two column styles built in the constructor.
	  /// </summary>
	  private System.Data.DataTable tStaffPris;
	  private System.Windows.Forms.Button nollaBtn;
	  private System.Windows.Forms.Button Btn;
	  private System.Windows.Forms.Button AttaBtn;
	  private System.Windows.Forms.Button Frmbtn;
	  private System.Windows.Forms.Button SjuBtn;
	  private System.Windows.Forms.Button SexBtn;
	  private System.Windows.Forms.Button FyraBtn;
	  private System.Windows.Forms.Button TreBtn;
	  private System.Windows.Forms.Button tvaBtn;
	  private System.Windows.Forms.Button EttBtn;
	  private System.Windows.Forms.TextBox AntalTB;
	  private System.Windows.Forms.Timer timer1;
	  private System.Windows.Forms.CheckBox AterTillSokCB;
	  private System.Windows.Forms.Button KommaBtn;
	  private System.Windows.Forms.TabPage tabIncoming;
	  private System.Windows.Forms.DataGrid dvInkommandeBest;
	  private System.Windows.Forms.Label label1;
	  private System.Windows.Forms.Label lblRadRabatt;
	  private System.Windows.Forms.ComboBox CBRabattTyp;
	  private System.Windows.Forms.TextBox TBRabatt;

	  /// <summary>
	  /// Read by the caller after the dialog closes; OK copies the "Åter till Sök" checkbox into
	  /// it.
	  /// </summary>
	  public bool AtergaTillSok;
	  /// <summary>
	  /// Target of the keypad buttons; set by the shared GotFocus handler of AntalTB, NyttPrisTB
	  /// and TBRabatt, and reset to null on every tab change.
	  /// </summary>
	  private System.Windows.Forms.TextBox lastFocusTextBox;
	  private System.Windows.Forms.CheckBox CHERestnoteraEj;
	  private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
	  private System.Windows.Forms.MainMenu mainMenu1;
	  private System.Windows.Forms.MenuItem menuItem1;
	  private System.Windows.Forms.MenuItem menuItem2;
	  private System.Windows.Forms.Button MinusBtn;
	  private System.Windows.Forms.Button ClearBtn;
	  private System.Windows.Forms.TextBox TBUrsprPris;
	  private System.Windows.Forms.Label lblUrsprPris;
	  /// <summary>
	  /// The two discount choices offered in CBRabattTyp, Percent then Money; the RabattTyp setter
	  /// only selects entries from this array.
	  /// </summary>
	  private DiscountType[] discountTypes;

	  /// <summary>
	  /// Quantity in and out: a non-zero value is shown in AntalTB on load, OK stores the parsed
	  /// quantity, and Cancel and Clear set it to 0.
	  /// </summary>
	  public double Antal;


	  /// <summary>
	  /// Price given by the caller or stored by OK; Pris returns it only while NyttPrisTB is empty.
	  /// </summary>
	  private double price;

	  private System.ComponentModel.IContainer components;

	  private System.Windows.Forms.Panel panel1;
	  private System.Windows.Forms.Panel errorPanel;
	  private System.Windows.Forms.Panel panel3;
	  private System.Windows.Forms.PictureBox errorPicture;
	  private System.Windows.Forms.Label errorLabel;
	  private System.Windows.Forms.Button getBookingsBest;
	  private System.Windows.Forms.DateTimePicker dateTimePicker1;
	  private System.Windows.Forms.Label inkopsprisLabel;
	  private System.Windows.Forms.Label inkopsPrisCaption;
	  private System.Windows.Forms.CheckBox checkbox1;
	  public TArtikel ArtikelInfo 
	  {
		  get { return artikelinfo; }
		  set { artikelinfo = value; }
	  }

	  public TBestallning[] OrderedItems
	  {
		  get { return ordereditems; }
	  // Clearing DataSource before rebinding makes the grid drop its old binding even when the
	  // same array is assigned again; the grid and the fetch button are shown in turn, never both.
	  set { ordereditems = value; dvInkommandeBest.DataSource = null ;dvInkommandeBest.DataSource=ordereditems;
			dvInkommandeBest.Visible = (ordereditems != null);getBookingsBest.Visible = ordereditems == null; }
	  }

	  public DateTime RowDate 
	  {
		  // Only the date part is returned, so a time of day on the picker never reaches the
		  // caller.
		  get {return dateTimePicker1.Value.Date;}
		  set { this.dateTimePicker1.Value = value;
	  }
	  }

	  public bool ArbetsKostnad
	  {
		  get {return checkbox1.Checked;}
		  set { checkbox1.Checked = value;}
	  }

	  public double Pris
	  {
		  // A typed new price wins over the stored price; text that does not convert yields 0.0
		  // rather than an exception.
		  get {
			  try {
			      if (NyttPrisTB.Text.Trim().Length == 0)
			      {
				      return price;
			      }
			      CommonFunctions.setCorrectDecimalSeparator(NyttPrisTB);
			      return Convert.ToDouble(NyttPrisTB.Text);
			  } catch {
				  return 0.0;
			  }
		  }
		  set {	price = value;
		  }
	  }

	  public bool PriceModified
	  {
		  // True whenever NyttPrisTB holds non-blank text; the setter only stores the flag that
		  // Load uses to write the stored price into the box.
		  get { return this.NyttPrisTB.Text.Trim() != String.Empty; }
		  set { pricemodified = value;}
	  }

	  public double Rabatt
	  {
		  // Unparsable or empty text gives 0.0, so a blank discount box reads as no discount.
		  get {
			  try {
			      CommonFunctions.setCorrectDecimalSeparator(TBRabatt);
			      return Double.Parse(TBRabatt.Text);
			  }catch {
				  return 0.0;
			  }
		  }
		  set {
			  TBRabatt.Text = value.ToString();
		  }
	  }

	  public DiscountType RabattTyp
	  {
		  get {
			  // With nothing selected the getter reports Percent, the same value the catch
			  // returns.
			  if (CBRabattTyp.SelectedIndex == -1) {
				  return new DiscountType(DiscountType.Types.Percent);
			  }
	      try {
				  return (DiscountType)CBRabattTyp.SelectedItem;
			  }
			  catch {
				  return new DiscountType(DiscountType.Types.Percent);
			  }
		  }
		  set {
			  // Selection is cleared first, so a value whose AsType matches no entry in
			  // discountTypes leaves the box unselected, which the getter then reports as Percent.
			  CBRabattTyp.SelectedIndex = -1;
			  for (int i=0; i < this.discountTypes.Length; i++) {
				  if (this.discountTypes[i].AsType == value.AsType) {
					  this.CBRabattTyp.SelectedItem = this.discountTypes[i];
					  break;
				  }
			  }
		  }
	  }

    bool pricemodified;

	  public bool RestnoteraEj
	  {
		  get { return CHERestnoteraEj.Checked; }
		  set { CHERestnoteraEj.Checked = value;}
	  }

	  public double UrsprPris
	  {
		  // No guard here: an empty box, as Clear leaves it, makes Double.Parse throw.
		  get { return Double.Parse(this.TBUrsprPris.Text);}
		  set { TBUrsprPris.Text = value.ToString(); }
	  }

	    public ArtInfo()
	    {
		    //
		    // Required for Windows Form Designer support
		    //
		    InitializeComponent();

		    // Setup datagrids
		    DataGridTableStyle ts1 = new DataGridTableStyle();
		    // Must match the DataTable name "Artrad" created below, or the grid falls back to
		    // default columns.
		    ts1.MappingName = "Artrad";

		    System.Windows.Forms.DataGridColumnStyle textcol;

		    textcol = new DataGridTextBoxColumn();
		    textcol.MappingName = "fromant";
		    textcol.HeaderText = "Fr o m ant";
		    textcol.Width = 100;
		    ts1.GridColumnStyles.Add(textcol);

		    textcol = new DataGridTextBoxColumn();
		    textcol.MappingName = "pris";
		    textcol.HeaderText = "Pris";
		    textcol.Width = 100;
		    ts1.GridColumnStyles.Add(textcol);

		    ArtiklarLista.TableStyles.Add(ts1);

		    tStaffPris = new DataTable("Artrad");
		    DataColumn dc;
		    dc = new DataColumn("fromant",typeof(System.String));
		    tStaffPris.Columns.Add(dc);
		    DataColumn dc1;

		    dc1 = new DataColumn("pris",typeof(System.Double));
		    tStaffPris.Columns.Add(dc1);

		    DataGridTableStyle ts2 = new DataGridTableStyle();
		    // Column styles for the incoming-orders grid, keyed to the Datum, Antal, Enhet and
		    // Bestnr members of the bound items.
		    ts2.MappingName = "TBestallning";

		    textcol = new DataGridTextBoxColumn();
		    textcol.MappingName = "Datum";
		    textcol.HeaderText = "Inkommer";
		    textcol.Width = 50;
		    ts2.GridColumnStyles.Add(textcol);

		    textcol = new DataGridTextBoxColumn();
		    textcol.MappingName = "Antal";
		    textcol.HeaderText = "Antal";
		    textcol.NullText = "N/A";
		    textcol.Width = 50;
		    ts2.GridColumnStyles.Add(textcol);

			textcol = new DataGridTextBoxColumn();
		    textcol.MappingName = "Enhet";
		    textcol.HeaderText = "Enhet";
		    textcol.Width = 30;
		    ts2.GridColumnStyles.Add(textcol);


		    textcol = new DataGridTextBoxColumn();
		    textcol.MappingName = "Bestnr";
		    textcol.HeaderText = "Bestnr";
		    textcol.NullText = "N/A";
		    textcol.Width = 50;
		    ts2.GridColumnStyles.Add(textcol);

		    dvInkommandeBest.TableStyles.Add(ts2);
			lastFocusTextBox = null;
			// Built after InitializeComponent; Load later binds CBRabattTyp to this array.
			this.discountTypes = new DiscountType[2];
			this.discountTypes[0] = new DiscountType(DiscountType.Types.Percent);
			this.discountTypes[1] = new DiscountType(DiscountType.Types.Money);

	    }

	    private bool disposed=false;
	    /// <summary>
	    /// The disposed flag is set only on the disposing path, and IsDisposed reports that flag.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
		    if( disposing )
		    {		
			    base.Dispose(disposing);
			    disposed = true;
		    }
	    }

	      public bool IsDisposed {get {return disposed;}}
	    #region Windows Form Designer generated code
	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtInfo));
			this.ArtInfoTC = new System.Windows.Forms.TabControl();
			this.GrundTab = new System.Windows.Forms.TabPage();
			this.inkopsprisLabel = new System.Windows.Forms.Label();
			this.inkopsPrisCaption = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.CHERestnoteraEj = new System.Windows.Forms.CheckBox();
			this.AterTillSokCB = new System.Windows.Forms.CheckBox();
			this.StaffPris1TB = new System.Windows.Forms.Label();
			this.Staffantal1Tb = new System.Windows.Forms.Label();
			this.StaffPrisLbl = new System.Windows.Forms.Label();
			this.Staffl1Lbl = new System.Windows.Forms.Label();
			this.lblDisp = new System.Windows.Forms.Label();
			this.DispLbl = new System.Windows.Forms.Label();
			this.lblPris = new System.Windows.Forms.Label();
			this.lblPavaghem = new System.Windows.Forms.Label();
			this.lblAnm2 = new System.Windows.Forms.Label();
			this.lblAnm1 = new System.Windows.Forms.Label();
			this.PrisLbl = new System.Windows.Forms.Label();
			this.pavaghemLbl = new System.Windows.Forms.Label();
			this.Anm2Lbl = new System.Windows.Forms.Label();
			this.Anm1Lbl = new System.Windows.Forms.Label();
			this.lblEnhet = new System.Windows.Forms.Label();
			this.EnhLbl = new System.Windows.Forms.Label();
			this.BenLbl = new System.Windows.Forms.Label();
			this.lblBen = new System.Windows.Forms.Label();
			this.lblArtnr = new System.Windows.Forms.Label();
			this.ArtnrLbl = new System.Windows.Forms.Label();
			this.MerinfoTab = new System.Windows.Forms.TabPage();
			this.ArtnrTB1 = new System.Windows.Forms.Label();
			this.ArtnrLbl1 = new System.Windows.Forms.Label();
			this.PriserLbl = new System.Windows.Forms.Label();
			this.ArtiklarLista = new System.Windows.Forms.DataGrid();
			this.PrisinfoTab = new System.Windows.Forms.TabPage();
			this.checkbox1 = new System.Windows.Forms.CheckBox();
			this.lblUrsprPris = new System.Windows.Forms.Label();
			this.TBUrsprPris = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblRadRabatt = new System.Windows.Forms.Label();
			this.CBRabattTyp = new System.Windows.Forms.ComboBox();
			this.TBRabatt = new System.Windows.Forms.TextBox();
			this.NyttPrisTB = new System.Windows.Forms.TextBox();
			this.Nyttpris = new System.Windows.Forms.Label();
			this.tabIncoming = new System.Windows.Forms.TabPage();
			this.getBookingsBest = new System.Windows.Forms.Button();
			this.dvInkommandeBest = new System.Windows.Forms.DataGrid();
			this.KommaBtn = new System.Windows.Forms.Button();
			this.nollaBtn = new System.Windows.Forms.Button();
			this.Btn = new System.Windows.Forms.Button();
			this.AttaBtn = new System.Windows.Forms.Button();
			this.Frmbtn = new System.Windows.Forms.Button();
			this.SjuBtn = new System.Windows.Forms.Button();
			this.SexBtn = new System.Windows.Forms.Button();
			this.FyraBtn = new System.Windows.Forms.Button();
			this.TreBtn = new System.Windows.Forms.Button();
			this.tvaBtn = new System.Windows.Forms.Button();
			this.EttBtn = new System.Windows.Forms.Button();
			this.AntalTB = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.MinusBtn = new System.Windows.Forms.Button();
			this.ClearBtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.errorPanel = new System.Windows.Forms.Panel();
			this.errorLabel = new System.Windows.Forms.Label();
			this.errorPicture = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ArtInfoTC.SuspendLayout();
			this.GrundTab.SuspendLayout();
			this.MerinfoTab.SuspendLayout();
			this.PrisinfoTab.SuspendLayout();
			this.tabIncoming.SuspendLayout();
			this.panel1.SuspendLayout();
			this.errorPanel.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// ArtInfoTC
			// 
			this.ArtInfoTC.Controls.Add(this.GrundTab);
			this.ArtInfoTC.Controls.Add(this.MerinfoTab);
			this.ArtInfoTC.Controls.Add(this.PrisinfoTab);
			this.ArtInfoTC.Controls.Add(this.tabIncoming);
			this.ArtInfoTC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ArtInfoTC.Location = new System.Drawing.Point(0, 0);
			this.ArtInfoTC.Name = "ArtInfoTC";
			this.ArtInfoTC.SelectedIndex = 0;
			this.ArtInfoTC.Size = new System.Drawing.Size(240, 184);
			this.ArtInfoTC.TabIndex = 12;
			this.ArtInfoTC.SelectedIndexChanged += new System.EventHandler(this.ArtInfoTC_SelectedIndexChanged);
			// 
			// GrundTab
			// 
			this.GrundTab.AutoScroll = true;
			this.GrundTab.Controls.Add(this.inkopsprisLabel);
			this.GrundTab.Controls.Add(this.inkopsPrisCaption);
			this.GrundTab.Controls.Add(this.dateTimePicker1);
			this.GrundTab.Controls.Add(this.CHERestnoteraEj);
			this.GrundTab.Controls.Add(this.AterTillSokCB);
			this.GrundTab.Controls.Add(this.StaffPris1TB);
			this.GrundTab.Controls.Add(this.Staffantal1Tb);
			this.GrundTab.Controls.Add(this.StaffPrisLbl);
			this.GrundTab.Controls.Add(this.Staffl1Lbl);
			this.GrundTab.Controls.Add(this.lblDisp);
			this.GrundTab.Controls.Add(this.DispLbl);
			this.GrundTab.Controls.Add(this.lblPris);
			this.GrundTab.Controls.Add(this.lblPavaghem);
			this.GrundTab.Controls.Add(this.lblAnm2);
			this.GrundTab.Controls.Add(this.lblAnm1);
			this.GrundTab.Controls.Add(this.PrisLbl);
			this.GrundTab.Controls.Add(this.pavaghemLbl);
			this.GrundTab.Controls.Add(this.Anm2Lbl);
			this.GrundTab.Controls.Add(this.Anm1Lbl);
			this.GrundTab.Controls.Add(this.lblEnhet);
			this.GrundTab.Controls.Add(this.EnhLbl);
			this.GrundTab.Controls.Add(this.BenLbl);
			this.GrundTab.Controls.Add(this.lblBen);
			this.GrundTab.Controls.Add(this.lblArtnr);
			this.GrundTab.Controls.Add(this.ArtnrLbl);
			this.GrundTab.Location = new System.Drawing.Point(0, 0);
			this.GrundTab.Name = "GrundTab";
			this.GrundTab.Size = new System.Drawing.Size(240, 161);
			this.GrundTab.Text = "Grundinfo";
			// 
			// inkopsprisLabel
			// 
			this.inkopsprisLabel.Location = new System.Drawing.Point(129, 147);
			this.inkopsprisLabel.Name = "inkopsprisLabel";
			this.inkopsprisLabel.Size = new System.Drawing.Size(56, 16);
			// 
			// inkopsPrisCaption
			// 
			this.inkopsPrisCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.inkopsPrisCaption.Location = new System.Drawing.Point(104, 147);
			this.inkopsPrisCaption.Name = "inkopsPrisCaption";
			this.inkopsPrisCaption.Size = new System.Drawing.Size(25, 20);
			this.inkopsPrisCaption.Text = "In:";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(129, 50);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(87, 22);
			this.dateTimePicker1.TabIndex = 42;
			// 
			// CHERestnoteraEj
			// 
			this.CHERestnoteraEj.Location = new System.Drawing.Point(8, 186);
			this.CHERestnoteraEj.Name = "CHERestnoteraEj";
			this.CHERestnoteraEj.Size = new System.Drawing.Size(110, 20);
			this.CHERestnoteraEj.TabIndex = 21;
			this.CHERestnoteraEj.Text = "Restnotera ej";
			// 
			// AterTillSokCB
			// 
			this.AterTillSokCB.Location = new System.Drawing.Point(118, 186);
			this.AterTillSokCB.Name = "AterTillSokCB";
			this.AterTillSokCB.Size = new System.Drawing.Size(90, 18);
			this.AterTillSokCB.TabIndex = 0;
			this.AterTillSokCB.Text = "Åter till Sök";
			// 
			// StaffPris1TB
			// 
			this.StaffPris1TB.Location = new System.Drawing.Point(169, 167);
			this.StaffPris1TB.Name = "StaffPris1TB";
			this.StaffPris1TB.Size = new System.Drawing.Size(56, 20);
			// 
			// Staffantal1Tb
			// 
			this.Staffantal1Tb.Location = new System.Drawing.Point(56, 167);
			this.Staffantal1Tb.Name = "Staffantal1Tb";
			this.Staffantal1Tb.Size = new System.Drawing.Size(40, 20);
			// 
			// StaffPrisLbl
			// 
			this.StaffPrisLbl.Location = new System.Drawing.Point(104, 167);
			this.StaffPrisLbl.Name = "StaffPrisLbl";
			this.StaffPrisLbl.Size = new System.Drawing.Size(74, 20);
			this.StaffPrisLbl.Text = "St     Pris";
			// 
			// Staffl1Lbl
			// 
			this.Staffl1Lbl.Location = new System.Drawing.Point(8, 167);
			this.Staffl1Lbl.Name = "Staffl1Lbl";
			this.Staffl1Lbl.Size = new System.Drawing.Size(48, 20);
			this.Staffl1Lbl.Text = "Staffl1";
			// 
			// lblDisp
			// 
			this.lblDisp.Location = new System.Drawing.Point(48, 123);
			this.lblDisp.Name = "lblDisp";
			this.lblDisp.Size = new System.Drawing.Size(56, 16);
			// 
			// DispLbl
			// 
			this.DispLbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.DispLbl.Location = new System.Drawing.Point(8, 123);
			this.DispLbl.Name = "DispLbl";
			this.DispLbl.Size = new System.Drawing.Size(40, 16);
			this.DispLbl.Text = "Disp";
			// 
			// lblPris
			// 
			this.lblPris.Location = new System.Drawing.Point(48, 147);
			this.lblPris.Name = "lblPris";
			this.lblPris.Size = new System.Drawing.Size(56, 16);
			// 
			// lblPavaghem
			// 
			this.lblPavaghem.Location = new System.Drawing.Point(169, 123);
			this.lblPavaghem.Name = "lblPavaghem";
			this.lblPavaghem.Size = new System.Drawing.Size(47, 16);
			this.lblPavaghem.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAnm2
			// 
			this.lblAnm2.Location = new System.Drawing.Point(48, 99);
			this.lblAnm2.Name = "lblAnm2";
			this.lblAnm2.Size = new System.Drawing.Size(168, 16);
			// 
			// lblAnm1
			// 
			this.lblAnm1.Location = new System.Drawing.Point(48, 75);
			this.lblAnm1.Name = "lblAnm1";
			this.lblAnm1.Size = new System.Drawing.Size(168, 16);
			// 
			// PrisLbl
			// 
			this.PrisLbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.PrisLbl.Location = new System.Drawing.Point(8, 147);
			this.PrisLbl.Name = "PrisLbl";
			this.PrisLbl.Size = new System.Drawing.Size(32, 20);
			this.PrisLbl.Text = "Pris";
			// 
			// pavaghemLbl
			// 
			this.pavaghemLbl.Location = new System.Drawing.Point(104, 123);
			this.pavaghemLbl.Name = "pavaghemLbl";
			this.pavaghemLbl.Size = new System.Drawing.Size(74, 16);
			this.pavaghemLbl.Text = "På väg hem";
			// 
			// Anm2Lbl
			// 
			this.Anm2Lbl.Location = new System.Drawing.Point(8, 99);
			this.Anm2Lbl.Name = "Anm2Lbl";
			this.Anm2Lbl.Size = new System.Drawing.Size(40, 16);
			this.Anm2Lbl.Text = "Anm2";
			// 
			// Anm1Lbl
			// 
			this.Anm1Lbl.Location = new System.Drawing.Point(8, 75);
			this.Anm1Lbl.Name = "Anm1Lbl";
			this.Anm1Lbl.Size = new System.Drawing.Size(40, 16);
			this.Anm1Lbl.Text = "Anm1";
			// 
			// lblEnhet
			// 
			this.lblEnhet.Location = new System.Drawing.Point(48, 51);
			this.lblEnhet.Name = "lblEnhet";
			this.lblEnhet.Size = new System.Drawing.Size(48, 16);
			// 
			// EnhLbl
			// 
			this.EnhLbl.Location = new System.Drawing.Point(8, 51);
			this.EnhLbl.Name = "EnhLbl";
			this.EnhLbl.Size = new System.Drawing.Size(40, 16);
			this.EnhLbl.Text = "Enhet";
			// 
			// BenLbl
			// 
			this.BenLbl.Location = new System.Drawing.Point(8, 27);
			this.BenLbl.Name = "BenLbl";
			this.BenLbl.Size = new System.Drawing.Size(32, 16);
			this.BenLbl.Text = "Ben";
			// 
			// lblBen
			// 
			this.lblBen.Location = new System.Drawing.Point(48, 27);
			this.lblBen.Name = "lblBen";
			this.lblBen.Size = new System.Drawing.Size(168, 16);
			// 
			// lblArtnr
			// 
			this.lblArtnr.Location = new System.Drawing.Point(48, 3);
			this.lblArtnr.Name = "lblArtnr";
			this.lblArtnr.Size = new System.Drawing.Size(168, 16);
			// 
			// ArtnrLbl
			// 
			this.ArtnrLbl.Location = new System.Drawing.Point(8, 3);
			this.ArtnrLbl.Name = "ArtnrLbl";
			this.ArtnrLbl.Size = new System.Drawing.Size(32, 16);
			this.ArtnrLbl.Text = "Artnr";
			// 
			// MerinfoTab
			// 
			this.MerinfoTab.Controls.Add(this.ArtnrTB1);
			this.MerinfoTab.Controls.Add(this.ArtnrLbl1);
			this.MerinfoTab.Controls.Add(this.PriserLbl);
			this.MerinfoTab.Controls.Add(this.ArtiklarLista);
			this.MerinfoTab.Location = new System.Drawing.Point(0, 0);
			this.MerinfoTab.Name = "MerinfoTab";
			this.MerinfoTab.Size = new System.Drawing.Size(232, 158);
			this.MerinfoTab.Text = "Mer info..";
			// 
			// ArtnrTB1
			// 
			this.ArtnrTB1.Location = new System.Drawing.Point(144, 8);
			this.ArtnrTB1.Name = "ArtnrTB1";
			this.ArtnrTB1.Size = new System.Drawing.Size(72, 16);
			// 
			// ArtnrLbl1
			// 
			this.ArtnrLbl1.Location = new System.Drawing.Point(104, 8);
			this.ArtnrLbl1.Name = "ArtnrLbl1";
			this.ArtnrLbl1.Size = new System.Drawing.Size(48, 16);
			this.ArtnrLbl1.Text = "Artnr:";
			// 
			// PriserLbl
			// 
			this.PriserLbl.Location = new System.Drawing.Point(8, 8);
			this.PriserLbl.Name = "PriserLbl";
			this.PriserLbl.Size = new System.Drawing.Size(90, 16);
			this.PriserLbl.Text = "Stafflade priser";
			// 
			// ArtiklarLista
			// 
			this.ArtiklarLista.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ArtiklarLista.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.ArtiklarLista.Location = new System.Drawing.Point(8, 24);
			this.ArtiklarLista.Name = "ArtiklarLista";
			this.ArtiklarLista.Size = new System.Drawing.Size(217, 176);
			this.ArtiklarLista.TabIndex = 3;
			// 
			// PrisinfoTab
			// 
			this.PrisinfoTab.Controls.Add(this.checkbox1);
			this.PrisinfoTab.Controls.Add(this.lblUrsprPris);
			this.PrisinfoTab.Controls.Add(this.TBUrsprPris);
			this.PrisinfoTab.Controls.Add(this.label1);
			this.PrisinfoTab.Controls.Add(this.lblRadRabatt);
			this.PrisinfoTab.Controls.Add(this.CBRabattTyp);
			this.PrisinfoTab.Controls.Add(this.TBRabatt);
			this.PrisinfoTab.Controls.Add(this.NyttPrisTB);
			this.PrisinfoTab.Controls.Add(this.Nyttpris);
			this.PrisinfoTab.Location = new System.Drawing.Point(0, 0);
			this.PrisinfoTab.Name = "PrisinfoTab";
			this.PrisinfoTab.Size = new System.Drawing.Size(240, 161);
			this.PrisinfoTab.Text = "Prisinfo";
			// 
			// checkbox1
			// 
			this.checkbox1.Location = new System.Drawing.Point(8, 113);
			this.checkbox1.Name = "checkbox1";
			this.checkbox1.Size = new System.Drawing.Size(206, 20);
			this.checkbox1.TabIndex = 9;
			this.checkbox1.Text = "ArbetskostnadCB";
			this.checkbox1.Visible = false;
			// 
			// lblUrsprPris
			// 
			this.lblUrsprPris.Location = new System.Drawing.Point(114, 8);
			this.lblUrsprPris.Name = "lblUrsprPris";
			this.lblUrsprPris.Size = new System.Drawing.Size(69, 16);
			this.lblUrsprPris.Text = "Urspr. pris";
			// 
			// TBUrsprPris
			// 
			this.TBUrsprPris.Enabled = false;
			this.TBUrsprPris.Location = new System.Drawing.Point(114, 24);
			this.TBUrsprPris.Name = "TBUrsprPris";
			this.TBUrsprPris.ReadOnly = true;
			this.TBUrsprPris.Size = new System.Drawing.Size(100, 21);
			this.TBUrsprPris.TabIndex = 5;
			this.TBUrsprPris.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(114, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 20);
			this.label1.Text = "Typ";
			// 
			// lblRadRabatt
			// 
			this.lblRadRabatt.Location = new System.Drawing.Point(8, 56);
			this.lblRadRabatt.Name = "lblRadRabatt";
			this.lblRadRabatt.Size = new System.Drawing.Size(100, 20);
			this.lblRadRabatt.Text = "Radrabatt";
			// 
			// CBRabattTyp
			// 
			this.CBRabattTyp.Location = new System.Drawing.Point(114, 76);
			this.CBRabattTyp.Name = "CBRabattTyp";
			this.CBRabattTyp.Size = new System.Drawing.Size(69, 22);
			this.CBRabattTyp.TabIndex = 3;
			// 
			// TBRabatt
			// 
			this.TBRabatt.Location = new System.Drawing.Point(7, 76);
			this.TBRabatt.Name = "TBRabatt";
			this.TBRabatt.Size = new System.Drawing.Size(101, 21);
			this.TBRabatt.TabIndex = 2;
			this.TBRabatt.GotFocus += new System.EventHandler(this.NyttPrisTB_GotFocus);
			// 
			// NyttPrisTB
			// 
			this.NyttPrisTB.Location = new System.Drawing.Point(8, 24);
			this.NyttPrisTB.Name = "NyttPrisTB";
			this.NyttPrisTB.Size = new System.Drawing.Size(100, 21);
			this.NyttPrisTB.TabIndex = 0;
			this.NyttPrisTB.GotFocus += new System.EventHandler(this.NyttPrisTB_GotFocus);
			// 
			// Nyttpris
			// 
			this.Nyttpris.Location = new System.Drawing.Point(8, 8);
			this.Nyttpris.Name = "Nyttpris";
			this.Nyttpris.Size = new System.Drawing.Size(77, 16);
			this.Nyttpris.Text = "Nytt pris";
			// 
			// tabIncoming
			// 
			this.tabIncoming.Controls.Add(this.getBookingsBest);
			this.tabIncoming.Controls.Add(this.dvInkommandeBest);
			this.tabIncoming.Location = new System.Drawing.Point(0, 0);
			this.tabIncoming.Name = "tabIncoming";
			this.tabIncoming.Size = new System.Drawing.Size(232, 158);
			this.tabIncoming.Text = "Beställt";
			// 
			// getBookingsBest
			// 
			this.getBookingsBest.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.getBookingsBest.Location = new System.Drawing.Point(23, 20);
			this.getBookingsBest.Name = "getBookingsBest";
			this.getBookingsBest.Size = new System.Drawing.Size(201, 118);
			this.getBookingsBest.TabIndex = 12;
			this.getBookingsBest.Text = "Hämta beställningar";
			this.getBookingsBest.Visible = false;
			this.getBookingsBest.Click += new System.EventHandler(this.getBookingsBest_Click);
			// 
			// dvInkommandeBest
			// 
			this.dvInkommandeBest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dvInkommandeBest.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dvInkommandeBest.Location = new System.Drawing.Point(7, 7);
			this.dvInkommandeBest.Name = "dvInkommandeBest";
			this.dvInkommandeBest.Size = new System.Drawing.Size(218, 200);
			this.dvInkommandeBest.TabIndex = 0;
			// 
			// KommaBtn
			// 
			this.KommaBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.KommaBtn.Location = new System.Drawing.Point(1, 29);
			this.KommaBtn.Name = "KommaBtn";
			this.KommaBtn.Size = new System.Drawing.Size(24, 20);
			this.KommaBtn.TabIndex = 2;
			this.KommaBtn.Text = ",";
			this.KommaBtn.Click += new System.EventHandler(this.KommaBtn_Click);
			// 
			// nollaBtn
			// 
			this.nollaBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.nollaBtn.Location = new System.Drawing.Point(211, 29);
			this.nollaBtn.Name = "nollaBtn";
			this.nollaBtn.Size = new System.Drawing.Size(24, 20);
			this.nollaBtn.TabIndex = 1;
			this.nollaBtn.Text = "0";
			this.nollaBtn.Click += new System.EventHandler(this.nollaBtn_Click);
			// 
			// Btn
			// 
			this.Btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.Btn.Location = new System.Drawing.Point(181, 29);
			this.Btn.Name = "Btn";
			this.Btn.Size = new System.Drawing.Size(24, 20);
			this.Btn.TabIndex = 3;
			this.Btn.Text = "9";
			this.Btn.Click += new System.EventHandler(this.Btn_Click);
			// 
			// AttaBtn
			// 
			this.AttaBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.AttaBtn.Location = new System.Drawing.Point(151, 29);
			this.AttaBtn.Name = "AttaBtn";
			this.AttaBtn.Size = new System.Drawing.Size(24, 20);
			this.AttaBtn.TabIndex = 4;
			this.AttaBtn.Text = "8";
			this.AttaBtn.Click += new System.EventHandler(this.AttaBtn_Click);
			// 
			// Frmbtn
			// 
			this.Frmbtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.Frmbtn.Location = new System.Drawing.Point(211, 3);
			this.Frmbtn.Name = "Frmbtn";
			this.Frmbtn.Size = new System.Drawing.Size(24, 20);
			this.Frmbtn.TabIndex = 5;
			this.Frmbtn.Text = "5";
			this.Frmbtn.Click += new System.EventHandler(this.Frmbtn_Click);
			// 
			// SjuBtn
			// 
			this.SjuBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.SjuBtn.Location = new System.Drawing.Point(121, 29);
			this.SjuBtn.Name = "SjuBtn";
			this.SjuBtn.Size = new System.Drawing.Size(24, 20);
			this.SjuBtn.TabIndex = 6;
			this.SjuBtn.Text = "7";
			this.SjuBtn.Click += new System.EventHandler(this.SjuBtn_Click);
			// 
			// SexBtn
			// 
			this.SexBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.SexBtn.Location = new System.Drawing.Point(91, 29);
			this.SexBtn.Name = "SexBtn";
			this.SexBtn.Size = new System.Drawing.Size(24, 20);
			this.SexBtn.TabIndex = 7;
			this.SexBtn.Text = "6";
			this.SexBtn.Click += new System.EventHandler(this.SexBtn_Click);
			// 
			// FyraBtn
			// 
			this.FyraBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.FyraBtn.Location = new System.Drawing.Point(181, 3);
			this.FyraBtn.Name = "FyraBtn";
			this.FyraBtn.Size = new System.Drawing.Size(24, 20);
			this.FyraBtn.TabIndex = 8;
			this.FyraBtn.Text = "4";
			this.FyraBtn.Click += new System.EventHandler(this.FyraBtn_Click);
			// 
			// TreBtn
			// 
			this.TreBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TreBtn.Location = new System.Drawing.Point(151, 3);
			this.TreBtn.Name = "TreBtn";
			this.TreBtn.Size = new System.Drawing.Size(24, 20);
			this.TreBtn.TabIndex = 9;
			this.TreBtn.Text = "3";
			this.TreBtn.Click += new System.EventHandler(this.TreBtn_Click);
			// 
			// tvaBtn
			// 
			this.tvaBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.tvaBtn.Location = new System.Drawing.Point(121, 3);
			this.tvaBtn.Name = "tvaBtn";
			this.tvaBtn.Size = new System.Drawing.Size(24, 20);
			this.tvaBtn.TabIndex = 10;
			this.tvaBtn.Text = "2";
			this.tvaBtn.Click += new System.EventHandler(this.tvaBtn_Click);
			// 
			// EttBtn
			// 
			this.EttBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.EttBtn.Location = new System.Drawing.Point(91, 3);
			this.EttBtn.Name = "EttBtn";
			this.EttBtn.Size = new System.Drawing.Size(24, 20);
			this.EttBtn.TabIndex = 11;
			this.EttBtn.Text = "1";
			this.EttBtn.Click += new System.EventHandler(this.EttBtn_Click);
			// 
			// AntalTB
			// 
			this.AntalTB.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.AntalTB.Location = new System.Drawing.Point(3, 2);
			this.AntalTB.Name = "AntalTB";
			this.AntalTB.Size = new System.Drawing.Size(82, 21);
			this.AntalTB.TabIndex = 0;
			this.AntalTB.GotFocus += new System.EventHandler(this.NyttPrisTB_GotFocus);
			this.AntalTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ArtInfo_KeyDown);
			this.AntalTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ArtInfo_KeyPress);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Avbryt";
			this.menuItem1.Click += new System.EventHandler(this.AvbrytLbl_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "OK";
			this.menuItem2.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// MinusBtn
			// 
			this.MinusBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.MinusBtn.Location = new System.Drawing.Point(31, 29);
			this.MinusBtn.Name = "MinusBtn";
			this.MinusBtn.Size = new System.Drawing.Size(24, 20);
			this.MinusBtn.TabIndex = 17;
			this.MinusBtn.Text = "-";
			this.MinusBtn.Click += new System.EventHandler(this.MinusBtn_Click);
			// 
			// ClearBtn
			// 
			this.ClearBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ClearBtn.Location = new System.Drawing.Point(61, 29);
			this.ClearBtn.Name = "ClearBtn";
			this.ClearBtn.Size = new System.Drawing.Size(24, 20);
			this.ClearBtn.TabIndex = 18;
			this.ClearBtn.Text = "C";
			this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.MinusBtn);
			this.panel1.Controls.Add(this.ClearBtn);
			this.panel1.Controls.Add(this.KommaBtn);
			this.panel1.Controls.Add(this.nollaBtn);
			this.panel1.Controls.Add(this.Btn);
			this.panel1.Controls.Add(this.AttaBtn);
			this.panel1.Controls.Add(this.Frmbtn);
			this.panel1.Controls.Add(this.SjuBtn);
			this.panel1.Controls.Add(this.SexBtn);
			this.panel1.Controls.Add(this.FyraBtn);
			this.panel1.Controls.Add(this.TreBtn);
			this.panel1.Controls.Add(this.tvaBtn);
			this.panel1.Controls.Add(this.EttBtn);
			this.panel1.Controls.Add(this.AntalTB);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 243);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 51);
			// 
			// errorPanel
			// 
			this.errorPanel.AutoScroll = true;
			this.errorPanel.BackColor = System.Drawing.Color.White;
			this.errorPanel.Controls.Add(this.errorLabel);
			this.errorPanel.Controls.Add(this.errorPicture);
			this.errorPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.errorPanel.Location = new System.Drawing.Point(0, 0);
			this.errorPanel.Name = "errorPanel";
			this.errorPanel.Size = new System.Drawing.Size(240, 59);
			this.errorPanel.Visible = false;
			// 
			// errorLabel
			// 
			this.errorLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.errorLabel.Location = new System.Drawing.Point(8, 7);
			this.errorLabel.Name = "errorLabel";
			this.errorLabel.Size = new System.Drawing.Size(197, 49);
			this.errorLabel.Text = "Artikel saknar enhet. Denna måste sättas i  Administration för order skall kunna " +
"sparas!";
			// 
			// errorPicture
			// 
			this.errorPicture.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.errorPicture.Image = ((System.Drawing.Image)(resources.GetObject("errorPicture.Image")));
			this.errorPicture.Location = new System.Drawing.Point(211, 3);
			this.errorPicture.Name = "errorPicture";
			this.errorPicture.Size = new System.Drawing.Size(24, 24);
			this.errorPicture.Click += new System.EventHandler(this.errorPicture_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Highlight;
			this.panel3.Controls.Add(this.ArtInfoTC);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 59);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(240, 184);
			// 
			// ArtInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.errorPanel);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "ArtInfo";
			this.Text = "ArtInfo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ArtInfo_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ArtInfo_KeyPress);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ArtInfo_KeyDown);
			this.ArtInfoTC.ResumeLayout(false);
			this.GrundTab.ResumeLayout(false);
			this.MerinfoTab.ResumeLayout(false);
			this.PrisinfoTab.ResumeLayout(false);
			this.tabIncoming.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.errorPanel.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	    #endregion

	    private void ArtInfo_Load(object sender, System.EventArgs e)
	    {
			// Emptied first so reloading a reused form does not stack rows from an earlier
			// article.
			tStaffPris.Clear();
			this.SetReturnToSearchOnCompleteBehaviour();
			// Value and display members are set before DataSource, so the combo box binds to the
			// Kod and Text of each DiscountType.
			this.CBRabattTyp.ValueMember = "Kod";
			this.CBRabattTyp.DisplayMember = "Text";
			this.CBRabattTyp.DataSource = this.discountTypes;
			// Runs before the labels are filled, so the missing-unit warning panel is already
			// showing when the form appears.
			CheckArticleUnit();
				lblArtnr.Text  = artikelinfo.artnr;
				lblBen.Text  = artikelinfo.ben;
				lblEnhet.Text  = artikelinfo.enhet;
				lblAnm1.Text =artikelinfo.anm1;
				lblAnm2.Text =artikelinfo.anm2;
				lblPavaghem.Text  = artikelinfo.pa_vag_hem.ToString();
				lblPris.Text  = artikelinfo.pris.ToString();
				lblDisp.Text  = artikelinfo.disponibelt.ToString();
				// Modes other than Always and Never leave the purchase-price labels as they are.
				switch (GlobalSettings.MiscSettings.ArtShowInprices)
				{
					case TArtShowInpriceMode.Always:
						inkopsprisLabel.Text = artikelinfo.inpris.ToString("G");
						inkopsPrisCaption.Show();
						inkopsprisLabel.Show();
						break;
					case TArtShowInpriceMode.Never:
						inkopsprisLabel.Hide();
						inkopsPrisCaption.Hide();
						break;
				}
				// An article with no staggered prices throws on priser[0]; the empty catch leaves
				// the two Staffl1 labels unchanged.
				try {
				    Staffantal1Tb.Text  = artikelinfo.priser[0].FromAntal.ToString();
				    StaffPris1TB.Text  = artikelinfo.priser[0].pris.ToString();
				}
				catch {}
				ArtnrTB1.Text = artikelinfo.artnr;
				foreach (TArtikelPris artikelpris in artikelinfo.priser)
				{
					DataRow dr;
					dr = tStaffPris.NewRow();
					dr["fromant"] = artikelpris.FromAntal;
					dr["pris"]	  = artikelpris.pris;
					tStaffPris.Rows.Add(dr);
				}

				ArtiklarLista.DataSource = tStaffPris;
				// A zero quantity is shown as an empty box, so typing does not append to a leading
				// "0".
				if (Antal != 0)
				{
					AntalTB.Text = Antal.ToString();
				}
				else
				{
					AntalTB.Text = String.Empty; ;
				}

				if (!GlobalSettings.MiscSettings.PriceChangeEnabled) 
				{
					Nyttpris.Visible = false;
					NyttPrisTB.Visible = false;
				}

				// With discounts disabled the values are also reset, so the hidden controls cannot
				// pass an earlier discount to the caller.
				if (!GlobalSettings.MiscSettings.DiscountEnabled)
				{
					this.TBRabatt.Visible = false;
					this.Rabatt = 0;
					this.CBRabattTyp.Visible = false;
					this.RabattTyp = new DiscountType(DiscountType.Types.Percent);
				}

				// Writing the caller's price into NyttPrisTB makes the Pris getter parse it back
				// from the box instead of using the field.
				if (pricemodified) 
				{
					NyttPrisTB.Text = price.ToString();
				}
				dvInkommandeBest.DataSource = null;
				dvInkommandeBest.DataSource = ordereditems;
				// Quantity box gets focus so keypad and hardware keys go to it first.
				AntalTB.Focus();
	    }

	    private void CheckArticleUnit() 
	    {
		    // Only an empty unit string counts as missing; a null article is skipped here.
		    if ((this.artikelinfo != null) && (artikelinfo.enhet == String.Empty))
		    {
			    this.ShowNoLabelError();
		    }
	    }

	    private void ShowNoLabelError()
	    {
		    // Replaces the designer text; the panel stays until errorPicture is tapped.
		    errorLabel.Text = string.Format("Artikel saknar enhet. Denna måste sättas i Visma administration för ordern skall kunna sparas!", new object[0]);
		    this.errorPanel.Show();
	    }

	    private void SetReturnToSearchOnCompleteBehaviour()
	    {
		    // Defaults to false; only the Always setting from AutoSearchOrderHelper turns the
		    // checkbox and the field on.
		    this.AtergaTillSok = false;
		    AterTillSokCB.Checked = false;
		    NorriNia.Helpers.AutoSearchOrderHelper.NavValues val = NorriNia.Helpers.AutoSearchOrderHelper.GetSelectedValue();
		    if (val == NorriNia.Helpers.AutoSearchOrderHelper.NavValues.Always) {
			    AterTillSokCB.Checked = true;
			    this.AtergaTillSok = true;
		    }

	    }

	    private void OkBtn_Click(object sender, System.EventArgs e)
	    {
		    try
		    {
		        // Any exception in this block, whether from the quantity, the new price or the
		        // list-price label, ends in the same "not a valid quantity" message and keeps the
		        // form open.
		        CommonFunctions.setCorrectDecimalSeparator(AntalTB);
		        Antal = Convert.ToDouble(AntalTB.Text);
		        // Pris assignments only store into the price field; the getter reads NyttPrisTB
		        // and returns that field when the box is empty. The price falls back to the
		        // displayed list price when no new price was typed.
		        Pris = 0;
		        if (this.NyttPrisTB.Text.Trim().Length != 0)
		        {
				    CommonFunctions.setCorrectDecimalSeparator(NyttPrisTB);
				    Pris = Convert.ToDouble(NyttPrisTB.Text);
		        }
		        else
		        {
			        // The list price is parsed from its label, so it goes through the current
			        // culture's number format.
			        Pris = Convert.ToDouble(lblPris.Text);
		        }

		        this.AtergaTillSok = AterTillSokCB.Checked;
		        // Example: disponibelt 5 and pa_vag_hem 3 give 8; ordering 10 with
		        // AskAvailableStorage on asks first, and answering No returns with the form still
		        // open.
		        if (((artikelinfo.disponibelt + artikelinfo.pa_vag_hem) < Antal) 
			        && (GlobalSettings.MiscSettings.AskAvailableStorage)) 
		        {
			        if (MessageBox.Show("Antalet överstiger disp + påväg hem. Är du säker?","Fråga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			        {
				        DialogResult = System.Windows.Forms.DialogResult.OK;
				        this.Close();
			        }
			        else return;
		        }
		        else
		        {
			        DialogResult = System.Windows.Forms.DialogResult.OK;
			        this.Close();
		        }
	        }
	        catch
	        {
				MessageBox.Show(AntalTB.Text + " är inte ett giltligt antal");
	        }
	    }

	    private void AvbrytLbl_Click(object sender, System.EventArgs e)
	    {
		    // DialogResult is not set here, so the caller can tell a cancel by Antal being 0.
		    Antal = 0.0;
		    this.Close();
	    }

	    private void ArtInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	    {
		    // Enter acts as OK; the handler is attached to both the form and AntalTB.
		    if (e.KeyChar == '\r')
		    {
		        e.Handled =true;
		        OkBtn_Click(sender,e);
		    }
		
	    }

	    private void ArtInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	    {
		    int tempant;

		    switch (e.KeyCode)
		    {
			    case Keys.Up:
				    // Scans only the form's own top-level controls for focus, and raises the
				    // quantity by one only when a focused one is a ComboBox; an empty box becomes
				    // "1".
				    foreach (System.Windows.Forms.Control c in this.Controls)
				    {
					    if ((c.Focused) && (c.GetType() == typeof(System.Windows.Forms.ComboBox)))
					    {
						    if (AntalTB.Text == String.Empty)
						    {
							    AntalTB.Text = "1";
						    }
						    else
						    {
							    try
							    {
								    tempant = Int32.Parse(AntalTB.Text);
								    tempant++;
								    AntalTB.Text = tempant.ToString();
							    }
							    catch{}
						    }
					    }
				    }
				    break;
			    case Keys.Down:
				    // Lowers the quantity by one when a focused top-level control is not a
				    // ComboBox; an empty box becomes "0", and non-integer text such as "2,5" is
				    // left alone.
				    foreach (System.Windows.Forms.Control c in this.Controls)
				    {
					    if ((c.Focused) && (c.GetType() != typeof(System.Windows.Forms.ComboBox)))
					    {
						    if (AntalTB.Text == String.Empty)
						    {
							    AntalTB.Text = "0";
						    }
						    else
						    {
							    try
							    {
								    tempant = Int32.Parse(AntalTB.Text);
								    tempant--;
								    AntalTB.Text = tempant.ToString();
							    }
							    catch{}
						    }
					    }
				    }
				    break;
			    case Keys.Left:
				    // Left moves to the next tab and wraps from the last to the first.
				    foreach (System.Windows.Forms.Control c in this.Controls)
				    {
					    if ((c.Focused) && (c.GetType() != typeof(System.Windows.Forms.TextBox)))
					    {
						    if (ArtInfoTC.SelectedIndex < ArtInfoTC.TabPages.Count - 1)
						    {
							    ArtInfoTC.SelectedIndex = ArtInfoTC.SelectedIndex + 1;
						    }
						    else
						    {
							    ArtInfoTC.SelectedIndex = 0;
						    }

						    e.Handled = true;
					    }
				    }
				    break;
			    case Keys.Right:
				    foreach (System.Windows.Forms.Control c in this.Controls)
				    {
					    if ((c.Focused) && (c.GetType() != typeof(System.Windows.Forms.TextBox)))
					    {
						    // Right moves to the previous tab and wraps from the first to the
						    // last.
						    if (ArtInfoTC.SelectedIndex > 0)
						    {
							    ArtInfoTC.SelectedIndex = ArtInfoTC.SelectedIndex - 1;
						    }
						    else
						    {
							    ArtInfoTC.SelectedIndex = ArtInfoTC.TabPages.Count -1;
						    }
						    e.Handled = true;
					    }
				    }
				    break;
			    case Keys.D0:
			    case Keys.D1:
			    case Keys.D2:
			    case Keys.D3:
			    case Keys.D4:
			    case Keys.D5:
			    case Keys.D6:
			    case Keys.D7:
			    case Keys.D8:
			    case Keys.D9:
				    foreach (System.Windows.Forms.Control c in this.Controls)
				    {
					    if ((c.Focused) && (c.GetType() != typeof(System.Windows.Forms.TextBox)))
					    {
						    // KeyValue for D0 to D9 runs from 48 to 57, so subtracting 48 gives
						    // the digit, for example D7 gives 55 - 48 = 7.
						    NumericAction(((int)(e.KeyValue-48)).ToString());
						    e.Handled = true;
					    }
				    }
				    break;
		    }
	    }
	
	    private void EttBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("1");
	    }

	    private void NumericAction(string str) 
	    {
		    TextBox textbox = AntalTB;
		
		    // Types into the last focused box, falling back to AntalTB.
		    textbox = getNumericControl(textbox);
		    if (textbox.SelectedText != String.Empty) 
		    {
			    try 
			    {
				    // A selection is replaced by the digit: "123" with "2" selected (start 1,
				    // length 1) becomes "13", and inserting "9" at 1 gives "193".
				    int arsel = textbox.SelectionStart;
				    textbox.Text = textbox.Text.Remove(textbox.SelectionStart,textbox.SelectionLength);
				    str = textbox.Text.Insert(arsel,str);
				    textbox.Text = str;
			    }
			    catch
			    {
				    textbox.Text +=str;
			    }

		    }
		    else
		    {
			    textbox.Text +=  str;
		    }

		    // Every keypad entry, including the decimal separator, is passed through the shared
		    // separator helper on the target box.
		    CommonFunctions.setCorrectDecimalSeparator(textbox);
	    }

	    private void NegateValue() {
		    TextBox textbox = AntalTB;
		
		    textbox = getNumericControl(textbox);
		    try 
		    {
			    // An empty box gets a lone "-" so the digits that follow form a negative number;
			    // otherwise the value is parsed and sign-flipped, for example "4" becomes "-4".
			    if (textbox.Text.Length == 0)
			    {
				    textbox.Text +="-";
			    }else
			    {
				    double temp = Double.Parse(textbox.Text);
				    temp = temp *(-1);
				    textbox.Text = temp.ToString();
			    }
		    }
		    catch
		    {
				MessageBox.Show("Det gick inte att negera antalet.");
		    }

	    }

	    private TextBox getNumericControl(System.Windows.Forms.TextBox tb)
	    {
		    // The reference is cleared on tab changes, so after a tab switch the keypad writes to
		    // AntalTB until another box gets focus.
		    if (lastFocusTextBox != null)
		    {
			    return lastFocusTextBox;
		    }
		    return tb;
	    }
	
	    private void tvaBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("2");
		
	    }

	    private void TreBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("3");
	    }

	    private void FyraBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("4");
	    }

	    private void Frmbtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("5");
	    }

	    private void SexBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("6");
	    }

	    private void SjuBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("7");

	    }

	    private void AttaBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("8");
	    }

	    private void Btn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("9");
	    }

	    private void ClearBtn_Click(object sender, System.EventArgs e)
	    {
			 TextBox textbox = this.getNumericControl(AntalTB);

		    if (textbox != null) {
			textbox.Text = String.Empty;
		    }
	
	    }

	    private void nollaBtn_Click(object sender, System.EventArgs e)
	    {
		    NumericAction("0");
		
	    }

	    private void timer1_Tick(object sender, System.EventArgs e)
	    {
		    // Disables itself first, so each enabling of the timer moves focus to AntalTB only
		    // once.
		    timer1.Enabled = false;
		    AntalTB.Focus();
	    }

	    private void MinusBtn_Click(object sender, System.EventArgs e)
	    {
		    this.NegateValue();
		
	    }

	    private void KommaBtn_Click(object sender, System.EventArgs e)
	    {
            string seperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            this.NumericAction(seperator);
	    }

	    private void NyttPrisTB_GotFocus(object sender, System.EventArgs e)
	    {
		    // Shared by AntalTB, NyttPrisTB and TBRabatt; the cast assumes the sender is a
		    // TextBox.
		    lastFocusTextBox = (System.Windows.Forms.TextBox)sender;
	    }

	    public void Clear()
	    {
		    this.Antal = 0;
		    // Clearing the flag keeps the next Load from writing an old price into NyttPrisTB.
		    this.pricemodified = false;
		    this.Rabatt = 0;
		    this.RabattTyp = new DiscountType(DiscountType.Types.Percent);
		    this.RestnoteraEj = false;
		    NyttPrisTB.Text = String.Empty;
		    this.AntalTB.Text = String.Empty;
		    this.TBUrsprPris.Text = String.Empty;
		    this.TBRabatt.Text = String.Empty;
		    this.dvInkommandeBest.DataSource = null;
		    // The field is set directly, bypassing the OrderedItems setter, so grid and
		    // fetch-button visibility are not changed here.
		    this.ordereditems = null;
	    }

	    private void ArtInfoTC_SelectedIndexChanged(object sender, System.EventArgs e)
	    {
		SetNoSelectedTextBox();
	    }

	    private void SetNoSelectedTextBox()
	    {
		lastFocusTextBox = null;
	    }

	    private void errorPicture_Click(object sender, System.EventArgs e)
	    {
		    CloseErrorPanel();
	    }

	    private void CloseErrorPanel()
	    {
		    this.errorPanel.Hide();
	    }

	    private void getBookingsBest_Click(object sender, System.EventArgs e)
	    {
		    try {
			// Goes through the OrderedItems setter, so a returned array shows the grid and hides
			// the fetch button; a failure only shows the exception message.
			OrderedItems = BookingsController.Instance.GetBookingsFor(artikelinfo.artnr, true);
		    }
		    catch (Exception x) {MessageBox.Show("Misslyckades att hämta beställningar:\n" + x.Message);}
	    }

      }
}
