/*
 * Dialog for editing the free text of one delivery-order row. SetModel binds a
 * DeliveryOrderRowModel to the textbox through a binding source, and OK or Cancel decide whether
 * the typed text reaches the model. Call SetModel before showing the dialog, because the designer
 * binds only to the model type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Logistik2Client.Controllers;
using Logistik2Client.Models;


namespace Logistik2Client.Dialogs
{
  public class EditOrderForDeliveryTextRowForm : System.Windows.Forms.Form
  {
    
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.Label textLabel;
    private System.Windows.Forms.TextBox textrowTextbox;
    private System.Windows.Forms.BindingSource bestRowModelBindingSource;
    private System.Windows.Forms.Button clearButton;
    /// <summary>
    /// Row being edited; it stays null until SetModel is called.
    /// </summary>
    Logistik2Client.Models.DeliveryOrderRowModel themodel;
    #region Dispose

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.textLabel = new System.Windows.Forms.Label();
      this.bestRowModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.textrowTextbox = new System.Windows.Forms.TextBox();
      this.clearButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // mainMenu1
      // 
      this.mainMenu1.MenuItems.Add(this.menuItem1);
      this.mainMenu1.MenuItems.Add(this.menuItem2);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "Avbryt";
      this.menuItem1.Click += new System.EventHandler(this.CancelDialog_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.Text = "OK";
      this.menuItem2.Click += new System.EventHandler(this.MenuOK_Click);
      // 
      // textLabel
      // 
      this.textLabel.Location = new System.Drawing.Point(8, 12);
      this.textLabel.Name = "textLabel";
      this.textLabel.Size = new System.Drawing.Size(100, 20);
      this.textLabel.Text = "Text på raden";
      // 
      // bestRowModelBindingSource
      // 
      this.bestRowModelBindingSource.DataSource = typeof(DeliveryOrderRowModel);
      // 
      // textrowTextbox
      // 
      this.textrowTextbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bestRowModelBindingSource, "Text", true));
      this.textrowTextbox.Location = new System.Drawing.Point(8, 35);
      this.textrowTextbox.Name = "textrowTextbox";
      this.textrowTextbox.Size = new System.Drawing.Size(225, 21);
      this.textrowTextbox.TabIndex = 1;
      this.textrowTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textrowTextbox_KeyDown);
      // 
      // clearButton
      // 
      this.clearButton.Location = new System.Drawing.Point(161, 62);
      this.clearButton.Name = "clearButton";
      this.clearButton.Size = new System.Drawing.Size(72, 20);
      this.clearButton.TabIndex = 2;
      this.clearButton.Text = "Rensa";
      this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
      // 
      // EditOrderForDeliveryTextRowForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.clearButton);
      this.Controls.Add(this.textrowTextbox);
      this.Controls.Add(this.textLabel);
      this.Menu = this.mainMenu1;
      this.Name = "EditOrderForDeliveryTextRowForm";
      this.Text = "Ange textrad";
      this.ResumeLayout(false);
    }

    #endregion
    public EditOrderForDeliveryTextRowForm()
    {
      InitializeComponent();
      themodel = null;
    }

    #region Event handling
    private void clearButton_Click(object sender, EventArgs e)
    {
      this.textrowTextbox.Text = string.Empty;
    }

    #endregion

    #region Interface methods
    /// <summary>
    /// Pointing the binding source at the row makes the textbox show and edit the row's Text
    /// property, which raises PropertyChanged on each set.
    /// </summary>
    public void SetModel(DeliveryOrderRowModel amodel)
    {
      themodel = amodel;
      if (bestRowModelBindingSource != null)
      {
        bestRowModelBindingSource.DataSource = themodel;
      }
    }
    #endregion
    void MenuOK_Click(object sender, EventArgs e)
    {
      // Moving focus off the textbox and back makes its Text binding validate and write the typed
      // text into the model before the dialog result closes the form.
      clearButton.Focus();
      textrowTextbox.Focus();
      DialogResult = DialogResult.OK;
    }
    void CancelDialog_Click(object sender, EventArgs e)
    {
      // Write-back is turned off before focus leaves the textbox, so the typed text never reaches
      // the model and Cancel leaves the row's text as it was.
      textrowTextbox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.Never;
      clearButton.Focus();
      DialogResult = DialogResult.Cancel;
    }
    private void EditOrderForDeliveryTextRowForm_Load(object sender, EventArgs e)
    {
      bestRowModelBindingSource.DataSource = themodel;
    }

    private void textrowTextbox_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter acts like the OK menu and is marked handled so the textbox does not process it.
      if (e.KeyCode == Keys.Return)
      {
        e.Handled = true;
        MenuOK_Click(sender, e);
      }
      else
      {
        if (e.KeyCode == Keys.Return)
        {
          e.Handled = true;
          MenuOK_Click(sender, e);
        }
      }
    }

    

  }

  
}
