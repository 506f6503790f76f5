/*
 * Event handlers and helpers for the order form. They keep the country, address and customer
 * widgets in step with selections and dialogs, decide which order-status check boxes may be set
 * together, and pass save, tax-reduction and signature actions on to other members of the form and
 * to OrderController. Many handlers catch their own exceptions and either show a message box or
 * swallow them, so a failure leaves the form open. A close timer ends the form only when the
 * splash control reports OK. Hardware keys are registered against a window handle through coredll,
 * and a message window forwards each WM_HOTKEY to the form's ButtonPressed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using log4net;
using System.IO;
using DeviceID;
using NorriNia.Controllers;
using NorriNia.Models;
using System.Collections.Generic;
using PocketSignature;
using RemObjects.SDK.Types;
using System.Runtime.InteropServices;
using NorriNia.UserControls;

namespace NorriNia
{
    public partial class OrderFrm : System.Windows.Forms.Form
    {
        #region OOHelpers
        public class OORowModel
        {
            public const string TABLE_LEVDATE = "Levtid";

            /// <summary>
            /// Returns today's date from the local clock, with the time part set to midnight.
            /// </summary>
            public static DateTime GetDefaultRowDate()
            {
                DateTime now = DateTime.Now.Date;
                return now;
            }
        }
        #endregion

        private void CBLandKod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex -1 means no country is chosen, so the clear-text box is emptied.
            if (CBLandKod.SelectedIndex == -1)
            {
                this.TBLandKlartext.Text = string.Empty;
            }
            else
            {
                try
                {
                    // The data source must be an ArrayList. If it is some other type, the 'as'
                    // gives null and indexing it throws; an index out of range also throws, and
                    // the catch blanks the text in both cases. An item that is not a ReferensLista
                    // gives null and blanks the text as well.
                    ReferensLista oT = (this.CBLandKod.DataSource as ArrayList)[this.CBLandKod.SelectedIndex] as ReferensLista;
                    if (oT == null)
                    {
                        this.TBLandKlartext.Text = string.Empty;
                    }
                    else
                    {
                        this.TBLandKlartext.Text = oT.Namn;
                    }
                }
                catch (Exception)
                {
                    this.TBLandKlartext.Text = string.Empty;
                }
            }
        }
        private void TBLevLandKlartext_GotFocus(object sender, System.EventArgs e)
        {
            // The soft input panel is enabled only while one of the country text boxes has focus
            // and is disabled again when focus leaves.
            this.inputPanel1.Enabled = true;
        }
        private void TBLevLandKlartext_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
        }
        private void TBLandKlartext_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = true;
        }
        private void TBLandKlartext_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
        }
        private void miTempStorage_Click(object sender, System.EventArgs e)
        {
            string strFilenme = GetOrderXMLFilename();
            this.createXmlFile(strFilenme, false);
        }
        /// <summary>
        /// Startar sökfunktionen
        /// </summary>
        private void menuItem5_Click(object sender, System.EventArgs e)
        {
            // This menu item and the search button share one code path.
            sokBtn_Click(sender, e);
        }
        private void btnAddCustomer_Click(object sender, System.EventArgs e)
        {
            // Opens the customer dialog with no data. Only an OK result replaces kunden and remaps
            // the widgets, so Cancel keeps the current customer.
            NykundFrm f = new NykundFrm(NykundFrm.OrgnrCheck.No);
            f.KundData = null;
            Cursor.Current = Cursors.Default;
            if (f.ShowDialog() == DialogResult.OK)
            {
                kunden = f.KundData;
                MapCustomerToWidgets(kunden);
            }
        }
        private void CheEjKlar_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Each status check box validates by throwing: the first conflicting box raises an
            // exception whose text names the conflict, and the catch unchecks the box just set and
            // shows that text.
            try
            {
                // Checking CheEjKlar is refused while CheOrdererk, CheMakulerad or CheFakturerad
                // is set. The checks run only when the box becomes checked, so clearing it is
                // never blocked.
                if (CheEjKlar.Checked)
                {
                    if (CheOrdererk.Checked)
                        throw new Exception("Ordererkännande är markerad");
                    if (CheMakulerad.Checked)
                        throw new Exception("Order är makulerad");
                    if (CheFakturerad.Checked)
                        throw new Exception("Order är fakturerad");
                }
            }
            catch (Exception ex)
            {
                // Setting Checked back to false raises the change event again, but with the box
                // unchecked the guard above skips every check.
                CheEjKlar.Checked = false;
                MessageBox.Show("Kunde inte markera: " + ex.Message);
            }
        }
        private void CheLevererad_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checking CheLevererad is refused while CheEjKlar, CheMakulerad or CheFakturerad
                // is set.
                if (CheLevererad.Checked)
                {
                    if (CheEjKlar.Checked)
                        throw new Exception("Order är markerad ej klar");
                    if (CheMakulerad.Checked)
                        throw new Exception("Order är makulerad");
                    if (CheFakturerad.Checked)
                        throw new Exception("Order är fakturerad");
                }
            }
            catch (Exception ex)
            {
                CheLevererad.Checked = false;
                MessageBox.Show("Kunde inte markera: " + ex.Message);
            }
        }
        private void CheMakulerad_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checking CheMakulerad is refused while CheEjKlar, CheLevererad or CheFakturerad
                // is set.
                if (CheMakulerad.Checked)
                {
                    if (CheEjKlar.Checked)
                        throw new Exception("Order är markerad ej klar");
                    if (CheLevererad.Checked)
                        throw new Exception("Order är Levererad");
                    if (CheFakturerad.Checked)
                        throw new Exception("Order är fakturerad");
                }
            }
            catch (Exception ex)
            {
                CheMakulerad.Checked = false;
                MessageBox.Show("Kunde inte markera: " + ex.Message);
            }
        }
        private void CheOrdererk_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // There is no Checked guard here, so the four checks run on every state change of
                // CheOrdererk. While any of CheEjKlar, CheLevererad, CheFakturerad or CheMakulerad
                // is set, the catch forces this box unchecked.
                if (CheEjKlar.Checked)
                    throw new Exception("Order är markerad ej klar");
                if (CheLevererad.Checked)
                    throw new Exception("Order är Levererad");
                if (CheFakturerad.Checked)
                    throw new Exception("Order är fakturerad");
                if (CheMakulerad.Checked)
                    throw new Exception("Order är makulerad");
            }
            catch (Exception ex)
            {
                CheOrdererk.Checked = false;
                MessageBox.Show("Kunde inte markera: " + ex.Message);
            }
        }
        private void ChePlocklista_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same four conflicts as CheOrdererk, and they are likewise checked on
                // every state change, not only on checking.
                if (CheEjKlar.Checked)
                    throw new Exception("Order är markerad ej klar");
                if (CheLevererad.Checked)
                    throw new Exception("Order är levererad");
                if (CheFakturerad.Checked)
                    throw new Exception("Order är fakturerad");
                if (CheMakulerad.Checked)
                    throw new Exception("Order är makulerad");
            }
            catch (Exception ex)
            {
                ChePlocklista.Checked = false;
                MessageBox.Show("Kunde inte markera:\n" + ex.Message);
            }
        }
        private void CheFoljesedel_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same four conflicts and the same unguarded checks as ChePlocklista.
                if (CheEjKlar.Checked)
                    throw new Exception("Order är markerad ej klar");
                if (CheLevererad.Checked)
                   throw new Exception("Order är levererad");
                if (CheFakturerad.Checked)
                    throw new Exception("Order är fakturerad");
                if (CheMakulerad.Checked)
                    throw new Exception("Order är makulerad");
            }
            catch (Exception ex)
            {
                CheFoljesedel.Checked = false;
                MessageBox.Show("Kunde inte markera: " + ex.Message);
            }
        }
        /// <summary>
        /// Edit the customer in the current order
        /// </summary>
        private void btnEditCustomer_Click(object sender, System.EventArgs e)
        {
            NykundFrm f = new NykundFrm(NykundFrm.OrgnrCheck.No);
            // With no customer loaded, editing falls through to adding a new customer.
            if (null != kunden)
            {
                // The dialog receives the current customer object. Only an OK result takes
                // KundData back and remaps the widgets.
                f.KundData = kunden;
                Cursor.Current = Cursors.Default;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    kunden = f.KundData;
                    MapCustomerToWidgets(kunden);
                }                    
            }
            else
                btnAddCustomer_Click(sender, e);
        }
        private void btnUppdateraKredit_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Fetches a fresh customer record from the server by the current customer number.
                // If kunden is null this line throws, and the catch reports it.
                TKund kund = ServerManager.TheServer.UppdateraKundRatingBC(kunden.kundnr);

                // No notice is shown when the box was blank, so the first rating loaded raises no
                // message. For example, text "B" with a new rating "A" shows the notice, but empty
                // text does not.
                if (kund.rating.ToString() != KreditTB.Text && string.Empty != KreditTB.Text.Trim())
                {                   
                    MessageBox.Show(string.Format("Rating har ändrats från {0:s} till {1:s}", KreditTB.Text, kund.rating.ToString()));                    
                }                    

                // After a successful fetch the box is set to the server's rating, whether or not
                // the notice was shown.
                KreditTB.Text = kund.rating.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Ett fel uppstod: {0:s}", ex.Message));
            }
            finally
            {
                // Restores the normal cursor on both success and failure.
                Cursor.Current = Cursors.Default;
            }
        }    
        private void LAdrTB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Works through the sender rather than a named field, so any combo box holding TAdress
            // items can share this handler. An index of -1 clears all delivery fields and the
            // delivery country.
            if (-1 == ((ComboBox)sender).SelectedIndex)
            {
                LAdr1TB.Text = string.Empty;
                LAdr2TB.Text = string.Empty;
                LPostnrTB.Text = string.Empty;
                LOrtTB.Text = string.Empty;
                CBLevLandKod.SelectedIndex = -1;
            }
            else
            {
                // The selected item must be a TAdress. Otherwise the cast throws, and nothing in
                // this handler catches it.
                TAdress adr = (TAdress)((ComboBox)sender).SelectedItem;
                LAdr1TB.Text = adr.address1;
                LAdr2TB.Text = adr.address2;
                LPostnrTB.Text = adr.postnr;
                LOrtTB.Text = adr.ort;
                try
                {
                    // If setting the country code by value throws, the catch leaves no delivery
                    // country selected.
                    CBLevLandKod.SelectedValue = adr.landskod;
                }
                catch
                {
                    CBLevLandKod.SelectedIndex = -1;
                }
            }
        }

        public delegate void ArticleSelectedHandler(TArtikel artikel);
        /// <summary>
        /// Backing delegate for OnArticleSelected; it is null while there are no subscribers.
        /// </summary>
        private ArticleSelectedHandler articleSelected;

        void SetNewArticleSelected(TArtikel artikel)
        {
            // Calls every subscriber with the chosen article, and does nothing when there are
            // none.
            if (articleSelected != null)
            {
                articleSelected(artikel);
            }
           
           
        }
        public event ArticleSelectedHandler OnArticleSelected
        {
            add
            {
                // Adding and removing handlers both lock on the form instance, so concurrent
                // subscriptions cannot overwrite each other's change to the delegate.
                lock (this)
                {
                    articleSelected += value;
                }
            }
            remove
            {
                lock (this)
                {
                    articleSelected -= value;
                }
            }
        }
        private void OrderFrm_Closed(object sender, EventArgs e)
        {
            try
            {
                // Stops both timers so no further tick runs after the form has closed. Any
                // exception while doing so is ignored.
                this.timer1.Enabled = false;
                this.closeTimer.Enabled = false;
            }
            catch
            {
            }

        }
        /// <summary>
        /// Spara order
        /// </summary>        
        private void MiSaveOrder_Click(object sender, System.EventArgs e)
        {
            // Both save menu items go through SaveDocument and differ only in the DocType they
            // pass.
            SaveDocument(DocType.Order);
        }
        /// <summary>
        /// Save offer
        /// </summary>
        private void MiSaveOffer_Click(object sender, System.EventArgs e)
        {
            SaveDocument(DocType.Offer);
        }
        public enum DocType
        {
            Order,
            Offer
        }
        bool HasSignature
        {
            get
            {
                return this.signatureControl.Modified;
            }
        }
        /// <summary>
        /// Copies the drawn signature into a new Bitmap, encodes it as BMP into a memory stream,
        /// and loads those bytes into the Binary of a new TSignature. Returns null when there is no
        /// signature control or when any step throws.
        /// </summary>
        public TSignature GetSignature()
        {
            try
            {
                if (null == this.signatureControl)
                    return null;
                Bitmap bitmap = new Bitmap(this.signatureControl.Signature);
                TSignature sig = new TSignature();
                sig.Data = new RemObjects.SDK.Types.Binary();
                using (System.IO.MemoryStream mems = new System.IO.MemoryStream())
                {
                    bitmap.Save(mems, System.Drawing.Imaging.ImageFormat.Bmp);
                    // Rewinds the stream to its start so LoadFromStream reads the whole image that
                    // was just written.
                    mems.Position = 0;
                    
                    sig.Data.LoadFromStream(mems);                    
                    return sig;
                }
            }
            catch (Exception)
            {                
            }
            return null;
        }

        private void ClearSignature_Click(object sender, EventArgs e)
        {
            try
            {
            this.signatureControl.Clear();
            }
            catch (Exception)
            {
            }
        }

        private void OrdermodelBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Success needs no action. Exception and DataError clear lastBindingOK and show the
            // reason, and any other state is ignored. Nothing here sets lastBindingOK back to
            // true.
            if (BindingCompleteState.Success == e.BindingCompleteState)
            {
                return;
            }
            else if (BindingCompleteState.Exception == e.BindingCompleteState)
            {
                lastBindingOK = false;
                MessageBox.Show("Binding error: " + e.Exception.Message);
            }
            else if (BindingCompleteState.DataError == e.BindingCompleteState)
            {
                lastBindingOK = false;
                MessageBox.Show("Data error: " + e.ErrorText);
            }
        }
        private void AddTaxItem_Click(object sender, EventArgs e)
        {
            try
            {                
                // Each click works through a new OrderController over the form's ordermodel, so no
                // controller instance outlives a click.
                OrderController orderController = new OrderController(this.ordermodel);
                orderController.AddNewTaxItemVisual();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Misslyckades att lägga till en ny post\r\n" + ex.Message);
            }
        }
        private void RemoveTaxItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when the tax-reduction binding source has no current row.
                NorriNia.Models.TaxReductionItemModel selectedItem = GetSelectedTaxItem();
                if (null == selectedItem) return;
                OrderController orderController = new OrderController(this.ordermodel);
                orderController.DeleteTaxItemVisual(selectedItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Misslyckades att ta bort markerad\n" + ex.Message);
            }
        }
        NorriNia.Models.TaxReductionItemModel GetSelectedTaxItem()
        {
            // Current is null on an empty list. An item that is not a TaxReductionItemModel makes
            // this cast throw, and the caller's catch reports it.
            return (NorriNia.Models.TaxReductionItemModel)this.rutPeopleBindingSource.Current;
        }


        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // Disables the timer that fired, so each start of the timer leads to one check.
            try
            {
                //Stop the timer which got triggered.
                if (sender is Timer)
                {
                    (sender as Timer).Enabled = false;
                }
                if (null != this.splashControl1)
                {
                    // Only ErrorLevels.OK closes the form. Warning and Error log the same text and
                    // keep the form open, and any other level falls out of the switch with the
                    // form still open.
                    switch (this.splashControl1.ErrorLevel)
                    {
                        case ErrorLevels.OK:
                            LogController.Instance.NewItem("Klar.");
                            this.Close();
                            break;
                        case ErrorLevels.Warning:
                            LogController.Instance.NewItem("Klar.");
                            return;
                        case ErrorLevels.Error:
                            LogController.Instance.NewItem("Klar.");
                            return;
                    }

                }

            }
            catch
            {
            }

        }


        //Debugging
        private void button2_Click(object sender, EventArgs e)
        {
            // Shows the OrderAckPrint value, treating a missing value as false.
            MessageBox.Show(this.ordermodel.OrderAckPrint.GetValueOrDefault(false).ToString());
        }

        public IList<ProjectListItem> CreateProjectList()
        {
            // A leading entry built from null comes before GlobalSettings.Projects, so the real
            // projects start at index 1.
            List<ProjectListItem> projectList = new List<ProjectListItem>();
            projectList.Add(new ProjectListItem(null));
            projectList.AddRange(GlobalSettings.Projects);
            return projectList;
        }

        private static int CompareReferensByNamn(ReferensLista o1, ReferensLista o2)
        {
            // Orders by Namn with string.CompareTo, which compares using the current culture. A
            // null Namn on o1 throws.
            return o1.Namn.CompareTo(o2.Namn);
        }
        #region Registrera knappen i Windows CE.
        //Gör funktionsknappen till hot knapp på mobila enheten för att starta sökfunktion för att
        //Plocka upp händelsen som en hardware knapp.
        public enum OrderPopulationState
        {
            PrePopulated,
            PopulateFromClean,
            PopulateFromAutomaticCustomer,
            PopulateFromVismaOrder,
            PopulateFromTemporary,
            PopulateFromTemplate
        }
        public class RegisterHKeys
        {
            /// <summary>
            /// P/Invoke into the Windows CE core library. SetLastError lets
            /// Marshal.GetLastWin32Error report a failed registration.
            /// </summary>
            [DllImport("coredll.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
            public static extern bool RegisterHotKey(IntPtr hWnd, int id,
                KeyModifiers Modifiers, int key);
            [DllImport("coredll.dll", EntryPoint = "UnregisterFunc1")]
            private static extern bool UnregisterFunc1(KeyModifiers modifiers,
                int keyID);

            /// <summary>
            /// Registers the hardware keys in order to intercept the hotkeys.
            /// </summary>
            /// <param name="hWnd"></param>
            public static void RegisterRecordKey(IntPtr hWnd)
            {
                // Each key is first passed to UnregisterFunc1 and then registered to hWnd with the
                // Windows modifier, using the key code itself as the hotkey id, so the WM_HOTKEY
                // wParam identifies the key. Hardware5 is defined but not registered, and the
                // return values are ignored.
                UnregisterFunc1(KeyModifiers.Windows, (int)KeysHardware.Hardware1);
                RegisterHotKey(hWnd, (int)KeysHardware.Hardware1, KeyModifiers.Windows, (int)KeysHardware.Hardware1);

                UnregisterFunc1(KeyModifiers.Windows, (int)KeysHardware.Hardware2);
                RegisterHotKey(hWnd, (int)KeysHardware.Hardware2, KeyModifiers.Windows, (int)KeysHardware.Hardware2);

                UnregisterFunc1(KeyModifiers.Windows, (int)KeysHardware.Hardware3);
                RegisterHotKey(hWnd, (int)KeysHardware.Hardware3, KeyModifiers.Windows, (int)KeysHardware.Hardware3);

                UnregisterFunc1(KeyModifiers.Windows, (int)KeysHardware.Hardware4);
                RegisterHotKey(hWnd, (int)KeysHardware.Hardware4, KeyModifiers.Windows, (int)KeysHardware.Hardware4);
            }
        }

        #region WINCE

        public enum KeyModifiers
        {
            /// <summary>
            /// Bit values that can be combined with bitwise OR; only Windows is used in this code.
            /// </summary>
            None = 0x0000,
            Alt = 0x0001,
            Control = 0x0002,
            Shift = 0x0004,
            Windows = 0x0008,
            Modkeyup = 0x1000
        }
        public enum KeysHardware
        {
            Hardware1 = 0xC1,
            Hardware2 = 0xC2,
            Hardware3 = 0xC3,
            Hardware4 = 0xC4,
            Hardware5 = 0xC5
        }

        public class myMessageWindow : MessageWindow
        {
            /// <summary>
            /// The form that receives hotkey presses, set once by the constructor.
            /// </summary>
            private OrderFrm example = null;
#pragma warning disable 109
            public new const int WM_HOTKEY = 0x0312; // Hotkey pressed
#pragma warning restore 109

            public myMessageWindow(OrderFrm example)
            {
                this.example = example;
            }
            /// <summary>
            /// Catches hotkey messages and passes the pressed key to the form.
            /// </summary>
            /// <param name="msg"></param>
            protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
            {
                // A hotkey's wParam carries the id registered above, which equals the hardware key
                // code; for example, ButtonPressed receives 0xC1 for Hardware1. Every other
                // message goes on to the base window procedure.
                if (msg.Msg == WM_HOTKEY)
                {
                    example.ButtonPressed(msg.WParam.ToInt32());
                }
                else
                {
                    base.WndProc(ref msg);
                }
            }
        }
        #endregion
       #endregion
    }
}
