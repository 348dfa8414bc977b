/*
 * Borderless dialog for opening a table's bill that collects a guest count, a customer account
 * code and title, VIP and guest flags, and the guest's host. Load fills the employee combo from
 * the employee table, and the "..." button fills the account fields from a customer list dialog.
 * The guest check box and the owner combo show and enable the host controls. The caller reads the
 * public controls and IsTransOK after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
  public class frmOpenTableStartup : Form
  {
    private IContainer components = null;
    public bool IsTransOK = false;
    private Label label1;
    public TextBox txtPersonCount;
    private Label label2;
    public TextBox txtPresentCode;
    private Label label3;
    public TextBox txtPresentTitle;
    private Button button1;
    private Button button2;
    private Button button3;
    public CheckBox chkIsVip;
    public CheckBox chkIsGuest;
    private Panel pnlGuestFrom;
    private Label label4;
    public ComboBox cmbGuestFromOuther;
    private Label label5;
    public ComboBox cmbEmployee;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.txtPersonCount = new TextBox();
      this.txtPresentCode = new TextBox();
      this.txtPresentTitle = new TextBox();
      this.button1 = new Button();
      this.button2 = new Button();
      this.button3 = new Button();
      this.chkIsVip = new CheckBox();
      this.chkIsGuest = new CheckBox();
      this.pnlGuestFrom = new Panel();
      this.cmbEmployee = new ComboBox();
      this.label5 = new Label();
      this.cmbGuestFromOuther = new ComboBox();
      this.label4 = new Label();
      this.pnlGuestFrom.SuspendLayout();
      this.SuspendLayout();
      this.label1.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.label1.Location = new Point(12, 18);
      this.label1.Name = "label1";
      this.label1.Size = new Size(66, 15);
      this.label1.Text = "Kişi Sayısı";
      this.label1.TextAlign = ContentAlignment.TopRight;
      this.label2.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.label2.Location = new Point(12, 48);
      this.label2.Name = "label2";
      this.label2.Size = new Size(66, 15);
      this.label2.Text = "Cari Kodu";
      this.label2.TextAlign = ContentAlignment.TopRight;
      this.label3.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.label3.Location = new Point(12, 78);
      this.label3.Name = "label3";
      this.label3.Size = new Size(66, 15);
      this.label3.Text = "Cari Unvanı";
      this.label3.TextAlign = ContentAlignment.TopRight;
      this.txtPersonCount.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.txtPersonCount.Location = new Point(87, 17);
      this.txtPersonCount.Name = "txtPersonCount";
      this.txtPersonCount.Size = new Size(112, 19);
      this.txtPersonCount.TabIndex = 5;
      this.txtPersonCount.KeyPress += new KeyPressEventHandler(this.txtPersonCount_KeyPress);
      this.txtPresentCode.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.txtPresentCode.Location = new Point(87, 46);
      this.txtPresentCode.Name = "txtPresentCode";
      this.txtPresentCode.Size = new Size(112, 19);
      this.txtPresentCode.TabIndex = 6;
      this.txtPresentTitle.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.txtPresentTitle.Location = new Point(87, 76);
      this.txtPresentTitle.Name = "txtPresentTitle";
      this.txtPresentTitle.Size = new Size(137, 19);
      this.txtPresentTitle.TabIndex = 7;
      this.button1.Location = new Point(204, 46);
      this.button1.Name = "button1";
      this.button1.Size = new Size(20, 19);
      this.button1.TabIndex = 8;
      this.button1.TabStop = false;
      this.button1.Text = "...";
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.button2.Location = new Point(102, 245);
      this.button2.Name = "button2";
      this.button2.Size = new Size(60, 20);
      this.button2.TabIndex = 9;
      this.button2.TabStop = false;
      this.button2.Text = "Tamam";
      this.button2.Click += new System.EventHandler(this.button2_Click);
      this.button3.Location = new Point(164, 245);
      this.button3.Name = "button3";
      this.button3.Size = new Size(60, 20);
      this.button3.TabIndex = 10;
      this.button3.TabStop = false;
      this.button3.Text = "Vazgeç";
      this.button3.Click += new System.EventHandler(this.button3_Click);
      this.chkIsVip.Location = new Point(63, 111);
      this.chkIsVip.Name = "chkIsVip";
      this.chkIsVip.Size = new Size(58, 20);
      this.chkIsVip.TabIndex = 14;
      this.chkIsVip.Text = "Vip";
      this.chkIsGuest.Location = new Point(141, 111);
      this.chkIsGuest.Name = "chkIsGuest";
      this.chkIsGuest.Size = new Size(70, 20);
      this.chkIsGuest.TabIndex = 15;
      this.chkIsGuest.Text = "Misafir";
      this.chkIsGuest.CheckStateChanged += new System.EventHandler(this.chkIsGuest_CheckStateChanged);
      this.pnlGuestFrom.Controls.Add(this.cmbEmployee);
      this.pnlGuestFrom.Controls.Add(this.label5);
      this.pnlGuestFrom.Controls.Add(this.cmbGuestFromOuther);
      this.pnlGuestFrom.Controls.Add(this.label4);
      this.pnlGuestFrom.Location = new Point(12, 141);
      this.pnlGuestFrom.Name = "pnlGuestFrom";
      this.pnlGuestFrom.Size = new Size(211, 57);
      this.pnlGuestFrom.Visible = false;
      this.cmbEmployee.Enabled = false;
      this.cmbEmployee.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.cmbEmployee.Items.Add("Firma");
      this.cmbEmployee.Items.Add("Personel");
      this.cmbEmployee.Location = new Point(90, 31);
      this.cmbEmployee.Name = "cmbEmployee";
      this.cmbEmployee.Size = new Size(114, 20);
      this.cmbEmployee.TabIndex = 5;
      this.label5.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.label5.Location = new Point(5, 34);
      this.label5.Name = "label5";
      this.label5.Size = new Size(71, 15);
      this.label5.Text = "Personel";
      this.label5.TextAlign = ContentAlignment.TopRight;
      this.cmbGuestFromOuther.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.cmbGuestFromOuther.Items.Add("Firma");
      this.cmbGuestFromOuther.Items.Add("Personel");
      this.cmbGuestFromOuther.Location = new Point(90, 6);
      this.cmbGuestFromOuther.Name = "cmbGuestFromOuther";
      this.cmbGuestFromOuther.Size = new Size(114, 20);
      this.cmbGuestFromOuther.TabIndex = 2;
      this.cmbGuestFromOuther.SelectedIndexChanged += new System.EventHandler(this.cmbGuestFromOuther_SelectedIndexChanged);
      this.label4.Font = new Font("Tahoma", 8f, FontStyle.Regular);
      this.label4.Location = new Point(5, 9);
      this.label4.Name = "label4";
      this.label4.Size = new Size(71, 15);
      this.label4.Text = "Misafir Sahibi";
      this.label4.TextAlign = ContentAlignment.TopRight;
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(240, 268);
      this.Controls.Add(this.pnlGuestFrom);
      this.Controls.Add(this.chkIsGuest);
      this.Controls.Add(this.chkIsVip);
      this.Controls.Add(this.button3);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.txtPresentTitle);
      this.Controls.Add(this.txtPresentCode);
      this.Controls.Add(this.txtPersonCount);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = "frmOpenTableStartup";
      this.Text = "Masa Hesabı Açma";
      this.Load += new System.EventHandler(this.frmOpenTableStartup_Load);
      this.pnlGuestFrom.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    public frmOpenTableStartup()
    {
      this.InitializeComponent();
    }

    private void button3_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmOpenTableStartup_Load(object sender, EventArgs e)
    {
      this.IsTransOK = false;
      this.FillEmployeeList();
    }

    private void FillEmployeeList()
    {
      // Clearing also removes the two entries the designer added, so the combo holds only employee
      // codes, or nothing when the connection check fails.
      this.cmbEmployee.Items.Clear();
      if (!frmMainForm.CheckConnectionDB())
        return;
      FbCommand fbCommand = new FbCommand();
      frmMainForm.CheckCommandConnectionTransaction(fbCommand);
      fbCommand.CommandText = "select code from employee";
      FbDataReader fbDataReader = fbCommand.ExecuteReader();
      if (fbDataReader != null)
      {
        while (fbDataReader.Read())
          this.cmbEmployee.Items.Add(fbDataReader["code"].ToString());
      }
      fbDataReader.Dispose();
      fbCommand.Dispose();
    }

    private void button1_Click(object sender, EventArgs e)
    {
      this.ExecCustomerList();
    }

    private void ExecCustomerList()
    {
      frmCustomerList customerList = new frmCustomerList();
      customerList.ShowDialog();
      // Only a non-empty selected code overwrites both fields, so closing the list without a
      // choice keeps the earlier values.
      if (customerList.SelectedPresentCode != string.Empty)
      {
        this.txtPresentCode.Text = customerList.SelectedPresentCode;
        this.txtPresentTitle.Text = customerList.SelectedPresentTitle;
      }
      customerList.Dispose();
    }

    private void chkIsGuest_CheckStateChanged(object sender, EventArgs e)
    {
      this.pnlGuestFrom.Visible = this.chkIsGuest.Checked;
      if (!this.pnlGuestFrom.Visible)
        return;
      // Each check resets the owner to the first entry. When the index actually changes, the
      // handler below disables the employee combo.
      this.cmbGuestFromOuther.SelectedIndex = 0;
    }

    private void cmbGuestFromOuther_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 1 is the "Personel" entry, the only choice that allows an employee to be picked.
      this.cmbEmployee.Enabled = this.cmbGuestFromOuther.SelectedIndex == 1;
    }

    private void button2_Click(object sender, EventArgs e)
    {
      this.IsTransOK = true;
      this.Close();
    }

    private void txtPersonCount_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Lets through digits and backspace (char 8) and swallows every other key.
      if (char.IsNumber(e.KeyChar) || e.KeyChar == (char) 8)
        return;
      e.Handled = true;
    }
  }
}
