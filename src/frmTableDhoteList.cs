/*
 * Shows a borderless picker over the resttabledhote table and leaves the chosen row's ID in
 * SelectedTabledhoteID for the caller to read after the form closes. Loading and the search button
 * both go through ExecuteQueryTabledhoteList, which builds SQL from GetSelectString, fills a fresh
 * table in aDataSet, binds the grid to it and then renames columns so SetColumnStyle's mappings
 * match. The select button and a grid double-click share one path that reads the current grid
 * row's ID, while cancel clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
	public class frmTableDhoteList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtTableDhoteName;
		private System.Windows.Forms.DataGrid grdTableDhoteList;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.BindingSource aBind;
		private DataSet aDataSet;
		/// <summary>
		/// An empty string means no selection; it is reset on load and on cancel, and set only when
		/// a row with a non-empty ID is picked.
		/// </summary>
		public string SelectedTabledhoteID;
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.txtTableDhoteName = new System.Windows.Forms.TextBox();
			this.grdTableDhoteList = new System.Windows.Forms.DataGrid();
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
			this.label2.Text = "Fix Menü Adı";
			// 
			// txtTableDhoteName
			// 
			this.txtTableDhoteName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtTableDhoteName.Location = new System.Drawing.Point(5, 29);
			this.txtTableDhoteName.Name = "txtTableDhoteName";
			this.txtTableDhoteName.Size = new System.Drawing.Size(194, 19);
			this.txtTableDhoteName.TabIndex = 3;
			// 
			// grdTableDhoteList
			// 
			this.grdTableDhoteList.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.grdTableDhoteList.Location = new System.Drawing.Point(4, 54);
			this.grdTableDhoteList.Name = "grdTableDhoteList";
			this.grdTableDhoteList.Size = new System.Drawing.Size(232, 185);
			this.grdTableDhoteList.TabIndex = 5;
			this.grdTableDhoteList.DoubleClick += new EventHandler(grdTableDhoteList_DoubleClick);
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
			// frmTableDhoteList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.grdTableDhoteList);
			this.Controls.Add(this.txtTableDhoteName);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmTableDhoteList";
			this.Text = "Fix Menü Listesi";
			this.Load += new EventHandler(frmTableDhoteList_Load);
			this.ResumeLayout(false);

		}
		
		public frmTableDhoteList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Methods

		private void frmTableDhoteList_Load(object sender, EventArgs e)
		{
			SelectedTabledhoteID = string.Empty;
			aDataSet = new DataSet();
			aBind = new BindingSource();
			FillTableDhoteRecords();
		}

		private string GetSelectString(bool IsFormShowing)
		{
			string tmpStr = " where 1=1 ";
			// With IsFormShowing true the extra ID=0 filter limits the first load to rows whose ID
			// is 0, so the full list appears only after a search.
			if (IsFormShowing == true)
			{
				//first time when form loading
				tmpStr += " and ID=0 ";
			}
			// The leading 1=1 lets each filter start with and; for a search text of kof the query
			// ends in where 1=1 and Upper(TableDhoteName) Like @TABLEDHOTENAME, bound to %KOF%.
			if (txtTableDhoteName.Text != string.Empty)
				tmpStr = tmpStr + "and Upper(TableDhoteName) Like @TABLEDHOTENAME";
			return "select id, tabledhotecode, tabledhotename, description from resttabledhote" + tmpStr;
		}

		private void FillTableDhoteRecords()
		{
			ExecuteQueryTabledhoteList(true);
		}

		private void ExecuteQueryTabledhoteList(bool IsFormShowing)
		{
			if (frmMainForm.CheckConnectionDB() == false)
				return;

			if (aDataSet.Tables != null)
				aDataSet.Tables.Clear();

			FbDataAdapter aAdap = new FbDataAdapter(GetSelectString(true), global.PremiumConnection);
			aDataSet.Tables.Add("RESTTABLEDHOTE");
			// The adapter is built with the first-load query and the command text is then
			// replaced, so the IsFormShowing argument decides which filter actually runs.
			aAdap.SelectCommand.CommandText = GetSelectString(IsFormShowing);
			if (txtTableDhoteName.Text != string.Empty)
				aAdap.SelectCommand.Parameters.AddWithValue("@TABLEDHOTENAME", "%" + txtTableDhoteName.Text.ToUpper() + "%");
			aAdap.SelectCommand.Transaction = global.PremiumTransaction;
			aAdap.Fill(aDataSet, "RESTTABLEDHOTE");
			aBind.DataSource = null;
			aBind.DataSource = aDataSet;
			aBind.DataMember = "RESTTABLEDHOTE";
			grdTableDhoteList.DataSource = aDataSet.Tables["RESTTABLEDHOTE"];
			SetGridColumns();
			aAdap.Dispose();
		}

		private void SetGridColumns()
		{
			// Renaming the result columns to these captions is what ties them to the MappingName
			// values in SetColumnStyle; ID keeps its name so SetSelectedTabledhoteID can read
			// it, and it has no column style so it stays hidden.
			aDataSet.Tables["RESTTABLEDHOTE"].Columns["TABLEDHOTENAME"].ColumnName = "Tabldot Adı";
			aDataSet.Tables["RESTTABLEDHOTE"].Columns["TABLEDHOTECODE"].ColumnName = "Tabldot Kodu";
			aDataSet.Tables["RESTTABLEDHOTE"].Columns["DESCRIPTION"].ColumnName = "Açıklama";
			aDataSet.Tables["RESTTABLEDHOTE"].Columns["ID"].ColumnName = "ID";

			SetColumnStyle();
		}

		private void SetColumnStyle()
		{
			grdTableDhoteList.TableStyles.Clear();
			DataGridTableStyle aTableStyle = new DataGridTableStyle();

			aTableStyle.MappingName = "RESTTABLEDHOTE";
			DataGridColumnStyle dgnameCol = new DataGridTextBoxColumn();
			dgnameCol.MappingName = "Tabldot Adı";
			dgnameCol.HeaderText = "Tabldot Adı";
			dgnameCol.Width = 100;
			aTableStyle.GridColumnStyles.Add(dgnameCol);

			DataGridColumnStyle dgcodeCol = new DataGridTextBoxColumn();
			dgcodeCol.MappingName = "Tabldot Kodu";
			dgcodeCol.HeaderText = "Tabldot Kodu";
			dgcodeCol.Width = 60;
			aTableStyle.GridColumnStyles.Add(dgcodeCol);

			DataGridColumnStyle dgdescriptionCol = new DataGridTextBoxColumn();
			dgdescriptionCol.MappingName = "Açıklama";
			dgdescriptionCol.HeaderText = "Açıklama";
			dgdescriptionCol.Width = 150;
			aTableStyle.GridColumnStyles.Add(dgdescriptionCol);

			grdTableDhoteList.TableStyles.Add(aTableStyle);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			SelectedTabledhoteID = string.Empty;
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			TableDhoteSelectOrganization();
		}

		private void TableDhoteSelectOrganization()
		{
			SetSelectedTabledhoteID();
			if (SelectedTabledhoteID == string.Empty)
			{
				MessageBox.Show("Tabldot Seçimi Yapmadınız.");
				return;
			}
			this.Close();
		}

		private void SetSelectedTabledhoteID()
		{
			// CurrentRowIndex is -1 when the grid has no current row, and past the rows on the empty
			// new-row line, which both leave the selection empty; it counts the rows of the view,
			// which a sort by a column header reorders.
			if (grdTableDhoteList.CurrentRowIndex > -1 && grdTableDhoteList.CurrentRowIndex < aDataSet.Tables["RESTTABLEDHOTE"].Rows.Count)
			{
				if (aDataSet.Tables["RESTTABLEDHOTE"].DefaultView[grdTableDhoteList.CurrentRowIndex]["ID"].ToString() != string.Empty)
				{
					SelectedTabledhoteID = aDataSet.Tables["RESTTABLEDHOTE"].DefaultView[grdTableDhoteList.CurrentRowIndex]["ID"].ToString();
				}
				else
					SelectedTabledhoteID = string.Empty;
			}
			else
				SelectedTabledhoteID = string.Empty;
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			ExecuteQueryTabledhoteList(false);
		}

		private void grdTableDhoteList_DoubleClick(object sender, EventArgs e)
		{
			TableDhoteSelectOrganization();
		}
		#endregion
	}
}
