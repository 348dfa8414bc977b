/*
 * Runs the payment screen for closing a table's bill and writes the settled bill to the database.
 * On load it shows the bill amount and fills the payment-kind list, which holds four fixed kinds
 * followed by bank names. Each payment the user enters is added as a row to an in-memory
 * PaymentList table, and CalcOrganization recomputes the net amount and the remaining balance.
 * Closing is only allowed once the remainder is zero. CloseAccountAction then writes the payment,
 * cash, bank, customer-account, stock and bill-master records one by one, and ends with
 * CommitRetaining or RollbackRetaining on global.PremiumTransaction depending on whether every
 * step succeeded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;


namespace GallaRex
{
	public partial class frmAccountClose: Form
	{
		/// <summary>
		/// Inputs the caller sets before showing the form: TableCode goes into the window title,
		/// ReceiptNo becomes DocNo and the "RST" + ReceiptNo AppCode on every written record,
		/// TransDate is parsed with Convert.ToDateTime wherever a date is written, and TransID
		/// selects the RestTransMaster row to update.
		/// </summary>
		public String TableCode;
		public String ReceiptNo;
		public String TransDate;
		public String TransID;
		/// <summary>
		/// PresentCode and PresentTitle may arrive empty; the customer list dialog can fill them
		/// during payment entry or closing, and they are written to RestTransMaster, PresentTrans
		/// and StockTrans.
		/// </summary>
		public String PresentCode;
        public String PresentTitle;
        /// <summary>
        /// Bill total before discount and tip; CalcOrganization and CloseAccountTrans both start
        /// from it.
        /// </summary>
        public Double Amount;
		/// <summary>
		/// Result for the caller: true only after a successful commit, false after Cancel or a
		/// rollback.
		/// </summary>
		public Boolean IsClosedAccount;
        
        /// <summary>
        /// Holds the text of the most recent exception from CloseAccountAction; an earlier failure
        /// is overwritten by a later one, and only the last is shown.
        /// </summary>
        private String ErrorMessage;
        /// <summary>
        /// Its single table (Tables[0], "PaymentList") collects the payments entered on screen;
        /// nothing is written to the database until CloseAccountAction walks these rows.
        /// </summary>
        private DataSet aDataSet;
        private BindingSource aBind;
        /// <summary>
        /// When true, every payment is mirrored onto the customer's account as PresentTrans
        /// entries. It is set only in CloseAccountAction, and it keeps its previous value when
        /// global.IsPresentPaymentTrans is neither "Evet" nor "Onay İste".
        /// </summary>
        private Boolean IsInsertPresentTrans = false;

        #region New
        public frmAccountClose()
		{
			InitializeComponent();
		}
		#endregion

		#region button1_Click
		/// <summary>
		/// Cancel closes the form without touching the database, so the caller sees IsClosedAccount
		/// false.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{// Button: Cancel
			IsClosedAccount = false;
            this.Close();
		}
		#endregion

		#region btnCloseAccount_Click
		private void btnCloseAccount_Click(object sender, EventArgs e)
		{
            CloseAccountAction();
        }
        #endregion

        #region CloseAccountAction
        /// <summary>
        /// Each database step runs in its own try/catch, so a failing step does not stop later
        /// ones; IsTrans only records whether any step failed, and the final commit or rollback
        /// applies to all writes together.
        /// </summary>
        private void CloseAccountAction()
        {
            // Starts true and is only ever cleared, so a single failed step forces the rollback
            // branch.
            Boolean IsTrans = true;
            String PaymentType;
            // An empty remainder box makes the button do nothing at all, with no message.
            if (!string.IsNullOrEmpty(txtRemainder.Text))
            {
                // txtRemainder holds CalcOrganization's "n2" text; closing requires it to parse to
                // exactly zero, so overpayment (a negative remainder) is refused until the tip
                // absorbs it through button2.
                if (Convert.ToDouble(txtRemainder.Text) == 0)
                {
                    #region IsInsertPresentTrans
                    // "Evet" always mirrors payments to the customer account, while "Onay İste"
                    // asks the user each time with Yes as the default button.
                    if (global.IsPresentPaymentTrans == "Evet") { IsInsertPresentTrans = true; }
                    if (global.IsPresentPaymentTrans == "Onay İste") { IsInsertPresentTrans = MessageBox.Show("Ödeme Toplamını Cari Hesaba Yansıtmak İstiyor musunuz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes; }
                    if (IsInsertPresentTrans) 
                    {
                        // Mirroring needs a customer, so the customer list is offered once; a
                        // selection overwrites PresentCode and PresentTitle for every later write,
                        // including RestTransMaster and StockTrans.
                        if (string.IsNullOrEmpty(PresentCode)) 
                        {
                            MessageBox.Show("Cari Hesap Seçimi Yapılmadı, Lütfen Cari Hesap Seçiniz.");
                            frmCustomerList CustomerList=new frmCustomerList();
                            CustomerList.ShowDialog();
                            if (CustomerList.SelectedPresentCode != String.Empty)
                            {
                                this.PresentCode = CustomerList.SelectedPresentCode;
                                this.PresentTitle = CustomerList.SelectedPresentTitle;
                            }
                            CustomerList.Dispose();
                        }
                        // If still no customer, the close is marked failed, but the loop below
                        // still runs and its writes are then rolled back.
                        if (string.IsNullOrEmpty(PresentCode)) 
                        {
                            IsTrans = false;
                            MessageBox.Show("İşleme Devam Edebilmek İçin Cari Hesap Seçmelisiniz."); 
                        }
                        else 
                        {
                            // With mirroring on, the whole paid total (txtPaymentAmount) is
                            // written as one "B" entry; each payment row then adds its own "A"
                            // entry below (Ticket and Multi Net here, cash in InsertCashTrans,
                            // slip in InsertPosTrans).
                            try { InsertPresentTrans("B", "Evrak", Convert.ToDouble(txtPaymentAmount.Text)); }
                            catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                        }
                    }
                    #endregion
                    #region Yapılan Ödeme Bilgilerini Datasete Dönder
                    // One pass per entered payment: the row is first stored in RestPaymentTrans,
                    // then routed by its PaymentKind text to the matching ledger writer.
                    for (int i = 0; i < aDataSet.Tables[0].Rows.Count; i++)
                    {
                        // SavePaymentTrans and the routing below use the same row index i, so rows
                        // must not be reordered between entry and closing.
                        try { SavePaymentTrans(i); }
                        catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                        #region 
                        PaymentType = aDataSet.Tables[0].Rows[i]["PaymentKind"].ToString();// PaymentKind
                        // Ticket and Multi Net have no ledger of their own here; they only produce
                        // a customer-account "A" entry, and only when mirroring is on.
                        if (PaymentType == "Ticket" || PaymentType == "Multi Net")
                        {
                            if (IsInsertPresentTrans)
                            {
                                try { InsertPresentTrans("A","Evrak",Convert.ToDouble(aDataSet.Tables[0].Rows[i]["PaymentAmount"].ToString())); }
                                catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                            }
                        }
                        if (PaymentType == "Nakit")
                        {
                            #region
                            try { InsertCashTrans(i); }
                            catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                            #endregion
                        }
                        if (PaymentType == "Slip")
                        {
                            #region 
                            try { InsertPosTrans(i); }
                            catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                            #endregion
                        }
                        // Without mirroring, only "Cari Hesap" payments reach the customer
                        // account, each as its own "B" entry. With mirroring on, "Cari Hesap" rows
                        // are already covered by the total "B" entry and get no "A" entry.
                        if (!IsInsertPresentTrans) 
                        {
                            if (PaymentType == "Cari Hesap")
                            {
                                #region 
                                try { InsertPresentTrans("B", "Evrak", Convert.ToDouble(aDataSet.Tables[0].Rows[i]["PaymentAmount"].ToString())); }
                                catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                                #endregion
                            }
                        }
                        #endregion
                    }
                    // Stock movements are written only when the global setting enables them, and
                    // they are taken from the main form's order table rather than from this form's
                    // payment list.
                    if (global.IsSaveStockTrans) 
                    {
                        #region Stock Transaction
                        try { InsertStockTrans(); }
                        catch (Exception Err) 
                        { ErrorMessage = Err.ToString(); IsTrans = false; }
                        #endregion
                    }
                    #region Hesap Yükemeli Güncelleme
                    // The bill master update runs last, after all payment records, and it also
                    // runs when earlier steps failed; the rollback below discards it in that case.
                    try { CloseAccountTrans(); }
                    catch (Exception Err) { ErrorMessage = Err.ToString(); IsTrans = false; }
                    #endregion
                    // The form closes in both branches; only IsClosedAccount and the message tell
                    // the caller the outcome.
                    if (IsTrans) 
                    {
                        global.PremiumTransaction.CommitRetaining();
                        IsClosedAccount = true; 
                        this.Close();
                    }
                    else 
                    {
                        // The rollback undoes every write made since the last commit on the shared
                        // transaction, including the RestPaymentTrans rows.
                        global.PremiumTransaction.RollbackRetaining();
                        IsClosedAccount = false; 
                        MessageBox.Show("Hesap Kapatılamadı : " + ErrorMessage); 
                        this.Close(); 
                    }
                    #endregion
                }
                else { MessageBox.Show("Geçersiz Bakiye Tutarı, Hesabı Kapatabilmek İçin Bakiye Sıfır Olmalıdır."); }
            }
        }
        #endregion

        #region PrepareDataSet
        /// <summary>
        /// Called from Load after the amount boxes are set, so the table exists before the user can
        /// pick a payment kind.
        /// </summary>
        private void PrepareDataSet()
        {//Hazırlık
            // The standard kinds must be added before the bank names: the event handlers treat
            // indices 0–3 as Nakit, Cari Hesap, Ticket and Multi Net, and any index above 3 as a
            // bank.
            FillStandartPaymentType();
            aDataSet = new DataSet();
            aBind = new BindingSource();
            aDataSet.Tables.Add("PaymentList");
            FillDataSetColumn();
            aBind.DataSource = aDataSet;
            aBind.DataMember = "PaymentList";
            grdPaymentList.DataSource = aDataSet.Tables["PaymentList"];
            // When the connection check fails, only the four standard kinds are offered and the
            // cash-box list stays empty.
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand FbComm = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(FbComm);
                // Lists only banks that have at least one provision record; Distinct keeps a bank
                // with several provisions from appearing more than once.
                FbComm.CommandText = "Select Distinct P.BankCode, B.Name from Provision P inner join BankCard B on (B.Code=P.BankCode)";
                FbDataReader dr = FbComm.ExecuteReader();
                if (dr != null) { while (dr.Read()) { cmbPaymentKindList.Items.Add(dr["Name"].ToString()); } }
                dr.Close();
                // Cash boxes are listed by name; InsertPayment later turns the chosen name back
                // into a code through GetSearchFieldValue.
                FbComm.CommandText = "Select Name from CashBoxCard";
                dr = FbComm.ExecuteReader();
                if (dr != null) { while (dr.Read()) { cmbCashBoxList.Items.Add(dr["Name"].ToString()); } }
                dr.Dispose();
                FbComm.Dispose();
            }
        }
        #endregion
        #region FillDataSetColumn
        /// <summary>
        /// Builds the five untyped columns that InsertPayment fills and that the designer grid
        /// style maps by name; CashBoxCode, BankCode and ProvisionCode have zero grid width, so
        /// they are stored but not shown.
        /// </summary>
        private void FillDataSetColumn() 
        {
            DataColumn dc = new DataColumn();
            dc.Caption = "PaymentKind"; dc.ColumnName = "PaymentKind";
            aDataSet.Tables[0].Columns.Add(dc);
            dc = new DataColumn();
            dc.Caption = "PaymentAmount"; dc.ColumnName = "PaymentAmount";
            aDataSet.Tables[0].Columns.Add(dc);
            dc = new DataColumn();
            dc.Caption = "CashBoxCode"; dc.ColumnName = "CashBoxCode";
            aDataSet.Tables[0].Columns.Add(dc);
            dc = new DataColumn();
            dc.Caption = "BankCode"; dc.ColumnName = "BankCode";
            aDataSet.Tables[0].Columns.Add(dc);
            dc = new DataColumn();
            dc.Caption = "ProvisionCode"; dc.ColumnName = "ProvisionCode";
            aDataSet.Tables[0].Columns.Add(dc);
        }
        #endregion
        #region FillStandartPaymentType
        /// <summary>
        /// The order here fixes the index values 0–3 that the selection handlers and InsertPayment
        /// test against.
        /// </summary>
        private void FillStandartPaymentType() 
        {
            cmbPaymentKindList.Items.Add("Nakit");
            cmbPaymentKindList.Items.Add("Cari Hesap");
            cmbPaymentKindList.Items.Add("Ticket");
            cmbPaymentKindList.Items.Add("Multi Net");
        }
        #endregion

        #region private void CalcOrganization()
        /// <summary>
        /// Recomputes Net = Amount + tip − discount and Remainder = Net − paid. Example: Amount
        /// 100, tip 10, discount 5 gives Net 105; after 60 paid the remainder is 45, shown as 45
        /// with two decimals.
        /// </summary>
        private void CalcOrganization()
        {
            Double DiscountAmount = 0;
            Double BaksheeshAmount = 0;
            Double NetAmount = 0;
            Double Remainder = 0;
            Double PaymentAmount = 0;
            // TryParse leaves 0 on empty or unparsable text, so a half-typed discount or tip
            // counts as zero instead of throwing.
            Double.TryParse(this.txtDiscountAmount.Text, out DiscountAmount);
            Double.TryParse(this.txtBaksheeshAmount.Text, out BaksheeshAmount);
            if (!string.IsNullOrEmpty(this.txtPaymentAmount.Text)) { PaymentAmount = Convert.ToDouble(this.txtPaymentAmount.Text); }

            NetAmount = this.Amount + BaksheeshAmount - DiscountAmount;
            Remainder = NetAmount - PaymentAmount;

            this.txtNetAmount.Text = NetAmount.ToString("n2");
            this.txtRemainder.Text = Remainder.ToString("n2");
        }
        #endregion
        #region frmAccountClose_Load
        /// <summary>
        /// Runs before any payment entry: it shows the full Amount as net and remainder, then
        /// prepares the payment table and lists.
        /// </summary>
        private void frmAccountClose_Load(object sender, EventArgs e)
        {
            // Users without discount permission see the discount box but cannot edit it.
            this.txtDiscountAmount.ReadOnly = !UserAuthor.IsDoDiscount;
            this.Text = TableCode + " Nolu Masa Hesabı";
            this.lblAmount.Text = Amount.ToString("n2");
            this.txtNetAmount.Text = Amount.ToString("n2");
            this.txtRemainder.Text = Amount.ToString("n2");

            // Setting these texts fires the TextChanged handler, so CalcOrganization already runs
            // here before PrepareDataSet.
            this.txtDiscountAmount.Text = "0";
            this.txtBaksheeshAmount.Text = "0";
            this.PrepareDataSet();
            this.txtDiscountAmount.Focus();
        }
        #endregion
        #region private void cmbPaymentKindList_SelectedValueChanged(object sender, EventArgs e)
        /// <summary>
        /// Selecting a kind shows the panel that kind needs. Cash waits for a cash-box choice and a
        /// bank waits for a POS choice, while Cari Hesap, Ticket and Multi Net ask for the amount
        /// at once. Nothing is asked when the remainder is zero or negative.
        /// </summary>
        private void cmbPaymentKindList_SelectedValueChanged(object sender, EventArgs e)
        {
            // The bank panel and the cash-box panel share the same position, and at most one of
            // them is visible at a time.
            this.pnlBank.Visible = cmbPaymentKindList.SelectedIndex > 3;
            this.pnlCashBox.Visible = cmbPaymentKindList.SelectedIndex == 0;
            if (cmbPaymentKindList.SelectedIndex >= 1 && cmbPaymentKindList.SelectedIndex <= 3 )
            {
                if (!string.IsNullOrEmpty(this.txtRemainder.Text))
                {
                    if (Convert.ToDouble(this.txtRemainder.Text) > 0)
                    {
                        #region Cari Hesap Nakil İşlemleri
                        // Cari Hesap needs a customer first; if the list is closed without a
                        // choice, no payment is added.
                        if (cmbPaymentKindList.SelectedIndex == 1)
                        {
                            if (string.IsNullOrEmpty(PresentCode)) 
                            {
                                MessageBox.Show("Cari Hesap Seçimi Yapılmadı, Lütfen Cari Hesap Seçiniz.");
                                frmCustomerList CustomerList = new frmCustomerList();
                                CustomerList.ShowDialog();
                                if (CustomerList.SelectedPresentCode != String.Empty)
                                {
                                    this.PresentCode = CustomerList.SelectedPresentCode;
                                    this.PresentTitle = CustomerList.SelectedPresentTitle;
                                    this.InsertPayment(this.GetInputValue("Tutar Girişi", "Ödeme Tutarını Giriniz :"));
                                }
                                CustomerList.Dispose();
                            }
                            else {  this.InsertPayment(this.GetInputValue("Tutar Girişi", "Ödeme Tutarını Giriniz :")); }
                        }
                        else { this.InsertPayment(this.GetInputValue("Tutar Girişi", "Ödeme Tutarını Giriniz :")); }
                        #endregion
                    }
                }
            }
            // Cash is completed in cmbCashBoxList_SelectedValueChanged once a box is picked.
            if (cmbPaymentKindList.SelectedIndex == 0) 
            {
                this.cmbCashBoxList.Focus();
            }
            // The POS list depends on the chosen bank, so it is reloaded on each bank selection;
            // cmbPos_SelectedValueChanged then adds the payment.
            if (cmbPaymentKindList.SelectedIndex > 3) 
            {
                this.FillPosList();
                this.cmbPos.Focus(); 
            }
        }
        #endregion
        #region private string GetInputValue()
        /// <summary>
        /// Opens the numeric input dialog prefilled with the current remainder and returns the
        /// entered text, or an empty string when the dialog is cancelled or left blank.
        /// </summary>
        private String GetInputValue(String Title, String Description)
        {
            String ReturnValue="";
            frmInputForm IForm = new frmInputForm();
            IForm.FormTitle = Title;
            IForm.Description = Description;
            IForm.IsNumeric = true;
            // Prefilling with the remainder lets the user confirm a full settlement in one step.
            IForm.txtInputValue.Text = txtRemainder.Text;
            IForm.ShowDialog();
            if (IForm.IsTransOK)
            {
                if (!string.IsNullOrEmpty(IForm.txtInputValue.Text))
                {
                    ReturnValue = IForm.txtInputValue.Text;
                }
            }
            IForm.Dispose();
            return ReturnValue;
        }
        #endregion
        #region private void InsertPayment(string Amount)
        /// <summary>
        /// Adds one payment row built from the current combo selections and adds the amount to the
        /// paid total. An empty Amount, as returned by a cancelled input, only shows the
        /// invalid-amount message.
        /// </summary>
        private void InsertPayment(String Amount)
        {
            if (!string.IsNullOrEmpty(Amount))
            {
                DataRow aRow = aDataSet.Tables[0].NewRow();
                // Indices 0–3 keep their own kind text, while any bank entry is stored as "Slip",
                // which is the value CloseAccountAction routes to InsertPosTrans.
                if (cmbPaymentKindList.SelectedIndex < 4)
                {
                    aRow["PaymentKind"] = this.cmbPaymentKindList.Text;
                    // Only cash rows carry a cash-box code, looked up from the selected box name.
                    if (cmbPaymentKindList.SelectedIndex == 0) { aRow["CashBoxCode"] = frmMainForm.GetSearchFieldValue("CashBoxCard", "Code", "Name", cmbCashBoxList.Text); }
                }
                else
                {
                    aRow["PaymentKind"] = "Slip";
                    // The bank code is looked up from the bank name shown in the kind list, and
                    // the provision code is the POS code chosen in cmbPos.
                    aRow["BankCode"] = frmMainForm.GetSearchFieldValue("BankCard", "Code", "Name", cmbPaymentKindList.Text);
                    aRow["ProvisionCode"] = this.cmbPos.Text;
                }
                aRow["PaymentAmount"] = Convert.ToDouble(Amount);
                aDataSet.Tables[0].Rows.Add(aRow);

                // The running paid total is kept as text. Example: 40 already paid plus a new 25
                // gives "65", and CalcOrganization then lowers the remainder by 25.
                Double PaymentRemainder = 0;
                if (!string.IsNullOrEmpty(txtPaymentAmount.Text)) { PaymentRemainder = Convert.ToDouble(this.txtPaymentAmount.Text); }
                PaymentRemainder = PaymentRemainder + Convert.ToDouble(Amount);
                this.txtPaymentAmount.Text = PaymentRemainder.ToString();
                this.CalcOrganization();
            }
            else { MessageBox.Show("Girdiğiniz Tutar Geçersiz."); }
        }
        #endregion
        #region private void FillPosList()
        /// <summary>
        /// Finds the selected bank's code by name, then lists that bank's provision codes into
        /// cmbPos.
        /// </summary>
        private void FillPosList()
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand PosCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(PosCommand);
                PosCommand.CommandText = "Select Code from BankCard where Name=@Name";
                PosCommand.Parameters.AddWithValue("@Name", this.cmbPaymentKindList.Text);
                FbDataReader dr = PosCommand.ExecuteReader();
                if (dr != null)
                {
                    // The first row's code is read without checking Read's result, so the bank
                    // name is expected to match a BankCard row.
                    dr.Read();
                    String BankCode = dr["Code"].ToString();
                    dr.Close();
                    PosCommand.Parameters.Clear();
                    PosCommand.CommandText = "Select Code from Provision where BankCode=@BankCode";
                    PosCommand.Parameters.AddWithValue("@BankCode", BankCode);
                    dr = PosCommand.ExecuteReader();
                    if (dr != null)
                    {
                        // The previous bank's codes are cleared before refilling, so switching
                        // banks does not mix their POS lists.
                        if (cmbPos.Items.Count > 0)
                        {
                            cmbPos.Items.Clear();
                        }
                        while (dr.Read())
                        {
                            this.cmbPos.Items.Add(dr["Code"].ToString());
                        }
                    }
                    dr.Dispose();
                    PosCommand.Dispose();
                }
            }

        }
        #endregion

        #region private void cmbCashBoxList_SelectedValueChanged(object sender, EventArgs e)
        /// <summary>
        /// Picking a cash box immediately asks for the amount and records a cash row with that
        /// box's code, as long as something is still owed.
        /// </summary>
        private void cmbCashBoxList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtRemainder.Text))
            {
                if (Convert.ToDouble(this.txtRemainder.Text) > 0)
                {
                    InsertPayment(GetInputValue("Tutar Girişi", "Ödeme Tutarını Giriniz :"));
                }
            }
        }
        #endregion

        #region private void txtDiscountAmount_KeyPress(object sender, KeyPressEventArgs e)
        /// <summary>
        /// Lets through only digits, the configured decimal separator and backspace (char 8), so
        /// typed text stays parseable by CalcOrganization.
        /// </summary>
        private void txtDiscountAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar.ToString() != global.DecimalSeparator && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region private void txtBaksheeshAmount_KeyPress(object sender, KeyPressEventArgs e)
        private void txtBaksheeshAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar.ToString() != global.DecimalSeparator && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Also wired to the discount box's TextChanged in the designer, so editing either the tip
        /// or the discount recomputes the totals.
        /// </summary>
        private void txtBaksheeshAmount_TextChanged(object sender, EventArgs e)
        {
            CalcOrganization();
        }
        #endregion

        #region private void CloseAccountTrans()
        /// <summary>
        /// Marks the bill closed in RestTransMaster for TransID, storing the amounts, the customer
        /// and the finish time.
        /// </summary>
        private void CloseAccountTrans()
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand MasterCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(MasterCommand);
                Double DiscountAmount, BaksheeshAmount;
                Double.TryParse(this.txtDiscountAmount.Text, out DiscountAmount);
                Double.TryParse(this.txtBaksheeshAmount.Text, out BaksheeshAmount);
                MasterCommand.CommandText = "Update RestTransMaster Set Amount=@Amount, DiscountAmount=@DiscountAmount, DistanceAmount=@DistanceAmount, BaksheeshAmount=@BaksheeshAmount, NetAmount=@NetAmount, IsTransClosed=@IsTransClosed,FinishTime=@FinishTime, PresentCode=@PresentCode, PresentTitle=@PresentTitle where ID=@ID";
                MasterCommand.Parameters.AddWithValue("@Amount", this.Amount);
                MasterCommand.Parameters.AddWithValue("@DiscountAmount", DiscountAmount);
                // DistanceAmount is the bill minus discount, without the tip. Example: Amount 100,
                // discount 5 gives 95, while NetAmount with a 10 tip is 105.
                MasterCommand.Parameters.AddWithValue("@DistanceAmount", this.Amount - DiscountAmount);
                MasterCommand.Parameters.AddWithValue("@BaksheeshAmount", BaksheeshAmount);
                // NetAmount is taken from the "n2" text CalcOrganization last wrote, not
                // recomputed here.
                MasterCommand.Parameters.AddWithValue("@NetAmount", Convert.ToDouble(this.txtNetAmount.Text));
                MasterCommand.Parameters.AddWithValue("@IsTransClosed", "Evet");
                // Only the time of day is stored here; the date part of the bill comes from
                // elsewhere.
                MasterCommand.Parameters.AddWithValue("@FinishTime", DateTime.Now.ToLongTimeString());
                MasterCommand.Parameters.AddWithValue("@PresentCode", this.PresentCode);
                MasterCommand.Parameters.AddWithValue("@PresentTitle", this.PresentTitle);
                MasterCommand.Parameters.AddWithValue("@ID", this.TransID);
                MasterCommand.ExecuteNonQuery();
                MasterCommand.Dispose();
            }
        }
        #endregion
        #region Ödeme Bilgileri Başlangıçta Tabloya Kaydetmez, Ancak Burada Kaydediyor
        /// <summary>
        /// Writes one entered payment row to RestPaymentTrans under ReceiptNo and TransDate.
        /// </summary>
        private void SavePaymentTrans(Int32 RowNo)
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand PaymentCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(PaymentCommand);
                PaymentCommand.CommandText = "Insert into RestPaymentTrans(ReceiptNo, TransDate, PaymentKind, CashBoxCode, BankCode, ProvisionCode, PaymentAmount) Values(@ReceiptNo, @TransDate, @PaymentKind, @CashBoxCode, @BankCode, @ProvisionCode, @PaymentAmount)";
                PaymentCommand.Parameters.AddWithValue("@ReceiptNo", this.ReceiptNo);
                PaymentCommand.Parameters.AddWithValue("@TransDate", TransDate);
                PaymentCommand.Parameters.AddWithValue("@PaymentKind", aDataSet.Tables[0].Rows[RowNo]["PaymentKind"].ToString());
                // Columns the row never set are DBNull, whose ToString gives an empty string, so a
                // cash row stores empty bank and provision codes, and the other way round for a
                // slip.
                PaymentCommand.Parameters.AddWithValue("@CashBoxCode", aDataSet.Tables[0].Rows[RowNo]["CashBoxCode"].ToString());
                PaymentCommand.Parameters.AddWithValue("@BankCode", aDataSet.Tables[0].Rows[RowNo]["BankCode"].ToString());
                PaymentCommand.Parameters.AddWithValue("@ProvisionCode", aDataSet.Tables[0].Rows[RowNo]["ProvisionCode"].ToString());
                PaymentCommand.Parameters.AddWithValue("@PaymentAmount", Convert.ToDouble(aDataSet.Tables[0].Rows[RowNo]["PaymentAmount"].ToString()));
                PaymentCommand.ExecuteNonQuery();
                PaymentCommand.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Writes a cash-box entry of type "G" for one cash payment row and, when mirroring is on,
        /// the matching customer "A" entry with kind "Nakit".
        /// </summary>
        private void InsertCashTrans(Int32 RowNo)
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand CashCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(CashCommand);
                CashCommand.CommandText = "Insert into CashTrans (Code, AppCode, DocNo, TransDate, Total, TransMoneyType, TransType, Description, WriteUser)Values (@Code, @AppCode, @DocNo, @TransDate, @Total, @TransMoneyType, @TransType, @Description, @WriteUser)";
                CashCommand.Parameters.AddWithValue("@Code", aDataSet.Tables[0].Rows[RowNo]["CashBoxCode"].ToString());
                // AppCode "RST" + ReceiptNo and DocNo ReceiptNo link this entry to the bill, the
                // same as in every other writer here.
                CashCommand.Parameters.AddWithValue("@AppCode", "RST" + ReceiptNo);
                CashCommand.Parameters.AddWithValue("@DocNo", ReceiptNo);
                CashCommand.Parameters.AddWithValue("@TransDate", Convert.ToDateTime(TransDate).ToShortDateString());
                CashCommand.Parameters.AddWithValue("@Total", Convert.ToDouble(aDataSet.Tables[0].Rows[RowNo]["PaymentAmount"].ToString()));
                CashCommand.Parameters.AddWithValue("@TransMoneyType", 0);
                CashCommand.Parameters.AddWithValue("@TransType", "G");
                CashCommand.Parameters.AddWithValue("@Description", this.ReceiptNo + " Nolu Adisyon Fişi İle Satış.");
                CashCommand.Parameters.AddWithValue("@WriteUser", global.CurrentUser);
                CashCommand.ExecuteNonQuery();
                CashCommand.Dispose();
                // This customer entry sits inside the connection check and after the cash insert,
                // so if the cash insert throws, the mirror entry is not written either.
                if (IsInsertPresentTrans) { InsertPresentTrans("A","Nakit",Convert.ToDouble(aDataSet.Tables[0].Rows[RowNo]["PaymentAmount"].ToString()));}
            }
        }
        #region InsertPosTrans
        /// <summary>
        /// Turns one slip payment into bank ledger entries using the provision's settlement delay
        /// and deduction rate.
        /// </summary>
        private void InsertPosTrans(Int32 RowNo)
        {
            String BankCode = aDataSet.Tables[0].Rows[RowNo]["BankCode"].ToString();
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand BankCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(BankCommand);
                BankCommand.CommandText = "Select Interruption, PaymentTime from Provision where Code=@Code and BankCode=@BankCode";
                BankCommand.Parameters.AddWithValue("@Code", aDataSet.Tables[0].Rows[RowNo]["ProvisionCode"].ToString());
                BankCommand.Parameters.AddWithValue("@BankCode", BankCode);
                FbDataReader BankReader = BankCommand.ExecuteReader();
                if (BankReader != null)
                {
                    BankReader.Read();
                    BankCommand.Parameters.Clear();
                    // The first matching provision row supplies the values, so Code and BankCode
                    // are expected to identify a Provision row.
                    Double PaymentTime = Convert.ToDouble(BankReader["PaymentTime"].ToString());
                    Double Interruption = Convert.ToDouble(BankReader["Interruption"].ToString());
                    BankReader.Close();
                    if (IsInsertPresentTrans) 
                    { 
                        InsertPresentTrans("A","Slip",Convert.ToDouble(aDataSet.Tables[0].Rows[RowNo]["PaymentAmount"].ToString())); 
                    }
                    // The full payment goes to the bank as a "G" entry whose FixDate is the
                    // receipt date plus PaymentTime days. Example: PaymentTime 30 dates it 30 days
                    // later.
                    this.InsertBankTrans(BankCode, "G", Convert.ToDateTime(TransDate).AddDays(PaymentTime), "Slip", this.ReceiptNo + " Nolu Adisyon Fişi İle Satış.", Convert.ToDouble(aDataSet.Tables[0].Rows[RowNo]["PaymentAmount"].ToString()));
                    if (Interruption > 0)
                    {
                        // A positive Interruption adds an "Ç" deduction of Amount × Interruption /
                        // 100 on the same FixDate. Example: 200 at 2 gives 4, so the bank nets
                        // 196.
                        this.InsertBankTrans(BankCode, "Ç", Convert.ToDateTime(TransDate).AddDays(PaymentTime), "Provizyon", this.ReceiptNo + " Nolu Adisyon Fişi Kesintisidir.", (Convert.ToDouble(aDataSet.Tables[0].Rows[RowNo]["PaymentAmount"].ToString()) * Interruption) / 100);
                    }
                }
                BankReader.Dispose();
                BankCommand.Dispose();
            }
        }
        #endregion
        #region InsertBankTrans
        /// <summary>
        /// Inserts one BankTrans row; the callers choose the direction ("G" or "Ç"), the settlement
        /// date and the kind.
        /// </summary>
        private void InsertBankTrans(String BankCode, String TransType, DateTime FixDate, String TransKind, String Description, Double Amount)
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand BankCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(BankCommand);
                BankCommand.CommandText = "Insert into BankTrans(Code, Name, AppCode, DocNo, TransAmount, TransMoneyType, TransType, TransDate, FixDate, TransKind, Description,WriteUser) Values (@Code, @Name, @AppCode, @DocNo, @TransAmount, @TransMoneyType, @TransType, @TransDate, @FixDate, @TransKind, @Description, @WriteUser)";
                BankCommand.Parameters.AddWithValue("@Code", BankCode);
                // The bank name is looked up again from its code so the ledger row carries both.
                BankCommand.Parameters.AddWithValue("@Name", frmMainForm.GetSearchFieldValue("BankCard", "Name", "Code", BankCode));
                BankCommand.Parameters.AddWithValue("@AppCode", "RST" + ReceiptNo);
                BankCommand.Parameters.AddWithValue("@DocNo", ReceiptNo);
                BankCommand.Parameters.AddWithValue("@TransAmount", Amount);
                BankCommand.Parameters.AddWithValue("@TransMoneyType", 0);
                BankCommand.Parameters.AddWithValue("@TransType", TransType);
                BankCommand.Parameters.AddWithValue("@TransDate", Convert.ToDateTime(TransDate).ToShortDateString());
                BankCommand.Parameters.AddWithValue("@FixDate", FixDate.ToShortDateString());
                BankCommand.Parameters.AddWithValue("@TransKind", TransKind);
                BankCommand.Parameters.AddWithValue("@Description", Description);
                BankCommand.Parameters.AddWithValue("@WriteUser", global.CurrentUser);
                BankCommand.ExecuteNonQuery();
                BankCommand.Dispose();
            }
        }
        #endregion
        #region InsertPresentTrans
        /// <summary>
        /// Inserts one customer-account entry; callers pass "A" for each collected payment and "B"
        /// for the charged amount, and Amount fills both Total and ContinuousAmount.
        /// </summary>
        private void InsertPresentTrans(String TransType, String PresentTrans, Double Amount)
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand PresentCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(PresentCommand);
                PresentCommand.CommandText = "Insert into PresentTrans(Code, Title, AppCode, DocNo, TransType, PresentTrans, Total, TransMoneyType, Description, TransDate, FixDate, ContinuousAmount, WriteUser) Values (@Code, @Title, @AppCode, @DocNo, @TransType, @PresentTrans, @Total, @TransMoneyType, @Description, @TransDate, @FixDate, @ContinuousAmount, @WriteUser)";
                PresentCommand.Parameters.AddWithValue("@Code", this.PresentCode);
                PresentCommand.Parameters.AddWithValue("@Title", this.PresentTitle);
                PresentCommand.Parameters.AddWithValue("@AppCode", "RST" + ReceiptNo);
                PresentCommand.Parameters.AddWithValue("@DocNo", ReceiptNo);
                PresentCommand.Parameters.AddWithValue("@TransType", TransType);
                PresentCommand.Parameters.AddWithValue("@PresentTrans", PresentTrans);
                PresentCommand.Parameters.AddWithValue("@Total", Amount);
                PresentCommand.Parameters.AddWithValue("@TransMoneyType", 0);
                PresentCommand.Parameters.AddWithValue("@Description", this.ReceiptNo + " Nolu Adisyon Fişi İle Satış.");
                PresentCommand.Parameters.AddWithValue("@TransDate", Convert.ToDateTime(TransDate).ToShortDateString());
                // FixDate is the receipt date itself, unlike bank entries, which are shifted by
                // the provision's PaymentTime.
                PresentCommand.Parameters.AddWithValue("@FixDate", Convert.ToDateTime(TransDate).ToShortDateString());
                PresentCommand.Parameters.AddWithValue("@ContinuousAmount", Amount);
                PresentCommand.Parameters.AddWithValue("@WriteUser", global.CurrentUser);
                PresentCommand.ExecuteNonQuery();
                PresentCommand.Dispose();
            }
        }
        #endregion

        #region private void InsertStockTrans()
        /// <summary>
        /// Writes one "Ç" stock movement per line of the main form's order table, using the
        /// receipt, customer and depot.
        /// </summary>
        private void InsertStockTrans()
        {
            if (frmMainForm.CheckConnectionDB())
            {
                FbCommand StockCommand = new FbCommand();
                frmMainForm.CheckCommandConnectionTransaction(StockCommand);
                StockCommand.CommandText = "Insert into StockTrans(Code, StockName, AppCode, DocNo, PresentCode, PresentTitle, TransDate, Piece, Price, Total,GeneralTotal, TransmoneyType, TransType, Description, Depot, WriteUser) values (@Code, @StockName, @AppCode, @DocNo, @PresentCode, @PresentTitle, @TransDate, @Piece, @Price, @Total,@GeneralTotal,@TransmoneyType, @TransType, @Description, @Depot, @WriteUser)";
                // Reads frmMainForm.aDataSet, so the main form's order table for this bill must
                // still be loaded when closing.
                Int32 TableRowCount = frmMainForm.aDataSet.Tables[0].Rows.Count;
                for (int i = 0; i < TableRowCount; i++)
                {
                    // Only lines whose "İptal" column is "Hayır" are written; any other value
                    // skips the line.
                    if (frmMainForm.aDataSet.Tables[0].Rows[i]["İptal"].ToString() == "Hayır")
                    {
                        StockCommand.Parameters.AddWithValue("@Code", frmMainForm.aDataSet.Tables[0].Rows[i]["Ürün Kodu"].ToString());
                        StockCommand.Parameters.AddWithValue("@StockName", frmMainForm.aDataSet.Tables[0].Rows[i]["Ürün Adı"].ToString());
                        StockCommand.Parameters.AddWithValue("@AppCode", "RST" + this.ReceiptNo);
                        StockCommand.Parameters.AddWithValue("@DocNo", this.ReceiptNo);
                        StockCommand.Parameters.AddWithValue("@PresentCode", this.PresentCode);
                        StockCommand.Parameters.AddWithValue("@PresentTitle", this.PresentTitle);
                        StockCommand.Parameters.AddWithValue("@TransDate", Convert.ToDateTime(TransDate).ToShortDateString());
                        StockCommand.Parameters.AddWithValue("@TransType", "Ç");
                        StockCommand.Parameters.AddWithValue("@Piece", Convert.ToDouble(frmMainForm.aDataSet.Tables[0].Rows[i]["Miktar"].ToString()));
                        StockCommand.Parameters.AddWithValue("@Price", Convert.ToDouble(frmMainForm.aDataSet.Tables[0].Rows[i]["Fiyat"].ToString()));
                        StockCommand.Parameters.AddWithValue("@Total", Convert.ToDouble(frmMainForm.aDataSet.Tables[0].Rows[i]["Tutar"].ToString()));
                        StockCommand.Parameters.AddWithValue("@GeneralTotal", Convert.ToDouble(frmMainForm.aDataSet.Tables[0].Rows[i]["Tutar"].ToString()));
                        StockCommand.Parameters.AddWithValue("@TransMoneyType", 0);
                        StockCommand.Parameters.AddWithValue("@Description", this.ReceiptNo + " Nolu Adisyon Fişe İle Satış.");
                        StockCommand.Parameters.AddWithValue("@Depot", global.DepotCode);
                        StockCommand.Parameters.AddWithValue("@Writeuser", global.CurrentUser);
                        StockCommand.ExecuteNonQuery();
                        // The parameters are cleared after each insert because the same command is
                        // reused and the next line re-adds all of them.
                        StockCommand.Parameters.Clear();
                    }
                }
                StockCommand.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Choosing a POS code asks for the slip amount and adds a "Slip" row while something is
        /// still owed.
        /// </summary>
        private void cmbPos_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtRemainder.Text))
            {
                if (Convert.ToDouble(this.txtRemainder.Text) > 0)
                {
                    InsertPayment(GetInputValue("Tutar Girişi", "Ödeme Tutarını Giriniz :"));
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.SetMoneyOver();
        }

        /// <summary>
        /// Turns an overpayment into a tip by writing the negated remainder into the tip box, which
        /// fires TextChanged. Example: tip 0 and remainder −15 sets the tip to 15, and the
        /// remainder becomes 0.
        /// </summary>
        private void SetMoneyOver() 
        {
            if (Convert.ToDouble(this.txtRemainder.Text) < 0)
            {
                // The tip box is overwritten, not added to: with a 5 tip and a remainder of −15 it
                // becomes 15, and the remainder becomes −5.
                this.txtBaksheeshAmount.Text = (Convert.ToDouble(this.txtRemainder.Text) * -1).ToString();
            }
        }

    }
}
