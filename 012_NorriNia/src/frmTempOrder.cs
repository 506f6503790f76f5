/*
 * Lists each order file in the order folder beside the program, leaving out templates, with its
 * name, full path and last write date. Opening a row reads that file's head into a TOrderhuvud and
 * its rows into a list of TOrderrad through ReadHead and ReadRow. The form then hands them to the
 * shared FrmMain.frmOrder in the temporary-order state, with the file name as the order's id. It
 * shows that form modally and closes itself once it returns. Any load or parse error stops the
 * open before the order form is changed.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace NorriNia
{
    /// <summary>
    /// Lists the orders stored with "Temporär lagra order" (order\*.xml beside the program) and
    /// opens the chosen one in the shared order form, FrmMain.frmOrder.
    /// </summary>
    public class frmTempOrder : System.Windows.Forms.Form
    {
        private ListView listView1;
        private ColumnHeader kundCH;
        private ColumnHeader filenameCH;
        private ColumnHeader filedateCH;
        private MainMenu mainMenu1;
        private MenuItem miAvbryt;
        private MenuItem miOppna;

        public frmTempOrder()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miAvbryt = new System.Windows.Forms.MenuItem();
            this.miOppna = new System.Windows.Forms.MenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.kundCH = new System.Windows.Forms.ColumnHeader();
            this.filenameCH = new System.Windows.Forms.ColumnHeader();
            this.filedateCH = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miAvbryt);
            this.mainMenu1.MenuItems.Add(this.miOppna);
            this.miAvbryt.Text = "Avbryt";
            this.miAvbryt.Click += new System.EventHandler(this.miAvbryt_Click);
            this.miOppna.Text = "Öppna order";
            this.miOppna.Click += new System.EventHandler(this.miOppna_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.Add(this.kundCH);
            this.listView1.Columns.Add(this.filenameCH);
            this.listView1.Columns.Add(this.filedateCH);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(240, 268);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.miOppna_Click);
            this.kundCH.Text = "Kund";
            this.kundCH.Width = 130;
            this.filenameCH.Text = "Filnamn";
            this.filenameCH.Width = 200;
            this.filedateCH.Text = "Sparad";
            this.filedateCH.Width = 60;
            // 
            // frmTempOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.listView1);
            this.Menu = this.mainMenu1;
            this.Name = "frmTempOrder";
            this.Text = "Hämta sparad order";
            this.Load += new System.EventHandler(this.frmTempOrder_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void frmTempOrder_Load(object sender, EventArgs e)
        {
            // The folder is order\ beside the program's first module, and only the .xml files
            // directly in it are listed.
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\order\\";
            foreach (string fil in Directory.GetFiles(folder, "*.xml"))
            {
                // A file that is not well-formed XML throws XmlException and is skipped.
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(fil);
                    // Files whose root has mall="true" are templates and are left out; the root's
                    // mallnamn, if present, fills the Kund column.
                    XmlNode mall = xmldoc.DocumentElement.Attributes.GetNamedItem("mall");
                    if (mall != null && mall.InnerText == "true")
                        continue;
                    XmlNode namn = xmldoc.DocumentElement.Attributes.GetNamedItem("mallnamn");
                    // The second column holds the full file path, which miOppna_Click reads back
                    // to load the order.
                    listView1.Items.Add(new ListViewItem(new string[] {
                        namn == null ? string.Empty : namn.InnerText, fil, File.GetLastWriteTime(fil).ToShortDateString() }));
                }
                catch (XmlException)
                {
                    // not an order file
                }
            }
        }

        private void miOppna_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count <= 0)
            {
                MessageBox.Show("Du måste markera en order för att kunna öppna den");
                return;
            }
            // Reads the path from the second column of the first selected row.
            string orderfilnamn = listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text;

            TOrderhuvud huvud = new TOrderhuvud();
            ArrayList orderrader = new ArrayList();
            // Any failure while loading or parsing, including a malformed row value, shows the
            // message and returns before the order form is touched.
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(orderfilnamn);
                // GetElementsByTagName searches the whole document. Only the first head and the
                // first rows element are read, and a file without them gives an empty head or no
                // rows.
                XmlNodeList head = xmldoc.DocumentElement.GetElementsByTagName("head");
                if (head.Count > 0)
                    ReadHead(head.Item(0), huvud);
                XmlNodeList rader = xmldoc.DocumentElement.GetElementsByTagName("rows");
                if (rader.Count > 0)
                {
                    // Each child of rows is read as one order row.
                    foreach (XmlNode rad in rader.Item(0).ChildNodes)
                        orderrader.Add(ReadRow(rad));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            OrderFrm frmOrder = FrmMain.frmOrder;
            // The shared order form is cleared, then given the head, the rows and the
            // temporary-order state before it is shown.
            frmOrder.Clear();
            frmOrder.PopState = OrderFrm.OrderPopulationState.PopulateFromTemporary;
            frmOrder.orderhuvud = huvud;
            frmOrder.orderrader = orderrader;
            // The file name without .xml becomes the order's id, so order\abc.xml gives abc.
            frmOrder.UNIQUE_ORDER_ID = Path.GetFileNameWithoutExtension(orderfilnamn);
            // ShowDialog blocks until the order form closes; only then does this list close.
            frmOrder.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// The head as OrderFrm writes it (createXmlFile); unknown tags are skipped.
        /// </summary>
        private static void ReadHead(XmlNode headNode, TOrderhuvud huvud)
        {
            foreach (XmlNode info in headNode.ChildNodes)
            {
                string v = info.InnerText;
                switch (info.Name)
                {
                    // A non-numeric orderid gives order number 0.
                    case "orderid": int nr; huvud.ordernr = int.TryParse(v, out nr) ? nr : 0; break;
                    case "kundnr": huvud.kundnr = v; break;
                    case "adress": huvud.adress = v; break;
                    case "adress2": huvud.adress2 = v; break;
                    case "ort": huvud.ort = v; break;
                    case "postnr": huvud.postnr = v; break;
                    case "levnamn": huvud.levnamn = v; break;
                    case "levadress": huvud.levadress = v; break;
                    case "levadress2": huvud.levadress2 = v; break;
                    case "levort": huvud.levort = v; break;
                    case "levpostnr": huvud.levpostnr = v; break;
                    case "ertordernr": huvud.ertordernr = v; break;
                    case "levsatt": huvud.levsatt = v; break;
                    // An unreadable date leaves levdatum as it was.
                    case "levdatum": DateTime d; if (DateTime.TryParse(v, out d)) huvud.levdatum = d; break;
                    case "epost": huvud.epost = v; break;
                    case "fax": huvud.fax = v; break;
                    case "erref": huvud.erref = v; break;
                    case "varref": huvud.varref = v; break;
                    case "resenh": huvud.resultatenhet = v; break;
                    case "saljare": huvud.saljare = v; break;
                    // Only text that parses as true, such as "true" or "True", sets the tax
                    // reduction; anything else gives false.
                    case "skatterabatt": bool b; huvud.skatterabatt = bool.TryParse(v, out b) && b; break;
                    case "projectno": huvud.projekt = v; break;
                    case "electronicreferenceno": huvud.erelektronisk_referenskod = v; break;
                }
            }
        }

        /// <summary>
        /// One row, with the same tags as a template row (NyOrderFrMall).
        /// </summary>
        private static TOrderrad ReadRow(XmlNode rad)
        {
            TOrderrad orderrad = new TOrderrad();
            foreach (XmlNode info in rad.ChildNodes)
            {
                string v = info.InnerText;
                switch (info.Name)
                {
                    case "artnr": orderrad.artnr = v; break;
                    case "ben": orderrad.text = v; break;
                    // bool.Parse and double.Parse throw on malformed text, which ends the whole
                    // load in miOppna_Click; only pris falls back to 0.0.
                    case "text": orderrad.textrad = bool.Parse(v); break;
                    // Numbers are read in the current culture's format.
                    case "antal": orderrad.antal = double.Parse(v); break;
                    case "pris": double p; orderrad.pris = double.TryParse(v, out p) ? p : 0.0; break;
                    case "egetpris": orderrad.egetpris = bool.Parse(v); break;
                    case "rabatt": orderrad.rabatt = double.Parse(v); break;
                    // The discount type is matched against the TRabattTyp names, ignoring case.
                    case "rabatttyp": orderrad.rabatttyp = (TRabattTyp)Enum.Parse(typeof(TRabattTyp), v, true); break;
                    case "ursprpris": orderrad.ursprpris = double.Parse(v); break;
                    case "restnoteraej": orderrad.restnotera_ej = bool.Parse(v); break;
                    case "arbetskostnad": orderrad.arbetskostnad = bool.Parse(v); break;
                    // An unreadable levtid leaves levdag as it was.
                    case "levtid": DateTime d; if (DateTime.TryParse(v, out d)) orderrad.levdag = d; break;
                }
            }
            return orderrad;
        }

        private void miAvbryt_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
