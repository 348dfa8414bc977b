namespace GallaRex {
    partial class frmAccountClose {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Bu metot tasarımcı desteği için gereklidir.
        /// Metodun içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent() {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCloseAccount = new System.Windows.Forms.Button();
            this.pnlCashBox = new System.Windows.Forms.Panel();
            this.cmbCashBoxList = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPaymentKindList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRemainder = new System.Windows.Forms.TextBox();
            this.txtPaymentAmount = new System.Windows.Forms.TextBox();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.txtBaksheeshAmount = new System.Windows.Forms.TextBox();
            this.txtDiscountAmount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlBank = new System.Windows.Forms.Panel();
            this.cmbPos = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdPaymentList = new System.Windows.Forms.DataGrid();
            this.PaymentList = new System.Windows.Forms.DataGridTableStyle();
            this.PaymentKind = new System.Windows.Forms.DataGridTextBoxColumn();
            this.PaymentAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.CashBoxCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.BankCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.ProvisionCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlCashBox.SuspendLayout();
            this.pnlBank.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 268);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.btnCloseAccount);
            this.tabPage1.Controls.Add(this.pnlCashBox);
            this.tabPage1.Controls.Add(this.cmbPaymentKindList);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.txtRemainder);
            this.tabPage1.Controls.Add(this.txtPaymentAmount);
            this.tabPage1.Controls.Add(this.txtNetAmount);
            this.tabPage1.Controls.Add(this.txtBaksheeshAmount);
            this.tabPage1.Controls.Add(this.txtDiscountAmount);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lblAmount);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.pnlBank);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 245);
            this.tabPage1.Text = "Ödeme İşlemleri";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(205, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(18, 19);
            this.button2.TabIndex = 67;
            this.button2.TabStop = false;
            this.button2.Text = "...";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(167, 198);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 20);
            this.button1.TabIndex = 55;
            this.button1.Text = "Vazgeç";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCloseAccount
            // 
            this.btnCloseAccount.Location = new System.Drawing.Point(78, 198);
            this.btnCloseAccount.Name = "btnCloseAccount";
            this.btnCloseAccount.Size = new System.Drawing.Size(88, 20);
            this.btnCloseAccount.TabIndex = 54;
            this.btnCloseAccount.Text = "Hesabı Kapat";
            this.btnCloseAccount.Click += new System.EventHandler(this.btnCloseAccount_Click);
            // 
            // pnlCashBox
            // 
            this.pnlCashBox.BackColor = System.Drawing.SystemColors.GrayText;
            this.pnlCashBox.Controls.Add(this.cmbCashBoxList);
            this.pnlCashBox.Controls.Add(this.label8);
            this.pnlCashBox.Location = new System.Drawing.Point(13, 167);
            this.pnlCashBox.Name = "pnlCashBox";
            this.pnlCashBox.Size = new System.Drawing.Size(214, 25);
            this.pnlCashBox.Visible = false;
            // 
            // cmbCashBoxList
            // 
            this.cmbCashBoxList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbCashBoxList.Location = new System.Drawing.Point(105, 2);
            this.cmbCashBoxList.Name = "cmbCashBoxList";
            this.cmbCashBoxList.Size = new System.Drawing.Size(105, 20);
            this.cmbCashBoxList.TabIndex = 25;
            this.cmbCashBoxList.SelectedValueChanged += new System.EventHandler(this.cmbCashBoxList_SelectedValueChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(1, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 14);
            this.label8.Text = "Kasa Seçiniz";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbPaymentKindList
            // 
            this.cmbPaymentKindList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbPaymentKindList.Location = new System.Drawing.Point(118, 141);
            this.cmbPaymentKindList.Name = "cmbPaymentKindList";
            this.cmbPaymentKindList.Size = new System.Drawing.Size(105, 20);
            this.cmbPaymentKindList.TabIndex = 40;
            this.cmbPaymentKindList.SelectedValueChanged += new System.EventHandler(this.cmbPaymentKindList_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(14, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 14);
            this.label1.Text = "Ödeme Türü";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Location = new System.Drawing.Point(14, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(209, 2);
            // 
            // txtRemainder
            // 
            this.txtRemainder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtRemainder.Location = new System.Drawing.Point(118, 114);
            this.txtRemainder.Name = "txtRemainder";
            this.txtRemainder.ReadOnly = true;
            this.txtRemainder.Size = new System.Drawing.Size(105, 19);
            this.txtRemainder.TabIndex = 39;
            // 
            // txtPaymentAmount
            // 
            this.txtPaymentAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPaymentAmount.Location = new System.Drawing.Point(118, 91);
            this.txtPaymentAmount.Name = "txtPaymentAmount";
            this.txtPaymentAmount.ReadOnly = true;
            this.txtPaymentAmount.Size = new System.Drawing.Size(105, 19);
            this.txtPaymentAmount.TabIndex = 38;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtNetAmount.Location = new System.Drawing.Point(118, 68);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(105, 19);
            this.txtNetAmount.TabIndex = 37;
            // 
            // txtBaksheeshAmount
            // 
            this.txtBaksheeshAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBaksheeshAmount.Location = new System.Drawing.Point(118, 45);
            this.txtBaksheeshAmount.Name = "txtBaksheeshAmount";
            this.txtBaksheeshAmount.Size = new System.Drawing.Size(85, 19);
            this.txtBaksheeshAmount.TabIndex = 36;
            this.txtBaksheeshAmount.TextChanged += new System.EventHandler(this.txtBaksheeshAmount_TextChanged);
            this.txtBaksheeshAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBaksheeshAmount_KeyPress);
            // 
            // txtDiscountAmount
            // 
            this.txtDiscountAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtDiscountAmount.Location = new System.Drawing.Point(118, 22);
            this.txtDiscountAmount.Name = "txtDiscountAmount";
            this.txtDiscountAmount.Size = new System.Drawing.Size(105, 19);
            this.txtDiscountAmount.TabIndex = 35;
            this.txtDiscountAmount.TextChanged += new System.EventHandler(this.txtBaksheeshAmount_TextChanged);
            this.txtDiscountAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountAmount_KeyPress);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(14, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 14);
            this.label7.Text = "Bakiye";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(14, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 14);
            this.label6.Text = "Ödenen Tutar";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(14, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.Text = "Net Tutar";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(14, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 14);
            this.label4.Text = "Bahşiş Tutarı";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(14, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 14);
            this.label3.Text = "İskonto Tutarı";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.lblAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblAmount.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAmount.Location = new System.Drawing.Point(118, 3);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(105, 16);
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(14, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 14);
            this.label2.Text = "Hesap Tutarı";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlBank
            // 
            this.pnlBank.BackColor = System.Drawing.SystemColors.GrayText;
            this.pnlBank.Controls.Add(this.cmbPos);
            this.pnlBank.Controls.Add(this.label10);
            this.pnlBank.Location = new System.Drawing.Point(13, 167);
            this.pnlBank.Name = "pnlBank";
            this.pnlBank.Size = new System.Drawing.Size(214, 25);
            this.pnlBank.Visible = false;
            // 
            // cmbPos
            // 
            this.cmbPos.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbPos.Location = new System.Drawing.Point(105, 3);
            this.cmbPos.Name = "cmbPos";
            this.cmbPos.Size = new System.Drawing.Size(105, 20);
            this.cmbPos.TabIndex = 29;
            this.cmbPos.SelectedValueChanged += new System.EventHandler(this.cmbPos_SelectedValueChanged);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(14, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 14);
            this.label10.Text = "Pos Seçiniz";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdPaymentList);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(232, 242);
            this.tabPage2.Text = "Ödeme Tutarları";
            // 
            // grdPaymentList
            // 
            this.grdPaymentList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdPaymentList.Location = new System.Drawing.Point(2, 1);
            this.grdPaymentList.Name = "grdPaymentList";
            this.grdPaymentList.Size = new System.Drawing.Size(236, 268);
            this.grdPaymentList.TabIndex = 0;
            this.grdPaymentList.TableStyles.Add(this.PaymentList);
            // 
            // PaymentList
            // 
            this.PaymentList.GridColumnStyles.Add(this.PaymentKind);
            this.PaymentList.GridColumnStyles.Add(this.PaymentAmount);
            this.PaymentList.GridColumnStyles.Add(this.CashBoxCode);
            this.PaymentList.GridColumnStyles.Add(this.BankCode);
            this.PaymentList.GridColumnStyles.Add(this.ProvisionCode);
            this.PaymentList.MappingName = "PaymentList";
            // 
            // PaymentKind
            // 
            this.PaymentKind.Format = "";
            this.PaymentKind.FormatInfo = null;
            this.PaymentKind.HeaderText = "Ödeme Türü";
            this.PaymentKind.MappingName = "PaymentKind";
            this.PaymentKind.Width = 100;
            // 
            // PaymentAmount
            // 
            this.PaymentAmount.Format = "n2";
            this.PaymentAmount.FormatInfo = null;
            this.PaymentAmount.HeaderText = "Ödeme Tutarı";
            this.PaymentAmount.MappingName = "PaymentAmount";
            this.PaymentAmount.Width = 80;
            // 
            // CashBoxCode
            // 
            this.CashBoxCode.Format = "";
            this.CashBoxCode.FormatInfo = null;
            this.CashBoxCode.MappingName = "CashBoxCode";
            this.CashBoxCode.Width = 0;
            // 
            // BankCode
            // 
            this.BankCode.Format = "";
            this.BankCode.FormatInfo = null;
            this.BankCode.MappingName = "BankCode";
            this.BankCode.Width = 0;
            // 
            // ProvisionCode
            // 
            this.ProvisionCode.Format = "";
            this.ProvisionCode.FormatInfo = null;
            this.ProvisionCode.MappingName = "ProvisionCode";
            this.ProvisionCode.Width = 0;
            // 
            // frmAccountClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAccountClose";
            this.Text = "Hesap Kapatma İşlemleri";
            this.Load += new System.EventHandler(this.frmAccountClose_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlCashBox.ResumeLayout(false);
            this.pnlBank.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnlBank;
        private System.Windows.Forms.Panel pnlCashBox;
        private System.Windows.Forms.ComboBox cmbCashBoxList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbPaymentKindList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtRemainder;
        private System.Windows.Forms.TextBox txtPaymentAmount;
        private System.Windows.Forms.TextBox txtNetAmount;
        private System.Windows.Forms.TextBox txtBaksheeshAmount;
        private System.Windows.Forms.TextBox txtDiscountAmount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbPos;
        private System.Windows.Forms.Button btnCloseAccount;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGrid grdPaymentList;
        private System.Windows.Forms.DataGridTableStyle PaymentList;
        private System.Windows.Forms.DataGridTextBoxColumn PaymentKind;
        private System.Windows.Forms.DataGridTextBoxColumn PaymentAmount;
        private System.Windows.Forms.DataGridTextBoxColumn CashBoxCode;
        private System.Windows.Forms.DataGridTextBoxColumn BankCode;
        private System.Windows.Forms.DataGridTextBoxColumn ProvisionCode;
        private System.Windows.Forms.Button button2;
    }
}
