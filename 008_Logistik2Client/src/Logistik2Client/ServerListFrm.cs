/*
 * A Windows CE form for editing a list of ServerItem entries, shown by Hostname in a list box. The
 * caller passes the list in through SetServers before showing the form. Add, Change and Remove
 * then edit that list in place and rebind the list box after each edit. The menu item closes the
 * form with DialogResult OK. The caller then reads serverlist and GetSelectedValue. Two buttons
 * open either the typed address or a fixed address through ShellHelper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using Logistik2Client.Helpers;
using Logistik2Client.Gui;

namespace Logistik2Client
{
    public class ServerListFrm : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu1;
		private ListBox ServersLB;
		private Button AddBtn;
		private Button RemoveBtn;
		private TextBox serverTB;
		private Button ChangeBtn;
		private InputPanel inputPanel1;
		private MenuItem menuItem1;
		private Button openInIeBtn;
		private Button openSunetBtn;

        /// <summary>
        /// Null while there are no entries. Add creates a new list when it is null, and Remove sets
        /// it to null after deleting the last entry, so callers must read this field again rather
        /// than keep the list they passed in.
        /// </summary>
        public List<ServerItem> serverlist;

        protected override void Dispose(bool disposing)
        {
            if (disposing &&(components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.ServersLB = new System.Windows.Forms.ListBox();
			this.AddBtn = new System.Windows.Forms.Button();
			this.RemoveBtn = new System.Windows.Forms.Button();
			this.serverTB = new System.Windows.Forms.TextBox();
			this.ChangeBtn = new System.Windows.Forms.Button();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.openInIeBtn = new System.Windows.Forms.Button();
			this.openSunetBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// mainMenu1
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// menuItem1
			this.menuItem1.Text = "Stäng";
			this.menuItem1.Click += new System.EventHandler(this.Confirm_Click);
			// ServersLB
			this.ServersLB.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.ServersLB.Location = new System.Drawing.Point(9, 58);
			this.ServersLB.Name = "ServersLB";
			this.ServersLB.Size = new System.Drawing.Size(224, 100);
			this.ServersLB.TabIndex = 0;
			this.ServersLB.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// AddBtn
			this.AddBtn.Location = new System.Drawing.Point(9, 33);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Size = new System.Drawing.Size(72, 20);
			this.AddBtn.TabIndex = 1;
			this.AddBtn.Text = "Lägg till";
			this.AddBtn.Click += new System.EventHandler(this.button1_Click);
			// RemoveBtn
			this.RemoveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.RemoveBtn.Location = new System.Drawing.Point(161, 33);
			this.RemoveBtn.Name = "RemoveBtn";
			this.RemoveBtn.Size = new System.Drawing.Size(72, 20);
			this.RemoveBtn.TabIndex = 3;
			this.RemoveBtn.Text = "Ta bort";
			this.RemoveBtn.Click += new System.EventHandler(this.button2_Click);
			// serverTB
			this.serverTB.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.serverTB.Location = new System.Drawing.Point(9, 6);
			this.serverTB.Name = "serverTB";
			this.serverTB.Size = new System.Drawing.Size(224, 21);
			this.serverTB.TabIndex = 0;
			this.serverTB.Text = "http://example.com:9201/bin";
			// ChangeBtn
			this.ChangeBtn.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.ChangeBtn.Location = new System.Drawing.Point(85, 33);
			this.ChangeBtn.Name = "ChangeBtn";
			this.ChangeBtn.Size = new System.Drawing.Size(72, 20);
			this.ChangeBtn.TabIndex = 2;
			this.ChangeBtn.Text = "Ändra";
			this.ChangeBtn.Click += new System.EventHandler(this.button3_Click);
			// openInIeBtn
			this.openInIeBtn.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.openInIeBtn.Location = new System.Drawing.Point(9, 164);
			this.openInIeBtn.Name = "openInIeBtn";
			this.openInIeBtn.Size = new System.Drawing.Size(98, 20);
			this.openInIeBtn.TabIndex = 6;
			this.openInIeBtn.Text = "Öppna i I.E.";
			this.openInIeBtn.Click += new System.EventHandler(this.OpenInIeBtn_Click);
			// openSunetBtn
			this.openSunetBtn.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.openSunetBtn.Location = new System.Drawing.Point(113, 164);
			this.openSunetBtn.Name = "openSunetBtn";
			this.openSunetBtn.Size = new System.Drawing.Size(120, 20);
			this.openSunetBtn.TabIndex = 7;
			this.openSunetBtn.Text = "Öppna webadress";
			this.openSunetBtn.Click += new System.EventHandler(this.OpenSunetBtn_Click);
			// ServerListFrm
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.openSunetBtn);
			this.Controls.Add(this.openInIeBtn);
			this.Controls.Add(this.ChangeBtn);
			this.Controls.Add(this.serverTB);
			this.Controls.Add(this.RemoveBtn);
			this.Controls.Add(this.AddBtn);
			this.Controls.Add(this.ServersLB);
			this.Menu = this.mainMenu1;
			this.Name = "ServerListFrm";
			this.Text = "Tjänster";
			this.Load += new System.EventHandler(this.Form2_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2_Closing);
			this.ResumeLayout(false);

        }

        public ServerListFrm()
        {
            InitializeComponent();
            serverlist = null;
        }

        public void SetServers(List<ServerItem> items)
        {
            serverlist = items;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // With no selection nothing is removed, but the list box is still rebound.
            if (ServersLB.SelectedIndex != -1)
            {
                serverlist.RemoveAt(ServersLB.SelectedIndex);
                if (serverlist.Count == 0)
                {
                    serverlist = null;
                }
            }
            // Clearing DataSource before assigning the same list again makes the list box rebind
            // and show the edited contents.
            ServersLB.DataSource = null;
            ServersLB.DataSource = serverlist;
            ServersLB.DisplayMember = "Hostname";
            ServersLB.ValueMember = "Hostname";
        }

        /// <summary>
        /// Adds the text box contents as a new entry, with no check for blank or duplicate
        /// hostnames.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ServerItem item = new ServerItem();
            item.Hostname = serverTB.Text;

            if (serverlist != null)
            {
                serverlist.Add(item);
            }
            else
            {
                serverlist = new List<ServerItem>();
                serverlist.Add(item);
            }

            ServersLB.DataSource = null;
            ServersLB.DataSource = serverlist;
            ServersLB.DisplayMember = "Hostname";
            ServersLB.ValueMember = "Hostname";
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (ServersLB.SelectedIndex != -1)
            {
                ServerItem item = new ServerItem();
                item.Hostname = serverTB.Text;
                // Swaps in a new ServerItem at the selected index rather than changing the
                // existing object.
                serverlist[ServersLB.SelectedIndex] = item;
            }

            ServersLB.DataSource = null;
            ServersLB.DataSource = serverlist;
            ServersLB.DisplayMember = "Hostname";
            ServersLB.ValueMember = "Hostname";
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            ServersLB.DataSource = serverlist;
            ServersLB.DisplayMember = "Hostname";
            ServersLB.ValueMember = "Hostname";
        }

        private void Form2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the selected hostname into the text box so Change can edit it. When the
                // selection is cleared, SelectedItem is null and the empty catch ignores the
                // resulting exception.
                serverTB.Text = ((ServerItem)ServersLB.SelectedItem).Hostname;
            }
            catch { }
        }

        /// <summary>
        /// Returns an index into serverlist, or -1 when nothing is selected.
        /// </summary>
        public int GetSelectedValue()
        {
            return ServersLB.SelectedIndex;
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OpenSunetBtn_Click(object sender, EventArgs e)
        {
            ShellHelper.OpenWebAddress("http://www.sunet.se");
        }

        private void OpenInIeBtn_Click(object sender, EventArgs e)
        {
            string wa = serverTB.Text;
            // Blank or whitespace-only text opens nothing.
            if (wa.Trim() == string.Empty) return;
            ShellHelper.OpenWebAddress(wa);
        }
    }
}
