namespace Logistik2Client.Dialogs
{
    partial class DeliverOrderForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.Timer enableScannerTimer;
        private System.Windows.Forms.Timer scannerTimer;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDelivery;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button nyArtradButton;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel filteredPanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.TabPage tabSignatures;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem removeMenuItem;
        private System.Windows.Forms.BindingSource deliveryOrderModelBindingSource;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label readabilityLabel;
        private System.Windows.Forms.TextBox textBox2;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.Panel areaSignature;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.TabPage tabReturns;
        private System.Windows.Forms.DataGrid dataGrid2;
        private System.Windows.Forms.Panel returnItemFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.BindingSource returnItemsBindingsource;
        private System.Windows.Forms.Button button4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.deliveryOrderModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.enableScannerTimer = new System.Windows.Forms.Timer();
            this.scannerTimer = new System.Windows.Forms.Timer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDelivery = new System.Windows.Forms.TabPage();
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.removeMenuItem = new System.Windows.Forms.MenuItem();
            this.filteredPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.nyArtradButton = new System.Windows.Forms.Button();
            this.tabReturns = new System.Windows.Forms.TabPage();
            this.returnItemsBindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGrid2 = new System.Windows.Forms.DataGrid();
            this.returnItemFilter = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabSignatures = new System.Windows.Forms.TabPage();
            this.areaSignature = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.readabilityLabel = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDelivery.SuspendLayout();
            this.filteredPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabReturns.SuspendLayout();
            this.returnItemFilter.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabSignatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.MenuItems.Add(this.menuItem7);
            this.menuItem1.MenuItems.Add(this.menuItem5);
            this.menuItem1.Text = "Meny";
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Återrapportera";
            // 
            // menuItem7
            // 
            this.menuItem7.Text = "Skriv kvitto igen";
            this.menuItem7.Click += new System.EventHandler(this.PrintRecieptAgain);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "Avbryt";
            this.menuItem5.Click += new System.EventHandler(this.CancelDialog_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Leverera";
            this.menuItem2.Click += new System.EventHandler(this.DeliverOrder_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 30);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(77, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 20);
            this.label1.Text = "Order:";
            // 
            // deliveryOrderModelBindingSource
            // 
            this.deliveryOrderModelBindingSource.DataSource = typeof(Logistik2Client.Models.DeliveryOrderModel);
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderModelBindingSource, "OrderNo", true));
            this.textBox1.Location = new System.Drawing.Point(126, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(107, 21);
            this.textBox1.TabIndex = 0;
            // 
            // enableScannerTimer
            // 
            this.enableScannerTimer.Tick += new System.EventHandler(this.EnableScannerTimer_Tick);
            // 
            // scannerTimer
            // 
            this.scannerTimer.Tick += new System.EventHandler(this.ScannerTimer_Tick_1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDelivery);
            this.tabControl1.Controls.Add(this.tabReturns);
            this.tabControl1.Controls.Add(this.tabSignatures);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 238);
            this.tabControl1.TabIndex = 6;
            // 
            // tabDelivery
            // 
            this.tabDelivery.Controls.Add(this.dataGrid1);
            this.tabDelivery.Controls.Add(this.filteredPanel);
            this.tabDelivery.Controls.Add(this.panel2);
            this.tabDelivery.Location = new System.Drawing.Point(0, 0);
            this.tabDelivery.Name = "tabDelivery";
            this.tabDelivery.Size = new System.Drawing.Size(240, 215);
            this.tabDelivery.Text = "#";
            // 
            // itemsBindingSource
            // 
            this.itemsBindingSource.Filter = "ReturRad = 'False'";
            this.itemsBindingSource.Position = 0;
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dataGrid1.ContextMenu = this.contextMenu1;
            this.dataGrid1.DataSource = this.itemsBindingSource;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 30);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 157);
            this.dataGrid1.TabIndex = 10;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.ModifyRow_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem4);
            this.contextMenu1.MenuItems.Add(this.menuItem6);
            this.contextMenu1.MenuItems.Add(this.removeMenuItem);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Ändra";
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Text = "Ta bort";
            this.removeMenuItem.Click += new System.EventHandler(this.RemoveItem_Click);
            // 
            // filteredPanel
            // 
            this.filteredPanel.Controls.Add(this.label6);
            this.filteredPanel.Controls.Add(this.resetButton);
            this.filteredPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filteredPanel.Location = new System.Drawing.Point(0, 0);
            this.filteredPanel.Name = "filteredPanel";
            this.filteredPanel.Size = new System.Drawing.Size(240, 30);
            this.filteredPanel.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "Mer än en träff";
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(161, 4);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(72, 20);
            this.resetButton.TabIndex = 0;
            this.resetButton.Text = "Återställ";
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.nyArtradButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 187);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 28);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(175, 5);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(58, 20);
            this.button4.TabIndex = 2;
            this.button4.Text = "Text";
            this.button4.Click += new System.EventHandler(this.AddTextRow_Click);
            // 
            // nyArtradButton
            // 
            this.nyArtradButton.Location = new System.Drawing.Point(64, 5);
            this.nyArtradButton.Name = "nyArtradButton";
            this.nyArtradButton.Size = new System.Drawing.Size(105, 20);
            this.nyArtradButton.TabIndex = 1;
            this.nyArtradButton.Text = "Lägg till rad";
            this.nyArtradButton.Click += new System.EventHandler(this.NyArtradButton_Click);
            // 
            // tabReturns
            // 
            this.tabReturns.Controls.Add(this.dataGrid2);
            this.tabReturns.Controls.Add(this.returnItemFilter);
            this.tabReturns.Controls.Add(this.panel4);
            this.tabReturns.Location = new System.Drawing.Point(0, 0);
            this.tabReturns.Name = "tabReturns";
            this.tabReturns.Size = new System.Drawing.Size(240, 215);
            this.tabReturns.Text = "Returer";
            // 
            // returnItemsBindingsource
            // 
            this.returnItemsBindingsource.Filter = "ReturRad = 'True'";
            // 
            // dataGrid2
            // 
            this.dataGrid2.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dataGrid2.ContextMenu = this.contextMenu1;
            this.dataGrid2.DataSource = this.returnItemsBindingsource;
            this.dataGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid2.Location = new System.Drawing.Point(0, 30);
            this.dataGrid2.Name = "dataGrid2";
            this.dataGrid2.Size = new System.Drawing.Size(240, 157);
            this.dataGrid2.TabIndex = 13;
            this.dataGrid2.DoubleClick += new System.EventHandler(this.ModifyRow_Click);
            // 
            // returnItemFilter
            // 
            this.returnItemFilter.Controls.Add(this.label2);
            this.returnItemFilter.Controls.Add(this.button1);
            this.returnItemFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.returnItemFilter.Location = new System.Drawing.Point(0, 0);
            this.returnItemFilter.Name = "returnItemFilter";
            this.returnItemFilter.Size = new System.Drawing.Size(240, 30);
            this.returnItemFilter.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Mer än en träff";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(161, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 20);
            this.button1.TabIndex = 0;
            this.button1.Text = "Återställ";
            this.button1.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button2);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 187);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 28);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(64, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 20);
            this.button2.TabIndex = 1;
            this.button2.Text = "Lägg till retur";
            this.button2.Click += new System.EventHandler(this.NyArtradButton_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(175, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(58, 20);
            this.button3.TabIndex = 0;
            this.button3.Text = "Text";
            this.button3.Click += new System.EventHandler(this.AddTextRow_Click);
            // 
            // tabSignatures
            // 
            this.tabSignatures.Controls.Add(this.areaSignature);
            this.tabSignatures.Controls.Add(this.textBox2);
            this.tabSignatures.Controls.Add(this.readabilityLabel);
            this.tabSignatures.Location = new System.Drawing.Point(0, 0);
            this.tabSignatures.Name = "tabSignatures";
            this.tabSignatures.Size = new System.Drawing.Size(240, 215);
            this.tabSignatures.Text = "Signatur";
            // 
            // areaSignature
            // 
            this.areaSignature.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.areaSignature.Location = new System.Drawing.Point(9, 7);
            this.areaSignature.Name = "areaSignature";
            this.areaSignature.Size = new System.Drawing.Size(224, 120);
            this.areaSignature.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderModelBindingSource, "SignaturePlainText", true));
            this.textBox2.Location = new System.Drawing.Point(9, 165);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(224, 21);
            this.textBox2.TabIndex = 12;
            // 
            // readabilityLabel
            // 
            this.readabilityLabel.Location = new System.Drawing.Point(9, 142);
            this.readabilityLabel.Name = "readabilityLabel";
            this.readabilityLabel.Size = new System.Drawing.Size(130, 20);
            this.readabilityLabel.Text = "Namnförtydligande";
            // 
            // DeliverOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "DeliverOrderForm";
            this.Text = "Leverans";
            this.Closed += new System.EventHandler(this.DeliverOrderForm_Closed);
            this.Load += new System.EventHandler(this.DeliverOrderForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabDelivery.ResumeLayout(false);
            this.filteredPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabReturns.ResumeLayout(false);
            this.returnItemFilter.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabSignatures.ResumeLayout(false);
            this.ResumeLayout(false);
            // Mono's DataGrid takes a current row only once it has a window, and the order's rows
            // are bound (SetModel) before the grids' tabs are shown: their windows are made here.
            System.IntPtr rowsGridHandle = this.dataGrid1.Handle;
            System.IntPtr returnsGridHandle = this.dataGrid2.Handle;

        }
    }
}
