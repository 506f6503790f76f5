/*
 * Handles the printing and emailing side of the order form, along with closing, barcode scans and
 * customer selection. Before saving, ValidateOrderAckEmailState compares the acknowledgement send
 * flag with the recipient field. Depending on the configured preferences, it may throw to send the
 * user back to the recipient box, or it may switch sending on. PrintUsingLabelPrinter fetches the
 * saved order and the customer's printer data, then draws it with PrintOrder once per copy;
 * GetTotalPrintCopies decides how many copies from the print mode. PrintAndEmailDocuments builds
 * acknowledgement, dispatch note and picklist jobs from the shared ordermodel and runs each in
 * turn, prompting to retry when one fails. Choosing a customer copies their data into the form's
 * widgets and into ordermodel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace NorriNia;

public partial class OrderFrm : Form
{
	/// <summary>
	/// Applies the OrderAckEmailPrefs rule for each combination of send flag and recipient
	/// presence. A plain Exception is the hard RequireEmail stop. CancelException is thrown after
	/// the user chooses Yes to enter an address, which lets callers tell a user-chosen stop apart
	/// from the error. The method may also set OrderAckSendMail to true, so it has to run before
	/// the model is used for sending.
	/// </summary>
	private void ValidateOrderAckEmailState()
	{
		// A null send flag counts as false here, so it falls through to the else branch.
		if (ordermodel.OrderAckSendMail.GetValueOrDefault())
		{
			if (string.IsNullOrEmpty(ordermodel.OrderAckEmailRecipient))
			{
				switch (ordermodel.OrderAckEmailPrefs.OnSendMailEmailEmpty)
				{
				case TEmailBehaviourModes.DoNothing:
					break;
				case TEmailBehaviourModes.RequireEmail:
					GotoTab(tabPage1);
					orderAckEmailRecipientTB.Focus();
					throw new Exception("Ingen epost angiven");
				case TEmailBehaviourModes.Ask:
					// Answering No carries on without a recipient; Yes moves to the first tab,
					// focuses the recipient box and aborts.
					if (MessageBox.Show("Skicka ordersvar är markerad, men ingen e-post angiven.\r\n Vill du ange en e-postadress", "Ange?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						GotoTab(tabPage1);
						orderAckEmailRecipientTB.Focus();
						throw new CancelException();
					}
					break;
				}
			}
		}
		else
		{
			if (string.IsNullOrEmpty(ordermodel.OrderAckEmailRecipient))
			{
				switch (ordermodel.OrderAckEmailPrefs.OnDontSendMailEmailEmpty)
				{
				case TEmailBehaviourModes.DoNothing:
					break;
				case TEmailBehaviourModes.RequireEmail:
					GotoTab(tabPage1);
					orderAckEmailRecipientTB.Focus();
					throw new Exception("Ingen epost angiven");
				case TEmailBehaviourModes.Ask:
					if (MessageBox.Show("Ingen e-post angiven.\r\n Vill du ange en e-postadress", "Ange?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						GotoTab(tabPage1);
						orderAckEmailRecipientTB.Focus();
						throw new CancelException();
					}
					break;
				}
				// Returning here means the not-empty rules below apply only when a recipient has
				// been entered.
				return;
			}
			// Send flag off but a recipient is present: RequireEmail turns sending on without
			// asking, Ask turns it on only on Yes, and DoNothing leaves it off.
			switch (ordermodel.OrderAckEmailPrefs.OnDontSendMailEmailNotEmpty)
			{
			case TEmailBehaviourModes.DoNothing:
			{
				break;
			}
			case TEmailBehaviourModes.RequireEmail:
				ordermodel.OrderAckSendMail = true;
				break;
			case TEmailBehaviourModes.Ask:
				if (MessageBox.Show("E-post angiven.\r\n Vill du skicka e-post ändå?", "Skicka e-post?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					ordermodel.OrderAckSendMail = true;
				}
				break;
			}
		}
	}

	private void GotoTab(TabPage tabPage)
	{
		OrderSidor.SelectedIndex = OrderSidor.TabPages.IndexOf(tabPage);
	}

	private void ValidateOrderAckPrint()
	{
	}

	/// <summary>
	/// Returns whether the order number has been shown to the user. GetTotalPrintCopies sets the
	/// flag when it asks, and the loop sets it again as soon as one copy prints. With zero copies
	/// the server is still queried but nothing prints. Any failure, in fetching or printing, is
	/// rethrown as a plain Exception that carries only the prefixed message text.
	/// </summary>
	private bool PrintUsingLabelPrinter(int ordernr, bool hasDisplayedOrderNr)
	{
		int totalPrintCopies = GetTotalPrintCopies(ordernr.ToString(), ref hasDisplayedOrderNr);
		try
		{
			TOrder enOrder;
			TPrinterUppg printerInfo;
			try
			{
				// The printer data is looked up by the customer number of the fetched order, so
				// these two calls must run in this order.
				enOrder = ServerManager.TheServer.HamtaOrder(GlobalSettings.AccessKey, ordernr);
				printerInfo = ServerManager.TheServer.PrinterUppg(enOrder.Orderhuvud.kundnr);
			}
			catch (Exception ex)
			{
				throw new Exception("Misslyckades att hämta utskriftsdata: " + ex.Message);
			}
			// Counting down makes num > 1 mean that more copies follow. For example, with 3 copies
			// the user is prompted after the first and second prints but not after the third.
			for (int num = totalPrintCopies; num > 0; num--)
			{
				hasDisplayedOrderNr = true;
				PrintOrder(enOrder, printerInfo);
				if (num > 1)
				{
					// Waits between copies so the user can tear off the previous printout before
					// the next one starts.
					MessageBox.Show("Klicka på ok när du rivit av första exet av utskriften.", "Utskrift", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}
		catch (Exception ex2)
		{
			throw new Exception("Ett fel uppstod under utskrift: " + ex2.Message);
		}
		return hasDisplayedOrderNr;
	}

	/// <summary>
	/// Builds the three jobs from ordermodel; a null request means that document is skipped. The
	/// jobs run in a fixed order (acknowledgement, dispatch note, picklist), one after another on
	/// the UI thread. Each job is retried for as long as the user answers Yes, and a job runs even
	/// if an earlier one was abandoned.
	/// </summary>
	private int PrintAndEmailDocuments()
	{
		UserControls.PrintItem printItem = new UserControls.PrintItem();
		printItem.Dock = DockStyle.Top;
		Controllers.PrintController printController = new Controllers.PrintController();
		// These casts expect the controller to return these exact request types; any other type
		// throws InvalidCastException before any job runs.
		TPrintOrderAckRequest tPrintOrderAckRequest = (TPrintOrderAckRequest)printController.CreatePrintOrderAckJob(ordermodel);
		TPrintDispatchNoteRequest tPrintDispatchNoteRequest = (TPrintDispatchNoteRequest)printController.CreateDispatchNoteJob(ordermodel);
		TPrintPicklistRequest tPrintPicklistRequest = (TPrintPicklistRequest)printController.CreatePicklistJob(ordermodel);
		int num = 0;
		if (tPrintOrderAckRequest != null)
		{
			Controllers.LogController.Instance.NewItem("Startar ordersvar");
			string text = "Misslyckades med ordersvar\n\rFörsök igen?";
			string caption = "Ordersvar";
			num++;
			DialogResult dialogResult = DialogResult.Yes;
			// The loop starts at Yes so the first attempt always runs. A successful response
			// breaks out; a failed one shows the collected errors and asks whether to retry.
			while (DialogResult.Yes == dialogResult)
			{
				try
				{
					TPrintOrderAckResponse tPrintOrderAckResponse = printController.OrderAck(tPrintOrderAckRequest);
					if (tPrintOrderAckResponse.Success)
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} OK", caption));
						break;
					}
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(string.Format("Misslyckades med: {0} \r\n", caption));
					// A part's error text is added only when that part failed and supplied a
					// message. A failure with empty error strings therefore shows just the heading
					// and the retry question.
					if (!tPrintOrderAckResponse.EmailSuccess && !string.IsNullOrEmpty(tPrintOrderAckResponse.EmailError))
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} epost, fel: {1}", caption, tPrintOrderAckResponse.EmailError));
						stringBuilder.Append(string.Format("Epost: {0} \r\n", tPrintOrderAckResponse.EmailError));
					}
					if (!tPrintOrderAckResponse.PrintSuccess && !string.IsNullOrEmpty(tPrintOrderAckResponse.PrintError))
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} utskrift fel: {1}", caption, tPrintOrderAckResponse.PrintError));
						stringBuilder.Append(string.Format("Utskrift: {0}\r\n", tPrintOrderAckResponse.PrintError));
					}
					stringBuilder.Append("Försök igen?");
					dialogResult = MessageBox.Show(stringBuilder.ToString(), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				}
				catch
				{
					dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult != DialogResult.Yes)
					{
						Controllers.LogController.Instance.NewItem("Avbröt ordersvar");
						break;
					}
				}
			}
		}
		// Same retry pattern as the acknowledgement, with the dispatch note captions and log
		// texts.
		if (tPrintDispatchNoteRequest != null)
		{
			Controllers.LogController.Instance.NewItem("Startar följesedel");
			string text2 = "Misslyckades med följesedel\n\rFörsök igen?";
			string caption2 = "Följesedel";
			num++;
			DialogResult dialogResult2 = DialogResult.Yes;
			while (DialogResult.Yes == dialogResult2)
			{
				try
				{
					TPrintDispatchNoteResponse tPrintDispatchNoteResponse = printController.DispatchNote(tPrintDispatchNoteRequest);
					if (tPrintDispatchNoteResponse.Success)
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} OK", caption2));
						break;
					}
					StringBuilder stringBuilder2 = new StringBuilder();
					stringBuilder2.Append(string.Format("Misslyckades med: {0} \r\n", caption2));
					if (!tPrintDispatchNoteResponse.EmailSuccess && !string.IsNullOrEmpty(tPrintDispatchNoteResponse.EmailError))
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} epost, fel: {1}", caption2, tPrintDispatchNoteResponse.EmailError));
						stringBuilder2.Append(string.Format("Epost: {0} \r\n", tPrintDispatchNoteResponse.EmailError));
					}
					if (!tPrintDispatchNoteResponse.PrintSuccess && !string.IsNullOrEmpty(tPrintDispatchNoteResponse.PrintError))
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} utskrift fel: {1}", caption2, tPrintDispatchNoteResponse.PrintError));
						stringBuilder2.Append(string.Format("Utskrift: {0}\r\n", tPrintDispatchNoteResponse.PrintError));
					}
					stringBuilder2.Append("Försök igen?");
					dialogResult2 = MessageBox.Show(stringBuilder2.ToString(), caption2, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				}
				catch
				{
					dialogResult2 = MessageBox.Show(text2, caption2, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult2 != DialogResult.Yes)
					{
						Controllers.LogController.Instance.NewItem("Avbröt följesedel");
						break;
					}
				}
			}
		}
		// Same retry pattern again for the picklist. This is the last job, so leaving this loop
		// ends the run.
		if (tPrintPicklistRequest != null)
		{
			Controllers.LogController.Instance.NewItem("Startar plocklista");
			num++;
			string text3 = "Misslyckades med plocklista\n\rFörsök igen?";
			string caption3 = "Plocklista";
			DialogResult dialogResult3 = DialogResult.Yes;
			while (DialogResult.Yes == dialogResult3)
			{
				try
				{
					TPrintPicklistResponse tPrintPicklistResponse = printController.Picklist(tPrintPicklistRequest);
					if (tPrintPicklistResponse.Success)
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} OK", caption3));
						break;
					}
					StringBuilder stringBuilder3 = new StringBuilder();
					stringBuilder3.Append(string.Format("Misslyckad med: {0} \r\n", caption3));
					if (!tPrintPicklistResponse.EmailSuccess && !string.IsNullOrEmpty(tPrintPicklistResponse.EmailError))
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} epost, fel: {1}", caption3, tPrintPicklistResponse.EmailError));
						stringBuilder3.Append(string.Format("Epost: {0} \r\n", tPrintPicklistResponse.EmailError));
					}
					if (!tPrintPicklistResponse.PrintSuccess && !string.IsNullOrEmpty(tPrintPicklistResponse.PrintError))
					{
						Controllers.LogController.Instance.NewItem(string.Format("{0} utskrift fel: {1}", caption3, tPrintPicklistResponse.PrintError));
						stringBuilder3.Append(string.Format("Utskrift: {0}\r\n", tPrintPicklistResponse.PrintError));
					}
					stringBuilder3.Append("Försök igen?");
					dialogResult3 = MessageBox.Show(stringBuilder3.ToString(), caption3, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				}
				catch
				{
					dialogResult3 = MessageBox.Show(text3, caption3, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult3 != DialogResult.Yes)
					{
						Controllers.LogController.Instance.NewItem("Avbröt plocklista");
						break;
					}
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Writes one log line per completed job. Formatting has its own try, so if it fails the bare
	/// job name is still logged. Any other failure is shown in a message box instead of escaping
	/// the event handler.
	/// </summary>
	private void pc_OnPrinterJobComplete(object sender, Controllers.PrinterJobCompleteEventArgs e)
	{
		try
		{
			if (e == null)
			{
				return;
			}
			string text = e.JobName;
			try
			{
				// For example, job "X" that succeeds with message "done" gives "X, OK - done"; a
				// failed job shows "Fel" in place of OK.
				text = $"{e.JobName:s}, {(e.Success ? "OK" : "Fel")} - {e.Message}";
			}
			catch
			{
			}
			Controllers.LogController.Instance.NewItem(text);
		}
		catch (Exception ex)
		{
			MessageBox.Show("DEBUG: PrinterjobCombplete\r\n" + ex.Message);
		}
	}

	/// <summary>
	/// Covers the whole form with the splash control, sized and coloured to match. Layout is
	/// suspended while its bounds change and is resumed in finally even if a step throws.
	/// </summary>
	private void ShowSplash()
	{
		try
		{
			SuspendLayout();
			splashControl1.BackColor = BackColor;
			splashControl1.Location = new Point(0, 0);
			splashControl1.Size = Size;
			splashControl1.Show();
		}
		finally
		{
			ResumeLayout();
		}
	}

	private void pc_OnPrinterJobFinished(object sender, Controllers.AllPrinterJobsFinishedEventArgs e)
	{
	}

	private void InitCloseTimer()
	{
		closeTimer.Enabled = true;
	}

	/// <summary>
	/// Returns the incoming verdict unless the profit centre is configured as always required and
	/// resEnhCB is empty. In that case it shows a message, switches to the first tab and returns
	/// false. Exceptions while reading settings are swallowed, which leaves valid unchanged.
	/// </summary>
	private bool CheckValid(bool valid)
	{
		try
		{
			// The null check means there is no profit centre rule at all when no required-field
			// settings are configured.
			if (GlobalSettings.MiscSettings.OrderRequiredFields != null && GlobalSettings.MiscSettings.OrderRequiredFields.ProfitCentre == TRequiredFieldMode.AlwaysRequired && resEnhCB.Text == string.Empty)
			{
				MessageBox.Show("Resultatenhet måste anges!");
				OrderSidor.SelectedIndex = 0;
				resEnhCB.Focus();
				return false;
			}
		}
		catch (Exception)
		{
		}
		return valid;
	}

	/// <summary>
	/// Derives the copy count from the print mode: Always keeps the configured default, Never gives
	/// 0, and Ask gives the default on Yes or 0 on No. queried is set only in Ask mode. Any other
	/// mode throws. For example, with PrintCopies 0, Ask mode and a Yes answer, the count is 1.
	/// </summary>
	private int GetTotalPrintCopies(string ordernr, ref bool queried)
	{
		int num = GetDefaultPrinterCopies();
		switch (GlobalSettings.MiscSettings.PrinterSettings.PrinterMode)
		{
		case TPrintMode.Never:
			num = 0;
			break;
		case TPrintMode.Ask:
			queried = true;
			if (DialogResult.Yes != MessageBox.Show($"Ordernr {ordernr:s} skapad. Skriv orderbekräftelse?", "Fråga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
			{
				num = 0;
			}
			break;
		default:
			throw new Exception("PrintMode not implemented");
		case TPrintMode.Always:
			break;
		}
		return num;
	}

	/// <summary>
	/// A configured count of 0 becomes 1, so Always mode prints at least once. Negative values pass
	/// through unchanged, and the caller's countdown loop then prints nothing.
	/// </summary>
	private static int GetDefaultPrinterCopies()
	{
		int num = GlobalSettings.MiscSettings.PrinterSettings.PrintCopies;
		if (num == 0)
		{
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Removes the order's XML file if it exists. Any IO error is ignored, so a locked file never
	/// stops the caller.
	/// </summary>
	private void DeleteXMLFile()
	{
		try
		{
			string orderXMLFilename = GetOrderXMLFilename();
			if (File.Exists(orderXMLFilename))
			{
				File.Delete(orderXMLFilename);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds the file name from the form's path and UNIQUE_ORDER_ID inside an order subfolder, the
	/// same name DeleteXMLFile removes.
	/// </summary>
	private string GetOrderXMLFilename()
	{
		return path + "\\order\\" + UNIQUE_ORDER_ID + ".xml";
	}

	/// <summary>
	/// Draws one order acknowledgement on the selected printer and then ends the document. TextY
	/// carries the vertical position forward between DrawText calls that omit coordinates. Printer
	/// library exceptions are shown to the user rather than thrown, while other exceptions
	/// propagate to PrintUsingLabelPrinter. The printer object is shut down on the way out whether
	/// or not drawing succeeded.
	/// </summary>
	private static void PrintOrder(TOrder orderInfo, TPrinterUppg printInfo)
	{
		FieldSoftware.PrinterCE_NetCF.PrinterCE pc = null;
		CultureInfo cultureInfo = new CultureInfo(1053);
		// Two decimals and no currency symbol make amounts print as plain numbers; the ':-' suffix
		// is added to the total further down.
		cultureInfo.NumberFormat.CurrencyDecimalDigits = 2;
		cultureInfo.NumberFormat.CurrencySymbol = string.Empty;
		try
		{
			try
			{
				pc = new FieldSoftware.PrinterCE_NetCF.PrinterCE("PRINTERCE-LICENSE-KEY");
				pc.SelectPrinter(false);
				string text = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
				// When the logo exists, TextY is moved below the picture so the company block
				// starts under it; otherwise text starts at the default position.
				if (File.Exists(text + "\\loggo.bmp"))
				{
					pc.DrawPicture(text + "\\loggo.bmp", 790.0, 0.0, 1200.0, 1200.0, true);
					pc.TextY = 1500.0;
				}
				pc.FontSize = 14;
				pc.DrawText(printInfo.CompInfo.CompName, 600.0, pc.TextY);
				pc.FontSize = 9;
				FieldSoftware.PrinterCE_NetCF.PrinterCE pc2 = pc;
				pc2.DrawText(string.Concat(printInfo.CompInfo.CompAdress1, ", ", printInfo.CompInfo.CompZip, " ", printInfo.CompInfo.CompCity), 0.0, pc.TextY);
				pc.DrawText("Tel: " + printInfo.CompInfo.CompPhone);
				pc.DrawText("Orgnr: " + printInfo.CompInfo.CompOrgnr);
				pc.FontSize = 14;
				pc.DrawText(" ");
				pc.DrawText("Ordererkännande", 550.0, pc.TextY);
				pc.DrawText("Ordernr: " + orderInfo.Orderhuvud.ordernr, 550.0, pc.TextY);
				pc.DrawText(" ");
				pc.FontSize = 10;
				pc.DrawText("Säljare: " + orderInfo.Orderhuvud.saljare, 0.0, pc.TextY);
				pc.DrawText("Kundnr: " + orderInfo.Orderhuvud.kundnr);
				pc.DrawText("Namn: " + printInfo.KundUppg.namn);
				pc.DrawText("Datum: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
				pc.DrawText(" ");
				pc.FontSize = 10;
				// When PrintRows is off no rows are printed, but the order total is still summed
				// so that PrintTotal shows the order's real value.
				double num = 0.0;
				double num2 = 0.0;
				if (GlobalSettings.MiscSettings.PrinterSettings.PrintRows)
				{
					foreach (TOrderrad orderrader in orderInfo.Orderrader)
					{
						if (!orderrader.textrad)
						{
							// The row amount is unit price times quantity, for example 12.50 × 4
							// gives 50.00. Text rows only print their text and add nothing to
							// either total.
							double num3 = orderrader.pris * orderrader.antal;
							pc.DrawText(orderrader.text);
							pc.DrawText(orderrader.antal + " st  " + num3.ToString("C", cultureInfo));
							num += num3;
							num2 += orderrader.antal;
						}
						else
						{
							pc.DrawText(orderrader.text);
						}
					}
					pc.DrawText(" ");
					pc.DrawText("Antal varor: " + num2.ToString());
					pc.DrawText(" ");
				}
				else
				{
					foreach (TOrderrad orderrad in orderInfo.Orderrader)
					{
						if (!orderrad.textrad)
						{
							num += orderrad.pris * orderrad.antal;
						}
					}
				}
				if (GlobalSettings.MiscSettings.PrinterSettings.PrintTotal)
				{
					pc.FontBold = true;
					string text4 = "Totalt inkl moms: " + num.ToString("C", cultureInfo);
					string text5 = string.Empty;
					// Left-pads the amount with spaces until label, amount and padding reach 34
					// characters, pushing the amount toward the right. With a 6-character amount,
					// label plus amount is 24, so 10 spaces are added. The ':-' suffix is not
					// counted.
					while (text4.Length + text5.Length < 34)
					{
						text5 = " " + text5;
					}
					pc.DrawText("Totalt inkl moms: " + text5 + num.ToString("C", cultureInfo) + ":-");
					pc.DrawText(" ");
				}
				pc.DrawText(" ");
				pc.FontBold = false;
				pc.DrawText("Tack för din order!", 600.0, pc.TextY);
				pc.EndDoc();
			}
			catch (FieldSoftware.PrinterCE_NetCF.PrinterCEException ex)
			{
				// Shutting down and clearing pc here lets the finally block skip a second
				// shutdown.
				pc?.ShutDown();
				pc = null;
				MessageBox.Show("Fel vid utskrift.", ex.Message);
			}
		}
		finally
		{
			if (pc != null)
			{
				pc.ShutDown();
			}
			pc = null;
		}
	}

	/// <summary>
	/// Asks before closing an unsaved form. Yes sets saved, so a later Closing event closes without
	/// asking again.
	/// </summary>
	private void OrderFrm_Closing(object sender, CancelEventArgs e)
	{
		if (!saved)
		{
			DialogResult dialogResult = MessageBox.Show("Vill du verkligen stänga utan att spara?", "Fråga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (dialogResult == DialogResult.No)
			{
				e.Cancel = true;
			}
			else
			{
				e.Cancel = false;
				saved = true;
			}
		}
	}

	/// <summary>
	/// Looks up each scanned barcode as an article by its barcode field. Errors are shown in a
	/// message box rather than passed back to the scanner event source.
	/// </summary>
	public void ScannerRead(object sender, BelnolioScannerArgs e)
	{
		try
		{
			SokArtikel(TArtikelsokFalt.streckkod, e.BarcodeData, null);
		}
		catch (Exception ex)
		{
			MessageBox.Show("ScannerRead: " + ex.Message);
		}
	}

	/// <summary>
	/// Only when the customer dialog returns OK are the chosen customer's references, delivery
	/// addresses and widget fields loaded. The user's salesman and our-reference defaults are
	/// applied after that.
	/// </summary>
	private void sokBtn_Click(object sender, EventArgs e)
	{
		KundFrm kundFrm = new KundFrm();
		if (DialogResult.OK == kundFrm.ShowDialog())
		{
			kunden = kundFrm.Kunden;
			HamtaErRef(kunden.kundnr);
			HamtaLeveransAdresser(kunden.kundnr);
			MapCustomerToWidgets(kunden);
			_mapUserFields();
		}
	}

	/// <summary>
	/// Each lookup has its own try, so a failure while setting the salesman still lets our
	/// reference be set. An empty lookup result leaves the current selection untouched.
	/// </summary>
	private void _mapUserFields()
	{
		try
		{
			string text = _getSalesmanByUser();
			if (!string.IsNullOrEmpty(text))
			{
				CommonFunctions.SetSelValByCode(saljareCB, text);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show("Kunde inte sätta säljare: " + ex.Message);
		}
		try
		{
			string text2 = _getOurReferenceByUser();
			if (!string.IsNullOrEmpty(text2))
			{
				CommonFunctions.SetSelValByCode(varrefCB, text2);
			}
		}
		catch (Exception ex2)
		{
			MessageBox.Show("Fel: misslyckades att sätta vår referens: " + ex2.Message);
		}
	}

	/// <summary>
	/// A null customer leaves every field unchanged. Besides the widgets, it writes email and
	/// electronic reference into ordermodel and sets Rating, so those values follow the last
	/// customer mapped.
	/// </summary>
	private void MapCustomerToWidgets(TKund enKund)
	{
		if (enKund == null)
		{
			return;
		}
		kundnrTb.Text = enKund.kundnr;
		NamnTB.Text = enKund.namn;
		AdressTB.Text = enKund.postadress;
		Adress2TB.Text = enKund.postadress2;
		PostnrTB.Text = enKund.postnr;
		OrtTB.Text = enKund.ort;
		LAdrNamnTB.Text = enKund.levnamn;
		LAdr1TB.Text = enKund.levadress;
		LAdr2TB.Text = enKund.levadress2;
		LPostnrTB.Text = enKund.levpostnr;
		LOrtTB.Text = enKund.levort;
		FodranTB.Text = enKund.fordran.ToString();
		KreditTB.Text = enKund.kreditlimit.ToString();
		Rating = enKund.ratingnr;
		ordermodel.CustomerEmail = enKund.epost;
		FaxTb.Text = enKund.fax;
		Tele1TB.Text = enKund.telefon;
		Tele2TB.Text = enKund.telefon2;
		MobilTB.Text = enKund.mobilnr;
		CommonFunctions.SetSelValByCode(CBLandKod, enKund.landkod);
		CommonFunctions.SetSelValByCode(CBLevLandKod, enKund.levlandkod);
		CommonFunctions.SetSelValByCode(LevsattCB, enKund.levsatt);
		ordermodel.ElectronicReferenceNo = enKund.erelektronisk_referenskod;
	}
}
