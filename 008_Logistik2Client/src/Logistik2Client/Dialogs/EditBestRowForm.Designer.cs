namespace Logistik2Client.Dialogs
{
    partial class EditBestRowForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.okMenuItem = new System.Windows.Forms.MenuItem();
            this.bestRowModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.selectedSupplierTextBox = new System.Windows.Forms.TextBox();
            this.labelSelectedSupplier = new System.Windows.Forms.Label();
            this.unitvalueLabel = new System.Windows.Forms.Label();
            this.unitlabel = new System.Windows.Forms.Label();
            this.labelUnitValue = new System.Windows.Forms.Label();
            this.otherNameLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DispLbl = new System.Windows.Forms.Label();
            this.PrisLbl = new System.Windows.Forms.Label();
            this.lblDisp = new System.Windows.Forms.Label();
            this.lblPris = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelBenValue = new System.Windows.Forms.Label();
            this.labelArticleNumberValue = new System.Windows.Forms.Label();
            this.articlenumberLabel = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.mainsupplierLabel = new System.Windows.Forms.Label();
            this.mainsupplierValueLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.minusbutton = new System.Windows.Forms.Button();
            this.clearbutton = new System.Windows.Forms.Button();
            this.kommabutton = new System.Windows.Forms.Button();
            this.nollbutton = new System.Windows.Forms.Button();
            this.niobutton = new System.Windows.Forms.Button();
            this.attabutton = new System.Windows.Forms.Button();
            this.fembutton = new System.Windows.Forms.Button();
            this.sjubutton = new System.Windows.Forms.Button();
            this.sexbutton = new System.Windows.Forms.Button();
            this.fyrabutton = new System.Windows.Forms.Button();
            this.trebutton = new System.Windows.Forms.Button();
            this.tvabutton = new System.Windows.Forms.Button();
            this.ettbutton = new System.Windows.Forms.Button();
            this.antalTB = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okMenuItem);
            // 
            // cancelMenuItem
            // 
            this.cancelMenuItem.Text = "Avbryt";
            this.cancelMenuItem.Click += new System.EventHandler(this.MenuCancel_Click);
            // 
            // okMenuItem
            // 
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new System.EventHandler(this.MenuOK_Click);
            // 
            // bestRowModelBindingSource
            // 
            this.bestRowModelBindingSource.DataSource = typeof(Logistik2Client.Models.BestRowModel);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 214);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 191);
            this.tabPage1.Text = "Grunduppgifter";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.selectedSupplierTextBox);
            this.panel4.Controls.Add(this.labelSelectedSupplier);
            this.panel4.Controls.Add(this.unitvalueLabel);
            this.panel4.Controls.Add(this.unitlabel);
            this.panel4.Controls.Add(this.labelUnitValue);
            this.panel4.Controls.Add(this.otherNameLabel);
            this.panel4.Location = new System.Drawing.Point(2, 54);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(237, 74);
            // 
            // selectedSupplierTextBox
            // 
            this.selectedSupplierTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "Supplier", true));
            this.selectedSupplierTextBox.Enabled = false;
            this.selectedSupplierTextBox.Location = new System.Drawing.Point(85, 44);
            this.selectedSupplierTextBox.Name = "selectedSupplierTextBox";
            this.selectedSupplierTextBox.Size = new System.Drawing.Size(139, 21);
            this.selectedSupplierTextBox.TabIndex = 20;
            this.selectedSupplierTextBox.Text = "Not yet implemented";
            this.selectedSupplierTextBox.Visible = false;
            // 
            // labelSelectedSupplier
            // 
            this.labelSelectedSupplier.Location = new System.Drawing.Point(5, 47);
            this.labelSelectedSupplier.Name = "labelSelectedSupplier";
            this.labelSelectedSupplier.Size = new System.Drawing.Size(68, 18);
            this.labelSelectedSupplier.Text = "Leverantör";
            this.labelSelectedSupplier.Visible = false;
            // 
            // unitvalueLabel
            // 
            this.unitvalueLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "Unit", true));
            this.unitvalueLabel.Location = new System.Drawing.Point(71, 23);
            this.unitvalueLabel.Name = "unitvalueLabel";
            this.unitvalueLabel.Size = new System.Drawing.Size(57, 18);
            this.unitvalueLabel.Visible = false;
            // 
            // unitlabel
            // 
            this.unitlabel.Location = new System.Drawing.Point(5, 23);
            this.unitlabel.Name = "unitlabel";
            this.unitlabel.Size = new System.Drawing.Size(50, 18);
            this.unitlabel.Text = "Enhet";
            this.unitlabel.Visible = false;
            // 
            // labelUnitValue
            // 
            this.labelUnitValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "AlternativeText", true));
            this.labelUnitValue.Location = new System.Drawing.Point(71, 0);
            this.labelUnitValue.Name = "labelUnitValue";
            this.labelUnitValue.Size = new System.Drawing.Size(153, 18);
            // 
            // otherNameLabel
            // 
            this.otherNameLabel.Location = new System.Drawing.Point(5, 0);
            this.otherNameLabel.Name = "otherNameLabel";
            this.otherNameLabel.Size = new System.Drawing.Size(50, 18);
            this.otherNameLabel.Text = "Annan";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.DispLbl);
            this.panel3.Controls.Add(this.PrisLbl);
            this.panel3.Controls.Add(this.lblDisp);
            this.panel3.Controls.Add(this.lblPris);
            this.panel3.Location = new System.Drawing.Point(1, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(237, 66);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(161, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 20);
            this.label6.Text = "Max";
            // 
            // label5
            // 
            this.label5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "StockMinBest", true));
            this.label5.Location = new System.Drawing.Point(90, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.Text = "Best punkt";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(90, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.Text = "Min";
            // 
            // label3
            // 
            this.label3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "StockOrderPoint", true));
            this.label3.Location = new System.Drawing.Point(6, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            // 
            // label4
            // 
            this.label4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "StockMaxLevel", true));
            this.label4.Location = new System.Drawing.Point(161, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            // 
            // DispLbl
            // 
            this.DispLbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DispLbl.Location = new System.Drawing.Point(6, 7);
            this.DispLbl.Name = "DispLbl";
            this.DispLbl.Size = new System.Drawing.Size(40, 16);
            this.DispLbl.Text = "Disp";
            // 
            // PrisLbl
            // 
            this.PrisLbl.Location = new System.Drawing.Point(91, 7);
            this.PrisLbl.Name = "PrisLbl";
            this.PrisLbl.Size = new System.Drawing.Size(55, 20);
            this.PrisLbl.Text = "I lager";
            // 
            // lblDisp
            // 
            this.lblDisp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "Disponibelt", true));
            this.lblDisp.Location = new System.Drawing.Point(42, 7);
            this.lblDisp.Name = "lblDisp";
            this.lblDisp.Size = new System.Drawing.Size(56, 16);
            // 
            // lblPris
            // 
            this.lblPris.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "InStock", true));
            this.lblPris.Location = new System.Drawing.Point(161, 7);
            this.lblPris.Name = "lblPris";
            this.lblPris.Size = new System.Drawing.Size(64, 16);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelBenValue);
            this.panel2.Controls.Add(this.labelArticleNumberValue);
            this.panel2.Controls.Add(this.articlenumberLabel);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 50);
            // 
            // labelBenValue
            // 
            this.labelBenValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "Text", true));
            this.labelBenValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelBenValue.Location = new System.Drawing.Point(6, 24);
            this.labelBenValue.Name = "labelBenValue";
            this.labelBenValue.Size = new System.Drawing.Size(219, 26);
            // 
            // labelArticleNumberValue
            // 
            this.labelArticleNumberValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "Artnr", true));
            this.labelArticleNumberValue.Location = new System.Drawing.Point(72, 3);
            this.labelArticleNumberValue.Name = "labelArticleNumberValue";
            this.labelArticleNumberValue.Size = new System.Drawing.Size(153, 18);
            // 
            // articlenumberLabel
            // 
            this.articlenumberLabel.Location = new System.Drawing.Point(6, 3);
            this.articlenumberLabel.Name = "articlenumberLabel";
            this.articlenumberLabel.Size = new System.Drawing.Size(67, 18);
            this.articlenumberLabel.Text = "Artnr";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.mainsupplierLabel);
            this.tabPage2.Controls.Add(this.mainsupplierValueLabel);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(232, 188);
            this.tabPage2.Text = "Övrigt";
            // 
            // mainsupplierLabel
            // 
            this.mainsupplierLabel.Location = new System.Drawing.Point(7, 4);
            this.mainsupplierLabel.Name = "mainsupplierLabel";
            this.mainsupplierLabel.Size = new System.Drawing.Size(79, 18);
            this.mainsupplierLabel.Text = "Huvudlev.";
            // 
            // mainsupplierValueLabel
            // 
            this.mainsupplierValueLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "MainSupplier", true));
            this.mainsupplierValueLabel.Location = new System.Drawing.Point(87, 4);
            this.mainsupplierValueLabel.Name = "mainsupplierValueLabel";
            this.mainsupplierValueLabel.Size = new System.Drawing.Size(119, 18);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.minusbutton);
            this.panel1.Controls.Add(this.clearbutton);
            this.panel1.Controls.Add(this.kommabutton);
            this.panel1.Controls.Add(this.nollbutton);
            this.panel1.Controls.Add(this.niobutton);
            this.panel1.Controls.Add(this.attabutton);
            this.panel1.Controls.Add(this.fembutton);
            this.panel1.Controls.Add(this.sjubutton);
            this.panel1.Controls.Add(this.sexbutton);
            this.panel1.Controls.Add(this.fyrabutton);
            this.panel1.Controls.Add(this.trebutton);
            this.panel1.Controls.Add(this.tvabutton);
            this.panel1.Controls.Add(this.ettbutton);
            this.panel1.Controls.Add(this.antalTB);
            this.panel1.Location = new System.Drawing.Point(0, 217);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 50);
            // 
            // minusbutton
            // 
            this.minusbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.minusbutton.Location = new System.Drawing.Point(32, 29);
            this.minusbutton.Name = "minusbutton";
            this.minusbutton.Size = new System.Drawing.Size(24, 20);
            this.minusbutton.TabIndex = 31;
            this.minusbutton.Text = "-";
            this.minusbutton.Click += new System.EventHandler(this.MinusBtn_Click);
            // 
            // clearbutton
            // 
            this.clearbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.clearbutton.Location = new System.Drawing.Point(62, 29);
            this.clearbutton.Name = "clearbutton";
            this.clearbutton.Size = new System.Drawing.Size(24, 20);
            this.clearbutton.TabIndex = 32;
            this.clearbutton.Text = "C";
            this.clearbutton.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // kommabutton
            // 
            this.kommabutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kommabutton.Location = new System.Drawing.Point(2, 29);
            this.kommabutton.Name = "kommabutton";
            this.kommabutton.Size = new System.Drawing.Size(24, 20);
            this.kommabutton.TabIndex = 20;
            this.kommabutton.Text = ",";
            this.kommabutton.Click += new System.EventHandler(this.KommaBtn_Click);
            // 
            // nollbutton
            // 
            this.nollbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nollbutton.Location = new System.Drawing.Point(212, 29);
            this.nollbutton.Name = "nollbutton";
            this.nollbutton.Size = new System.Drawing.Size(24, 20);
            this.nollbutton.TabIndex = 19;
            this.nollbutton.Text = "0";
            this.nollbutton.Click += new System.EventHandler(this.nollaBtn_Click);
            // 
            // niobutton
            // 
            this.niobutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.niobutton.Location = new System.Drawing.Point(182, 29);
            this.niobutton.Name = "niobutton";
            this.niobutton.Size = new System.Drawing.Size(24, 20);
            this.niobutton.TabIndex = 21;
            this.niobutton.Text = "9";
            this.niobutton.Click += new System.EventHandler(this.ButtonNio_Click);
            // 
            // attabutton
            // 
            this.attabutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.attabutton.Location = new System.Drawing.Point(152, 29);
            this.attabutton.Name = "attabutton";
            this.attabutton.Size = new System.Drawing.Size(24, 20);
            this.attabutton.TabIndex = 22;
            this.attabutton.Text = "8";
            this.attabutton.Click += new System.EventHandler(this.AttaBtn_Click);
            // 
            // fembutton
            // 
            this.fembutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fembutton.Location = new System.Drawing.Point(212, 2);
            this.fembutton.Name = "fembutton";
            this.fembutton.Size = new System.Drawing.Size(24, 20);
            this.fembutton.TabIndex = 23;
            this.fembutton.Text = "5";
            this.fembutton.Click += new System.EventHandler(this.Fembutton_Click);
            // 
            // sjubutton
            // 
            this.sjubutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sjubutton.Location = new System.Drawing.Point(122, 29);
            this.sjubutton.Name = "sjubutton";
            this.sjubutton.Size = new System.Drawing.Size(24, 20);
            this.sjubutton.TabIndex = 24;
            this.sjubutton.Text = "7";
            this.sjubutton.Click += new System.EventHandler(this.SjuBtn_Click);
            // 
            // sexbutton
            // 
            this.sexbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sexbutton.Location = new System.Drawing.Point(92, 29);
            this.sexbutton.Name = "sexbutton";
            this.sexbutton.Size = new System.Drawing.Size(24, 20);
            this.sexbutton.TabIndex = 25;
            this.sexbutton.Text = "6";
            this.sexbutton.Click += new System.EventHandler(this.SexBtn_Click);
            // 
            // fyrabutton
            // 
            this.fyrabutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fyrabutton.Location = new System.Drawing.Point(182, 3);
            this.fyrabutton.Name = "fyrabutton";
            this.fyrabutton.Size = new System.Drawing.Size(24, 20);
            this.fyrabutton.TabIndex = 26;
            this.fyrabutton.Text = "4";
            this.fyrabutton.Click += new System.EventHandler(this.FyraBtn_Click);
            // 
            // trebutton
            // 
            this.trebutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trebutton.Location = new System.Drawing.Point(152, 3);
            this.trebutton.Name = "trebutton";
            this.trebutton.Size = new System.Drawing.Size(24, 20);
            this.trebutton.TabIndex = 27;
            this.trebutton.Text = "3";
            this.trebutton.Click += new System.EventHandler(this.TreBtn_Click);
            // 
            // tvabutton
            // 
            this.tvabutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tvabutton.Location = new System.Drawing.Point(122, 3);
            this.tvabutton.Name = "tvabutton";
            this.tvabutton.Size = new System.Drawing.Size(24, 20);
            this.tvabutton.TabIndex = 28;
            this.tvabutton.Text = "2";
            this.tvabutton.Click += new System.EventHandler(this.tvaBtn_Click);
            // 
            // ettbutton
            // 
            this.ettbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ettbutton.Location = new System.Drawing.Point(92, 3);
            this.ettbutton.Name = "ettbutton";
            this.ettbutton.Size = new System.Drawing.Size(24, 20);
            this.ettbutton.TabIndex = 29;
            this.ettbutton.Text = "1";
            this.ettbutton.Click += new System.EventHandler(this.EttBtn_Click);
            // 
            // antalTB
            // 
            this.antalTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.antalTB.BackColor = System.Drawing.SystemColors.ControlLight;
            this.antalTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "BestAntal", true));
            this.antalTB.Location = new System.Drawing.Point(4, 2);
            this.antalTB.Name = "antalTB";
            this.antalTB.Size = new System.Drawing.Size(82, 21);
            this.antalTB.TabIndex = 30;
            this.antalTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.antalTB_KeyDown);
            // 
            // EditBestRowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "EditBestRowForm";
            this.Text = "Artikelrad";
            this.Load += new System.EventHandler(this.EditBestRowForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditBestRowForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditBestRowForm_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.BindingSource bestRowModelBindingSource;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label labelUnitValue;
        private System.Windows.Forms.Label labelBenValue;
        private System.Windows.Forms.Label labelArticleNumberValue;
        private System.Windows.Forms.Label otherNameLabel;
        private System.Windows.Forms.Label articlenumberLabel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Button minusbutton;
        private System.Windows.Forms.Button clearbutton;
        private System.Windows.Forms.Button kommabutton;
        private System.Windows.Forms.Button nollbutton;
        private System.Windows.Forms.Button niobutton;
        private System.Windows.Forms.Button attabutton;
        private System.Windows.Forms.Button fembutton;
        private System.Windows.Forms.Button sjubutton;
        private System.Windows.Forms.Button sexbutton;
        private System.Windows.Forms.Button fyrabutton;
        private System.Windows.Forms.Button trebutton;
        private System.Windows.Forms.Button tvabutton;
        private System.Windows.Forms.Button ettbutton;
        private System.Windows.Forms.TextBox antalTB;
        private System.Windows.Forms.Label unitvalueLabel;
        private System.Windows.Forms.Label unitlabel;
        private System.Windows.Forms.Label lblDisp;
        private System.Windows.Forms.Label lblPris;
        private System.Windows.Forms.MenuItem cancelMenuItem;
        private System.Windows.Forms.MenuItem okMenuItem;
        private System.Windows.Forms.TextBox selectedSupplierTextBox;
        private System.Windows.Forms.Label labelSelectedSupplier;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label DispLbl;
        private System.Windows.Forms.Label PrisLbl;
        private System.Windows.Forms.Label mainsupplierLabel;
        private System.Windows.Forms.Label mainsupplierValueLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
    }
}
