namespace NorriNia
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using Microsoft.WindowsCE.Forms;
  using System.Diagnostics;
  
  /// <summary>
  /// Summary description for ServerListFrm.
  /// </summary>
  public class ServerListFrm : System.Windows.Forms.Form
  {
    public System.Collections.ArrayList ServerListAL;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.ListBox ServersLB;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.TextBox serverTB;
    private System.Windows.Forms.Button btnChange;
    private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
    private System.Windows.Forms.MenuItem menuItem1;
    private MenuItem miSpara;
    private Button openInIE;
    private Button checkWebBtn;

    public ServerListFrm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Null stands for "no servers". Add, Remove and Change keep to that rule.
      ServerListAL = null;
    }

    private void btnRemove_Click(object sender, System.EventArgs e)
    {
      if (ServersLB.SelectedIndex != -1)
      {
        ServerListAL.RemoveAt(ServersLB.SelectedIndex);
        if (ServerListAL.Count == 0)
        {
          // An emptied list is turned back into null, so the caller gets null rather than an empty
          // list. Adding an entry creates a new list.
          ServerListAL = null;
        }
      }

      //ReMaps the list so it shows up properly
      ServersLB.DataSource = null;
      // An ArrayList sends no change notices, so the list box shows adds, removes and edits only
      // when the binding is cleared and set again.
      ServersLB.DataSource = ServerListAL;
    }

    private void btnAdd_Click(object sender, System.EventArgs e)
    {
      TextLista lista = new TextLista(serverTB.Text);

      if (ServerListAL != null)
      {
        ServerListAL.Add(lista);
      }
      else
      {
        ServerListAL = new ArrayList();
        ServerListAL.Add(lista);
      }
   
      //ReMaps the list so it shows up properly
      ServersLB.DataSource = null;
      ServersLB.DataSource = ServerListAL;
    }

    private void btnChange_Click(object sender, System.EventArgs e)
    {
      if (ServersLB.SelectedIndex != -1)
      {
        ServerListAL[ServersLB.SelectedIndex] = new TextLista(this.serverTB.Text);
      }

      //ReMaps the list so it shows up properly
      ServersLB.DataSource = null;
      ServersLB.DataSource = ServerListAL;
    }
    private void Form2_Load(object sender, System.EventArgs e)
    {
      // The binding is made only here, so the caller must set ServerListAL after construction and
      // before the form is shown.
      ServersLB.DataSource = ServerListAL;
    }

    private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      try
      {
        // With no selection, SelectedValue is null and ToString throws. The catch ignores this, so
        // the text box keeps its last text.
        this.serverTB.Text = ServersLB.SelectedValue.ToString();
      }
      catch
      {  
      }
    }
    /// <summary>
    /// Returns -1 when no entry is selected.
    /// </summary>
    public int getSelectedValue()
    {
      return ServersLB.SelectedIndex;
    }

    #region Menu

    private void menuItem1_Click(object sender, System.EventArgs e)
    {
      // Close the form.
      DialogResult = DialogResult.Cancel;
      // DialogResult is set before Close so the code that showed the dialog can read Cancel or OK.
      this.Close();
    }

    private void miSpara_Click(object sender, System.EventArgs e)
    {
      // Close the form.
      DialogResult = DialogResult.OK;
      this.Close();
    }

    #endregion

    #region Open URL
    /// <summary>
    /// Open the website with the pocket internet explorer.
    /// Remember to add System.Diagnostics and System.IO in the top
    /// of this file to get it to compile!
    /// http://forums.microsoft.com/mobility/showpost.aspx?postid=345302&siteid=63&pageindex=33
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CheckWebBtn_Click(object sender, EventArgs e)
    {
      // The site we are trying to link to (change the value
      // below to match the site you request).
      string site = "http://www.sunet.se";

      // Create the process need to and set up the process to use the 
      // shell.
      Process myprocess = new Process();
      myprocess.StartInfo.FileName = site;
      // The shell opens the address in the registered browser. Without this, Start would try to
      // run the address as a program.
      myprocess.StartInfo.UseShellExecute = true;

      // Start the process.
      myprocess.Start();
    }

    /// <summary>
    /// Open the URL in the text box with the pocket internet explorer.
    /// Remember to add System.Diagnostics and System.IO in the top
    /// of this file to get it to compile!
    /// http://forums.microsoft.com/mobility/showpost.aspx?postid=345302&siteid=63&pageindex=33
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OpenInIeBtn_Click(object sender, EventArgs e)
    {
      // The site we are trying to link to (change the value
      // equal to serverTB.Text to matchthe site you request).
      string site = serverTB.Text; 
      // Blank or whitespace-only text is ignored rather than passed to the shell.
      if (site.Trim() == string.Empty)
      {
        return;
      }

      // Create the process need to and set up the process to use the 
      // shell.
      Process myprocess = new Process();
      myprocess.StartInfo.FileName = site;
      myprocess.StartInfo.UseShellExecute = true;

      // Start the process.
      myprocess.Start();
    }
    #endregion    

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.miSpara = new System.Windows.Forms.MenuItem();
      this.ServersLB = new System.Windows.Forms.ListBox();
      this.btnAdd = new System.Windows.Forms.Button();
      this.btnRemove = new System.Windows.Forms.Button();
      this.serverTB = new System.Windows.Forms.TextBox();
      this.btnChange = new System.Windows.Forms.Button();
      this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
      this.openInIE = new System.Windows.Forms.Button();
      this.checkWebBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.Add(this.menuItem1);
      this.mainMenu1.MenuItems.Add(this.miSpara);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Avbryt";
      this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
      // 
      // miSpara
      // 
      this.miSpara.Text = "OK";
      this.miSpara.Click += new System.EventHandler(this.miSpara_Click);
      // 
      // ServersLB
      // 
      this.ServersLB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ServersLB.Location = new System.Drawing.Point(9, 58);
      this.ServersLB.Name = "ServersLB";
      this.ServersLB.Size = new System.Drawing.Size(224, 128);
      this.ServersLB.TabIndex = 0;
      this.ServersLB.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(9, 33);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(72, 20);
      this.btnAdd.TabIndex = 1;
      this.btnAdd.Text = "Lägg till";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnRemove
      // 
      this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRemove.Location = new System.Drawing.Point(161, 33);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(72, 20);
      this.btnRemove.TabIndex = 3;
      this.btnRemove.Text = "Ta bort";
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // serverTB
      // 
      this.serverTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.serverTB.Location = new System.Drawing.Point(9, 6);
      this.serverTB.Name = "serverTB";
      this.serverTB.Size = new System.Drawing.Size(224, 21);
      this.serverTB.TabIndex = 0;
      this.serverTB.Text = "http://example.com:9201/bin";
      // 
      // btnChange
      // 
      this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btnChange.Location = new System.Drawing.Point(85, 33);
      this.btnChange.Name = "btnChange";
      this.btnChange.Size = new System.Drawing.Size(72, 20);
      this.btnChange.TabIndex = 2;
      this.btnChange.Text = "Ändra";
      this.btnChange.Click += new System.EventHandler(this.btnChange_Click);

      // 
      // openInIE
      // 
      this.openInIE.Location = new System.Drawing.Point(9, 192);
      this.openInIE.Name = "openInIE";
      this.openInIE.Size = new System.Drawing.Size(100, 20);
      this.openInIE.TabIndex = 4;
      this.openInIE.Text = "Öppna i IE.";
      this.openInIE.Click += new System.EventHandler(this.OpenInIeBtn_Click);
      //
      // checkWebBtn
      // 
      this.checkWebBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.checkWebBtn.Location = new System.Drawing.Point(134, 192);
      this.checkWebBtn.Name = "checkWebBtn";
      this.checkWebBtn.Size = new System.Drawing.Size(99, 20);
      this.checkWebBtn.TabIndex = 5;
      this.checkWebBtn.Text = "Webben";
      this.checkWebBtn.Click += new System.EventHandler(this.CheckWebBtn_Click);      
      // 
      // ServerListFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.checkWebBtn);
      this.Controls.Add(this.openInIE);
      this.Controls.Add(this.btnChange);
      this.Controls.Add(this.serverTB);
      this.Controls.Add(this.btnRemove);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.ServersLB);
      this.Menu = this.mainMenu1;
      this.Name = "ServerListFrm";
      this.Text = "Serveradresser";
      this.Load += new System.EventHandler(this.Form2_Load);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
