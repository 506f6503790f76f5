/*
 * Runs when the order form loads. It creates a fresh OrderModel that the form's bound controls
 * share, and derives the model's OrderState from PopState. It then prepares the tab pages, combo
 * boxes and printer lists from GlobalSettings, and fills the customer and order data in a way that
 * depends on PopState. After population it computes totals and applies email and print defaults
 * taken from settings according to OrderState. Only then does it subscribe to the model's
 * PropertyChanged, so later CustomerEmail edits carry over to the recipient fields.
 * SetOrderModelState has to run before SetOrderAckPrefs, because the latter switches on
 * OrderState.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using NorriNia.Models;

namespace NorriNia
{
	public partial class OrderFrm : Form
	{
		/// <summary>
		/// The order of steps matters here. ordermodel is assigned before SetOrderModelState writes
		/// its OrderState, the bindings are created before population, and SetOrderAckPrefs reads
		/// OrderState and CustomerEmail, so it sits after the PopState switch.
		/// </summary>
		private void OrderFrm_Load(object sender, EventArgs e)
		{
            splashControl1.OnClose += new UserControls.SplashControl.OnCloseHandler(splashControl1_OnClose);
            
            // The field ordermodel and ordermodelBindingSource.DataSource hold one and the same
            // instance, so values the code assigns to ordermodel and values typed into bound
            // controls meet in one object.
            OrderModel m = new OrderModel();
            ordermodelBindingSource.DataSource = m;
            ordermodel = m;
            
            // SetOrderModelState throws NotImplementedException for a PopState it does not list,
            // which stops the load at this point.
            SetOrderModelState();

            SetupFrontPage();
            SetupMiscPage();

            // With tax reduction disabled the tab is removed; in any other mode the page is set up
            // instead.
            if (GlobalSettings.MiscSettings.TaxReductionMode == TTaxReductionMode.Disabled)
            {
                RemoveTaxReductionPage();
            }
            else
            {
                SetupTaxReductionPage();
            }

            SetupEmailPage();
            // Clears the shared BookingsController instance before any customer or order data is
            // mapped into this form.
            Controllers.BookingsController.Instance.Clear();
            SetupSignaturePage();
            

            // Starts on the first tab with the text row counter reset to zero, and binds the
            // article list to tableArtrader.
            OrderSidor.SelectedIndex = 0;
			AntalTextrader = 0;
			ArtiklarLista.DataSource = tableArtrader;

			// ToArray gives a separate array, so sorting it by Kod with Kod's own CompareTo leaves
			// the order of GlobalSettings.LevSatt untouched.
			ReferensLista[] tmpreflistarray = GlobalSettings.LevSatt.ToArray();
			Array.Sort(tmpreflistarray, delegate(ReferensLista x, ReferensLista y) { return x.Kod.CompareTo(y.Kod); });

            LevsattCB.DataSource = tmpreflistarray;
            LevsattCB.DisplayMember = "Namn";
            LevsattCB.ValueMember = "Kod";

			// Each combo gets its own Clone of the global list, so its binding and selection do
			// not move with any other control bound to the same global object.
			varrefCB.DataSource = GlobalSettings.VarRefAL.Clone();
			varrefCB.DisplayMember = "Namn";
			varrefCB.ValueMember = "Kod";

			saljareCB.DataSource = GlobalSettings.SaljareAL.Clone();
			saljareCB.DisplayMember = "Namn";
			saljareCB.ValueMember = "Kod";

			resEnhCB.DataSource = GlobalSettings.ResultatEnheterAL.ToArray();
			resEnhCB.DisplayMember = "Namn";
			resEnhCB.ValueMember = "Kod";

            // The two country combos bind to separate clones. WinForms combos that share one list
            // object under the same BindingContext share a CurrencyManager, so picking a code in
            // one would change the other.
            CBLandKod.DataSource = GlobalSettings.CountryCodesAL.Clone();
            CBLandKod.DisplayMember = "Kod";
            CBLandKod.ValueMember = "Kod";

            CBLevLandKod.DataSource = GlobalSettings.CountryCodesAL.Clone();
            CBLevLandKod.DisplayMember = "Kod";
            CBLevLandKod.ValueMember = "Kod";

            LevDatumPicker.Value = DateTime.Now;

            SetOurReferenceComboDropDownStyle();

            SetYourReferenceComboDropDownStyle();

			_mapOrderFlags();

            SetAbsolutePath();

			this.Text = "Order";
			// Each branch fixes UNIQUE_ORDER_ID and Ordernr and loads kunden. PrePopulated and any
			// other value fall through without touching the data already on the form.
			switch(PopState)
			{
                
				// A blank order: a new GUID string becomes the id, the order number is 0, and
				// kunden and orderhuvud are cleared. A blank AutoKundnr (after Trim) opens the
				// customer search; otherwise that customer is loaded directly.
				case OrderFrm.OrderPopulationState.PopulateFromClean:
					// Ny order utan data
					UNIQUE_ORDER_ID = PocketGuid.PocketGuid.NewGuid().ToString();
					Ordernr = 0;
					this.kunden = null;
					this.orderhuvud = null;
                    if (GlobalSettings.AutoKundnr.Trim() == string.Empty)
                    {
                        this.sokBtn_Click(sender, e);
                    }
                    else
                    {
                        try
                        {
                            // The wait cursor is reset in finally even if _getCustomer or the
                            // mapping throws. The exception itself still leaves Load.
                            Cursor.Current = Cursors.WaitCursor;

                            kunden = _getCustomer(GlobalSettings.AutoKundnr);
                            HamtaErRef(kunden.kundnr);
                            HamtaLeveransAdresser(kunden.kundnr);
                            MapCustomerToWidgets(kunden);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }

                        // Lets pending window messages be handled, so the mapped customer fields
                        // update before the form may jump to the order rows and open article
                        // search.
                        Application.DoEvents();

                        // The jump to the order rows and the article search happen only when the
                        // auto-search setting is Always.
                        if (NorriNia.Helpers.AutoSearchOrderHelper.GetSelectedValue() == Helpers.AutoSearchOrderHelper.NavValues.Always)
                        {
                            NavigateToOrderRader();
                            SokArtBtn_Click(sender, e);
                        }
                    }
					break; 

				// Assumes AutoKundnr names a customer, since there is no blank check here. Unlike
				// the clean case, widgets are mapped before HamtaErRef and HamtaLeveransAdresser
				// run, and there is no DoEvents call.
				case OrderFrm.OrderPopulationState.PopulateFromAutomaticCustomer:
					// Ny order med förvald kund, mata in uppgifterna i appropriata widgets
					try
					{
						Cursor.Current = Cursors.WaitCursor;

						Ordernr = 0;
						UNIQUE_ORDER_ID = PocketGuid.PocketGuid.NewGuid().ToString();
						kunden = _getCustomer(GlobalSettings.AutoKundnr);
						MapCustomerToWidgets(kunden);
						HamtaErRef(kunden.kundnr);
						HamtaLeveransAdresser(kunden.kundnr);

						
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}

                    if (NorriNia.Helpers.AutoSearchOrderHelper.GetSelectedValue() == Helpers.AutoSearchOrderHelper.NavValues.Always)
                    {
                        NavigateToOrderRader();
                        SokArtBtn_Click(sender, e);
                    }
					
					break;

				// Template orders also get a new GUID and order number 0. In the customer branch,
				// orderhuvud must already hold the template, because MapOrderHead and MapOrderRows
				// read it.
				case OrderFrm.OrderPopulationState.PopulateFromTemplate:
					// Ny order från mall
					UNIQUE_ORDER_ID = PocketGuid.PocketGuid.NewGuid().ToString();
					Ordernr = 0;
					try
					{
						Cursor.Current = Cursors.WaitCursor;
						if (GlobalSettings.AutoKundnr.Trim() == string.Empty)
						{
							// Det finns ingen specificerad kund, använd standard
							this.orderhuvud = new TOrderhuvud();
							// Without a customer, an empty TOrderhuvud replaces any existing head
							// before the rows are mapped, and the customer search then opens.
							this.MapOrderRows(true);
							// The cursor is reset before the search dialog opens, because
							// sokBtn_Click runs inside the try. The finally resets it once more
							// afterwards.
							Cursor.Current = Cursors.Default;
							this.sokBtn_Click(sender, e);
						}
						else
						{
							// Kund fastställd, vi läser in uppgifter i mallen och matar in 
							// uppgifter i widgets
							kunden = _getCustomer(GlobalSettings.AutoKundnr);
							HamtaErRef(kunden.kundnr);
							HamtaLeveransAdresser(kunden.kundnr);
							// Here the head and rows are mapped before the customer widgets, and
							// _mapUserFields runs last.
							MapOrderHead();
							MapOrderRows(true);
							MapCustomerToWidgets(kunden);
							_mapUserFields();
						}
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}

					break;

				// orderhuvud must already be set, because it is read at once. The customer comes
				// from orderhuvud.kundnr rather than from AutoKundnr.
				case OrderFrm.OrderPopulationState.PopulateFromTemporary:
					// En order frågan skapades tidigare och redan har ett ordernr
					try
					{
						Cursor.Current = Cursors.WaitCursor;

						// Temporary and back-office orders use their existing order number as the
						// unique id. New orders get a fresh GUID.
						// A stored new order has no number yet: it keeps the id (file name) it was stored under.
						if (orderhuvud.ordernr != 0)
							UNIQUE_ORDER_ID = orderhuvud.ordernr.ToString();
						// Ordernr is copied even when it is 0, while UNIQUE_ORDER_ID changes only
						// for a nonzero number. For example, ordernr 1234 gives the id "1234", and
						// ordernr 0 keeps the id already held.
						Ordernr = orderhuvud.ordernr;
						kunden = _getCustomer(orderhuvud.kundnr);
						HamtaErRef(kunden.kundnr);
						HamtaLeveransAdresser(kunden.kundnr);
						MapCustomerToWidgets(kunden);
						MapOrderHead();
						MapOrderRows(true);
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}
					break;

				// Unlike the temporary case, the id is always the order number as text, even 0.
				// The caption shows it, for example "Order: 1234".
				case OrderFrm.OrderPopulationState.PopulateFromVismaOrder:

					// vi har tagit emot en order från Visma, antingen har den matats in i
					// Order Online eller via Visma direkt. Kundkontrol skall ej genomföras.
					try
					{
						Cursor.Current = Cursors.WaitCursor;
						UNIQUE_ORDER_ID = orderhuvud.ordernr.ToString();
						Ordernr = orderhuvud.ordernr;

						string text = string.Format("Order: {0}", Ordernr);
						SetFormCaption(text);

						kunden = _getCustomer(orderhuvud.kundnr);

						// The head's epost is overwritten with the customer's epost before
						// MapOrderHead runs, so the mapped head carries the customer's address.
						orderhuvud.epost = kunden.epost;

						HamtaErRef(kunden.kundnr);
						HamtaLeveransAdresser(kunden.kundnr);
						MapCustomerToWidgets(kunden);
						MapOrderHead();
						MapOrderRows(false);

						// Both the container and its Items list may be null, and then nothing is
						// added. Each item becomes one model entry: Text goes to Name,
						// OrganisationNo to OrgNo, and Amount to Amount. The collection is
						// appended to, not cleared.
						if (orderhuvud.sktrbtpersoner != null && orderhuvud.sktrbtpersoner.Items != null)
						{
							foreach (TTaxReductionItem trItem in orderhuvud.sktrbtpersoner.Items)
							{
								Models.TaxReductionItemModel tri = new NorriNia.Models.TaxReductionItemModel();
								tri.Name = trItem.Text;
								tri.OrgNo = trItem.OrganisationNo;
								tri.Amount = trItem.Amount;
								ordermodel.TaxReductionItemModels.Add(tri);
							}
						}
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}
					break;

                    

				case OrderFrm.OrderPopulationState.PrePopulated:
				default:
					break;
			}

			// Totals are computed only after every population path has mapped its rows.
			SetTotal();
            // With OnPropertyChanged the reference number is written to the model each time the
            // box's Text changes, not when the box is validated.
            referenceNoTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "ElectronicReferenceNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // Runs after population, so a CustomerEmail set while loading can seed the default
            // recipients.
            SetOrderAckPrefs();
            // Subscribed last, so model changes made during the load, including those in
            // SetOrderAckPrefs, are not seen by the handler.
            ordermodel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ordermodel_PropertyChanged);
            
		}

        /// <summary>
        /// Removes the signature tab only when signatures are disabled. Any exception, such as
        /// RemoveAt receiving -1 when the tab is not in the collection, is caught and ignored, so
        /// the load goes on with the tab left in place.
        /// </summary>
        private void SetupSignaturePage()
        {
            try
            {
                if (GlobalSettings.MiscSettings.SignaturesMode == TSignaturesMode.Disabled)
                {
                    RemoveSignaturePage();
                }
            }
            catch
            {
            }
        }

        private void SetupMiscPage()
        {
            // With OnValidation, CustomerEmail is written when the box validates. If the model
            // then raises PropertyChanged, ordermodel_PropertyChanged refreshes the recipients.
            EpostTb.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "CustomerEmail", true, DataSourceUpdateMode.OnValidation));
        }

        /// <summary>
        /// Maps PopState to OrderState. The three new-order states give New, Temporary gives
        /// FromTemp, and the existing and PrePopulated states give FromExisting. Any other value
        /// throws.
        /// </summary>
        private void SetOrderModelState()
        {
            switch (this.PopState)
            {
                case OrderFrm.OrderPopulationState.PopulateFromAutomaticCustomer:
                    ordermodel.OrderState = OrderModel.OrderStates.New;
                    break;
                case OrderFrm.OrderPopulationState.PopulateFromClean:
                    ordermodel.OrderState = OrderModel.OrderStates.New;
                    break;
                case OrderFrm.OrderPopulationState.PopulateFromTemplate:
                    ordermodel.OrderState = OrderModel.OrderStates.New;
                    break;
                case OrderFrm.OrderPopulationState.PopulateFromTemporary:
                    ordermodel.OrderState = OrderModel.OrderStates.FromTemp;
                    break;
                case OrderFrm.OrderPopulationState.PopulateFromVismaOrder:
                    ordermodel.OrderState = OrderModel.OrderStates.FromExisting;
                    break;
                case OrderFrm.OrderPopulationState.PrePopulated:
                    ordermodel.OrderState = OrderModel.OrderStates.FromExisting;
                    break;
                default:
                    throw new NotImplementedException("Orderpopstate not implemented: " + this.PopState.ToString());
            }
        }

        /// <summary>
        /// Closes the form when the sender is not a SplashControl, or when its ErrorLevel is OK or
        /// Warning. Every other level leaves the form open. Exceptions are caught and ignored.
        /// </summary>
        void splashControl1_OnClose(object sender, EventArgs e)
        {         
            try
            {
                UserControls.SplashControl sc = sender as UserControls.SplashControl;

                if (sc == null)
                {
                    this.Close();
                }
                else
                {
                    switch (sc.ErrorLevel)
                    {
                        case UserControls.ErrorLevels.OK:
                            this.Close();
                            break;
                        case UserControls.ErrorLevels.Warning:
                            this.Close();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                        
            }
        }

        private void RemoveSignaturePage()
        {
            // IndexOf returns -1 when tabSignature is not in the collection, and RemoveAt(-1) then
            // throws ArgumentOutOfRangeException.
            int signaturesTabPageIndex = OrderSidor.TabPages.IndexOf(this.tabSignature);
            OrderSidor.TabPages.RemoveAt(signaturesTabPageIndex);
        }

        /// <summary>
        /// FromExisting and FromTemp take the OnExistingDocument preferences, and New takes
        /// OnNewDocument. Recipients, send flags, BCC, print flags and printers are all derived
        /// from the chosen preferences. For any other OrderState the preference properties keep
        /// their earlier values.
        /// </summary>
        private void SetOrderAckPrefs()
        {
           
            switch (ordermodel.OrderState)
            {
                case OrderModel.OrderStates.FromExisting:
                    ordermodel.OrderAckEmailPrefs = GlobalSettings.MiscSettings.EmailSettings.OrderAckSettings.OnExistingDocument;
                    ordermodel.EmailPicklistSettings = GlobalSettings.MiscSettings.EmailSettings.PicklistSettings.OnExistingDocument;
                    ordermodel.EmailInvoiceSettings = GlobalSettings.MiscSettings.EmailSettings.InvoiceSettings.OnExistingDocument;
                    ordermodel.EmailDispatchNoteSettings = GlobalSettings.MiscSettings.EmailSettings.DispatchNoteSettings.OnExistingDocument;

                    ordermodel.OrderAckPrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.OrderAck.OnExistingDocument;
                    ordermodel.DispatchNotePrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.DispatchNote.OnExistingDocument;
                    ordermodel.PicklistPrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.Picklist.OnExistingDocument;

                    break;
                case OrderModel.OrderStates.FromTemp:
                    ordermodel.OrderAckEmailPrefs = GlobalSettings.MiscSettings.EmailSettings.OrderAckSettings.OnExistingDocument;
                    ordermodel.EmailPicklistSettings = GlobalSettings.MiscSettings.EmailSettings.PicklistSettings.OnExistingDocument;
                    ordermodel.EmailInvoiceSettings = GlobalSettings.MiscSettings.EmailSettings.InvoiceSettings.OnExistingDocument;
                    ordermodel.EmailDispatchNoteSettings = GlobalSettings.MiscSettings.EmailSettings.DispatchNoteSettings.OnExistingDocument;

                    ordermodel.OrderAckPrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.OrderAck.OnExistingDocument;
                    ordermodel.DispatchNotePrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.DispatchNote.OnExistingDocument;
                    ordermodel.PicklistPrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.Picklist.OnExistingDocument;

                    break;
                case OrderModel.OrderStates.New:
                    ordermodel.OrderAckEmailPrefs = GlobalSettings.MiscSettings.EmailSettings.OrderAckSettings.OnNewDocument;
                    ordermodel.EmailPicklistSettings = GlobalSettings.MiscSettings.EmailSettings.PicklistSettings.OnNewDocument;
                    ordermodel.EmailInvoiceSettings = GlobalSettings.MiscSettings.EmailSettings.InvoiceSettings.OnNewDocument;
                    ordermodel.EmailDispatchNoteSettings = GlobalSettings.MiscSettings.EmailSettings.DispatchNoteSettings.OnNewDocument;

                    ordermodel.OrderAckPrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.OrderAck.OnNewDocument;
                    ordermodel.DispatchNotePrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.DispatchNote.OnNewDocument;
                    ordermodel.PicklistPrintingPrefs = GlobalSettings.MiscSettings.ServerPrintingSettting.Picklist.OnNewDocument;

                    break;
            }

            // CustomerMail copies the current CustomerEmail and Empty clears the recipient. Any
            // other mode leaves the recipient as it was.
            switch (ordermodel.OrderAckEmailPrefs.DefaultRecipient)
            {
                case TDefaultRecipientModes.CustomerMail:
                    ordermodel.OrderAckEmailRecipient = ordermodel.CustomerEmail;
                    break;
                case TDefaultRecipientModes.Empty:
                    ordermodel.OrderAckEmailRecipient = string.Empty;
                    break;
            }

            switch (ordermodel.EmailPicklistSettings.DefaultRecipient)
            {
                case TDefaultRecipientModes.CustomerMail:
                    ordermodel.PicklistEmailRecipient = ordermodel.CustomerEmail;
                    break;
                case TDefaultRecipientModes.Empty:
                    ordermodel.PicklistEmailRecipient = string.Empty;
                    break;
            }

            switch (ordermodel.EmailDispatchNoteSettings.DefaultRecipient)
            {
                case TDefaultRecipientModes.CustomerMail:
                    ordermodel.DispatchNoteEmailRecipient = ordermodel.CustomerEmail;
                    break;
                case TDefaultRecipientModes.Empty:
                    ordermodel.DispatchNoteEmailRecipient = string.Empty;
                    break;
            }

            // The recipient switches above must run first, because WhenEmailAvailable tests the
            // recipient just set. For example, an empty recipient gives false. An unknown flag
            // throws.
            switch (ordermodel.OrderAckEmailPrefs.SendEmailFlag)
            {
                case TSendEmailFlagModes.Never:
                    ordermodel.OrderAckSendMail = false;
                    break;
                case TSendEmailFlagModes.Always:
                    ordermodel.OrderAckSendMail = true;
                    break;
                case TSendEmailFlagModes.WhenEmailAvailable:
                    ordermodel.OrderAckSendMail = !string.IsNullOrEmpty(ordermodel.OrderAckEmailRecipient);
                    break;
                default:
                    throw new NotImplementedException("OrderAckEmailPrefs.SendEmailFlag: " + ordermodel.OrderAckEmailPrefs.SendEmailFlag.ToString());
            }

            switch (ordermodel.EmailDispatchNoteSettings.SendEmailFlag)
            {
                case TSendEmailFlagModes.Never:
                    ordermodel.DispatchNoteSendMail = false;
                    break;
                case TSendEmailFlagModes.Always:
                    ordermodel.DispatchNoteSendMail = true;
                    break;
                case TSendEmailFlagModes.WhenEmailAvailable:
                    ordermodel.DispatchNoteSendMail = !string.IsNullOrEmpty(ordermodel.DispatchNoteEmailRecipient);
                    break;
                default:
                    throw new NotImplementedException("EmailDispatchNoteSettings.SendEmailFlag: " + ordermodel.EmailDispatchNoteSettings.SendEmailFlag.ToString());
            }

            switch (ordermodel.EmailPicklistSettings.SendEmailFlag)
            {
                case TSendEmailFlagModes.Never:
                    ordermodel.PicklistSendMail = false;
                    break;
                case TSendEmailFlagModes.Always:
                    ordermodel.PicklistSendMail = true;
                    break;
                case TSendEmailFlagModes.WhenEmailAvailable:
                    ordermodel.PicklistSendMail = !string.IsNullOrEmpty(ordermodel.PicklistEmailRecipient);
                    break;
                default:
                    throw new NotImplementedException("EmailPicklistSettings.SendEmailFlag: " + ordermodel.EmailPicklistSettings.SendEmailFlag.ToString());
            }

            // Starts from the configured BCC and appends the user's email when IncludeUserEmailBCC
            // is Always. A ";" separator is added only if the BCC is not empty: for example "A"
            // becomes "A;U", while "" becomes "U".
            ordermodel.OrderAckEmailBCC = ordermodel.OrderAckEmailPrefs.BCC;
            switch (ordermodel.OrderAckEmailPrefs.IncludeUserEmailBCC)
            {
                case TIncludeUserMailModes.Always:
                    if (!string.IsNullOrEmpty(GlobalSettings.UserEmail))
                    {
                        if (ordermodel.OrderAckEmailBCC.Length > 0)
                        {
                            ordermodel.OrderAckEmailBCC += ";";
                        }

                        ordermodel.OrderAckEmailBCC += GlobalSettings.UserEmail;
                    }

                    break;
                case TIncludeUserMailModes.Never:
                    break;
                default:
                    break;
            }

            ordermodel.PicklistEmailBCC = ordermodel.EmailPicklistSettings.BCC;
            switch (ordermodel.EmailPicklistSettings.IncludeUserEmailBCC)
            {
                case TIncludeUserMailModes.Always:
                    if (!string.IsNullOrEmpty(GlobalSettings.UserEmail))
                    {
                        if (ordermodel.PicklistEmailBCC.Length > 0)
                        {
                            ordermodel.PicklistEmailBCC += ";";
                        }

                        ordermodel.PicklistEmailBCC += GlobalSettings.UserEmail;
                    }

                    break;
                case TIncludeUserMailModes.Never:
                    break;
                default:
                    break;
            }

            ordermodel.DispatchNoteEmailBCC = ordermodel.EmailDispatchNoteSettings.BCC;
            switch (ordermodel.EmailDispatchNoteSettings.IncludeUserEmailBCC)
            {
                case TIncludeUserMailModes.Always:
                    if (!string.IsNullOrEmpty(GlobalSettings.UserEmail))
                    {
                        if (ordermodel.DispatchNoteEmailBCC.Length > 0)
                        {
                            ordermodel.DispatchNoteEmailBCC += ";";
                        }

                        ordermodel.DispatchNoteEmailBCC += GlobalSettings.UserEmail;
                    }

                    break;
                case TIncludeUserMailModes.Never:
                    break;
                default:
                    break;
            }

            // Only Always and Never are accepted. Any other print mode throws and stops the load.
            switch (ordermodel.OrderAckPrintingPrefs.PrintDefaultValue)
            {
                case TPrintModes.Always:
                    ordermodel.OrderAckPrint = true;
                    break;
                case TPrintModes.Never:
                    ordermodel.OrderAckPrint = false;
                    break;
                default:
                    throw new NotImplementedException("PrintDefaultValue:" + ordermodel.OrderAckPrintingPrefs.PrintDefaultValue.ToString());
            }

            // The default printer name is upper-cased, with null giving "", so it matches the
            // upper-cased items from CreatePrinterList that SelectedItem is bound to. If printing
            // is allowed but changing the printer is not, the combo keeps its existing visibility.
            if (ordermodel.OrderAckPrintingPrefs.AllowPrint)
            {
                ordermodel.OrderAckPrinter = (ordermodel.OrderAckPrintingPrefs.DefaultPrinterName ?? string.Empty).ToUpper();
                if (ordermodel.OrderAckPrintingPrefs.AllowChangePrinter)
                {
                    orderAckPrinterCB.Visible = true;
                }
            }
            else
            {
                orderAckPrinterCB.Hide();
            }

            switch (ordermodel.PicklistPrintingPrefs.PrintDefaultValue)
            {
                case TPrintModes.Always:
                    ordermodel.PicklistPrint = true;
                    break;
                case TPrintModes.Never:
                    ordermodel.PicklistPrint = false;
                    break;
                default:
                    throw new NotImplementedException("PrintDefaultValue:" + ordermodel.PicklistPrintingPrefs.PrintDefaultValue.ToString());
            }

            if (ordermodel.PicklistPrintingPrefs.AllowPrint)
            {
                ordermodel.PicklistPrinter = (ordermodel.PicklistPrintingPrefs.DefaultPrinterName ?? string.Empty).ToUpper();
                if (ordermodel.PicklistPrintingPrefs.AllowChangePrinter)
                {
                    picklistPrinterCB.Visible = true;
                }
            }
            else
            {
                picklistPrinterCB.Hide();
            }


            switch (ordermodel.DispatchNotePrintingPrefs.PrintDefaultValue)
            {
                case TPrintModes.Always:
                    ordermodel.DispatchNotePrint = true;
                    break;
                case TPrintModes.Never:
                    ordermodel.DispatchNotePrint = false;
                    break;
                default:
                    throw new NotImplementedException("PrintDefaultValue:" + ordermodel.PicklistPrintingPrefs.PrintDefaultValue.ToString());
            }

            if (ordermodel.DispatchNotePrintingPrefs.AllowPrint)
            {
                ordermodel.DispatchNotePrinter = (ordermodel.DispatchNotePrintingPrefs.DefaultPrinterName ?? string.Empty).ToUpper();
                if (ordermodel.DispatchNotePrintingPrefs.AllowChangePrinter)
                {
                    dispatchNotePrinterCB.Visible = true;
                }
            }
            else
            {
                dispatchNotePrinterCB.Hide();
            }
            
            
        }

        /// <summary>
        /// Builds a new list from GlobalSettings.Printers with the NoPrinterSelected entry at index
        /// 0 and every item upper-cased. For example, printers "Lab" and "Office" with default
        /// "front" give the sentinel, "LAB", "OFFICE" and "FRONT".
        /// </summary>
        private IList<string> CreatePrinterList(string defaultPrinter)
        {
            List<string> printers = new List<string>(GlobalSettings.Printers);
            printers.Insert(0, Models.OrderModel.NoPrinterSelected);
            for (int i = 0; i < printers.Count; i++)
            {
                printers[i] = printers[i].ToUpper();
            }
            
            // Contains compares case-sensitively, which is why both sides are upper-cased. The
            // default is appended only when it is missing, so it appears once, while duplicates
            // already in GlobalSettings.Printers are kept.
            if (!string.IsNullOrEmpty(defaultPrinter) && !printers.Contains(defaultPrinter.ToUpper()))
            {
                printers.Add(defaultPrinter.ToUpper());
            }
            return printers;
        }
		

		#region Ordermodel event handlers
		/// <summary>
		/// Reacts only to CustomerEmail. Recipients whose default mode is CustomerMail follow the
		/// new address, and Empty-mode recipients keep whatever was typed. The send-mail flags set
		/// by SetOrderAckPrefs stay as they were. Exceptions are caught and ignored.
		/// </summary>
		void ordermodel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			try
			{
				if (e.PropertyName == "CustomerEmail")
				{
					switch (ordermodel.OrderAckEmailPrefs.DefaultRecipient)
					{
						case TDefaultRecipientModes.CustomerMail:
							ordermodel.OrderAckEmailRecipient = ordermodel.CustomerEmail;
							break;
						case TDefaultRecipientModes.Empty:
							break;
					}

					switch (ordermodel.EmailPicklistSettings.DefaultRecipient)
					{
						case TDefaultRecipientModes.CustomerMail:
							ordermodel.PicklistEmailRecipient = ordermodel.CustomerEmail;
							break;
						case TDefaultRecipientModes.Empty:
							break;
					}

					switch (ordermodel.EmailDispatchNoteSettings.DefaultRecipient)
					{
						case TDefaultRecipientModes.CustomerMail:
							ordermodel.DispatchNoteEmailRecipient = ordermodel.CustomerEmail;
							break;
						case TDefaultRecipientModes.Empty:
							break;
					}
				}
			}
			catch (Exception)
			{
				
			}
		}
	#endregion 

        /// <summary>
        /// The project combo is filled and bound only when projects are allowed. It shows Name,
        /// stores Kod, and pushes the selected value to ProjectNo as soon as it changes.
        /// </summary>
        private void SetupFrontPage()
        {
            if (GlobalSettings.AllowProjects)
            {
                projectSource.DataSource = this.CreateProjectList();
                CBProject.DataSource = projectSource;
                CBProject.DisplayMember = "Name";
                CBProject.ValueMember = "Kod";
                CBProject.DataBindings.Add(new Binding("SelectedValue", ordermodelBindingSource, "ProjectNo", true, DataSourceUpdateMode.OnPropertyChanged));
            }
        }

        /// <summary>
        /// The printer combos get their item lists before their SelectedItem bindings are added, so
        /// a bound printer name can be matched to an item. The lists are built from the
        /// OnNewDocument default printer names.
        /// </summary>
        private void SetupEmailPage()
        {
            orderAckPrinterCB.DataSource = CreatePrinterList(GlobalSettings.MiscSettings.ServerPrintingSettting.OrderAck.OnNewDocument.DefaultPrinterName);
            picklistPrinterCB.DataSource = CreatePrinterList(GlobalSettings.MiscSettings.ServerPrintingSettting.Picklist.OnNewDocument.DefaultPrinterName);
            dispatchNotePrinterCB.DataSource = CreatePrinterList(GlobalSettings.MiscSettings.ServerPrintingSettting.DispatchNote.OnNewDocument.DefaultPrinterName);

            // Print check boxes and printer choices are written to the model as soon as they
            // change. Send-mail boxes, recipients and BCC are written when the control validates.
            orderAckPrintCB.DataBindings.Add(new Binding("Checked", ordermodelBindingSource, "OrderAckPrint", true, DataSourceUpdateMode.OnPropertyChanged));
            orderAckPrinterCB.DataBindings.Add(new Binding("SelectedItem", ordermodelBindingSource, "OrderAckPrinter", true, DataSourceUpdateMode.OnPropertyChanged));
            orderAckSendMailCB.DataBindings.Add(new Binding("Checked", ordermodelBindingSource, "OrderAckSendMail", true, DataSourceUpdateMode.OnValidation));
            orderAckEmailRecipientTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "OrderAckEmailRecipient", true, DataSourceUpdateMode.OnValidation));
            orderAckBCCTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "OrderAckEmailBCC", true, DataSourceUpdateMode.OnValidation));

            dispatchNotePrintCB.DataBindings.Add(new Binding("Checked", ordermodelBindingSource, "DispatchNotePrint", true, DataSourceUpdateMode.OnPropertyChanged));
            dispatchNotePrinterCB.DataBindings.Add(new Binding("SelectedItem", ordermodelBindingSource, "DispatchNotePrinter", true, DataSourceUpdateMode.OnPropertyChanged));
            dispatchNoteSendMailCB.DataBindings.Add(new Binding("Checked", ordermodelBindingSource, "DispatchNoteSendMail", true, DataSourceUpdateMode.OnValidation));
            dispatchNoteEmailRecipientTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "DispatchNoteEmailRecipient", true, DataSourceUpdateMode.OnValidation));
            dispatchNoteBCCTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "DispatchNoteEmailBCC", true, DataSourceUpdateMode.OnValidation));

            picklistPrintCB.DataBindings.Add(new Binding("Checked", ordermodelBindingSource, "PicklistPrint", true, DataSourceUpdateMode.OnPropertyChanged));
            picklistPrinterCB.DataBindings.Add(new Binding("SelectedItem", ordermodelBindingSource, "PicklistPrinter", true, DataSourceUpdateMode.OnPropertyChanged));
            picklistSendMailCB.DataBindings.Add(new Binding("Checked", ordermodelBindingSource, "PicklistSendMail", true, DataSourceUpdateMode.OnValidation));
            picklistRecipientTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "PicklistEmailRecipient", true, DataSourceUpdateMode.OnValidation));
            picklistBCCTB.DataBindings.Add(new Binding("Text", ordermodelBindingSource, "PicklistEmailBCC", true, DataSourceUpdateMode.OnValidation));
        }
	}
}
