/*
 * Modal, borderless prompt that offers a list to choose from. The caller sets FormTitle,
 * Description and ActionType: with 0 Load fills cmbRecordList from the SelectField column of
 * SQLString on the firm connection, with 1 it keeps the items that the caller added. Only the OK
 * button leaves IsTransOK true and ResultRecord holding the chosen text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
	public class frmSelectRecordForm : System.Windows.Forms.Form
	{
		private IContainer components = null;

		public string FormTitle;
		public string Description;
		/// <summary>
		/// With 0, Load fills the list from SQLString. Any other value keeps the items already in
		/// cmbRecordList.
		/// </summary>
		public byte ActionType;
		public string SelectField;
		public string SQLString;
		public bool IsTransOK;
		public string ResultRecord;
		private Panel panel1;
		/// <summary>
		/// The combo box is public so a caller can add its own items before showing the form.
		/// </summary>
		public ComboBox cmbRecordList;
		private Label lblDescription;
		private Button button2;
		private Button button1;

		public frmSelectRecordForm()
		{
			InitializeComponent();
		}

		private void frmSelectRecordForm_Load(object sender, EventArgs e)
		{
			IsTransOK = false;
			this.Text = FormTitle;
			lblDescription.Text = Description;
			// Only the vertical position is set: on a screen 320 high, a form 75 high gets Top
			// (320-75)/2 = 122.
			this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Size.Height) / 2;
			// A nonzero ActionType or a failed connection check returns here without touching the
			// list.
			if (ActionType != 0 || !frmMainForm.CheckConnectionDB())
				return;
			FbCommand aCommand = new FbCommand();
			frmMainForm.CheckCommandConnectionTransaction(aCommand);
			aCommand.CommandText = SQLString;
			FbDataReader aReader = aCommand.ExecuteReader();
			// The list is cleared first, so rows from SQLString never mix with items added
			// earlier.
			cmbRecordList.Items.Clear();
			while (aReader.Read())
			{
				// SelectField must name a column of SQLString's result, because the reader is
				// indexed by that name.
				cmbRecordList.Items.Add(aReader[SelectField].ToString());
			}
			aReader.Dispose();
			aCommand.Dispose();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			IsTransOK = true;
			// With DropDownList style, Text is one of the items, or empty when none is chosen. OK
			// with no choice still gives IsTransOK true and an empty ResultRecord.
			ResultRecord = cmbRecordList.Text;
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.button2 = new Button();
			this.button1 = new Button();
			this.cmbRecordList = new ComboBox();
			this.lblDescription = new Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BackColor = SystemColors.InactiveCaption;
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.cmbRecordList);
			this.panel1.Controls.Add(this.lblDescription);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.button2.Location = new Point(173, 49);
			this.button2.Name = "button2";
			this.button2.Size = new Size(62, 20);
			this.button2.Text = "Vazgeç";
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button1.Location = new Point(109, 49);
			this.button1.Name = "button1";
			this.button1.Size = new Size(62, 20);
			this.button1.Text = "Tamam";
			this.button1.Click += new EventHandler(this.button1_Click);
			this.cmbRecordList.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRecordList.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.cmbRecordList.Location = new Point(5, 24);
			this.cmbRecordList.Name = "cmbRecordList";
			this.cmbRecordList.Size = new Size(230, 20);
			this.lblDescription.Location = new Point(5, 5);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(230, 15);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(240, 75);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmSelectRecordForm";
			this.Load += new EventHandler(this.frmSelectRecordForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
