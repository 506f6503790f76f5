using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlTypes;
using NorriNia;
using NorriNia.Models;

namespace NorriNia
{
	public partial class OrderFrm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.AdressLbl = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.miFile = new System.Windows.Forms.MenuItem();
			this.saveAsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.saveAsOfferItem = new System.Windows.Forms.MenuItem();
			this.saveAsOfferLine = new System.Windows.Forms.MenuItem();
			this.miSaveOrderAsTemplate = new System.Windows.Forms.MenuItem();
			this.miTempStorage = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miSearchCustomer = new System.Windows.Forms.MenuItem();
			this.miNewCustomer = new System.Windows.Forms.MenuItem();
			this.OrderSidor = new System.Windows.Forms.TabControl();
			this.OrderhuvudSida = new System.Windows.Forms.TabPage();
			this.referenceNoTB = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.CBProject = new System.Windows.Forms.ComboBox();
			this.resEnhCB = new System.Windows.Forms.ComboBox();
			this.saljareCB = new System.Windows.Forms.ComboBox();
			this.errefCB = new System.Windows.Forms.ComboBox();
			this.varrefCB = new System.Windows.Forms.ComboBox();
			this.LevDatumPicker = new System.Windows.Forms.DateTimePicker();
			this.LevsattCB = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.KompLbl = new System.Windows.Forms.Label();
			this.MarkeTB = new System.Windows.Forms.TextBox();
			this.MarkeLbl = new System.Windows.Forms.Label();
			this.sokBtn = new System.Windows.Forms.Button();
			this.NamnTB = new System.Windows.Forms.TextBox();
			this.kundnrTb = new System.Windows.Forms.TextBox();
			this.KundnamnLbl = new System.Windows.Forms.Label();
			this.KundnrLbl = new System.Windows.Forms.Label();
			this.OrderraderSida = new System.Windows.Forms.TabPage();
			this.ArtiklarLista = new System.Windows.Forms.DataGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.AndraBtn = new System.Windows.Forms.Button();
			this.RaderaRad = new System.Windows.Forms.Button();
			this.TxtBtn = new System.Windows.Forms.Button();
			this.totDT = new System.Windows.Forms.Label();
			this.totLbl = new System.Windows.Forms.Label();
			this.SokArtBtn = new System.Windows.Forms.Button();
			this.SaveBtn = new System.Windows.Forms.Button();
			this.AdresserTab = new System.Windows.Forms.TabPage();
			this.LAdr1TB = new System.Windows.Forms.TextBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(components);
			this.LAdrNamnTB = new System.Windows.Forms.ComboBox();
			this.TBLevLandKlartext = new System.Windows.Forms.TextBox();
			this.CBLevLandKod = new System.Windows.Forms.ComboBox();
			this.TBLandKlartext = new System.Windows.Forms.TextBox();
			this.CBLandKod = new System.Windows.Forms.ComboBox();
			this.LevAdrLbl = new System.Windows.Forms.Label();
			this.LOrtTB = new System.Windows.Forms.TextBox();
			this.LPostnrTB = new System.Windows.Forms.TextBox();
			this.LAdr2TB = new System.Windows.Forms.TextBox();
			this.PostadressLBl = new System.Windows.Forms.Label();
			this.OrtTB = new System.Windows.Forms.TextBox();
			this.PostnrTB = new System.Windows.Forms.TextBox();
			this.Adress2TB = new System.Windows.Forms.TextBox();
			this.AdressTB = new System.Windows.Forms.TextBox();
			this.Faxpage = new System.Windows.Forms.TabPage();
			this.MobilTB = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.Tele2TB = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.Tele1TB = new System.Windows.Forms.TextBox();
			this.btnUppdateraKredit = new System.Windows.Forms.Button();
			this.FodranTB = new System.Windows.Forms.TextBox();
			this.KreditTB = new System.Windows.Forms.TextBox();
			this.FodranLbl = new System.Windows.Forms.Label();
			this.KreditLBl = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.EpostTb = new System.Windows.Forms.TextBox();
			this.FaxTb = new System.Windows.Forms.TextBox();
			this.tabFlaggor = new System.Windows.Forms.TabPage();
			this.CheFakturerad = new System.Windows.Forms.CheckBox();
			this.CheMakulerad = new System.Windows.Forms.CheckBox();
			this.CheOrdererk = new System.Windows.Forms.CheckBox();
			this.ChePlocklista = new System.Windows.Forms.CheckBox();
			this.CheEjKlar = new System.Windows.Forms.CheckBox();
			this.CheLevererad = new System.Windows.Forms.CheckBox();
			this.CheFoljesedel = new System.Windows.Forms.CheckBox();
			this.CBSpeditor = new System.Windows.Forms.ComboBox();
			this.CBBetalVillkor = new System.Windows.Forms.ComboBox();
			this.CBLevvillkor = new System.Windows.Forms.ComboBox();
			this.tabSignature = new System.Windows.Forms.TabPage();
			this.signatureCountTB = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.clearButton = new System.Windows.Forms.Button();
			this.saveButton2 = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.areaSignature = new System.Windows.Forms.Panel();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel6 = new System.Windows.Forms.Panel();
			this.picklistBCCTB = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.picklistRecipientTB = new System.Windows.Forms.TextBox();
			this.picklistPrinterCB = new System.Windows.Forms.ComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.picklistPrintCB = new System.Windows.Forms.CheckBox();
			this.picklistSendMailCB = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.dispatchNoteBCCTB = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.dispatchNoteEmailRecipientTB = new System.Windows.Forms.TextBox();
			this.dispatchNotePrinterCB = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.dispatchNotePrintCB = new System.Windows.Forms.CheckBox();
			this.dispatchNoteSendMailCB = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.orderAckPrintCB = new System.Windows.Forms.CheckBox();
			this.orderAckBCCTB = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.orderAckEmailRecipientTB = new System.Windows.Forms.TextBox();
			this.orderAckPrinterCB = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.orderAckSendMailCB = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.rutPeopleBindingSource = new System.Windows.Forms.BindingSource(components);
			this.taxReductionGrid = new System.Windows.Forms.DataGrid();
			this.taxContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.taxreductionEstateNoTB = new System.Windows.Forms.TextBox();
			this.taxreductionEstateAssNoTB = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.taxreductionROTCB = new System.Windows.Forms.CheckBox();
			this.taxreductionRUTCB = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(components);
			this.ordermodelBindingSource = new System.Windows.Forms.BindingSource(components);
			this.projectSource = new System.Windows.Forms.BindingSource(components);
			this.closeTimer = new System.Windows.Forms.Timer();
			this.splashControl1 = new NorriNia.UserControls.SplashControl();
			this.panelSave = new System.Windows.Forms.Panel();
			this.button3 = new System.Windows.Forms.Button();
			this.OrderSidor.SuspendLayout();
			this.OrderhuvudSida.SuspendLayout();
			this.OrderraderSida.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.AdresserTab.SuspendLayout();
			this.Faxpage.SuspendLayout();
			this.tabFlaggor.SuspendLayout();
			this.tabSignature.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panelSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			// 
			// AdressLbl
			// 
			this.AdressLbl.Location = new System.Drawing.Point(0, 0);
			this.AdressLbl.Name = "AdressLbl";
			this.AdressLbl.Size = new System.Drawing.Size(100, 20);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.miFile);
			this.mainMenu1.MenuItems.Add(this.menuItem4);
			// 
			// miFile
			// 
			this.miFile.MenuItems.Add(this.saveAsMenuItem);
			this.miFile.MenuItems.Add(this.menuItem7);
			this.miFile.MenuItems.Add(this.miExit);
			this.miFile.Text = "Arkiv";
			// 
			// saveAsMenuItem
			// 
			this.saveAsMenuItem.MenuItems.Add(this.menuItem2);
			this.saveAsMenuItem.MenuItems.Add(this.menuItem5);
			this.saveAsMenuItem.MenuItems.Add(this.saveAsOfferItem);
			this.saveAsMenuItem.MenuItems.Add(this.saveAsOfferLine);
			this.saveAsMenuItem.MenuItems.Add(this.miSaveOrderAsTemplate);
			this.saveAsMenuItem.MenuItems.Add(this.miTempStorage);
			this.saveAsMenuItem.Text = "Spara som";
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Order";
			this.menuItem2.Click += new System.EventHandler(this.MiSaveOrder_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// saveAsOfferItem
			// 
			this.saveAsOfferItem.Text = "Offert";
			this.saveAsOfferItem.Click += new System.EventHandler(this.MiSaveOffer_Click);
			// 
			// saveAsOfferLine
			// 
			this.saveAsOfferLine.Text = "-";
			// 
			// miSaveOrderAsTemplate
			// 
			this.miSaveOrderAsTemplate.Text = "Spara som mall";
			this.miSaveOrderAsTemplate.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// miTempStorage
			// 
			this.miTempStorage.Text = "Temporär lagra order";
			this.miTempStorage.Click += new System.EventHandler(this.miTempStorage_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "-";
			// 
			// miExit
			// 
			this.miExit.Text = "Stäng";
			this.miExit.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.MenuItems.Add(this.miSearchCustomer);
			this.menuItem4.MenuItems.Add(this.miNewCustomer);
			this.menuItem4.Text = "Kund";
			// 
			// miSearchCustomer
			// 
			this.miSearchCustomer.Text = "Sök";
			this.miSearchCustomer.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// miNewCustomer
			// 
			this.miNewCustomer.Text = "Ny";
			this.miNewCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
			// 
			// OrderSidor
			// 
			this.OrderSidor.Controls.Add(this.OrderhuvudSida);
			this.OrderSidor.Controls.Add(this.OrderraderSida);
			this.OrderSidor.Controls.Add(this.AdresserTab);
			this.OrderSidor.Controls.Add(this.Faxpage);
			this.OrderSidor.Controls.Add(this.tabFlaggor);
			this.OrderSidor.Controls.Add(this.tabSignature);
			this.OrderSidor.Controls.Add(this.tabPage1);
			this.OrderSidor.Controls.Add(this.tabPage2);
			this.OrderSidor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OrderSidor.Location = new System.Drawing.Point(0, 20);
			this.OrderSidor.Name = "OrderSidor";
			this.OrderSidor.SelectedIndex = 0;
			this.OrderSidor.Size = new System.Drawing.Size(240, 248);
			this.OrderSidor.TabIndex = 1;
			// 
			// OrderhuvudSida
			// 
			this.OrderhuvudSida.AutoScroll = true;
			this.OrderhuvudSida.AutoScrollMargin = new System.Drawing.Size(0, 140);
			this.OrderhuvudSida.Controls.Add(this.referenceNoTB);
			this.OrderhuvudSida.Controls.Add(this.label27);
			this.OrderhuvudSida.Controls.Add(this.CBProject);
			this.OrderhuvudSida.Controls.Add(this.resEnhCB);
			this.OrderhuvudSida.Controls.Add(this.saljareCB);
			this.OrderhuvudSida.Controls.Add(this.errefCB);
			this.OrderhuvudSida.Controls.Add(this.varrefCB);
			this.OrderhuvudSida.Controls.Add(this.LevDatumPicker);
			this.OrderhuvudSida.Controls.Add(this.LevsattCB);
			this.OrderhuvudSida.Controls.Add(this.label15);
			this.OrderhuvudSida.Controls.Add(this.label8);
			this.OrderhuvudSida.Controls.Add(this.label7);
			this.OrderhuvudSida.Controls.Add(this.label6);
			this.OrderhuvudSida.Controls.Add(this.label5);
			this.OrderhuvudSida.Controls.Add(this.label2);
			this.OrderhuvudSida.Controls.Add(this.KompLbl);
			this.OrderhuvudSida.Controls.Add(this.MarkeTB);
			this.OrderhuvudSida.Controls.Add(this.MarkeLbl);
			this.OrderhuvudSida.Controls.Add(this.sokBtn);
			this.OrderhuvudSida.Controls.Add(this.NamnTB);
			this.OrderhuvudSida.Controls.Add(this.kundnrTb);
			this.OrderhuvudSida.Controls.Add(this.KundnamnLbl);
			this.OrderhuvudSida.Controls.Add(this.KundnrLbl);
			this.OrderhuvudSida.Location = new System.Drawing.Point(0, 0);
			this.OrderhuvudSida.Name = "OrderhuvudSida";
			this.OrderhuvudSida.Size = new System.Drawing.Size(240, 225);
			this.OrderhuvudSida.Text = "Huvud";
			// 
			// referenceNoTB
			// 
			this.referenceNoTB.Location = new System.Drawing.Point(8, 321);
			this.referenceNoTB.Name = "referenceNoTB";
			this.referenceNoTB.Size = new System.Drawing.Size(208, 21);
			this.referenceNoTB.TabIndex = 41;
			this.referenceNoTB.Text = "textBox2";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(9, 302);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(112, 16);
			this.label27.Text = "Elektronisk referens:";
			// 
			// CBProject
			// 
			this.CBProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBProject.Location = new System.Drawing.Point(8, 271);
			this.CBProject.Name = "CBProject";
			this.CBProject.Size = new System.Drawing.Size(209, 22);
			this.CBProject.TabIndex = 27;
			// 
			// resEnhCB
			// 
			this.resEnhCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.resEnhCB.Location = new System.Drawing.Point(7, 228);
			this.resEnhCB.Name = "resEnhCB";
			this.resEnhCB.Size = new System.Drawing.Size(209, 22);
			this.resEnhCB.TabIndex = 18;
			// 
			// saljareCB
			// 
			this.saljareCB.Location = new System.Drawing.Point(8, 187);
			this.saljareCB.Name = "saljareCB";
			this.saljareCB.Size = new System.Drawing.Size(208, 22);
			this.saljareCB.TabIndex = 0;
			// 
			// errefCB
			// 
			this.errefCB.Location = new System.Drawing.Point(124, 145);
			this.errefCB.Name = "errefCB";
			this.errefCB.Size = new System.Drawing.Size(92, 22);
			this.errefCB.TabIndex = 0;
			// 
			// varrefCB
			// 
			this.varrefCB.Location = new System.Drawing.Point(7, 145);
			this.varrefCB.Name = "varrefCB";
			this.varrefCB.Size = new System.Drawing.Size(111, 22);
			this.varrefCB.TabIndex = 1;
			// 
			// LevDatumPicker
			// 
			this.LevDatumPicker.CustomFormat = "yyyy-MM-dd";
			this.LevDatumPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.LevDatumPicker.Location = new System.Drawing.Point(124, 102);
			this.LevDatumPicker.Name = "LevDatumPicker";
			this.LevDatumPicker.Size = new System.Drawing.Size(92, 22);
			this.LevDatumPicker.TabIndex = 6;
			// 
			// LevsattCB
			// 
			this.LevsattCB.Location = new System.Drawing.Point(7, 102);
			this.LevsattCB.Name = "LevsattCB";
			this.LevsattCB.Size = new System.Drawing.Size(111, 22);
			this.LevsattCB.TabIndex = 10;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 256);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(112, 16);
			this.label15.Text = "Projekt";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 172);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 16);
			this.label8.Text = "Säljare";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(7, 213);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 16);
			this.label7.Text = "Resultatenhet";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(126, 130);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 16);
			this.label6.Text = "Er ref";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 16);
			this.label5.Text = "Vår ref";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(126, 86);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 16);
			this.label2.Text = "Levdatum";
			// 
			// KompLbl
			// 
			this.KompLbl.Location = new System.Drawing.Point(8, 86);
			this.KompLbl.Name = "KompLbl";
			this.KompLbl.Size = new System.Drawing.Size(112, 16);
			this.KompLbl.Text = "Lev. sätt";
			// 
			// MarkeTB
			// 
			this.MarkeTB.Location = new System.Drawing.Point(54, 63);
			this.MarkeTB.Name = "MarkeTB";
			this.MarkeTB.Size = new System.Drawing.Size(168, 21);
			this.MarkeTB.TabIndex = 11;
			// 
			// MarkeLbl
			// 
			this.MarkeLbl.Location = new System.Drawing.Point(8, 63);
			this.MarkeLbl.Name = "MarkeLbl";
			this.MarkeLbl.Size = new System.Drawing.Size(48, 16);
			this.MarkeLbl.Text = "Märke";
			// 
			// sokBtn
			// 
			this.sokBtn.Location = new System.Drawing.Point(150, 5);
			this.sokBtn.Name = "sokBtn";
			this.sokBtn.Size = new System.Drawing.Size(72, 24);
			this.sokBtn.TabIndex = 13;
			this.sokBtn.Text = "Sök kund";
			this.sokBtn.Visible = false;
			this.sokBtn.Click += new System.EventHandler(this.sokBtn_Click);
			// 
			// NamnTB
			// 
			this.NamnTB.Location = new System.Drawing.Point(54, 34);
			this.NamnTB.MaxLength = 50;
			this.NamnTB.Name = "NamnTB";
			this.NamnTB.ReadOnly = true;
			this.NamnTB.Size = new System.Drawing.Size(168, 21);
			this.NamnTB.TabIndex = 14;
			// 
			// kundnrTb
			// 
			this.kundnrTb.Location = new System.Drawing.Point(54, 5);
			this.kundnrTb.MaxLength = 16;
			this.kundnrTb.Name = "kundnrTb";
			this.kundnrTb.ReadOnly = true;
			this.kundnrTb.Size = new System.Drawing.Size(90, 21);
			this.kundnrTb.TabIndex = 15;
			// 
			// KundnamnLbl
			// 
			this.KundnamnLbl.Location = new System.Drawing.Point(8, 36);
			this.KundnamnLbl.Name = "KundnamnLbl";
			this.KundnamnLbl.Size = new System.Drawing.Size(40, 16);
			this.KundnamnLbl.Text = "Namn";
			// 
			// KundnrLbl
			// 
			this.KundnrLbl.Location = new System.Drawing.Point(8, 5);
			this.KundnrLbl.Name = "KundnrLbl";
			this.KundnrLbl.Size = new System.Drawing.Size(48, 16);
			this.KundnrLbl.Text = "Kundnr";
			// 
			// OrderraderSida
			// 
			this.OrderraderSida.Controls.Add(this.ArtiklarLista);
			this.OrderraderSida.Controls.Add(this.panel2);
			this.OrderraderSida.Controls.Add(this.panel3);
			this.OrderraderSida.Location = new System.Drawing.Point(0, 0);
			this.OrderraderSida.Name = "OrderraderSida";
			this.OrderraderSida.Size = new System.Drawing.Size(232, 222);
			this.OrderraderSida.Text = "Rad";
			// 
			// ArtiklarLista
			// 
			this.ArtiklarLista.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.ArtiklarLista.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ArtiklarLista.Location = new System.Drawing.Point(0, 38);
			this.ArtiklarLista.Name = "ArtiklarLista";
			this.ArtiklarLista.Size = new System.Drawing.Size(232, 133);
			this.ArtiklarLista.TabIndex = 6;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.button1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(232, 38);
			this.panel2.Visible = false;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(7, 7);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(148, 20);
			this.label9.Text = "Mer än en träff, välj rad";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(161, 7);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 20);
			this.button1.TabIndex = 0;
			this.button1.Text = "Återställ";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.AndraBtn);
			this.panel3.Controls.Add(this.RaderaRad);
			this.panel3.Controls.Add(this.TxtBtn);
			this.panel3.Controls.Add(this.totDT);
			this.panel3.Controls.Add(this.totLbl);
			this.panel3.Controls.Add(this.SokArtBtn);
			this.panel3.Controls.Add(this.SaveBtn);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 171);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(232, 51);
			// 
			// AndraBtn
			// 
			this.AndraBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.AndraBtn.Location = new System.Drawing.Point(8, 30);
			this.AndraBtn.Name = "AndraBtn";
			this.AndraBtn.Size = new System.Drawing.Size(72, 20);
			this.AndraBtn.TabIndex = 0;
			this.AndraBtn.Text = "Ändra rad";
			this.AndraBtn.Click += new System.EventHandler(this.AndraBtn_Click);
			// 
			// RaderaRad
			// 
			this.RaderaRad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.RaderaRad.Location = new System.Drawing.Point(86, 30);
			this.RaderaRad.Name = "RaderaRad";
			this.RaderaRad.Size = new System.Drawing.Size(85, 20);
			this.RaderaRad.TabIndex = 1;
			this.RaderaRad.Text = "Ta bort rad";
			this.RaderaRad.Click += new System.EventHandler(this.RaderaRad_Click);
			// 
			// TxtBtn
			// 
			this.TxtBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TxtBtn.Location = new System.Drawing.Point(177, 5);
			this.TxtBtn.Name = "TxtBtn";
			this.TxtBtn.Size = new System.Drawing.Size(56, 20);
			this.TxtBtn.TabIndex = 2;
			this.TxtBtn.Text = "Textrad";
			this.TxtBtn.Click += new System.EventHandler(this.TxtBtn_Click);
			// 
			// totDT
			// 
			this.totDT.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.totDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.totDT.Location = new System.Drawing.Point(42, 7);
			this.totDT.Name = "totDT";
			this.totDT.Size = new System.Drawing.Size(64, 20);
			// 
			// totLbl
			// 
			this.totLbl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.totLbl.Location = new System.Drawing.Point(8, 7);
			this.totLbl.Name = "totLbl";
			this.totLbl.Size = new System.Drawing.Size(40, 16);
			this.totLbl.Text = "Totalt:";
			// 
			// SokArtBtn
			// 
			this.SokArtBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.SokArtBtn.Location = new System.Drawing.Point(131, 5);
			this.SokArtBtn.Name = "SokArtBtn";
			this.SokArtBtn.Size = new System.Drawing.Size(40, 20);
			this.SokArtBtn.TabIndex = 5;
			this.SokArtBtn.Text = "Sök";
			this.SokArtBtn.Click += new System.EventHandler(this.SokArtBtn_Click);
			// 
			// SaveBtn
			// 
			this.SaveBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.SaveBtn.Location = new System.Drawing.Point(177, 30);
			this.SaveBtn.Name = "SaveBtn";
			this.SaveBtn.Size = new System.Drawing.Size(56, 20);
			this.SaveBtn.TabIndex = 7;
			this.SaveBtn.Text = "Spara";
			this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// AdresserTab
			// 
			this.AdresserTab.AutoScroll = true;
			this.AdresserTab.AutoScrollMargin = new System.Drawing.Size(0, 60);
			this.AdresserTab.Controls.Add(this.LAdr1TB);
			this.AdresserTab.Controls.Add(this.LAdrNamnTB);
			this.AdresserTab.Controls.Add(this.TBLevLandKlartext);
			this.AdresserTab.Controls.Add(this.CBLevLandKod);
			this.AdresserTab.Controls.Add(this.TBLandKlartext);
			this.AdresserTab.Controls.Add(this.CBLandKod);
			this.AdresserTab.Controls.Add(this.LevAdrLbl);
			this.AdresserTab.Controls.Add(this.LOrtTB);
			this.AdresserTab.Controls.Add(this.LPostnrTB);
			this.AdresserTab.Controls.Add(this.LAdr2TB);
			this.AdresserTab.Controls.Add(this.PostadressLBl);
			this.AdresserTab.Controls.Add(this.OrtTB);
			this.AdresserTab.Controls.Add(this.PostnrTB);
			this.AdresserTab.Controls.Add(this.Adress2TB);
			this.AdresserTab.Controls.Add(this.AdressTB);
			this.AdresserTab.Location = new System.Drawing.Point(0, 0);
			this.AdresserTab.Name = "AdresserTab";
			this.AdresserTab.Size = new System.Drawing.Size(240, 225);
			this.AdresserTab.Text = "Adresser";
			// 
			// LAdr1TB
			// 
			this.LAdr1TB.Location = new System.Drawing.Point(8, 169);
			this.LAdr1TB.Name = "LAdr1TB";
			this.LAdr1TB.Size = new System.Drawing.Size(208, 21);
			this.LAdr1TB.TabIndex = 23;
			// 
			// LAdrNamnTB
			// 
			this.LAdrNamnTB.DataSource = this.bindingSource1;
			this.LAdrNamnTB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LAdrNamnTB.Location = new System.Drawing.Point(8, 141);
			this.LAdrNamnTB.Name = "LAdrNamnTB";
			this.LAdrNamnTB.Size = new System.Drawing.Size(208, 22);
			this.LAdrNamnTB.TabIndex = 20;
			this.LAdrNamnTB.SelectedIndexChanged += new System.EventHandler(this.LAdrTB_SelectedIndexChanged);
			// 
			// TBLevLandKlartext
			// 
			this.TBLevLandKlartext.Location = new System.Drawing.Point(68, 245);
			this.TBLevLandKlartext.Name = "TBLevLandKlartext";
			this.TBLevLandKlartext.Size = new System.Drawing.Size(148, 21);
			this.TBLevLandKlartext.TabIndex = 17;
			// 
			// CBLevLandKod
			// 
			this.CBLevLandKod.Location = new System.Drawing.Point(8, 245);
			this.CBLevLandKod.Name = "CBLevLandKod";
			this.CBLevLandKod.Size = new System.Drawing.Size(56, 22);
			this.CBLevLandKod.TabIndex = 16;
			this.CBLevLandKod.SelectedIndexChanged += new System.EventHandler(this.CBLevLandKod_SelectedIndexChanged);
			// 
			// TBLandKlartext
			// 
			this.TBLandKlartext.Location = new System.Drawing.Point(68, 94);
			this.TBLandKlartext.Name = "TBLandKlartext";
			this.TBLandKlartext.Size = new System.Drawing.Size(148, 21);
			this.TBLandKlartext.TabIndex = 15;
			// 
			// CBLandKod
			// 
			this.CBLandKod.Location = new System.Drawing.Point(8, 94);
			this.CBLandKod.Name = "CBLandKod";
			this.CBLandKod.Size = new System.Drawing.Size(56, 22);
			this.CBLandKod.TabIndex = 14;
			this.CBLandKod.SelectedIndexChanged += new System.EventHandler(this.CBLandKod_SelectedIndexChanged);
			// 
			// LevAdrLbl
			// 
			this.LevAdrLbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.LevAdrLbl.Location = new System.Drawing.Point(8, 124);
			this.LevAdrLbl.Name = "LevAdrLbl";
			this.LevAdrLbl.Size = new System.Drawing.Size(208, 16);
			this.LevAdrLbl.Text = "Ev avvikande leveransadress";
			// 
			// LOrtTB
			// 
			this.LOrtTB.Location = new System.Drawing.Point(64, 218);
			this.LOrtTB.Name = "LOrtTB";
			this.LOrtTB.Size = new System.Drawing.Size(152, 21);
			this.LOrtTB.TabIndex = 5;
			// 
			// LPostnrTB
			// 
			this.LPostnrTB.Location = new System.Drawing.Point(8, 218);
			this.LPostnrTB.Name = "LPostnrTB";
			this.LPostnrTB.Size = new System.Drawing.Size(56, 21);
			this.LPostnrTB.TabIndex = 6;
			// 
			// LAdr2TB
			// 
			this.LAdr2TB.Location = new System.Drawing.Point(8, 194);
			this.LAdr2TB.Name = "LAdr2TB";
			this.LAdr2TB.Size = new System.Drawing.Size(208, 21);
			this.LAdr2TB.TabIndex = 7;
			// 
			// PostadressLBl
			// 
			this.PostadressLBl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.PostadressLBl.Location = new System.Drawing.Point(8, 2);
			this.PostadressLBl.Name = "PostadressLBl";
			this.PostadressLBl.Size = new System.Drawing.Size(111, 16);
			this.PostadressLBl.Text = "Postadress";
			// 
			// OrtTB
			// 
			this.OrtTB.Location = new System.Drawing.Point(64, 67);
			this.OrtTB.Name = "OrtTB";
			this.OrtTB.Size = new System.Drawing.Size(152, 21);
			this.OrtTB.TabIndex = 10;
			// 
			// PostnrTB
			// 
			this.PostnrTB.Location = new System.Drawing.Point(8, 67);
			this.PostnrTB.Name = "PostnrTB";
			this.PostnrTB.Size = new System.Drawing.Size(56, 21);
			this.PostnrTB.TabIndex = 11;
			// 
			// Adress2TB
			// 
			this.Adress2TB.Location = new System.Drawing.Point(8, 42);
			this.Adress2TB.Name = "Adress2TB";
			this.Adress2TB.Size = new System.Drawing.Size(208, 21);
			this.Adress2TB.TabIndex = 12;
			// 
			// AdressTB
			// 
			this.AdressTB.Location = new System.Drawing.Point(8, 18);
			this.AdressTB.Name = "AdressTB";
			this.AdressTB.Size = new System.Drawing.Size(208, 21);
			this.AdressTB.TabIndex = 13;
			// 
			// Faxpage
			// 
			this.Faxpage.Controls.Add(this.MobilTB);
			this.Faxpage.Controls.Add(this.label12);
			this.Faxpage.Controls.Add(this.Tele2TB);
			this.Faxpage.Controls.Add(this.label11);
			this.Faxpage.Controls.Add(this.label10);
			this.Faxpage.Controls.Add(this.Tele1TB);
			this.Faxpage.Controls.Add(this.btnUppdateraKredit);
			this.Faxpage.Controls.Add(this.FodranTB);
			this.Faxpage.Controls.Add(this.KreditTB);
			this.Faxpage.Controls.Add(this.FodranLbl);
			this.Faxpage.Controls.Add(this.KreditLBl);
			this.Faxpage.Controls.Add(this.label4);
			this.Faxpage.Controls.Add(this.label3);
			this.Faxpage.Controls.Add(this.EpostTb);
			this.Faxpage.Controls.Add(this.FaxTb);
			this.Faxpage.Location = new System.Drawing.Point(0, 0);
			this.Faxpage.Name = "Faxpage";
			this.Faxpage.Size = new System.Drawing.Size(240, 225);
			this.Faxpage.Text = "Övr.";
			// 
			// MobilTB
			// 
			this.MobilTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.MobilTB.Enabled = false;
			this.MobilTB.Location = new System.Drawing.Point(68, 80);
			this.MobilTB.Name = "MobilTB";
			this.MobilTB.Size = new System.Drawing.Size(165, 21);
			this.MobilTB.TabIndex = 3;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(7, 81);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 21);
			this.label12.Text = "Mobil:";
			// 
			// Tele2TB
			// 
			this.Tele2TB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Tele2TB.Enabled = false;
			this.Tele2TB.Location = new System.Drawing.Point(68, 55);
			this.Tele2TB.Name = "Tele2TB";
			this.Tele2TB.Size = new System.Drawing.Size(165, 21);
			this.Tele2TB.TabIndex = 2;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(7, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 21);
			this.label11.Text = "Tele2:";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(7, 25);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 21);
			this.label10.Text = "Tele1:";
			// 
			// Tele1TB
			// 
			this.Tele1TB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Tele1TB.Enabled = false;
			this.Tele1TB.Location = new System.Drawing.Point(68, 28);
			this.Tele1TB.Name = "Tele1TB";
			this.Tele1TB.Size = new System.Drawing.Size(165, 21);
			this.Tele1TB.TabIndex = 1;
			// 
			// btnUppdateraKredit
			// 
			this.btnUppdateraKredit.Location = new System.Drawing.Point(145, 144);
			this.btnUppdateraKredit.Name = "btnUppdateraKredit";
			this.btnUppdateraKredit.Size = new System.Drawing.Size(87, 25);
			this.btnUppdateraKredit.TabIndex = 7;
			this.btnUppdateraKredit.Text = "Uppdatera";
			this.btnUppdateraKredit.Click += new System.EventHandler(this.btnUppdateraKredit_Click);
			// 
			// FodranTB
			// 
			this.FodranTB.Location = new System.Drawing.Point(67, 168);
			this.FodranTB.Name = "FodranTB";
			this.FodranTB.ReadOnly = true;
			this.FodranTB.Size = new System.Drawing.Size(72, 21);
			this.FodranTB.TabIndex = 6;
			// 
			// KreditTB
			// 
			this.KreditTB.Location = new System.Drawing.Point(67, 144);
			this.KreditTB.Name = "KreditTB";
			this.KreditTB.ReadOnly = true;
			this.KreditTB.Size = new System.Drawing.Size(72, 21);
			this.KreditTB.TabIndex = 5;
			// 
			// FodranLbl
			// 
			this.FodranLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.FodranLbl.Location = new System.Drawing.Point(7, 168);
			this.FodranLbl.Name = "FodranLbl";
			this.FodranLbl.Size = new System.Drawing.Size(64, 16);
			this.FodranLbl.Text = "Fodran";
			// 
			// KreditLBl
			// 
			this.KreditLBl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.KreditLBl.Location = new System.Drawing.Point(7, 144);
			this.KreditLBl.Name = "KreditLBl";
			this.KreditLBl.Size = new System.Drawing.Size(64, 16);
			this.KreditLBl.Text = "Kreditgräns";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, -1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 21);
			this.label4.Text = "Epost:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 21);
			this.label3.Text = "Fax:";
			// 
			// EpostTb
			// 
			this.EpostTb.Location = new System.Drawing.Point(68, 2);
			this.EpostTb.Name = "EpostTb";
			this.EpostTb.Size = new System.Drawing.Size(165, 21);
			this.EpostTb.TabIndex = 0;
			// 
			// FaxTb
			// 
			this.FaxTb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.FaxTb.Enabled = false;
			this.FaxTb.Location = new System.Drawing.Point(67, 105);
			this.FaxTb.Name = "FaxTb";
			this.FaxTb.Size = new System.Drawing.Size(165, 21);
			this.FaxTb.TabIndex = 4;
			// 
			// tabFlaggor
			// 
			this.tabFlaggor.Controls.Add(this.CheFakturerad);
			this.tabFlaggor.Controls.Add(this.CheMakulerad);
			this.tabFlaggor.Controls.Add(this.CheOrdererk);
			this.tabFlaggor.Controls.Add(this.ChePlocklista);
			this.tabFlaggor.Controls.Add(this.CheEjKlar);
			this.tabFlaggor.Controls.Add(this.CheLevererad);
			this.tabFlaggor.Controls.Add(this.CheFoljesedel);
			this.tabFlaggor.Controls.Add(this.CBSpeditor);
			this.tabFlaggor.Controls.Add(this.CBBetalVillkor);
			this.tabFlaggor.Controls.Add(this.CBLevvillkor);
			this.tabFlaggor.Location = new System.Drawing.Point(0, 0);
			this.tabFlaggor.Name = "tabFlaggor";
			this.tabFlaggor.Size = new System.Drawing.Size(240, 225);
			this.tabFlaggor.Text = "Flaggor";
			// 
			// CheFakturerad
			// 
			this.CheFakturerad.Location = new System.Drawing.Point(18, 85);
			this.CheFakturerad.Name = "CheFakturerad";
			this.CheFakturerad.Size = new System.Drawing.Size(100, 20);
			this.CheFakturerad.TabIndex = 9;
			this.CheFakturerad.Text = "Fakturerad";
			// 
			// CheMakulerad
			// 
			this.CheMakulerad.Location = new System.Drawing.Point(18, 59);
			this.CheMakulerad.Name = "CheMakulerad";
			this.CheMakulerad.Size = new System.Drawing.Size(100, 20);
			this.CheMakulerad.TabIndex = 8;
			this.CheMakulerad.Text = "Makulerad";
			this.CheMakulerad.CheckStateChanged += new System.EventHandler(this.CheMakulerad_CheckStateChanged);
			// 
			// CheOrdererk
			// 
			this.CheOrdererk.Location = new System.Drawing.Point(124, 7);
			this.CheOrdererk.Name = "CheOrdererk";
			this.CheOrdererk.Size = new System.Drawing.Size(100, 20);
			this.CheOrdererk.TabIndex = 7;
			this.CheOrdererk.Text = "Ordererk";
			this.CheOrdererk.CheckStateChanged += new System.EventHandler(this.CheOrdererk_CheckStateChanged);
			// 
			// ChePlocklista
			// 
			this.ChePlocklista.Location = new System.Drawing.Point(124, 33);
			this.ChePlocklista.Name = "ChePlocklista";
			this.ChePlocklista.Size = new System.Drawing.Size(96, 20);
			this.ChePlocklista.TabIndex = 6;
			this.ChePlocklista.Text = "Plocklista";
			this.ChePlocklista.CheckStateChanged += new System.EventHandler(this.ChePlocklista_CheckStateChanged);
			// 
			// CheEjKlar
			// 
			this.CheEjKlar.Location = new System.Drawing.Point(18, 7);
			this.CheEjKlar.Name = "CheEjKlar";
			this.CheEjKlar.Size = new System.Drawing.Size(100, 20);
			this.CheEjKlar.TabIndex = 5;
			this.CheEjKlar.Text = "Ej klar";
			this.CheEjKlar.CheckStateChanged += new System.EventHandler(this.CheEjKlar_CheckStateChanged);
			// 
			// CheLevererad
			// 
			this.CheLevererad.Location = new System.Drawing.Point(18, 33);
			this.CheLevererad.Name = "CheLevererad";
			this.CheLevererad.Size = new System.Drawing.Size(100, 20);
			this.CheLevererad.TabIndex = 4;
			this.CheLevererad.Text = "Levererad";
			this.CheLevererad.CheckStateChanged += new System.EventHandler(this.CheLevererad_CheckStateChanged);
			// 
			// CheFoljesedel
			// 
			this.CheFoljesedel.Location = new System.Drawing.Point(124, 59);
			this.CheFoljesedel.Name = "CheFoljesedel";
			this.CheFoljesedel.Size = new System.Drawing.Size(100, 20);
			this.CheFoljesedel.TabIndex = 3;
			this.CheFoljesedel.Text = "Följesedel";
			this.CheFoljesedel.CheckStateChanged += new System.EventHandler(this.CheFoljesedel_CheckStateChanged);
			// 
			// CBSpeditor
			// 
			this.CBSpeditor.Location = new System.Drawing.Point(18, 167);
			this.CBSpeditor.Name = "CBSpeditor";
			this.CBSpeditor.Size = new System.Drawing.Size(100, 22);
			this.CBSpeditor.TabIndex = 2;
			this.CBSpeditor.Visible = false;
			// 
			// CBBetalVillkor
			// 
			this.CBBetalVillkor.Location = new System.Drawing.Point(18, 111);
			this.CBBetalVillkor.Name = "CBBetalVillkor";
			this.CBBetalVillkor.Size = new System.Drawing.Size(100, 22);
			this.CBBetalVillkor.TabIndex = 1;
			this.CBBetalVillkor.Visible = false;
			// 
			// CBLevvillkor
			// 
			this.CBLevvillkor.Location = new System.Drawing.Point(18, 139);
			this.CBLevvillkor.Name = "CBLevvillkor";
			this.CBLevvillkor.Size = new System.Drawing.Size(100, 22);
			this.CBLevvillkor.TabIndex = 0;
			this.CBLevvillkor.Visible = false;
			// 
			// tabSignature
			// 
			this.tabSignature.Controls.Add(this.signatureCountTB);
			this.tabSignature.Controls.Add(this.label13);
			this.tabSignature.Controls.Add(this.clearButton);
			this.tabSignature.Controls.Add(this.saveButton2);
			this.tabSignature.Controls.Add(this.label14);
			this.tabSignature.Controls.Add(this.textBox1);
			this.tabSignature.Controls.Add(this.areaSignature);
			this.tabSignature.Location = new System.Drawing.Point(0, 0);
			this.tabSignature.Name = "tabSignature";
			this.tabSignature.Size = new System.Drawing.Size(240, 225);
			this.tabSignature.Text = "Signatur";
			// 
			// signatureCountTB
			// 
			this.signatureCountTB.Location = new System.Drawing.Point(90, 3);
			this.signatureCountTB.Name = "signatureCountTB";
			this.signatureCountTB.Size = new System.Drawing.Size(141, 21);
			this.signatureCountTB.TabIndex = 17;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(9, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(84, 20);
			this.label13.Text = "Antal artiklar:";
			// 
			// clearButton
			// 
			this.clearButton.Location = new System.Drawing.Point(165, 158);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(68, 24);
			this.clearButton.TabIndex = 3;
			this.clearButton.Text = "Rensa";
			this.clearButton.Click += new System.EventHandler(this.ClearSignature_Click);
			// 
			// saveButton2
			// 
			this.saveButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.saveButton2.Location = new System.Drawing.Point(165, 201);
			this.saveButton2.Name = "saveButton2";
			this.saveButton2.Size = new System.Drawing.Size(68, 24);
			this.saveButton2.TabIndex = 8;
			this.saveButton2.Text = "Spara";
			this.saveButton2.Visible = false;
			this.saveButton2.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(9, 162);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(131, 20);
			this.label14.Text = "Namnförtydligande";
			this.label14.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(7, 185);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(139, 21);
			this.textBox1.TabIndex = 4;
			this.textBox1.Visible = false;
			// 
			// areaSignature
			// 
			this.areaSignature.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.areaSignature.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.areaSignature.Location = new System.Drawing.Point(7, 32);
			this.areaSignature.Name = "areaSignature";
			this.areaSignature.Size = new System.Drawing.Size(232, 120);
			this.areaSignature.Visible = false;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this.panel6);
			this.tabPage1.Controls.Add(this.panel5);
			this.tabPage1.Controls.Add(this.panel4);
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(240, 225);
			this.tabPage1.Text = "Utskrift / Epost";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.picklistBCCTB);
			this.panel6.Controls.Add(this.label22);
			this.panel6.Controls.Add(this.picklistRecipientTB);
			this.panel6.Controls.Add(this.picklistPrinterCB);
			this.panel6.Controls.Add(this.label23);
			this.panel6.Controls.Add(this.picklistPrintCB);
			this.panel6.Controls.Add(this.picklistSendMailCB);
			this.panel6.Controls.Add(this.label24);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 230);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(227, 115);
			// 
			// picklistBCCTB
			// 
			this.picklistBCCTB.Location = new System.Drawing.Point(64, 90);
			this.picklistBCCTB.Name = "picklistBCCTB";
			this.picklistBCCTB.Size = new System.Drawing.Size(153, 21);
			this.picklistBCCTB.TabIndex = 7;
			this.picklistBCCTB.Text = "textBox6";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 90);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(50, 20);
			this.label22.Text = "Kopia:";
			// 
			// picklistRecipientTB
			// 
			this.picklistRecipientTB.Location = new System.Drawing.Point(64, 66);
			this.picklistRecipientTB.Name = "picklistRecipientTB";
			this.picklistRecipientTB.Size = new System.Drawing.Size(153, 21);
			this.picklistRecipientTB.TabIndex = 5;
			this.picklistRecipientTB.Text = "textBox7";
			// 
			// picklistPrinterCB
			// 
			this.picklistPrinterCB.Location = new System.Drawing.Point(4, 40);
			this.picklistPrinterCB.Name = "picklistPrinterCB";
			this.picklistPrinterCB.Size = new System.Drawing.Size(213, 22);
			this.picklistPrinterCB.TabIndex = 2;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 66);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(50, 20);
			this.label23.Text = "E-post";
			// 
			// picklistPrintCB
			// 
			this.picklistPrintCB.Location = new System.Drawing.Point(4, 20);
			this.picklistPrintCB.Name = "picklistPrintCB";
			this.picklistPrintCB.Size = new System.Drawing.Size(82, 20);
			this.picklistPrintCB.TabIndex = 1;
			this.picklistPrintCB.Text = "Skriv ut";
			// 
			// picklistSendMailCB
			// 
			this.picklistSendMailCB.Location = new System.Drawing.Point(92, 20);
			this.picklistSendMailCB.Name = "picklistSendMailCB";
			this.picklistSendMailCB.Size = new System.Drawing.Size(100, 20);
			this.picklistSendMailCB.TabIndex = 0;
			this.picklistSendMailCB.Text = "Skicka e-post";
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label24.Location = new System.Drawing.Point(5, 3);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(222, 20);
			this.label24.Text = "Plocklista:";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.dispatchNoteBCCTB);
			this.panel5.Controls.Add(this.label19);
			this.panel5.Controls.Add(this.dispatchNoteEmailRecipientTB);
			this.panel5.Controls.Add(this.dispatchNotePrinterCB);
			this.panel5.Controls.Add(this.label20);
			this.panel5.Controls.Add(this.dispatchNotePrintCB);
			this.panel5.Controls.Add(this.dispatchNoteSendMailCB);
			this.panel5.Controls.Add(this.label21);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 115);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(227, 115);
			// 
			// dispatchNoteBCCTB
			// 
			this.dispatchNoteBCCTB.Location = new System.Drawing.Point(64, 90);
			this.dispatchNoteBCCTB.Name = "dispatchNoteBCCTB";
			this.dispatchNoteBCCTB.Size = new System.Drawing.Size(153, 21);
			this.dispatchNoteBCCTB.TabIndex = 7;
			this.dispatchNoteBCCTB.Text = "textBox4";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 90);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(50, 20);
			this.label19.Text = "Kopia:";
			// 
			// dispatchNoteEmailRecipientTB
			// 
			this.dispatchNoteEmailRecipientTB.Location = new System.Drawing.Point(64, 66);
			this.dispatchNoteEmailRecipientTB.Name = "dispatchNoteEmailRecipientTB";
			this.dispatchNoteEmailRecipientTB.Size = new System.Drawing.Size(153, 21);
			this.dispatchNoteEmailRecipientTB.TabIndex = 5;
			this.dispatchNoteEmailRecipientTB.Text = "textBox5";
			// 
			// dispatchNotePrinterCB
			// 
			this.dispatchNotePrinterCB.Location = new System.Drawing.Point(4, 40);
			this.dispatchNotePrinterCB.Name = "dispatchNotePrinterCB";
			this.dispatchNotePrinterCB.Size = new System.Drawing.Size(213, 22);
			this.dispatchNotePrinterCB.TabIndex = 2;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 66);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(50, 20);
			this.label20.Text = "E-post";
			// 
			// dispatchNotePrintCB
			// 
			this.dispatchNotePrintCB.Location = new System.Drawing.Point(4, 20);
			this.dispatchNotePrintCB.Name = "dispatchNotePrintCB";
			this.dispatchNotePrintCB.Size = new System.Drawing.Size(82, 20);
			this.dispatchNotePrintCB.TabIndex = 1;
			this.dispatchNotePrintCB.Text = "Skriv ut";
			// 
			// dispatchNoteSendMailCB
			// 
			this.dispatchNoteSendMailCB.Location = new System.Drawing.Point(92, 20);
			this.dispatchNoteSendMailCB.Name = "dispatchNoteSendMailCB";
			this.dispatchNoteSendMailCB.Size = new System.Drawing.Size(125, 20);
			this.dispatchNoteSendMailCB.TabIndex = 0;
			this.dispatchNoteSendMailCB.Text = "Skicka e-post";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label21.Location = new System.Drawing.Point(5, 3);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(222, 20);
			this.label21.Text = "Följesedel:";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.orderAckPrintCB);
			this.panel4.Controls.Add(this.orderAckBCCTB);
			this.panel4.Controls.Add(this.label16);
			this.panel4.Controls.Add(this.orderAckEmailRecipientTB);
			this.panel4.Controls.Add(this.orderAckPrinterCB);
			this.panel4.Controls.Add(this.label17);
			this.panel4.Controls.Add(this.orderAckSendMailCB);
			this.panel4.Controls.Add(this.label18);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(227, 115);
			// 
			// orderAckPrintCB
			// 
			this.orderAckPrintCB.Location = new System.Drawing.Point(2, 19);
			this.orderAckPrintCB.Name = "orderAckPrintCB";
			this.orderAckPrintCB.Size = new System.Drawing.Size(82, 20);
			this.orderAckPrintCB.TabIndex = 11;
			this.orderAckPrintCB.Text = "Skriv ut";
			// 
			// orderAckBCCTB
			// 
			this.orderAckBCCTB.Location = new System.Drawing.Point(49, 88);
			this.orderAckBCCTB.Name = "orderAckBCCTB";
			this.orderAckBCCTB.Size = new System.Drawing.Size(168, 21);
			this.orderAckBCCTB.TabIndex = 7;
			this.orderAckBCCTB.Text = "info@example.com";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(4, 88);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(45, 20);
			this.label16.Text = "Kopia:";
			// 
			// orderAckEmailRecipientTB
			// 
			this.orderAckEmailRecipientTB.Location = new System.Drawing.Point(49, 64);
			this.orderAckEmailRecipientTB.Name = "orderAckEmailRecipientTB";
			this.orderAckEmailRecipientTB.Size = new System.Drawing.Size(168, 21);
			this.orderAckEmailRecipientTB.TabIndex = 5;
			this.orderAckEmailRecipientTB.Text = "info@example.com";
			// 
			// orderAckPrinterCB
			// 
			this.orderAckPrinterCB.Location = new System.Drawing.Point(5, 39);
			this.orderAckPrinterCB.Name = "orderAckPrinterCB";
			this.orderAckPrinterCB.Size = new System.Drawing.Size(212, 22);
			this.orderAckPrinterCB.TabIndex = 2;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(4, 64);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(45, 20);
			this.label17.Text = "E-post";
			// 
			// orderAckSendMailCB
			// 
			this.orderAckSendMailCB.Location = new System.Drawing.Point(90, 19);
			this.orderAckSendMailCB.Name = "orderAckSendMailCB";
			this.orderAckSendMailCB.Size = new System.Drawing.Size(127, 20);
			this.orderAckSendMailCB.TabIndex = 0;
			this.orderAckSendMailCB.Text = "Skicka e-post";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label18.Location = new System.Drawing.Point(5, 2);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(222, 20);
			this.label18.Text = "Ordererkännande:";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.taxReductionGrid);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Controls.Add(this.panel7);
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(232, 222);
			this.tabPage2.Text = "Rut / Rot";
			// 
			// rutPeopleBindingSource
			// 
			this.rutPeopleBindingSource.DataSource = typeof(NorriNia.Models.TaxReductionItemModel);
			// 
			// taxReductionGrid
			// 
			this.taxReductionGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.taxReductionGrid.ContextMenu = this.taxContextMenu;
			this.taxReductionGrid.DataSource = this.rutPeopleBindingSource;
			this.taxReductionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.taxReductionGrid.Location = new System.Drawing.Point(0, 122);
			this.taxReductionGrid.Name = "taxReductionGrid";
			this.taxReductionGrid.Size = new System.Drawing.Size(232, 100);
			this.taxReductionGrid.TabIndex = 50;
			// 
			// taxContextMenu
			// 
			this.taxContextMenu.MenuItems.Add(this.menuItem1);
			this.taxContextMenu.MenuItems.Add(this.menuItem3);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Ny";
			this.menuItem1.Click += new System.EventHandler(this.AddTaxItem_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Ta bort";
			this.menuItem3.Click += new System.EventHandler(this.RemoveTaxItem_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.taxreductionEstateNoTB);
			this.panel1.Controls.Add(this.taxreductionEstateAssNoTB);
			this.panel1.Controls.Add(this.label26);
			this.panel1.Controls.Add(this.label25);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 100);
			// 
			// taxreductionEstateNoTB
			// 
			this.taxreductionEstateNoTB.Location = new System.Drawing.Point(7, 66);
			this.taxreductionEstateNoTB.Name = "taxreductionEstateNoTB";
			this.taxreductionEstateNoTB.Size = new System.Drawing.Size(226, 21);
			this.taxreductionEstateNoTB.TabIndex = 38;
			this.taxreductionEstateNoTB.Text = "textBox9";
			// 
			// taxreductionEstateAssNoTB
			// 
			this.taxreductionEstateAssNoTB.Location = new System.Drawing.Point(7, 22);
			this.taxreductionEstateAssNoTB.Name = "taxreductionEstateAssNoTB";
			this.taxreductionEstateAssNoTB.Size = new System.Drawing.Size(226, 21);
			this.taxreductionEstateAssNoTB.TabIndex = 35;
			this.taxreductionEstateAssNoTB.Text = "textBox8";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(7, 49);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(178, 20);
			this.label26.Text = "Fastighetsbeteckning:";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(7, 6);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(178, 20);
			this.label25.Text = "Bostadsrättsförening:";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.taxreductionROTCB);
			this.panel7.Controls.Add(this.taxreductionRUTCB);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(232, 22);
			// 
			// taxreductionROTCB
			// 
			this.taxreductionROTCB.Location = new System.Drawing.Point(72, 2);
			this.taxreductionROTCB.Name = "taxreductionROTCB";
			this.taxreductionROTCB.Size = new System.Drawing.Size(63, 20);
			this.taxreductionROTCB.TabIndex = 34;
			this.taxreductionROTCB.Text = "ROT";
			// 
			// taxreductionRUTCB
			// 
			this.taxreductionRUTCB.Location = new System.Drawing.Point(6, 2);
			this.taxreductionRUTCB.Name = "taxreductionRUTCB";
			this.taxreductionRUTCB.Size = new System.Drawing.Size(63, 20);
			this.taxreductionRUTCB.TabIndex = 33;
			this.taxreductionRUTCB.Text = "RUT";
			// 
			// ordermodelBindingSource
			// 
			this.ordermodelBindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.OrdermodelBindingSource_BindingComplete);
			// 
			// closeTimer
			// 
			this.closeTimer.Interval = 5000;
			this.closeTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
			// 
			// splashControl1
			// 
			this.splashControl1.BackColor = System.Drawing.Color.Yellow;
			this.splashControl1.Location = new System.Drawing.Point(1, 1);
			this.splashControl1.Name = "splashControl1";
			this.splashControl1.Size = new System.Drawing.Size(20, 20);
			this.splashControl1.TabIndex = 11;
			this.splashControl1.Visible = false;
			// 
			// panelSave
			// 
			this.panelSave.BackColor = System.Drawing.Color.Cyan;
			this.panelSave.Controls.Add(this.button3);
			this.panelSave.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSave.Location = new System.Drawing.Point(0, 0);
			this.panelSave.Name = "panelSave";
			this.panelSave.Size = new System.Drawing.Size(240, 20);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.PaleGreen;
			this.button3.Dock = System.Windows.Forms.DockStyle.Top;
			this.button3.Location = new System.Drawing.Point(0, 0);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(240, 20);
			this.button3.TabIndex = 8;
			this.button3.Text = "Spara";
			this.button3.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// OrderFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.splashControl1);
			this.Controls.Add(this.OrderSidor);
			this.Controls.Add(this.panelSave);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "OrderFrm";
			this.Text = "Order";
			this.Deactivate += new System.EventHandler(this.OrderFrm_Deactivate);
			this.Load += new System.EventHandler(this.OrderFrm_Load);
			this.Closed += new System.EventHandler(this.OrderFrm_Closed);
			this.Activated += new System.EventHandler(this.OrderFrm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OrderFrm_Closing);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderFrm_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderFrm_KeyDown);
			this.OrderSidor.ResumeLayout(false);
			this.OrderhuvudSida.ResumeLayout(false);
			this.OrderraderSida.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.AdresserTab.ResumeLayout(false);
			this.Faxpage.ResumeLayout(false);
			this.tabFlaggor.ResumeLayout(false);
			this.tabSignature.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelSave.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
    }
}
