/*
 * Turns the order form's controls and its article-row table into a header object and a row array,
 * and sends them to the server as either an offer or an order. The save button calls SaveDocument,
 * which commits pending binding edits and then dispatches on the document type. SaveOffer and
 * SaveOrder each require at least one row and a passing CheckValid, fill the orderhuvud field from
 * controls and the shared ordermodel, and convert each DataRow into a TOrderrad collected in
 * orderrader. SaveOrder also enforces signature and e-mail settings before contacting the server,
 * reports progress on a splash control through LogController, and then prints labels, calls
 * DeleteXMLFile, and prints or e-mails documents. The validation steps abort a save either
 * quietly, by throwing CancelException, or by throwing an ordinary exception that is logged as an
 * error.
 */
using log4net;
using NorriNia.Controllers;
using NorriNia.Helpers;
using NorriNia.Models;
using NorriNia.UserControls;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace NorriNia
{
	/// <summary>
	/// Summary description for OrderFrm.
	/// </summary>
	public partial class OrderFrm : System.Windows.Forms.Form
	{
		#region Methods
		/// <summary>
		/// Only a Button sender is disabled and shows "..." while the save runs, which blocks a
		/// second click during the call. The finally block re-enables it even when saving throws.
		/// Any exception that leaves SaveDocument ends up in a message box.
		/// </summary>
		private void SaveBtn_Click(object sender, EventArgs e)
		{
			try
			{
				string originaltext = string.Empty;
				try
				{
					if (sender is Button)
					{
						(sender as Control).Enabled = false;
						originaltext = (sender as Control).Text;
						(sender as Control).Text= "...";
					}
					this.SaveDocument(DocType.Order);
				}
				finally
				{
					if (sender is Button)
					{
						(sender as Control).Enabled = true;
						// The caption is restored only if one was captured. A button with an empty
						// caption is still re-enabled but keeps "...".
						if (!string.IsNullOrEmpty(originaltext))
						{
							(sender as Control).Text = originaltext;
						}

					}
				}
			}
			catch (Exception ec)
			{
				MessageBox.Show(ec.Message);
			}
		}

		/// <summary>
		/// Commits edits pending in the binding source, then sends the work to the offer or order
		/// path. Any DocType other than those two throws NotSupportedException.
		/// </summary>
		private void SaveDocument(DocType doctype)
		{
			try
			{
				// The flag is reset before EndEdit, so only a failure reported while this EndEdit
				// commits can clear it. A cleared flag stops the save silently through
				// CancelException.
				lastBindingOK = true;
				ordermodelBindingSource.EndEdit();
				if (!lastBindingOK)
				{
					throw new CancelException();
				}
				
			}
			catch (CancelException)
			{
				// Other exceptions from EndEdit are ignored, and saving goes on with the values
				// that were committed.
				return;
			}
			catch (Exception)
			{
			}
			switch (doctype)
			{
				case DocType.Offer:
					this.SaveOffer();
					return;
				case DocType.Order:
					this.SaveOrder();
					return;
				default:
					throw new NotSupportedException("SaveDocument" + doctype.ToString());
			}
		}

		private void SaveOffer()
		{
			// An offer with no rows is refused: the rows tab is shown and nothing is sent.
			if (tableArtrader.Rows.Count == 0)
			{
				GotoTab(OrderraderSida);
				MessageBox.Show("Inga orderrader har angivits.");
				return;
			}
			if (!this.CheckValid(true))
				return;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// A fresh header is built on each attempt, so no values carry over from an earlier
				// failed save.
				this.orderhuvud = new TOrderhuvud();

                this.orderhuvud.kundnr = kundnrTb.Text;

                this.orderhuvud.adress = AdressTB.Text;
                this.orderhuvud.adress2 = Adress2TB.Text;
                this.orderhuvud.ort = OrtTB.Text;
                this.orderhuvud.postnr = PostnrTB.Text;

				// The BCC starts as the configured default. In Always mode it is replaced by the
				// user's own address when one is set; Never and any other mode keep the default.
				this.orderhuvud.bcc = GlobalSettings.MiscSettings.DefaultBCC;
                switch(GlobalSettings.MiscSettings.MapSalesManForBCC)
				{
					case TMapBCCMode.Always:
                        if (!string.IsNullOrEmpty(GlobalSettings.UserEmail))
                        {
                            this.orderhuvud.bcc = GlobalSettings.UserEmail;
                        }
                            break;
					case TMapBCCMode.Never:
						break;
				}

				try
				{
                    this.orderhuvud.levnamn = LAdrNamnTB.Text;
                    this.orderhuvud.levadress = LAdr1TB.Text;
                    this.orderhuvud.levadress2 = LAdr2TB.Text;
                    this.orderhuvud.levort = LOrtTB.Text;
                    this.orderhuvud.levpostnr = LPostnrTB.Text;
				}
				catch (Exception e)
				{
					throw new Exception("Misslyckades hantera leveransadress: " + e.Message);
				}

                this.orderhuvud.ertordernr = MarkeTB.Text;
                this.orderhuvud.skatterabatt = this.taxreductionRUTCB.Checked;
				// If any assignment in this block throws, for example because LevsattCB has no
				// selected value, the fields after it in the block stay unset and the catch fills
				// only resultatenhet.
				try
				{
                    this.orderhuvud.levsatt = ((object)LevsattCB.SelectedValue).ToString();
                    this.orderhuvud.levdatum = this.LevDatumPicker.Value;

					// A DropDownList combo takes its value from the selected item. With nothing
					// selected, ToString throws and the reference becomes empty. Editable combos
					// use the typed text as it stands.
					if (errefCB.DropDownStyle == ComboBoxStyle.DropDownList)
					{
						try
						{
							this.orderhuvud.erref = errefCB.SelectedItem.ToString();
						}
						catch
						{
							this.orderhuvud.erref = string.Empty;
						}
					}
					else
                        this.orderhuvud.erref = errefCB.Text;

                    this.orderhuvud.saljare = saljareCB.SelectedValue.ToString();
					if (varrefCB.DropDownStyle == ComboBoxStyle.DropDownList)
					{
						try
						{
                            this.orderhuvud.varref = varrefCB.SelectedValue.ToString();
						}
						catch
						{
                            this.orderhuvud.varref = string.Empty;
						}
					}
					else
                        this.orderhuvud.varref = varrefCB.Text;

					// A selected ResultatEnhetModel gives its Kod. Otherwise typed text is used,
					// and empty text gives an empty unit.
					if (resEnhCB.SelectedItem != null)
                        this.orderhuvud.resultatenhet = (resEnhCB.SelectedItem as ResultatEnhetModel).Kod;
					else if (resEnhCB.Text != string.Empty)
                        this.orderhuvud.resultatenhet = resEnhCB.Text;
					else
                        this.orderhuvud.resultatenhet = string.Empty;
				}
				catch
				{

					if (resEnhCB.Text != string.Empty)
					{
						try
						{
                            this.orderhuvud.resultatenhet = resEnhCB.Text;
						}
						catch (Exception)
						{
                            this.orderhuvud.resultatenhet = string.Empty;
						}
					}
					else
					{
                        this.orderhuvud.resultatenhet = string.Empty;
					}
				}

				if (CBLandKod.SelectedItem != null)
                    this.orderhuvud.landkod = (CBLandKod.SelectedItem as ReferensLista).Kod;
				else
                    this.orderhuvud.landkod = string.Empty;


				// Unlike landkod, levlandkod is left at its default when no delivery country is
				// selected.
				if (CBLevLandKod.SelectedItem != null)
                    this.orderhuvud.levlandkod = (CBLevLandKod.SelectedItem as ReferensLista).Kod;
                this.orderhuvud.rating = this.Rating;

				// Offers take the e-mail from the order-acknowledgement recipient, while SaveOrder
				// uses the customer e-mail.
				this.orderhuvud.epost = this.ordermodel.OrderAckEmailRecipient;


                this.orderhuvud.fax = FaxTb.Text;

                this.orderhuvud.ordernr = this.Ordernr;

                this.orderhuvud.makulerad = this.CheMakulerad.Checked;
                this.orderhuvud.fakturerad = this.CheFakturerad.Checked;
                this.orderhuvud.levererad = this.CheLevererad.Checked;
                this.orderhuvud.ej_klar = this.CheEjKlar.Checked;
                this.orderhuvud.ordererkannande = this.CheOrdererk.Checked;
                this.orderhuvud.plocklista = this.ChePlocklista.Checked;
                this.orderhuvud.foljesedel = this.CheFoljesedel.Checked;




                this.orderrader = new ArrayList();
				foreach (DataRow dr in tableArtrader.Rows)
				{
					TOrderrad or = new TOrderrad();

					// Rows whose "text" flag is false are article rows. All other rows become
					// text-only rows that carry just the "Ben" text.
					if ((bool)dr["text"] == false)
					{
						or.artnr = ((object)dr["Artnr"]).ToString();
						or.antal = (double)dr["Antal"];

						// A missing delivery time is sent as zero ticks, the DateTime minimum,
						// rather than left unset.
						if (dr["Levtid"] != DBNull.Value)
							or.levdag = (DateTime)dr["Levtid"];
						else
							or.levdag = new DateTime(0);
						or.egetpris = false;

						try
						{
							// The discount goes through its string form. A DBNull cell gives "",
							// which double.Parse rejects, so the discount becomes 0. Parsing
							// follows the current culture, so "12,5" reads as 12.5 only under a
							// comma-decimal culture.
							or.rabatt = double.Parse(((object)dr["Rabatt"]).ToString());
						}
						catch
						{
							or.rabatt = 0;
						}
						try
						{
							// A cell that cannot be cast to DiscountType, such as DBNull, falls
							// back to a percentage discount.
							or.rabatttyp = ((DiscountType)dr["RabattTyp"]).SPCSText;
						}
						catch
						{
							or.rabatttyp = TRabattTyp.Procent;
						}

						if (System.DBNull.Value != dr["RestnoteraEj"])
						{
							or.restnotera_ej = (bool)dr["RestnoteraEj"];
						}

					}
					else
					{
						or.textrad = true;
						or.text = ((object)dr["Ben"]).ToString();
					}

					// The labour-cost flag applies to both article and text rows and is set only
					// when the cell holds a value.
					if (System.DBNull.Value != dr["Arbetskostnad"])
					{
						or.arbetskostnad = (bool)dr["Arbetskostnad"];
					}

					try
					{
						// A manual price is sent only when AndrPris is true. If AndrPris or pris
						// cannot be cast, egetpris stays false and the server price applies.
						if ((bool)dr["AndrPris"])
						{
							or.pris = (double)dr["pris"];
							or.egetpris = true;
						}
					}
					catch
					{
						or.egetpris = false;
					}

					// Radnr links the row to an existing server row. A value of 0 marks a row as
					// new.
					if (dr["Radnr"] != DBNull.Value)
					{
						or.befintligtradnr = (int)dr["Radnr"];
					}
					else
					{
						or.befintligtradnr = 0;
					}


					this.orderrader.Add(or);
				}

				int offertnr = 0;
				CommonFunctions.waitForNetwork();
				try
				{
					// The ArrayList is copied into a typed TOrderrad array, as the server call
					// expects.
					offertnr = ServerManager.TheServer.SkapaOffert(orderhuvud, (TOrderrad[])orderrader.ToArray(typeof(TOrderrad)), GlobalSettings.AccessKey);
				}
				catch (OrderFlagException ofexc)
				{
					// OrderFlagException means the offer exists but setting its flags failed. The
					// number comes from the exception's ordernr string and is parsed with
					// int.Parse, and the save continues as a success. On this path offertnr is not
					// assigned.
					this.Ordernr = int.Parse(ofexc.ordernr);
                    this.orderhuvud.ordernr = int.Parse(ofexc.ordernr);
                    MessageBox.Show(string.Format("Offert {0:s} skapades, men fick fel med flaggor: {1:s}.", ofexc.ordernr, ofexc.Message));
				}

				Cursor.Current = Cursors.Default;

				bool utfordetta = false;

				if (!utfordetta)
				{
					MessageBox.Show("Offertnr " + offertnr.ToString() + " skapades");
				}
				// After a successful send, the local XML file is removed and the form closes with
				// DialogResult.OK.
				DeleteXMLFile();
				saved = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
				
			}
			catch (Exception se)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Det gick inte att spara offert. Medd fr server: " + se.Message);
			}

		}


		private void SaveOrder()
		{
			if (this.tableArtrader.Rows.Count == 0)
			{
				GotoTab(OrderraderSida);
				MessageBox.Show("Inga orderrader har angivits.");
				return;
			}

			// When signatures are always required and none exists, the first save only switches to
			// the signature tab. A save made while that tab is already selected goes on.
			if (GlobalSettings.MiscSettings.SignaturesMode == TSignaturesMode.AlwaysEnabled && !this.HasSignature && this.tabSignature != null)
			{
				int tab = this.OrderSidor.TabPages.IndexOf(this.tabSignature);
				if (-1 != tab)
				{
					if (OrderSidor.SelectedIndex != tab)
					{
						this.OrderSidor.SelectedIndex = tab;
						return;
					}
				}
			}

			if (!this.CheckValid(true))
				return;

			try
			{
                
				Cursor.Current = Cursors.WaitCursor;

				this.orderhuvud = new TOrderhuvud();

                
                this.orderhuvud.kundnr = kundnrTb.Text;

                this.orderhuvud.adress = AdressTB.Text;
                this.orderhuvud.adress2 = Adress2TB.Text;
                this.orderhuvud.ort = OrtTB.Text;
                this.orderhuvud.postnr = PostnrTB.Text;

                try
				{
                    this.orderhuvud.levnamn = LAdrNamnTB.Text;
                    this.orderhuvud.levadress = LAdr1TB.Text;
                    this.orderhuvud.levadress2 = LAdr2TB.Text;
                    this.orderhuvud.levort = LOrtTB.Text;
                    this.orderhuvud.levpostnr = LPostnrTB.Text;
				}
				catch (Exception e)
				{
					throw new Exception("Misslyckades hantera leveransadress: " + e.Message);
				}

                this.orderhuvud.ertordernr = ((Control)MarkeTB).Text;
                // HasRut is nullable. A null value is sent as false.
                this.orderhuvud.skatterabatt = ordermodel.HasRut.GetValueOrDefault(false);
                this.orderhuvud.sktrbtpersoner = new TTaxReduction();
                // With tax reduction disabled, the server is told to ignore the block. Otherwise
                // the estate data and one TTaxReductionItem per model person are copied in list
                // order.
                if (GlobalSettings.MiscSettings.TaxReductionMode == TTaxReductionMode.Disabled)
                    this.orderhuvud.sktrbtpersoner.Ignore = true;
                else
                {
                    this.orderhuvud.sktrbtpersoner.Ignore = false;
                    this.orderhuvud.sktrbtpersoner.FastighetsBeteckning = ordermodel.EstateNo;
                    this.orderhuvud.sktrbtpersoner.BostadsrattsOrgNo = ordermodel.EstateAssociationNo;
                    this.orderhuvud.sktrbtpersoner.IsROT = ordermodel.HasRot.GetValueOrDefault(false);
                    // The people on the tax reduction page.
                    this.orderhuvud.sktrbtpersoner.Items = new TTaxReductionItem[ordermodel.TaxReductionItemModels.Count];
                    for (int i = 0; i < ordermodel.TaxReductionItemModels.Count; i++)
                        this.orderhuvud.sktrbtpersoner.Items[i] = new TTaxReductionItem { Text = ordermodel.TaxReductionItemModels[i].Name, OrganisationNo = ordermodel.TaxReductionItemModels[i].OrgNo, Amount = ordermodel.TaxReductionItemModels[i].Amount };
                }
                // The project number is sent only when projects are enabled. Otherwise projekt
                // keeps its default.
                if (GlobalSettings.AllowProjects)
                {
                    this.orderhuvud.projekt = ordermodel.ProjectNo;
                }

                try
				{
                    this.orderhuvud.levsatt = ((object)LevsattCB.SelectedValue).ToString();
                    this.orderhuvud.levdatum = this.LevDatumPicker.Value;
					if (errefCB.DropDownStyle == ComboBoxStyle.DropDownList)
					{
						try
						{
							this.orderhuvud.erref = errefCB.SelectedItem.ToString();
						}
						catch
						{
							this.orderhuvud.erref = string.Empty;
						}
					}
					else
						this.orderhuvud.erref = errefCB.Text;


					// As in SaveOffer, a throw anywhere in this block leaves the later fields
					// unset, and the catch fills only resultatenhet.
					this.orderhuvud.saljare = ((object)saljareCB.SelectedValue).ToString();

					if (varrefCB.DropDownStyle == ComboBoxStyle.DropDownList)
					{
						try
						{
							this.orderhuvud.varref = ((object)varrefCB.SelectedValue).ToString();
						}
						catch
						{
							this.orderhuvud.varref = string.Empty;
						}
					}
					else
						this.orderhuvud.varref = varrefCB.Text;

					if (resEnhCB.SelectedItem != null)
                        this.orderhuvud.resultatenhet = (resEnhCB.SelectedItem as ResultatEnhetModel).Kod;
					else if (resEnhCB.Text != string.Empty)
                        this.orderhuvud.resultatenhet = resEnhCB.Text;
					else
						this.orderhuvud.resultatenhet = string.Empty;
				}
				catch
				{

					if (resEnhCB.Text != string.Empty)
					{
						try
						{
							this.orderhuvud.resultatenhet = resEnhCB.Text;
						}
						catch (Exception)
						{
							this.orderhuvud.resultatenhet = string.Empty;
						}
					}
					else
					{
						this.orderhuvud.resultatenhet = string.Empty;
					}
				}

				if (CBLandKod.SelectedItem != null)
                    this.orderhuvud.landkod = (CBLandKod.SelectedItem as ReferensLista).Kod;
				else
                    this.orderhuvud.landkod = string.Empty;


				if (CBLevLandKod.SelectedItem != null)
                    this.orderhuvud.levlandkod = (CBLevLandKod.SelectedItem as ReferensLista).Kod;
                this.orderhuvud.rating = this.Rating;


				this.orderhuvud.epost = this.ordermodel.CustomerEmail;
                this.orderhuvud.fax = FaxTb.Text;
                this.orderhuvud.ordernr = this.Ordernr;

                this.orderhuvud.makulerad = this.CheMakulerad.Checked;
                this.orderhuvud.fakturerad = this.CheFakturerad.Checked;
                this.orderhuvud.levererad = this.CheLevererad.Checked;
                this.orderhuvud.ej_klar = this.CheEjKlar.Checked;
                this.orderhuvud.ordererkannande = this.CheOrdererk.Checked;
                this.orderhuvud.plocklista = this.ChePlocklista.Checked;
                this.orderhuvud.foljesedel = this.CheFoljesedel.Checked;

                // The electronic reference code is set only on orders. SaveOffer does not send it.
                this.orderhuvud.erelektronisk_referenskod = this.ordermodel.ElectronicReferenceNo;
                
                this.orderrader = new ArrayList();
				foreach (DataRow dr in tableArtrader.Rows)
				{
					TOrderrad or = new TOrderrad();

					if ((bool)dr["text"] == false)
					{
						or.artnr = ((object)dr["Artnr"]).ToString();
						or.antal = (double)dr["Antal"];

						if (dr["Levtid"] != DBNull.Value)
							or.levdag = (DateTime)dr["Levtid"];
						else
							or.levdag = new DateTime(0);
						or.egetpris = false;

						try
						{
							or.rabatt = double.Parse(((object)dr["Rabatt"]).ToString());
						}
						catch
						{
							or.rabatt = 0;
						}
						try
						{
							or.rabatttyp = ((DiscountType)dr["RabattTyp"]).SPCSText;
						}
						catch
						{
							or.rabatttyp = TRabattTyp.Procent;
						}

						if (System.DBNull.Value != dr["RestnoteraEj"])
						{
							or.restnotera_ej = (bool)dr["RestnoteraEj"];
						}

					}
					else
					{
						or.textrad = true;
						or.text = ((object)dr["Ben"]).ToString();
					}

					if (System.DBNull.Value != dr["Arbetskostnad"])
					{
						or.arbetskostnad = (bool)dr["Arbetskostnad"];
					}

					try
					{
						if ((bool)dr["AndrPris"])
						{
							or.pris = (double)dr["pris"];
							or.egetpris = true;
						}
					}
					catch
					{
						or.egetpris = false;
					}

					if (dr["Radnr"] != DBNull.Value)
					{
						or.befintligtradnr = (int)dr["Radnr"];
					}
					else
					{
						or.befintligtradnr = 0;
					}


					this.orderrader.Add(or);
				}

				// The delivery question is asked only when AskForDelivery is set. Otherwise the
				// order is created without immediate delivery.
				bool utlev = false;
				if (GlobalSettings.MiscSettings.AskForDelivery)
				{
					if (MessageBox.Show("Vill du leverera din order nu?", "Fråga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						utlev = true;
				}
				else
				{
					utlev = false;
				}

				// These checks run before the splash appears or the server is contacted. An abort
				// here therefore leaves no order created, and the user is sent to the field that
				// needs an address.
				ValidateOrderAckPrint();
				ValidateOrderAckEmailState();
				ValidateDispatchNotePrint();
				ValidateDispatchNoteEmailState();
				ValidatePicklistPrint();
				ValidatePicklistEmailState();




				try
				{
					// The splash is cleared first so that log lines from an earlier attempt are
					// not shown with this one.
					this.splashControl1.Clear();
					this.ShowSplash();

					LogController.Instance.ProgressStatusEvent("Ansluter");

					int ordernr;
					try
					{
						try
						{
							// The version call serves only as a connection check, so that a
							// connection failure gets a clear message before the order call is
							// made.
							ServerManager.TheServer.getServerVersion();
						}
						catch (Exception serveransl)
						{
							throw new Exception("Serveranslutning misslyckades: " + serveransl.Message);
						}

						LogController.Instance.ProgressStatusEvent("Skapar order");

						// The fourth argument is fixed at 0. utlev comes from the delivery
						// question, and the signature is attached to the order.
						ordernr = ServerManager.TheServer.SkapaOrder(
                            this.orderhuvud,
							(TOrderrad[])this.orderrader.ToArray(typeof(TOrderrad)),
							GlobalSettings.AccessKey,
							0,
							utlev,
                            this.GetSignature());
                        // ResultingDocumentNo is the number that label printing uses below.
                        this.ordermodel.ResultingDocumentNo = ordernr;
						LogController.Instance.NewItem("Skapade order");
						LogController.Instance.NewItem("Ordernr: " + ordernr.ToString());
                        SoundHelper.Beep();
					}
					catch (OrderFlagException ofexc)
					{
						// Two beeps tell a flag error apart from the single beep for success. A
						// failure in beeping is ignored.
						try
						{
							SoundHelper.Beep();
							SoundHelper.Beep();
						}
						catch
						{}
						// This throw leaves the catch clause, so the sibling catch below does not
						// see it. The outer catch logs it with its message.
						if (string.IsNullOrEmpty(ofexc.ordernr))
							throw new Exception("Order skall ha skapats enligt server, men vi fick inget ordernr");

                        ordermodel.ResultingDocumentNo = int.Parse(ofexc.ordernr);
						this.Ordernr = int.Parse(ofexc.ordernr);
                        this.orderhuvud.ordernr = int.Parse(ofexc.ordernr);
						LogController.Instance.NewItem("Skapade order med flaggfel.");
						LogController.Instance.NewItem("Ordernr: " + ofexc.ordernr.ToString());

						if (this.splashControl1 != null)
						{
							this.splashControl1.ErrorLevel = ErrorLevels.Warning;
						}
					}
					catch (Exception se)
					{
						// The error is logged here, and the rethrow carries an empty message so
						// that the outer catch, which skips empty messages, does not log it again.
						this.splashControl1.ErrorLevel = ErrorLevels.Error;
						LogController.Instance.ItemError("Misslyckades att spara order");
						LogController.Instance.ItemError(se.Message);

						throw new Exception(string.Empty);
					}
					Cursor.Current = Cursors.Default;





                    // Label printing runs only when the printer is enabled. It uses the number
                    // stored in ordermodel, which both the success path and the flag-error path
                    // set.
                    if (GlobalSettings.MiscSettings.PrinterSettings.PrinterEnabled)
					{
						LogController.Instance.NewItem("Etikettutskrift");
						bool ok = true;
						PrintUsingLabelPrinter(this.ordermodel.ResultingDocumentNo, ok);
					}


					LogController.Instance.NewItem("Rensar");
					// A failure in DeleteXMLFile is ignored, because the order already exists on
					// the server.
					try
					{
						DeleteXMLFile();
					}
					catch
					{}
					// The order counts as saved from this point, even if printing or e-mailing
					// fails later.
					saved = true;

					LogController.Instance.ProgressStatusEvent("Skriver ut...");
					LogController.Instance.NewItem("E-post / Utskrift");
					// DoEvents lets the splash repaint the new status before the printing and
					// e-mail work, which may take a while.
					Application.DoEvents();
					int returposterror = 0;
					try
					{
						this.splashControl1.ErrorLevel = ErrorLevels.OK;
						returposterror = this.PrintAndEmailDocuments();
					}
					catch (Exception eprint)
					{
						LogController.Instance.ItemError("Initiering av epost misslyckades");
						LogController.Instance.ItemError(eprint.Message);
						try
						{
							this.splashControl1.ErrorLevel = ErrorLevels.Error;
						}
						catch
						{
						}
					}


					// The splash closes automatically only when printing and e-mail returned 0 and
					// did not throw. Otherwise it stays open so the user can read the logged
					// errors.
					if (returposterror == 0)
					{
                        this.InitCloseTimer();
					}




				}
				finally
				{
					// The close button is enabled on every outcome, so the user can always dismiss
					// the splash.
					this.splashControl1.EnableCloseButton();
				}
			}
			catch (CancelException)
			{
				// A CancelException from a validation step ends the save without an error message.
				// The close timer is stopped and the splash hidden.
				RemoveSplashControl();
				return;
			}
			catch (Exception se)
			{
				// An empty message marks an error that was already logged, as with the rethrow
				// above. Only messages that are not empty are logged here.
				if (!string.IsNullOrEmpty(se.Message))
				{

					LogController.Instance.ItemError("Oväntat fel när order sparades:");
					LogController.Instance.ItemError(se.Message);
					try
					{
						this.splashControl1.ErrorLevel = ErrorLevels.Error;
					}
					catch
					{

					}
					LogController.Instance.NewItem("Klar.");
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}


		/// <summary>
		/// Disabling the timer first stops a pending automatic close from firing after the splash
		/// is hidden.
		/// </summary>
		void RemoveSplashControl()
		{
			this.closeTimer.Enabled = false;
			this.splashControl1.Hide();
		}

		/// <summary>
		/// Compares the dispatch-note send flag with whether a recipient is given, then acts on the
		/// matching configured behaviour. It returns normally to let the save continue, throws
		/// CancelException to let the user enter an address, or throws Exception to fail the save.
		/// A null send flag counts as false.
		/// </summary>
		private void ValidateDispatchNoteEmailState()
		{
			if (ordermodel.DispatchNoteSendMail.GetValueOrDefault(false))
			{
				// Sending is on and a recipient exists, so no check is needed.
				if (!string.IsNullOrEmpty(ordermodel.DispatchNoteEmailRecipient))
					return;

				switch (ordermodel.EmailDispatchNoteSettings.OnSendMailEmailEmpty)
				{
					case TEmailBehaviourModes.DoNothing:
						break;
					case TEmailBehaviourModes.Ask:
						{
							DialogResult dr = MessageBox.Show("Skicka följesedel är markerad, men ingen e-post angiven.\r\n Vill du ange en e-postadress", "Ange?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							// Answering No continues the save without an address. Answering Yes
							// moves focus to the e-mail field and cancels quietly.
							if (dr == DialogResult.Yes)
							{
								GotoTab(Faxpage);
								EpostTb.Focus();
								throw new CancelException();
							}
						}
						break;
					case TEmailBehaviourModes.RequireEmail:
						// RequireEmail focuses the field and then fails the save. SaveOrder logs
						// the message as an error.
						this.GotoTab(this.Faxpage);
						this.EpostTb.Focus();
						throw new Exception("Ingen epost för följesedel angiven");
				}
			}
			else
			{
				if (string.IsNullOrEmpty(ordermodel.DispatchNoteEmailRecipient))
				{
					switch (ordermodel.EmailDispatchNoteSettings.OnDontSendMailEmailEmpty)
					{
						case TEmailBehaviourModes.Ask:
							{
								DialogResult dr = MessageBox.Show("Ingen e-post för följesedel angiven.\r\n Vill du ange en e-postadress", "Ange?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

								if (dr == DialogResult.Yes)
								{
									GotoTab(Faxpage);
									EpostTb.Focus();
									throw new CancelException();
								}
							}
							break;
						case TEmailBehaviourModes.RequireEmail:
							this.GotoTab(this.Faxpage);
							this.EpostTb.Focus();
							throw new Exception("Ingen e-post för följesedel angiven");
						case TEmailBehaviourModes.DoNothing:
							break;
					}
				}
				else
				{
					// A recipient exists but sending is off. RequireEmail forces sending on, Ask
					// lets the user decide, and DoNothing keeps it off.
					switch (ordermodel.EmailDispatchNoteSettings.OnDontSendMailEmailNotEmpty)
					{
						case TEmailBehaviourModes.Ask:
							{
								DialogResult dr = MessageBox.Show("E-post för följesedel angiven.\r\n Vill du skicka e-post ändå?", "Skicka e-post?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

								if (dr == DialogResult.Yes)
								{
									ordermodel.DispatchNoteSendMail = true;
								}
							}
							break;
						case TEmailBehaviourModes.DoNothing:
							break;
						case TEmailBehaviourModes.RequireEmail:
							ordermodel.DispatchNoteSendMail = true;
							break;
					}
				}
			}
		}

		private void ValidatePicklistPrint()
		{
		}
		/// <summary>
		/// Applies the same decision table as the dispatch-note check to the pick list. Its
		/// recipient field sits on tabPage1.
		/// </summary>
		private void ValidatePicklistEmailState()
		{
			if (ordermodel.PicklistSendMail.GetValueOrDefault(false))
			{
				if (!string.IsNullOrEmpty(ordermodel.PicklistEmailRecipient))
					return;

				switch (ordermodel.EmailPicklistSettings.OnSendMailEmailEmpty)
				{
					case TEmailBehaviourModes.DoNothing:
						break;
					case TEmailBehaviourModes.Ask:
						{
							DialogResult dr = MessageBox.Show("Skicka plocklista är markerad, men ingen e-post angiven.\r\n Vill du ange en e-postadress", "Ange?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (dr == DialogResult.Yes)
							{
								GotoTab(this.tabPage1);
								picklistRecipientTB.Focus();
								throw new CancelException();
							}
						}
						break;
					case TEmailBehaviourModes.RequireEmail:
						this.GotoTab(this.tabPage1);
						this.picklistRecipientTB.Focus();
						throw new Exception("Ingen epost för plocklista angiven");
				}
			}
			else
			{
				if (string.IsNullOrEmpty(ordermodel.PicklistEmailRecipient))
				{
					switch (ordermodel.EmailPicklistSettings.OnDontSendMailEmailEmpty)
					{
						case TEmailBehaviourModes.Ask:
							{
								DialogResult dr = MessageBox.Show("Ingen e-post för plocklista angiven.\r\n Vill du ange en e-postadress", "Ange?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

								if (dr == DialogResult.Yes)
								{
									GotoTab(this.tabPage1);
									picklistRecipientTB.Focus();
									throw new CancelException();
								}
							}
							break;
						case TEmailBehaviourModes.RequireEmail:
							this.GotoTab(this.tabPage1);
							this.picklistRecipientTB.Focus();
							throw new Exception("Ingen e-post för plocklista angiven");
						case TEmailBehaviourModes.DoNothing:
							break;
					}
				}
				else
				{
					// As with dispatch notes, a given recipient can switch pick-list sending on,
					// either after a Yes answer or unconditionally under RequireEmail.
					switch (ordermodel.EmailPicklistSettings.OnDontSendMailEmailNotEmpty)
					{
						case TEmailBehaviourModes.Ask:
							{
								DialogResult dr = MessageBox.Show("E-post för plocklista angiven.\r\n Vill du skicka e-post ändå?", "Skicka e-post?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

								if (dr == DialogResult.Yes)
								{
									ordermodel.PicklistSendMail = true;
								}
							}
							break;
						case TEmailBehaviourModes.DoNothing:
							break;
						case TEmailBehaviourModes.RequireEmail:
							ordermodel.PicklistSendMail = true;
							break;
					}
				}
			}



		}

		private void ValidateDispatchNotePrint()
		{

		}
		#endregion
	}

}
