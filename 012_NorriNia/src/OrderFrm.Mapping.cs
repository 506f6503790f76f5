using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using NorriNia.Models;

#if PocketPC
using System.Resources;
using Microsoft.CompactFramework.Design.Data;
using Microsoft.WindowsCE.Forms;
#endif

using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using NorriNia.Gui.Helpers;


namespace NorriNia
{
	public partial class OrderFrm : Form
	{

		private void SetupTaxReductionPage()
		{
			rutPeopleBindingSource.DataSource = ordermodel.TaxReductionItemModels;

			DataGridTableStyle table = new DataGridTableStyle();
			table.MappingName = typeof(NorriNia.Models.TaxReductionItemModel).Name;

			DataGridColumnStyle personnummer = new DataGridTextBoxColumn();
			personnummer.Width = 120;
			personnummer.MappingName = "OrgNo";
			personnummer.HeaderText = "Org/Personnr.";
			table.GridColumnStyles.Add(personnummer);

			DataGridColumnStyle name = new DataGridTextBoxColumn();
			name.Width = 200;
			name.MappingName = "Name";
			name.HeaderText = "Namn";
			table.GridColumnStyles.Add(name);
			taxReductionGrid.TableStyles.Add(table);

			taxreductionRUTCB.DataBindings.Add(new Binding("Checked", this.ordermodelBindingSource, "HasRut", true, DataSourceUpdateMode.OnValidation));
			taxreductionROTCB.DataBindings.Add(new Binding("Checked", this.ordermodelBindingSource, "HasRot", true, DataSourceUpdateMode.OnValidation));
			taxreductionEstateAssNoTB.DataBindings.Add(new Binding("Text", this.ordermodelBindingSource, "EstateAssociationNo", true, DataSourceUpdateMode.OnValidation));
			taxreductionEstateNoTB.DataBindings.Add(new Binding("Text", this.ordermodelBindingSource, "EstateNo", true, DataSourceUpdateMode.OnValidation));

		}

		private void RemoveTaxReductionPage()
		{
			int tabPageIndex = this.OrderSidor.TabPages.IndexOf(tabPage2);

			if (tabPageIndex != -1)
			{
				this.OrderSidor.TabPages.RemoveAt(tabPageIndex);
			}

		}

		private void SetFormCaption(string caption)
		{
			this.Text = caption;
		}

		private void SetOrderHasInvoice(bool hasInvoice)
        {
			if (hasInvoice)
            {
				orderHasInvoice = hasInvoice;
				SaveBtn.Enabled = false;
				SokArtBtn.Enabled = false;
				RaderaRad.Enabled = false;
				TxtBtn.Enabled = false;
				menuItem4.Enabled = false;
				sokBtn.Enabled = false;
			}
		}

		private void SetYourReferenceComboDropDownStyle()
		{
			switch (GlobalSettings.OrderYourReferenceBehaviour)
			{
				case TComboBehaviour.DropDown:
					errefCB.DropDownStyle = ComboBoxStyle.DropDown;
					break;
				case TComboBehaviour.DropDownList:
					errefCB.DropDownStyle = ComboBoxStyle.DropDownList;
					break;
				default:
					break;
			}
		}

		private void SetOurReferenceComboDropDownStyle()
		{
			switch (GlobalSettings.OrderOurReferenceBehaviour)
			{
				case TComboBehaviour.DropDown:
					varrefCB.DropDownStyle = ComboBoxStyle.DropDown;
					break;
				case TComboBehaviour.DropDownList:
					varrefCB.DropDownStyle = ComboBoxStyle.DropDownList;
					break;
				default:
					break;
			}
		}

		private void NavigateToOrderRader()
		{
			int index = 0;

			try
			{
				index = OrderSidor.TabPages.IndexOf(OrderraderSida);
			}
			catch { }

			OrderSidor.SelectedIndex = index;

		}

		private void SetAbsolutePath()
		{
			path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
		}

		/// <summary>
		/// Gets a customer for supplied number
		/// </summary>
		private static TKund _getCustomer(string customernumber)
		{
			CommonFunctions.waitForNetwork();
			TKund k;
			TSearchResult tSearchResult;
			TKund[] kunder = ServerManager.TheServer.Sokkund(customernumber,
				TKundsokFalt.kundnr_exakt, GlobalSettings.AccessKey, FrmMain.settings.UserID, out tSearchResult, false, string.Empty);

			if (kunder == null || kunder.Length == 0)
			{
				throw new Exception(string.Format("En sådan kund finns inte {0:s}", customernumber));
			}

			k = kunder[0];
			return k;
		}

		/// <summary>
		/// Maps flags for the whole order
		/// for existing order, from its order header
		/// for new order, from prefs.
		/// </summary>
		private void _mapOrderFlags()
		{
			try
			{
				bool flagError = false;
				if (null == orderhuvud)
				{
					#region Flaggor för ny order

					flagError = SetFlagsNewOrder(flagError);

					#endregion
				}
				else
				{
					#region Flaggor för ordern

					// remove checkchangeevent before mapping,
					// add checkchangeevent after mapping.
					try
					{
						CheEjKlar.CheckStateChanged -= new EventHandler(CheEjKlar_CheckStateChanged);
						CheFoljesedel.CheckStateChanged -= new EventHandler(CheFoljesedel_CheckStateChanged);
						CheLevererad.CheckStateChanged -= new EventHandler(CheLevererad_CheckStateChanged);
						CheMakulerad.CheckStateChanged -= new EventHandler(CheMakulerad_CheckStateChanged);
						CheOrdererk.CheckStateChanged -= new EventHandler(CheOrdererk_CheckStateChanged);
						ChePlocklista.CheckStateChanged -= new EventHandler(ChePlocklista_CheckStateChanged);

						Application.DoEvents();

						flagError = SetFlagsExistingOrder(flagError);

					}
					finally //make sure checkchangeevent is readded
					{

						CheEjKlar.CheckStateChanged += new EventHandler(CheEjKlar_CheckStateChanged);
						CheFoljesedel.CheckStateChanged += new EventHandler(CheFoljesedel_CheckStateChanged);
						CheLevererad.CheckStateChanged += new EventHandler(CheLevererad_CheckStateChanged);
						CheMakulerad.CheckStateChanged += new EventHandler(CheMakulerad_CheckStateChanged);
						CheOrdererk.CheckStateChanged += new EventHandler(CheOrdererk_CheckStateChanged);
						ChePlocklista.CheckStateChanged += new EventHandler(ChePlocklista_CheckStateChanged);

					}
					#endregion
				}

				if (flagError)
				{
					MessageBox.Show
						("Flaggfel.\n1. gör om konfiguration.\n2. starta om tjänst.\n3. starta om handdator för att slippa detta meddelande.");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ett fel uppstod när flaggor skulle sättas:  " + ex.Message);
			}
		}

		/// <summary>
		/// Maps flags from prefs and the existing order head to this order.
		/// </summary>
		private bool SetFlagsExistingOrder(bool flagError)
		{
			PrefsOrderFlagModes mode;

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_NOT_DONE", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheEjKlar, orderhuvud.ej_klar);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_DELIVERED", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheLevererad, orderhuvud.levererad);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_CANCELLED", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheMakulerad, orderhuvud.makulerad);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_ORDER_ACK", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheOrdererk, orderhuvud.ordererkannande);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_PICKLIST", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, ChePlocklista, orderhuvud.plocklista);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_TRANSIT_NOTE", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheFoljesedel, orderhuvud.foljesedel);
			SetOrderFlag(PrefsOrderFlagModes.UntouchedDisabled, CheFakturerad, orderhuvud.fakturerad);
			SetOrderHasInvoice(orderhuvud.fakturerad);

			return flagError;
		}

		/// <summary>
		/// Maps flags from prefs to this order.
		/// This order is new
		/// </summary>
		private bool SetFlagsNewOrder(bool flagError)
		{
			//flaggor för NY order

			PrefsOrderFlagModes mode;

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_NOT_DONE_NEW", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheEjKlar);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_DELIVERED_NEW", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheLevererad);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_CANCELLED_NEW", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheMakulerad);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_ORDER_ACK_NEW", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheOrdererk);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_PICKLIST_NEW", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, ChePlocklista);

			try { mode = (PrefsOrderFlagModes)FrmMain.settings.GetFormattedProperty("FLAG_TRANSIT_NOTE_NEW", typeof(PrefsOrderFlagModes)); }
			catch { flagError = true; mode = PrefsOrderFlagModes.UntouchedEnabled; }

			SetOrderFlag(mode, CheFoljesedel);
			SetOrderFlag(PrefsOrderFlagModes.UntouchedDisabled, CheFakturerad);

			return flagError;
		}

		private string _getSalesmanByUser()
		{
			if (!String.IsNullOrEmpty(GlobalSettings.UserSalesman))
			{
				return GlobalSettings.UserSalesman;
			}

			TProperty salesmanprop = FrmMain.settings.GetProperty("USERS_MAP_TO_SALESMAN_DEF");

			//if not present return empty string
			if (salesmanprop == null)
				return String.Empty;


			string salesman = String.Empty;
			try
			{
				salesman = salesmanprop.values[0].ToString();
			}
			catch (Exception)
			{
				// No salesman is set by default
				return string.Empty;
			}

			if (String.Empty != salesman) {
				salesman = salesman.Replace("$anvandare", FrmMain.settings.Username);
			}

			return salesman;
		}

		private string _getOurReferenceByUser()
		{
			if (!String.IsNullOrEmpty(GlobalSettings.UserVarRef))
			{
				return GlobalSettings.UserVarRef;
			}

			TProperty p = FrmMain.settings.GetProperty("USERS_MAP_TO_OUR_REFERENCE_DEF");

			//if not present return empty string
			if (p == null)
				return string.Empty;

			string val = String.Empty;
			try
			{
				val = p.values[0].ToString();
			}
			catch (Exception)
			{
				return string.Empty;
			}

			if (String.Empty != val)
			{
				val = val.Replace("$anvandare", FrmMain.settings.Username);
			}

			return val;
		}

		private static void SetOrderFlag(PrefsOrderFlagModes aFlag, CheckBox aCheckbox, bool aValue)
		{
			//Examine flags
			switch (aFlag)
			{
				case PrefsOrderFlagModes.UntouchedDisabled:
					aCheckbox.Checked = aValue;
					aCheckbox.Enabled = false;
					break;
				case PrefsOrderFlagModes.UntouchedEnabled:
					//reset order value
					aCheckbox.Checked = aValue;
					aCheckbox.Enabled = true;
					break;
				case PrefsOrderFlagModes.Always:
					aCheckbox.Checked = true;
					aCheckbox.Enabled = false;
					break;
				case PrefsOrderFlagModes.Never:
					aCheckbox.Checked = false;
					aCheckbox.Enabled = false;
					break;
				case PrefsOrderFlagModes.AlwaysChecked:
					aCheckbox.Checked = true;
					aCheckbox.Enabled = true;
					break;
				case PrefsOrderFlagModes.NeverChecked:
					aCheckbox.Checked = false;
					aCheckbox.Enabled = true;
					break;
			}
		}

		private static void SetOrderFlag(PrefsOrderFlagModes aFlag, CheckBox aCheckbox)
		{
			SetOrderFlag(aFlag, aCheckbox, false);
		}

		/// <summary>
		/// Hämtar kundnrs ev er-referenser och lägger i combo
		/// </summary>
		/// <param name="aCustomerNr"></param>
		private void HamtaErRef(string aCustomerNr)
		{
			try
			{
				if (aCustomerNr.Trim() == string.Empty)
				{
					return;
				}

				erRefAL = new ArrayList();

				CommonFunctions.waitForNetwork();
				TReferens[] referenser = ServerManager.TheServer.HamtaReferenser(GlobalSettings.AccessKey,
					"kund",
					aCustomerNr);

				erRefAL.Clear();
				erRefAL.Add(new ReferensLista(string.Empty, string.Empty));
				foreach (TReferens r in referenser)
				{
					erRefAL.Add(new ReferensLista(r.Kod, r.Namn));
				}
				errefCB.DataSource = erRefAL;
				errefCB.DisplayMember = "Namn";
				errefCB.ValueMember = "Kod";
			}
			catch
			{ }
		}

		private void HamtaLeveransAdresser(string aCustomerNr)
		{
			SetAddressListBindingSource();
			addresses.Clear();

			try
			{
				CommonFunctions.waitForNetwork();
			}
			catch (Exception ex)
			{
				string msg = ErrorMessageHelper.CleanMessage(ex.Message, ErrorMessageHelper.DefaultNetworkError);
				throw new Exception(msg);
			}
			TAdress[] aa = ServerManager.TheServer.HamtaLeveransAdresser(GlobalSettings.AccessKey,
				aCustomerNr);
			if (aa == null)
			{
				return;
			}
			for (int x = 0; x < aa.Length; x++)
			{
				addresses.Add(aa[x]);
			}
		}

		private void SetAddressListBindingSource()
		{
			bindingSource1.DataSource = addresses;

			try
			{
				LAdrNamnTB.DisplayMember = "namn";
				LAdrNamnTB.ValueMember = "namn";
			}
			catch (Exception)
			{
				LAdrNamnTB.DisplayMember = string.Empty;
				LAdrNamnTB.ValueMember = string.Empty;
			}
		}

		private static double _getRadRabatt(TOrderrad row)
		{
			double rbt = row.rabatt;
			double pris = row.pris;
			DiscountType type = new DiscountType(row.rabatttyp);
			return _getRadRabatt(type, rbt, pris, row.antal);
		}

		private static double _getRadRabatt(DiscountType rabatttyp, double rbt, double pris, double antal)
		{
			double discount;
			if (DiscountType.Types.Percent == rabatttyp.AsType)
			{
				discount = antal * (pris * (rbt / 100.0));
			}
			else
			{
				discount = rbt;
			}

			return discount;
		}

		/// <summary>
		/// Gets discount for given row
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private static double _getRadRabatt(DataRow row)
		{
			DiscountType type = (DiscountType)row["RabattTyp"];
			double rbt;
			try { rbt = (double)row["Rabatt"]; } catch { rbt = 0; }

			double pris;
			try { pris = (double)row["Pris"]; } catch { pris = 0; }

			double antal;
			try { antal = (double)row["Antal"]; } catch { antal = 0; }

			return _getRadRabatt(type, rbt, pris, antal);

		}


		/// <summary>
		/// Maps this order's header to the form
		/// </summary>
		private void MapOrderHead()
		{

			ordermodel.HasRut = orderhuvud.skatterabatt;

			if (orderhuvud.sktrbtpersoner != null)
			{
				ordermodel.HasRot = orderhuvud.sktrbtpersoner.IsROT;
				ordermodel.EstateAssociationNo = orderhuvud.sktrbtpersoner.BostadsrattsOrgNo;
				ordermodel.EstateNo = orderhuvud.sktrbtpersoner.FastighetsBeteckning;
			}



			kundnrTb.Text = orderhuvud.kundnr;

			AdressTB.Text = orderhuvud.adress;
			Adress2TB.Text = orderhuvud.adress2;
			OrtTB.Text = orderhuvud.ort;
			PostnrTB.Text = orderhuvud.postnr;
			if (!String.IsNullOrEmpty(orderhuvud.levnamn))
			{
				LAdrNamnTB.SelectedIndex = -1;
			}

			LAdrNamnTB.Text = orderhuvud.levnamn;
			LAdr1TB.Text = orderhuvud.levadress;
			LAdr2TB.Text = orderhuvud.levadress2;
			LOrtTB.Text = orderhuvud.levort;
			LPostnrTB.Text = orderhuvud.levpostnr;

			MarkeTB.Text = orderhuvud.ertordernr;
			taxreductionRUTCB.Checked = orderhuvud.skatterabatt;
			TBLandKlartext.Text = orderhuvud.land;
			TBLevLandKlartext.Text = orderhuvud.levland;

			try
			{
				LevDatumPicker.Value = orderhuvud.levdatum;
			}
			catch { }

			try
			{
				CommonFunctions.SetSelByValue(errefCB, orderhuvud.erref);
				CommonFunctions.SetSelValByCode(CBLandKod, orderhuvud.landkod);
				CommonFunctions.SetSelValByCode(CBLevLandKod, orderhuvud.levlandkod);
				CommonFunctions.SetSelValByCode(LevsattCB, orderhuvud.levsatt);
				CommonFunctions.SetSelByValue(saljareCB, orderhuvud.saljare);

				int varrefIndex = -1;
				varrefIndex = CommonFunctions.GetIndexOfValue(varrefCB, orderhuvud.varref, varrefIndex);
				if (varrefIndex == -1)
				{
					varrefCB.Text = orderhuvud.varref;
				}
				else
				{
					CommonFunctions.SetSelByValue(varrefCB, orderhuvud.varref);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Misslyckades mappa kund till order" + ex.Message);
			}

			try
			{
				if (resEnhCB.DataSource != null)
				{
					NorriNia.Models.ResultatEnhetModel[] units = (NorriNia.Models.ResultatEnhetModel[])resEnhCB.DataSource;
					resEnhCB.SelectedIndex = -1;
					foreach (NorriNia.Models.ResultatEnhetModel unit in units)
					{
						if (unit.Kod == orderhuvud.resultatenhet)
						{
							resEnhCB.SelectedValue = orderhuvud.resultatenhet;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Misslyckades mappa resultatenhet:" + ex.Message);
			}

			CheckAndAddProject();
			ordermodel.ProjectNo = (orderhuvud.projekt ?? string.Empty).ToUpper();
			ordermodel.ElectronicReferenceNo = orderhuvud.erelektronisk_referenskod;
			ordermodel.CustomerEmail = orderhuvud.epost;
			FaxTb.Text = orderhuvud.fax;
		}

		/// <summary>
		/// Adds the order's project to the project list if it is not there
		/// </summary>
		private void CheckAndAddProject()
		{
			bool found = false;
			IList<NorriNia.Models.ProjectListItem> projects = (IList<NorriNia.Models.ProjectListItem>)projectSource.DataSource;

			foreach (NorriNia.Models.ProjectListItem item in projects)
			{
				string projectNo = (orderhuvud.projekt ?? string.Empty).ToUpper();
				if (item.Kod.ToUpper() == projectNo)
				{
					found = true;
					break;
				}
			}

			if (!found)
			{
				TProjekt project = new TProjekt();
				project.namn = string.Format("Okänt projekt [{0:s}]", orderhuvud.projekt);
				project.projektnr = orderhuvud.projekt.ToUpper();
				projects.Add(new NorriNia.Models.ProjectListItem(project));
			}
		}

		/// <summary>
		/// Maps the order's rows into the article table
		/// </summary>
		private void MapOrderRows(bool extended_information)
		{
			tableArtrader.Clear();
			int textRowCounter = 0;

			foreach (TOrderrad row in orderrader)
			{
				newRow = tableArtrader.NewRow();
				if (!row.textrad)
				{
					newRow["Artnr"] = row.artnr;
					newRow["Antal"] = row.antal;
					newRow["Pris"] = row.pris;
					newRow["AndrPris"] = row.egetpris;
					newRow["Text"] = false;
					newRow["Ben"] = row.text == null ? string.Empty : row.text;
					newRow["Rabatt"] = row.rabatt;

					try
					{
						DiscountType type = new DiscountType(row.rabatttyp);
						newRow["RabattTyp"] = type;
					}
					catch
					{
						newRow["RabattTyp"] = new DiscountType(DiscountType.Types.Percent);
					}

					if (extended_information)
					{
						newRow["UrsprPris"] = row.ursprpris;
					}
					else
					{
						newRow["UrsprPris"] = row.pris;
					}

					newRow["RestnoteraEj"] = row.restnotera_ej;
					newRow["Arbetskostnad"] = row.arbetskostnad;
					newRow["RadRabattBeraknad"] = _getRadRabatt(row);

					try
					{
						newRow["Levtid"] = row.levdag;
					}
					catch
					{
						newRow["Levtid"] = OrderFrm.OORowModel.GetDefaultRowDate();
					}

					newRow["Arbetskostnad"] = row.arbetskostnad;
				}
				else
				{
					newRow["Artnr"] = "text" + textRowCounter.ToString();
					textRowCounter++;
					AntalTextrader++;
					newRow["Text"] = true;
					newRow["Ben"] = row.text;
					newRow["AndrPris"] = false;
					newRow["Arbetskostnad"] = row.arbetskostnad;
				}

				newRow["Radnr"] = row.befintligtradnr;
				tableArtrader.Rows.Add(newRow);
			}
		}

		public void SetTotal()
		{
			totDT.Text = tableArtrader.Compute("Sum(Radsumma)", string.Empty).ToString();
			decimal numberOfArticles = GetNumberOfArticles();
			signatureCountTB.Text = numberOfArticles.ToString();
		}

		private decimal GetNumberOfArticles()
		{
			decimal total = 0;

			foreach (DataRow row in tableArtrader.Select())
			{
				try
				{
					total += Math.Abs(Convert.ToDecimal((double)row["Antal"]));
				}
				catch { }
			}

			return total;
		}

		private void SokArtBtn_Click(object sender, EventArgs e)
		{
			try
			{
				if (kunden == null)
				{
					MessageBox.Show("Välj en kund först innan ni lägger till artiklar.");
					return;
				}

				frmSokArt = new SokArtikelFrm();
				frmSokArt.Prislista = kunden.prislista;
				if (frmSokArt.ShowDialog() == DialogResult.OK)
				{
					SetNewArticleSelected(frmSokArt.artikeln);
					SokArtikel(frmSokArt.artikeln);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Kommunikationsfel: " + ex.Message);
			}
		}
	}
}
