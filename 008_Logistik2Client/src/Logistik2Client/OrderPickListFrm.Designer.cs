namespace Logistik2Client
{
    partial class OrderPickListFrm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.toVisma = new System.Windows.Forms.MenuItem();
            this.miArtInfo = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.cmiArtInfo = new System.Windows.Forms.MenuItem();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dispatchersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelOrderNr = new System.Windows.Forms.Panel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.ordernrTB = new System.Windows.Forms.TextBox();
            this.changeSpeditorPanel = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panelDirekt = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.orderraderLista = new System.Windows.Forms.DataGrid();
            this.panelOrderNr.SuspendLayout();
            this.changeSpeditorPanel.SuspendLayout();
            this.panelDirekt.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem3);
            this.menuItem1.Text = "Avbryt";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            this.menuItem3.Text = "Meny";
            this.menuItem3.MenuItems.Add(this.menuItem2);
            this.menuItem3.MenuItems.Add(this.toVisma);
            this.menuItem3.MenuItems.Add(this.miArtInfo);
            this.menuItem3.MenuItems.Add(this.menuItem5);
            this.menuItem3.MenuItems.Add(this.menuItem4);
            this.menuItem2.Text = "Plocka";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            this.toVisma.Text = "Återrapportera alla";
            this.toVisma.Click += new System.EventHandler(this.ToVisma_Click);
            this.miArtInfo.Text = "Artikelinformation";
            this.miArtInfo.Click += new System.EventHandler(this.MiArtInfo_Click);
            this.menuItem5.Text = "Kolli";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            this.menuItem4.Text = "Avbryt plockning";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.cmiArtInfo);
            this.cmiArtInfo.Text = "Artikelinformation";
            this.cmiArtInfo.Click += new System.EventHandler(this.CmiArtInfo_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dispatchersBindingSource
            // 
            this.dispatchersBindingSource.DataMember = "Dispatchers";
            this.dispatchersBindingSource.DataSource = this.settingsBindingSource;
            this.settingsBindingSource.DataSource = typeof(Logistik2Client.Settings);
            // 
            // panelOrderNr
            // 
            this.panelOrderNr.Controls.Add(this.pictureBox7);
            this.panelOrderNr.Controls.Add(this.ordernrTB);
            this.panelOrderNr.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOrderNr.Size = new System.Drawing.Size(240, 26);
            this.pictureBox7.Location = new System.Drawing.Point(3, 3);
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.ordernrTB.Location = new System.Drawing.Point(26, 3);
            this.ordernrTB.ReadOnly = true;
            this.ordernrTB.Size = new System.Drawing.Size(210, 21);
            this.ordernrTB.TabStop = false;
            // 
            // changeSpeditorPanel
            // 
            this.changeSpeditorPanel.Controls.Add(this.comboBox1);
            this.changeSpeditorPanel.Controls.Add(this.button1);
            this.changeSpeditorPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.changeSpeditorPanel.Size = new System.Drawing.Size(240, 26);
            this.comboBox1.DataSource = this.dispatchersBindingSource;
            this.comboBox1.DisplayMember = "name";
            this.comboBox1.ValueMember = "code";
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Size = new System.Drawing.Size(160, 22);
            this.button1.Location = new System.Drawing.Point(166, 3);
            this.button1.Size = new System.Drawing.Size(70, 21);
            this.button1.Text = "Byt spedition";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // panelDirekt
            // 
            this.panelDirekt.Controls.Add(this.button2);
            this.panelDirekt.Controls.Add(this.button3);
            this.panelDirekt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDirekt.Size = new System.Drawing.Size(240, 26);
            this.button2.Location = new System.Drawing.Point(3, 3);
            this.button2.Size = new System.Drawing.Size(114, 21);
            this.button2.Text = "Direktplocka";
            this.button2.Click += new System.EventHandler(this.Direktplocka_Click);
            this.button3.Location = new System.Drawing.Point(122, 3);
            this.button3.Size = new System.Drawing.Size(114, 21);
            this.button3.Text = "Nytt kolli";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // orderraderLista
            // 
            this.orderraderLista.ContextMenu = this.contextMenu1;
            this.orderraderLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderraderLista.TabIndex = 0;
            this.orderraderLista.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderraderLista_KeyUp);
            // 
            // OrderPickListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.orderraderLista);
            this.Controls.Add(this.panelDirekt);
            this.Controls.Add(this.changeSpeditorPanel);
            this.Controls.Add(this.panelOrderNr);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "OrderPickListFrm";
            this.Text = "Orderplockning";
            this.Load += new System.EventHandler(this.OrderPickListFrm_Load);
            this.Activated += new System.EventHandler(this.OrderPickListFrm_Activated);
            this.Deactivate += new System.EventHandler(this.OrderPickListFrm_Deactivate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderPickListFrm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderPickListFrm_KeyUp);
            this.panelOrderNr.ResumeLayout(false);
            this.changeSpeditorPanel.ResumeLayout(false);
            this.panelDirekt.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
