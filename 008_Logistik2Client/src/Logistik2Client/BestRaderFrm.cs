/*
 * Shows the lines of one or more orders in a grid, lets the user mark them as picked, and sends
 * the picked lines to the server as one incoming delivery note. SetRaderForInleverans fills
 * tPlockBestRader with one row per order line, and each row's "data" column holds a TBestFs whose
 * _rad is the delivery line that is finally sent. Picking happens through the BestArtInfo dialog,
 * through scanner reads that add to the picked quantity, or through the Total and Rest buttons.
 * Every one of these paths updates both the grid columns and that _rad, then AvslutaPlockning or
 * btnAvsluta_Click decides whether to finish. dataviewBestRader.RowFilter is the state shared by
 * almost every method: the grid shows it, and code maps the grid's current row index back to a
 * DataRow by calling Select with that same filter.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Logistik2Client
{
    /// <summary>
    /// Runs as a modal dialog that ends with DialogResult.OK once a delivery note has been created,
    /// or Cancel when the user aborts.
    /// </summary>
    public class BestRaderFrm : Form
    {
        private DataGrid bestallningarDataGrid;
        private Button btnPlocka;
        private Button btnCancel;
        private DataGridTableStyle ts1;
        /// <summary>
        /// The grid is bound to this view, not to the table. Scanning, preview and SetDefaultFilter
        /// all rewrite its RowFilter.
        /// </summary>
        private DataView dataviewBestRader;
        /// <summary>
        /// Holds one row per order line. The visible columns mirror the values kept in each row's
        /// TBestFs.
        /// </summary>
        private DataTable tPlockBestRader;
        private Timer updateTimer;

        /// <summary>
        /// Used only as scratch space while SetRaderForInleverans builds rows.
        /// </summary>
        private DataRow newRow1;
        private Button btnTotal;
        /// <summary>
        /// A single dialog instance, created in the constructor and reused for every pick.
        /// </summary>
        private BestArtInfo frmBestArtInfo;

        private Button btnRest;
        private Button btnAvsluta;
        private PictureBox pictureBox1;
        private Label label1;
        /// <summary>
        /// Ticks every 1000 ms, as set in InitializeComponent. While it is enabled, the next scan
        /// narrows the barcode match by order number instead of starting a new search.
        /// </summary>
        private Timer scannerTimer;

        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private MainMenu mainMenu1;
        private MenuItem finishGroupMenuItem;
        private MenuItem pickMenuItem;
        private MenuItem finishMenuItem;
        private MenuItem cancelMenuItem;

        /// <summary>
        /// Seconds left in the scan window. It is set to 15 and decreased by one on each tick.
        /// </summary>
        private int timeleft;

        // Scanner.
        private bool isScannerEnabled = false;
        /// <summary>
        /// Set by ScannerRead when the scanned code is an AI code, and null for other scans. It is
        /// passed to the pick dialog and used to extract a quantity.
        /// </summary>
        private Se.BELNOLIO.Utils.AiCode aicode;

        /// <summary>
        /// Builds the table schema and the view over it, so both exist before Load calls Populate.
        /// </summary>
        public BestRaderFrm()
        {
            InitializeComponent();

            // The table name must equal the MappingName that Populate gives the grid style, or the
            // grid ignores that style.
            tPlockBestRader = new DataTable("PlockBestRader");

            //define the fields of the table

            DataColumn myDataColumn = new DataColumn("Bestnr", typeof(int));
            DataColumn myDataColumn2 = new DataColumn("Artnr", typeof(string));
            DataColumn myDataColumn3 = new DataColumn("Enhet", typeof(string));
            DataColumn myDataColumn4 = new DataColumn("Vantas", typeof(double));
            DataColumn myDataColumn5 = new DataColumn("Text", typeof(string));
            DataColumn myDataColumn6 = new DataColumn("Annanbenamning", typeof(string));
            DataColumn myDataColumn7 = new DataColumn("Kortnamn", typeof(string));
            DataColumn myDataColumn8 = new DataColumn("Rest", typeof(double));
            DataColumn myDataColumn9 = new DataColumn("Streckkod", typeof(string));
            DataColumn myDataColumn10 = new DataColumn("LevArtnr", typeof(string));
            DataColumn myDataColumn11 = new DataColumn("Radnr", typeof(string));
            DataColumn myDataColumn12 = new DataColumn("Plockad", typeof(bool));
            DataColumn myDataColumn13 = new DataColumn("Plockat", typeof(double));
            DataColumn myDataColumn14 = new DataColumn("Explicit", typeof(bool));

            // Holds the TBestFs object for the row. It is not shown in the grid and is the source
            // of what btnAvsluta_Click sends.
            DataColumn myDataColumn15 = new DataColumn("data", typeof(TBestFs));

            //add it to the datatable
            tPlockBestRader.Columns.Add(myDataColumn);
            tPlockBestRader.Columns.Add(myDataColumn2);
            tPlockBestRader.Columns.Add(myDataColumn3);
            tPlockBestRader.Columns.Add(myDataColumn4);
            tPlockBestRader.Columns.Add(myDataColumn5);
            tPlockBestRader.Columns.Add(myDataColumn6);
            tPlockBestRader.Columns.Add(myDataColumn7);
            tPlockBestRader.Columns.Add(myDataColumn8);
            tPlockBestRader.Columns.Add(myDataColumn9);
            tPlockBestRader.Columns.Add(myDataColumn10);
            tPlockBestRader.Columns.Add(myDataColumn11);
            tPlockBestRader.Columns.Add(myDataColumn12);
            tPlockBestRader.Columns.Add(myDataColumn13);
            tPlockBestRader.Columns.Add(myDataColumn14);
            tPlockBestRader.Columns.Add(myDataColumn15);

            dataviewBestRader = new DataView(tPlockBestRader);

            // SetDefaultFilter reads Logistik2ClientI.setting, so the form can only be constructed
            // once that setting object exists.
            SetDefaultFilter();

            frmBestArtInfo = new BestArtInfo();
        }

        /// <summary>
        /// Builds the grid's table style, adds a column style for each shown field and then binds
        /// the grid to the view. It runs from the Load event.
        /// </summary>
        public void Populate()
        {
            ts1 = new DataGridTableStyle();
            ts1.MappingName = "PlockBestRader";

            // Every column uses the same column-style type, and each instance is constructed with
            // tPlockBestRader.
            Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Artnr";
            myTextColumn.HeaderText = "Artnr";
            myTextColumn.Width = 80;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Bestnr";
            myTextColumn.HeaderText = "Bestnr";
            myTextColumn.Width = 50;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Vantas";
            myTextColumn.HeaderText = "Vantas";
            myTextColumn.Width = 50;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Text";
            myTextColumn.HeaderText = "Text";
            myTextColumn.Width = 80;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Annanbenamning";
            myTextColumn.HeaderText = "Annat namn";
            myTextColumn.Width = 80;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Kortnamn";
            myTextColumn.HeaderText = "Kortnamn";
            myTextColumn.Width = 80;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Plockat";
            myTextColumn.HeaderText = "Plockat";
            myTextColumn.Width = 50;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Rest";
            myTextColumn.HeaderText = "Rest";
            myTextColumn.Width = 50;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Streckkod";
            myTextColumn.HeaderText = "Streckkod";
            myTextColumn.Width = 100;

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Radnr";
            myTextColumn.HeaderText = "Radnr";
            myTextColumn.Width = 80;
            ts1.GridColumnStyles.Add(myTextColumn);

            myTextColumn =
                new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Explicit";
            myTextColumn.HeaderText = "Explicit";
            myTextColumn.Width = 80;

            myTextColumn =
            new Logistik2Client.Usercontrols.BestRaderDataGridColoredTextBoxPlockad(tPlockBestRader);
            myTextColumn.MappingName = "Plockad";
            myTextColumn.HeaderText = "Plockad";
            myTextColumn.Width = 80;

            // Clearing first leaves exactly one style for the mapping name if Populate runs again.
            bestallningarDataGrid.TableStyles.Clear();
            bestallningarDataGrid.TableStyles.Add(ts1);
            // The DataSource is set after the style is in place, and it is the filtered view
            // rather than the table.
            bestallningarDataGrid.DataSource = dataviewBestRader;

        }

        /// <summary>
        /// Creates and places the controls for a 240 by 268 client area and wires every event
        /// handler the form uses. btnCancel and btnAvsluta carry DialogResult Cancel and OK, and
        /// scannerTimer gets a 1000 ms interval, so timeleft counts seconds.
        /// </summary>
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestRaderFrm));
            this.bestallningarDataGrid = new System.Windows.Forms.DataGrid();
            this.btnPlocka = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.updateTimer = new System.Windows.Forms.Timer();
            this.btnTotal = new System.Windows.Forms.Button();
            this.btnRest = new System.Windows.Forms.Button();
            this.btnAvsluta = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.scannerTimer = new System.Windows.Forms.Timer();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.finishGroupMenuItem = new System.Windows.Forms.MenuItem();
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.finishMenuItem = new System.Windows.Forms.MenuItem();
            this.pickMenuItem = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // bestallningarDataGrid
            // 
            this.bestallningarDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bestallningarDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.bestallningarDataGrid.Location = new System.Drawing.Point(3, 36);
            this.bestallningarDataGrid.Name = "bestallningarDataGrid";
            this.bestallningarDataGrid.Size = new System.Drawing.Size(234, 203);
            this.bestallningarDataGrid.TabIndex = 0;
            this.bestallningarDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BestallningarDataGrid_KeyPress);
            // 
            // btnPlocka
            // 
            this.btnPlocka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlocka.Location = new System.Drawing.Point(161, 245);
            this.btnPlocka.Name = "btnPlocka";
            this.btnPlocka.Size = new System.Drawing.Size(76, 20);
            this.btnPlocka.TabIndex = 1;
            this.btnPlocka.Text = "Plocka";
            this.btnPlocka.Click += new System.EventHandler(this.btnPlocka_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(79, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 20);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTotal
            // 
            this.btnTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTotal.Location = new System.Drawing.Point(129, 6);
            this.btnTotal.Name = "btnTotal";
            this.btnTotal.Size = new System.Drawing.Size(52, 21);
            this.btnTotal.TabIndex = 5;
            this.btnTotal.Text = "Total";
            this.btnTotal.Click += new System.EventHandler(this.BtnTotal_Click);
            // 
            // btnRest
            // 
            this.btnRest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRest.Location = new System.Drawing.Point(187, 6);
            this.btnRest.Name = "btnRest";
            this.btnRest.Size = new System.Drawing.Size(50, 21);
            this.btnRest.TabIndex = 4;
            this.btnRest.Text = "Rest";
            this.btnRest.Click += new System.EventHandler(this.BtnRest_Click);
            // 
            // btnAvsluta
            // 
            this.btnAvsluta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAvsluta.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAvsluta.Location = new System.Drawing.Point(3, 245);
            this.btnAvsluta.Name = "btnAvsluta";
            this.btnAvsluta.Size = new System.Drawing.Size(70, 20);
            this.btnAvsluta.TabIndex = 2;
            this.btnAvsluta.Text = "Slutför";
            this.btnAvsluta.Click += new System.EventHandler(this.btnAvsluta_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(33, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 20);
            this.label1.Text = "A timer label";
            this.label1.Visible = false;
            // 
            // scannerTimer
            // 
            this.scannerTimer.Interval = 1000;
            this.scannerTimer.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.finishGroupMenuItem);
            this.mainMenu1.MenuItems.Add(this.pickMenuItem);
            // 
            // finishGroupMenuItem
            // 
            this.finishGroupMenuItem.MenuItems.Add(this.cancelMenuItem);
            this.finishGroupMenuItem.MenuItems.Add(this.finishMenuItem);
            this.finishGroupMenuItem.Text = "Avsluta";
            // 
            // cancelMenuItem
            // 
            this.cancelMenuItem.Text = "Avbryt orderplockning";
            this.cancelMenuItem.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // finishMenuItem
            // 
            this.finishMenuItem.Text = "Slutför plockade rader";
            this.finishMenuItem.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // pickMenuItem
            // 
            this.pickMenuItem.Text = "Plocka";
            this.pickMenuItem.Click += new System.EventHandler(this.PickMenuItem_Click);
            // 
            // BestRaderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnAvsluta);
            this.Controls.Add(this.btnRest);
            this.Controls.Add(this.btnTotal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPlocka);
            this.Controls.Add(this.bestallningarDataGrid);
            this.Menu = this.mainMenu1;
            this.Name = "BestRaderFrm";
            this.Text = "Rader";
            this.Load += new System.EventHandler(this.BestRaderFrm_Load);
            this.Closed += new System.EventHandler(this.BestRaderFrm_Closed);
            this.Activated += new System.EventHandler(this.BestRaderFrm_Activated);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BestRaderFrm_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BestRaderFrm_KeyDown);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Removing every row from the table also empties the grid through the view.
        /// </summary>
        private void btnUppdatera_Click(object sender, System.EventArgs e)
        {
            this.tPlockBestRader.Rows.Clear();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Unsubscribes from the scanner before closing, so scans stop reaching this form.
            DisableScanner();

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Finishes picking. It optionally backorders short rows, builds a TInkommandeFS from the
        /// picked rows and sends it with SkapaInkommandeFS. It is also called with null arguments
        /// from AvslutaPlockning and from the menu.
        /// </summary>
        private void btnAvsluta_Click(object sender, System.EventArgs e)
        {
            try
            {
                int newfsnr = -1;
                // Closes any open scan window so a timer tick cannot reset the filter while
                // finishing.
                StopScannerTimer();

                // The filter is set on the view and also reused as the Select expression, so the
                // grid and rows both contain exactly the picked lines.
                this.dataviewBestRader.RowFilter = "Plockad=True";
                DataRow[] rows = this.tPlockBestRader.Select(dataviewBestRader.RowFilter);
                if (null == rows)
                {
                    MessageBox.Show("Inga rader att leverera in");
                }
                else
                {
                    // The backorder prompt applies only in IncrementalQuick scanner mode, and only
                    // when the backorder preference is something other than Never.
                    if (ScannerModes.IncrementalQuick == Logistik2ClientI.setting.ScannermodeBest && BackorderMode.Never != Logistik2ClientI.setting.BackorderPrefs)
                    {
                        // Get rows where final amount was not explicitly set.
                        string searchstr = "((Plockad=True) and (Vantas - Plockat > 0) and Explicit=False)";
                        DataRow[] notexplicits = this.tPlockBestRader.Select(searchstr);
                        if (notexplicits.Length > 0)
                        {
                            // For Ask, Yes backorders the short rows, No sends them unchanged, and
                            // Cancel aborts the finish without sending anything.
                            if (BackorderMode.Ask == Logistik2ClientI.setting.BackorderPrefs)
                            {
                                DialogResult result = MessageBox.Show("Vill du restnoterade ej fulllevererade rader", "Restnotera", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (DialogResult.Cancel == result)
                                {
                                    // In preview the picked-rows filter is kept. Otherwise the
                                    // normal filter returns, and the label tells the user that
                                    // rows are still open.
                                    if ("Förhandsgranskning" != this.Text)
                                    {
                                        SetDefaultFilter();
                                    }
                                    label1.Text = "Ej avslutade rader";
                                    label1.Visible = true;
                                    return;
                                }
                                else if (DialogResult.Yes == result)
                                {
                                    // Autocomplete.
                                    SetBackorderForRows(notexplicits);
                                }
                                else if (DialogResult.No == result)
                                {
                                    // autoincompleteless
                                }
                            }
                            else if (BackorderMode.Autoincomplete == Logistik2ClientI.setting.BackorderPrefs)
                            {
                                // Autocomplete.
                                SetBackorderForRows(notexplicits);
                            }
                        }
                    }

                    // Builds one delivery line per picked row from TBestFs._rad. The picking
                    // methods keep _rad in step with the grid columns.
                    TInkommandeFS infs = new TInkommandeFS();
                    infs.rader = new TInkommandeFSRad[rows.Length];
                    infs.huvud = new TInkommandeFSHuvud();
                    infs.huvud.levnr = null;
                    for (int i = 0; i < infs.rader.Length; i++)
                    {
                        TInkommandeFSRad utbrad = ((TBestFs)rows[i]["data"])._rad;
                        infs.rader[i] = utbrad;
                    }
                    // The head's supplier number comes from the first picked row's order, so
                    // picked rows from several orders share that one value.
                    TBestFs o = rows[0]["data"] as TBestFs;
                    infs.huvud.levnr = o.localbest.BestHuvud.levnr;
                    // The delivery note date and the arrival date are both set to the device's
                    // current time.
                    infs.huvud.foljesedeldatum = DateTime.Now;
                    infs.huvud.ankomstdatum = DateTime.Now;

                    try
                    {
                        // Waits for the network before calling the server. A failure is rethrown
                        // with a communication prefix and then reported by the outer catch, which
                        // leaves the rows in place.
                        Logistik2ClientI.WaitForNetwork();
                        newfsnr = Logistik2ClientI.theServer.SkapaInkommandeFS(Logistik2ClientI.setting.Accesskey, infs);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Kommunikation med server: " + ex.Message);
                    }
                    infs = null;
                }
                // The rows are cleared only after the server call returns. The new delivery note
                // number is shown before the dialog closes with OK.
                this.tPlockBestRader.Clear();
                MessageBox.Show("Fick följesedelsnr " + newfsnr.ToString());
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On any failure the form stays open with its rows, and the normal filter is
                // restored.
                MessageBox.Show("Ett fel uppstod: " + ex.Message);
                SetDefaultFilter();
            }
        }

        /// <summary>
        /// ScannermodeBest is tested as bit flags. In either incremental mode all rows stay visible
        /// so picked rows can be scanned again, and in other modes only unpicked rows are shown.
        /// </summary>
        private void SetDefaultFilter()
        {
            if ((Logistik2ClientI.setting.ScannermodeBest & (ScannerModes.Incremental | ScannerModes.IncrementalQuick)) != 0)
            {
                dataviewBestRader.RowFilter = String.Empty;
            }
            else
            {
                dataviewBestRader.RowFilter = "Plockad=False";
            }
        }
        /// <summary>
        /// Sets each row's rest to the ordered quantity on the original order line minus the
        /// delivered quantity. Example: vantas 10 and lev 7 give rest 3, and the Rest column shows
        /// 3.
        /// </summary>
        private void SetBackorderForRows(DataRow[] somerows)
        {
            foreach (DataRow row in somerows)
            {
                // Locate corresponding row in tPlockbestrader, not the view.
                int localrowindex = tPlockBestRader.Rows.IndexOf(row);
                TBestFs rowbestfs = tPlockBestRader.Rows[localrowindex]["data"] as TBestFs;
                try
                {
                    // Autoincomplete mode, the only way we come here is via 
                    // a selected rowset from tPlockBestRader.
                    rowbestfs._rad.rest = rowbestfs.localbest.BestRader[rowbestfs.rowindex].vantas - rowbestfs._rad.lev;
                    // The string form is converted back to the column's double type when it is
                    // stored.
                    tPlockBestRader.Rows[localrowindex]["Rest"] = rowbestfs._rad.rest.ToString();
                }
                catch (Exception ex)
                {
                    // The first failing row stops the loop. Rows processed before it keep their
                    // new rest.
                    throw new Exception("Ett fel uppstod när restnotering skulle genomföras: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Opens the pick dialog for the current grid row and writes the dialog's result back to
        /// that row. In IncrementalQuick mode, while a scan window is open, it instead adds 1 to
        /// the current row and closes the window.
        /// </summary>
        private void btnPlocka_Click(object sender, System.EventArgs e)
        {
            DialogResult res;
            DataRow[] rows = null;
            TBestFs localbest = null;
            // This index counts rows in the filtered view. It is used to index a Select made with
            // the same filter, which assumes both list the rows in the same order.
            int rowindex = this.bestallningarDataGrid.CurrentRowIndex;

            if (scannerTimer.Enabled && ScannerModes.IncrementalQuick == Logistik2ClientI.setting.ScannermodeBest)
            {
                this.AutoIncSelectedLine(1);
                StopScannerTimer();
                EnableScanner();
                SetDefaultFilter();
                return;
            }

            try
            {
                StopScannerTimer();
                DisableScanner();
                // The index is negative when the grid has no current row.
                if (rowindex < 0)
                {
                    MessageBox.Show("Ingen rad är vald");
                    return;
                }

                rows = tPlockBestRader.Select(dataviewBestRader.RowFilter);
                localbest = rows[rowindex]["data"] as TBestFs;

                // The AI code is used only when sender is null, which is how ScannerRead calls
                // this method. The button, the menu and the Enter key all pass a non-null sender.
                bool useAicode = true;
                if (sender != null)
                    useAicode = false;

                this.frmBestArtInfo.SetCurrentRow
                                    (
                                        localbest,
                                        useAicode,
                                        rows[this.bestallningarDataGrid.CurrentRowIndex]["Plockat"].ToString(),
                                        (bool)rows[this.bestallningarDataGrid.CurrentRowIndex]["Plockad"],
                                        aicode
                                    );
                // UpdateBarCode receives barcode changes made in the dialog and applies them to
                // every row with that article number.
                this.frmBestArtInfo.cascadeBarcodeChange += new BestArtInfo.CascadeNewBarcodeHandler(this.UpdateBarCode);

                res = this.frmBestArtInfo.ShowDialog();
            }
            finally
            {
                // This runs even after the early return for "no row selected", so the scanner is
                // always re-enabled and the normal filter is always restored.
                try
                {
                    EnableScanner();
                    SetDefaultFilter();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Fel : " + exc.Message);
                }
            }
            // The filter was already reset in finally, but rows still holds the DataRow
            // references, so the correct row is updated.
            if (res == DialogResult.OK)
            {
                try
                {
                    // Uppdatera TPLockbestrader och gridden.
                    rows[rowindex]["Rest"] = localbest._rad.rest.ToString();
                    rows[rowindex]["Plockat"] = localbest._rad.lev.ToString();
                    rows[rowindex]["Explicit"] = localbest.explicit_restnotering;
                    rows[rowindex]["Plockad"] = true;
                    // With the row marked as picked, AvslutaPlockning decides whether to show
                    // preview, finish automatically or show the finish button.
                    AvslutaPlockning();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Ett fel uppstod vid inleveransen: + " + exc.Message);
                    // If writing back or finishing fails, the form switches to preview so the
                    // picked rows can be checked.
                    SetPreviewMode();
                }
            }
        }
        /// <summary>
        /// Sets Streckkod on every row whose Artnr matches, across all loaded orders. A null
        /// barcode leaves the rows unchanged, and AcceptChanges commits the edits.
        /// </summary>
        private void UpdateBarCode(string artnr, string new_barcode)
        {
            for (int i = 0; i < this.tPlockBestRader.Rows.Count; i++)
            {
                DataRow row = this.tPlockBestRader.Rows[i];
                if (row["Artnr"].ToString() == artnr)
                {
                    // change barcode
                    if (new_barcode != null)
                        this.tPlockBestRader.Rows[i]["Streckkod"] = new_barcode.ToString();
                }
            }
            this.tPlockBestRader.AcceptChanges();
        }

        /// <summary>
        /// Decides what happens after a pick. When no unpicked rows remain outside IncrementalQuick
        /// mode, the first value of GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS chooses: 0 opens preview, and
        /// any other number finishes immediately. In every other case the finish button is shown.
        /// Example: with 3 rows and 1 picked, 2 rows are unpicked, which is fewer than 3, so the
        /// button appears.
        /// </summary>
        private void AvslutaPlockning()
        {
            DataRow[] rows = this.tPlockBestRader.Select("Plockad=False");
            if (rows.Length == 0)
            {
                // Efter avslutad totalplock.
                if (ScannerModes.IncrementalQuick != Logistik2ClientI.setting.ScannermodeBest)
                {
                    TProperty props = Logistik2ClientI.setting.GetProperty("GUI_FS_AUTOCOMPLETE_ON_ALL_ROWS");
                    // Int32.Parse throws a FormatException if the property value is not a whole
                    // number.
                    int i = Int32.Parse(props.values[0]);
                    if (i == 0)
                    {
                        this.SetPreviewMode();
                    }
                    else
                    {
                        this.btnAvsluta_Click(null, null);
                    }
                }
                else
                {
                    btnAvsluta.Visible = true;
                    return;
                }
            }
            else if (rows.Length < this.tPlockBestRader.Rows.Count)
            {
                this.btnAvsluta.Visible = true;
                return;
            }
            else
            {
                this.btnAvsluta.Visible = true;
            }
        }
        /// <summary>
        /// Visar de plockade raderna för granskning.
        /// </summary>
        private void SetPreviewMode()
        {
            try
            {
                // The title also marks preview mode: btnAvsluta_Click compares this.Text with the
                // same string when the user cancels, and ResetGUI sets it back.
                this.Text = "Förhandsgranskning";
                this.dataviewBestRader.RowFilter = "Plockad=True";

                // Only the incremental modes grey the grid and hide the pick, total and rest
                // buttons. In other modes only the title and the filter change.
                if ((Logistik2ClientI.setting.ScannermodeBest & (ScannerModes.Incremental | ScannerModes.IncrementalQuick)) != 0)
                {
                    this.bestallningarDataGrid.BackColor = Color.LightGray;
                    this.btnPlocka.Visible = false;
                    this.btnAvsluta.Visible = true;
                    this.btnTotal.Visible = false;
                    this.btnRest.Visible = false;
                }
                this.btnAvsluta.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fick ett fel i setPreviewMode:" + ex.Message);
            }
        }

        private void BestRaderFrm_Load(object sender, System.EventArgs e)
        {
            // Only the grid styles are set up here. The rows come from SetRaderForInleverans, and
            // the grid picks them up through the view whenever they are added.
            Populate();
        }

        /// <summary>
        /// Replaces all rows with one row per order line of each non-null order. Each row starts
        /// with nothing picked and zero rest, and carries a TBestFs linking the order, the line
        /// index and a new delivery line with lev 0.
        /// </summary>
        public void SetRaderForInleverans(ArrayList bests)
        {
            tPlockBestRader.Rows.Clear();
            try
            {
                // Each element is cast to TBest. A failure is shown in a message box, and rows
                // added before it stay in the table.
                foreach (TBest b in bests)
                {
                    if (b != null)
                    {
                        for (int i = 0; i < b.BestRader.Length; i++)
                        {
                            newRow1 = tPlockBestRader.NewRow();
                            TBestRad tbr = b.BestRader[i];
                            newRow1["Bestnr"] = b.BestHuvud.bestnr;
                            newRow1["Enhet"] = tbr.enhet;
                            newRow1["Artnr"] = tbr.artnr;
                            newRow1["Vantas"] = tbr.vantas;
                            newRow1["Plockat"] = 0;
                            newRow1["Text"] = tbr.text;
                            newRow1["Annanbenamning"] = tbr.annanbenamning;
                            newRow1["Kortnamn"] = tbr.kortnamn;
                            newRow1["Rest"] = 0;
                            newRow1["Streckkod"] = tbr.streckkod;
                            newRow1["LevArtnr"] = tbr.levartnr;
                            newRow1["Radnr"] = tbr.radnr;
                            newRow1["Plockad"] = false;

                            TInkommandeFSRad infsrad = new TInkommandeFSRad();
                            infsrad.bestnr = b.BestHuvud.bestnr;
                            infsrad.artnr = tbr.artnr;
                            infsrad.lev = 0;
                            infsrad.levartnr = tbr.levartnr;
                            infsrad.streckkod = tbr.streckkod;
                            infsrad.textrad = tbr.textrad;
                            infsrad.text = tbr.text;
                            infsrad.ursprradnr = tbr.radnr;
                            // TBestFs keeps the order and the index i, so later code can read the
                            // ordered quantity through localbest.BestRader[rowindex].vantas.
                            TBestFs o = new TBestFs
                                            (
                                                b,
                                                i,
                                                infsrad
                                            );
                            newRow1["data"] = o;
                            tPlockBestRader.Rows.Add(newRow1);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            try
            {
                // A failing beep is ignored so that loading still completes.
                Logistik2ClientI.Beep();
            }
            catch (Exception) { }

            // The cursor is reset to default whether or not loading succeeded.
            Cursor.Current = Cursors.Default;
        }
        // /EnableScanner
        private void EnableScanner()
        {
            // The flag makes repeated calls harmless, so ScannerRead is subscribed only once.
            // KeyPreview lets the form's key handlers see keys ahead of the focused control.
            if (!this.isScannerEnabled)
            {
                this.isScannerEnabled = true;
                this.KeyPreview = true;
                FrmMain.l2c.ScannerHandler += ScannerRead;
                // Enable scanner if windo is main window.
                Logistik2ClientI.Form_Activated(null, null);
            }
        }

        // /DisableScanner
        private void DisableScanner()
        {
            // Acts only when the scanner is enabled. The finally block clears the flag even if
            // unsubscribing or Form_Deactivate throws.
            if (this.isScannerEnabled)
            {
                try
                {
                    this.KeyPreview = false;
                    FrmMain.l2c.ScannerHandler -= ScannerRead;
                    // Disable scanner if windo is not main window.
                    Logistik2ClientI.Form_Deactivate(null, null);
                }
                finally
                {
                    this.isScannerEnabled = false;
                }
            }
        }

        // /ScannerRead
        public void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            try
            {
                // Stop listening while the scan is handled.
                DisableScanner();
                // Cleared on every scan so an AI code from an earlier scan is never reused.
                aicode = null;
                string barcode = e.BarcodeData.ToString();

                // Analyze barcode.
                Se.BELNOLIO.Utils.BarcodeHelper.Instance.SetMode(Settings.Modules.Booking);
                // The guessed type decides which text is matched against Streckkod: an AI code
                // uses its GTINorContent, a delimited code uses the parser's Barcode, an unknown
                // code is cleaned, and EAN-13 and any other type use the raw data.
                Se.BELNOLIO.Utils.BarcodeTypes barcodetype = Se.BELNOLIO.Utils.BarcodeHelper.Instance.GuessType(e.BarcodeData.ToString());

                switch (barcodetype)
                {
                    case Se.BELNOLIO.Utils.BarcodeTypes.AiCode:
                        aicode = Logistik2ClientI.BarcodeParserAI.GetAiCode();
                        barcode = aicode.GTINorContent;
                        break;
                    case Se.BELNOLIO.Utils.BarcodeTypes.Ean13:
                        barcode = e.BarcodeData;
                        break;
                    case Se.BELNOLIO.Utils.BarcodeTypes.Delimited:
                        Se.BELNOLIO.Utils.DelimitedParserInstance dpi = Logistik2ClientI.BarcodeParserDelimited.GetParserInstance();
                        barcode = dpi.Barcode;
                        break;
                    case Se.BELNOLIO.Utils.BarcodeTypes.Unknown:
                        barcode = Se.BELNOLIO.Utils.BarcodeHelper.CleanCode(barcode);
                        break;
                }

                //AICODE can contain generated product/content, identified by its GTIN or content prefix, 
                //just like a barcode, so this implementation is valid no matter what.

                // no filter for scanning, set default
                if (!scannerTimer.Enabled)
                {
                    // This is the first scan of a search, so the view is filtered on barcode.
                    // Single quotes are doubled for the filter's string syntax, so a code like
                    // AB'C becomes 'AB''C'.
                    if ((Logistik2ClientI.setting.ScannermodeBest & (ScannerModes.Incremental | ScannerModes.IncrementalQuick)) != 0)
                    {
                        dataviewBestRader.RowFilter = " Streckkod='" + barcode.Replace("'", "''") + "'";
                    }
                    else
                    {
                        dataviewBestRader.RowFilter = " Plockad=False AND Streckkod='" + barcode.Replace("'", "''") + "'";
                    }

                    // No match restores the filter and waits for the next scan. One match either
                    // opens the pick dialog or adds a quantity, depending on the mode. Several
                    // matches open a 15-second window in which the next scan narrows them by order
                    // number.
                    if (dataviewBestRader.Count == 0)
                    {
                        SetDefaultFilter();
                        MessageBox.Show("Inga rader funna för streckkod:\n" + barcode);
                        EnableScanner();
                        return;
                    }
                    else if (dataviewBestRader.Count == 1)
                    {
                        if (ScannerModes.IncrementalQuick != Logistik2ClientI.setting.ScannermodeBest)
                        {
                            btnPlocka_Click(null, null);
                        }
                        else
                        {
                            // The quantity defaults to 1. With an AI code, AiExtractor reads a
                            // value for the field named by GetValueForExtractField. Any exception
                            // along the way leaves the quantity at 1.
                            double qtyToAdd = 1.0;
                            try
                            {
                                if (null != aicode)
                                {
                                    DataRowView rv = dataviewBestRader[0];
                                    string valueExtractField = GetValueForExtractField(rv);
                                    object retval = Logistik2ClientI.setting.AiExtractor.Get(aicode, valueExtractField);
                                    qtyToAdd = Convert.ToDouble(retval);
                                }
                            }
                            catch { }
                            AutoIncSelectedLine(qtyToAdd);
                            return;
                        }
                    }
                    else
                    {
                        // Starting the window also re-enables the scanner, so a second scan can
                        // arrive.
                        StartScannerTimer();
                    }
                }
                else // filter for scanning and there was a barcode match, now filter on best
                {
                    // This is a second scan inside the window, so the order-number condition is
                    // appended to the current barcode filter and the scanned text is used as a
                    // number. Example: " Streckkod='123'" becomes " Streckkod='123' AND
                    // Bestnr=42".
                    string tmpfilter = dataviewBestRader.RowFilter;
                    if ((Logistik2ClientI.setting.ScannermodeBest & (ScannerModes.Incremental | ScannerModes.IncrementalQuick)) != 0)
                    {
                        dataviewBestRader.RowFilter = tmpfilter + " AND Bestnr=" + barcode;
                    }
                    else
                    {
                        dataviewBestRader.RowFilter = tmpfilter + " AND Plockad=False AND Bestnr=" + barcode;
                    }

                    if (dataviewBestRader.Count == 0)
                    {
                        // With no match, the barcode-only filter is restored and the window is
                        // given a fresh 15 seconds.
                        dataviewBestRader.RowFilter = tmpfilter;
                        timeleft = 15;
                        MessageBox.Show("Inga rader funna för streckkod\n" + barcode);
                        EnableScanner();
                        return;
                    }
                    else if (dataviewBestRader.Count == 1)
                    {
                        if (ScannerModes.IncrementalQuick != Logistik2ClientI.setting.ScannermodeBest)
                        {
                            btnPlocka_Click(null, null);
                        }
                        else
                        {
                            double qtyToAdd = 1.0;
                            try
                            {
                                if (null != aicode)
                                {
                                    DataRowView rv = dataviewBestRader[0];
                                    string valueExtractField = GetValueForExtractField(rv);
                                    object retval = Logistik2ClientI.setting.AiExtractor.Get(aicode, valueExtractField);
                                    qtyToAdd = Convert.ToDouble(retval);
                                }
                            }
                            catch { }
                            // The window is closed before incrementing, so a timer tick cannot
                            // reset the filter in the middle.
                            StopScannerTimer();
                            AutoIncSelectedLine(qtyToAdd);
                            return;
                        }
                    }
                    else
                    {
                        // While several rows still match, the window restarts at 15 seconds for a
                        // further scan.
                        timeleft = 15;
                        EnableScanner();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported and the scanner is re-enabled, so scanning can continue.
                MessageBox.Show("Ett fel uppstod vid scanning: " + ex.Message);
                EnableScanner();
            }
        }

        /// <summary>
        /// Names the row field whose value is handed to AiExtractor. Only the unit mapping yields a
        /// value, and every other mapping gives an empty string.
        /// </summary>
        private static string GetValueForExtractField(DataRowView row)
        {
            TAiMappableFields extractfield = Logistik2ClientI.setting.AiCodeProps.mappedrowfield;
            string value = String.Empty;

            switch (extractfield)
            {
                case TAiMappableFields.unit:
                    // DataTable column lookup falls back to a case-insensitive match, so "enhet"
                    // finds the Enhet column.
                    value = row["enhet"].ToString();
                    break;
                default:
                    value = String.Empty;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Adds qty to the picked quantity of the current grid row and writes it to both the grid
        /// and _rad.lev. Rest becomes the dialog-set rest if it was set explicitly, otherwise 0.
        /// Example: Plockat 2 plus qty 1 gives Plockat 3 and Plockad true.
        /// </summary>
        private void AutoIncSelectedLine(double qty)
        {

            // The rows are selected with the view's current filter, so the grid index points at
            // the same row the user sees.
            DataRow[] rows = tPlockBestRader.Select(dataviewBestRader.RowFilter);
            TBestFs rowobj = rows[bestallningarDataGrid.CurrentRowIndex]["data"] as TBestFs;
            try
            {
                double picked = Double.Parse(rows[bestallningarDataGrid.CurrentRowIndex]["Plockat"].ToString());
                picked += qty;
                rowobj._rad.lev = picked;

                if (rowobj.explicit_restnotering)
                {
                    rows[bestallningarDataGrid.CurrentRowIndex]["Rest"] = rowobj._rad.rest;
                }
                else
                {
                    rows[bestallningarDataGrid.CurrentRowIndex]["Rest"] = 0;
                }
                rows[bestallningarDataGrid.CurrentRowIndex]["Plockat"] = picked;
                rows[bestallningarDataGrid.CurrentRowIndex]["Plockad"] = true;
                rows[bestallningarDataGrid.CurrentRowIndex]["Explicit"] = rowobj.explicit_restnotering;
            }
            catch
            {
                // If the current Plockat cannot be parsed, lev is set to 1 and Plockat to qty
                // instead of adding to the old value.
                rowobj._rad.lev = 1;
                rows[bestallningarDataGrid.CurrentRowIndex]["Rest"] = 0;
                rows[bestallningarDataGrid.CurrentRowIndex]["Plockat"] = qty;
                rows[bestallningarDataGrid.CurrentRowIndex]["Plockad"] = true;
                rows[bestallningarDataGrid.CurrentRowIndex]["Explicit"] = rowobj.explicit_restnotering;
            }

            // The filter is cleared so that all rows, including the one just picked, are visible
            // again.
            dataviewBestRader.RowFilter = String.Empty;
            EnableScanner();
            this.btnAvsluta.Visible = true;
        }

        /// <summary>
        /// Undoes SetPreviewMode: it restores the title, the normal filter, the white grid and the
        /// three buttons, then re-enables the scanner.
        /// </summary>
        public void ResetGUI()
        {
            Text = "Rader";
            SetDefaultFilter();
            this.bestallningarDataGrid.BackColor = Color.White;
            this.btnPlocka.Visible = true;
            this.btnRest.Visible = true;
            this.btnTotal.Visible = true;
            EnableScanner();
        }

        /// <summary>
        /// Opens the 15-second scan window. The picture and the label show the countdown, and
        /// clicking the picture cancels the window.
        /// </summary>
        private void StartScannerTimer()
        {
            EnableScanner();
            timeleft = 15;
            label1.Text = "Tid: " + timeleft.ToString();
            scannerTimer.Enabled = true;
            pictureBox1.Visible = true;
            label1.Visible = true;
        }
        /// <summary>
        /// Only stops and hides the window. Callers restore the filter themselves when needed.
        /// </summary>
        private void StopScannerTimer()
        {
            scannerTimer.Enabled = false;
            pictureBox1.Visible = false;
            label1.Visible = false;
        }

        /// <summary>
        /// Counts down once per second. At zero the barcode filter is dropped and scanning starts
        /// over. Example: starting from 15, the window closes on the 15th tick.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            timeleft--;

            if (timeleft <= 0)
            {
                SetDefaultFilter();
                StopScannerTimer();
                timeleft = 0;
                EnableScanner();
            }
            else
            {
                label1.Text = "Tid: " + timeleft.ToString();
            }
        }

        private void PictureBox1_Click(object sender, System.EventArgs e)
        {
            // Cancels the scan window at the user's request and returns to the normal filter.
            StopScannerTimer();
            SetDefaultFilter();
            EnableScanner();
        }

        // /RestNoteraKvarstaende: Button click. Restnoterar alla okompletta rader.
        private void BtnRest_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show("Vill du verkligen restnotera kvarstående rader", "Restnotering", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                return;
            }

            // Every unpicked row is backordered in full: rest becomes the ordered quantity, lev
            // becomes 0, and the row is marked as picked. Then AvslutaPlockning runs with no
            // unpicked rows left.
            DataRow[] rows = tPlockBestRader.Select("Plockad=False");
            for (int i = 0; i < rows.Length; i++)
            {
                TBestFs utbfs = (TBestFs)rows[i]["data"];
                utbfs._rad.rest = utbfs.localbest.BestRader[utbfs.rowindex].vantas;
                utbfs._rad.lev = 0;
                rows[i]["Plockad"] = true;
                rows[i]["Rest"] = utbfs.localbest.BestRader[utbfs.rowindex].vantas;
            }
            AvslutaPlockning();
        }

        // /TotalqLeverera: Button click. Totalleverera kvarstående rader
        private void BtnTotal_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show("Vill du göra en totalleverans", "Totalleverans", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                return;
            }

            // Every unpicked row is delivered in full: lev becomes the ordered quantity and rest
            // becomes 0. Example: vantas 5 gives Plockat 5 and Rest 0.
            DataRow[] rows = tPlockBestRader.Select("Plockad=False");
            for (int i = 0; i < rows.Length; i++)
            {
                TBestFs utbfs = (TBestFs)rows[i]["data"];
                utbfs._rad.lev = utbfs.localbest.BestRader[utbfs.rowindex].vantas;
                utbfs._rad.rest = 0;
                rows[i]["Plockad"] = true;
                rows[i]["Rest"] = 0;
                rows[i]["Plockat"] = utbfs._rad.lev;
            }
            AvslutaPlockning();
        }

        // /BestRaderFrm_Closed: /
        private void BestRaderFrm_Closed(object sender, System.EventArgs e)
        {
            // The scanner handler is removed as the form closes, so later scans do not reach this
            // form.
            this.bestallningarDataGrid.Focus();
            DisableScanner();
        }

        // /BestRaderFrm_KeyDown: /
        private void BestRaderFrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key events are forwarded to the shared barcode-reader handling in Logistik2ClientI.
            Logistik2ClientI.BCR_KeyDown(sender, e);
        }

        // /BestRaderFrm_KeyUp: /
        private void BestRaderFrm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyUp(sender, e);
        }

        private void PickMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is passed as sender, so this pick path does not use the AI code.
            this.btnPlocka_Click(sender, e);
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            this.btnCancel_Click(sender, e);
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            // btnAvsluta_Click does not look at sender, so the menu behaves exactly like the
            // finish button.
            this.btnAvsluta_Click(sender, e);
        }

        private void BestRaderFrm_Activated(object sender, System.EventArgs e)
        {
            // Focusing the grid lets the Enter key reach BestallningarDataGrid_KeyPress.
            this.bestallningarDataGrid.Focus();
        }

        private void BestallningarDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter, character 13, opens the pick dialog for the current row. btnPlocka is passed
            // as sender, so the AI code is not used.
            char eKeyChar = e.KeyChar;
            if (eKeyChar.ToString() == ((char)13).ToString())//13 is the return key
            {
                e.Handled = true;
                btnPlocka_Click(this.btnPlocka, null);
            }
            else
            {
                if (e.KeyChar.CompareTo('\r') == 0)
                {
                    e.Handled = true;
                    btnPlocka_Click(this.btnPlocka, null);
                }
            }
        }
    }
}
