namespace Logistik2Client.Dialogs
{
    partial class EditOrderForDeliveryRowForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.okMenuItem = new System.Windows.Forms.MenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.deliveryOrderRowModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.labelToDelivery = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.unitvalueLabel = new System.Windows.Forms.Label();
            this.unitlabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelBenValue = new System.Windows.Forms.Label();
            this.labelArticleNumberValue = new System.Windows.Forms.Label();
            this.articlenumberLabel = new System.Windows.Forms.Label();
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
            this.panel2.SuspendLayout();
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 214);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.labelToDelivery);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 191);
            this.tabPage1.Text = "Grunduppgifter";
            // 
            // deliveryOrderRowModelBindingSource
            // 
            this.deliveryOrderRowModelBindingSource.DataSource = typeof(Logistik2Client.Models.DeliveryOrderRowModel);
            // 
            // label1
            // 
            this.label1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderRowModelBindingSource, "UrsprungligtAntal", true));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(136, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 18);
            this.label1.Visible = false;
            // 
            // labelToDelivery
            // 
            this.labelToDelivery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelToDelivery.Location = new System.Drawing.Point(7, 152);
            this.labelToDelivery.Name = "labelToDelivery";
            this.labelToDelivery.Size = new System.Drawing.Size(123, 16);
            this.labelToDelivery.Text = "Antal att leverera";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.unitvalueLabel);
            this.panel4.Controls.Add(this.unitlabel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 54);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 52);
            // 
            // unitvalueLabel
            // 
            this.unitvalueLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderRowModelBindingSource, "Unit", true));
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
            // panel2
            // 
            this.panel2.Controls.Add(this.labelBenValue);
            this.panel2.Controls.Add(this.labelArticleNumberValue);
            this.panel2.Controls.Add(this.articlenumberLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 54);
            // 
            // labelBenValue
            // 
            this.labelBenValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderRowModelBindingSource, "Text", true));
            this.labelBenValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelBenValue.Location = new System.Drawing.Point(7, 23);
            this.labelBenValue.Name = "labelBenValue";
            this.labelBenValue.Size = new System.Drawing.Size(219, 26);
            // 
            // labelArticleNumberValue
            // 
            this.labelArticleNumberValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderRowModelBindingSource, "Artnr", true));
            this.labelArticleNumberValue.Location = new System.Drawing.Point(73, 4);
            this.labelArticleNumberValue.Name = "labelArticleNumberValue";
            this.labelArticleNumberValue.Size = new System.Drawing.Size(153, 18);
            // 
            // articlenumberLabel
            // 
            this.articlenumberLabel.Location = new System.Drawing.Point(7, 4);
            this.articlenumberLabel.Name = "articlenumberLabel";
            this.articlenumberLabel.Size = new System.Drawing.Size(67, 19);
            this.articlenumberLabel.Text = "Artnr";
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
            this.minusbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.minusbutton.Location = new System.Drawing.Point(32, 29);
            this.minusbutton.Name = "minusbutton";
            this.minusbutton.Size = new System.Drawing.Size(24, 20);
            this.minusbutton.TabIndex = 31;
            this.minusbutton.Text = "-";
            this.minusbutton.Click += new System.EventHandler(this.MinusBtn_Click);
            // 
            // clearbutton
            // 
            this.clearbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.clearbutton.Location = new System.Drawing.Point(62, 29);
            this.clearbutton.Name = "clearbutton";
            this.clearbutton.Size = new System.Drawing.Size(24, 20);
            this.clearbutton.TabIndex = 32;
            this.clearbutton.Text = "C";
            this.clearbutton.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // kommabutton
            // 
            this.kommabutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.kommabutton.Location = new System.Drawing.Point(2, 29);
            this.kommabutton.Name = "kommabutton";
            this.kommabutton.Size = new System.Drawing.Size(24, 20);
            this.kommabutton.TabIndex = 20;
            this.kommabutton.Text = ",";
            this.kommabutton.Click += new System.EventHandler(this.KommaBtn_Click);
            // 
            // nollbutton
            // 
            this.nollbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.nollbutton.Location = new System.Drawing.Point(212, 29);
            this.nollbutton.Name = "nollbutton";
            this.nollbutton.Size = new System.Drawing.Size(24, 20);
            this.nollbutton.TabIndex = 19;
            this.nollbutton.Text = "0";
            this.nollbutton.Click += new System.EventHandler(this.nollaBtn_Click);
            // 
            // niobutton
            // 
            this.niobutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.niobutton.Location = new System.Drawing.Point(182, 29);
            this.niobutton.Name = "niobutton";
            this.niobutton.Size = new System.Drawing.Size(24, 20);
            this.niobutton.TabIndex = 21;
            this.niobutton.Text = "9";
            this.niobutton.Click += new System.EventHandler(this.ButtonNio_Click);
            // 
            // attabutton
            // 
            this.attabutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.attabutton.Location = new System.Drawing.Point(152, 29);
            this.attabutton.Name = "attabutton";
            this.attabutton.Size = new System.Drawing.Size(24, 20);
            this.attabutton.TabIndex = 22;
            this.attabutton.Text = "8";
            this.attabutton.Click += new System.EventHandler(this.AttaBtn_Click);
            // 
            // fembutton
            // 
            this.fembutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fembutton.Location = new System.Drawing.Point(212, 2);
            this.fembutton.Name = "fembutton";
            this.fembutton.Size = new System.Drawing.Size(24, 20);
            this.fembutton.TabIndex = 23;
            this.fembutton.Text = "5";
            this.fembutton.Click += new System.EventHandler(this.Fembutton_Click);
            // 
            // sjubutton
            // 
            this.sjubutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.sjubutton.Location = new System.Drawing.Point(122, 29);
            this.sjubutton.Name = "sjubutton";
            this.sjubutton.Size = new System.Drawing.Size(24, 20);
            this.sjubutton.TabIndex = 24;
            this.sjubutton.Text = "7";
            this.sjubutton.Click += new System.EventHandler(this.SjuBtn_Click);
            // 
            // sexbutton
            // 
            this.sexbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.sexbutton.Location = new System.Drawing.Point(92, 29);
            this.sexbutton.Name = "sexbutton";
            this.sexbutton.Size = new System.Drawing.Size(24, 20);
            this.sexbutton.TabIndex = 25;
            this.sexbutton.Text = "6";
            this.sexbutton.Click += new System.EventHandler(this.SexBtn_Click);
            // 
            // fyrabutton
            // 
            this.fyrabutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fyrabutton.Location = new System.Drawing.Point(182, 3);
            this.fyrabutton.Name = "fyrabutton";
            this.fyrabutton.Size = new System.Drawing.Size(24, 20);
            this.fyrabutton.TabIndex = 26;
            this.fyrabutton.Text = "4";
            this.fyrabutton.Click += new System.EventHandler(this.FyraBtn_Click);
            // 
            // trebutton
            // 
            this.trebutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.trebutton.Location = new System.Drawing.Point(152, 3);
            this.trebutton.Name = "trebutton";
            this.trebutton.Size = new System.Drawing.Size(24, 20);
            this.trebutton.TabIndex = 27;
            this.trebutton.Text = "3";
            this.trebutton.Click += new System.EventHandler(this.TreBtn_Click);
            // 
            // tvabutton
            // 
            this.tvabutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tvabutton.Location = new System.Drawing.Point(122, 3);
            this.tvabutton.Name = "tvabutton";
            this.tvabutton.Size = new System.Drawing.Size(24, 20);
            this.tvabutton.TabIndex = 28;
            this.tvabutton.Text = "2";
            this.tvabutton.Click += new System.EventHandler(this.tvaBtn_Click);
            // 
            // ettbutton
            // 
            this.ettbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ettbutton.Location = new System.Drawing.Point(92, 3);
            this.ettbutton.Name = "ettbutton";
            this.ettbutton.Size = new System.Drawing.Size(24, 20);
            this.ettbutton.TabIndex = 29;
            this.ettbutton.Text = "1";
            this.ettbutton.Click += new System.EventHandler(this.EttBtn_Click);
            // 
            // antalTB
            // 
            this.antalTB.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.antalTB.BackColor = System.Drawing.SystemColors.ControlLight;
            this.antalTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.deliveryOrderRowModelBindingSource, "LevAntal", true));
            this.antalTB.Location = new System.Drawing.Point(4, 2);
            this.antalTB.Name = "antalTB";
            this.antalTB.Size = new System.Drawing.Size(82, 21);
            this.antalTB.TabIndex = 30;
            this.antalTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.antalTB_KeyDown);
            // 
            // EditOrderForDeliveryRowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "EditOrderForDeliveryRowForm";
            this.Text = "Artikelrad";
            this.Load += new System.EventHandler(this.EditOrderForDeliveryRowForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditOrderForDeliveryRowForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditOrderForDeliveryRowForm_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelBenValue;
        private System.Windows.Forms.Label labelArticleNumberValue;
        private System.Windows.Forms.Label articlenumberLabel;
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
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.MenuItem cancelMenuItem;
        private System.Windows.Forms.MenuItem okMenuItem;
        private System.Windows.Forms.BindingSource deliveryOrderRowModelBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelToDelivery;
    }
}
