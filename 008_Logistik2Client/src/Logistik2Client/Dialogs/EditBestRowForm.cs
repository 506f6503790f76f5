/*
 * Dialog for editing an order row's quantity with an on-screen keypad. SetModel puts a
 * BestRowModel into the binding source, so the labels show the article data and antalTB is bound
 * to BestAntal. Digit and comma buttons go through NumericAction, and the minus button goes
 * through NegateValue; both edit antalTB's text. OK from the menu or Enter closes with
 * DialogResult.OK. Cancel first stops the textbox binding from writing back, then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Logistik2Client.Models;
using Logistik2Client.Gui.Helpers;

namespace Logistik2Client.Dialogs
{
    public partial class EditBestRowForm : Form
    {
        private BestRowModel themodel;

        public EditBestRowForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning the instance replaces the type-only DataSource set in InitializeComponent, so
        /// it must happen before the form is shown for the controls to show this row.
        /// </summary>
        public void SetModel(BestRowModel model)
        {
            themodel = model;
            bestRowModelBindingSource.DataSource = themodel;           
        }

        private void MinusBtn_Click(object sender, EventArgs e)
        {
            NegateValue();
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            // getNumericControl ignores its argument and returns antalTB, so this empties the
            // quantity box.
            TextBox tb = getNumericControl(antalTB);
            if (tb != null)
                tb.Text = String.Empty;
        }

        private void KommaBtn_Click(object sender, EventArgs e)
        {
            NumericAction(",");
        }

        private void nollaBtn_Click(object sender, EventArgs e)
        {
            NumericAction("0");
        }

        private void AttaBtn_Click(object sender, EventArgs e)
        {
            NumericAction("8");
        }

        private void SjuBtn_Click(object sender, EventArgs e)
        {
            NumericAction("7");
        }

        private void SexBtn_Click(object sender, EventArgs e)
        {
            NumericAction("6");
        }

        private void FyraBtn_Click(object sender, EventArgs e)
        {
            NumericAction("4");
        }

        private void TreBtn_Click(object sender, EventArgs e)
        {
            NumericAction("3");
        }

        private void tvaBtn_Click(object sender, EventArgs e)
        {
            NumericAction("2");
        }

        private void EttBtn_Click(object sender, EventArgs e)
        {
            NumericAction("1");
        }

        private TextBox getNumericControl(TextBox tb)
        {
            return antalTB;
        }

        private void EditBestRowForm_Closing(object sender, CancelEventArgs e)
        {
            // Only the OK path needs the edited text pushed to the model, so other results return
            // at once.
            if (this.DialogResult != DialogResult.OK)
                return;
            // ugly kludge to force exit event to fire when clicking ok menu with next line/Leave event
            antalTB.Focus();
            // Moving focus off antalTB and back raises its leave events. This only happens after OK.
            ettbutton.Focus();
            antalTB.Focus();
        }

        void NumericAction(string str)
        {
            TextBox tb = antalTB;
            // A selection is replaced at its position. For example, with text "125", "2" selected
            // (start 1, length 1) and 7 pressed, Remove gives "15" and Insert at 1 gives "175". If
            // that throws, the key is appended instead.
            if (tb.SelectedText != String.Empty)
            {
                try
                {
                    int idx = tb.SelectionStart;
                    tb.Text = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength);
                    str = tb.Text.Insert(idx, str);
                    tb.Text = str;
                }
                catch
                {
                    tb.Text += str;
                }
            }
            else
            {
                tb.Text += str;
            }

            // Every keypad entry, whether replaced or appended, passes through this helper before
            // it stays in the box.
            tb.Text = FormatHelper.GetCorrectDecimal(tb.Text);
        }

        void NegateValue()
        {
            TextBox tb = getNumericControl(antalTB);
            try
            {
                // An empty box gets a lone "-", so the digits typed next form a negative number.
                // Otherwise the text is parsed with the current culture and multiplied by -1;
                // "12,5" becomes "-12,5" where the comma is the decimal separator. If parsing
                // fails, for example on a lone "-", the message is shown and the text is
                // unchanged.
                if (tb.Text.Length == 0)
                {
                    tb.Text += "-";
                }
                else
                {
                    Double value = Double.Parse(tb.Text) * -1;
                    tb.Text = value.ToString();
                }
            }
            catch
            {
                MessageBox.Show("Det gick inte att negera antalet.");
            }
        }

        private void ButtonNio_Click(object sender, EventArgs e)
        {
            NumericAction("9");
        }


        private void MenuOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        private void MenuCancel_Click(object sender, EventArgs e)
        {
            // With updates set to Never, the text typed in antalTB is not written to BestAntal
            // when focus leaves the box during Close.
            antalTB.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void EditBestRowForm_Load(object sender, EventArgs e)
        {
            // Selecting all first means the first keypad press replaces the existing quantity
            // through NumericAction's selection branch.
            antalTB.SelectAll();
            antalTB.Focus();
        }

        private void Fembutton_Click(object sender, EventArgs e)
        {
            NumericAction("5");
        }

        private void antalTB_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                // Marking the key handled and going through MenuOK_Click makes Enter confirm
                // exactly like the OK menu item.
                e.Handled = true;
                this.MenuOK_Click(sender, e);
            }
        }

        private void EditBestRowForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter pressed while focus is elsewhere on the form confirms the same way.
                e.Handled = true;
                this.MenuOK_Click(sender, e);
            }
        }
    }
}
