/*
 * Article search dialog: the user types a value, picks a search field and runs the search through
 * the shared SearchArticleController, whose model's ModelUpdated event refills the grid through
 * OnSearchUpdated. OK or Enter closes the dialog with DialogResult.OK once the hit list has rows,
 * and runs the search otherwise. The caller then reads the chosen row with GetSelectedArticle.
 * Load subscribes to the model and Closed unsubscribes, so the handler is attached only while the
 * dialog is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Logistik2Client.Models;
using Logistik2Client.Datatypes.EnumWrappers;
using Logistik2Client.Helpers;
using System.ComponentModel;

namespace Logistik2Client.Dialogs
{
  public class SearchArticleForm : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.DataGrid dataGrid1;
    private System.Windows.Forms.Panel resultPanel;
    private System.Windows.Forms.Label resultMessageLabel;
    private System.Windows.Forms.Label resultItemCountLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox toggleSearchValuePicture;    
    private System.Windows.Forms.ComboBox SokvardeCB;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.TextBox searchTextBox;
    private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
    private System.Windows.Forms.Button btnHamta;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem menuItem4;
    private System.Windows.Forms.MenuItem menuItem5;
    private System.Windows.Forms.MenuItem menuItem6;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.MenuItem cancelMenuItem;
    private System.Windows.Forms.MenuItem okMenuItem;
    /// <summary>
    /// Holds the current hit list; the grid binds through it and GetSelectedArticle reads its
    /// current position.
    /// </summary>
    private System.Windows.Forms.BindingSource bindingSource1;

    public SearchArticleForm()
    {      
      InitializeComponent();
    }

    #region Initialize UI methods

    /// <summary>
    /// Column layout for the grid, used only for a list whose mapping name is TArtikel; each
    /// column's mapping name picks a field of every hit. Widths add up to 80+100+100+80 = 360
    /// pixels, more than the 240-pixel form, so the grid scrolls sideways. Any failure is shown in
    /// a message box.
    /// </summary>
    void ApplyGridStyles()
    {
      try
      {
        DataGridTableStyle tableStyle = new DataGridTableStyle();
        tableStyle.MappingName = "TArtikel";
        DataGridColumnStyle style1 = new DataGridTextBoxColumn();
        style1.MappingName = "artnr";
        style1.HeaderText = "Artnr";
        style1.Width = 80;
        tableStyle.GridColumnStyles.Add(style1);
        DataGridColumnStyle style2 = new DataGridTextBoxColumn();
        style2.MappingName = "ben";
        style2.HeaderText = "Benämning";
        style2.Width = 100;
        tableStyle.GridColumnStyles.Add(style2);
        DataGridColumnStyle style3 = new DataGridTextBoxColumn();
        style3.MappingName = "ext_ben";
        style3.HeaderText = "Annan benämning";
        style3.Width = 100;
        tableStyle.GridColumnStyles.Add(style3);
        DataGridColumnStyle style4 = new DataGridTextBoxColumn();
        style4.MappingName = "streckkod";
        style4.HeaderText = "Streckkod";
        style4.Width = 80;
        tableStyle.GridColumnStyles.Add(style4);
        dataGrid1.TableStyles.Add(tableStyle);
       
      }
      catch (Exception ex)
      {
        MessageBox.Show("AppluGridStyles:" + ex.Message);
      }
    }
   

    #endregion

    #region Interface methods
    /// <summary>
    /// Returns the row under the grid's cursor, or null when no list is bound or when the current
    /// item is not a TLogArtikel (the error is shown first). It is meant to be read after the
    /// dialog returns OK.
    /// </summary>
    public TLogArtikel GetSelectedArticle()
    {
     
      if (bindingSource1.DataSource == null) return null;
      BindingManagerBase bmb2 = dataGrid1.BindingContext[bindingSource1];
      try
      {
        TLogArtikel artikeldata = (TLogArtikel)bmb2.Current;
        return artikeldata;
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message);
      }
      return null;
        
      
    }
    #endregion

    #region Events
    void ButtonHamta_Click(object sender, EventArgs e)
    {
      string searchValue = searchTextBox.Text;
      // Exact article number is the search field unless the combo box has a selection; any
      // exception while converting the selected item leaves this default in place.
      TLogArtikelsokFalt sokFalt = TLogArtikelsokFalt.artnr_exakt;
      try
      {
        if (SokvardeCB.SelectedIndex != -1)
        {
          sokFalt = (TLogArtikelsokFalt)SokvardeCB.SelectedItem.GetHashCode();
        }

      }
      catch
      {
      }
      try
      {
        // Results do not come back here: the controller updates its model, and the ModelUpdated
        // subscription made in Load refills the grid.
        Logistik2Client.Controllers.SearchArticleController.Instance.SearchArticle(searchValue, sokFalt);

      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }

    }
    void MenuItemCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();

    }
    void SearchArticleForm_Load(object sender, EventArgs e)
    {
      try
      {
        TArtikelsokFalt_Wrapper testenum = TArtikelsokFalt_Wrapper.artnr_exakt;
        
        // The combo box lists the wrapper enum's entries, showing Value and using Key as the
        // value, then preselects the default search field from the settings. On failure the
        // selection is cleared, so searches fall back to the exact article number.
        SokvardeCB.DataSource = EnumHelper.ToList(testenum);
        SokvardeCB.DisplayMember = "Value";
        SokvardeCB.ValueMember = "Key";
         SokvardeCB.SelectedValue = (TArtikelsokFalt_Wrapper)Logistik2ClientI.setting.DefaultArticleSearchField;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        SokvardeCB.SelectedIndex = -1;
      }      
      try
      {
        
        // Shows any hit list the shared model already holds, so a reopened dialog starts with the
        // earlier results.
        UpdateFromModel();
      }
      catch
      {
      }     
      ApplyGridStyles();      
      Logistik2Client.Controllers.SearchArticleController.Instance.Model.ModelUpdated += new SearchArticleModel.DataChangedHandler(OnSearchUpdated);

    }
    void UpdateFromModel()
    {
      try
      {
        
        bindingSource1.DataSource = Logistik2Client.Controllers.SearchArticleController.Instance.Model.Items;        
      }
      catch
      {
      }
    }
   
    /// <summary>
    /// Rebinds the grid to the new hit list and fills the labels; the count label reads hits /
    /// total, so 25 hits of 140 gives "25 / 140". With hits, the grid gets focus so Enter confirms.
    /// With no hits or a null model, the result panel is forced visible with "Ingen träff." and
    /// focus returns to the search box.
    /// </summary>
    public void OnSearchUpdated(SearchArticleModel appeventmodel, EventArgs eventArgs)
    {
      try
      {
        if (appeventmodel != null)
        {
          bindingSource1.DataSource = appeventmodel.Items;
          if (appeventmodel.Items.Count > 0)
          {
            resultItemCountLabel.Text = String.Format("{0:d} / {1:d}", appeventmodel.MetaData.hitcount, appeventmodel.MetaData.totalcount);
            resultMessageLabel.Text = appeventmodel.MetaData.amsg;
            try
            {
              dataGrid1.Focus();
            }
            catch
            {

            }
          }
          else
          {
             resultItemCountLabel.Text = String.Format("{0:d} / {1:d}", appeventmodel.MetaData.hitcount, appeventmodel.MetaData.totalcount);
            resultMessageLabel.Text = "Ingen träff.";
            resultPanel.Visible = true;
            searchTextBox.Focus();
          }

        }
        else
        {
          resultItemCountLabel.Text = String.Empty;
          resultMessageLabel.Text = "Ingen träff.";
          resultPanel.Visible = true;
          searchTextBox.Focus();
        }



      }
      catch (Exception ex)
      {
        MessageBox.Show("Misslyckades att uppdatera vy: " + ex.Message);
      }
    }

    void SearchArticleForm_Closed(object sender, EventArgs e)
    {
       // The controller's model outlives this dialog, so the handler must be removed or the model
       // keeps calling into the closed form. A new delegate with the same target and method equals
       // the subscribed one and removes it.
       Logistik2Client.Controllers.SearchArticleController.Instance.Model.ModelUpdated-= new SearchArticleModel.DataChangedHandler(OnSearchUpdated);
       // The hit list is shared too: the closed dialog's grid lets go of it (the binding source
       // keeps the chosen row, which the caller reads after closing).
       dataGrid1.DataSource = null;
    }
    void OkMenuItem_Click(object sender, EventArgs e)
    {
      try
      {

        // A null data source casts to null and counts as an empty list, so the first OK in a fresh
        // dialog runs a search, while one after a search with hits accepts the current row. A data
        // source of another type throws, and the click is ignored.
        BindingList<TLogArtikel > bladlist = (BindingList<TLogArtikel>)bindingSource1.DataSource;
        if (bladlist != null && bladlist.Count > 0)
        {
          DialogResult = DialogResult.OK;
          Close();
        }
        else
        {
          this.ButtonHamta_Click(sender, e);
        }

      }
      catch 
      {
      }

    }
    #endregion

    private void DataGrid1_KeyDown(object sender, KeyEventArgs e)
    {       
      // Enter in the grid confirms like the OK menu, as does a double click wired in the designer.
      if (e.KeyCode == Keys.Return)
      {
        e.Handled = true;
        OkMenuItem_Click(sender, e);
      }
      else
      {

        if (e.KeyCode == Keys.Return)
        {
          e.Handled = true;
          OkMenuItem_Click(sender, e);
        }
      }
    }
    private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
    {

      // Enter in the search box also goes through OkMenuItem_Click, so it searches while the list
      // is empty and accepts once hits are shown.
      if (e.KeyCode == Keys.Return)
      {
        e.Handled = true;
        OkMenuItem_Click(sender, e);
      }
      else
      {
        if (e.KeyCode == Keys.Return)
        {
          e.Handled = true;
          OkMenuItem_Click(sender, e);
        }
      }
    }

    private void toggleSearchValuePicture_Click(object sender, EventArgs e)
    {
      ToggleResultPanelVisibility();

    }
    void ToggleResultPanelVisibility()
    {

      // The result panel is docked at the top of the grid's panel, so showing it shrinks the grid,
      // which fills the rest.
      resultPanel.Visible = !resultPanel.Visible;
    }
    #region Designer Generated Code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
     if( disposing )
      {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchArticleForm));
      this.panel2 = new System.Windows.Forms.Panel();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.dataGrid1 = new System.Windows.Forms.DataGrid();
      this.resultPanel = new System.Windows.Forms.Panel();
      this.resultMessageLabel = new System.Windows.Forms.Label();
      this.resultItemCountLabel = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.toggleSearchValuePicture = new System.Windows.Forms.PictureBox();
      this.SokvardeCB = new System.Windows.Forms.ComboBox();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.searchTextBox = new System.Windows.Forms.TextBox();
      this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
      this.btnHamta = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.menuItem4 = new System.Windows.Forms.MenuItem();
      this.menuItem5 = new System.Windows.Forms.MenuItem();
      this.menuItem6 = new System.Windows.Forms.MenuItem();
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.cancelMenuItem = new System.Windows.Forms.MenuItem();
      this.okMenuItem = new System.Windows.Forms.MenuItem();
      this.panel2.SuspendLayout();
      this.resultPanel.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.dataGrid1);
      this.panel2.Controls.Add(this.resultPanel);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 54);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(240, 211);
      // 
      // dataGrid1
      // 
      this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
      this.dataGrid1.DataSource = this.bindingSource1;
      this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGrid1.Location = new System.Drawing.Point(0, 49);
      this.dataGrid1.Name = "dataGrid1";
      this.dataGrid1.Size = new System.Drawing.Size(240, 162);
      this.dataGrid1.TabIndex = 0;
      this.dataGrid1.DoubleClick += new System.EventHandler(this.OkMenuItem_Click);
      this.dataGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGrid1_KeyDown);
      // 
      // resultPanel
      // 
      this.resultPanel.Controls.Add(this.resultMessageLabel);
      this.resultPanel.Controls.Add(this.resultItemCountLabel);
      this.resultPanel.Controls.Add(this.label1);
      this.resultPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.resultPanel.Location = new System.Drawing.Point(0, 0);
      this.resultPanel.Name = "resultPanel";
      this.resultPanel.Size = new System.Drawing.Size(240, 49);
      this.resultPanel.Visible = false;
      // 
      // resultMessageLabel
      // 
      this.resultMessageLabel.Location = new System.Drawing.Point(3, 23);
      this.resultMessageLabel.Name = "resultMessageLabel";
      this.resultMessageLabel.Size = new System.Drawing.Size(228, 20);
      this.resultMessageLabel.Text = "Sökresultat:";
      // 
      // resultItemCountLabel
      // 
      this.resultItemCountLabel.Location = new System.Drawing.Point(84, 3);
      this.resultItemCountLabel.Name = "resultItemCountLabel";
      this.resultItemCountLabel.Size = new System.Drawing.Size(153, 20);
      this.resultItemCountLabel.Text = "0";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(3, 3);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(75, 20);
      this.label1.Text = "Antal träffar:";
      // 
      // toggleSearchValuePicture
      // 
      this.toggleSearchValuePicture.Image = ((System.Drawing.Image)(resources.GetObject("toggleSearchValuePicture.Image")));
      this.toggleSearchValuePicture.Location = new System.Drawing.Point(3, 27);
      this.toggleSearchValuePicture.Name = "toggleSearchValuePicture";
      this.toggleSearchValuePicture.Size = new System.Drawing.Size(24, 23);
      this.toggleSearchValuePicture.Click += new System.EventHandler(this.toggleSearchValuePicture_Click);
      // 
      // SokvardeCB
      // 
      this.SokvardeCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.SokvardeCB.DisplayMember = "0";
      this.SokvardeCB.Items.Add("Artnr");
      this.SokvardeCB.Items.Add("Ben");
      this.SokvardeCB.Items.Add("Streckkod");
      this.SokvardeCB.Location = new System.Drawing.Point(133, 3);
      this.SokvardeCB.Name = "SokvardeCB";
      this.SokvardeCB.Size = new System.Drawing.Size(104, 22);
      this.SokvardeCB.TabIndex = 1;
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Avbryt";
      // 
      // menuItem2
      // 
      this.menuItem2.Text = "Fortsätt";
      // 
      // searchTextBox
      // 
      this.searchTextBox.Location = new System.Drawing.Point(3, 3);
      this.searchTextBox.Name = "searchTextBox";
      this.searchTextBox.Size = new System.Drawing.Size(124, 21);
      this.searchTextBox.TabIndex = 0;
      this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
      // 
      // btnHamta
      // 
      this.btnHamta.Location = new System.Drawing.Point(133, 27);
      this.btnHamta.Name = "btnHamta";
      this.btnHamta.Size = new System.Drawing.Size(104, 21);
      this.btnHamta.TabIndex = 2;
      this.btnHamta.Text = "Sök";
      this.btnHamta.Click += new System.EventHandler(this.ButtonHamta_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.toggleSearchValuePicture);
      this.panel1.Controls.Add(this.SokvardeCB);
      this.panel1.Controls.Add(this.searchTextBox);
      this.panel1.Controls.Add(this.btnHamta);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(240, 54);
      // 
      // menuItem3
      // 
      this.menuItem3.Text = "Avbryt";
      // 
      // menuItem4
      // 
      this.menuItem4.Text = "Fortsätt";
      // 
      // menuItem5
      // 
      this.menuItem5.Text = "Avbryt";
      // 
      // menuItem6
      // 
      this.menuItem6.Text = "Fortsätt";
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
      this.mainMenu1.MenuItems.Add(this.okMenuItem);
      // 
      // cancelMenuItem
      // 
      this.cancelMenuItem.Text = "Avbryt";
      this.cancelMenuItem.Click += new System.EventHandler(this.MenuItemCancel_Click);
      // 
      // okMenuItem
      // 
      this.okMenuItem.Text = "OK";
      this.okMenuItem.Click += new System.EventHandler(this.OkMenuItem_Click);
      // 
      // SearchArticleForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Menu = this.mainMenu1;
      this.Name = "SearchArticleForm";
      this.Text = "Sök artikel";
      this.Load += new System.EventHandler(this.SearchArticleForm_Load);
      this.Closed += new System.EventHandler(this.SearchArticleForm_Closed);
      this.panel2.ResumeLayout(false);
      this.resultPanel.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    

    #endregion

   
  }
}
