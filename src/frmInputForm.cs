/*
 * Modal, borderless prompt that reads one text value. The caller sets FormTitle, Description and,
 * optionally, a starting txtInputValue text before showing it, then reads txtInputValue and
 * IsTransOK after it closes. Load copies the title and description onto the form, resets IsTransOK
 * and centers the form vertically, so only the OK button leaves IsTransOK true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
  public class frmInputForm : Form
  {
    private IContainer components = null;

    public string FormTitle;
    public string Description;
    public bool IsNumeric;
    public bool IsTransOK;
    private Panel panel1;
    public TextBox txtInputValue;
    private Label lblDescription;
    private Button button2;
    private Button button1;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.button2 = new Button();
      this.button1 = new Button();
      this.txtInputValue = new TextBox();
      this.lblDescription = new Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.panel1.BackColor = SystemColors.InactiveCaption;
      this.panel1.Controls.Add(this.button2);
      this.panel1.Controls.Add(this.button1);
      this.panel1.Controls.Add(this.txtInputValue);
      this.panel1.Controls.Add(this.lblDescription);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(240, 75);
      this.button2.Location = new Point(173, 49);
      this.button2.Name = "button2";
      this.button2.Size = new Size(62, 20);
      this.button2.TabIndex = 7;
      this.button2.Text = "Vazgeç";
      this.button2.Click += new System.EventHandler(this.button2_Click);
      this.button1.Location = new Point(109, 49);
      this.button1.Name = "button1";
      this.button1.Size = new Size(62, 20);
      this.button1.TabIndex = 6;
      this.button1.Text = "Tamam";
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.txtInputValue.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.txtInputValue.Location = new Point(5, 24);
      this.txtInputValue.Name = "txtInputValue";
      this.txtInputValue.Size = new Size(230, 19);
      this.txtInputValue.TabIndex = 5;
      this.txtInputValue.KeyPress += new KeyPressEventHandler(this.txtInputValue_KeyPress);
      this.lblDescription.Location = new Point(5, 5);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new Size(230, 15);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(240, 75);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = "frmInputForm";
      this.Text = "InputForm4";
      this.Load += new System.EventHandler(this.frmInputForm_Load);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    public frmInputForm()
    {
      this.InitializeComponent();
    }

    private void frmInputForm_Load(object sender, EventArgs e)
    {
      this.IsTransOK = false;
      this.Text = this.FormTitle;
      this.lblDescription.Text = this.Description;
      // Only the vertical position is set. For a 320-pixel screen and a 75-pixel form, (320 - 75)
      // / 2 = 122.5, which Math.Round takes to the even value 122.
      this.Top = Convert.ToInt16(Math.Round((double) (Screen.PrimaryScreen.Bounds.Height - this.Size.Height) / 2));
      // A preset value is selected, so the first keystroke replaces it.
      if (string.IsNullOrEmpty(this.txtInputValue.Text))
        return;
      this.txtInputValue.SelectAll();
    }

    private void button1_Click(object sender, EventArgs e)
    {
      this.IsTransOK = true;
      this.Close();
    }

    private void button2_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void txtInputValue_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!this.IsNumeric || char.IsNumber(e.KeyChar) || e.KeyChar.ToString() == global.DecimalSeparator || e.KeyChar == (char) 8)
        return;
      e.Handled = true;
    }
  }
}
