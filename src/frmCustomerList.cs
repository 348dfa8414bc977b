/*
 * Borderless picker over the customer accounts of PresentCard. Load lists them all and the search
 * button lists those whose title holds the typed text; the select button or a grid double-click
 * leaves the current row's code and title in SelectedPresentCode and SelectedPresentTitle, which
 * stay empty unless a customer was chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
	public class frmCustomerList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPresentTitle;
		private System.Windows.Forms.DataGrid grdCustomerList;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private DataSet aDataSet;
		public string SelectedPresentCode = string.Empty;
		public string SelectedPresentTitle = string.Empty;

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.txtPresentTitle = new System.Windows.Forms.TextBox();
			this.grdCustomerList = new System.Windows.Forms.DataGrid();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(4, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 14);
			this.label2.Text = "Cari Unvanı";
			// 
			// txtPresentTitle
			// 
			this.txtPresentTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtPresentTitle.Location = new System.Drawing.Point(5, 29);
			this.txtPresentTitle.Name = "txtPresentTitle";
			this.txtPresentTitle.Size = new System.Drawing.Size(194, 19);
			this.txtPresentTitle.TabIndex = 3;
			// 
			// grdCustomerList
			// 
			this.grdCustomerList.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.grdCustomerList.Location = new System.Drawing.Point(4, 54);
			this.grdCustomerList.Name = "grdCustomerList";
			this.grdCustomerList.Size = new System.Drawing.Size(232, 185);
			this.grdCustomerList.TabIndex = 5;
			this.grdCustomerList.DoubleClick += new EventHandler(button2_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(112, 243);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(59, 20);
			this.button2.TabIndex = 7;
			this.button2.Text = "Seç";
			this.button2.Click += new EventHandler(button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(173, 243);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(63, 20);
			this.button3.TabIndex = 8;
			this.button3.Text = "Vazgeç";
			this.button3.Click += new EventHandler(button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(204, 29);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(32, 19);
			this.button4.TabIndex = 11;
			this.button4.TabStop = false;
			this.button4.Text = "Ara";
			this.button4.Click += new EventHandler(button4_Click);
			// 
			// frmCustomerList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.grdCustomerList);
			this.Controls.Add(this.txtPresentTitle);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCustomerList";
			this.Text = "Cari Hesap Listesi";
			this.Load += new EventHandler(frmCustomerList_Load);
			this.ResumeLayout(false);
		}

		public frmCustomerList()
		{
			InitializeComponent();
		}

		#region Methods

		/// <summary>
		/// aDataSet must exist before the first query, since ExecuteQueryCustomerList and
		/// button2_Click both read its PRESENTCARD table.
		/// </summary>
		private void frmCustomerList_Load(object sender, EventArgs e)
		{
			aDataSet = new DataSet();
			ExecuteQueryCustomerList();
		}

		private void ExecuteQueryCustomerList()
		{
			// When the connection check fails, the grid keeps whatever it showed before.
			if (frmMainForm.CheckConnectionDB() == false)
				return;

			// The table is dropped and added again, so a repeat search shows only its own rows
			// instead of adding them to the last result.
			aDataSet.Tables.Clear();
			aDataSet.Tables.Add("PRESENTCARD");
			FbDataAdapter aAdap = new FbDataAdapter("select code, title from presentcard where Upper(Title) Like @TITLE order by title collate pxw_turk", global.PremiumConnection);
			// Both sides are uppercased and the text is wrapped in percent signs: typing "ali"
			// searches for '%ALI%'. An empty box gives '%%', which matches every title that is not
			// null, so Load lists all customers.
			aAdap.SelectCommand.Parameters.AddWithValue("@TITLE", "%" + txtPresentTitle.Text.ToUpper() + "%");
			aAdap.SelectCommand.Transaction = global.PremiumTransaction;
			aAdap.Fill(aDataSet, "PRESENTCARD");
			// These renamed columns are the grid headers and also the names that button2_Click
			// reads. Renaming one means changing the other.
			aDataSet.Tables["PRESENTCARD"].Columns["CODE"].ColumnName = "Cari Kodu";
			aDataSet.Tables["PRESENTCARD"].Columns["TITLE"].ColumnName = "Cari Unvanı";
			grdCustomerList.DataSource = aDataSet.Tables["PRESENTCARD"];
			aAdap.Dispose();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// CurrentRowIndex is -1 when the grid has no rows. The form then closes with both
			// selected fields still empty.
			if (grdCustomerList.CurrentRowIndex > -1)
			{
				SelectedPresentCode = aDataSet.Tables["PRESENTCARD"].DefaultView[grdCustomerList.CurrentRowIndex]["Cari Kodu"].ToString();
				SelectedPresentTitle = aDataSet.Tables["PRESENTCARD"].DefaultView[grdCustomerList.CurrentRowIndex]["Cari Unvanı"].ToString();
			}
			this.Close();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			ExecuteQueryCustomerList();
		}
		#endregion
	}
}
