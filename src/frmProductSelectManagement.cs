/*
 * Borderless dialog for the quantity, detail quantity and two notes of a product. The caller sets
 * ProductName and, when it has one, ReturnPiece and ReturnDetailPiece; Load shows them. OK takes
 * the typed values back into ReturnPiece, ReturnDetailPiece, Description1 and Description2 and
 * sets IsTransOK; a quantity that is not a number keeps the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GallaRex
{
	public class frmProductSelectManagement : System.Windows.Forms.Form
	{
		private IContainer components = null;

		/// <summary>
		/// The new modifier hides the ProductName that Form inherits from Control. This is a plain
		/// field that the caller fills.
		/// </summary>
		public new string ProductName;
		/// <summary>
		/// The default of 1 is shown when the caller sets no quantity.
		/// </summary>
		public double ReturnPiece = 1;
		public string ReturnDetailPiece;
		public string Description1;
		public string Description2;
		public bool IsTransOK;
		private Label lblProductName;
		private Label label1;
		private TextBox txtPiece;
		private Label label2;
		private TextBox txtDetailPiece;
		private Label label3;
		private TextBox txtDescription1;
		private Label label4;
		private TextBox txtDescription2;
		private Button button1;
		private Button button2;

		public frmProductSelectManagement()
		{
			InitializeComponent();
		}

		private void frmProductSelectManagement_Load(object sender, EventArgs e)
		{
			IsTransOK = false;
			lblProductName.Text = ProductName;
			// ToString, the key filter and double.TryParse all use the current culture, so the
			// shown decimal separator is the one that is accepted back.
			txtPiece.Text = ReturnPiece.ToString();
			txtDetailPiece.Text = ReturnDetailPiece;
			// Selecting the text lets the first typed key replace the shown quantity.
			txtPiece.SelectAll();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			double Piece;
			// The key filter still lets empty text through, so this parse is what keeps the form
			// open on a bad quantity.
			if (!double.TryParse(txtPiece.Text, out Piece))
			{
				MessageBox.Show("Girdiğiniz Miktar Geçersiz.");
				return;
			}
			ReturnPiece = Piece;
			// The detail quantity is passed back as typed text, with no check.
			ReturnDetailPiece = txtDetailPiece.Text;
			Description1 = txtDescription1.Text;
			Description2 = txtDescription2.Text;
			IsTransOK = true;
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void txtPiece_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Digits, the culture's decimal separator and backspace (char 8) pass; every other key
			// is swallowed. A minus sign is refused, so a negative quantity cannot be typed.
			if (char.IsNumber(e.KeyChar) || e.KeyChar.ToString() == global.DecimalSeparator || e.KeyChar == (char)8)
				return;
			e.Handled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblProductName = new Label();
			this.label1 = new Label();
			this.txtPiece = new TextBox();
			this.label2 = new Label();
			this.txtDetailPiece = new TextBox();
			this.label3 = new Label();
			this.txtDescription1 = new TextBox();
			this.label4 = new Label();
			this.txtDescription2 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.SuspendLayout();
			this.lblProductName.Font = new Font("Tahoma", 9f, FontStyle.Bold);
			this.lblProductName.Location = new Point(12, 12);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new Size(212, 16);
			this.label1.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.label1.Location = new Point(12, 42);
			this.label1.Name = "label1";
			this.label1.Size = new Size(70, 15);
			this.label1.Text = "Miktar";
			this.label1.TextAlign = ContentAlignment.TopRight;
			this.txtPiece.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.txtPiece.Location = new Point(87, 40);
			this.txtPiece.Name = "txtPiece";
			this.txtPiece.Size = new Size(137, 19);
			this.txtPiece.TabIndex = 1;
			this.txtPiece.KeyPress += new KeyPressEventHandler(this.txtPiece_KeyPress);
			this.label2.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.label2.Location = new Point(12, 70);
			this.label2.Name = "label2";
			this.label2.Size = new Size(70, 15);
			this.label2.Text = "Detay Miktar";
			this.label2.TextAlign = ContentAlignment.TopRight;
			this.txtDetailPiece.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.txtDetailPiece.Location = new Point(87, 68);
			this.txtDetailPiece.Name = "txtDetailPiece";
			this.txtDetailPiece.Size = new Size(137, 19);
			this.txtDetailPiece.TabIndex = 2;
			this.label3.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.label3.Location = new Point(12, 98);
			this.label3.Name = "label3";
			this.label3.Size = new Size(70, 15);
			this.label3.Text = "Açıklama1";
			this.label3.TextAlign = ContentAlignment.TopRight;
			this.txtDescription1.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.txtDescription1.Location = new Point(87, 96);
			this.txtDescription1.Name = "txtDescription1";
			this.txtDescription1.Size = new Size(137, 19);
			this.txtDescription1.TabIndex = 3;
			this.label4.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.label4.Location = new Point(12, 126);
			this.label4.Name = "label4";
			this.label4.Size = new Size(70, 15);
			this.label4.Text = "Açıklama2";
			this.label4.TextAlign = ContentAlignment.TopRight;
			this.txtDescription2.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.txtDescription2.Location = new Point(87, 124);
			this.txtDescription2.Name = "txtDescription2";
			this.txtDescription2.Size = new Size(137, 19);
			this.txtDescription2.TabIndex = 4;
			this.button1.Location = new Point(102, 245);
			this.button1.Name = "button1";
			this.button1.Size = new Size(60, 20);
			this.button1.TabIndex = 5;
			this.button1.Text = "Tamam";
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Location = new Point(164, 245);
			this.button2.Name = "button2";
			this.button2.Size = new Size(60, 20);
			this.button2.TabIndex = 6;
			this.button2.Text = "Vazgeç";
			this.button2.Click += new EventHandler(this.button2_Click);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.txtDescription2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtDescription1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtDetailPiece);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPiece);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblProductName);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmProductSelectManagement";
			this.Text = "Ürün Miktarı";
			this.Load += new EventHandler(this.frmProductSelectManagement_Load);
			this.ResumeLayout(false);
		}
	}
}
