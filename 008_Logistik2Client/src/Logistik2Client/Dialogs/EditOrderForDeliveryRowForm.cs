/*
 * Dialog for editing the delivery quantity of one DeliveryOrderRowModel row. SetModel points the
 * designer's binding source at the row, so the labels show its fields and antalTB edits its
 * LevAntal value. The on-screen keypad buttons each call NumericAction or NegateValue, which
 * change antalTB's text directly. OK, or Enter in the text box or the form, closes the dialog with
 * DialogResult.OK. Cancel first stops antalTB writing back to the model, then closes with
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Models;
using Logistik2Client.Gui.Helpers;
using Microsoft.WindowsCE.Forms;

namespace Logistik2Client.Dialogs
{
    public partial class EditOrderForDeliveryRowForm : Form
    {
        private DeliveryOrderRowModel themodel;
        
        public EditOrderForDeliveryRowForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the dialog; until then the bindings have only the model type
        /// and no row to display or update.
        /// </summary>
        public void SetModel(DeliveryOrderRowModel model)
        {
            themodel = model;
            deliveryOrderRowModelBindingSource.DataSource = themodel;
        }

        private void MinusBtn_Click(object sender, EventArgs e)
        {
            NegateValue();
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            // The helper always returns antalTB whatever is passed, so the null check never skips
            // the clear here.
            TextBox tb = this.getNumericControl(this.antalTB);
            
            if (tb != null)
            {
                tb.Text = string.Empty;
            }                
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

        //Hämtar ut den TextBox där actionen ska hanteras
        private TextBox getNumericControl(TextBox tb)
        {
            return antalTB;
        }

        /// <summary>
        /// Moving focus off antalTB and back lets its binding validate before the form closes.
        /// After Cancel the update mode is Never, so nothing is written.
        /// </summary>
        private void EditOrderForDeliveryRowForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.antalTB.Focus();
            this.ettbutton.Focus();
            this.antalTB.Focus();
        }

        //Hanterar själva inmatningen för numeriska värden
        private void NumericAction(String str)
        {
            TextBox tb = this.antalTB;
            
            // With a selection, the pressed character replaces it at the caret. For example, with
            // text "125" and the "2" selected (start 1, length 1), pressing "7" gives "175".
            if (tb.SelectedText != string.Empty)
            {
                try
                {
                    int index = tb.SelectionStart;
                    // Remember SelectionStart before assigning Text, since setting Text can reset
                    // the selection.
                    tb.Text = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength);
                    str = tb.Text.Insert(index, str);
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

            // Every keypad entry is passed through FormatHelper's decimal correction after it is
            // inserted.
            tb.Text = FormatHelper.GetCorrectDecimal(tb.Text);
        }

        //Hanterar om man ska göra en -/+ på siffran.
        private void NegateValue()
        {
            TextBox t = this.getNumericControl(this.antalTB);
            try
            {
                // An empty box gets a leading "-" so the digits typed next form a negative number.
                if (t.Text.Length == 0)
                    t.Text += "-";
                else
                {
                    // A non-empty value is parsed as a double and sign-flipped, so "12" becomes
                    // "-12". Text that does not parse, such as a lone "-", raises the message
                    // below.
                    double n = Double.Parse(t.Text) * -1;
                    t.Text = n + "";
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
            this.Invalidate();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void MenuCancel_Click(object sender, EventArgs e)
        {
            // Stop the binding from pushing the edited text into the model when the form closes,
            // so Cancel leaves LevAntal unchanged.
            antalTB.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void EditOrderForDeliveryRowForm_Load(object sender, EventArgs e)
        {
            // Select the preloaded quantity so the first entry replaces it instead of being
            // appended.
            antalTB.SelectAll();
            antalTB.Focus();
        }

        private void Fembutton_Click(object sender, EventArgs e)
        {
            NumericAction("5");
        }

        private void antalTB_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the dialog like the OK menu item and is marked handled so the text
            // box does not process it further.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                MenuOK_Click(sender, e);
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    e.Handled = true;
                    MenuOK_Click(sender, e);
                    break;
                default:
                    break;
            }
        }

        private void EditOrderForDeliveryRowForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The same Enter handling at form level covers key presses when antalTB does not have
            // focus.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                MenuOK_Click(sender, e);
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    e.Handled = true;
                    MenuOK_Click(sender, e);
                    break;
                default:
                    break;
            }
        }
    }
}
