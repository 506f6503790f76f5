/*
 * Loads the device's settings from GlobalSettings into the controls when the form opens. Spara
 * copies them back and writes them to the registry through FrmMain.settings. The used servers are
 * kept in GlobalSettings.ServerNames as one ';'-separated string: SplitServers turns it into
 * TextLista items, and FillServers puts their text into the server combo. The ... button edits
 * that list in ServerListFrm and writes the result to GlobalSettings at once, without waiting for
 * Spara. Both automatic order combos hold pairs keyed by an enum name, which Spara parses back
 * into the enum.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NorriNia.Helpers;

namespace NorriNia
{
    /// <summary>
    /// The device's own settings: server (picked from the list of used servers, edited in
    /// ServerListFrm), access key, default customer and the two automatic order choices. Saving
    /// writes them to the registry; the caller reloads them from there.
    /// </summary>
    public class SettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Separator between the server names kept in the registry value Servers.
        /// </summary>
        private const char ServerSeparator = ';';

        private Label serverLbl;
        private ComboBox serverCB;
        private Button serverListBtn;
        private Label accessKeyLbl;
        private TextBox accessKeyTB;
        private Label autoKundnrLbl;
        private TextBox autoKundnrTB;
        private Label autoCreateLbl;
        private ComboBox autoCreateCB;
        private Label autoSearchLbl;
        private ComboBox autoSearchCB;
        private MainMenu mainMenu1;
        private MenuItem miAvbryt;
        private MenuItem miSpara;

        public SettingsForm()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miAvbryt = new System.Windows.Forms.MenuItem();
            this.miSpara = new System.Windows.Forms.MenuItem();
            this.serverLbl = new System.Windows.Forms.Label();
            this.serverCB = new System.Windows.Forms.ComboBox();
            this.serverListBtn = new System.Windows.Forms.Button();
            this.accessKeyLbl = new System.Windows.Forms.Label();
            this.accessKeyTB = new System.Windows.Forms.TextBox();
            this.autoKundnrLbl = new System.Windows.Forms.Label();
            this.autoKundnrTB = new System.Windows.Forms.TextBox();
            this.autoCreateLbl = new System.Windows.Forms.Label();
            this.autoCreateCB = new System.Windows.Forms.ComboBox();
            this.autoSearchLbl = new System.Windows.Forms.Label();
            this.autoSearchCB = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miAvbryt);
            this.mainMenu1.MenuItems.Add(this.miSpara);
            this.miAvbryt.Text = "Avbryt";
            this.miAvbryt.Click += new System.EventHandler(this.miAvbryt_Click);
            this.miSpara.Text = "Spara";
            this.miSpara.Click += new System.EventHandler(this.miSpara_Click);
            // 
            // serverLbl
            // 
            this.serverLbl.Location = new System.Drawing.Point(4, 4);
            this.serverLbl.Size = new System.Drawing.Size(232, 16);
            this.serverLbl.Text = "Server";
            // 
            // serverCB
            // 
            this.serverCB.Location = new System.Drawing.Point(4, 22);
            this.serverCB.Name = "serverCB";
            this.serverCB.Size = new System.Drawing.Size(200, 22);
            this.serverCB.TabIndex = 0;
            // 
            // serverListBtn
            // 
            this.serverListBtn.Location = new System.Drawing.Point(208, 22);
            this.serverListBtn.Name = "serverListBtn";
            this.serverListBtn.Size = new System.Drawing.Size(28, 22);
            this.serverListBtn.TabIndex = 1;
            this.serverListBtn.Text = "...";
            this.serverListBtn.Click += new System.EventHandler(this.serverListBtn_Click);
            // 
            // accessKeyLbl
            // 
            this.accessKeyLbl.Location = new System.Drawing.Point(4, 50);
            this.accessKeyLbl.Size = new System.Drawing.Size(232, 16);
            this.accessKeyLbl.Text = "Åtkomstnyckel";
            // 
            // accessKeyTB
            // 
            this.accessKeyTB.Location = new System.Drawing.Point(4, 68);
            this.accessKeyTB.Name = "accessKeyTB";
            this.accessKeyTB.Size = new System.Drawing.Size(232, 21);
            this.accessKeyTB.TabIndex = 2;
            // 
            // autoKundnrLbl
            // 
            this.autoKundnrLbl.Location = new System.Drawing.Point(4, 96);
            this.autoKundnrLbl.Size = new System.Drawing.Size(232, 16);
            this.autoKundnrLbl.Text = "Förvald kund";
            // 
            // autoKundnrTB
            // 
            this.autoKundnrTB.Location = new System.Drawing.Point(4, 114);
            this.autoKundnrTB.Name = "autoKundnrTB";
            this.autoKundnrTB.Size = new System.Drawing.Size(232, 21);
            this.autoKundnrTB.TabIndex = 3;
            // 
            // autoCreateLbl
            // 
            this.autoCreateLbl.Location = new System.Drawing.Point(4, 142);
            this.autoCreateLbl.Size = new System.Drawing.Size(232, 16);
            this.autoCreateLbl.Text = "Ny order efter sparad order";
            // 
            // autoCreateCB
            // 
            this.autoCreateCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoCreateCB.Location = new System.Drawing.Point(4, 160);
            this.autoCreateCB.Name = "autoCreateCB";
            this.autoCreateCB.Size = new System.Drawing.Size(232, 22);
            this.autoCreateCB.TabIndex = 4;
            // 
            // autoSearchLbl
            // 
            this.autoSearchLbl.Location = new System.Drawing.Point(4, 188);
            this.autoSearchLbl.Size = new System.Drawing.Size(232, 16);
            this.autoSearchLbl.Text = "Gå direkt till artikelsök";
            // 
            // autoSearchCB
            // 
            this.autoSearchCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoSearchCB.Location = new System.Drawing.Point(4, 206);
            this.autoSearchCB.Name = "autoSearchCB";
            this.autoSearchCB.Size = new System.Drawing.Size(232, 22);
            this.autoSearchCB.TabIndex = 5;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.autoSearchCB);
            this.Controls.Add(this.autoSearchLbl);
            this.Controls.Add(this.autoCreateCB);
            this.Controls.Add(this.autoCreateLbl);
            this.Controls.Add(this.autoKundnrTB);
            this.Controls.Add(this.autoKundnrLbl);
            this.Controls.Add(this.accessKeyTB);
            this.Controls.Add(this.accessKeyLbl);
            this.Controls.Add(this.serverListBtn);
            this.Controls.Add(this.serverCB);
            this.Controls.Add(this.serverLbl);
            this.Menu = this.mainMenu1;
            this.Name = "SettingsForm";
            this.Text = "Inställningar";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            FillServers(SplitServers(GlobalSettings.ServerNames));
            // The stored name "Empty" stands for no server and is shown as a blank field; Spara
            // maps a blank field back to it.
            serverCB.Text = GlobalSettings.ServerName == "Empty" ? string.Empty : GlobalSettings.ServerName;
            accessKeyTB.Text = GlobalSettings.AccessKey;
            autoKundnrTB.Text = GlobalSettings.AutoKundnr;

            // Each key is the enum value's name, so setting SelectedValue to the stored value's
            // ToString() selects its row; for example Never gives "Never" and shows Aldrig.
            autoCreateCB.DataSource = new KeyValue[] {
                new KeyValue(AutoCreateOrderHelper.AutoOrderValues.Server.ToString(), "Enligt server"),
                new KeyValue(AutoCreateOrderHelper.AutoOrderValues.Never.ToString(), "Aldrig"),
                new KeyValue(AutoCreateOrderHelper.AutoOrderValues.Always.ToString(), "Alltid") };
            autoCreateCB.DisplayMember = "Value";
            autoCreateCB.ValueMember = "Key";
            autoCreateCB.SelectedValue = GlobalSettings.AutoCreateNewOrder.ToString();

            autoSearchCB.DataSource = new KeyValue[] {
                new KeyValue(AutoSearchOrderHelper.NavValues.Server.ToString(), "Enligt server"),
                new KeyValue(AutoSearchOrderHelper.NavValues.Never.ToString(), "Aldrig"),
                new KeyValue(AutoSearchOrderHelper.NavValues.Always.ToString(), "Alltid") };
            autoSearchCB.DisplayMember = "Value";
            autoSearchCB.ValueMember = "Key";
            autoSearchCB.SelectedValue = GlobalSettings.AutoSok.ToString();
        }

        /// <summary>
        /// Splits on ';', trims each part and drops the blank ones; null is treated as empty. For
        /// example "a; ;b " gives the two items a and b.
        /// </summary>
        private static ArrayList SplitServers(string serverNames)
        {
            ArrayList servers = new ArrayList();
            foreach (string s in (serverNames ?? string.Empty).Split(ServerSeparator))
            {
                if (s.Trim() != string.Empty)
                    servers.Add(new TextLista(s.Trim()));
            }
            return servers;
        }

        private void FillServers(ArrayList servers)
        {
            // Keeps the typed or chosen server while the items are replaced, so refilling the list
            // does not change it.
            string current = serverCB.Text;
            serverCB.Items.Clear();
            foreach (TextLista t in servers)
                serverCB.Items.Add(t.Text);
            serverCB.Text = current;
        }

        private void serverListBtn_Click(object sender, EventArgs e)
        {
            using (ServerListFrm f = new ServerListFrm())
            {
                ArrayList servers = SplitServers(GlobalSettings.ServerNames);
                // An empty list goes to ServerListFrm as null.
                f.ServerListAL = servers.Count == 0 ? null : servers;
                if (DialogResult.OK == f.ShowDialog())
                {
                    // A null list coming back is read as empty, which sets ServerNames to an empty
                    // string.
                    ArrayList edited = f.ServerListAL ?? new ArrayList();
                    string[] names = new string[edited.Count];
                    for (int i = 0; i < edited.Count; i++)
                        names[i] = edited[i].ToString();
                    GlobalSettings.ServerNames = string.Join(ServerSeparator.ToString(), names);
                    FillServers(edited);
                    // -1 means no row was chosen; the index is also checked against the list, so a
                    // value out of range changes nothing.
                    int selected = f.getSelectedValue();
                    if (selected != -1 && selected < names.Length)
                        serverCB.Text = names[selected];
                }
            }
        }

        private void miSpara_Click(object sender, EventArgs e)
        {
            string server = serverCB.Text.Trim();
            // Replaces null with an empty string so the Split and Trim below can run.
            GlobalSettings.ServerNames = GlobalSettings.ServerNames ?? string.Empty;
            GlobalSettings.ServerName = server == string.Empty ? "Empty" : server;
            // A new server is appended to the used servers: with ServerNames "a;b" and server "c"
            // it becomes "a;b;c", and with a blank list just "c". A blank server is never added.
            if (server != string.Empty && Array.IndexOf(GlobalSettings.ServerNames.Split(ServerSeparator), server) == -1)
            {
                GlobalSettings.ServerNames = GlobalSettings.ServerNames.Trim() == string.Empty ? server : GlobalSettings.ServerNames + ServerSeparator + server;
            }
            GlobalSettings.AccessKey = accessKeyTB.Text.Trim();
            GlobalSettings.AutoKundnr = autoKundnrTB.Text.Trim();
            // SelectedValue is the Key string of the chosen pair, which Enum.Parse turns back into
            // the enum.
            GlobalSettings.AutoCreateNewOrder = (AutoCreateOrderHelper.AutoOrderValues)Enum.Parse(typeof(AutoCreateOrderHelper.AutoOrderValues), (string)autoCreateCB.SelectedValue);
            GlobalSettings.AutoSok = (AutoSearchOrderHelper.NavValues)Enum.Parse(typeof(AutoSearchOrderHelper.NavValues), (string)autoSearchCB.SelectedValue);

            // If saving throws, the message is shown and the form stays open; GlobalSettings
            // already holds the new values.
            try
            {
                FrmMain.settings.SaveSettingsToRegistry();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte spara inställningar: " + ex.Message);
                return;
            }
            // OK is set only after the registry write has succeeded.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void miAvbryt_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
