/*
 * Logs the user in at the server and, on success, keeps the returned user data for the caller and
 * in GlobalSettings. On load, the fields are filled from the remembered credentials. Logga in
 * sends the access key, user name and password, and rejects a null user or an ID of -1. It then
 * stores the user details and the remember choice, saves them to the registry and closes with OK.
 * Any exception leaves the dialog open with an error message.
 */
using System;
using System.Windows.Forms;
using NorriNia.Controllers;

namespace NorriNia
{
    /// <summary>
    /// Logs the user in at the server (IMassService.LogIn). On OK, UserID and UserName hold the
    /// logged-in user and GlobalSettings holds the user's e-mail, salesman and our reference.
    /// "Kom ihåg mig" stores the user name and password in the registry.
    /// </summary>
    public class LoginFrm : System.Windows.Forms.Form
    {
        private Label userLbl;
        private TextBox userTB;
        private Label passwordLbl;
        private TextBox passwordTB;
        private CheckBox rememberCB;
        private MainMenu mainMenu1;
        private MenuItem miAvbryt;
        private MenuItem miLogin;

        /// <summary>
        /// -1 is the value the server's answer uses for a failed login, so it reads as no user
        /// until a login succeeds.
        /// </summary>
        private int userID = -1;
        private string userName = string.Empty;

        public LoginFrm()
        {
            InitializeComponent();
        }

        public int UserID
        {
            get { return userID; }
        }

        public string UserName
        {
            get { return userName; }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miAvbryt = new System.Windows.Forms.MenuItem();
            this.miLogin = new System.Windows.Forms.MenuItem();
            this.userLbl = new System.Windows.Forms.Label();
            this.userTB = new System.Windows.Forms.TextBox();
            this.passwordLbl = new System.Windows.Forms.Label();
            this.passwordTB = new System.Windows.Forms.TextBox();
            this.rememberCB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miAvbryt);
            this.mainMenu1.MenuItems.Add(this.miLogin);
            this.miAvbryt.Text = "Avbryt";
            this.miAvbryt.Click += new System.EventHandler(this.miAvbryt_Click);
            this.miLogin.Text = "Logga in";
            this.miLogin.Click += new System.EventHandler(this.miLogin_Click);
            // 
            // userLbl
            // 
            this.userLbl.Location = new System.Drawing.Point(8, 16);
            this.userLbl.Size = new System.Drawing.Size(224, 16);
            this.userLbl.Text = "Användare";
            // 
            // userTB
            // 
            this.userTB.Location = new System.Drawing.Point(8, 34);
            this.userTB.Name = "userTB";
            this.userTB.Size = new System.Drawing.Size(224, 21);
            this.userTB.TabIndex = 0;
            // 
            // passwordLbl
            // 
            this.passwordLbl.Location = new System.Drawing.Point(8, 64);
            this.passwordLbl.Size = new System.Drawing.Size(224, 16);
            this.passwordLbl.Text = "Lösenord";
            // 
            // passwordTB
            // 
            this.passwordTB.Location = new System.Drawing.Point(8, 82);
            this.passwordTB.Name = "passwordTB";
            this.passwordTB.PasswordChar = '*';
            this.passwordTB.Size = new System.Drawing.Size(224, 21);
            this.passwordTB.TabIndex = 1;
            // 
            // rememberCB
            // 
            this.rememberCB.Location = new System.Drawing.Point(8, 112);
            this.rememberCB.Name = "rememberCB";
            this.rememberCB.Size = new System.Drawing.Size(224, 20);
            this.rememberCB.TabIndex = 2;
            this.rememberCB.Text = "Kom ihåg mig";
            // 
            // LoginFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.rememberCB);
            this.Controls.Add(this.passwordTB);
            this.Controls.Add(this.passwordLbl);
            this.Controls.Add(this.userTB);
            this.Controls.Add(this.userLbl);
            this.Menu = this.mainMenu1;
            this.Name = "LoginFrm";
            this.Text = "Logga in";
            this.Load += new System.EventHandler(this.LoginFrm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void LoginFrm_Load(object sender, EventArgs e)
        {
            rememberCB.Checked = GlobalSettings.RememberMe;
            if (GlobalSettings.RememberMe)
            {
                userTB.Text = GlobalSettings.RememberUsername;
                passwordTB.Text = GlobalSettings.RememberPasswd;
            }
        }

        private void miLogin_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CommonFunctions.waitForNetwork();
                LogController.Instance.NewMessage("Loggar in");
                TUserData user = ServerManager.TheServer.LogIn(GlobalSettings.AccessKey, userTB.Text, passwordTB.Text);
                // Reset here so the wrong-password message does not show under a wait cursor.
                Cursor.Current = Cursors.Default;
                if (user == null || user.UserID == -1)
                {
                    MessageBox.Show("Fel användarnamn eller lösenord");
                    return;
                }

                userID = user.UserID;
                userName = user.username;
                GlobalSettings.UserEmail = user.email;
                GlobalSettings.UserSalesman = user.salesman;
                GlobalSettings.UserVarRef = user.ourref;

                GlobalSettings.RememberMe = rememberCB.Checked;
                // Unchecking clears the stored name and password instead of keeping the old ones.
                GlobalSettings.RememberUsername = rememberCB.Checked ? userTB.Text : string.Empty;
                GlobalSettings.RememberPasswd = rememberCB.Checked ? passwordTB.Text : string.Empty;
                // Runs after every GlobalSettings assignment above, so the saved values are the
                // new ones.
                FrmMain.settings.SaveLogonToRegistry();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Inloggningen misslyckades: " + ex.Message);
            }
        }

        private void miAvbryt_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
