/*
 * Lists order templates and starts a new order from the one the user picks. On load it reads every
 * XML file in a templates folder beside the program and adds a row for each file marked as a
 * template, showing the template name, full path and last write date. Creating an order parses the
 * selected file's rows into TOrderrad objects, hands them to the order form kept by FrmMain and
 * shows that form modally, after which this dialog closes. The Enter and '#' keys trigger the same
 * action as the create menu item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.IO;
using System.Reflection;
using NorriNia;

namespace NorriNia
{
	public class NyOrderFrMall : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader templateNameCH;
        private System.Windows.Forms.ColumnHeader filenameCH;
        private System.Windows.Forms.ColumnHeader filedateCH;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem miAvbryt;
        private System.Windows.Forms.MenuItem miSkapaOrder;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;





        private OrderFrm frmOrder;

		public NyOrderFrMall()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miAvbryt = new System.Windows.Forms.MenuItem();
            this.miSkapaOrder = new System.Windows.Forms.MenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.templateNameCH = new System.Windows.Forms.ColumnHeader();
            this.filenameCH = new System.Windows.Forms.ColumnHeader();
            this.filedateCH = new System.Windows.Forms.ColumnHeader();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miAvbryt);
            this.mainMenu1.MenuItems.Add(this.miSkapaOrder);
            // 
            // miAvbryt
            // 
            this.miAvbryt.Text = "Avbryt";
            this.miAvbryt.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // miSkapaOrder
            // 
            this.miSkapaOrder.Text = "Skapa order";
            this.miSkapaOrder.Click += new System.EventHandler(this.NyorderfrmallBtn_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listView1.Columns.Add(this.templateNameCH);
            this.listView1.Columns.Add(this.filenameCH);
            this.listView1.Columns.Add(this.filedateCH);
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(240, 265);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // templateNameCH
            // 
            this.templateNameCH.Text = "Mallnamn";
            this.templateNameCH.Width = 130;
            // 
            // filenameCH
            // 
            this.filenameCH.Text = "Filnamn";
            this.filenameCH.Width = 200;
            // 
            // filedateCH
            // 
            this.filedateCH.Text = "Skapad";
            this.filedateCH.Width = 30;
            // 
            // NyOrderFrMall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.listView1);
            this.Menu = this.mainMenu1;
            this.Name = "NyOrderFrMall";
            this.Text = "Ny order från mall";
            this.Load += new System.EventHandler(this.NyOrderFrMall_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NyOrderFrMall_KeyPress);
            this.ResumeLayout(false);

        }
        #endregion

        private void NyOrderFrMall_Load(object sender, System.EventArgs e)
        {
            // The templates folder is found beside the running executable's module, not in the
            // working directory.
            string Mittsokvag = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Mittsokvag += "\\templates\\";
            string[] filer = System.IO.Directory.GetFiles(Mittsokvag, "*.xml");
            System.Xml.XmlDocument xmldoc;
            XmlNode rootNode;

            string[] row;
            foreach(string fil in filer)
            {
                xmldoc = new System.Xml.XmlDocument();
                xmldoc.Load(fil);
                rootNode = xmldoc.DocumentElement;
                if(rootNode!=null)
                {
                    XmlNode mall = rootNode.Attributes.GetNamedItem("mall");
                    if(mall!=null)
                    {
                        // Only files whose root carries mall with the exact text "true" are
                        // listed. The full path kept in the second column is what the create
                        // handler later loads.
                        if(mall.InnerText=="true")
                        {
                            row = new string[3];
                            row[0] = ((XmlNode)rootNode.Attributes.GetNamedItem("mallnamn")).InnerText;
                            row[1] = fil;
                            row[2] = File.GetLastWriteTime(fil).ToShortDateString();
                            this.listView1.Items.Add(new ListViewItem(row));
                        }
                    }
                }

            }
        }



		private void NyorderfrmallBtn_Click(object sender, System.EventArgs e)
		{
            Cursor.Current = Cursors.WaitCursor;
            // With nothing selected, the cursor is reset before the message so the wait cursor
            // does not stay up behind it.
            if(this.listView1.SelectedIndices.Count<=0)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Du måste markera en mall för att kunna skapa ny order");
                return;
            }
            int valtindex = this.listView1.SelectedIndices[0];
            string orderfilnamn = this.listView1.Items[valtindex].SubItems[1].Text;
            // The order form is shared through FrmMain and is cleared before the file is read, so
            // a template that then fails to parse still leaves it emptied.
            frmOrder = FrmMain.frmOrder;
            frmOrder.Clear();
            GC.Collect();
			ArrayList orderrader = new ArrayList();
            
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(orderfilnamn);
                // GetElementsByTagName searches all descendants, so the first rows element at any
                // depth is used, and each of its child nodes becomes one TOrderrad. If there is no
                // such element, Item(0) is null and the resulting exception lands in the catch
                // below.
                XmlNodeList rader = xmldoc.DocumentElement.GetElementsByTagName("rows");
                foreach(XmlNode rad in rader.Item(0).ChildNodes)
                {
					TOrderrad orderrad = new TOrderrad();
                    foreach(XmlNode info in rad.ChildNodes)
                    {
                        // Element names are matched exactly and unknown ones are skipped. Fields
                        // with no matching element are left as the new TOrderrad has them.
                        if(info.Name.Equals("artnr"))
                            orderrad.artnr = info.InnerText;
                        else if(info.Name.Equals("ben"))
                            orderrad.text = info.InnerText;
                        else if(info.Name.Equals("text"))
                            orderrad.textrad = bool.Parse(info.InnerText);
                        else if(info.Name.Equals("antal"))
                            orderrad.antal = double.Parse(info.InnerText);
                        else if(info.Name.Equals("pris"))
                        {
                            try
                            {
                                // A bad price is the one parse failure that is tolerated, becoming
                                // 0.0. A bad value in any other element aborts the whole template
                                // through the outer catch.
                                orderrad.pris = double.Parse(info.InnerText);
                            }catch(System.Exception)
                            {
                                orderrad.pris = 0.0;
                            }
                        }
                        else if(info.Name.Equals("egetpris"))
                            orderrad.egetpris = bool.Parse(info.InnerText);
                        else if(info.Name.Equals("rabatt"))
                            orderrad.rabatt = double.Parse(info.InnerText);
                        else if(info.Name.Equals("rabatttyp"))
                            orderrad.rabatttyp = (TRabattTyp)Enum.Parse(typeof( TRabattTyp ), info.InnerText,true);
                        else if(info.Name.Equals("ursprpris"))
                            orderrad.ursprpris = double.Parse(info.InnerText);
                        else if(info.Name.Equals("restnoteraej"))
                            orderrad.restnotera_ej = bool.Parse(info.InnerText);
                        else if(info.Name.Equals("arbetskostnad"))
                            orderrad.arbetskostnad = bool.Parse(info.InnerText);
                        else if(info.Name.Equals("Levtid".ToLower()))
                            orderrad.levdag = DateTime.Parse(info.InnerText);

                    }
                    orderrader.Add(orderrad);
                }
            }
            catch( System.Exception ex)
            {
                // On any failure the message is shown and the handler returns without showing the
                // order form, so this dialog stays open.
                Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }

            Cursor.Current = Cursors.Default;
            // The order form gets the parsed rows with no order header and is told to fill itself
            // from a template. This dialog closes only after the modal order form returns.
            frmOrder.PopState = OrderFrm.OrderPopulationState.PopulateFromTemplate;
            frmOrder.orderhuvud = null;
            frmOrder.orderrader = orderrader;
            frmOrder.ShowDialog();
            this.Close();
        }

        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void NyOrderFrMall_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is Enter and 35 is '#'. Both run the same create action as the menu
            // item, including its check for a selected template.
            if(Convert.ToInt32(e.KeyChar)==13)
            {
                e.Handled = true;
                this.NyorderfrmallBtn_Click(sender, e);
            }

            if(Convert.ToInt32(e.KeyChar)==35)
            {
                e.Handled = true;
                this.NyorderfrmallBtn_Click(sender, e);
            }
        }
	}
}
