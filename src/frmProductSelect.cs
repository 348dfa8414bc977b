/*
 * Borderless list of the products on the receipt ReceiptID, each with a check box, for printing
 * them on PrinterName. OK leaves the cid values of the checked rows, joined by commas, in
 * CheckedProductList and sets IsTransOK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
	public class frmProductSelect : System.Windows.Forms.Form
	{
		private IContainer components = null;

		public string ReceiptID;
		public string PrinterName;
		public bool IsTransOK;
		public string CheckedProductList = string.Empty;
		private Label lblPrinterName;
		private ListView lstProducts;
		private Button button1;
		private Button button2;

		public frmProductSelect()
		{
			InitializeComponent();
		}

		private void frmProductSelect_Load(object sender, EventArgs e)
		{
			// IsTransOK is reset on each load, so it stays false after cancel or a failed
			// connection check.
			IsTransOK = false;
			lblPrinterName.Text = PrinterName;
			// When the connection check fails, the list stays empty. OK then closes with IsTransOK
			// true and an empty CheckedProductList.
			if (!frmMainForm.CheckConnectionDB())
				return;
			FbCommand aCommand = new FbCommand();
			frmMainForm.CheckCommandConnectionTransaction(aCommand);
			// Only lines of this receipt that are not marked cancelled ('Hayır') are listed.
			aCommand.CommandText = "select cid, productname from resttransdetail where iscancelproduct='Hayır' and id=@id";
			aCommand.Parameters.AddWithValue("@id", ReceiptID);
			FbDataReader aReader = aCommand.ExecuteReader();
			while (aReader.Read())
			{
				ListViewItem aItem = new ListViewItem(aReader["productname"].ToString());
				// The cid kept in Tag is what button1_Click joins into CheckedProductList.
				aItem.Tag = aReader["cid"].ToString();
				lstProducts.Items.Add(aItem);
			}
			aReader.Dispose();
			aCommand.Dispose();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem aItem in lstProducts.CheckedItems)
			{
				// A comma is added only before the second and later values: checking the rows with
				// cid 5 and 7 gives "5,7". Checking none leaves the list empty.
				CheckedProductList += (CheckedProductList == string.Empty ? "" : ",") + aItem.Tag.ToString();
			}
			IsTransOK = true;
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
			this.lblPrinterName = new Label();
			this.lstProducts = new ListView();
			this.button1 = new Button();
			this.button2 = new Button();
			this.SuspendLayout();
			this.lblPrinterName.Font = new Font("Tahoma", 8f, FontStyle.Bold);
			this.lblPrinterName.Location = new Point(5, 5);
			this.lblPrinterName.Name = "lblPrinterName";
			this.lblPrinterName.Size = new Size(230, 15);
			this.lstProducts.CheckBoxes = true;
			this.lstProducts.Location = new Point(5, 24);
			this.lstProducts.Name = "lstProducts";
			this.lstProducts.Size = new Size(230, 215);
			this.lstProducts.View = View.List;
			this.button1.Location = new Point(109, 245);
			this.button1.Name = "button1";
			this.button1.Size = new Size(62, 20);
			this.button1.Text = "Tamam";
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Location = new Point(173, 245);
			this.button2.Name = "button2";
			this.button2.Size = new Size(62, 20);
			this.button2.Text = "Vazgeç";
			this.button2.Click += new EventHandler(this.button2_Click);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.lstProducts);
			this.Controls.Add(this.lblPrinterName);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmProductSelect";
			this.Text = "Ürün Seçimi";
			this.Load += new EventHandler(this.frmProductSelect_Load);
			this.ResumeLayout(false);
		}
	}
}
