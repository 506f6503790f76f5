/*
 * Runs the text-row dialog: the user types in TextradTB or appends quick texts picked from
 * TexterCB, then OK, Enter or '#' sets DialogResult.OK so the caller can read TextRad and
 * ArbetsKostnad.
 */
using System;
using System.Windows.Forms;

namespace NorriNia
{
    public partial class TextradFrm : System.Windows.Forms.Form
    {
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no Close call is needed.
            DialogResult = DialogResult.OK;
        }

        private void TextradTB_GotFocus(object sender, EventArgs e)
        {
            // The on-screen input panel is shown only while the text box has focus.
            this.inputPanel1.Enabled = true;
        }

        private void TextradTB_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
        }

        private void TextradFrm_Load(object sender, EventArgs e)
        {
            // Fills the combo box from GlobalSettings.SnabbTexterAL, showing each item's "text"
            // member.
            this.TexterCB.DataSource = GlobalSettings.SnabbTexterAL;
            this.TexterCB.DisplayMember = "text";
            this.TexterCB.SelectedIndexChanged += new EventHandler(TexterCB_SelectedIndexChanged);

            this.TextradTB.Focus();
        }

        private void TextradTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) confirms like OK; Handled keeps the character out of the text box.
            if (e.KeyChar == (char)13) {
                e.Handled = true;
                OkBtn_Click(sender, e);
            }
            // Reading labels with honeywell where default is CR changed to #
            if (e.KeyChar == (char)35) {
                e.Handled = true;
                OkBtn_Click(sender, e);
            }
        }

        private void TexterCB_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void RensaBtn_Click(object sender, EventArgs e)
        {
            this.TextradTB.Text = "";
        }

        private void AvbrytBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }

        private void LaggTillBtn_Click(object sender, EventArgs e)
        {
            // Appends instead of replacing, so several quick texts can be combined.
            this.TextradTB.Text += this.TexterCB.Text;
        }

        private void TextradFrm_GotFocus(object sender, EventArgs e)
        {
            // Moving focus to the text box also re-enables the input panel through
            // TextradTB_GotFocus.
            this.TextradTB.Focus();
        }
    }
}
