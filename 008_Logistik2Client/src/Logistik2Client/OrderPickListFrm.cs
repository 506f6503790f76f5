using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Logistik2Client.Dialogs;
using Logistik2Client.Usercontrols;
using Logistik2Client.abstracts;
using Logistik2Client.Gui.Helpers;
using Logistik2Client.Helpers;
using Logistik2Client.Models;
using Logistik2Client.Controllers;
using static Logistik2Client.Settings;
using static Logistik2Client.Logistik2ClientI;
using Se.BELNOLIO.Utils;
using Symbol.Barcode;

namespace Logistik2Client
{
    public partial class OrderPickListFrm : AScannerForm
    {
        private System.Windows.Forms.TextBox ordernrTB;
        /// <summary>
        /// Static, so every instance of the form shares it; ScannerRead2 adds one to it per handled
        /// scan.
        /// </summary>
        private static int counter;
        private DataGridTableStyle ts1;
        /// <summary>
        /// The grid's data source, built in the constructor with the table name PlockOrder, which
        /// must match ts1.MappingName for the column styles to apply; updateraBtn_Click empties and
        /// refills it, and the pick handlers remove a row from it once that row is reported.
        /// </summary>
        private System.Data.DataTable tOrderrader=null;
        /// <summary>
        /// Composite primary key TransID plus Artnr, so adding a second row with the same pair
        /// makes Rows.Add throw; the callers of AddRowsToTable catch that and show it in a message
        /// box.
        /// </summary>
        private DataColumn[] keys = null;
        /// <summary>
        /// Null until the first scan; ScannerRead2 then points it at tOrderrader.DefaultView, the
        /// same view the grid displays, so any RowFilter set on it narrows the visible grid until
        /// ResetFilter, updateraBtn_Click or button1_Click clears it.
        /// </summary>
        private DataView MultiArtradDV = null;
        /// <summary>
        /// Result of DataView.FindRows for the scanned match text in ScannerRead2; only a result of
        /// exactly one row leads to the pick dialog.
        /// </summary>
        private DataRowView[] rader;
        /// <summary>
        /// True after a scan matched more than one row, which leaves the grid filtered to those
        /// candidates; the next scan then searches within that filter, and PlockaBtn_Click passes
        /// the value on as FromScanner before clearing it.
        /// </summary>
        private bool fleraArtiklar = false;
        /// <summary>
        /// Match text of the last ambiguous scan, reused as the filter value when a following scan
        /// is found among the rows already filtered.
        /// </summary>
        private string oldBarcodeData = string.Empty;
        private MainMenu mainMenu1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem toVisma;
        private MenuItem menuItem4;
        private MenuItem menuItem3;
        private MenuItem miArtInfo;
        private ContextMenu contextMenu1;
        private MenuItem cmiArtInfo;
        /// <summary>
        /// Built just before AterrapporteraOrder and set back to null after a successful call; a
        /// null list is sent as a null array, while an empty list is sent as an empty array.
        /// </summary>
        private List<TKolli> kolli = null;
        /// <summary>
        /// Sort expression taken from the saved grid property gridsort; SetDefaultSort reapplies it
        /// after each scan changes the view's filter or sort.
        /// </summary>
        private string defaultSort = string.Empty;
        /// <summary>
        /// Defers scan handling: ScannerRead enables it and timer1_Tick turns it off again before
        /// calling ScannerRead2, so each scan is handled once.
        /// </summary>
        private Timer timer1;
        private Panel panelOrderNr;
        private ImageList imageList1;
        private PictureBox pictureBox7;
        private Panel changeSpeditorPanel;
        private ComboBox comboBox1;
        private BindingSource settingsBindingSource;
        private System.ComponentModel.IContainer components;
        private BindingSource dispatchersBindingSource;
        private Button button1;
        private Panel panelDirekt;
        private Button button2;
        private DataGrid orderraderLista;
        private Button button3;
        private MenuItem menuItem5;

        // Hack for C#-1,0-2.0 Start
        private bool firstcall = false;

        /// <summary>
        /// Write-only switch; when set to true, the next Activated event runs Populate once and
        /// clears it again, so later activations don't reload the rows.
        /// </summary>
        public bool FirstCall
        {
            set { firstcall = value; }
        }

        // Hack for C#-1,0-2.0 Stop
        private BelnolioScannerArgs storedScan;
        /// <summary>
        /// Transactions of rows whose report succeeded, gathered for the FromTransactions kolli
        /// mode; ResetStoredTransactions creates it in Load, and RemoveStoredTransactions and
        /// StoreTransactionsForKolli need it to be non-null.
        /// </summary>
        private List<ModelTransaction> storedTransactionModels;

        /// <summary>
        /// Builds the table schema and key, the grid column styles, applies the saved grid
        /// properties and default sort for Orderrader, binds the dispatcher list and finally
        /// attaches the style and table to the grid through InitForm.
        /// </summary>
        public OrderPickListFrm()
        {
            InitializeComponent();

            // Skapa tabell
            this.tOrderrader = new DataTable("PlockOrder");
            // TransID holds the order row's befintligtradnr and is the value the handlers use to
            // find the row again in Orderhuvud.Orderrader.
            DataColumn dcTransid = new DataColumn("TransID", typeof(System.Int32));
            DataColumn dcStrckod = new DataColumn("Streckkod", typeof(System.String));
            DataColumn dcArtnr = new DataColumn("Artnr", typeof(System.String));
            DataColumn dcLageplats = new DataColumn("Lagerplats", typeof(System.String));
            DataColumn dcAntalAttPlocka = new DataColumn("AntalAttPlocka", typeof(System.Double));
            DataColumn dcAntal = new DataColumn("Antal", typeof(System.Double));
            DataColumn dcBen = new DataColumn("Ben", typeof(System.String));
            DataColumn dcTextRad = new DataColumn("Textrad", typeof(System.Boolean));
            DataColumn dcKoppladRad = new DataColumn("Koppladrad", typeof(System.Int32));
            DataColumn dcPaketArtikel = new DataColumn("Paketart", typeof(System.Boolean));
            DataColumn dcPlockad = new DataColumn("Plockad", typeof(System.Boolean));
            // The ref column holds the TLogOrderrad object itself and RowModel holds a
            // ModelOrderArtInfo wrapping it, so the dialogs work on the live order row objects
            // rather than on copies of the cell values.
            DataColumn dcCurRef = new DataColumn("ref", typeof(TLogOrderrad));
            DataColumn dcgruff = new DataColumn("gruff", typeof(System.String));
            DataColumn dcmort = new DataColumn("RowModel", typeof(ModelOrderArtInfo));
            // LevAntal and BestAntal are decimal columns, unlike the double columns Antal and
            // AntalAttPlocka; AddRowsToTable fills them from qtydelivered and qtyordered.
            DataColumn dcLevAntal = new DataColumn("LevAntal", typeof(decimal));
            DataColumn dcBestAntal = new DataColumn("BestAntal", typeof(decimal));

            this.tOrderrader.Columns.Add(dcTransid);
            this.tOrderrader.Columns.Add(dcStrckod);
            this.tOrderrader.Columns.Add(dcArtnr);
            this.tOrderrader.Columns.Add(dcLageplats);
            this.tOrderrader.Columns.Add(dcAntalAttPlocka);
            this.tOrderrader.Columns.Add(dcAntal);
            this.tOrderrader.Columns.Add(dcBen);
            this.tOrderrader.Columns.Add(dcTextRad);
            this.tOrderrader.Columns.Add(dcKoppladRad);
            this.tOrderrader.Columns.Add(dcPaketArtikel);
            this.tOrderrader.Columns.Add(dcPlockad);
            this.tOrderrader.Columns.Add(dcCurRef);
            this.tOrderrader.Columns.Add(dcgruff);
            this.tOrderrader.Columns.Add(dcmort);
            this.tOrderrader.Columns.Add(dcLevAntal);
            this.tOrderrader.Columns.Add(dcBestAntal);

            // The key pairs TransID with Artnr, so the same TransID can appear with different
            // article numbers, but not twice with the same one.
            this.keys = new DataColumn[2];
            keys[0] = dcTransid;
            keys[1] = dcArtnr;
            this.tOrderrader.PrimaryKey = keys;

            // Hidden columns stay in the table and can still be read through the row indexers,
            // which the pick handlers do for Textrad, Koppladrad, ref and RowModel.
            tOrderrader.Columns["Textrad"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["Koppladrad"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["Paketart"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["Plockad"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["ref"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["RowModel"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["LevAntal"].ColumnMapping = MappingType.Hidden;
            tOrderrader.Columns["BestAntal"].ColumnMapping = MappingType.Hidden;


            // Definiera anna linjen i tabellen
            this.ts1 = new System.Windows.Forms.DataGridTableStyle();
            // Must equal the table name PlockOrder, or the grid ignores this style and falls back
            // to its own columns.
            this.ts1.MappingName = "PlockOrder";


            // Att plocka
            OrderPickListGridColoredTextBoxColumn oPlockStock = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            // Every column style gets the table and the grid, so each cell can be drawn from the
            // state of its own row; the widths below are starting values that ApplyGridProperties
            // may change.
            oPlockStock.MappingName = "Lagerplats";
            oPlockStock.HeaderText = "Lagerplats";
            oPlockStock.Width = 50;
            this.ts1.GridColumnStyles.Add(oPlockStock);

            OrderPickListGridColoredTextBoxColumn oArtnr = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oArtnr.MappingName = "Artnr";
            oArtnr.HeaderText = "Artnr";
            oArtnr.Width = 50;
            this.ts1.GridColumnStyles.Add(oArtnr);

            OrderPickListGridColoredTextBoxColumn oBen = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oBen.MappingName = "Ben";
            oBen.HeaderText = "Ben";
            oBen.Width = 80;
            this.ts1.GridColumnStyles.Add(oBen);

            OrderPickListGridColoredTextBoxColumn oAntal = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oAntal.MappingName = "Antal";
            oAntal.HeaderText = "Antal";
            oAntal.Width = 40;
            this.ts1.GridColumnStyles.Add(oAntal);

            OrderPickListGridColoredTextBoxColumn oAntalkvar = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oAntalkvar.MappingName = "AntalAttPlocka";
            oAntalkvar.HeaderText = "AttPlocka";
            oAntalkvar.Width = 10;
            this.ts1.GridColumnStyles.Add(oAntalkvar);

            // Plockad?
            OrderPickListGridColoredTextBoxColumn oPlockad = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oPlockad.MappingName = "Plockad";
            oPlockad.HeaderText = "Plockad";
            oPlockad.Width = 10;
            this.ts1.GridColumnStyles.Add(oPlockad);

            // Streckkod
            OrderPickListGridColoredTextBoxColumn oStreck = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oStreck.MappingName = "Streckkod";
            oStreck.HeaderText = "Streckkod";
            // Width 0 keeps Streckkod in the style without taking visible space; scans filter and
            // search on this column.
            oStreck.Width = 0;
            this.ts1.GridColumnStyles.Add(oStreck);

            OrderPickListGridColoredTextBoxColumn oBestAntal = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oBestAntal.MappingName = "BestAntal";
            oBestAntal.HeaderText = "BestAntal";
            oBestAntal.Width = 40;
            this.ts1.GridColumnStyles.Add(oBestAntal);

            OrderPickListGridColoredTextBoxColumn oLevAntal = new OrderPickListGridColoredTextBoxColumn(tOrderrader, orderraderLista);
            oLevAntal.MappingName = "LevAntal";
            oLevAntal.HeaderText = "LevAntal";
            oLevAntal.Width = 40;
            this.ts1.GridColumnStyles.Add(oLevAntal);


            // The saved layout for Orderrader is applied to both ts1 and the table by ref;
            // SetDefaultSort(props) then stores gridsort as defaultSort, or does nothing when no
            // property is saved.
            TGridProperty props = setting.GetGridProp("Orderrader");
            setting.ApplyGridProperties(ref ts1, props, ref tOrderrader);
            SetDefaultSort(props);

            orderraderLista.Update();

            fleraArtiklar = false;

            // The dispatcher list feeds dispatchersBindingSource; UpdateFromOrder and
            // button1_Click_1 read and set the selection through comboBox1.SelectedValue.
            dispatchersBindingSource.DataSource = setting.Dispatchers;
            // Runs last, so the style attached to the grid already carries the saved grid
            // properties.
            this.InitForm();

        }



        /// <summary>
        /// Applies the stored sort to the default view; an expression naming an unknown column
        /// throws and is shown as a message instead of stopping the caller, and an empty string
        /// leaves the rows unsorted. DoEvents lets the grid repaint at once.
        /// </summary>
        private void SetDefaultSort()
        {
            try
            {
                tOrderrader.DefaultView.Sort = this.defaultSort;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Inställningarna för sorteringsordning stämmer inte {0:s}", ex.Message));
            }
        }

        /// <summary>
        /// A null property leaves defaultSort as it was, empty on a new form, and doesn't touch the
        /// view.
        /// </summary>
        private void SetDefaultSort(TGridProperty prop)
        {
            if (prop != null)
            {
                this.defaultSort = prop.gridsort;
                SetDefaultSort();
            }
        }



        /// <summary>
        /// Empties KolliController and starts one new kolli with an empty identity; called from
        /// Load, so every opening of the form starts with a single fresh kolli.
        /// </summary>
        private static void ResetKolli()
        {
            KolliController.Instance.Clear();
            KolliController.Instance.CreateNewKolli(string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// The style is added before the table is bound, so the grid finds a style whose
        /// MappingName matches the table when it builds its columns.
        /// </summary>
        public void InitForm()
        {
            this.orderraderLista.TableStyles.Add(this.ts1);

            this.orderraderLista.DataSource = this.tOrderrader;

        }



        /// <summary>
        /// Reloads the table through updateraBtn_Click, which never reads its arguments, then shows
        /// the order number; Direktplocka_Click later sends the text of ordernrTB as the order
        /// number.
        /// </summary>
        public void Populate()
        {
            this.updateraBtn_Click(null, null);
            this.ordernrTB.Text = Logistik2ClientI.Ordernr;
        }


        /// <summary>
        /// Fills the table with the current order's rows and shows any failure in a message box; it
        /// doesn't clear the table first, so rows already present with the same TransID and Artnr
        /// make Rows.Add throw.
        /// </summary>
        public void DataThread()
        {
            try
            {
                AddRowsToTable();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Misslyckades att lägga till rader: " + ex.Message);
            }

        }

        /// <summary>
        /// Adds one table row per order row, skipping rows as OrderPackagesPickMethod says:
        /// NoPackages skips package heads and package rows, DetailedRowPickMode and ShowHeadOnly
        /// skip package rows, and ShowRowsOnly skips package heads. Any other mode throws, which
        /// stops the loop and keeps the rows added so far.
        /// </summary>
        private void AddRowsToTable()
        {
            DataRow row;
            ModelOrderArtInfo model;

            foreach (TLogOrderrad orderadress in Logistik2ClientI.Orderhuvud.Orderrader)
            {
                switch (Logistik2ClientI.setting.OrderPackagesPickMethod)
                {
                    case TOrderPackagesPickMethod.NoPackages:
                        if (orderadress.paketartikel == TArtikelRadTyp.PackageHead)
                            continue;
                        if (orderadress.paketartikel == TArtikelRadTyp.PackageRow)
                            continue;
                        break;
                    case TOrderPackagesPickMethod.DetailedRowPickMode:
                        if (orderadress.paketartikel == TArtikelRadTyp.PackageRow)
                            continue;
                        break;
                    case TOrderPackagesPickMethod.ShowHeadOnly:
                        if (orderadress.paketartikel == TArtikelRadTyp.PackageRow)
                            continue;
                        break;
                    case TOrderPackagesPickMethod.ShowRowsOnly:
                        if (orderadress.paketartikel == TArtikelRadTyp.PackageHead)
                            continue;
                        break;
                    default:
                        throw new Exception("Not yet implemented choice");
                }
                // Rows are created from the table so they get its schema, and they enter the table
                // only at Rows.Add.
                row = this.tOrderrader.NewRow();
                // TransID and Artnr together make the primary key, so two order rows with the same
                // befintligtradnr and artnr cannot both be added.
                row["TransID"] = orderadress.befintligtradnr;
                row["Streckkod"] = orderadress.streckkod;
                row["Artnr"] = orderadress.artnr;
                row["Lagerplats"] = orderadress.lagerplats;
                // Antal and AntalAttPlocka both start as the order quantity rounded to two
                // decimals, for example 3.14159 gives 3.14; AntalAttPlocka keeps that value, while
                // Antal is overwritten when a row is marked picked.
                row["Antal"] = Math.Round(orderadress.antal, 2);
                row["LevAntal"] = Math.Round(orderadress.qtydelivered, 2);
                row["BestAntal"] = Math.Round(orderadress.qtyordered, 2);
                row["AntalAttPlocka"] = Math.Round(orderadress.antal, 2);
                row["Ben"] = orderadress.text;
                row["Textrad"] = orderadress.textrad;
                // Koppladrad marks a row that belongs to a package; the pick handlers refuse such
                // rows unless the pick method is ShowRowsOnly.
                row["Koppladrad"] = orderadress.kopplad_rad;
                row["Paketart"] = orderadress.paketartikel;
                row["Plockad"] = false;
                // The order row object is stored whole; PlockaBtn_Click reads it back as Ref,
                // which DataColumnCollection resolves case-insensitively to this ref column.
                row["ref"] = orderadress;
                model = new ModelOrderArtInfo();
                model.OrderRad = orderadress;
                // Each row gets its own ModelOrderArtInfo, and that model is what the OrderArtInfo
                // dialog edits and what RowDetails is read from when reporting.
                row["RowModel"] = model;

                this.tOrderrader.Rows.Add(row);

            }
        }

        /// <summary>
        /// Rebuilds the grid: clears any scan filter and restores the default sort, empties the
        /// table and reloads it from Orderhuvud.Orderrader when that array exists. Failures, such
        /// as a duplicate key or an unknown package pick method, are shown in a message box and
        /// leave the rows loaded up to that point.
        /// </summary>
        private void updateraBtn_Click(object sender, EventArgs e)
        {
            // Updaterar datagrid
            Cursor.Current = Cursors.WaitCursor;

            // The filter is cleared before the reload, so the new rows aren't hidden by the
            // barcode of an earlier scan.
            if (this.MultiArtradDV != null)
            {
                this.MultiArtradDV.RowFilter = string.Empty;
                SetDefaultSort();
            }


            tOrderrader.Rows.Clear();

            try
            {
                if (Logistik2ClientI.Orderhuvud.Orderrader != null)
                {
                    AddRowsToTable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Uppdatering av rader misslyckades:" + ex.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Picks the row selected in the grid: refuses text rows and package component rows, opens
        /// OrderArtInfo for the row model, and after OK reports or marks the row as
        /// OrderRowPickMode says. Afterwards, if no non-text row is left, it gathers kolli data and
        /// reports the whole order, closing the form on success.
        /// </summary>
        private void PlockaBtn_Click(object sender, EventArgs e)
        {
            // Visa notan som ska plockas
            using (OrderArtInfo dialog = new OrderArtInfo())
            {
                // The three warning behaviours come straight from the settings, so both pick
                // paths, here and in ScannerRead2, show the dialog the same way.
                dialog.OverDeliveryBehaviour = setting.OrderFormWarnOnOverDelivery;
                dialog.UnderDeliveryBehaviour = setting.OrderFormWarnOnUnderDelivery;
                dialog.OnGenericBarcodeBehaviour = setting.OrderDetailOnGenericBarcode;

                // Whether the previous scan ended ambiguous is passed to the dialog as
                // FromScanner, and the flag is cleared so the next scan starts a fresh search over
                // the whole table.
                bool scannerstate = this.fleraArtiklar;
                this.fleraArtiklar = false;

                DataRow currentRow;
                try
                {
                    // The currency manager for the table gives the grid's current position, and
                    // Current is a DataRowView of the displayed view, so the chosen row follows
                    // the current sort and filter. With no rows, Current throws and the catch
                    // reports that no row is selected.
                    BindingManagerBase manager = this.orderraderLista.BindingContext[this.tOrderrader];

                    currentRow = ((DataRowView)manager.Current).Row;
                }
                catch
                {
                    MessageBox.Show("Du har inte valt någon rad");
                    return;
                }

                // Ref finds the column named ref because column lookups by name fall back to a
                // case-insensitive match.
                TLogOrderrad currorderedRow = (TLogOrderrad)currentRow["Ref"];
                // Orderrad is set to the selected TransID before the text-row and package checks,
                // so it changes even when the pick is refused.
                Logistik2ClientI.Orderrad = int.Parse(currentRow["TransID"].ToString());

                // Hantera textrader
                if ((bool)currentRow["Textrad"])
                {
                    MessageBox.Show("Du kan inte plocka en textrad.", "Fel", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if ((int)currentRow["Koppladrad"] != 0)
                {
                    // A row with a non-zero Koppladrad belongs to a package and can be picked on
                    // its own only when the pick method is ShowRowsOnly.
                    if (Logistik2ClientI.setting.OrderPackagesPickMethod != TOrderPackagesPickMethod.ShowRowsOnly)
                    {
                        MessageBox.Show("Du kan inte plocka en artikel som ingår i ett paket, välj paketartikeln istället.", "Fel", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                try
                {
                    // Plockad is checked for DBNull before the cast; rows made by AddRowsToTable
                    // always start with false.
                    if (System.DBNull.Value != currentRow["Plockad"])
                    {
                        dialog.PlockadTidigare = (bool)currentRow["Plockad"];
                    }
                    else
                    {
                        dialog.PlockadTidigare = false;
                    }

                    // Uppdatera alla uppgifter
                    ModelOrderArtInfo orm = (ModelOrderArtInfo)currentRow["RowModel"];
                    // The cast to double matches the type of the AntalAttPlocka column.
                    dialog.AntalAttPlocka = (double)currentRow["AntalAttPlocka"];
                    dialog.FromScanner = scannerstate;
                    dialog.Model = orm;
                    dialog.PopulateOnActivate = true;

                    // Transactions this row stored in an earlier pick are dropped before the
                    // dialog, and they are added back only after a successful report, so a row
                    // picked twice isn't counted twice in the FromTransactions kolli list.
                    RemoveStoredTransactions(orm);

                    // Only OK goes on to reporting; any other result just clears the scan filter
                    // through ResetFilter.
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        // Hack Start
                        orderraderLista.Focus();
                        // Hack Stop

                        // Uppdatera orden!
                        int transid = (int)currentRow["TransID"];
                        // Linear search for the order row with this TransID; when several match,
                        // the last one wins, and -1 stays when none does.
                        int radidx = -1;

                        for (int i = 0; i < Logistik2ClientI.Orderhuvud.Orderrader.Length; i++)
                        {
                            TLogOrderrad aorder = Logistik2ClientI.Orderhuvud.Orderrader[i];
                            if (aorder.befintligtradnr == transid)
                            {
                                radidx = i;
                            }
                        }

                        // A missing order row throws out of the dialog block to the catch below,
                        // which shows the message and leaves the table as it was; the completion
                        // check still runs afterwards.
                        if (radidx == -1)
                        {
                            throw new Exception(string.Format("Radnr {0:d} fanns inte", radidx));
                        }

                        int iv_ordernr = Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr;
                        string iv_artnr = Logistik2ClientI.Orderhuvud.Orderrader[radidx].artnr;
                        double iv_antal = 0;
                        if (radidx >= 0)
                        {
                            // The quantity comes from the order row found by TransID, rounded to
                            // two decimals, not from the grid cell.
                            iv_antal = Math.Round(Logistik2ClientI.Orderhuvud.Orderrader[radidx].antal, 2);
                        }
                        // Ask asks first and then behaves like ReportToVisma on Yes, or only marks
                        // the row on No; ReportToVisma reports at once; RemainVisible only marks
                        // the row; Undefined and unknown modes throw to the catch below.
                        switch (Logistik2ClientI.setting.OrderRowPickMode)
                        {
                            case OrderRowPickModes.Ask:


                                // Återrapportera?
                                DialogResult r = MessageBox.Show("Vill du återrapportera denna raden till VISMA", "Återrapportera", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (DialogResult.Yes == r)
                                {
                                    bool reported = false;
                                    DialogResult repRes = DialogResult.Yes;
                                    // Retries the report for as long as the user answers Yes after
                                    // a failure; a success breaks out, and a No ends the loop with
                                    // reported still false.
                                    while (repRes == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            Cursor.Current = Cursors.WaitCursor;

                                            Logistik2ClientI.WaitForNetwork();
                                            // With extended rows on, the report is split into one
                                            // call per merged batch, serial or best-before
                                            // transaction; otherwise a single Edit call sends the
                                            // whole quantity with empty batch, serial and date.
                                            if (setting.OrderExtendedRowsEnabled)
                                            {
                                                AterrapportBatchSerieBastFore(transid, iv_ordernr, iv_artnr, iv_antal, orm);
                                            }
                                            else
                                            {
                                                Logistik2ClientI.theServer.AterrapporteraOrderrad(
                                                    setting.Accesskey,
                                                    TAterrapportMode.Edit,
                                                    iv_artnr,
                                                    iv_antal,
                                                    iv_ordernr,
                                                    transid,
                                                    string.Empty, string.Empty, string.Empty);
                                            }

                                            // Transactions are stored only after the server call
                                            // succeeded, so the FromTransactions kolli list holds
                                            // only rows that were reported.
                                            StoreTransactionsForKolli(orm);
                                            reported = true;
                                            break;
                                        }
                                        catch (Exception ex)
                                        {
                                            repRes = MessageBox.Show("Det gick inte att återrapportera ordern:\n" + ErrorMessageHelper.CleanMessage(ex.Message) + "\n" + ", försök igen?", "Försök igen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                        }
                                        finally
                                        {
                                            Cursor.Current = Cursors.Default;
                                        }
                                    }
                                    // A reported row leaves the table, which counts towards the
                                    // completion check below; an unreported one stays and is only
                                    // marked picked, with Antal set to the reported quantity.
                                    if (reported)
                                    {
                                        this.tOrderrader.Rows.Remove(currentRow);
                                    }
                                    else
                                    {
                                        currentRow["Plockad"] = true;
                                        currentRow["Antal"] = iv_antal;
                                    }


                                }
                                else
                                {
                                    // Sätt till plockad
                                    currentRow["Plockad"] = true;
                                    currentRow["Antal"] = iv_antal;

                                }
                                break;
                            // Same retry loop as Ask, but without the question; the form is
                            // repainted before each attempt, so the wait cursor shows over a fresh
                            // screen.
                            case OrderRowPickModes.ReportToVisma:
                                DialogResult repRes2 = DialogResult.Yes;
                                bool reported2 = false;
                                while (repRes2 == DialogResult.Yes)
                                {
                                    this.Update();
                                    try
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Logistik2ClientI.WaitForNetwork();
                                        if (setting.OrderExtendedRowsEnabled)
                                        {
                                            AterrapportBatchSerieBastFore(transid, iv_ordernr, iv_artnr, iv_antal, orm);
                                        }
                                        else
                                        {
                                            Logistik2ClientI.WaitForNetwork();
                                            Logistik2ClientI.theServer.AterrapporteraOrderrad(
                                                setting.Accesskey,
                                                TAterrapportMode.Edit,
                                                iv_artnr,
                                                iv_antal,
                                                iv_ordernr,
                                                transid,
                                                string.Empty, string.Empty, string.Empty);
                                        }

                                        StoreTransactionsForKolli(orm);
                                        reported2 = true;
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        repRes2 = MessageBox.Show("Det gick inte att återrapportera ordern: " + ErrorMessageHelper.CleanMessage(ex.Message) + "\n" + ", försök igen?", "Försök igen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                    }
                                    finally
                                    {
                                        Cursor.Current = Cursors.Default;
                                    }
                                }

                                if (reported2)
                                {
                                    this.tOrderrader.Rows.Remove(currentRow);
                                }
                                else
                                {
                                    currentRow["Plockad"] = true;
                                    currentRow["Antal"] = iv_antal;
                                }


                                break;
                            // The row stays in the table, so with this mode the completion check
                            // can pass only after ToVisma_Click or a reload empties it.
                            case OrderRowPickModes.RemainVisible:
                                // Sätt till plockad
                                currentRow["Plockad"] = true;
                                currentRow["Antal"] = iv_antal;
                                this.orderraderLista.Update();
                                break;
                            // An undefined pick mode throws to the catch below, and the row stays
                            // as it was.
                            case OrderRowPickModes.Undefined:
                                throw new Exception("Orderplockläge inte definerat");
                            default:
                                throw new Exception("Orderplockläge inte definerat");
                        }
                    }
                    else
                    {
                        // Cancelling the dialog clears any scan filter, so the whole list is shown
                        // again.
                        ResetFilter();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Format("Ett fel uppstod när dialogen skulle visas: {0:s} ", ErrorMessageHelper.CleanMessage(exception.Message)));
                }


                // Select("Textrad = false") returns the rows that aren't text rows; once every
                // such row has been reported and removed, the result is empty and the order is
                // finished. For example, three rows of which one is a text row pass this check
                // after two successful reports. An empty grid never gets here, because the row
                // selection above returns first.
                if (this.tOrderrader.Select("Textrad = false").Length == 0)
                {
                    // alla artikelrader plockade, skicka tillbaks till logwin
                    try
                    {
                        try
                        {
                            // Basic asks for one kolli; a null answer leaves an empty list, which
                            // is sent as an empty array.
                            if (setting.KolliMode == KolliMode.Basic)
                            {
                                try
                                {
                                    // If the dialog throws, kolli is left as it was, possibly
                                    // null; the catch further down only shows KolliError, and the
                                    // order is still reported.
                                    KolliModel kolmod = Logistik2ClientI.GetKolliFromDialog();
                                    kolli = new List<TKolli>();
                                    if (kolmod != null)
                                    {
                                        kolli.Add(kolmod.GetRawItem());
                                    }
                                }
                                catch (Exception kolldialog)
                                {
                                    // The failure is wrapped and caught by the kolli catch below,
                                    // so it doesn't stop the final report.
                                    throw new Exception("Failed to GetKolliFromDialog: " + kolldialog.Message);
                                }

                            }
                            else if (setting.KolliMode == KolliMode.Advanced)
                            {
                                // The kolli dialog loops until an outcome is reached: Cancel
                                // reopens it under Persistent behaviour, otherwise Yes reopens, No
                                // goes on without kolli and Cancel leaves the method without
                                // reporting. OK with items ends the loop; OK with no items asks
                                // the same question, or under Persistent just reopens; any other
                                // result ends the loop.
                                bool kolliok = false;
                                using (DialogKollisForm kollins = new DialogKollisForm())
                                {
                                    kollins.Ordernr = Logistik2ClientI.Ordernr;

                                    while (!kolliok)
                                    {
                                        // The same dialog instance is shown again on each pass, so
                                        // what was entered earlier stays in KolliListController.
                                        DialogResult dr = kollins.ShowDialog();
                                        if (dr == DialogResult.Cancel)
                                        {
                                            if (Logistik2ClientI.KolliDialogBehaviour == AFormBehaviour.Persistent)
                                            {
                                                continue;
                                            }
                                            dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                            switch (dr)
                                            {
                                                case DialogResult.Yes:
                                                    continue;
                                                case DialogResult.Cancel:
                                                    // Returning here leaves PlockaBtn_Click without
                                                    // reporting the order, and the form stays open with
                                                    // no rows left to pick.
                                                    return;
                                                default:
                                                    kolliok = true;
                                                    break;
                                            }
                                        }
                                        else if (dr == DialogResult.OK)
                                        {
                                            if (KolliListController.Instance.Model.Items.Count == 0)
                                            {
                                                // Under Persistent behaviour there is no question,
                                                // and kolliok stays false, so the dialog opens again
                                                // until at least one kolli exists.
                                                if (Logistik2ClientI.KolliDialogBehaviour != AFormBehaviour.Persistent)
                                                {
                                                    dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                    switch (dr)
                                                    {
                                                        case DialogResult.Yes:
                                                            continue;
                                                        case DialogResult.Cancel:
                                                            return;
                                                        default:
                                                            kolliok = true;
                                                            break;
                                                    }
                                                }


                                            }
                                            else
                                            {
                                                // we have kolli, lets make it transferable to RPC server
                                                break;
                                            }

                                        }
                                        else
                                        {
                                            // Results other than OK and Cancel end the loop and
                                            // use whatever items the controller holds.
                                            break;
                                        }


                                    }


                                    // The list is always rebuilt from the controller's items, so
                                    // choosing No to skip kolli sends an empty array, not null.
                                    kolli = new List<TKolli>();
                                    foreach (KolliModel model in KolliListController.Instance.Model.Items)
                                    {
                                        kolli.Add(model.GetRawItem());
                                    }

                                }
                            }
                            else if (setting.KolliMode == KolliMode.FromTransactions)
                            {
                                // Kolli are built from the transactions gathered by
                                // StoreTransactionsForKolli, one per KolliNr.
                                CreateKolliFromTransactionList();
                            }
                        }
                        catch (Exception kollierror)
                        {
                            MessageBox.Show("KolliError " + kollierror.Message);
                        }

                        // Återrapportera
                        Logistik2ClientI.WaitForNetwork();
                        // The final order report uses the shared order number, the kolli array or
                        // null, the dispatch note printer and the ship date; kolli is cleared and
                        // the form closes only when the call returns without throwing.
                        Logistik2ClientI.theServer.AterrapporteraOrder(
                            Logistik2ClientI.setting.Accesskey,
                            Logistik2ClientI.Ordernr,
                            kolli == null ? null : kolli.ToArray(),
                            Logistik2ClientI.setting.DispatchNotePrinter,
                            Logistik2ClientI.OrderShipDate
                            );


                        kolli = null;

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    catch (ZeroDeliveryException exzero)
                    {
                        // Each known order exception type gets its own message, and in each case
                        // the form stays open, so the user can try again through the menu or the
                        // direct command.
                        MessageBox.Show(string.Format("Order ej levererad: {0:s}:\n {1:s}\nKontakta Administration", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exzero.Message)),
                                        "Varning",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);

                    }
                    catch (DeliveredException exdeliv)
                    {
                        MessageBox.Show(string.Format("Order ej levererad / utskriven: {0:s} : {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exdeliv.Message)),
                                        "Varning",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                    }
                    catch (PrintException exprint)
                    {
                        MessageBox.Show(string.Format("Order ej utskriven: {0:s} : {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exprint.Message)),
                                        "Varning",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(string.Format("Ett fel uppstod: {0:s}\nOrdernr: {1:s} ej återrapporterad.", ErrorMessageHelper.CleanMessage(exp.Message), Logistik2ClientI.Ordernr), "Fel", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    }
                }

            }
        }


        /// <summary>
        /// Clears only a filter set by a scan; the sort and fleraArtiklar are left as they are.
        /// </summary>
        private void ResetFilter()
        {
            if (this.MultiArtradDV != null)
            {
                this.MultiArtradDV.RowFilter = string.Empty;
            }
        }

        /// <summary>
        /// Takes a row's transactions out of the kolli list before the row is picked again; a null
        /// model or null RowDetails does nothing, and entries are found by IndexOf, so object
        /// equality decides what is removed.
        /// </summary>
        private void RemoveStoredTransactions(ModelOrderArtInfo mort)
        {
            if (mort == null) return;
            if (mort.RowDetails == null) return;
            
            foreach (ModelTransaction mrm in mort.RowDetails)
            {
                if (this.storedTransactionModels.IndexOf(mrm) != -1)
                {
                    this.storedTransactionModels.Remove(mrm);
                }
            }
        }

        /// <summary>
        /// Adds a row's transactions to the kolli list after a successful report, skipping entries
        /// that are already there, so repeated calls never duplicate one.
        /// </summary>
        private void StoreTransactionsForKolli(ModelOrderArtInfo mort)
        {
            if (mort == null) return;
            if (mort.RowDetails == null) return;

            foreach (ModelTransaction mrm in mort.RowDetails)
            {
                if (this.storedTransactionModels.IndexOf(mrm) == -1)
                {
                    this.storedTransactionModels.Add(mrm);
                }
            }
        }
        

        /// <summary>
        /// Activates the form and focuses the grid, ignoring any exception these calls throw.
        /// </summary>
        private void ActivateThisForm()
        {
            try
            {
                base.Activate();
                this.orderraderLista.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports one order row. With no transaction details it makes a single Edit call with
        /// antal; otherwise MergeHelper merges the details, the first merged transaction is sent as
        /// Edit and each later one as Add, each with its own quantity. The row id each call returns
        /// is written to VismaOrderRow of every original transaction merged into it, and
        /// CreateKolliFromTransactionList later sends it as VismaRowNumber.
        /// </summary>
        private static void AterrapportBatchSerieBastFore(int transid, int ordernr, string artnr, double antal, ModelOrderArtInfo mort)
        {
            // The antal argument is used only in this branch; with details, the quantities come
            // from the merged transactions.
            if (mort.RowDetails.Count == 0)
            {
                Logistik2ClientI.WaitForNetwork();
                Logistik2ClientI.theServer.AterrapporteraOrderrad(
                    Logistik2ClientI.setting.Accesskey,
                    TAterrapportMode.Edit,
                    artnr,
                    antal,
                    ordernr,
                    transid,
                    string.Empty, string.Empty, string.Empty);
            }
            else
            {
                // For example, three transactions of which two share a batch could merge into two
                // entries, giving an Edit call followed by an Add call.
                MergeHelper mh = new MergeHelper();
                List<ModelTransaction> mageTransactions = mh.GetMergedList(mort.RowDetails);
                TAterrapportMode md = TAterrapportMode.Edit;
                foreach (ModelTransaction mt in mageTransactions)
                {
                    int resid =
                        Logistik2ClientI.theServer.AterrapporteraOrderrad(
                        Logistik2ClientI.setting.Accesskey,
                        md,
                        artnr,
                        mt.Antal,
                        ordernr,
                        transid,
                        mt.Batchnr,
                        mt.Serienr,
                        mt.BastFore
                        );

                    // GetOriginalObjects maps a merged entry back to the transactions it came
                    // from, so each of them gets the row id returned for that entry.
                    List<ModelTransaction> origo = mh.GetOriginalObjects(mt);
                    if (origo.Count > 0)
                    {
                        foreach (ModelTransaction mtr in origo)
                        {
                            mtr.VismaOrderRow = resid;
                        }
                    }
                    
                    // Only the first call of a row uses Edit; every following call uses Add.
                    md = TAterrapportMode.Add;
                }
            }
        }

        /// <summary>
        /// Asks the server to cancel picking of the order and closes the form; if that fails, the
        /// user can still leave, with No as the default button.
        /// </summary>
        private void BtnAvbryt_Click(object sender, EventArgs e)
        {
            try
            {
                Logistik2ClientI.WaitForNetwork();
                Logistik2ClientI.theServer.AvbrytPlockningOrder(Logistik2ClientI.setting.Accesskey, Logistik2ClientI.Ordernr);
                Close();
            }
            catch (Exception ex)
            {
                // Yes closes the form even though the server wasn't updated; No keeps the form
                // open.
                if (DialogResult.Yes == MessageBox.Show("Fel när orderplockning skulle avbrytas\n: " + ex.Message + "\nLämna order ändå?\nOBS! glöm inte att korrigera Visma Administration. ", "Lämna order ändå", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Turns the scanner off, keeps the scan and starts timer1, so the real work, modal dialogs
        /// included, runs later from the timer's Tick on the UI thread and not inside the scanner
        /// event.
        /// </summary>
        public override void ScannerRead(object sender, BelnolioScannerArgs e)
        {
            // Turning the scanner off before the timer starts stops a second scan from replacing
            // storedScan before it has been handled.
            DisableScanner();
            storedScan = e;
            // timer1_Tick turns the timer off again and passes storedScan to ScannerRead2.
            timer1.Enabled = true;
        }
        /// <summary>
        /// Handles one stored scan: derives a match text from the barcode type, filters the grid on
        /// Streckkod, and with exactly one matching row opens OrderArtInfo and reports or marks the
        /// row as OrderRowPickMode says; several matches leave the grid filtered for a second
        /// choice. The finally block always re-enables the scanner, even after early returns.
        /// </summary>
        public void ScannerRead2(object sender, BelnolioScannerArgs e)
        {

            // Visa notan som ska plockas
            using (OrderArtInfo dialog = new OrderArtInfo())
            {
                dialog.OverDeliveryBehaviour = setting.OrderFormWarnOnOverDelivery;
                dialog.UnderDeliveryBehaviour = setting.OrderFormWarnOnUnderDelivery;
                dialog.OnGenericBarcodeBehaviour = setting.OrderDetailOnGenericBarcode;

                try
                {
                    // Counts handled scans across all form instances.
                    counter++;
                    // The scanner stays off for the whole call, dialogs included; the finally
                    // block at the end turns it back on.
                    DisableScanner();

                    // Ta fram artiklar i vyn som har samma streckkod som är inskannad
                    try
                    {
                        string matchtext = string.Empty;

                        // The raw barcode text is the fallback match text; the type-specific
                        // branches below replace it when they succeed.
                        matchtext = e.BarcodeData.ToString();

                        // GuessType is told that the scan belongs to the Order module before it
                        // chooses the barcode type.
                        BarcodeHelper.Instance.SetMode(Settings.Modules.Order);
                        BarcodeTypes curtype = BarcodeHelper.Instance.GuessType(e.BarcodeData.ToString());
                        // Any parse error in the branches below is swallowed, and matchtext keeps
                        // the last value it was given, usually the raw barcode, so the scan still
                        // goes on to the filter.
                        try
                        {
                            if (curtype == BarcodeTypes.AiCode)
                            {

                                AiCode ai = Logistik2ClientI.BarcodeParserAI.GetAiCode();


                                // A code carrying an SSCC selects the kolli with that SSCC, or
                                // creates it, so the rows picked next belong to that kolli; a code
                                // with only an SSCC stops here, and the finally block re-enables
                                // the scanner.
                                if (string.IsNullOrEmpty(ai.SSCC) == false)
                                {
                                    KolliModel kmod = KolliController.Instance.FindKolli(ai.SSCC);
                                    if (kmod == null)
                                    {
                                        KolliController.Instance.CreateNewKolli(ai.SSCC);
                                    }
                                    else
                                    {
                                        KolliController.Instance.SetKolli(kmod);
                                    }

                                    if (string.IsNullOrEmpty(ai.GTINorContent))
                                    {
                                        return;
                                    }
                                }

                                // With a non-empty GTINPrefix, only the first GTINPrefix.Length
                                // characters of the content are matched; for example, a
                                // 4-character prefix and content 0123456789 give 0123, and content
                                // shorter than the prefix is used whole.
                                if (ai.GTINorContent != null)
                                {
                                    if (ai.GTINPrefix != string.Empty)
                                    {
                                        if (ai.GTINorContent.Length >= ai.GTINPrefix.Length)
                                        {
                                            matchtext = ai.GTINorContent.Substring(0, ai.GTINPrefix.Length);
                                        }
                                        else
                                        {
                                            matchtext = ai.GTINorContent;
                                        }
                                    }
                                    else
                                    {
                                        matchtext = ai.GTINorContent;
                                    }

                                }
                            }
                            else if (curtype == BarcodeTypes.Ean13)
                            {
                                // Weight and price EAN codes are matched on their composite
                                // article number and plain ones on the barcode itself; any other
                                // type throws and is swallowed, leaving the raw text.
                                EANParser eparser = (EANParser)BarcodeHelper.Instance.Parsers[curtype];
                                EANParser.EanBarcode eab = eparser.GetBarcode(e.BarcodeData.ToString());
                                switch (eab.TypeOfBarcode)
                                {
                                    case EANParser.EanBarcode.BarcodeType.Weight:
                                        matchtext = eab.CompositeArtno;
                                        break;
                                    case EANParser.EanBarcode.BarcodeType.Price:
                                        matchtext = eab.CompositeArtno;
                                        break;
                                    case EANParser.EanBarcode.BarcodeType.Plain:
                                        matchtext = eab.Barcode;
                                        break;
                                    default:
                                        throw new Exception("Invalid eancode");
                                }
                            }
                            else if (curtype == BarcodeTypes.Delimited)
                            {
                                // A delimited code is matched on its barcode part when present,
                                // otherwise on its article number; with neither, the exception is
                                // swallowed and the raw text stays.
                                DelimitedParser delparser = (DelimitedParser)BarcodeHelper.Instance.Parsers[curtype];
                                DelimitedParserInstance dpresult = delparser.GetParserInstance();
                                if (!string.IsNullOrEmpty(dpresult.Barcode))
                                {
                                    matchtext = dpresult.Barcode;
                                }
                                else if (!string.IsNullOrEmpty(dpresult.ArticleNo))
                                {
                                    matchtext = dpresult.ArticleNo;
                                }
                                else
                                {
                                    throw new Exception("Ogiltlig avgränsad kod");
                                }
                            }
                            else
                            {
                                // Other barcode types are matched on the code as returned by
                                // CleanCode.
                                matchtext = BarcodeHelper.CleanCode(e.BarcodeData);
                            }

                        }
                        catch
                        {
                        }

                        // Create a view object on the table.
                        if (this.fleraArtiklar)
                        {
                            // DataView.Find searches the sort key, so the view must be sorted on
                            // Streckkod before looking up the new match text among the rows still
                            // filtered from the last ambiguous scan.
                            this.MultiArtradDV.Sort = "Streckkod";
                            // If the new text is found among the filtered rows, the filter stays
                            // on the earlier barcode; otherwise the filter switches to the new
                            // text across the whole table.
                            if (this.MultiArtradDV.Find(matchtext) != -1)
                            {
                                // EscapeFilterValue doubles single quotes, so a barcode like AB'C
                                // becomes the literal 'AB''C' in the filter expression.
                                this.MultiArtradDV.RowFilter = "Streckkod = '" + EscapeFilterValue(this.oldBarcodeData) + "'";
                            }
                            else
                            {
                                this.MultiArtradDV.RowFilter = "Streckkod = '" + EscapeFilterValue(matchtext) + "'";
                            }
                        }
                        else
                        {
                            // On a fresh scan the field is pointed at the table's default view,
                            // the one the grid shows, so the filter narrows the grid itself.
                            this.MultiArtradDV = this.tOrderrader.DefaultView;
                            this.MultiArtradDV.RowFilter = "Streckkod = '" + EscapeFilterValue(matchtext) + "'";
                        }

                        // Lets the grid repaint with the filtered rows before the count is read
                        // and a dialog may open.
                        Application.DoEvents();

                        // No match shows the text and the filter used, removes the filter and
                        // restores the sort; the return still goes through the finally block that
                        // turns the scanner back on.
                        if (this.MultiArtradDV.Count == 0)
                        {
                            MessageBox.Show("Artikel/Lagerplats hittades ej: '" + matchtext + "'\n(" + this.MultiArtradDV.RowFilter + ")");
                            this.MultiArtradDV.RowFilter = string.Empty;
                            SetDefaultSort();
                            return;
                        }
                        // Antalet funna
                        else if (this.MultiArtradDV.Count == 1)
                        {
                            // Kolla om raden finns i rutnätet
                            DataRow selrow;

                            // The filter is removed before FindRows, so the lookup searches the
                            // whole table sorted on Streckkod.
                            this.MultiArtradDV.RowFilter = string.Empty;
                            fleraArtiklar = false;

                            // FindRows needs Streckkod as the sort key; SetDefaultSort restores
                            // the user's sort afterwards.
                            this.MultiArtradDV.Sort = "Streckkod";
                            // hitta raden med artikeln
                            rader = this.MultiArtradDV.FindRows(matchtext);

                            // bara en rad x antal i orderraden
                            if (rader.GetLength(0) == 1)
                            {
                                // Only a single hit opens the dialog; with zero or several rows,
                                // nothing is picked and the method goes on to the sort and
                                // completion check.
                                selrow = rader[0].Row;
                                Logistik2ClientI.Orderrad = int.Parse(selrow["TransID"].ToString());

                                // Hantera textrader
                                if ((bool)selrow["Textrad"])
                                {
                                    MessageBox.Show("Du kan inte plocka en textrad.", "Fel", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                else if ((int)selrow["Koppladrad"] != 0 && setting.OrderPackagesPickMethod != TOrderPackagesPickMethod.ShowRowsOnly)
                                {
                                    MessageBox.Show("Du kan inte plocka en artikel som ingår i ett paket, välj paketartikeln istället.", "Fel", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    // Uppdatera alla uppgifter
                                    ModelOrderArtInfo orm = (ModelOrderArtInfo)selrow["RowModel"];
                                    // Cast without a DBNull check; rows made by AddRowsToTable
                                    // always start with Plockad set to false.
                                    dialog.PlockadTidigare = (bool)selrow["Plockad"];

                                    dialog.AntalAttPlocka = (double)selrow["AntalAttPlocka"];

                                    // A scan always opens the dialog with FromScanner set, unlike
                                    // PlockaBtn_Click, which passes the ambiguous-scan flag.
                                    dialog.FromScanner = true;
                                    dialog.Model = orm;
                                    dialog.PopulateOnActivate = true;

                                    Application.DoEvents();


                                    // Same as in PlockaBtn_Click: old transactions of this row are
                                    // dropped and come back only after a successful report.
                                    RemoveStoredTransactions(orm);

                                    // OK refocuses the grid and reactivates the form before
                                    // reporting, so message boxes raised during reporting belong
                                    // to this form.
                                    if (DialogResult.OK == dialog.ShowDialog())
                                    {
                                        // Hack Start
                                        orderraderLista.Focus();

                                        Application.DoEvents();

                                        base.Activate();
                                        // Hack Stop

                                        // Uppdatera orden!
                                        int transid = (int)selrow["TransID"];
                                        int iv_ordernr = Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr;


                                        // GetRadIndex returns the last matching index, or -1,
                                        // which throws to the outer catch of this method.
                                        int radidx = GetRadIndex(transid);

                                        if (radidx == -1)
                                        {
                                            throw new Exception(string.Format("Radnr {0:d} fanns inte", radidx));
                                        }
                                        string iv_artnr = Logistik2ClientI.Orderhuvud.Orderrader[radidx].artnr;
                                        double iv_antal = 0;
                                        if (radidx >= 0)
                                        {
                                            // The quantity is sent unrounded here, while
                                            // PlockaBtn_Click rounds it to two decimals.
                                            iv_antal = Logistik2ClientI.Orderhuvud.Orderrader[radidx].antal;
                                        }
                                        // The cases match PlockaBtn_Click: Ask asks first,
                                        // ReportToVisma reports at once, RemainVisible only marks,
                                        // and undefined modes throw to the outer catch.
                                        switch (Logistik2ClientI.setting.OrderRowPickMode)
                                        {
                                            case OrderRowPickModes.Ask:


                                                // Återrapportera?
                                                DialogResult r = MessageBox.Show("Vill du återrapportera denna raden till VISMA", "Återrapportera", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                if (DialogResult.Yes == r)
                                                {
                                                    Application.DoEvents();


                                                    bool reported = false;

                                                    DialogResult repRes = DialogResult.Yes;
                                                    // Retries while the user answers Yes after a
                                                    // failure; without a report the row stays and is
                                                    // only marked picked.
                                                    while (repRes == DialogResult.Yes)
                                                    {
                                                        try
                                                        {
                                                            Logistik2ClientI.WaitForNetwork();
                                                            if (setting.OrderExtendedRowsEnabled)
                                                            {
                                                                AterrapportBatchSerieBastFore(transid, iv_ordernr, iv_artnr, iv_antal, orm);
                                                            }
                                                            else
                                                            {
                                                                Logistik2ClientI.theServer.AterrapporteraOrderrad(
                                                                    setting.Accesskey,
                                                                    TAterrapportMode.Edit,
                                                                    iv_artnr,
                                                                    iv_antal,
                                                                    iv_ordernr,
                                                                    transid,
                                                                    string.Empty, string.Empty, string.Empty);
                                                            }


                                                            StoreTransactionsForKolli(orm);

                                                            reported = true;
                                                            break;
                                                        }
                                                        catch (Exception exc)
                                                        {
                                                            repRes = MessageBox.Show("Det gick inte att återrapportera ordern: " + ErrorMessageHelper.CleanMessage(exc.Message) + "\n" + ", försök igen?", "Försök igen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                        }
                                                    }


                                                    if (reported)
                                                    {
                                                        this.tOrderrader.Rows.Remove(selrow);
                                                    }
                                                    else
                                                    {
                                                        selrow["Plockad"] = true;
                                                        selrow["Antal"] = iv_antal;
                                                    }


                                                }
                                                else
                                                {
                                                    // Sätt till plockad
                                                    selrow["Plockad"] = true;
                                                    selrow["Antal"] = iv_antal;

                                                }
                                                break;
                                            case OrderRowPickModes.ReportToVisma:

                                                DialogResult repRes2 = DialogResult.Yes;
                                                bool reported2 = false;
                                                // Same retry loop without the question; a success
                                                // removes the row and stores its transactions for
                                                // kolli.
                                                while (repRes2 == DialogResult.Yes)
                                                {

                                                    try
                                                    {
                                                        if (repRes2 == DialogResult.Yes)
                                                        {
                                                            Logistik2ClientI.WaitForNetwork();

                                                            if (setting.OrderExtendedRowsEnabled)
                                                            {
                                                                AterrapportBatchSerieBastFore(transid, iv_ordernr, iv_artnr, iv_antal, orm);
                                                            }
                                                            else
                                                            {

                                                                Logistik2ClientI.theServer.AterrapporteraOrderrad(
                                                                    setting.Accesskey,
                                                                    TAterrapportMode.Edit,
                                                                    iv_artnr,
                                                                    iv_antal,
                                                                    iv_ordernr,
                                                                    transid,
                                                                    string.Empty, string.Empty, string.Empty);
                                                            }

                                                            StoreTransactionsForKolli(orm);

                                                            reported2 = true;
                                                            break;
                                                        }
                                                    }
                                                    catch (Exception exc)
                                                    {
                                                        repRes2 = MessageBox.Show("Det gick inte att återrapportera ordern: " + ErrorMessageHelper.CleanMessage(exc.Message) + "\n" + ", försök igen?", "Försök igen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                    }
                                                }

                                                if (reported2)
                                                {
                                                    this.tOrderrader.Rows.Remove(selrow);
                                                }
                                                else
                                                {
                                                    selrow["Plockad"] = true;
                                                    selrow["Antal"] = iv_antal;

                                                }


                                                break;
                                            case OrderRowPickModes.RemainVisible:
                                                // Sätt till plockad
                                                selrow["Plockad"] = true;
                                                selrow["Antal"] = iv_antal;
                                                break;
                                            case OrderRowPickModes.Undefined:
                                                throw new Exception("Orderplockläge inte definerat");
                                            default:
                                                throw new Exception("Orderplockläge inte definerat");
                                        }

                                    }
                                    else
                                    {
                                        // A cancelled dialog clears the scan filter, so the full
                                        // list returns.
                                        ResetFilter();
                                    }

                                    // Gå till sparat läge på rutnätet!
                                    SetDefaultSort();
                                }
                            }

                        }
                        else
                        {
                            // Several rows share this code: the filter stays on it, so the grid
                            // shows only the candidates, and the flag plus oldBarcodeData make the
                            // next scan, or PlockaBtn_Click, choose among them.
                            MessageBox.Show("Det fanns mer än en rad på plocklistan som matchar din inskannad lagerplats/artikel. Skanna artikel/lagerplats alt markera i listan.");
                            fleraArtiklar = true;
                            this.oldBarcodeData = matchtext;
                            this.MultiArtradDV.Sort = string.Empty;
                            SetDefaultSort();
                        }



                        // Restores the user's sort on whichever view state the branches above
                        // left.
                        SetDefaultSort();

                        // Same completion check as in PlockaBtn_Click: once no non-text row is
                        // left in the table, the kolli data is gathered and the whole order is
                        // reported.
                        if (this.tOrderrader.Select("Textrad = false").Length == 0)
                        {
                            // alla artikelrader plockade, skicka tillbaks till logwin

                            try
                            {
                                // Unlike PlockaBtn_Click, the Basic dialog has no try of its own
                                // here, so a failure goes to the generic catch below and the order
                                // isn't reported.
                                if (Logistik2ClientI.setting.KolliMode == KolliMode.Basic)
                                {
                                    kolli = new List<TKolli>();
                                    KolliModel km = Logistik2ClientI.GetKolliFromDialog();
                                    if (km != null)
                                    {
                                        kolli.Add(km.GetRawItem());
                                    }
                                }
                                else if (Logistik2ClientI.setting.KolliMode == KolliMode.Advanced)
                                {
                                    // Same kolli dialog loop as in PlockaBtn_Click: Persistent
                                    // behaviour reopens it, otherwise Yes reopens, No skips kolli
                                    // and Cancel returns without reporting.
                                    bool kolliok = false;
                                    using (DialogKollisForm kollins = new DialogKollisForm())
                                    {
                                        kollins.Ordernr = Logistik2ClientI.Ordernr;

                                        while (!kolliok)
                                        {
                                            DialogResult dr = kollins.ShowDialog();
                                            if (dr == DialogResult.Cancel)
                                            {
                                                if (Logistik2ClientI.KolliDialogBehaviour == AFormBehaviour.Persistent)
                                                {
                                                    continue;
                                                }
                                                dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                switch (dr)
                                                {
                                                    case DialogResult.Yes:
                                                        continue;
                                                    case DialogResult.Cancel:
                                                        // This return still runs the finally block, so the
                                                        // scanner is turned back on, and the order stays
                                                        // unreported.
                                                        return;
                                                    default:
                                                        kolliok = true;
                                                        break;
                                                }
                                            }
                                            else if (dr == DialogResult.OK)
                                            {
                                                if (KolliListController.Instance.Model.Items.Count == 0)
                                                {
                                                    if (Logistik2ClientI.KolliDialogBehaviour != AFormBehaviour.Persistent)
                                                    {
                                                        dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                        switch (dr)
                                                        {
                                                            case DialogResult.Yes:
                                                                continue;
                                                            case DialogResult.Cancel:
                                                                return;
                                                            default:
                                                                kolliok = true;
                                                                break;
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    // we have kolli, lets make it transferable to RPC server
                                                    break;
                                                }

                                            }
                                            else
                                            {
                                                break;
                                            }



                                        }

                                        kolli = new List<TKolli>();
                                        foreach (KolliModel model in KolliListController.Instance.Model.Items)
                                        {
                                            kolli.Add(model.GetRawItem());
                                        }

                                    }
                                }
                                else if (Logistik2ClientI.setting.KolliMode == KolliMode.FromTransactions)
                                {
                                    CreateKolliFromTransactionList();
                                }

                                // Återrapportera
                                Logistik2ClientI.WaitForNetwork();
                                // A successful report clears kolli and closes the form with OK;
                                // the finally block below then finds the form hidden and skips
                                // Activate.
                                Logistik2ClientI.theServer.AterrapporteraOrder(
                                Logistik2ClientI.setting.Accesskey,
                                Logistik2ClientI.Ordernr,
                                kolli == null ? null : kolli.ToArray(),
                                Logistik2ClientI.setting.DispatchNotePrinter,
                                Logistik2ClientI.OrderShipDate
                                );

                                kolli = null;
                                this.DialogResult = DialogResult.OK;
                                Close();
                            }
                            catch (ZeroDeliveryException exzero)
                            {
                                MessageBox.Show(string.Format("Order ej levererad: {0:s}:\n {1:s}\nKontakta Administration", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exzero.Message)),
                                            "Varning",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1);

                            }
                            catch (DeliveredException exdeliv)
                            {
                                MessageBox.Show(string.Format("Order ej levererad / utskriven: {0:s} : {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exdeliv.Message)),
                                            "Varning",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);

                            }
                            catch (PrintException exprint)
                            {
                                MessageBox.Show(string.Format("Order ej utskriven: {0:s} : {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exprint.Message)),
                                            "Varning",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);

                            }
                            catch (Exception excep)
                            {
                                MessageBox.Show("Fel: " + ErrorMessageHelper.CleanMessage(excep.Message), "Ordernr: " + Logistik2ClientI.Ordernr + " ej återrapporterad.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    finally
                    {

                        // Runs after every path through the handler, including early returns and
                        // the closing of the form.
                        Application.DoEvents();

                        try
                        {
                            // Activate is called only while the form is visible, since a completed
                            // order has already closed it; any exception is ignored.
                            if (base.Visible)
                            {
                                base.Activate();
                            }
                        }
                        catch
                        {
                        }
                        Application.DoEvents();
                        // EnableScanner subscribes to the scanner only if IsScannerEnabled is
                        // false, so the handler is never attached twice.
                        EnableScanner(sender, e);
                        Application.DoEvents();
                    }
                }
                catch (Exception exp2)
                {
                    // Catches anything the inner blocks don't, such as an undefined pick mode, a
                    // missing order row or a null stored scan.
                    MessageBox.Show("Oväntat fel uppstod: " + exp2.Message);
                }
            }
        }

        /// <summary>
        /// Single quotes end a string literal in a DataView filter expression, so each one is
        /// doubled; null is returned as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds kolli from the stored transactions: one TKolli per KolliNr, holding one row per
        /// transaction with article, quantity, batch, serial, best-before date and returned order
        /// row id. With no stored list, kolli ends up empty rather than null.
        /// </summary>
        private void CreateKolliFromTransactionList()
        {
            kolli = new List<TKolli>();
            if (this.storedTransactionModels != null)
            {
                Dictionary<int, List<TKolliRad>> rader = new Dictionary<int, List<TKolliRad>>();
                // Sorts in place by KolliNr, highest first, because the comparison is negated; for
                // example KolliNr 1, 2, 1 become 2, 1, 1.
                this.storedTransactionModels.Sort(
                    delegate(ModelTransaction p1, ModelTransaction p2)
                    {
                        return -1 * p1.KolliNr.CompareTo(p2.KolliNr);
                    }
                    );
                foreach (ModelTransaction mt in this.storedTransactionModels)
                {
                    TKolliRad rad = new TKolliRad();
                    rad.Artnr = mt.Artnr;
                    rad.Quantity = mt.Antal;
                    rad.Batchnr = mt.Batchnr;
                    rad.DueDate = mt.BastFore;
                    rad.Name = string.Empty;
                    rad.Serial = mt.Serienr;
                    rad.VismaRowNumber = mt.VismaOrderRow;

                    // Each KolliNr gets its own list the first time it appears, and the rows are
                    // grouped under it.
                    if (rader.ContainsKey(mt.KolliNr) == false)
                    {
                        rader.Add(mt.KolliNr, new List<TKolliRad>());
                    }
                    rader[mt.KolliNr].Add(rad);
                }

                foreach (int key in rader.Keys)
                {
                    TKolli tkolli = new TKolli();
                    // Parsing the key's text gives back the key itself, so nr equals KolliNr.
                    tkolli.nr = int.Parse(key.ToString());
                    tkolli.rader = rader[key].ToArray();
                    // Each built kolli counts as one package.
                    tkolli.antal = 1;
                    // A kolli known to KolliController gets its SSCC number as identity; unknown
                    // numbers are sent without one.
                    KolliModel km = KolliController.Instance.FindKolli(tkolli.nr);
                    if (km != null)
                    {
                        tkolli.kolliidentitet = km.KollinrSSCCnr;
                    }
                    kolli.Add(tkolli);

                }

            }
        }

        /// <summary>
        /// Finds the index of the order row whose befintligtradnr equals transid; with duplicates
        /// the last match is returned, and -1 when none matches. For example, rows with numbers 10,
        /// 20, 20 and transid 20 give 2.
        /// </summary>
        private static int GetRadIndex(int transid)
        {
            int radidx = -1;

            for (int i = 0; i < Logistik2ClientI.Orderhuvud.Orderrader.Length; i++)
            {
                TLogOrderrad orderadress = Logistik2ClientI.Orderhuvud.Orderrader[i];
                if (orderadress.befintligtradnr == transid)
                {
                    radidx = i;
                }
            }
            return radidx;
        }


        /// <summary>
        /// Runs on every activation: the scanner is turned back on each time, while Populate runs
        /// only after FirstCall was set to true.
        /// </summary>
        private void OrderPickListFrm_Activated(object sender, EventArgs e)
        {
            EnableScanner(sender, e);
            // The flag is cleared before Populate, so activations during loading don't load the
            // rows a second time.
            if (firstcall)
            {
                firstcall = false;
                this.Populate();
            }
        }

        /// <summary>
        /// Attaches ScannerRead to the shared scanner event only while IsScannerEnabled is false
        /// and then sets it, so scans never reach this form twice.
        /// </summary>
        private void EnableScanner(object sender, EventArgs e)
        {
            if (!this.IsScannerEnabled)
            {
                this.IsScannerEnabled = true;
                // KeyPreview lets the form's KeyDown and KeyUp handlers see keys before the grid,
                // so they reach BCR_KeyDown and BCR_KeyUp.
                base.KeyPreview = true;
                FrmMain.l2c.ScannerHandler += new BelnolioScannerHandler(this.ScannerRead);
                Logistik2ClientI.Form_Activated(null, null);
            }
        }

        /// <summary>
        /// Fires when another form, such as OrderArtInfo or a kolli dialog, takes the focus;
        /// Activated turns the scanner back on.
        /// </summary>
        private void OrderPickListFrm_Deactivate(object sender, EventArgs e)
        {
            DisableScanner();
        }

        /// <summary>
        /// Finishes the order without picking rows here: gathers kolli per KolliMode and sends
        /// AterrapporteraOrder, using the order number shown in ordernrTB, which Populate filled,
        /// instead of the shared order number. No single row is reported by this path.
        /// </summary>
        private void Direktplocka_Click(object sender, EventArgs e)
        {
            try
            {
                // The kolli steps repeat those of the pick handlers: Basic asks for one kolli,
                // Advanced loops on the kolli dialog, and FromTransactions builds kolli from the
                // stored transactions.
                if (Logistik2ClientI.setting.KolliMode == KolliMode.Basic)
                {
                    KolliModel km = Logistik2ClientI.GetKolliFromDialog();
                    kolli = new List<TKolli>();
                    if (km != null)
                    {
                        kolli.Add(km.GetRawItem());
                    }
                }
                else if (Logistik2ClientI.setting.KolliMode == KolliMode.Advanced)
                {
                    bool kolliok = false;
                    using (DialogKollisForm kollins = new DialogKollisForm())
                    {
                        kollins.Ordernr = Logistik2ClientI.Ordernr;

                        while (!kolliok)
                        {
                            DialogResult dr = kollins.ShowDialog();
                            if (dr == DialogResult.Cancel)
                            {
                                if (Logistik2ClientI.KolliDialogBehaviour == AFormBehaviour.Persistent)
                                {
                                    continue;
                                }
                                dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                switch (dr)
                                {
                                    case DialogResult.Yes:
                                        continue;
                                    case DialogResult.Cancel:
                                        return;
                                    default:
                                        kolliok = true;
                                        break;
                                }
                            }
                            else if (dr == DialogResult.OK)
                            {
                                if (KolliListController.Instance.Model.Items.Count == 0)
                                {
                                    if (Logistik2ClientI.KolliDialogBehaviour != AFormBehaviour.Persistent)
                                    {
                                        dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                        switch (dr)
                                        {
                                            case DialogResult.Yes:
                                                continue;
                                            case DialogResult.Cancel:
                                                return;
                                            default:
                                                kolliok = true;
                                                break;
                                        }
                                    }


                                }
                                else
                                {
                                    // we have kolli, lets make it transferable to RPC server
                                    break;
                                }

                            }
                            else
                            {
                                break;
                            }


                        }

                        kolli = new List<TKolli>();
                        foreach (KolliModel model in KolliListController.Instance.Model.Items)
                        {
                            kolli.Add(model.GetRawItem());
                        }
                    }
                }
                else if (Logistik2ClientI.setting.KolliMode == KolliMode.FromTransactions)
                {
                    CreateKolliFromTransactionList();
                }

                Logistik2ClientI.WaitForNetwork();
                // On success kolli is cleared and the form closes with OK; the typed exceptions
                // show their own messages and leave the form open.
                Logistik2ClientI.theServer.AterrapporteraOrder(
                Logistik2ClientI.setting.Accesskey,
                ordernrTB.Text,
                kolli == null ? null : kolli.ToArray(),
                Logistik2ClientI.setting.DispatchNotePrinter,
                Logistik2ClientI.OrderShipDate
                );

                kolli = null;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (ZeroDeliveryException exzero)
            {
                MessageBox.Show(string.Format("Order ej levererad: {0:s}:\n {1:s}\nKontakta Administration", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exzero.Message)),
                            "Varning",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);

            }
            catch (DeliveredException exdeliv)
            {
                MessageBox.Show(string.Format("Order ej levererad / utskriven: {0:s} : {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exdeliv.Message)),
                            "Varning",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);

            }
            catch (PrintException exprint)
            {
                MessageBox.Show(string.Format("Order ej utskriven: {0:s} : {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exprint.Message)),
                            "Varning",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);

            }
            catch (Exception exp)
            {
                MessageBox.Show(string.Format("Fel: {0:s}\nOrdernr: {1:s} ej återrapporterad", ErrorMessageHelper.CleanMessage(exp.Message), Logistik2ClientI.Ordernr), "Återrapportering", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            }
        }

        /// <summary>
        /// Key events are passed on to the shared handlers in Logistik2ClientI.
        /// </summary>
        private void OrderPickListFrm_KeyDown(object sender, KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyDown(sender, e);
        }

        private void OrderPickListFrm_KeyUp(object sender, KeyEventArgs e)
        {
            Logistik2ClientI.BCR_KeyUp(sender, e);
        }




        /// <summary>
        /// Menu shortcut for the pick action on the selected row.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            PlockaBtn_Click(sender, e);
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            BtnAvbryt_Click(sender, e);
        }

        /// <summary>
        /// Tries to cancel the picking like the cancel button, then sets DialogResult to Cancel.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            BtnAvbryt_Click(sender, e);
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reports every remaining non-text row, picked or not, then gathers kolli and reports the
        /// whole order. The quantity depends on OrderBackOrderMode: AlwaysValue sends the order
        /// quantity, AlwaysZero sends it only for rows marked Plockad and 0 for the rest, and any
        /// other mode sends 0. For example, an unpicked row of 5 under AlwaysZero is sent as 0.
        /// </summary>
        private void ToVisma_Click(object sender, EventArgs e)
        {
            try
            {
                // Select returns an array, so rows can be removed from the table inside the loop
                // without disturbing the loop.
                DataRow[] rows = this.tOrderrader.Select("Textrad = false");

                if (rows != null)
                {
                    // Transid and plockad below find TransID and Plockad through case-insensitive
                    // column lookup.
                    foreach (DataRow currentRow in rows)
                    {
                        int transid = (int)currentRow["Transid"];
                        int radidx = GetRadIndex(transid);
                        ModelOrderArtInfo orm = (ModelOrderArtInfo)currentRow["RowModel"];


                        if (radidx == -1)
                        {
                            throw new Exception(string.Format("Radnr {0:d} fanns inte", radidx));
                        }
                        TLogOrderrad or = Logistik2ClientI.Orderhuvud.Orderrader[radidx];

                        try
                        {
                            double plockad = 0;
                            // plockad starts at 0, so modes without a case here send 0 for every
                            // row.
                            switch (Logistik2ClientI.setting.OrderBackOrderMode)
                            {
                                case TOrderBackOrderMode.AlwaysValue:
                                    plockad = or.antal;

                                    break;
                                case TOrderBackOrderMode.AlwaysZero:
                                    if ((bool)currentRow["plockad"])
                                    {
                                        plockad = or.antal;
                                    }
                                    else
                                    {
                                        plockad = 0;
                                    }
                                    break;
                            }


                            // With extended rows, plockad is sent only for rows without
                            // transaction details; rows with details send their merged transaction
                            // quantities.
                            if (Logistik2ClientI.setting.OrderExtendedRowsEnabled)
                            {
                                AterrapportBatchSerieBastFore(transid, Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr, or.artnr, plockad, orm);
                            }
                            else
                            {
                                Logistik2ClientI.WaitForNetwork();
                                Logistik2ClientI.theServer.AterrapporteraOrderrad(
                                    Logistik2ClientI.setting.Accesskey,
                                    TAterrapportMode.Edit,
                                    or.artnr,
                                    plockad,
                                    Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr,
                                    or.befintligtradnr,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty
                                    );
                            }


                            StoreTransactionsForKolli(orm);
                        }
                        catch (Exception exrep)
                        {
                            // A failure is rethrown with the article number and the row's 1-based
                            // position, so the loop stops; rows reported before it have already
                            // left the table, and a retry sends only the rest.
                            throw new Exception(string.Format("Misslyckades med rad [{2:d}], artnr: {0:s}\n {1:s}", or.artnr, ErrorMessageHelper.CleanMessage(exrep.Message), radidx+1));
                        }

                        // A row leaves the table only after its report succeeded and its
                        // transactions were stored.
                        this.tOrderrader.Rows.Remove(currentRow);

                    }

                }

                // Kolli are gathered only after every row was reported, using the same three modes
                // as the other handlers.
                if (Logistik2ClientI.setting.KolliMode == KolliMode.Basic)
                {
                    KolliModel km = Logistik2ClientI.GetKolliFromDialog();
                    kolli = new List<TKolli>();
                    if (km != null)
                    {
                        kolli.Add(km.GetRawItem());
                    }
                }
                else if (Logistik2ClientI.setting.KolliMode == KolliMode.Advanced)
                {
                    bool kolliok = false;
                    using (DialogKollisForm kollins = new DialogKollisForm())
                    {
                        kollins.Ordernr = Logistik2ClientI.Ordernr;
                        while (!kolliok)
                        {
                            DialogResult dr = kollins.ShowDialog();
                            if (dr == DialogResult.Cancel)
                            {
                                if (Logistik2ClientI.KolliDialogBehaviour == AFormBehaviour.Persistent)
                                {
                                    continue;
                                }
                                dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                switch (dr)
                                {
                                    case DialogResult.Yes:
                                        continue;
                                    case DialogResult.Cancel:
                                        return;
                                    default:
                                        kolliok = true;
                                        break;
                                }
                            }
                            else if (dr == DialogResult.OK)
                            {
                                if (KolliListController.Instance.Model.Items.Count == 0)
                                {
                                    if (Logistik2ClientI.KolliDialogBehaviour != AFormBehaviour.Persistent)
                                    {
                                        dr = MessageBox.Show("Ingen kolliinformation angiven.\n Ja. Ange kolli på nytt.\nNej. Hoppa över kolli.", "Ingen kolliinformation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                        switch (dr)
                                        {
                                            case DialogResult.Yes:
                                                continue;
                                            case DialogResult.Cancel:
                                                return;
                                            default:
                                                kolliok = true;
                                                break;
                                        }
                                    }


                                }
                                else
                                {
                                    // we have kolli, lets make it transferable to RPC server
                                    break;
                                }

                            }
                            else
                            {
                                break;
                            }


                        }

                        kolli = new List<TKolli>();
                        foreach (KolliModel model in KolliListController.Instance.Model.Items)
                        {
                            kolli.Add(model.GetRawItem());
                        }

                    }
                }
                else if (Logistik2ClientI.setting.KolliMode == KolliMode.FromTransactions)
                {
                    CreateKolliFromTransactionList();
                }

                // The order number is taken from the order head and converted to text, not from
                // Logistik2ClientI.Ordernr.
                Logistik2ClientI.theServer.AterrapporteraOrder(
                    Logistik2ClientI.setting.Accesskey,
                    Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr.ToString(),
                    kolli == null ? null : kolli.ToArray(),
                    Logistik2ClientI.setting.DispatchNotePrinter,
                    Logistik2ClientI.OrderShipDate
                    );

                kolli = null;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (ZeroDeliveryException exzero)
            {
                MessageBox.Show(string.Format("Order ej levererad: {0:s}:\n {1:s}\n\nKontakta Administration", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exzero.Message)),
                        "Varning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                // Here a zero-delivery error closes the form, as does a print error below, while
                // the other exceptions leave it open.
                this.Close();

            }
            catch (DeliveredException exdeliv)
            {
                MessageBox.Show(string.Format("Order ej levererad / utskriven: {0:s} :\n {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exdeliv.Message)),
                        "Varning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

            }
            catch (PrintException exprint)
            {
                MessageBox.Show(string.Format("Order ej utskriven: {0:s} :\n {1:s}", Logistik2ClientI.Ordernr, ErrorMessageHelper.CleanMessage(exprint.Message)),
                        "Varning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                this.Close();

            }
            catch (Exception exp)
            {
                MessageBox.Show(string.Format("Ett fel uppstod: {0:s}.\nOrder: {1:s} ej återrapporterad.", ErrorMessageHelper.CleanMessage(exp.Message), Logistik2ClientI.Ordernr), "Fel", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            }
        }


        /// <summary>
        /// Restores the default sort and removes any row filter from the view the grid shows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetDefaultSort();
            this.tOrderrader.DefaultView.RowFilter = string.Empty;
        }

        /// <summary>
        /// Shows the shared article info form without searching first.
        /// </summary>
        private void MiArtInfo_Click(object sender, EventArgs e)
        {
            Logistik2ClientI.FormGenericArtInfo.ShowDialog();
            Application.DoEvents();
        }

        /// <summary>
        /// Looks up the article of the grid's current row and shows the shared article info form;
        /// an empty table only shows a message.
        /// </summary>
        private void CmiArtInfo_Click(object sender, EventArgs e)
        {
            if (this.tOrderrader.Rows.Count == 0)
            {
                MessageBox.Show("Ingen rad är markerad");
                return;
            }

            // The row number refers to the grid's current position, so it is used as an index
            // into the default view, which the grid shows with the same sort and filter.
            DataGridCell curcel = this.orderraderLista.CurrentCell;

            if (curcel.RowNumber > -1)
            {
                try
                {
                    // DefaultView uses the grid's sort and filter, so the row number points at the
                    // row the user sees.
                    string artnr = this.tOrderrader.DefaultView[orderraderLista.CurrentCell.RowNumber]["Artnr"].ToString();
                    try
                    {
                        Logistik2ClientI.WaitForNetwork();
                        // An exact article number search; if it fails, its message is shown and
                        // the form still opens with what it held before.
                        Logistik2ClientI.FormGenericArtInfo.SearchArticle(
                            artnr,
                            TLogArtikelsokFalt.artnr_exakt
                            );
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(ErrorMessageHelper.CleanMessage(exc.Message));
                    }

                    Logistik2ClientI.FormGenericArtInfo.ShowDialog();
                    Application.DoEvents();
                }
                catch (Exception enh)
                {
                    MessageBox.Show(ErrorMessageHelper.CleanMessage(enh.Message));
                }
            }
        }

        /// <summary>
        /// Enter in the grid picks the selected row, like the pick button.
        /// </summary>
        private void OrderraderLista_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.PlockaBtn_Click(null, null);
            }
        }

        /// <summary>
        /// Sets up the form for a new order: shows or hides the dispatcher panel and the direct
        /// command bar from the settings, binds the settings, then clears all kolli state and the
        /// stored transactions. The stored list must exist before any row is picked, because
        /// RemoveStoredTransactions and StoreTransactionsForKolli use it.
        /// </summary>
        private void OrderPickListFrm_Load(object sender, EventArgs e)
        {
            changeSpeditorPanel.Visible = setting.OrderDisplayChangeDispatcher;
            panelDirekt.Visible = setting.OrderDisplayDirectCommandBar;
            settingsBindingSource.DataSource = setting;
            
            
            orderraderLista.Focus();
            // Leaves KolliController with one new empty kolli and empties the kolli list model, so
            // no kolli from an earlier order is sent.
            ResetKolli();
            KolliListController.Clear(KolliListController.Instance.Model);
            ResetStoredTransactions();
        }

        /// <summary>
        /// Replaces the stored transaction list with a new empty one, so no transaction from an
        /// earlier order reaches CreateKolliFromTransactionList.
        /// </summary>
        private void ResetStoredTransactions()
        {
            this.storedTransactionModels = null;
            this.storedTransactionModels = new List<ModelTransaction>();
        }

        /// <summary>
        /// Turns the timer off before handling, so it fires once per scan, then runs ScannerRead2
        /// with the scan kept by ScannerRead.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timer1.Enabled = false;
                this.ScannerRead2(null, storedScan);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Selects the order's speditor in the dispatcher combo box; if setting the selected value
        /// throws, the selection is cleared instead.
        /// </summary>
        public void UpdateFromOrder()
        {
            try
            {
                this.comboBox1.SelectedValue = Logistik2ClientI.Orderhuvud.Orderhuvud.speditor;
            }
            catch (Exception)
            {
                this.comboBox1.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Sends the chosen dispatcher for the current order to the server; with nothing selected,
        /// SelectedValue is null, the ToString call throws, and the message box shows the error.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Logistik2ClientI.WaitForNetwork();
                Logistik2ClientI.theServer.SetOrderDispatcher(Logistik2ClientI.setting.Accesskey, Logistik2ClientI.Orderhuvud.Orderhuvud.ordernr.ToString(), this.comboBox1.SelectedValue.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod: " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.PlockaBtn_Click(sender, e);
        }

        /// <summary>
        /// Starts a new kolli with an empty identity in KolliController, ignoring any error; later
        /// rows are picked into it.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            try
            {
                KolliController.Instance.CreateNewKolli(string.Empty);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the shared kolli form modally.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            Logistik2ClientI.FormKolli.ShowDialog();
        }

    }
}
