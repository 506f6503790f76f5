namespace Logistik2Client.Dialogs
{
    partial class CreateBestForm
    {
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

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabHuvud;
        private System.Windows.Forms.Label supplierLabel;
        private System.Windows.Forms.TabPage tabRader;
        private System.Windows.Forms.TextBox levnrTB;
        private System.Windows.Forms.TextBox levnamnTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bestModelBindingSource;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabAdresser;
        private System.Windows.Forms.TextBox mailingAddress2TB;
        private System.Windows.Forms.TextBox mailingAddressTB;
        private System.Windows.Forms.DateTimePicker bestDate;
        private System.Windows.Forms.TextBox deliveryCountryPlainTB;
        private System.Windows.Forms.TextBox deliveryCityTB;
        private System.Windows.Forms.TextBox deliveryZIPTB;
        private System.Windows.Forms.TextBox deliveryAddress2TB;
        private System.Windows.Forms.TextBox deliveryAddressTB;
        private System.Windows.Forms.ComboBox mailCountryCodeCB;
        private System.Windows.Forms.TextBox mailingCountryTB;
        private System.Windows.Forms.TextBox mailingCityTB;
        private System.Windows.Forms.TextBox mailingZIPTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox supplierOrderNumberTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer scannerTimer;
        private System.Windows.Forms.Timer enableScannerTimer;
        private System.Windows.Forms.Button btnChangeSupplier;
        private System.Windows.Forms.BindingSource supplierReferencesBindingSource;
        private System.Windows.Forms.BindingSource mailCountryCodesBindingSource;
        private System.Windows.Forms.BindingSource deliveryCountryCodesBindingSource;
        private System.Windows.Forms.MenuItem saveToVismaMenuItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem cancelBestMenuItem;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.Button nyArtradButton;
        private System.Windows.Forms.Button nyTextradButton;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.TextBox mailingNameTB;
        private System.Windows.Forms.Panel deliveryAddressPanel;
        private System.Windows.Forms.Panel orderRecipientAddressPanel;
        private System.Windows.Forms.Label mailingAddressNameLabel;
        private System.Windows.Forms.TextBox deliveryNameTB;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Panel supplierDataPanel;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem changeBestModeToSupplier;
        private System.Windows.Forms.MenuItem changeBestModeToArticleSupplier;
        private System.Windows.Forms.Panel checkboxPanel;
        private System.Windows.Forms.CheckBox modifyDeliveryAddress;
        private System.Windows.Forms.Label deliveryAddressLabel;
    }
}
