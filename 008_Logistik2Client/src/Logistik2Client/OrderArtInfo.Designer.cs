namespace Logistik2Client
{
    partial class OrderArtInfo
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuitemCancel = new System.Windows.Forms.MenuItem();
            this.menuitemOK = new System.Windows.Forms.MenuItem();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.modelOrderArtInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kolliModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kolliControllerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceRowDetails = new System.Windows.Forms.BindingSource(this.components);
            this.tabcontrol = new System.Windows.Forms.TabControl();
            this.tabInfo = new System.Windows.Forms.TabPage();
            this.labelOrdernr = new System.Windows.Forms.Label();
            this.artnrLbl = new System.Windows.Forms.Label();
            this.artnrTB = new System.Windows.Forms.TextBox();
            this.benamningTB = new System.Windows.Forms.TextBox();
            this.labelLagerplats = new System.Windows.Forms.Label();
            this.lagerplTB = new System.Windows.Forms.TextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelAntalAttPlocka = new System.Windows.Forms.Label();
            this.labelAntalPlock = new System.Windows.Forms.Label();
            this.antalLbl = new System.Windows.Forms.Label();
            this.antalTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ssccPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.kolliNrTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.tabRows = new System.Windows.Forms.TabPage();
            this.gridExtdRowInfo = new System.Windows.Forms.DataGrid();
            this.buttonNewExtdRow = new System.Windows.Forms.Button();
            this.buttonEditExtdRow = new System.Windows.Forms.Button();
            this.buttonRemoveExtdRow = new System.Windows.Forms.Button();
            this.tabKolli = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.tabPaket = new System.Windows.Forms.TabPage();
            this.panelPaketArtiklar = new System.Windows.Forms.Panel();
            this.labelArtiklarIPaket = new System.Windows.Forms.Label();
            this.gridPaketArtiklar = new System.Windows.Forms.DataGrid();
            this.tabcontrol.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.ssccPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabRows.SuspendLayout();
            this.tabKolli.SuspendLayout();
            this.tabPaket.SuspendLayout();
            this.panelPaketArtiklar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuitemCancel);
            this.mainMenu1.MenuItems.Add(this.menuitemOK);
            this.menuitemCancel.Text = "Avbryt";
            this.menuitemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            this.menuitemOK.Text = "OK";
            this.menuitemOK.Click += new System.EventHandler(this.MenuItemOK_Click);
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.modelOrderArtInfoBindingSource.DataSource = typeof(Logistik2Client.Models.ModelOrderArtInfo);
            this.kolliModelBindingSource.DataSource = typeof(Logistik2Client.Models.KolliModel);
            this.itemsBindingSource.DataSource = typeof(Logistik2Client.Models.KolliModel);
            this.bindingSourceRowDetails.DataMember = "RowDetails";
            this.bindingSourceRowDetails.DataSource = typeof(Logistik2Client.Models.ModelOrderArtInfo);
            // 
            // tabcontrol
            // 
            this.tabcontrol.Controls.Add(this.tabInfo);
            this.tabcontrol.Controls.Add(this.tabRows);
            this.tabcontrol.Controls.Add(this.tabKolli);
            this.tabcontrol.Controls.Add(this.tabPaket);
            this.tabcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcontrol.SelectedIndex = 0;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.labelOrdernr);
            this.tabInfo.Controls.Add(this.artnrLbl);
            this.tabInfo.Controls.Add(this.artnrTB);
            this.tabInfo.Controls.Add(this.benamningTB);
            this.tabInfo.Controls.Add(this.labelLagerplats);
            this.tabInfo.Controls.Add(this.lagerplTB);
            this.tabInfo.Controls.Add(this.labelUnit);
            this.tabInfo.Controls.Add(this.labelAntalAttPlocka);
            this.tabInfo.Controls.Add(this.labelAntalPlock);
            this.tabInfo.Controls.Add(this.antalLbl);
            this.tabInfo.Controls.Add(this.antalTB);
            this.tabInfo.Controls.Add(this.label4);
            this.tabInfo.Controls.Add(this.label6);
            this.tabInfo.Controls.Add(this.label7);
            this.tabInfo.Controls.Add(this.ssccPanel);
            this.tabInfo.Controls.Add(this.panel2);
            this.tabInfo.Text = "Artikel";
            this.labelOrdernr.Location = new System.Drawing.Point(3, 2);
            this.labelOrdernr.Size = new System.Drawing.Size(226, 18);
            this.artnrLbl.Location = new System.Drawing.Point(3, 24);
            this.artnrLbl.Size = new System.Drawing.Size(60, 18);
            this.artnrLbl.Text = "Artnr";
            this.artnrTB.Location = new System.Drawing.Point(66, 22);
            this.artnrTB.ReadOnly = true;
            this.artnrTB.Size = new System.Drawing.Size(163, 21);
            this.artnrTB.GotFocus += new System.EventHandler(this.ArtnrTB_GotFocus);
            this.benamningTB.Location = new System.Drawing.Point(3, 46);
            this.benamningTB.ReadOnly = true;
            this.benamningTB.Size = new System.Drawing.Size(226, 21);
            this.benamningTB.GotFocus += new System.EventHandler(this.BenTb_GotFocus);
            this.labelLagerplats.Location = new System.Drawing.Point(3, 72);
            this.labelLagerplats.Size = new System.Drawing.Size(60, 18);
            this.labelLagerplats.Text = "Lagerpl.";
            this.lagerplTB.Location = new System.Drawing.Point(66, 70);
            this.lagerplTB.ReadOnly = true;
            this.lagerplTB.Size = new System.Drawing.Size(100, 21);
            this.lagerplTB.GotFocus += new System.EventHandler(this.LagerplTB_GotFocus);
            this.labelUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelOrderArtInfoBindingSource, "Enhet", true));
            this.labelUnit.Location = new System.Drawing.Point(170, 72);
            this.labelUnit.Size = new System.Drawing.Size(59, 18);
            this.labelAntalAttPlocka.Location = new System.Drawing.Point(3, 96);
            this.labelAntalAttPlocka.Size = new System.Drawing.Size(80, 18);
            this.labelAntalAttPlocka.Text = "Att plocka";
            this.labelAntalPlock.Location = new System.Drawing.Point(86, 96);
            this.labelAntalPlock.Size = new System.Drawing.Size(60, 18);
            this.antalLbl.Location = new System.Drawing.Point(150, 96);
            this.antalLbl.Size = new System.Drawing.Size(79, 18);
            this.antalTB.Location = new System.Drawing.Point(66, 118);
            this.antalTB.Size = new System.Drawing.Size(100, 21);
            this.antalTB.TabIndex = 0;
            this.antalTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AntalTB_KeyDown);
            this.antalTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AntalTB_KeyUp);
            this.antalTB.GotFocus += new System.EventHandler(this.antalTB_GotFocus);
            this.antalTB.LostFocus += new System.EventHandler(this.antalTB_LostFocus);
            this.antalTB.TextChanged += new System.EventHandler(this.antalTB_TextChanged);
            this.label4.Location = new System.Drawing.Point(3, 144);
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.Text = "Scannade";
            this.label6.Location = new System.Drawing.Point(86, 144);
            this.label6.Size = new System.Drawing.Size(60, 18);
            this.label7.Location = new System.Drawing.Point(3, 164);
            this.label7.Size = new System.Drawing.Size(226, 18);
            // 
            // ssccPanel
            // 
            this.ssccPanel.Controls.Add(this.label3);
            this.ssccPanel.Controls.Add(this.kolliNrTextBox);
            this.ssccPanel.Controls.Add(this.label5);
            this.ssccPanel.Controls.Add(this.textBox4);
            this.ssccPanel.Controls.Add(this.button2);
            this.ssccPanel.Location = new System.Drawing.Point(0, 184);
            this.ssccPanel.Size = new System.Drawing.Size(232, 48);
            this.ssccPanel.Visible = false;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Size = new System.Drawing.Size(40, 18);
            this.label3.Text = "Kolli";
            this.kolliNrTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.kolliModelBindingSource, "KolliId", true));
            this.kolliNrTextBox.Location = new System.Drawing.Point(46, 1);
            this.kolliNrTextBox.ReadOnly = true;
            this.kolliNrTextBox.Size = new System.Drawing.Size(40, 21);
            this.label5.Location = new System.Drawing.Point(90, 3);
            this.label5.Size = new System.Drawing.Size(40, 18);
            this.label5.Text = "SSCC";
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.kolliModelBindingSource, "KollinrSSCCnr", true));
            this.textBox4.Location = new System.Drawing.Point(130, 1);
            this.textBox4.Size = new System.Drawing.Size(99, 21);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.button2.Location = new System.Drawing.Point(130, 25);
            this.button2.Size = new System.Drawing.Size(99, 21);
            this.button2.Text = "Nytt kolli";
            this.button2.Click += new System.EventHandler(this.CreateNewKolli_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button3);
            this.panel2.Location = new System.Drawing.Point(0, 234);
            this.panel2.Size = new System.Drawing.Size(232, 26);
            this.panel2.Visible = false;
            this.button3.Location = new System.Drawing.Point(3, 2);
            this.button3.Size = new System.Drawing.Size(120, 21);
            this.button3.Text = "Lägg till detalj";
            this.button3.Click += new System.EventHandler(this.AddDetailButton_Click);
            // 
            // tabRows
            // 
            this.tabRows.Controls.Add(this.gridExtdRowInfo);
            this.tabRows.Controls.Add(this.buttonNewExtdRow);
            this.tabRows.Controls.Add(this.buttonEditExtdRow);
            this.tabRows.Controls.Add(this.buttonRemoveExtdRow);
            this.tabRows.Text = "Detaljer";
            this.gridExtdRowInfo.DataSource = this.bindingSourceRowDetails;
            this.gridExtdRowInfo.Location = new System.Drawing.Point(0, 0);
            this.gridExtdRowInfo.Size = new System.Drawing.Size(232, 200);
            this.buttonNewExtdRow.Location = new System.Drawing.Point(3, 204);
            this.buttonNewExtdRow.Size = new System.Drawing.Size(72, 21);
            this.buttonNewExtdRow.Text = "Ny";
            this.buttonNewExtdRow.Click += new System.EventHandler(this.AddDetailButton_Click);
            this.buttonEditExtdRow.Location = new System.Drawing.Point(80, 204);
            this.buttonEditExtdRow.Size = new System.Drawing.Size(72, 21);
            this.buttonEditExtdRow.Text = "Ändra";
            this.buttonEditExtdRow.Click += new System.EventHandler(this.UpdateDetailButton_Click);
            this.buttonRemoveExtdRow.Location = new System.Drawing.Point(157, 204);
            this.buttonRemoveExtdRow.Size = new System.Drawing.Size(72, 21);
            this.buttonRemoveExtdRow.Text = "Ta bort";
            this.buttonRemoveExtdRow.Click += new System.EventHandler(this.RemoveDetailButton_Click);
            // 
            // tabKolli
            // 
            this.tabKolli.Controls.Add(this.label1);
            this.tabKolli.Controls.Add(this.textBox1);
            this.tabKolli.Controls.Add(this.label2);
            this.tabKolli.Controls.Add(this.textBox2);
            this.tabKolli.Controls.Add(this.button1);
            this.tabKolli.Controls.Add(this.dataGrid1);
            this.tabKolli.Text = "Kolli";
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.Text = "Kolli";
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.kolliModelBindingSource, "KolliId", true));
            this.textBox1.Location = new System.Drawing.Point(66, 1);
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(163, 21);
            this.label2.Location = new System.Drawing.Point(3, 27);
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.Text = "SSCC";
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.kolliModelBindingSource, "KollinrSSCCnr", true));
            this.textBox2.Location = new System.Drawing.Point(66, 25);
            this.textBox2.Size = new System.Drawing.Size(163, 21);
            this.button1.Location = new System.Drawing.Point(129, 49);
            this.button1.Size = new System.Drawing.Size(100, 21);
            this.button1.Text = "Nytt kolli";
            this.button1.Click += new System.EventHandler(this.CreateNewKolli_Click);
            this.dataGrid1.DataSource = this.itemsBindingSource;
            this.dataGrid1.Location = new System.Drawing.Point(0, 74);
            this.dataGrid1.Size = new System.Drawing.Size(232, 160);
            // 
            // tabPaket
            // 
            this.tabPaket.Controls.Add(this.panelPaketArtiklar);
            this.tabPaket.Text = "Paket";
            this.panelPaketArtiklar.Controls.Add(this.gridPaketArtiklar);
            this.panelPaketArtiklar.Controls.Add(this.labelArtiklarIPaket);
            this.panelPaketArtiklar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelArtiklarIPaket.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelArtiklarIPaket.Size = new System.Drawing.Size(232, 18);
            this.labelArtiklarIPaket.Text = "Artiklar i paketet";
            this.gridPaketArtiklar.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // OrderArtInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabcontrol);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "OrderArtInfo";
            this.Text = "Plocka rad";
            this.Load += new System.EventHandler(this.OrderArtInfo_Load);
            this.Activated += new System.EventHandler(this.OrderArtInfo_Activated);
            this.Deactivate += new System.EventHandler(this.OrderArtInfo_Deactivate);
            this.GotFocus += new System.EventHandler(this.OrderArtInfo_GotFocus);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OrderArtInfo_Closing);
            this.Closed += new System.EventHandler(this.OrderArtInfo_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderArtInfo_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderArtInfo_KeyUp);
            this.tabcontrol.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.ssccPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabRows.ResumeLayout(false);
            this.tabKolli.ResumeLayout(false);
            this.tabPaket.ResumeLayout(false);
            this.panelPaketArtiklar.ResumeLayout(false);
            this.ResumeLayout(false);
            // Mono's DataGrid takes a current row only once it has a window, and the row model is
            // bound before the grids' tabs are shown: their windows are made here.
            System.IntPtr rowsGridHandle = this.gridExtdRowInfo.Handle;
            System.IntPtr kolliGridHandle = this.dataGrid1.Handle;
        }
    }
}
