/*
 * Searches the restaurant product table and gathers picked products as caret-joined strings for
 * the calling form. Load fills the group combo and runs a first query; the search button and group
 * changes run ExecuteQueryProductList again, which fills either the DataGrid or the ListView
 * according to global.ProductListKind. Tapping a product opens frmProductSelectManagement, and its
 * answers are joined onto the product code and added both to aProductList and to the checked list
 * on the second tab. The OK button copies only the checked entries into aProductList, which the
 * caller reads after Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
    public class frmProductList : Form
    {
        /// <summary>
        /// Pointed again at the dataset after each grid query; the grid itself is bound to the
        /// table, whose name its table style maps.
        /// </summary>
        private BindingSource aBind;
        /// <summary>
        /// Holds the single table RESTPRODUCTS, which each grid-mode query replaces.
        /// </summary>
        private DataSet aDataSet;
        private IContainer components;
        /// <summary>
        /// The last pick string built by SetSelectedProductCode, in the form
        /// code^piece^detail^description1^description2; it is emptied by cancel or by a grid pick
        /// with no usable row.
        /// </summary>
        public string SelectedProductCode;
        /// <summary>
        /// Never added to Controls, so it only serves as a result list for the caller; Load creates
        /// it before the connection check, so that it is there for the buttons and the caller.
        /// </summary>
        public ListBox aProductList;
        private Label label2;
        private TextBox txtProductName;
        private Button button2;
        private Button button3;
        private Button button4;
        private Label label3;
        private ComboBox cmbProductGroup;
        private ImageList imageList1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ListView lstProductList;
        private DataGrid grdProductList;
        private TabPage tabPage2;
        private ListView lstSelectedProducts;

        public frmProductList()
        {
            this.InitializeComponent();
        }

        private void frmProductList_Load(object sender, EventArgs e)
        {
            // ProductListKind 1 shows the ListView and 0 shows the grid; any other value shows
            // neither, and ExecuteQueryProductList then loads nothing.
            this.lstProductList.Visible = global.ProductListKind == 1;
            this.grdProductList.Visible = global.ProductListKind == 0;
            this.aProductList = new ListBox();
            if (!frmMainForm.CheckConnectionDB())
                return;
            // The dataset and binding must exist before FillProductRecords, because the grid
            // branch of ExecuteQueryProductList uses both.
            this.SelectedProductCode = string.Empty;
            this.aDataSet = new DataSet();
            this.aBind = new BindingSource();
            this.FillProductRecords();
            this.aProductList.Items.Clear();
            this.FillProductGroups();
        }

        /// <summary>
        /// Builds the WHERE clause from the current filter controls; each placeholder added here
        /// must be matched by AddSelectParameters, which tests the same conditions.
        /// </summary>
        private string GetSelectString(bool IsFormShowing)
        {
            string whereClause = " where 1=1 ";
            // Used only by the first load, so the opening list holds only rows whose ID is 0 until
            // the user searches.
            if (IsFormShowing)
                whereClause += " and ID=0 ";
            if (this.txtProductName.Text != string.Empty)
                whereClause = whereClause + " and Upper(ProductName) Like @productname";
            // The group filter is skipped when nothing is selected, or when global.IsEmptyStrValue
            // reports the selected text empty, which covers the leading blank entry that
            // FillProductGroups adds.
            if (this.cmbProductGroup.SelectedIndex > -1 && !global.IsEmptyStrValue(this.cmbProductGroup.Items[this.cmbProductGroup.SelectedIndex].ToString()))
                whereClause = whereClause + " and StockGroup = @stockgroup";
            // Both rows and groups are sorted with the pxw_turk collation.
            return "select productcode, productname, saleprice1 from restproducts" + whereClause + " order by productname collate pxw_turk ";
        }

        private void AddSelectParameters(FbCommand fbCommand)
        {
            fbCommand.Parameters.Clear();
            if (this.txtProductName.Text != string.Empty)
                fbCommand.Parameters.AddWithValue("@productname", "%" + this.txtProductName.Text.ToUpper() + "%");
            if (this.cmbProductGroup.SelectedIndex > -1 && !global.IsEmptyStrValue(this.cmbProductGroup.Items[this.cmbProductGroup.SelectedIndex].ToString()))
                fbCommand.Parameters.AddWithValue("@stockgroup", this.GetGroupCode(this.cmbProductGroup.Text));
        }

        /// <summary>
        /// Returns the groupcode of the first row matching the name, or an empty string when
        /// CheckConnectionDB fails.
        /// </summary>
        private string GetGroupCode(string GroupName)
        {
            string groupCode = string.Empty;
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand fbCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(fbCommand);
                fbCommand.CommandText = "select groupcode from restproductgroup where groupname=@groupname";
                fbCommand.Parameters.AddWithValue("@groupname", GroupName);
                FbDataReader fbDataReader = fbCommand.ExecuteReader();
                if (fbDataReader != null)
                {
                    fbDataReader.Read();
                    groupCode = fbDataReader["groupcode"].ToString();
                }
                fbDataReader.Dispose();
                fbCommand.Dispose();
            }
            return groupCode;
        }

        private void FillProductRecords()
        {
            this.ExecuteQueryProductList(true);
        }

        private void ExecuteQueryProductList(bool IsFormShowing)
        {
            if (!frmMainForm.CheckConnectionDB())
                return;
            if (global.ProductListKind == 0)
            {
                FbDataAdapter fbDataAdapter = new FbDataAdapter(this.GetSelectString(true), global.PremiumConnection);
                frmMainForm.CheckCommandConnectionTransaction(fbDataAdapter.SelectCommand);
                // The table is rebuilt on each query so that Fill creates the PRODUCTCODE,
                // PRODUCTNAME and SALEPRICE1 columns again, which SetGridColumns then renames.
                this.aDataSet.Tables.Clear();
                this.aDataSet.Tables.Add("RESTPRODUCTS");
                fbDataAdapter.SelectCommand.CommandText = this.GetSelectString(IsFormShowing);
                this.AddSelectParameters(fbDataAdapter.SelectCommand);
                fbDataAdapter.SelectCommand.Transaction = global.PremiumTransaction;
                fbDataAdapter.Fill(this.aDataSet, "RESTPRODUCTS");
                // Clearing the source first makes the binding attach again to the newly created
                // table.
                this.aBind.DataSource = null;
                this.aBind.DataSource = this.aDataSet;
                this.aBind.DataMember = "RESTPRODUCTS";
                this.grdProductList.DataSource = this.aDataSet.Tables["RESTPRODUCTS"];
                this.SetGridColumns();
                fbDataAdapter.Dispose();
            }
            // List mode reads rows straight into the ListView, without going through the dataset.
            if (global.ProductListKind != 1)
                return;
            FbCommand fbCommand = new FbCommand();
            frmMainForm.CheckCommandConnectionTransaction(fbCommand);
            fbCommand.CommandText = this.GetSelectString(IsFormShowing);
            this.AddSelectParameters(fbCommand);
            FbDataReader fbDataReader = fbCommand.ExecuteReader();
            this.lstProductList.Items.Clear();
            if (fbDataReader == null)
                return;
            while (fbDataReader.Read())
            {
                // Name is shown with the first image of imageList1; the product code sits in Tag,
                // where SetSelectedProductCode reads it.
                ListViewItem listViewItem = new ListViewItem()
                {
                    Text = fbDataReader["ProductName"].ToString(),
                    ImageIndex = 0,
                    Tag = fbDataReader["ProductCode"].ToString()
                };
                this.lstProductList.Items.Add(listViewItem);
            }
            fbDataReader.Dispose();
            fbCommand.Dispose();
        }

        private void SetGridColumns()
        {
            // Must run after each Fill; SetColumnStyle and SetSelectedProductCode look up these
            // renamed column names, not the database names.
            this.aDataSet.Tables["RESTPRODUCTS"].Columns["PRODUCTCODE"].ColumnName = "Ürün Kodu";
            this.aDataSet.Tables["RESTPRODUCTS"].Columns["PRODUCTNAME"].ColumnName = "Ürün Adı";
            this.aDataSet.Tables["RESTPRODUCTS"].Columns["SALEPRICE1"].ColumnName = "Satış Fiyatı 1";
            this.SetColumnStyle();
        }

        /// <summary>
        /// Replaces the grid style so that the name column comes first at width 100, followed by
        /// the price and then the code at width 50 each.
        /// </summary>
        private void SetColumnStyle()
        {
            this.grdProductList.TableStyles.Clear();
            DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
            dataGridTableStyle.MappingName = "RESTPRODUCTS";
            DataGridColumnStyle gridColumnStyle1 = new DataGridTextBoxColumn();
            gridColumnStyle1.MappingName = "Ürün Adı";
            gridColumnStyle1.HeaderText = "Ürün Adı";
            gridColumnStyle1.Width = 100;
            dataGridTableStyle.GridColumnStyles.Add(gridColumnStyle1);
            DataGridColumnStyle gridColumnStyle2 = new DataGridTextBoxColumn();
            gridColumnStyle2.MappingName = "Satış Fiyatı 1";
            gridColumnStyle2.HeaderText = "Satış Fiyatı 1";
            gridColumnStyle2.Width = 50;
            dataGridTableStyle.GridColumnStyles.Add(gridColumnStyle2);
            DataGridColumnStyle gridColumnStyle3 = new DataGridTextBoxColumn();
            gridColumnStyle3.MappingName = "Ürün Kodu";
            gridColumnStyle3.HeaderText = "Ürün Kodu";
            gridColumnStyle3.Width = 50;
            dataGridTableStyle.GridColumnStyles.Add(gridColumnStyle3);
            this.grdProductList.TableStyles.Add(dataGridTableStyle);
        }

        /// <summary>
        /// Cancel empties both results, so the caller gets no picks.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.SelectedProductCode = string.Empty;
            this.aProductList.Items.Clear();
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Rebuilt from the checked list, so picks the user unchecked on the second tab are
            // left out even though SetSelectedProductCode added them earlier.
            this.aProductList.Items.Clear();
            for (int index = 0; index < this.lstSelectedProducts.Items.Count; ++index)
            {
                if (this.lstSelectedProducts.Items[index].Checked)
                    this.aProductList.Items.Add(this.lstSelectedProducts.Items[index].Tag.ToString());
            }
            // With nothing checked, the form stays open.
            if (this.aProductList.Items.Count <= 0)
                return;
            this.Close();
        }

        private void ProductSelectOrganization()
        {
            this.SetSelectedProductCode();
        }

        /// <summary>
        /// Asks for the quantity and notes of the tapped product and records the pick when the
        /// dialog confirms it.
        /// </summary>
        private void SetSelectedProductCode()
        {
            frmProductSelectManagement selectManagement = new frmProductSelectManagement();
            switch (global.ProductListKind)
            {
                case 0:
                    // The grid reads the current row of its view, which a sort by a column header
                    // reorders, through the renamed column; the list reads the first selected item.
                    selectManagement.ProductName = this.aDataSet.Tables["RESTPRODUCTS"].DefaultView[this.grdProductList.CurrentRowIndex]["Ürün Adı"].ToString();
                    break;
                case 1:
                    selectManagement.ProductName = this.lstProductList.Items[this.lstProductList.SelectedIndices[0]].Text;
                    break;
            }
            selectManagement.ShowDialog();
            selectManagement.Dispose();
            // A cancelled dialog leaves SelectedProductCode and both lists unchanged.
            if (!selectManagement.IsTransOK)
                return;
            string productName = null;
            string returnPiece = selectManagement.ReturnPiece.ToString();
            string returnDetailPiece = selectManagement.ReturnDetailPiece;
            string description1 = selectManagement.Description1;
            string description2 = selectManagement.Description2;
            switch (global.ProductListKind)
            {
                case 0:
                    if (this.grdProductList.CurrentRowIndex > -1)
                    {
                        // A row with an empty code produces no pick and clears
                        // SelectedProductCode.
                        if (this.aDataSet.Tables["RESTPRODUCTS"].DefaultView[this.grdProductList.CurrentRowIndex]["Ürün Kodu"].ToString() != string.Empty)
                        {
                            productName = this.aDataSet.Tables["RESTPRODUCTS"].DefaultView[this.grdProductList.CurrentRowIndex]["Ürün Adı"].ToString();
                            // Example: code P01, piece 2, detail "1", description1 "az",
                            // description2 empty gives "P01^2^1^az^".
                            this.SelectedProductCode = this.aDataSet.Tables["RESTPRODUCTS"].DefaultView[this.grdProductList.CurrentRowIndex]["Ürün Kodu"].ToString() + "^" + returnPiece + "^" + returnDetailPiece + "^" + description1 + "^" + description2;
                            this.aProductList.Items.Add(this.SelectedProductCode);
                            break;
                        }
                        this.SelectedProductCode = string.Empty;
                        break;
                    }
                    this.SelectedProductCode = string.Empty;
                    break;
                case 1:
                    if (this.lstProductList.SelectedIndices.Count > 0)
                    {
                        productName = this.lstProductList.Items[this.lstProductList.SelectedIndices[0]].Text;
                        this.SelectedProductCode = this.lstProductList.Items[this.lstProductList.SelectedIndices[0]].Tag.ToString() + "^" + returnPiece + "^" + returnDetailPiece + "^" + description1 + "^" + description2;
                        this.aProductList.Items.Add(this.SelectedProductCode);
                        break;
                    }
                    break;
            }
            // Only a non-empty pick string reaches the second tab, where it starts checked so that
            // OK includes it unless the user unchecks it.
            if (string.IsNullOrEmpty(this.SelectedProductCode))
                return;
            ListViewItem listViewItem = new ListViewItem();
            listViewItem.Text = productName;
            listViewItem.Tag = this.SelectedProductCode;
            listViewItem.Checked = true;
            this.lstSelectedProducts.Items.Add(listViewItem);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.ExecuteQueryProductList(false);
        }

        private void FillProductGroups()
        {
            if (!frmMainForm.CheckConnectionDB())
                return;
            FbCommand fbCommand = new FbCommand();
            frmMainForm.CheckCommandConnectionTransaction(fbCommand);
            this.cmbProductGroup.Items.Clear();
            // The leading single-space item sits ahead of the group names, and the group filter
            // ignores it.
            this.cmbProductGroup.Items.Add(" ");
            fbCommand.CommandText = "select groupname from restproductgroup order by groupname collate pxw_turk";
            FbDataReader fbDataReader = fbCommand.ExecuteReader();
            if (fbDataReader != null)
            {
                while (fbDataReader.Read())
                    this.cmbProductGroup.Items.Add(fbDataReader["groupname"].ToString());
                fbDataReader.Dispose();
            }
            fbCommand.Dispose();
        }

        /// <summary>
        /// Every change of group runs the query again right away with the current name filter.
        /// </summary>
        private void cmbProductGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ExecuteQueryProductList(false);
        }

        /// <summary>
        /// A click on the grid opens the pick dialog for the grid's current row; with no row, as on
        /// an empty grid, it does nothing.
        /// </summary>
        private void grdProductList_Click(object sender, EventArgs e)
        {
            if (this.grdProductList.CurrentRowIndex > -1 && this.grdProductList.CurrentRowIndex < this.aDataSet.Tables["RESTPRODUCTS"].DefaultView.Count)
                this.ProductSelectOrganization();
        }

        private void lstProductList_ItemActivate(object sender, EventArgs e)
        {
            this.ProductSelectOrganization();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both product views fill the same first tab page; Load hides whichever one
        /// ProductListKind does not use.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmProductList));
            this.label2 = new Label();
            this.txtProductName = new TextBox();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.label3 = new Label();
            this.cmbProductGroup = new ComboBox();
            this.imageList1 = new ImageList();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.lstProductList = new ListView();
            this.grdProductList = new DataGrid();
            this.tabPage2 = new TabPage();
            this.lstSelectedProducts = new ListView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            this.label2.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.label2.Location = new Point(4, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 14);
            this.label2.Text = "Ürün Adı";
            this.label2.TextAlign = ContentAlignment.TopRight;
            this.txtProductName.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.txtProductName.Location = new Point(65, 30);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new Size(137, 19);
            this.txtProductName.TabIndex = 3;
            this.button2.Location = new Point(108, 245);
            this.button2.Name = "button2";
            this.button2.Size = new Size(63, 20);
            this.button2.TabIndex = 7;
            this.button2.Text = "Tamam";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(173, 245);
            this.button3.Name = "button3";
            this.button3.Size = new Size(63, 20);
            this.button3.TabIndex = 8;
            this.button3.Text = "Vazgeç";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Location = new Point(204, 6);
            this.button4.Name = "button4";
            this.button4.Size = new Size(32, 43);
            this.button4.TabIndex = 11;
            this.button4.TabStop = false;
            this.button4.Text = "Ara";
            this.button4.Click += new EventHandler(this.button4_Click);
            this.label3.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.label3.Location = new Point(4, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 14);
            this.label3.Text = "Grubu";
            this.label3.TextAlign = ContentAlignment.TopRight;
            this.cmbProductGroup.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.cmbProductGroup.Location = new Point(65, 6);
            this.cmbProductGroup.Name = "cmbProductGroup";
            this.cmbProductGroup.Size = new Size(137, 20);
            this.cmbProductGroup.TabIndex = 2;
            this.cmbProductGroup.SelectedIndexChanged += new EventHandler(this.cmbProductGroup_SelectedIndexChanged);
            this.imageList1.ImageSize = new Size(15, 15);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add((Image)componentResourceManager.GetObject("resource"));
            this.imageList1.Images.Add((Image)componentResourceManager.GetObject("resource1"));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.None;
            this.tabControl1.Location = new Point(5, 54);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(229, 188);
            this.tabControl1.TabIndex = 16;
            this.tabPage1.Controls.Add(this.lstProductList);
            this.tabPage1.Controls.Add(this.grdProductList);
            this.tabPage1.Location = new Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(229, 165);
            this.tabPage1.Text = "Ürün Listesi";
            this.lstProductList.Activation = ItemActivation.OneClick;
            this.lstProductList.Dock = DockStyle.Fill;
            this.lstProductList.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.lstProductList.LargeImageList = this.imageList1;
            this.lstProductList.Location = new Point(0, 0);
            this.lstProductList.Name = "lstProductList";
            this.lstProductList.Size = new Size(229, 165);
            this.lstProductList.SmallImageList = this.imageList1;
            this.lstProductList.TabIndex = 15;
            this.lstProductList.ItemActivate += new EventHandler(this.lstProductList_ItemActivate);
            this.grdProductList.BackgroundColor = Color.FromArgb(128, 128, 128);
            this.grdProductList.Dock = DockStyle.Fill;
            this.grdProductList.Location = new Point(0, 0);
            this.grdProductList.Name = "grdProductList";
            this.grdProductList.Size = new Size(229, 165);
            this.grdProductList.TabIndex = 14;
            this.grdProductList.Click += new EventHandler(this.grdProductList_Click);
            this.tabPage2.Controls.Add(this.lstSelectedProducts);
            this.tabPage2.Location = new Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(221, 162);
            this.tabPage2.Text = "Seçilen Ürünler";
            this.lstSelectedProducts.Activation = ItemActivation.OneClick;
            this.lstSelectedProducts.CheckBoxes = true;
            this.lstSelectedProducts.Dock = DockStyle.Fill;
            this.lstSelectedProducts.Location = new Point(0, 0);
            this.lstSelectedProducts.Name = "lstSelectedProducts";
            this.lstSelectedProducts.Size = new Size(221, 162);
            this.lstSelectedProducts.TabIndex = 0;
            this.lstSelectedProducts.View = View.List;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cmbProductGroup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmProductList";
            this.Text = "Ürün Listesi";
            this.Load += new EventHandler(this.frmProductList_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
