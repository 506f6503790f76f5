/*
 * Runs the handheld picking dialog for one order row: it shows the row's article, location,
 * description and quantity, takes scans or typed quantities, and on OK writes the final quantity
 * back into the shared order held by Logistik2ClientI. A caller sets Model and the delivery and
 * barcode behaviours, then triggers Populate, either directly or through PopulateOnActivate on the
 * next Activated event. Populate runs EmptyFields then FillFields, which finds the row index
 * localRadnr that ScannerRead, FindAndUpdateBarCode and OkBtn_Click all rely on. Scans either bump
 * the quantity box or record transactions through OrderArtInfoController against the current kolli
 * of the KolliController singleton. OK checks over- and under-delivery before storing the
 * quantity.
 */
#region Using directives

using Logistik2Client.Controllers;
using Logistik2Client.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion Using directives

namespace Logistik2Client
{
	/// <summary>
	/// Summary description for OrderArtInfo.
	/// </summary>
	public partial class OrderArtInfo : Logistik2Client.abstracts.AScannerForm
	{
		/// <summary>
		/// The row being picked; scans, CreateEmptyAiCode and OrderArtInfo_Load all dereference it,
		/// and its OrderRad is filled in by FillFields, so Model must be set before the form loads
		/// or any scan arrives.
		/// </summary>
		Logistik2Client.Models.ModelOrderArtInfo model;

		/// <summary>
		/// When true, the next Activated event runs Populate once and clears the flag, so
		/// reactivating the dialog later does not reload the fields.
		/// </summary>
		bool populateOnActivate ;
		/// <summary>
		/// Set from the matched row's befintligtradnr in FillFields and reset to 0 by EmptyFields.
		/// </summary>
		int transid ; // För UPDATE av LagstDB id
		/// <summary>
		/// Style for the package-component grid; its MappingName must equal the DataTable name
		/// "Paketartiklar", otherwise the grid does not apply these column widths and headers.
		/// </summary>
		DataGridTableStyle ts1;
		/// <summary>
		/// Created only when extended rows are enabled; it styles the grid bound to
		/// bindingSourceRowDetails.
		/// </summary>
		private DataGridTableStyle gridExtdRowInfoTablestyle;
		/// <summary>
		/// Component lines of a package-head row; cleared and refilled by FillFields each time a
		/// row is loaded.
		/// </summary>
		System.Data.DataTable tablePaketrader;
		/// <summary>
		/// When true, quantities start from the row's already stored antal, and in Adding mode OK
		/// adds the typed value to that stored amount.
		/// </summary>
		private bool plockadtidigare ;
		/// <summary>
		/// Tells FillFields that the dialog was opened by a scan, so it re-reads the last barcode
		/// to prefill the quantity.
		/// </summary>
		private bool fromScanner ;

		/// <summary>
		/// ANTAL QTYSCANS INTE SCANNADE
		/// </summary>
		public int QtyScans
		{
			// The setter also writes the count into label6, so every QtyScans++ in ScannerRead
			// goes through get and then set and keeps the on-screen counter in step with the
			// field.
			set
			{
				this.qtyScanned = value;
				this.label6.Text = qtyScanned.ToString();
			}
			get
			{
				return this.qtyScanned;
			}
		}

		/// <summary>
		/// Ordered quantity used as the threshold for the over- and under-delivery checks in
		/// OkBtn_Click.
		/// </summary>
		private double antalattplocka = 0;
		/// <summary>
		/// Index into Logistik2ClientI.Orderhuvud.Orderrader of the row being edited; it is valid
		/// only after FillFields has found a match.
		/// </summary>
		private int localRadnr = 0;
		private int qtyScanned = 0;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Read as flags: OkBtn_Click tests the ValidateDeliveredBest bit with a bitwise AND, then
		/// compares the whole value for equality to choose between asking and failing.
		/// </summary>
		Settings.OrderFormWarnOnOverDeliveryMode overDeliveryBehaviour = Settings.OrderFormWarnOnOverDeliveryMode.Undefined;
		

		/// <summary>
		/// Uses the same flag-then-equality pattern as overDeliveryBehaviour, but for picked
		/// quantities below the ordered amount.
		/// </summary>
		Settings.OrderFormWarnOnUnderDeliveryMode underdeliverybehaviour;

		System.Windows.Forms.TabControl tabcontrol;
		System.Windows.Forms.TabPage tabInfo;
		System.Windows.Forms.Label labelOrdernr;
		System.Windows.Forms.BindingSource kolliModelBindingSource;
		System.Windows.Forms.Label artnrLbl;
		System.Windows.Forms.Label labelLagerplats;
		System.Windows.Forms.TextBox artnrTB;
		System.Windows.Forms.BindingSource modelOrderArtInfoBindingSource;
		System.Windows.Forms.Label labelUnit;
		System.Windows.Forms.TextBox lagerplTB;
		System.Windows.Forms.Label labelAntalPlock;
		System.Windows.Forms.TextBox benamningTB;
		System.Windows.Forms.Label labelAntalAttPlocka;
		System.Windows.Forms.Label antalLbl;
		System.Windows.Forms.TextBox antalTB;
		System.Windows.Forms.TabPage tabRows;
		private System.Windows.Forms.BindingSource bindingSourceRowDetails;
		private System.Windows.Forms.DataGrid gridExtdRowInfo;
		private System.Windows.Forms.Button buttonRemoveExtdRow;
		private System.Windows.Forms.Button buttonEditExtdRow;
		private System.Windows.Forms.Button buttonNewExtdRow;
		System.Windows.Forms.TabPage tabKolli;
		private System.Windows.Forms.MenuItem menuitemOK;
		private System.Windows.Forms.MenuItem menuitemCancel;
		private System.Windows.Forms.Timer timer1;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
		System.Windows.Forms.MainMenu mainMenu1;
		System.Windows.Forms.TabPage tabPaket;
		private System.Windows.Forms.Panel panelPaketArtiklar;
		private System.Windows.Forms.DataGrid gridPaketArtiklar;
		private System.Windows.Forms.Label labelArtiklarIPaket;
		private System.Windows.Forms.Panel ssccPanel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox kolliNrTextBox;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.BindingSource kolliControllerBindingSource;
		private System.Windows.Forms.BindingSource itemsBindingSource;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Decides what a non-GS1 scan means in ScannerRead and FillFields: serial, batch number,
		/// best-by date, a quantity increment, or rejection.
		/// </summary>
		Settings.OrderDetailsOnGenericBarcodeBehaviour ongenericbarcodebehaviour;
		/// <summary>
		/// Filled in OrderArtInfo_Load with the model's row details as they were when the form
		/// loaded.
		/// </summary>
		System.ComponentModel.BindingList<Logistik2Client.Models.ModelTransaction> items_;

		/// <summary>
		/// Builds the package-component table and its grid style before InitForm binds them, adds
		/// the row-detail grid style only when extended rows are enabled, and starts with nothing
		/// picked earlier and nothing to pick.
		/// </summary>
		public OrderArtInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The table name is the key the grid matches against ts1.MappingName.
			tablePaketrader = new System.Data.DataTable( "Paketartiklar" );
			System.Data.DataColumn textCol = new System.Data.DataColumn( "Artnr",typeof(System.String));
			System.Data.DataColumn boolCol = new System.Data.DataColumn( "Ben",typeof(System.String));
			// Antal is stored as a single-precision float; values assigned from the order row are
			// converted into this column type when the row is added.
			System.Data.DataColumn int32Col = new System.Data.DataColumn( "Antal",typeof(System.Single));
			System.Data.DataColumn int64Col = new System.Data.DataColumn( "Lagerplats",typeof(System.String));

			tablePaketrader.Columns.Add( textCol );
			tablePaketrader.Columns.Add( boolCol );
			tablePaketrader.Columns.Add( int32Col );
			tablePaketrader.Columns.Add( int64Col );

			ts1 = new DataGridTableStyle();
			ts1.MappingName = "Paketartiklar";
			DataGridColumnStyle TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName="Artnr";
			TextCol.HeaderText = "Artnr";
			TextCol.Width = 80;
			ts1.GridColumnStyles.Add(TextCol);

			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName="Ben";
			TextCol.HeaderText = "Ben";
			TextCol.Width = 120;
			ts1.GridColumnStyles.Add(TextCol);

			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName="Antal";
			TextCol.HeaderText = "Antal";
			TextCol.Width = 80;
			ts1.GridColumnStyles.Add(TextCol);

			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName="Lagerplats";
			TextCol.HeaderText = "Lagerplats";
			TextCol.Width = 80;
			ts1.GridColumnStyles.Add(TextCol);

			// Without extended rows, no style is created and OrderArtInfo_Activated removes the
			// row-details tab entirely.
			if ( Logistik2ClientI.setting.OrderExtendedRowsEnabled == true )
			{
				SetGridExtdRowTableStyle();
			}

			plockadtidigare = false;
			// Must run after ts1 and tablePaketrader exist, because it attaches both to
			// gridPaketArtiklar.
			this.InitForm();
			antalattplocka = 0;
		}

		/// <summary>
		/// Set by the caller before showing the form; OrderArtInfo_Activated consumes it.
		/// </summary>
		public bool PopulateOnActivate
		{
			get
			{
				return populateOnActivate;
			}
			set
			{
				populateOnActivate = value;
			}
		}

		/// <summary>
		/// Assigning a model rebinds both binding sources, and assigning null unbinds them so no
		/// grid keeps showing the previous row.
		/// </summary>
		public Logistik2Client.Models.ModelOrderArtInfo Model
		{
			set
			{
				this.model = value;
				if ( this.model != null )
				{
					this.modelOrderArtInfoBindingSource.DataSource = this.model;
					// The false argument refreshes the bound values without re-reading the schema.
					this.modelOrderArtInfoBindingSource.ResetBindings( false );

					// This binding is replaced by model.RowDetails in OrderArtInfo_Load.
					this.bindingSourceRowDetails.DataSource = this.model;
				}
				else
				{
					this.bindingSourceRowDetails.DataSource = null;
					this.modelOrderArtInfoBindingSource.DataSource = null;
				}
			}
			get
			{
				return this.model;
			}
		}

		/// <summary>
		/// The setter also shows the value in labelAntalPlock, so the displayed target and the
		/// threshold checked in OkBtn_Click stay the same.
		/// </summary>
		public double AntalAttPlocka
		{
			set
			{
				this.antalattplocka = value;
				this.labelAntalPlock.Text = value.ToString();
			}
			get
			{
				return this.antalattplocka;
			}
		}

		/// <summary>
		/// Set by the caller when the row already has a stored quantity; it changes both how
		/// FillFields prefills the box and how OkBtn_Click combines quantities.
		/// </summary>
		public bool PlockadTidigare
		{
			set
			{
				plockadtidigare = value;
			}
			get
			{
				return plockadtidigare;
			}
		}

		/// <summary>
		/// Must be set before Populate, because FillFields reads it only while loading the row.
		/// </summary>
		public bool FromScanner
		{
			set
			{
				fromScanner = value;
			}
			get
			{
				return fromScanner;
			}
		}

		/// <summary>
		/// Gives the caller the index that FillFields found, so it is meaningful only after
		/// Populate.
		/// </summary>
		public int RadNr
		{
			get
			{
				return this.localRadnr;
			}
		}

		/// <summary>
		/// Flags value checked in OkBtn_Click; Undefined by default.
		/// </summary>
		public Settings.OrderFormWarnOnOverDeliveryMode OverDeliveryBehaviour
		{
			set
			{
				this.overDeliveryBehaviour = value;
			}
			get
			{
				return this.overDeliveryBehaviour;
			}
		}

		/// <summary>
		/// Flags value checked in OkBtn_Click when the picked quantity is lower than
		/// AntalAttPlocka.
		/// </summary>
		public Settings.OrderFormWarnOnUnderDeliveryMode UnderDeliveryBehaviour
		{
			get
			{
				return underdeliverybehaviour;
			}
			set
			{
				underdeliverybehaviour = value;
			}
		}

		/// <summary>
		/// Read by ScannerRead and FillFields whenever a barcode is not a full GS1 AI code.
		/// </summary>
		public Settings.OrderDetailsOnGenericBarcodeBehaviour OnGenericBarcodeBehaviour
		{
			get
			{
				return this.ongenericbarcodebehaviour;
			}
			set
			{
				this.ongenericbarcodebehaviour = value;
			}
		}


		/// <summary>
		/// Prefixes the title with "#", so "123" gives "#123"; a null argument leaves the title as
		/// it is. Either way, it then shows the form modally.
		/// </summary>
		public DialogResult ShowDialog2( string str )
		{
			if ( str != null )
				this.Text = "#" + str;
			return ShowDialog();
		}

		/// <summary>
		/// Puts the caret in the quantity box with its text selected, so the next typed digits
		/// replace the old value.
		/// </summary>
		public void DoStuff()
		{
			// Set default focus on quantiy field
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}

		/// <summary>
		/// Clears the fields first, so a row that FillFields cannot find leaves blank fields
		/// instead of the previous row's values.
		/// </summary>
		public void Populate()
		{
			EmptyFields();
			FillFields();
		}

		/// <summary>
		/// Binds the package grid to its style and table; the constructor calls it after building
		/// both.
		/// </summary>
		public void InitForm()
		{
			gridPaketArtiklar.TableStyles.Add(ts1);
			gridPaketArtiklar.DataSource = tablePaketrader;
		}

		/// <summary>
		/// Handles one scan: it disables the scanner, classifies the barcode, and then either
		/// changes the quantity box or records a transaction through FindAndUpdateBarCode. Any
		/// exception ends up in the outer catch as a message box, and the finally block always
		/// re-enables the scanner.
		/// </summary>
		public override void ScannerRead ( object sender, BelnolioScannerArgs e )
		{
			// Pumping messages around DisableScanner lets the UI repaint and stops a second scan
			// from re-entering while this one is processed.
			System.Windows.Forms.Application.DoEvents();
			DisableScanner ();
			System.Windows.Forms.Application.DoEvents();
			try
			{
				// Titta igenom streckkoden och ta reda på vad det är

				Se.BELNOLIO.Utils.BarcodeHelper.Instance.SetMode( Logistik2Client.Settings.Modules.OrderArtInfo );

				// The mode is set first so that GuessType and the parser looked up by type below
				// are those configured for this dialog.
				Se.BELNOLIO.Utils.BarcodeTypes type = Se.BELNOLIO.Utils.BarcodeHelper.Instance.GuessType(e.BarcodeData.ToString());

				/// okänd kod
				string barcode = string.Empty;

				// GS1 AI code: an SSCC selects an existing kolli or creates a new one. A code that
				// carries only an SSCC returns right after that switch without counting a scan.
				if (type == Se.BELNOLIO.Utils.BarcodeTypes.AiCode)
				{
					try
					{
						Se.BELNOLIO.Utils.AiParser pparser = (Se.BELNOLIO.Utils.AiParser)Se.BELNOLIO.Utils.BarcodeHelper.Instance.Parsers[type];
						// AI Code
						Se.BELNOLIO.Utils.AiCode ai = pparser.GetAiCode();
						if (string.IsNullOrEmpty(ai.SSCC) == false)
						{
							// skapa inte kolli om kolli finns redan
							KolliModel km = KolliController.Instance.FindKolli(ai.SSCC);

							if (km == null)
							{
								KolliController.Instance.CreateNewKolli(ai.SSCC);
							}
							else
								KolliController.Instance.SetKolli(km);

							if (string.IsNullOrEmpty(ai.GTINorContent) == true) // no artnr in code
								return;
						}

						// The article number is the GTIN with GTINPrefix removed, so a GTIN
						// "0012345" with a prefix "00" gives "12345". If the GTIN is null or
						// shorter than the prefix, the exception is swallowed and the article
						// stays empty.
						string aiCodeArticle = string.Empty;
						
						try
						{
							aiCodeArticle = ai.GTINorContent.Substring(ai.GTINPrefix.Length);
						}
						catch
						{
						}

						// The article check applies only when the code carries a GTIN; a code
						// without one is accepted for the current row.
						if (ai.GTINorContent != null && ai.GTINorContent != string.Empty && aiCodeArticle != this.model.OrderRad.streckkod)
						{
							MessageBox.Show("Streckkoden har fel artnr.");
							return;
						}

						// Counted before the transaction is recorded. Passing generic=false makes
						// FindAndUpdateBarCode take the quantity from the AI extractor instead of
						// ItemCount.
						this.QtyScans++;

						try
						{
							FindAndUpdateBarCode(ai, false);

						}
						catch (Exception ex)
						{
							MessageBox.Show("Misslyckades att lägga till rad: " + ex.Message);
							return;
						}
					}
					catch (Exception ex)
					{
						// The rewrapped message is shown by the outer catch, prefixed with
						// "Scanner misslyckades".
						throw new Exception("Misslyckades att tolka AI koden: " + ex.Message);
					}
				}
				else if (type == Se.BELNOLIO.Utils.BarcodeTypes.Ean13)
				{
					// EAN13 Streckkod
					Se.BELNOLIO.Utils.AiCode ai = this.CreateEmptyAiCode();

					// The EAN parser sorts the code into a plain, price or weight barcode; each
					// kind is handled below.
					Se.BELNOLIO.Utils.EANParser pparser =  (Se.BELNOLIO.Utils.EANParser)Se.BELNOLIO.Utils.BarcodeHelper.Instance.Parsers[type];
					Se.BELNOLIO.Utils.EANParser.EanBarcode b = pparser.GetBarcode(e.BarcodeData.ToString());
					
					double scanCount = 0;

					switch (b.TypeOfBarcode)
					{
						case Se.BELNOLIO.Utils.EANParser.EanBarcode.BarcodeType.Plain:

							// For plain EANs, serial, batch and best-by store the whole scanned
							// text in that field and fall through to record a transaction.
							switch (ongenericbarcodebehaviour)
							{
								case Settings.OrderDetailsOnGenericBarcodeBehaviour.Serial:
									ai.Serial = e.BarcodeData.ToString();

									this.QtyScans++;
									break;
								case Settings.OrderDetailsOnGenericBarcodeBehaviour.Batchnr:
									ai.Batchnr = e.BarcodeData.ToString();
									this.QtyScans++;
									break;
								case Settings.OrderDetailsOnGenericBarcodeBehaviour.BestByDate:
									ai.BestByDate = e.BarcodeData.ToString();

									this.QtyScans++;
									break;
									
								case Settings.OrderDetailsOnGenericBarcodeBehaviour.Fail:
									MessageBox.Show("Endast GS1 128 koder kan scannas i denna dialog");
									return;
								// Increment changes only the quantity box and returns without
								// recording a transaction. For example, "2.5" becomes "3.5", and
								// text that cannot be parsed counts as 0, giving "1".
								case Settings.OrderDetailsOnGenericBarcodeBehaviour.Increment:
									// plockade antal
									scanCount = 0;
									if (this.model.OrderRad.streckkod != e.BarcodeData.ToString())
									{
										MessageBox.Show("Streckkoden matchar inte produkten.");
										return;
									}

									try
									{
										scanCount = double.Parse(this.antalTB.Text);
										scanCount = Math.Round(scanCount, 2);
									}
									catch { }

									this.antalTB.Text = (scanCount + 1).ToString();


									this.QtyScans++;

									return;
								default:
									MessageBox.Show("Endast GS1 128 koder kan scannas i denna dialog");
									return;
							}
							// Generic recording uses ai.ItemCount, which CreateEmptyAiCode set to
							// 1, so each scan of this kind adds one.
							this.FindAndUpdateBarCode(ai, true);

							break;
						// Price barcodes must carry the row's article number; each such scan adds
						// 1 to the box.
						case Se.BELNOLIO.Utils.EANParser.EanBarcode.BarcodeType.Price:
							if (b.CompositeArtno != this.model.OrderRad.streckkod)
							{
								MessageBox.Show("Streckkoden har fel artnr.");
								return;
							}

							scanCount = 0;
							try
							{
								scanCount = double.Parse(this.antalTB.Text);
								scanCount = Math.Round(scanCount, 2);
							}
							catch { }

							this.antalTB.Text = (scanCount + 1).ToString();
							

							this.QtyScans++;

							break;
						// Weight barcodes add their embedded quantity. For example, a box showing
						// "1.25" and a weight of 0.4 give "1.65". Unparseable box text is not
						// caught here, so it reaches the outer catch.
						case Se.BELNOLIO.Utils.EANParser.EanBarcode.BarcodeType.Weight:
							if (b.CompositeArtno != this.model.OrderRad.streckkod)
							{
								MessageBox.Show("Streckkoden har fel artnr.");
								return;
							}
							scanCount = 0;
							if (string.IsNullOrEmpty(this.antalTB.Text) == false)
							{
								scanCount = double.Parse(this.antalTB.Text);
							}
							scanCount += b.Quantity;

							this.QtyScans++;

							this.antalTB.Text = Math.Round(scanCount, 2).ToString();

							break;
						default:
							// Reaches the outer catch and is shown as a scanner failure.
							throw new Exception("Ogiltlig EAN typ");
					}
				}
				else if ( type == Se.BELNOLIO.Utils.BarcodeTypes.Delimited )
				{
					this.CreateEmptyAiCode();

					// For delimited codes, only Fail and Increment act; any other behaviour just
					// counts the scan.
					Se.BELNOLIO.Utils.DelimitedParser parser = (Se.BELNOLIO.Utils.DelimitedParser)Se.BELNOLIO.Utils.BarcodeHelper.Instance.Parsers[type];
					Se.BELNOLIO.Utils.DelimitedParserInstance instance = parser.GetParserInstance();

					try
					{
						switch (ongenericbarcodebehaviour)
						{
							case Settings.OrderDetailsOnGenericBarcodeBehaviour.Fail:
								MessageBox.Show("Endast GS1-128 är tillåten i denna dialog");
								return;

							case Settings.OrderDetailsOnGenericBarcodeBehaviour.Increment:
								// The parsed barcode must equal the row's streckkod before the box
								// is incremented.
								if (this.model.OrderRad.streckkod != instance.Barcode)
								{
									MessageBox.Show("Fel streckkod");
									return;
								}

								double scancount = 0;
								try
								{
									scancount = double.Parse(this.antalTB.Text);
									scancount = Math.Round(scancount, 2);
								}
								catch { }

								this.antalTB.Text = (scancount + 1).ToString();
								break;

							default:
								break;
						}

						// Reached by every delimited path that did not return, including the
						// non-acting behaviours.
						this.QtyScans++;

					}
					catch (Exception ex)
					{
						throw new Exception("Misslyckades att tolka AI koden: " + ex.Message);
					}
				}
				//
				// EAN/UPC 
				//
				else if ( type == Se.BELNOLIO.Utils.BarcodeTypes.Unknown )
				{
					// Unrecognised codes are cleaned before being stored, but the Increment branch
					// below compares the raw scanned data with streckkod.
					barcode = Se.BELNOLIO.Utils.BarcodeHelper.CleanCode(e.BarcodeData);
					
					Se.BELNOLIO.Utils.AiCode ai = this.CreateEmptyAiCode();

					switch (this.ongenericbarcodebehaviour)
					{
						case Settings.OrderDetailsOnGenericBarcodeBehaviour.Serial:
							ai.Serial = barcode;
							this.QtyScans++;
							break;
						case Settings.OrderDetailsOnGenericBarcodeBehaviour.Batchnr:
							ai.Batchnr = barcode;
							this.QtyScans++;
							break;
						case Settings.OrderDetailsOnGenericBarcodeBehaviour.BestByDate:
							ai.BestByDate = barcode;
							this.QtyScans++;
							break;
							
						case Settings.OrderDetailsOnGenericBarcodeBehaviour.Fail:
							MessageBox.Show("Endast GS1 128 koder kan scannas i denna dialog");
							return;
						case Settings.OrderDetailsOnGenericBarcodeBehaviour.Increment:
							//
							// ökar antalet med 1
							//
							if (this.model.OrderRad.streckkod != e.BarcodeData.ToString())
							{
								MessageBox.Show("Streckkoden matchar inte produkten.");
								return;
							}

							double windowTextBoxValue = 0;

							try
							{
								windowTextBoxValue = double.Parse(this.antalTB.Text);
								windowTextBoxValue = Math.Round(windowTextBoxValue, 2);
							}
							catch { }

							this.antalTB.Text = (windowTextBoxValue + 1).ToString();
							this.QtyScans++;
							return;
						default:
							MessageBox.Show("Endast GS1 128 koder kan scannas i denna dialog");
							return;
					}

					// Records a generic transaction for the serial, batch or best-by value set
					// above.
					this.FindAndUpdateBarCode(ai, true);
				}
			}
			catch ( Exception ex )
			{
				// Every failure inside the handler ends here, so a bad scan never leaves the
				// dialog without the scanner being re-enabled in finally.
				MessageBox.Show("Scanner misslyckades: " + ex.Message);
			}
			finally
			{
				System.Windows.Forms.Application.DoEvents();
				EnableScanner ();
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// Starts every field empty, takes the GTIN from the row's streckkod and sets ItemCount to
		/// 1, so a generic recording counts one item. It needs model.OrderRad to be set.
		/// </summary>
		private Se.BELNOLIO.Utils.AiCode CreateEmptyAiCode()
		{
			Se.BELNOLIO.Utils.AiCode ai = new Se.BELNOLIO.Utils.AiCode();
			ai.Batchnr = string.Empty;
			ai.BestByDate = string.Empty;
			ai.Serial = string.Empty;
			ai.GTINorContent = this.model.OrderRad.streckkod;
			ai.NetWeightKG = string.Empty;
			ai.ItemCount = 1;
			ai.NetVolumeM3 = string.Empty;
			ai.SSCC = string.Empty;
			return ai;
		}

		/// <summary>
		/// Stops the focus timer and the scanner before the base class disposes the controls.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{		
			this.timer1.Enabled = false;
			DisableScanner ();
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the row-detail grid style. Antal and SSCCNr columns are always added, while
		/// batch, serial and best-by columns are added only when their feature modes are enabled.
		/// Each column mapping name must match a property of the bound items.
		/// </summary>
		void SetGridExtdRowTableStyle()
			{
			gridExtdRowInfoTablestyle = new DataGridTableStyle();
			// 
			// gridExtdRowInfoTablestyle
			// 
			gridExtdRowInfoTablestyle.MappingName = this.bindingSourceRowDetails.GetListName(null);


			DataGridColumnStyle col_antal = new DataGridTextBoxColumn();
			// 
			// Antal
			// 
			col_antal.MappingName = "Antal";
			col_antal.HeaderText = "Antal";
			col_antal.Width = 80;

			gridExtdRowInfoTablestyle.GridColumnStyles.Add(col_antal);

			if ( TGenericFeatureMode.Enabled == Logistik2ClientI.setting.OrderBatchnrMode)
			{
				DataGridColumnStyle col_batchnr = new DataGridTextBoxColumn();
				// 
				// Batchnr
				// 
				col_batchnr.MappingName = "Batchnr";
				col_batchnr.HeaderText = "Batchnr";
				col_batchnr.Width = 80;
				gridExtdRowInfoTablestyle.GridColumnStyles.Add(col_batchnr);
			}
			if ( TGenericFeatureMode.Enabled == Logistik2ClientI.setting.OrderSerienrMode)
			{
				DataGridColumnStyle col_serienr = new DataGridTextBoxColumn();
				// 
				// Serienr
				// 
				col_serienr.MappingName = "Serienr";
				col_serienr.HeaderText = "Serienr";
				col_serienr.Width = 80;

				gridExtdRowInfoTablestyle.GridColumnStyles.Add(col_serienr);
			}
			if (TGenericFeatureMode.Enabled == Logistik2ClientI.setting.OrderBastForeMode)
			{
				DataGridColumnStyle col_bastfore = new DataGridTextBoxColumn();
				// 
				// BastFore
				// 
				col_bastfore.MappingName = "BastFore";
				col_bastfore.HeaderText = "Bästföre";
				col_bastfore.Width = 80;
				gridExtdRowInfoTablestyle.GridColumnStyles.Add(col_bastfore);
			}

			DataGridColumnStyle col_ssccnr = new DataGridTextBoxColumn();
			// 
			// SSCCNr
			// 
			col_ssccnr.MappingName = "SSCCNr";
			col_ssccnr.HeaderText = "SSCCNr";
			col_ssccnr.Width = 80;
			gridExtdRowInfoTablestyle.GridColumnStyles.Add(col_ssccnr);

			this.gridExtdRowInfo.TableStyles.Add(this.gridExtdRowInfoTablestyle);
		}

		/// <summary>
		/// Commits the row: it parses and rounds the box, combines it with the earlier pick in
		/// Adding mode, runs the delivery checks, waits for the network and only then stores the
		/// quantity. Any thrown check or network failure is shown by the outer catch, and nothing
		/// is saved.
		/// </summary>
		private void OkBtn_Click ( object sender, System.EventArgs e )
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				antalTB.Focus();
				antalTB.SelectAll();

				// Normalises the decimal text before parsing, and writes the normalised text back
				// into the box.
				antalTB.Text = Gui.Helpers.FormatHelper.GetCorrectDecimal(this.antalTB.Text);
				
				double antal = 0;
				try
				{
					antal = double.Parse(antalTB.Text);
					antal = Math.Round(antal, 2);

					// In Adding mode with an earlier pick, the stored and typed amounts are
					// summed, so a stored 3 plus a typed 2 gives 5; the delivery checks then test
					// that total.
					if ( Logistik2ClientI.setting.OrderDetailQuantityMode == TOrderDetailQuantityMode.Adding && plockadtidigare == true )
					{
						antal = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal + antal;
					}
				}
				catch
				{
					MessageBox.Show("Ogiltligt antal angivet"); 
					
					this.antalTB.Focus(); 
					return;
				}

				// With the ValidateDeliveredBest bit set and 12 picked against 10 ordered, the ask
				// mode shows OK/Cancel with Cancel as default, and the fail mode throws. Any other
				// mode carrying the bit keeps Cancel and returns without saving.
				if ( ( this.OverDeliveryBehaviour & Settings.OrderFormWarnOnOverDeliveryMode.ValidateDeliveredBest ) != 0 && antal > AntalAttPlocka )
				{
					// default is to cancel
					System.Windows.Forms.DialogResult dlgr = DialogResult.Cancel;

					if (Settings.OrderFormWarnOnOverDeliveryMode.WarnIfDeliveredGtBestAsk == this.OverDeliveryBehaviour)
					{
						// warn => override dlgr
						if (this.model.OrderRad.paketartikel == TArtikelRadTyp.PackageRow)
							dlgr = System.Windows.Forms.MessageBox.Show("Plockat är större än beställt på paketrad, fortsätt", "Överleverans", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
						else
							dlgr = System.Windows.Forms.MessageBox.Show("Plockat är större än beställt, fortsätt", "Överleverans", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
					}
					else if (Settings.OrderFormWarnOnOverDeliveryMode.FailIfDeliveredGtBest == this.OverDeliveryBehaviour)
					{
						// fail => override dlgr
						throw new Exception("Plockat är större än beställt");
					}

					// stop action if dlgr is not ok
					if (dlgr != DialogResult.OK)
					{
						System.Windows.Forms.Application.DoEvents();
						return;
					}

				}

				// Mirrors the over-delivery check for picked amounts below AntalAttPlocka: it
				// asks, fails, or silently returns with Cancel.
				if ((this.underdeliverybehaviour & Settings.OrderFormWarnOnUnderDeliveryMode.ValidateDeliveredBest) != 0 && antal < AntalAttPlocka)
				{
					// Kolla Antal plockat

					// default is to cancel
					System.Windows.Forms.DialogResult dlgr = DialogResult.Cancel;

					if (Settings.OrderFormWarnOnUnderDeliveryMode.WarnIfDeliveredLtBestAsk == this.underdeliverybehaviour)
					{
						// warn => override dlgr
						if (this.model.OrderRad.paketartikel == TArtikelRadTyp.PackageRow)
							dlgr = System.Windows.Forms.MessageBox.Show("Plockat är mindre än beställt på paketrad, fortsätt?", "Underleverans", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
						else
							dlgr = System.Windows.Forms.MessageBox.Show("Plockat är mindre än beställt, fortsätt", "Underleverans", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
					}
					else if (Settings.OrderFormWarnOnUnderDeliveryMode.FailIfDeliveredLtBest == this.underdeliverybehaviour)
					{
						// fail => override dlgr
						throw new Exception("Plockat är mindre än beställt");
					}

					// stop action if dlgr is not ok
					if (dlgr != DialogResult.OK)
					{
						return;
					}
				}

				try
				{
					// A network failure is rethrown with a cleaned message, falling back to the
					// default network error, so the row stays unsaved.
					Logistik2ClientI.WaitForNetwork();
				}
				catch ( Exception ex )
				{
					throw new Exception(Gui.Helpers.ErrorMessageHelper.CleanMessage(ex.Message, Gui.Helpers.ErrorMessageHelper.DefaultNetworkError));
				}

				// The quantity is written into the shared order only after every check has passed;
				// ArtPlockOK then tells the caller the pick succeeded.
				Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal = antal;

				Logistik2ClientI.ArtPlockOK = true;
				System.Windows.Forms.Application.DoEvents();
				this.Focus();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch ( Exception ex )
			{
				MessageBox.Show(string.Format("Kunde inte spara rad: {0:s} ", Gui.Helpers.ErrorMessageHelper.CleanMessage(ex.Message) ));
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Marks the pick as not done and closes without touching the stored quantity.
		/// </summary>
		private void AvbrytLbl_Click ( object sender, System.EventArgs e )
		{
			Logistik2ClientI.ArtPlockOK = false;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Finds the order row whose befintligtradnr equals Logistik2ClientI.Orderrad, loads its
		/// texts into the fields, and prefills the quantity according to the populate setting, the
		/// quantity source, fromScanner and plockadtidigare. For a package head it also lists the
		/// head's component rows.
		/// </summary>
		void FillFields()
		{
			// The "picked earlier" label is shown only in Adding mode, because only there is the
			// typed value added to the stored one.
			if (Logistik2ClientI.setting.OrderDetailQuantityMode != TOrderDetailQuantityMode.Adding)
				label7.Hide();

			labelOrdernr.Text = string.Format("Order: {0:d}", Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr);

			bool found = false;

			int lokalradnr = 0;

			// Resets the scan counter for the newly loaded row.
			this.QtyScans = 0;

			localRadnr = 0;

			try
			{
				// Linear search over the order rows; if nothing matches, localRadnr ends equal to
				// the array length and the fields stay as EmptyFields left them.
				while (found == false &&
					localRadnr < Logistik2ClientI.Orderhuvud.Orderrader.Length)
				{
					if (Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].befintligtradnr == Logistik2ClientI.Orderrad)
					{
						if (plockadtidigare == true)
						{
							label7.Text = string.Format("Plockat sedan tidigare {0}", Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal);
						}
						else
						{
							label7.Text = string.Format("Plockat sedan tidigare {0}", 0);
						}

						// Scans, CreateEmptyAiCode and the detail buttons read model.OrderRad, so
						// it must be assigned here before any of them run.
						this.model.OrderRad = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr];

						// Hidden by default; the package-head block further down makes the grid
						// visible again.
						gridPaketArtiklar.Visible = false;
						labelArtiklarIPaket.Visible = false;
						artnrTB.Text = (string)Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].artnr;
						lagerplTB.Text = (string)Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].lagerplats;
						benamningTB.Text = (string)Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].text;
						antalTB.Text = string.Empty;

						if ( TDisplayOrderedAmountModes.Always == Logistik2ClientI.setting.DisplayOrderedAmount )
						{
							this.antalLbl.Text = string.Format("Best: {0}", Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].qtyordered);
						}

						try
						{
							// The quantity is prefilled only when the setting is Always; the
							// configured source then chooses between the admin-delivered amount
							// and the barcode.
							if ( Settings.TOrderRowPopulateQuantityMode.Always == Logistik2ClientI.setting.OrderPopulateQuantity )
							{
								TOrderRowQuantitySource oqs = Logistik2ClientI.setting.OrderRowQuantitySource;

								switch ( oqs )
								{
									// The admin-delivered amount is shown only in Quantity mode;
									// Adding mode keeps the box empty.
									case TOrderRowQuantitySource.FromAdminDelivered:
										if ( TOrderDetailQuantityMode.Quantity == Logistik2ClientI.setting.OrderDetailQuantityMode  )
										{
											antalTB.Text = Math.Round(Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal,2).ToString();
										}
										break;

									case TOrderRowQuantitySource.FromBarcode:
										try
										{
											antalTB.Text = string.Empty;

											// The scan that opened the dialog counts as the first
											// one, and the last barcode is parsed again to derive
											// the starting quantity.
											if ( this.fromScanner == true )
											{
												this.QtyScans = 1;

												try
												{
													string barcode = Se.BELNOLIO.Utils.BarcodeHelper.CleanCode(Se.BELNOLIO.Utils.BarcodeHelper.Instance.LastBarcode);
													Se.BELNOLIO.Utils.BarcodeHelper.Instance.SetMode( Logistik2Client.Settings.Modules.OrderArtInfo );
													Se.BELNOLIO.Utils.BarcodeTypes type = Se.BELNOLIO.Utils.BarcodeHelper.Instance.GuessType(barcode);
													if (type == Se.BELNOLIO.Utils.BarcodeTypes.AiCode)
													{
														// Uses the application's shared AI parser rather
														// than the one registered in the barcode helper.
														Se.BELNOLIO.Utils.AiCode ai = Logistik2ClientI.BarcodeParserAI.GetAiCode();
														if (ai != null)
														{
															double scanCount = 0;

															// With extended rows, the scan becomes a
															// transaction. Otherwise the box shows the earlier
															// pick plus the extracted value: a stored 4 with an
															// extracted 2 gives 6, and nothing stored with an
															// extracted 0 gives 1.
															if (Logistik2ClientI.setting.OrderExtendedRowsEnabled)
															{
																FindAndUpdateBarCode(ai, false);
															}
															else
															{
																if (plockadtidigare == true)
																{
																	try
																	{
																		scanCount = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal;
																	}
																	catch { }
																}

																try
																{
																	TLogOrderrad row = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr];
																	string val = GetValueForExtractField(row);
																	object obj = Logistik2ClientI.setting.AiExtractor.Get(ai, val);
																	try
																	{
																		scanCount += Convert.ToDouble(obj);
																		if (0 == scanCount)
																			scanCount = 1;
																	}
																	catch { }
																}
																catch
																{ }

																antalTB.Text = Math.Round(scanCount, 2).ToString();
															}
														}
													}
													else if (type == Se.BELNOLIO.Utils.BarcodeTypes.Ean13)
													{
														Se.BELNOLIO.Utils.EANParser pparser = (Se.BELNOLIO.Utils.EANParser)Se.BELNOLIO.Utils.BarcodeHelper.Instance.Parsers[type];
														Se.BELNOLIO.Utils.EANParser.EanBarcode b = pparser.GetBarcode(barcode);
														Se.BELNOLIO.Utils.AiCode ai = new Se.BELNOLIO.Utils.AiCode();

														double scanCount = 0;

														switch (b.TypeOfBarcode)
														{
															case Se.BELNOLIO.Utils.EANParser.EanBarcode.BarcodeType.Plain:
																// For plain EANs, serial, batch and best-by record a
																// generic transaction, while Increment shows the
																// earlier pick plus one.
																switch (ongenericbarcodebehaviour)
																{
																	case Settings.OrderDetailsOnGenericBarcodeBehaviour.Serial:
																		ai.Serial = pparser.GetBarcode(barcode).Barcode;
																		FindAndUpdateBarCode(ai, true);
																		break;
																	case Settings.OrderDetailsOnGenericBarcodeBehaviour.Batchnr:
																		ai.Batchnr = pparser.GetBarcode(barcode).Barcode;
																		FindAndUpdateBarCode(ai, true);
																		break;
																	case Settings.OrderDetailsOnGenericBarcodeBehaviour.BestByDate:
																		ai.BestByDate = pparser.GetBarcode(barcode).Barcode;
																		FindAndUpdateBarCode(ai, true);
																		break;
																	case Settings.OrderDetailsOnGenericBarcodeBehaviour.Fail:
																		MessageBox.Show("Endast GS1 128 koder kan scannas i denna dialog");
																		return;
																	case Settings.OrderDetailsOnGenericBarcodeBehaviour.Increment:
																		if (this.model.OrderRad.streckkod != barcode)
																		{
																			MessageBox.Show("Streckkoden har fel artnr.");
																			return;
																		}

																		// plockade antal
																		double scan = 0;
																		if (plockadtidigare == true)
																		{
																			scan = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal;
																		}
																		antalTB.Text = (scan + 1).ToString();
																		return;
																	default:
																		MessageBox.Show("Endast GS1 128 koder kan scannas i denna dialog");
																		return;
																}
																break;
															// A price code with the right article shows the
															// earlier pick plus one.
															case Se.BELNOLIO.Utils.EANParser.EanBarcode.BarcodeType.Price:

																if (b.CompositeArtno != this.model.OrderRad.streckkod)
																{
																	MessageBox.Show("Streckkoden har fel artnr.");
																	return;
																}

																if (plockadtidigare == true)
																{
																	try
																	{
																		scanCount = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal;
																	}
																	catch { }
																}

																antalTB.Text = (scanCount + 1).ToString();

																break;
															// A weight code shows the earlier pick plus the
															// embedded weight, for example 2 plus 0.75 giving
															// "2.75".
															case Se.BELNOLIO.Utils.EANParser.EanBarcode.BarcodeType.Weight:
																if (plockadtidigare == true)
																{
																	try
																	{
																		scanCount = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal;
																	}
																	catch { }
																}
																scanCount += b.Quantity;

																antalTB.Text = scanCount.ToString();

																break;
															default:
																throw new Exception("Ogiltlig EAN typ");
														}
													}
													else if ( type == Se.BELNOLIO.Utils.BarcodeTypes.Delimited )
													{
														// A null value means no quantity is known, which
														// leaves the box empty; Increment turns it into the
														// earlier pick plus one, or 1.
														double? scanCount = null;

														if ( plockadtidigare == true )
														{
															try
															{
																scanCount = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal;
															}
															catch { }
														}

														Se.BELNOLIO.Utils.DelimitedParser parser = (Se.BELNOLIO.Utils.DelimitedParser)Se.BELNOLIO.Utils.BarcodeHelper.Instance.Parsers[type];
														Se.BELNOLIO.Utils.DelimitedParserInstance instance = parser.GetParserInstance();

														switch ( this.ongenericbarcodebehaviour )
														{
															case Settings.OrderDetailsOnGenericBarcodeBehaviour.Increment:
																if (this.model.OrderRad.streckkod != instance.Barcode)
																{
																	MessageBox.Show("Fel streckkod");
																	return;
																}

																scanCount = scanCount.GetValueOrDefault(0) + 1;
																break;
															default:
																break;
														}

														if ( scanCount.HasValue == false )
														{
															antalTB.Text = string.Empty;
														}
														else
														{
															antalTB.Text = scanCount.Value.ToString();
														}
													}
													else
													{
														barcode = Se.BELNOLIO.Utils.BarcodeHelper.CleanCode(barcode);

														antalTB.Text = string.Empty;
													}
												}
												catch
												{
													// Parsing errors on the re-read barcode are
													// swallowed, and the box keeps whatever was set
													// before the failure.
													;
												}

											}
											else
											{
												// inte scanner

												double scanCount = 0;

												// Without a scan, the start value is the stored
												// amount for an earlier pick and 0 otherwise.
												if ( plockadtidigare == true )
												{
													scanCount = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal;
												}


												// hämta default value fran...
												// OrderArtInfoForm.aicodeprops + defaultvaluefield

												switch ( Logistik2ClientI.setting.AiCodeProps.defaultvaluefield )
												{
													// All listed fields behave the same way: a nonzero
													// start shows the rounded amount in Quantity mode
													// and an empty box in Adding mode. A start of zero
													// leaves the box empty.
													case TAiCodeField.none:
													case TAiCodeField.one:
													case TAiCodeField.quantity:
													case TAiCodeField.weight:
													case TAiCodeField.volume:
														// så RAD ska uppdateras med detta
														if ( scanCount != 0 )
														{
															if ( TOrderDetailQuantityMode.Quantity == Logistik2ClientI.setting.OrderDetailQuantityMode  )
															{
																antalTB.Text = Math.Round(scanCount,2).ToString();
															}
															else if ( TOrderDetailQuantityMode.Adding == Logistik2ClientI.setting.OrderDetailQuantityMode )
															{
																antalTB.Text = string.Empty;
															}
														}
														break;
													default:
														// The catch below shows this as a settings error for
														// the current unit mapping.
														throw new NotImplementedException ( "Not implemented:\n" + Logistik2ClientI.setting.AiCodeProps.defaultvaluefield );
												}
											}
										}
										catch (Exception ex )
										{
											MessageBox.Show ( "Inställningarna är felaktiga då denna enhet inte är mappad i streckkoden: " + ex.Message );
										}

										break;
								}
							}
							else
							{
								// When populate is not Always, only an earlier pick in Quantity
								// mode prefills the box.
								if ( plockadtidigare == true )
								{
									if ( TOrderDetailQuantityMode.Quantity == Logistik2ClientI.setting.OrderDetailQuantityMode  )
									{
										antalTB.Text = Math.Round(Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].antal,2).ToString();
									}
									else
									{
										antalTB.Text = string.Empty;
									}
								}
							}
						}
						catch
						{}

						this.transid = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].befintligtradnr;
						// Component rows of a package start right after the head row.
						lokalradnr = localRadnr + 1;
						tablePaketrader.Clear();

                        // The rows after the head that have a nonzero kopplad_rad are its
                        // components, collected up to the first unlinked row or the end. For
                        // example, a head at 5 with rows 6 and 7 linked and row 8 unlinked lists
                        // two components.
                        if (Logistik2ClientI.Orderhuvud.Orderrader[localRadnr].paketartikel == TArtikelRadTyp.PackageHead)
                        {
                            gridPaketArtiklar.Visible = true;
                            labelArtiklarIPaket.Visible = true;
                            while (lokalradnr < Logistik2ClientI.Orderhuvud.Orderrader.Length && Logistik2ClientI.Orderhuvud.Orderrader[lokalradnr].kopplad_rad != 0)
                            {
                                DataRow newrow;
                                newrow = tablePaketrader.NewRow();
                                newrow["Artnr"] = Logistik2ClientI.Orderhuvud.Orderrader[lokalradnr].artnr;
                                newrow["Ben"] = Logistik2ClientI.Orderhuvud.Orderrader[lokalradnr].text;
                                newrow["Antal"] = Logistik2ClientI.Orderhuvud.Orderrader[lokalradnr].antal;
                                newrow["Lagerplats"] = Logistik2ClientI.Orderhuvud.Orderrader[lokalradnr].lagerplats;
                                tablePaketrader.Rows.Add(newrow);
                                lokalradnr++;
                            }
                        }

                        // Leaves localRadnr pointing at the matched row, which OkBtn_Click and
                        // FindAndUpdateBarCode use as the index.
                        found = true;
						break;
					}
					localRadnr++;
				} // while (found == false &&
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns the row field that the setting mappedrowfield names (unit, anm1, anm2 or
		/// nothing); AiExtractor.Get uses this string to choose which AI value becomes the
		/// quantity. An unhandled mapping throws.
		/// </summary>
		private static string GetValueForExtractField(TLogOrderrad row)
		{
			TAiMappableFields prop = Logistik2ClientI.setting.AiCodeProps.mappedrowfield;

			string val = string.Empty;

			switch (prop)
			{
				case TAiMappableFields.unit:
					val = row.enhet;
					break;
				case TAiMappableFields.anm1:
					val = row.anm1;
					break;
				case TAiMappableFields.anm2:
					val = row.anm2;
					break;
				case TAiMappableFields.none:
					val = string.Empty;
					break;
				default:
					throw new NotImplementedException("TAiMappableFields is not implemented:\n" + prop);
			}
			return val;
		}

		/// <summary>
		/// Adds one scan to the current kolli's transaction that has the same batch, serial and
		/// best-by keys, or creates that transaction. The quantity comes from the extractor when
		/// generic is false and from ai.ItemCount otherwise. It then refreshes the box from the
		/// model total.
		/// </summary>
		private void FindAndUpdateBarCode(Se.BELNOLIO.Utils.AiCode ai, bool generic)
		{
			Logistik2Client.Models.ModelOrderArtInfo m = this.model;
			Logistik2Client.Models.ModelTransaction lst = null;

			string serial = string.Empty, batchnr = string.Empty, bestbydate = string.Empty;

			// A key whose feature is disabled is passed as empty, so that field never separates
			// one transaction from another.
			if (Logistik2ClientI.setting.OrderBatchnrMode == TGenericFeatureMode.Enabled) {
				batchnr = string.IsNullOrEmpty(ai.Batchnr) ? string.Empty : ai.Batchnr;
			}

			if (Logistik2ClientI.setting.OrderSerienrMode == TGenericFeatureMode.Enabled) {
				serial = string.IsNullOrEmpty(ai.Serial) ? string.Empty : ai.Serial;
			}

			if (Logistik2ClientI.setting.OrderBastForeMode == TGenericFeatureMode.Enabled) {
				bestbydate = string.IsNullOrEmpty(ai.BestByDate) ? string.Empty : ai.BestByDate;
			}

            // KolliController.Instance.Current must be non-null here, because its KolliId is part
            // of the lookup key.
            lst = Logistik2Client.Controllers.OrderArtInfoController.FindItem(m, batchnr, serial, bestbydate, Controllers.KolliController.Instance.Current.KolliId);


			if (lst == null)
			{
				lst = new ModelTransaction();
                lst.KolliNr = Controllers.KolliController.Instance.Current.KolliId;
				lst.VismaOrderRow = this.model.OrderRad.befintligtradnr;
				lst.Artnr = this.model.OrderRad.artnr;

				// An extracted value of 0, or one that cannot be converted, counts as 1, so every
				// AI scan adds at least one.
				if (generic == false)
				{
					TLogOrderrad row = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr];
					string val = GetValueForExtractField(row);
					object obj = Logistik2ClientI.setting.AiExtractor.Get(ai, val);
					try
					{
						double objectInDouble = Convert.ToDouble(obj);
						if (0 == objectInDouble)
							objectInDouble = 1;
						lst.Antal += objectInDouble;
					}
					catch 
					{
						lst.Antal += 1;
					}
				}
				else
				{
					lst.Antal = ai.ItemCount;
				}

				// Only enabled features copy their value into the new transaction, which matches
				// the keys used by FindItem.
				if (Logistik2ClientI.setting.OrderBatchnrMode == TGenericFeatureMode.Enabled) {
					lst.Batchnr = ai.Batchnr;
				}

				if (Logistik2ClientI.setting.OrderSerienrMode == TGenericFeatureMode.Enabled) {
					lst.Serienr = ai.Serial;
				}

				if (Logistik2ClientI.setting.OrderBastForeMode == TGenericFeatureMode.Enabled) {
					lst.BastFore = ai.BestByDate;
				}

				Logistik2Client.Controllers.OrderArtInfoController.AddTransaction(m, lst);
			}
			else
			{
				// Uses the same quantity rules as for a new transaction, added onto the existing
				// amount.
				if (generic == false)
				{
					TLogOrderrad row = Logistik2ClientI.Orderhuvud.Orderrader[localRadnr];
					string val = GetValueForExtractField(row);
					object obj = Logistik2ClientI.setting.AiExtractor.Get(ai, val);
					try
					{
						double objectInDouble = Convert.ToDouble(obj);
						if (0 == objectInDouble)
							objectInDouble = 1;
						lst.Antal += objectInDouble;
					}
					catch 
					{
						lst.Antal += 1;
					}
				}
				else
				{
					lst.Antal += ai.ItemCount;
				}
				// The found transaction was changed in place, so the same object is passed as both
				// the old and the new value.
				Logistik2Client.Controllers.OrderArtInfoController.ReplaceTransaction(m, lst, lst);
			}
			// Format the Value because there is a special effect in windows ce with c# mobile
			this.antalTB.Text = Math.Round(m.Antal, 2).ToString();
		}
		
		/// <summary>
		/// Clears the texts and transid; the quantity box and labels are left for FillFields to
		/// set.
		/// </summary>
		void EmptyFields()
		{
			artnrTB.Text = string.Empty;
			lagerplTB.Text = string.Empty;
			benamningTB.Text = string.Empty;
			transid = 0;
		}

		/// <summary>
		/// Moves focus to the quantity box and arms timer1, whose tick focuses the box once more.
		/// </summary>
		private void OrderArtInfo_GotFocus( object sender, System.EventArgs e )
		{
			this.antalTB.Focus();
			this.antalTB.SelectAll();
			timer1.Enabled = true;
		}

		/// <summary>
		/// Enter submits the row as OK does; Handled stops further processing of the key.
		/// </summary>
		private void AntalTB_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Enter )
			{
				e.Handled = true;
				OkBtn_Click ( sender, e );
			}
			else if ( e.KeyCode == Keys.Return )
			{
				e.Handled = true;
				OkBtn_Click ( sender, e );
			}
		}

		[ObsoleteAttribute ("Fix")]
		private void OrderArtInfo_Activated(object sender, System.EventArgs e)
		{
			EnableScanner ();
			if ( Logistik2ClientI.setting.OrderExtendedRowsEnabled == true )
			{
				this.ssccPanel.Visible = true;
				this.panel2.Visible = true;
			}
			else
			{
				// not extended
				int dlindex = this.tabcontrol.TabPages.IndexOf(tabRows);
				// IndexOf returns -1 once the tab has been removed, so later activations skip the
				// removal.
				if ( -1 != dlindex )
					this.tabcontrol.TabPages.RemoveAt(dlindex);

				this.tabcontrol.SelectedIndex = 0;
			}

			if ( populateOnActivate == true )
			{
				populateOnActivate = false;
				Populate ();
			}
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}

		/// <summary>
		/// Read-only fields send focus back to the quantity box so typing always lands there.
		/// </summary>
		private void LagerplTB_GotFocus(object sender, System.EventArgs e)
		{
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}

		private void ArtnrTB_GotFocus(object sender, System.EventArgs e)
		{
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}

		private void BenTb_GotFocus(object sender, System.EventArgs e)
		{
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}

		/// <summary>
		/// Disables itself and detaches its own handler, so the delayed refocus happens only once.
		/// </summary>
		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			this.timer1.Enabled = false;
			this.timer1.Tick -= new EventHandler(Timer1_Tick);
			this.antalTB.Focus();
			this.antalTB.SelectAll();
		}

		private void MenuItemOK_Click(object sender, System.EventArgs e)
		{
			this.OkBtn_Click(sender, e);
		}

		private void MenuItemCancel_Click(object sender, System.EventArgs e)
		{
			this.AvbrytLbl_Click(sender, e);
		}

		/// <summary>
		/// Passes keys to the application's scanner key handler first, then treats Enter as OK.
		/// </summary>
		private void OrderArtInfo_KeyUp ( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			Logistik2ClientI.BCR_KeyUp(sender, e);

			if ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return )
			{
				e.Handled = true;
				OkBtn_Click ( sender, e );
			}
		}

		private void AntalTB_KeyUp ( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// Detta görs eftersom KeyDown aldrig aktiveras
			if ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return )
			{
				e.Handled = true;
				OkBtn_Click ( sender, e );
			}
		}

		/// <summary>
		/// Works only in Quantity mode. It prefills a new transaction with the current kolli, row
		/// number and article, and gives the edit form the remaining quantity. On OK it adds the
		/// transaction and shows the model's new total.
		/// </summary>
		private void AddDetailButton_Click(object sender, System.EventArgs e)
		{
			if ( Logistik2ClientI.setting.OrderDetailQuantityMode != TOrderDetailQuantityMode.Quantity )
			{
				MessageBox.Show ( "Denna funktion stöd inte med nuvarande inställningar: " + Logistik2ClientI.setting.OrderDetailQuantityMode.ToString() );
				return;
			}

			try
			{
				// skapa ny rad
				ModelTransaction lst = new ModelTransaction ();

				Logistik2ClientI.FormViewOrderTrans.Model = lst;
				lst.KolliNr = Logistik2Client.Controllers.KolliController.Instance.Current.KolliId;
				lst.VismaOrderRow = this.model.OrderRad.befintligtradnr;
				lst.Artnr = this.model.OrderRad.artnr;
				
				// Getting the remaning antal
				double antalkvar = CalcAntalKvar();

				// sätt minantget
				Logistik2ClientI.FormViewOrderTrans.AntalKvar = antalkvar;

				DialogResult dlgr = Logistik2ClientI.FormViewOrderTrans.ShowDialog();

				if ( DialogResult.OK == dlgr )
				{
					Logistik2Client.Controllers.OrderArtInfoController.AddTransaction(this.model, lst);
					antalTB.Text = Math.Round (this.model.Antal,2).ToString();
				}
				else 
				{
					lst = null;
				}
			}
			catch ( Exception ex )
			{
				MessageBox.Show ( "Ett fel uppstod vid tilllägg: " + ex.Message );
			}
		}

		/// <summary>
		/// Returns the row's antal minus the rounded box value; for example, 10 minus "3.456"
		/// (rounded to 3.46) gives 6.54. An empty or invalid box counts as 0, so the whole antal is
		/// returned.
		/// </summary>
		double CalcAntalKvar()
		{
			double oa; // orderantal
			
			double antalkvar = 0;

			oa = this.model.OrderRad.antal;
			
			try
			{
				antalkvar = double.Parse ( antalTB.Text );
				antalkvar = Math.Round ( antalkvar, 2 );
			}
			catch { } // antal är tomt, ogiltigt antal etc

			double a = oa - antalkvar; // Räkna ut kvarvarandeantal

			return a;
		}

		/// <summary>
		/// Works only in Quantity mode. With no detail rows it falls back to adding one. Otherwise
		/// it edits a clone of the selected transaction, so Cancel leaves the original untouched,
		/// and on OK it replaces the original with the clone.
		/// </summary>
		private void UpdateDetailButton_Click(object sender, System.EventArgs e)
		{
			if ( Logistik2ClientI.setting.OrderDetailQuantityMode != TOrderDetailQuantityMode.Quantity )
			{
				MessageBox.Show ( "Denna funktions stöd inte med nuvarande inställningar: " + Logistik2ClientI.setting.OrderDetailQuantityMode.ToString() );
				return;
			}

			try
			{
				if ( this.bindingSourceRowDetails.Count == 0 )
				{
					this.AddDetailButton_Click( sender, e );
					return;
				}

				// Ska uppdatera raden, kopierar lagstdb till frmOrderTrans
				// så att användare matar in värdet vill updatera befintliga
				System.Windows.Forms.BindingManagerBase bmb = this.gridExtdRowInfo.BindingContext[this.bindingSourceRowDetails];

				ModelTransaction lst = (ModelTransaction)bmb.Current;
				ModelTransaction lstold = (ModelTransaction)lst.Clone();

				Logistik2ClientI.FormViewOrderTrans.Model = lstold;

				// Getting the remaning antal
				double antalkvar = CalcAntalKvar();

				// sätt minantget

				Logistik2ClientI.FormViewOrderTrans.AntalKvar = antalkvar;

				DialogResult dlgr = Logistik2ClientI.FormViewOrderTrans.ShowDialog();

				if ( DialogResult.OK == dlgr )
				{
					Logistik2Client.Controllers.OrderArtInfoController.ReplaceTransaction(this.model, lst, lstold);
					antalTB.Text = Math.Round (this.model.Antal,2).ToString();
					lst = null; // frmOrderTrans has this object
				}
				else 
				{
					lstold = null;
				}

			}
			catch ( Exception ex )
			{
				MessageBox.Show ( "Ett fel uppstod vid uppdatering: " + ex.Message );
			}
		}

		/// <summary>
		/// Deletes the selected detail transaction after a Yes/No confirmation and shows the
		/// model's new total; with no rows it does nothing.
		/// </summary>
		private void RemoveDetailButton_Click(object sender, System.EventArgs e)
		{
			try
			{			
				if ( this.bindingSourceRowDetails.Count == 0 )
				{
					return;
				}

				System.Windows.Forms.BindingManagerBase bmb = this.gridExtdRowInfo.BindingContext[this.bindingSourceRowDetails];

				ModelTransaction lst = (ModelTransaction)bmb.Current;

				DialogResult r = MessageBox.Show("Vill du ta bort raden?", "Ta bort?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (r == DialogResult.Yes)
				{
					Logistik2Client.Controllers.OrderArtInfoController.DeleteTransaction(this.model, lst);
					antalTB.Text = Math.Round (this.model.Antal,2).ToString();
				}

			}
			catch ( Exception ex )
			{
				MessageBox.Show( "Ett fel uppstod när rad skulle tas bort:" + ex.Message );
			}
		}

		/// <summary>
		/// Passes key presses to the application's scanner key handler.
		/// </summary>
		private void OrderArtInfo_KeyDown ( object sender, KeyEventArgs e )
		{
			Logistik2ClientI.BCR_KeyDown(sender, e );
		}

		/// <summary>
		/// Closing and deactivation both turn the scanner off, so scans do not reach this form
		/// while it is hidden or gone.
		/// </summary>
		private void OrderArtInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DisableScanner ();
		}

		private void OrderArtInfo_Deactivate(object sender, System.EventArgs e)
		{
			DisableScanner ();
		}

		/// <summary>
		/// Replaces the current kolli with a new one that has no SSCC and rebinds the kolli fields
		/// to it.
		/// </summary>
		private void CreateNewKolli_Click( object sender, EventArgs e)
		{
			// create new kolli, erase the other one
			Controllers.KolliController.Instance.CreateNewKolli(string.Empty);
			this.kolliModelBindingSource.DataSource = Controllers.KolliController.Instance.Current;

		}

		/// <summary>
		/// Subscribes to kolli changes, binds the kolli list and the current kolli, and rebinds the
		/// detail grid to model.RowDetails. Model must already be set, because its RowDetails are
		/// read here.
		/// </summary>
		private void OrderArtInfo_Load( object sender, EventArgs e)
		{
			Controllers.KolliController.Instance.OnKolliChanged += new Logistik2Client.Controllers.KolliController.OnKolliChangedHandler(OnKolliChanged);

			this.itemsBindingSource.DataSource = Controllers.KolliController.Instance.Items;
			this.kolliModelBindingSource.DataSource = Controllers.KolliController.Instance.Current;

			Gui.Helpers.TextBoxHelper.DisableAutoComplete(this.antalTB);

			items_ = new System.ComponentModel.BindingList<Models.ModelTransaction>();

			foreach (Logistik2Client.Models.ModelTransaction ri in this.model.RowDetails)
			{
				items_.Add(ri);
			}
		
			this.bindingSourceRowDetails.DataSource = model.RowDetails;
		}

		/// <summary>
		/// Keeps the kolli fields on whichever kolli the controller has switched to, including
		/// switches caused by SSCC scans.
		/// </summary>
		private void OnKolliChanged( Logistik2Client.Models.KolliModel model)
		{
			this.kolliModelBindingSource.DataSource = model;
			this.kolliModelBindingSource.ResetCurrentItem();
		}

		/// <summary>
		/// Unbinds every source and unsubscribes from the singleton's event, each step in its own
		/// try so one failure does not skip the rest; afterwards the long-lived controller no
		/// longer calls back into this closed form.
		/// </summary>
		private void OrderArtInfo_Closed(object sender, EventArgs e)
		{
			try
			{
			this.modelOrderArtInfoBindingSource.DataSource = null;
			}
			catch {}
			try
			{
			this.bindingSourceRowDetails.DataSource = null;

			}
			catch {}
			try
			{
		this.kolliModelBindingSource.DataSource = null;
			}
			catch {}
			try
			{
			// The kolli list is shared (KolliController): a closed dialog's grid stays bound to it otherwise.
			this.itemsBindingSource.DataSource = null;
			}
			catch {}
			try
			{
			Controllers.KolliController.Instance.OnKolliChanged -= new Logistik2Client.Controllers.KolliController.OnKolliChangedHandler(OnKolliChanged);
			}
			catch {}
		}

		private void textBox4_TextChanged(object sender, EventArgs e)
		{

		}

		private void textBox3_TextChanged( object sender, EventArgs e)
		{

		}

		private void tabPage1_Click( object sender, EventArgs e)
		{

		}

		private void tabPage3_Click(object sender, EventArgs e)
		{

		}

		// Uppdaterar modellen med ändrat antal

		private bool enableUpdate = false;
		/// <summary>
		/// Text changes reach the model only while the quantity box has focus; changes made while
		/// it is unfocused are ignored by OnAntalChanged.
		/// </summary>
		private void antalTB_GotFocus( object sender, EventArgs e)
		{
			enableUpdate = true;
		}

		private void antalTB_LostFocus( object sender, EventArgs e)
		{
			enableUpdate = false;
		}

		private void antalTB_TextChanged( object sender, EventArgs e)
		{
			OnAntalChanged();
		}

		/// <summary>
		/// Copies the rounded box value into the model. A single detail row gets the value as its
		/// Antal, no rows creates and adds a transaction with that amount, and more than one row is
		/// left unchanged. Errors are shown in a message box.
		/// </summary>
		void OnAntalChanged()
		{
			if ( enableUpdate )
			{
				try
				{
					double val = Gui.Helpers.FormatHelper.GetDouble(this.antalTB.Text);
					val = Math.Round(val,2);

					if(bindingSourceRowDetails.Count == 1)
					{
						(bindingSourceRowDetails[0]as ModelTransaction).Antal = val;
					}	
					else if(bindingSourceRowDetails.Count == 0)
					{
						ModelTransaction lst = new ModelTransaction ();

						Logistik2ClientI.FormViewOrderTrans.Model = lst;
						lst.KolliNr = Logistik2Client.Controllers.KolliController.Instance.Current.KolliId;
						lst.VismaOrderRow = this.model.OrderRad.befintligtradnr;
						lst.Artnr = this.model.OrderRad.artnr;
						lst.Antal = val;

						// Getting the remaning antal
						Logistik2ClientI.FormViewOrderTrans.AntalKvar = CalcAntalKvar();

						Logistik2Client.Controllers.OrderArtInfoController.AddTransaction(this.model, lst);
					}
				}
				catch ( Exception ex )
				{
					System.Windows.Forms.MessageBox.Show("Ett fel uppstod\n" + ex.Message );
				}
			}
		}

		/// <summary>
		/// One-shot timer: it disables itself and then applies the box value to the model once.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			this.timer2.Enabled = false;
			OnAntalChanged();
		}

	}
}
