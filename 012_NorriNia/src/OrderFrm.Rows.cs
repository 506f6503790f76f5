/*
 * Manages the article rows of an order form: it adds or edits article lines through the shared
 * frmArtinfo dialog, adds and edits free-text lines, deletes lines, and writes the order or a
 * template to XML. Both SokArtikel overloads follow the same path. Each first checks whether the
 * article already sits in tableArtrader and picks a row to edit according to
 * GlobalSettings.OrderDuplicateArticleMode. It then fills frmArtinfo and, on OK, replaces or
 * appends a row whose price comes from a manual price or from quantity price tiers. After an
 * article dialog ends with OK, SetTotal recomputes totals and createXmlFile rewrites the order
 * file. The scanner handler is attached only while the form is active.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using NorriNia.Controllers;
using NorriNia.Dialogs;
using NorriNia.Gui.Helpers;
using NorriNia.Models;

namespace NorriNia {
    public partial class OrderFrm : System.Windows.Forms.Form {
        
        /// <summary>
        /// Visar det val av artiklar som finns tillgängliga utefter den sökning du gjort
        /// </summary>
        private void SokArtikel(TArtikel artinfo)
        {
            // Row number for the row being written; it stays 0 for a brand-new line and takes the
            // old row's Radnr when an existing row is replaced.
            int intRadnr = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // bygg upp artinfoform objektet
                if (frmArtinfo == null || frmArtinfo.IsDisposed) frmArtinfo = new ArtInfo();
                frmArtinfo.Clear();
                frmArtinfo.ArtikelInfo = artinfo;
                // Bookings for the article are loaded before the dialog opens; a failure here ends
                // in the outer catch and the "article not found" message.
                frmArtinfo.OrderedItems = BookingsController.Instance
                    .GetBookingsFor(artinfo.artnr, 
                                    GlobalSettings.AutoFetchBookings);
                DataRow matchingRow = null;
                try
                {
                    // The filter sits on the table's shared DefaultView, so the finally below
                    // clears it even when a Cancel in the hit list returns early. Quotes in the
                    // article number are doubled so the expression stays a valid literal.
                    tableArtrader.DefaultView.RowFilter = String.Format("Artnr = '{0:s}'", EscapeRowFilterValue(artinfo.artnr));
                    if (tableArtrader.DefaultView.Count > 0)
                    {
                        // The mode decides what happens when the article already has rows:
                        // AlwaysAdd always makes a new line, Ask lets the user choose between a
                        // new line and editing, and EditOrAdd goes straight to editing.
                        switch (GlobalSettings.OrderDuplicateArticleMode)
                        {
                            case TOrderDuplicateArticleMode.AlwaysAdd:
                                matchingRow = null;
                                break;
                            case TOrderDuplicateArticleMode.Ask:
                                // The default button is No, so a quick confirm edits the existing
                                // line rather than adding a duplicate.
                                DialogResult res = MessageBox.Show("Artikeln finns redan i listan, Lägg till ny?", "Lägg till ny", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (res == DialogResult.Yes)
                                    matchingRow = null;
                                else if (tableArtrader.DefaultView.Count == 1)
                                    matchingRow = tableArtrader.Select(tableArtrader.DefaultView.RowFilter)[0];
                                else
                                {
                                    // The wait cursor is swapped for the normal one while the hit
                                    // list is open, and the saved cursor is put back in finally.
                                    Cursor cur = Cursor.Current;
                                    try
                                    {
                                        Cursor.Current = Cursors.Default;
                                        using (MultiHitForm f = new MultiHitForm())
                                        {
                                            
                                            // MultiHitForm lets the user pick which of several
                                            // matching rows to edit; Cancel leaves the method
                                            // without touching the order or saving the file.
                                            f.SetGridStyle(CreateTableStyle());
                                            f.SetDataTable(tableArtrader);

                                            res = f.ShowDialog();
                                            if (res == DialogResult.Cancel)
                                                return;
                                            matchingRow = f.GetSelectedRow();
                                        }
                                    }
                                    finally
                                    {
                                        Cursor.Current = cur;
                                    }
                                }
                                break;
                            case TOrderDuplicateArticleMode.EditOrAdd:
                                // EditOrAdd never asks: one match is edited directly, and several
                                // matches open the hit list styled like the main grid.
                                if (tableArtrader.DefaultView.Count == 1)
                                    matchingRow = tableArtrader.Select(tableArtrader.DefaultView.RowFilter)[0];
                                else
                                {
                                    Cursor cur = Cursor.Current;
                                    
                                    try
                                    {
                                        using (MultiHitForm f = new MultiHitForm())
                                        {
                                            f.SetGridStyle(this.ArtiklarLista.TableStyles[0]);
                                            f.SetDataTable(tableArtrader);

                                            DialogResult hitResult = f.ShowDialog();
                                            if (hitResult == DialogResult.Cancel)
                                                return;
                                            matchingRow = f.GetSelectedRow();
                                        }
                                    }
                                    finally
                                    {
                                        Cursor.Current = cur;
                                    }
                                }

                                break;
                        }
                    }
                }
                finally
                {
                    // Clearing the filter restores the full row list in the grid whether a row was
                    // picked, the user cancelled, or an exception was thrown.
                    tableArtrader.DefaultView.RowFilter = String.Empty;
                }
                // When editing, the dialog is primed from the stored row. Only Rabatt and Levtid
                // have fallbacks (0 and the default row date). A null in the directly cast columns
                // ends in the outer catch.
                if (matchingRow != null)
                {
                    frmArtinfo.Antal = (double)matchingRow["Antal"];
                    try
                    {
                        frmArtinfo.Rabatt = (double)matchingRow["Rabatt"];
                    }
                    catch
                    {
                        frmArtinfo.Rabatt = 0.0;
                    }
                    // The stored price is pushed into the dialog only when it was marked as
                    // changed; otherwise the dialog keeps the article's own price.
                    if ((bool)matchingRow["AndrPris"])
                    {
                        frmArtinfo.PriceModified = true;
                        frmArtinfo.Pris = (double)matchingRow["Pris"];
                    }
                    else
                    {
                        frmArtinfo.PriceModified = false;
                    }
                    frmArtinfo.RabattTyp = (DiscountType)matchingRow["RabattTyp"];
                    frmArtinfo.UrsprPris = (double)matchingRow["UrsprPris"];
                    try
                    {
                        frmArtinfo.RowDate = (DateTime)matchingRow["Levtid"];
                    }
                    catch (Exception)
                    {
                        frmArtinfo.RowDate = OORowModel.GetDefaultRowDate();
                    }
                    frmArtinfo.ArbetsKostnad = (bool)matchingRow["Arbetskostnad"];
                    frmArtinfo.RestnoteraEj = (bool)matchingRow["RestnoteraEj"];
                }
                else
                {
                    // For a new line, backorders are suppressed if either the customer or the
                    // article is flagged, the discount starts as a percentage, and the original
                    // price is the article's list price.
                    frmArtinfo.RestnoteraEj = (kunden.restnotera_ej || frmArtinfo.ArtikelInfo.restnotera_ej);
                    frmArtinfo.RabattTyp = new DiscountType(DiscountType.Types.Percent);
                    frmArtinfo.UrsprPris = artinfo.pris;
                    frmArtinfo.ArbetsKostnad = false;
                    frmArtinfo.RowDate = OORowModel.GetDefaultRowDate();
                }
                // The wait cursor is dropped before the modal dialog so the user gets a normal
                // pointer.
                Cursor.Current = Cursors.Default;
                if (DialogResult.OK != frmArtinfo.ShowDialog())
                    return;
                // A quantity of 0 writes nothing. An existing row is then neither removed nor
                // changed, but totals are still recomputed and the file is still rewritten below.
                if (frmArtinfo.Antal != 0)
                {
                    if (matchingRow != null)
                    {
                        // The old row is removed and a fresh one appended, so an edited line keeps
                        // its Radnr but moves to the end of the table.
                        intRadnr = (int)matchingRow["Radnr"];
                        tableArtrader.Rows.Remove(matchingRow);
                    }
                    newRow = tableArtrader.NewRow();
                    newRow["Radnr"] = intRadnr;
                    newRow["Artnr"] = artinfo.artnr;
                    newRow["Ben"] = artinfo.ben;
                    newRow["Antal"] = frmArtinfo.Antal;
                    newRow["Pris"] = artinfo.pris;
                    newRow["Text"] = false;
                    newRow["AndrPris"] = false;
                    newRow["Rabatt"] = frmArtinfo.Rabatt;
                    // The Pris set here is only a starting value; the block below overwrites it
                    // with the original, tier or manual price.
                    newRow["Rabatttyp"] = frmArtinfo.RabattTyp;
                    newRow["RestnoteraEj"] = frmArtinfo.RestnoteraEj;
                    newRow["Levtid"] = frmArtinfo.RowDate;
                    // fortfarnde samma pris som från början?
                    
                    if (!frmArtinfo.PriceModified)
                    {
                        // om det finns prisstaffling.. hämta pris för angiven mängd (stigande stafflingsform)
                        double minAntal = 0; // endast staffling som är likvärdiga eller bättre än dagens pris kan göra avtryck.
                        // Unchanged price: start from the original price, then take the tier with
                        // the highest FromAntal not above the quantity. Example with tiers 1→100,
                        // 10→90, 50→80 and Antal 20: tier 1 sets 100 (minAntal 1), tier 10 sets 90
                        // (minAntal 10), tier 50 fails 20 >= 50, so Pris is 90. A tier hit also
                        // marks AndrPris true, so the tier price is stored as a set price.
                        newRow["Pris"] = frmArtinfo.UrsprPris;
                        newRow["AndrPris"] = false;
                        foreach (TArtikelPris p in artinfo.priser)
                        {
                            if (frmArtinfo.Antal >= p.FromAntal && minAntal <= p.FromAntal)
                            {
                                // sätt priset till detta
                                newRow["Pris"] = p.pris;
                                newRow["AndrPris"] = true;
                                minAntal = p.FromAntal;
                            }
                        }
                    }
                    else
                    {
                        // A price typed in the dialog wins over any tiers and is flagged so that
                        // later edits and the XML file keep it.
                        newRow["Pris"] = frmArtinfo.Pris;
                        newRow["AndrPris"] = true;
                    }
                    newRow["UrsprPris"] = frmArtinfo.UrsprPris;
                    // The computed row discount is taken after Pris, Antal, Rabatt and RabattTyp
                    // are set, because _getRadRabatt reads them from this row; moving it earlier
                    // would compute from defaults.
                    newRow["RadRabattBeraknad"] = _getRadRabatt(newRow);
                    newRow["Arbetskostnad"] = frmArtinfo.ArbetsKostnad;
                    tableArtrader.Rows.Add(newRow);
                    // Selects the row just added so the grid shows where the line landed.
                    ArtiklarLista.CurrentRowIndex = tableArtrader.Rows.IndexOf(newRow);
                }
                ArtiklarLista.Update();
                SetTotal();
                // spara XML
                string pathtofile = GetOrderXMLFilename();
                createXmlFile(pathtofile, false);
                // When the dialog asks to return to the search, the search form is shown again and
                // its chosen article goes through this same method, allowing several articles to
                // be entered in a row.
                if (frmArtinfo.AtergaTillSok && frmSokArt.ShowDialog() == DialogResult.OK)
                {
                    SokArtikel(frmSokArt.artikeln);
                }
            }
            catch (Exception e)
            {
                // Any failure above, including casts of stored row values and the bookings lookup,
                // ends here with the wait cursor reset and one message.
                Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Det gick inte att hitta artikeln.\nMeddelande från servern:\n" + e.Message);
            }
        }
        /// <summary>
        /// Visar det val av artiklar som finns tillgängliga utefter den sökning du gjort
        /// </summary>
        private void SokArtikel(TArtikelsokFalt falt, string sokvarde, DataRow currentRow)
        {
            // Filled as an out parameter of the server search; the row handling below does not
            // read it.
            TSearchResult searchResult; // resultat av sökningen med hänsyn till låsningsrestriktioner i configfilen
            int intRadnr = 0;
            if (frmArtinfo == null || frmArtinfo.IsDisposed) frmArtinfo = new ArtInfo();
            // A customer must be chosen first because the search is priced with the customer's
            // price list.
            if (kunden == null)
            {
                System.Windows.Forms.MessageBox.Show("Ingen kund är vald ännu");
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TArtikel[] art = null;
                // Waits for network access first; a failure surfaces as an exception with a
                // cleaned message and is caught by the outer handler.
                WrappedWaitForNetwork();
                {
                    try
                    {
                        // hämta artsök
                        art = ServerManager.TheServer.Sokartikel(sokvarde, falt, kunden.prislista, GlobalSettings.AccessKey, out searchResult);
                    }
                    catch (Exception error)
                    {
                        // Wrapping with a step-specific prefix tells the user which stage failed
                        // when the outer catch shows the message.
                        throw new Exception("Sokartikel misslyckades: " + error.Message);
                    }
                }
                // Only the first hit, art[0], is used from here on; an empty or null result just
                // informs the user.
                if (art == null || art.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Fick inget resultat på artikeln {0}", sokvarde));
                    return;
                }
            
                DataRow matchingRow = null;
                // A supplied currentRow means the user is editing a known line, so the duplicate
                // lookup is skipped and that row is replaced on OK.
                if (currentRow == null)
                {
                    try
                    {
                        tableArtrader.DefaultView.RowFilter = String.Format("Artnr = '{0:s}'", EscapeRowFilterValue(art[0].artnr));
                        if (tableArtrader.DefaultView.Count > 0)
                        {
                            switch (GlobalSettings.OrderDuplicateArticleMode)
                            {
                                case TOrderDuplicateArticleMode.AlwaysAdd:
                                    matchingRow = null;
                                    break;
                                case TOrderDuplicateArticleMode.Ask:
                                    DialogResult res = MessageBox.Show("Artikeln finns redan i listan, Lägg till ny?", "Lägg till ny", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                    if (res == DialogResult.Yes)
                                        matchingRow = null;
                                    else if (tableArtrader.DefaultView.Count == 1)
                                        matchingRow = tableArtrader.Select(tableArtrader.DefaultView.RowFilter)[0];
                                    else
                                    {
                                        // This hit-list branch keeps the current cursor as it is,
                                        // unlike the EditOrAdd branch below, which saves and
                                        // restores it.
                                        using (MultiHitForm f = new MultiHitForm())
                                        {
                                            f.SetGridStyle(CreateTableStyle());
                                            f.SetDataTable(tableArtrader);

                                            res = f.ShowDialog();
                                            if (res == DialogResult.Cancel)
                                                return;
                                            matchingRow = f.GetSelectedRow();
                                        }
                                    }
                                    break;
                                case TOrderDuplicateArticleMode.EditOrAdd:
                                    if (tableArtrader.DefaultView.Count == 1)
                                        matchingRow = tableArtrader.Select(tableArtrader.DefaultView.RowFilter)[0];
                                    else
                                    {
                                        Cursor cur = Cursor.Current;
                                        
                                        try
                                        {
                                            using (MultiHitForm f = new MultiHitForm())
                                            {
                                                f.SetGridStyle(this.ArtiklarLista.TableStyles[0]);
                                                f.SetDataTable(tableArtrader);

                                                DialogResult hitResult = f.ShowDialog();
                                                if (hitResult == DialogResult.Cancel)
                                                    return;
                                                matchingRow = f.GetSelectedRow();
                                            }
                                        }
                                        finally
                                        {
                                            Cursor.Current = cur;
                                        }
                                    }

                                    break;
                            }
                        }
                    }
                    finally
                    {
                        tableArtrader.DefaultView.RowFilter = String.Empty;
                    }
                }
                else
                {
                    matchingRow = currentRow;
                }
                try
                {
                    frmArtinfo.Clear();
                    frmArtinfo.ArtikelInfo = art[0];
                    try
                    {
                        frmArtinfo.OrderedItems = BookingsController
                            .Instance
                            .GetBookingsFor(art[0].artnr, GlobalSettings.AutoFetchBookings);
                    }
                    catch (Exception error)
                    {
                        throw new Exception("Misslyckades att hämta beställningsinformation: " + error.Message);
                    }
                    // Every stored value is read with its own fallback (0, percent discount,
                    // false, default date), so a row with missing columns still opens in the
                    // dialog. The AndrPris and Pris casts are the exceptions and fall through to
                    // the wrapping catch.
                    if (matchingRow != null)
                    {
                        double antal = 0.0;
                        try
                        {
                            antal = (double) matchingRow["Antal"];
                        }
                        catch
                        {
                        }
                        frmArtinfo.Antal = antal;
                        double rabatt = 0.0;
                        try
                        {
                            rabatt = (double) matchingRow["Rabatt"];
                        }
                        catch
                        {
                        }
                        frmArtinfo.Rabatt = rabatt;

                        DiscountType dt = new DiscountType(DiscountType.Types.Percent);

                        try
                        {
                            dt = (DiscountType)matchingRow["RabattTyp"];
                        }
                        catch
                        {
                        }
                        frmArtinfo.RabattTyp = dt;
                        

                        if ((bool) matchingRow["AndrPris"])
                        {
                            frmArtinfo.PriceModified = true;
                            frmArtinfo.Pris = (double) matchingRow["Pris"];
                        }
                        else
                        {
                            frmArtinfo.PriceModified = false;
                        }
                        try
                        {
                            frmArtinfo.UrsprPris = (double) matchingRow["UrsprPris"];
                        }
                        catch
                        {
                            frmArtinfo.UrsprPris = 0.0;
                        }
                        try
                        {
                            frmArtinfo.RestnoteraEj = (bool) matchingRow["RestnoteraEj"];
                        }
                        catch
                        {
                            frmArtinfo.RestnoteraEj = false;
                        }
                        try
                        {
                            frmArtinfo.ArbetsKostnad = (bool) matchingRow["Arbetskostnad"];
                        }
                        catch
                        {
                            frmArtinfo.ArbetsKostnad = false;
                        }
                        try
                        {
                            frmArtinfo.RowDate = (DateTime) matchingRow["Levtid"];
                        }
                        catch (Exception)
                        {
                            frmArtinfo.RowDate = OORowModel.GetDefaultRowDate();
                        }
                    }
                    else
                    {
                        frmArtinfo.UrsprPris = frmArtinfo.ArtikelInfo.pris;
                        // For a new line, the customer's backorder flag is combined with whatever
                        // value the dialog holds after Clear.
                        frmArtinfo.RestnoteraEj = (kunden.restnotera_ej || frmArtinfo.RestnoteraEj);
                        frmArtinfo.RabattTyp = new DiscountType(DiscountType.Types.Percent);
                        frmArtinfo.ArbetsKostnad = false;
                        frmArtinfo.RowDate = OORowModel.GetDefaultRowDate();
                    }
                }
                catch (Exception error)
                {
                    // Any failure while filling the dialog is rethrown with one prefix and ends in
                    // the outer catch; no row has been changed yet at that point.
                    throw new Exception("Misslyckades att fylla artikelinformationen med data: " + error.Message);
                }
                Cursor.Current = Cursors.Default;

                try
                {
                    if (DialogResult.OK != frmArtinfo.ShowDialog())
                        return;
                }
                catch (Exception error)
                {
                    throw new Exception("Misslyckades att visa artikelinformation:\n" + error.Message);
                }
                // As in the other overload, a zero quantity leaves the table untouched, while the
                // totals and XML file are still refreshed below.
                if (frmArtinfo.Antal != 0)
                {
                    if (matchingRow != null)
                    {
                        intRadnr = (int) matchingRow["Radnr"];
                        tableArtrader.Rows.Remove(matchingRow);
                    }
                    newRow = tableArtrader.NewRow();
                    newRow["Artnr"] = art[0].artnr;
                    newRow["Ben"] = art[0].ben;
                    newRow["Antal"] = frmArtinfo.Antal;
                    newRow["Pris"] = art[0].pris;
                    newRow["Text"] = false;
                    newRow["AndrPris"] = false;
                    // The kept Radnr ties an edited line to its existing row number; new lines get
                    // 0, which also makes them deletable by RaderaRad_Click.
                    newRow["Radnr"] = intRadnr;
                    newRow["Rabatt"] = frmArtinfo.Rabatt;
                    newRow["RabattTyp"] = frmArtinfo.RabattTyp;
                    newRow["RestnoteraEj"] = frmArtinfo.RestnoteraEj;
                    newRow["UrsprPris"] = frmArtinfo.UrsprPris;
                    newRow["Levtid"] = frmArtinfo.RowDate;

                    // fortfarnde samma pris som från början?
                    if (!frmArtinfo.PriceModified)
                    {
                        // om det finns prisstaffling.. hämta pris för angiven mängd (stigande stafflingsform)
                        double minAntal = 0; // endast staffling som är likvärdiga eller bättre än dagens pris kan göra avtryck.
                        // Same tier rule as the other overload: the applicable tier with the
                        // highest FromAntal up to the quantity wins, and the original price is
                        // used when no tier applies.
                        newRow["Pris"] = frmArtinfo.UrsprPris;
                        newRow["AndrPris"] = false;
                        foreach (TArtikelPris p in art[0].priser)
                        {
                            if (frmArtinfo.Antal >= p.FromAntal && minAntal <= p.FromAntal)
                            {
                                // sätt priset till detta
                                newRow["Pris"] = p.pris;
                                newRow["AndrPris"] = true;
                                minAntal = p.FromAntal;
                            }
                        }
                    }
                    else
                    {
                        newRow["Pris"] = frmArtinfo.Pris;
                        newRow["AndrPris"] = true;
                    }
                    
                    // Computed last among the price fields because _getRadRabatt reads the final
                    // Pris, Antal and discount values from the row.
                    newRow["RadRabattBeraknad"] = _getRadRabatt(newRow);
                    newRow["Arbetskostnad"] = frmArtinfo.ArbetsKostnad;

                    tableArtrader.Rows.Add(newRow);
                    ArtiklarLista.CurrentRowIndex = tableArtrader.Rows.IndexOf(newRow);
                }
                ArtiklarLista.Update();
                SetTotal();
                // spara XML
                string pathtofile = GetOrderXMLFilename();
                createXmlFile(pathtofile, false);
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                // All wrapped step errors and unexpected failures end here as one message, with
                // the cursor reset first.
                System.Windows.Forms.MessageBox.Show("Ett fel uppstod:\n" + e.Message);
            }
        }

        /// <summary>
        /// Doubles single quotes for a DataView RowFilter literal, e.g. AB'1 becomes AB''1; null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeRowFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Converts any failure of the network wait into an exception with a message cleaned by
        /// ErrorMessageHelper, using its default network error text as the fallback.
        /// </summary>
        private static void WrappedWaitForNetwork()
        {
            try
            {
                CommonFunctions.waitForNetwork();
            }
            catch (Exception e)
            {
                throw new Exception(ErrorMessageHelper.CleanMessage(e.Message, ErrorMessageHelper.DefaultNetworkError));
            }
        }

        private void MarkeTB_GotFocus(object sender, System.EventArgs e)
        {
            // inputPanel1 is enabled only while the reference field has focus and disabled again
            // when it loses focus.
            inputPanel1.Enabled = true;
        }

        private void MarkeTB_LostFocus(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = false;
        }

        private void AvbrytBtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TxtBtn_Click(object sender, System.EventArgs e)
        {
            TextradFrm textradInfo = new TextradFrm();
            if (textradInfo.ShowDialog() == DialogResult.OK)
            {
                // Text lines are stored in the same table as articles. Artnr gets "text" plus a
                // running counter (counter 3 gives text3, then 4), and Antal, Pris and Radnr are
                // 0, so they add nothing to the price and count as new, deletable rows.
                newRow = tableArtrader.NewRow();
                newRow["Artnr"] = "text" + AntalTextrader.ToString();
                AntalTextrader = AntalTextrader + 1;
                newRow["Ben"] = textradInfo.TextRad;
                newRow["Text"] = true;
                newRow["Antal"] = 0;
                newRow["Pris"] = 0;
                newRow["AndrPris"] = false;
                newRow["Radnr"] = 0;
                newRow["Arbetskostnad"] = textradInfo.ArbetsKostnad;
                tableArtrader.Rows.Add(newRow);
                ArtiklarLista.CurrentRowIndex = tableArtrader.Rows.IndexOf(newRow);
            }
        }

        private void RaderaRad_Click(object sender, System.EventArgs e)
        {
            try
            {
                int radnr = 0;
                try
                {
                    // Reads the selected row's Radnr; if the read fails, it is treated as 0,
                    // meaning a locally added line.
                    radnr = (int)tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber]["Radnr"];
                }
                catch
                {
                    radnr = 0;
                }
                // Only lines with Radnr 0 may be deleted. Delete marks the row as deleted in the
                // DataTable rather than removing it, and totals are recomputed afterwards.
                if (radnr == 0)
                {
                    tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber].Delete();
                    SetTotal();
                }
                else
                {
                    // Rows that carry a nonzero Radnr are refused with a message.
                    MessageBox.Show("Det går inte att ta bort rader som är skapade i Visma Administration");
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Det gick inte att ta bort rad. Medd: " + x.Message);
            }
        }

        [Obsolete("ButtonPressed(int button)")]
        public void ButtonPressed(int button)
        {
             
        }

        private void btnSparaTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string pathtofile = GetOrderTemplateFile();
                createXmlFile(pathtofile, true);
            }
            catch (Exception x)
            {
                // The message includes the whole exception text, not just its Message.
                MessageBox.Show("Misslyckades att spara mallen: " + x);
            }
        }

        /// <summary>
        /// Writes the order, or a template when mall is true, to pathtofile as &lt;order mall
        /// mallnamn&gt; with an optional &lt;head&gt; and a &lt;rows&gt; list. The file is deleted,
        /// recreated as an empty UTF-8 skeleton, loaded into an XmlDocument, filled and saved over
        /// itself.
        /// </summary>
        private void createXmlFile(string pathtofile, bool mall)
        {
            string mallnamn = string.Empty;
            if (mall)
            {
                // A template needs a name; an empty input returns before any file is touched.
                mallnamn = Microsoft.VisualBasic.Interaction.InputBox("Mata in ett namn på mallen", "Spara mall", string.Empty, 0, 0);
                // är mallnamnet tomt? avsluta i så fall
                if (mallnamn == string.Empty)
                    return;
            }

            // ta bort befintlig fil?
            if (System.IO.File.Exists(pathtofile))
            {
                // Deleting first means the skeleton write below starts from an empty root, so the
                // attributes and children added later are not doubled.
                System.IO.File.Delete(pathtofile);
            }
            if (!System.IO.File.Exists(pathtofile))
            {
                try
                {
                    // gör om
                    XmlTextWriter x1 = new XmlTextWriter(pathtofile, System.Text.Encoding.UTF8);
                    x1.WriteStartDocument();
                    x1.WriteStartElement("order");
                    x1.WriteEndElement();
                    x1.Close();
                }
                catch (Exception x)
                {
                    // If the skeleton cannot be written, the user is told and nothing further is
                    // saved.
                    MessageBox.Show("Kunde inte skapa ordermall. " + x);
                    return;
                }
            }

            // skapa xmldoc objektet
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(pathtofile);

            // Both attributes are added to the freshly written root and then filled: for a
            // template, "true" and the typed name; for an order, "false" and the customer name.
            XmlDoc.DocumentElement.Attributes.Append(XmlDoc.CreateAttribute("mall"));
            XmlDoc.DocumentElement.Attributes.Append(XmlDoc.CreateAttribute("mallnamn"));


            if (mall)
            {
                XmlDoc.DocumentElement.Attributes.GetNamedItem("mall").InnerText = "true";
                XmlDoc.DocumentElement.Attributes.GetNamedItem("mallnamn").InnerText = mallnamn;
            }
            else
            {
                XmlDoc.DocumentElement.Attributes.GetNamedItem("mall").InnerText = "false";
                XmlDoc.DocumentElement.Attributes.GetNamedItem("mallnamn").InnerText = NamnTB.Text;
            }

            // skriv headern

            XmlNode headNode = XmlDoc.CreateElement("head");

            // Templates get no header, so they keep only the rows; orders record the customer,
            // delivery, reference and seller fields from the form.
            if (!mall)
            {
                // A failure in any header field silently stops the remaining header fields; the
                // file is still saved with what was added so far.
                try
                {
                    AddTextElement(XmlDoc, "orderid", UNIQUE_ORDER_ID, headNode);
                    AddTextElement(XmlDoc, "kundnr", kundnrTb.Text, headNode);
                    AddTextElement(XmlDoc, "adress", AdressTB.Text, headNode);
                    AddTextElement(XmlDoc, "adress2", Adress2TB.Text, headNode);
                    AddTextElement(XmlDoc, "ort", OrtTB.Text, headNode);
                    AddTextElement(XmlDoc, "postnr", PostnrTB.Text, headNode);
                    AddTextElement(XmlDoc, "levnamn", LAdrNamnTB.Text, headNode);
                    AddTextElement(XmlDoc, "levadress", LAdr1TB.Text, headNode);
                    AddTextElement(XmlDoc, "levadress2", LAdr2TB.Text, headNode);
                    AddTextElement(XmlDoc, "levort", LOrtTB.Text, headNode);
                    AddTextElement(XmlDoc, "levpostnr", LPostnrTB.Text, headNode);
                    AddTextElement(XmlDoc, "ertordernr", MarkeTB.Text, headNode);
                    AddTextElement(XmlDoc, "levsatt", Convert.ToString(LevsattCB.SelectedValue), headNode);
                    AddTextElement(XmlDoc, "levdatum", LevDatumPicker.Text, headNode);
                    AddTextElement(XmlDoc, "fordan", FodranTB.Text, headNode);
                    AddTextElement(XmlDoc, "limit", KreditTB.Text, headNode);
                    AddTextElement(XmlDoc, "epost", ordermodel.CustomerEmail, headNode);
                    AddTextElement(XmlDoc, "fax", FaxTb.Text, headNode);
                    AddTextElement(XmlDoc, "erref", errefCB.Text, headNode);
                    AddTextElement(XmlDoc, "varref", varrefCB.SelectedItem.ToString(), headNode);
                    AddTextElement(XmlDoc, "resenh", resEnhCB.SelectedValue.ToString(), headNode);
                    AddTextElement(XmlDoc, "saljare", saljareCB.SelectedItem.ToString(), headNode);
                    AddTextElement(XmlDoc, "kundnamn", NamnTB.Text, headNode);
                    AddTextElement(XmlDoc, "skatterabatt", taxreductionRUTCB.Checked.ToString(), headNode);
                    // projectno is written only when the order model has a project number, so
                    // readers must treat it as optional.
                    if (!string.IsNullOrEmpty(ordermodel.ProjectNo))
                        AddTextElement(XmlDoc, "projectno", ordermodel.ProjectNo ,headNode);
                    AddTextElement(XmlDoc, "electronicreferenceno", ordermodel.ElectronicReferenceNo.ToString(), headNode);
                }
                catch
                {
                }
            }

            // One <row> element is built per table row, in table order.
            XmlNode rootNode = XmlDoc.CreateElement("rows");

            foreach (DataRow r in tableArtrader.Rows)
            {
                // skapa rotnod för artikeln
                XmlNode artNode = XmlDoc.CreateElement("row");
                // skriv artikelinformationen

                if (!(bool)r["text"])
                {
                    // Article rows carry quantity, delivery date, discount, discount type as its
                    // SPCSText, original price, computed row discount and flags; text rows carry
                    // only their id, text and labour-cost flag.
                    AddTextElement(XmlDoc, "artnr", r["Artnr"].ToString(), artNode);
                    AddTextElement(XmlDoc, "ben", r["Ben"].ToString(), artNode);
                    AddTextElement(XmlDoc, "antal", r["Antal"].ToString(), artNode);
                    AddTextElement(XmlDoc, "levtid", r["LevTid"].ToString(), artNode);
                    AddTextElement(XmlDoc, "egetpris", bool.FalseString, artNode);
                    AddTextElement(XmlDoc, "text", bool.FalseString, artNode);
                    AddTextElement(XmlDoc, "rabatt", r["Rabatt"].ToString(), artNode);
                    AddTextElement(XmlDoc, "rabatttyp", ((DiscountType)r["RabattTyp"]).SPCSText.ToString(), artNode);
                    AddTextElement(XmlDoc, "ursprpris", r["UrsprPris"].ToString(), artNode);
                    AddTextElement(XmlDoc, "radrabattreraknad", r["RadRabattBeraknad"].ToString(), artNode);
                    AddTextElement(XmlDoc, "restnoteraej", r["RestnoteraEj"].ToString(), artNode);
                    AddTextElement(XmlDoc, "arbetskostnad", r["Arbetskostnad"].ToString(), artNode);
                }
                else
                {
                    AddTextElement(XmlDoc, "artnr", r["Artnr"].ToString(), artNode);
                    AddTextElement(XmlDoc, "text", bool.TrueString, artNode);
                    AddTextElement(XmlDoc, "ben", r["Ben"].ToString(), artNode);
                    AddTextElement(XmlDoc, "arbetskostnad", r["Arbetskostnad"].ToString(), artNode);
                }
                
                // For every row, the price and a matching egetpris flag are appended last, so a
                // price marked as changed is stored as the row's own price.
                if ((bool)r["AndrPris"])
                {
                    string pris = "0";
                    if(r["pris"] != null)
                    {
                        pris = r["pris"].ToString();
                    }

                    AddTextElement(XmlDoc, "pris", pris, artNode);
                    AddTextElement(XmlDoc, "egetpris", bool.TrueString, artNode);
                }
                else
                {
                    AddTextElement(XmlDoc, "pris", r["pris"].ToString(), artNode);
                    AddTextElement(XmlDoc, "egetpris", bool.FalseString, artNode);
                }
                
                rootNode.AppendChild(artNode);
            }
            // klart, nu sparar vi filen
            if (!mall)
            {
                // The header is attached before the rows, so an order file reads head then rows.
                XmlDoc.DocumentElement.AppendChild(headNode);
            }
            XmlDoc.DocumentElement.AppendChild(rootNode);
            // Saving over the same path replaces the skeleton with the finished document.
            XmlDoc.Save(pathtofile);
        }

        /// <summary>
        /// Appends &lt;ElementName&gt;value&lt;/ElementName&gt; to the given parent, used for both
        /// header and row nodes; the value goes in as a text node, so characters such as &amp; are
        /// escaped on save.
        /// </summary>
        private static void AddTextElement(XmlDocument x, string ElementName, string ElementValue, XmlNode headNode)
        {
            XmlNode orderid = x.CreateElement(ElementName);
            XmlText orderidtext = x.CreateTextNode(ElementValue);
            orderid.AppendChild(orderidtext);
            headNode.AppendChild(orderid);
        }

        private void AndraBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty order has nothing to edit.
                if (tableArtrader.Rows.Count <= 0)
                    return;

                // skapa options objektet
                BindingManagerBase bm = ArtiklarLista.BindingContext[ArtiklarLista.DataSource];
                // The bound current item supplies the row that is handed to SokArtikel, so that
                // exact row is replaced when the dialog ends with OK.
                DataRowView drv = (DataRowView)bm.Current;

                if (!(bool)tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber]["Text"])
                {
                    // Article lines are edited by searching again on the first column value with
                    // the artnr field, passing the row itself so no duplicate question is asked.
                    SokArtikel(TArtikelsokFalt.artnr, drv.Row.ItemArray[0].ToString(), drv.Row);
                }
                else
                {
                    // Text lines are edited in place: the text and labour-cost flag are copied
                    // into TextradFrm and written back only on OK.
                    TextradFrm returnForm = new TextradFrm();
                    returnForm.TextRad = tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber]["Ben"].ToString();
                    returnForm.ArbetsKostnad = (bool)tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber]["Arbetskostnad"];
                    if (DialogResult.OK == returnForm.ShowDialog())
                    {
                        tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber]["Ben"] = returnForm.TextRad;
                        tableArtrader.Rows[ArtiklarLista.CurrentCell.RowNumber]["Arbetskostnad"] = returnForm.ArbetsKostnad;
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Ett fel uppstod när textraden lades till\r\n" + x.Message);
            }
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            try
            {
                string pathtofile = GetOrderTemplateFile();
                createXmlFile(pathtofile, true);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        string GetOrderTemplateFile()
        {
            // Builds the template path from path, a templates subfolder and the order id; with id
            // 42 the file is templates\42.xml under path, so saving again for the same order
            // replaces that template.
            return path + "\\templates\\" + UNIQUE_ORDER_ID + ".xml";
        }

        private void OrderFrm_Activated(object sender, System.EventArgs e)
        {
            // attatch to event handler
            FrmMain.cf.ScannerHandler += handler;
            CommonFunctions.Form_Activated(sender, e);
        }

        private void OrderFrm_Deactivate(object sender, System.EventArgs e)
        {
            // deattatch event handler
            FrmMain.cf.ScannerHandler -= handler;
            CommonFunctions.Form_Deactivate(sender, e);
        }

        private void OrderFrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key events are passed to the shared barcode-reader handling in CommonFunctions.
            CommonFunctions.BCR_KeyDown(sender, e);
        }

        private void OrderFrm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CommonFunctions.BCR_KeyUp(sender, e);
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CBLevLandKod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection clears the country name instead of indexing the list with -1.
            if (CBLevLandKod.SelectedIndex == -1)
            {
                TBLevLandKlartext.Text = string.Empty;
                return;
            }
            try
            {
                // The combo's data source is an ArrayList; an item that is a ReferensLista shows
                // its Namn, and anything else or any failure leaves the name empty.
                TBLevLandKlartext.Text = ((ArrayList)CBLevLandKod.DataSource)[CBLevLandKod.SelectedIndex] as ReferensLista != null
                    ? ((ReferensLista)((ArrayList)CBLevLandKod.DataSource)[CBLevLandKod.SelectedIndex]).Namn
                    : string.Empty;
            }
            catch (Exception)
            {
                TBLevLandKlartext.Text = string.Empty;
            }
        }

    }
}
