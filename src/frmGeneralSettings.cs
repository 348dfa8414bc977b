/*
 * A settings form that reads a fixed sequence of "key=value" lines from global.SettingsFile into
 * shared global fields and its own controls, then uses them to fill combo boxes from Firebird
 * databases. On load it reopens global.CompanyConnection if needed, then fills the firm list, the
 * work years for the chosen firm, and the depot codes from global.PremiumConnection, in that
 * order. The static aCommand is shared by the firm and year queries, so FillFirmValues must set
 * its transaction before FillWorksYear runs. Saving copies control values into the globals and
 * writes them back in the same line order the loader expects.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
    public class frmGeneralSettings: System.Windows.Forms.Form
    {
        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;        
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtServerIP;
        public static FbCommand aCommand;
        private FbDataReader aReader;
        private System.Windows.Forms.ComboBox cmbFirmList;
        private System.Windows.Forms.TextBox txtPremiumPath;
        private System.Windows.Forms.ComboBox cmbWorkYear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPortNo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel pnlWaitProgress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkIsRemember;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbDepotCode;
        private System.Windows.Forms.TextBox txtCashMachineIP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbProductListKind;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbPrintKind;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// True only for the duration of button1_Click; it turns on the wait panel and the success
        /// message in ConnectFirmDB.
        /// </summary>
        private bool IsShowConnectMessage=false;
        /// <summary>
        /// Holds the outcome of the last connection attempt and is returned unchanged when the
        /// server or path box is empty.
        /// </summary>
        private bool IsConnectCompanyDB = false;

        /// <summary>
        /// Set to true only by button4_Click just before closing; button3_Click closes without
        /// setting it, so the two exits can be told apart.
        /// </summary>
        public static bool IsAppTerminate = false;

        /// <summary>        
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmGeneralSettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void frmGeneralSettings_Load(object sender, System.EventArgs e)
        {
            // Centres the form vertically; the integer division runs before the conversion, so the
            // rounding has no effect, e.g. screen 320 and form 268 give (320-268)/2 = 26.
            this.Top = Convert.ToInt16(Math.Round(Convert.ToDouble((Screen.PrimaryScreen.Bounds.Height - this.Size.Height) / 2)));

            // Runs first so global.WorkFirm and global.WorkYear are set before the combo texts
            // below are restored from them.
            LoadGeneralSettings();

            aCommand = new FbCommand();
            if (global.CompanyConnection != null)
            {
                // A connection that is not Open is closed first so Open starts from a known state;
                // errors from the Close are ignored.
                if (global.CompanyConnection.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        global.CompanyConnection.Close();
                    }
                    catch (Exception)
                    {
                    }                    

                    try
                    {
                        global.CompanyConnection.Open();
                    }
                    catch
                    {                        
                        // On failure the form still opens; the State check below then skips all
                        // list filling.
                        MessageBox.Show("Veritabanı Bağlantısı Kurulamadı.");
                    }
                }

                aCommand.Connection = global.CompanyConnection;

                if (global.CompanyConnection.State == System.Data.ConnectionState.Open)
                {
                    // Order matters: FillWorksYear queries by cmbFirmList.Text, so the firm text
                    // is restored before the years are loaded, and the year text only after its
                    // list exists.
                    FillFirmValues();

                    cmbFirmList.Text = global.WorkFirm;
                    FillWorksYear();
                    cmbWorkYear.Text = global.WorkYear;
                    FillDepotList();
                }
            }
        }

        /// <summary>
        /// Values are matched by line position, not by key, so the line order here must equal the
        /// write order in SaveGeneralSettings; when the file does not exist, nothing changes.
        /// </summary>
        public void LoadGeneralSettings()
        {
            if (File.Exists(global.SettingsFile) == true)
            {
                StreamReader oreader = File.OpenText(global.SettingsFile);
                txtServerIP.Text = SectionParseValue(oreader.ReadLine());
                txtPremiumPath.Text = SectionParseValue(oreader.ReadLine());
                
                global.ServerIP = txtServerIP.Text;
                global.PremiumPath = txtPremiumPath.Text;

                global.WorkFirm = SectionParseValue(oreader.ReadLine());
                global.WorkYear = SectionParseValue(oreader.ReadLine());
                global.PortNo = SectionParseValue(oreader.ReadLine());
                global.CurrentUser = SectionParseValue(oreader.ReadLine());
                global.Pass = SectionParseValue(oreader.ReadLine());
                // The password is kept protected for this user; a file that holds it plain is read as it is.
                try { global.Pass = System.Text.Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(global.Pass), null, DataProtectionScope.CurrentUser)); }
                catch { }

                string zIsAutoLogin= SectionParseValue(oreader.ReadLine());

                // An empty value leaves global.IsAutoLogin as it was; the file holds "True" or
                // "False" as written by Convert.ToString.
                if (string.IsNullOrEmpty(zIsAutoLogin) == false)
                {
                    global.IsAutoLogin = Convert.ToBoolean(zIsAutoLogin);
                }

                global.DepotCode = SectionParseValue(oreader.ReadLine());
                global.CashMachineIP = SectionParseValue(oreader.ReadLine());

                string zProductListKind = SectionParseValue(oreader.ReadLine());

                if (string.IsNullOrEmpty(zProductListKind) == false)
                {
                    // Out-of-range or non-numeric text falls back to 0, e.g. "300" overflows a
                    // byte and "x" fails to parse.
                    try
                    {
                        global.ProductListKind = Convert.ToByte(zProductListKind);
                    }
                    catch
                    {
                        global.ProductListKind = 0;
                    }
                }                

                string zPrintKind = SectionParseValue(oreader.ReadLine());

                if (string.IsNullOrEmpty(zPrintKind) == false)
                {
                    try
                    {
                        global.PrintKind = Convert.ToByte(zPrintKind);
                    }
                    catch
                    {
                        global.PrintKind = 0;
                    }
                }
                
                // The stored byte is used directly as an item index; the two items added in
                // InitializeComponent sit at 0 and 1.
                cmbProductListKind.SelectedIndex = global.ProductListKind;
                cmbPrintKind.SelectedIndex = global.PrintKind;

                cmbFirmList.Text = global.WorkFirm;
                cmbWorkYear.Text = global.WorkYear;
                txtPortNo.Text = global.PortNo;
                txtCashMachineIP.Text = global.CashMachineIP;

                // The reader is closed only after every line has been read.
                oreader.Close();
                
                chkIsRemember.Checked = global.IsAutoLogin;
            }
        }

        /// <summary>
        /// Returns the text after the first '=' so values that contain '=' stay whole: "Pass=ab=="
        /// gives "ab==". Text without '=' gives an empty string.
        /// </summary>
        private string SectionParseValue(string Value)
        {
            int EqualPosition;

            if (global.IsEmptyStrValue(Value) == true)
            {
                return string.Empty;
            }

            if (Value!="")
            {
                EqualPosition = Value.IndexOf("=");

                if (EqualPosition>-1)
                {
                    // Length is the rest of the string: for "A=B", EqualPosition 1 and length 3
                    // give Substring(2, 1) = "B".
                    return Value.Substring(EqualPosition + 1, Value.Length - EqualPosition - 1);
                }
                return string.Empty;
            }
            else
            {
                return string.Empty;
            }
            
        }
        
        private void button2_Click(object sender, System.EventArgs e)
        {            
            // SaveGeneralSettings writes only from the globals, so the control values are copied
            // into them first.
            SetGlobalVariables();
            SaveGeneralSettings(true);                      
        }

        private void SetGlobalVariables()
        {
            global.ServerIP = txtServerIP.Text;
            global.CashMachineIP = txtCashMachineIP.Text;

            global.PremiumPath = txtPremiumPath.Text;

            global.WorkFirm = cmbFirmList.Text;
            global.WorkYear = cmbWorkYear.Text;            
            global.PortNo = txtPortNo.Text;
            global.IsAutoLogin = chkIsRemember.Checked;
            global.DepotCode = cmbDepotCode.Text;
            // SelectedIndex is -1 when nothing is selected; Math.Max turns that into 0 before the
            // byte conversion.
            global.ProductListKind = Convert.ToByte(Math.Max(0, cmbProductListKind.SelectedIndex));
            global.PrintKind = Convert.ToByte(Math.Max(0, cmbPrintKind.SelectedIndex));

            if (global.ProductListKind < 0)
                global.ProductListKind = 0;
        }

        /// <summary>
        /// The StreamWriter replaces the whole file. global.CurrentUser has no control on this
        /// form, so it is written back as it was loaded.
        /// </summary>
        public void SaveGeneralSettings(bool IsShowMessage)
        {
            StreamWriter osw = new StreamWriter(global.SettingsFile);

            osw.WriteLine("ServerIP=" + global.ServerIP);
            osw.WriteLine("PremiumPath=" + global.PremiumPath);

            osw.WriteLine("DefaultFirm=" + global.WorkFirm);
            osw.WriteLine("DefaultWorksYear=" + global.WorkYear);
            osw.WriteLine("TCPPort=" + global.PortNo);
            osw.WriteLine("UserName=" + global.CurrentUser);
            // The password is encrypted with DPAPI for the current user and stored as Base64; a
            // null password is saved as an encrypted empty string.
            osw.WriteLine("Pass=" + Convert.ToBase64String(ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(global.Pass ?? string.Empty), null, DataProtectionScope.CurrentUser)));
            osw.WriteLine("IsAutoLogin=" + Convert.ToString(global.IsAutoLogin));
            osw.WriteLine("DepotCode=" + global.DepotCode);
            osw.WriteLine("CashMachineIP=" + global.CashMachineIP);
            osw.WriteLine("ProductListKind=" + global.ProductListKind.ToString());
            osw.WriteLine("PrintKind=" + global.PrintKind.ToString());            

            osw.Close();

            if (IsShowConnectMessage)
            {
                global.WorkFirm = cmbFirmList.Text;
                global.WorkYear = cmbWorkYear.Text;            
            }

            if (IsShowMessage)
            {
                MessageBox.Show("Ayarlarınız Kaydedildi.");
            }
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The firm list is refilled only when the connection succeeds, so a failed attempt leaves
        /// the earlier list in place.
        /// </summary>
        private void ConnectOrganization()
        {
            if (IsShowConnectMessage)
            {
                pnlWaitProgress.Visible = true;
            }
            
            if (ConnectFirmDB()) FillFirmValues();
        }
                
        private bool ConnectFirmDB()
        {
            if ((txtServerIP.Text != string.Empty) && (txtPremiumPath.Text != string.Empty))
            {
                string sDBFile = txtServerIP.Text + ":" + txtPremiumPath.Text + "\\" + "COMPANY" + ".FDB";
                
                string sConnStr = "User=" + global.DBUser + ";Password=" + global.DBPassword + ";Database=" + sDBFile + ";Port=3050;Dialect=3;Charset=WIN1254;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";

                if (global.CompanyConnection == null)
                    global.CompanyConnection = new FirebirdSql.Data.FirebirdClient.FbConnection(sConnStr);

                // The shared connection object is reused, so it is closed before its
                // ConnectionString is replaced.
                if (global.CompanyConnection.State.ToString() != "Closed")
                {
                    global.CompanyConnection.Close();
                }
                global.CompanyConnection.ConnectionString = sConnStr;

                try
                {
                    //Firebird veritabanına bağlanılmasını sağlar.
                    global.CompanyConnection.Open();
                    if (IsShowConnectMessage)
                    {
                        MessageBox.Show("Server Veritabanına Bağlantı Sağlandı.");                        
                    }
                    // The wait panel is hidden on both success and failure so it never stays on
                    // screen after the attempt.
                    SetInvisibleProgressPanel();
                    IsConnectCompanyDB = true;
                }
                catch
                {                    
                    MessageBox.Show("Server Veritabanına Bağlantı Kurulamadı.");
                    SetInvisibleProgressPanel();
                    IsConnectCompanyDB = false;
                }
            }
            return IsConnectCompanyDB;
        }

        /// <summary>
        /// Lists the firms linked to global.CurrentUser in AUTHORCOMPANY; it runs only on an open
        /// connection and needs aCommand to exist, as created in Load.
        /// </summary>
        private void FillFirmValues()
        {
            if (global.CompanyConnection.State.ToString() == "Open")
            {
                if (aCommand != null)
                {
                    try
                    {
                        aCommand.Connection = global.CompanyConnection;
                        // Reuses the global transaction unless none exists or it belongs to a
                        // different connection object, and stores any new one for later queries.
                        if (global.CompanyTransaction == null || global.CompanyTransaction.Connection != global.CompanyConnection)
                        {
                            global.CompanyTransaction = global.CompanyConnection.BeginTransaction();
                        }

                        aCommand.Transaction = global.CompanyTransaction;
                        aCommand.CommandText = "SELECT COMPANY FROM AUTHORCOMPANY WHERE CODE=@CODE";

                        aCommand.Parameters.AddWithValue("@CODE", global.CurrentUser);
                        aReader = aCommand.ExecuteReader();

                        if (aReader != null)
                        {
                            cmbFirmList.Items.Clear();
                            while (aReader.Read())
                            {
                                cmbFirmList.Items.Add(aReader["COMPANY"].ToString());
                            }
                            aReader.Close();
                        }
                        aCommand.Parameters.Clear();
                    }
                    catch
                    {
                        // The reader and parameters are released on failure too, so the shared
                        // command can be used again by FillWorksYear.
                        if (aReader != null) aReader.Close();
                        aCommand.Parameters.Clear();
                        MessageBox.Show("Firma Listesi Yüklenemedi.");
                    }
                }
            }
        }        

        private void cmbFirmList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reloads the years each time the firm selection changes, but only when the company
            // connection is not closed.
            if (global.CompanyConnection.State.ToString() != "Closed")
            {
                FillWorksYear();
            }
        }

        /// <summary>
        /// Relies on the Connection and Transaction already set on the shared aCommand by Load and
        /// FillFirmValues; the firm combo text is used as the CODE filter.
        /// </summary>
        private void FillWorksYear()
        {
            if (aCommand != null)
            {
                aCommand.CommandText = "SELECT WORKSYEAR FROM WORKSYEAR WHERE CODE=@CODE";

                aCommand.Parameters.AddWithValue("@CODE", cmbFirmList.Text);
                aReader = aCommand.ExecuteReader();

                if (aReader != null)
                {
                    cmbWorkYear.Items.Clear();
                    while (aReader.Read())
                    {
                        cmbWorkYear.Items.Add(aReader["WORKSYEAR"].ToString());
                    }
                    aReader.Close();
                    aCommand.Parameters.Clear();
                }
            }
        }

        private void FillDepotList()
        {
            // Uses the separate premium connection and its transaction with a command of its own,
            // leaving the shared aCommand untouched.
            if (global.PremiumConnection.State == System.Data.ConnectionState.Open)
            {
                FbCommand tmpCommand = new FbCommand();
                tmpCommand.Connection = global.PremiumConnection;
                tmpCommand.Transaction = global.PremiumTransaction;

                cmbDepotCode.Items.Clear();
                tmpCommand.CommandText = "Select Code from DepotCard";

                FbDataReader tmpDataReader = tmpCommand.ExecuteReader();

                if (tmpDataReader != null)
                {
                    while (tmpDataReader.Read())
                    {
                        cmbDepotCode.Items.Add(tmpDataReader["Code"].ToString());
                    }
                }
                tmpDataReader.Dispose();
                tmpCommand.Dispose();
            }

            // Runs even when the connection is not open, so a saved depot code is still selected
            // if it is already in the list; otherwise the selection stays as it was.
            if (cmbDepotCode.Items.IndexOf(global.DepotCode) > -1)
            {
                cmbDepotCode.SelectedIndex= cmbDepotCode.Items.IndexOf(global.DepotCode);
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // The flag is reset right after the call, so automatic connections stay silent.
            IsShowConnectMessage = true;
            ConnectOrganization();
            IsShowConnectMessage = false;
        }

        private void SetInvisibleProgressPanel()
        {
            if (pnlWaitProgress.Visible)
            {
                pnlWaitProgress.Visible = false;
            }
        }
        
        public string GetFirmDatabaseFile()
        {
            string zSlash = "\\";
            return global.ServerIP + ":" + global.PremiumPath + zSlash + global.WorkFirm + zSlash + global.WorkYear + zSlash + "ISYS" + ".FDB";
        }

        /// <summary>
        /// Reads the whole file as UTF-8; a missing file makes the StreamReader constructor throw
        /// FileNotFoundException.
        /// </summary>
        public string FileToStringConvert(string FileName)
        {
            string strCoVal="";
            using (StreamReader Sr = new StreamReader(FileName, System.Text.Encoding.UTF8))
            {
                strCoVal = Sr.ReadToEnd();
                Sr.Close();
            }
            return strCoVal;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The flag is set before Close so it is already true by the time the form has closed.
            IsAppTerminate = true;

            this.Close();
        }
                
        #region Windows Form Designer generated code

        #endregion
    

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are disposed here; the connections live in global and stay
            // open.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
                
                
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout: cmbProductListKind items 0 and 1 match the stored ProductListKind byte.
        /// cmbPrintKind and its label are hidden, yet PrintKind is still loaded and saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.cmbFirmList = new System.Windows.Forms.ComboBox();
            this.txtPremiumPath = new System.Windows.Forms.TextBox();
            this.cmbWorkYear = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.pnlWaitProgress = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.chkIsRemember = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbDepotCode = new System.Windows.Forms.ComboBox();
            this.txtCashMachineIP = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbProductListKind = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbPrintKind = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlWaitProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 14);
            this.label1.Text = "Sunucu IP";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(5, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.Text = "Premium Dizini";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(5, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 14);
            this.label3.Text = "Çalışılan Firma";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(5, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 14);
            this.label4.Text = "Çalışma Yılı";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtServerIP
            // 
            this.txtServerIP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtServerIP.Location = new System.Drawing.Point(92, 6);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(133, 19);
            this.txtServerIP.TabIndex = 7;
            // 
            // cmbFirmList
            // 
            this.cmbFirmList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbFirmList.Location = new System.Drawing.Point(92, 69);
            this.cmbFirmList.Name = "cmbFirmList";
            this.cmbFirmList.Size = new System.Drawing.Size(133, 20);
            this.cmbFirmList.TabIndex = 8;
            this.cmbFirmList.SelectedIndexChanged += new System.EventHandler(this.cmbFirmList_SelectedIndexChanged);
            // 
            // txtPremiumPath
            // 
            this.txtPremiumPath.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPremiumPath.Location = new System.Drawing.Point(92, 48);
            this.txtPremiumPath.Name = "txtPremiumPath";
            this.txtPremiumPath.Size = new System.Drawing.Size(133, 19);
            this.txtPremiumPath.TabIndex = 8;
            // 
            // cmbWorkYear
            // 
            this.cmbWorkYear.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbWorkYear.Location = new System.Drawing.Point(92, 91);
            this.cmbWorkYear.Name = "cmbWorkYear";
            this.cmbWorkYear.Size = new System.Drawing.Size(133, 20);
            this.cmbWorkYear.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(5, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 14);
            this.label5.Text = "TCP Port";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPortNo
            // 
            this.txtPortNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPortNo.Location = new System.Drawing.Point(92, 113);
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(133, 19);
            this.txtPortNo.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(65, 245);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 20);
            this.button1.TabIndex = 18;
            this.button1.Text = "Bağlan";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 245);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(49, 20);
            this.button2.TabIndex = 19;
            this.button2.Text = "Kaydet";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(121, 245);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(50, 20);
            this.button3.TabIndex = 20;
            this.button3.Text = "Kapat";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // pnlWaitProgress
            // 
            this.pnlWaitProgress.BackColor = System.Drawing.SystemColors.GrayText;
            this.pnlWaitProgress.Controls.Add(this.label8);
            this.pnlWaitProgress.Location = new System.Drawing.Point(11, 239);
            this.pnlWaitProgress.Name = "pnlWaitProgress";
            this.pnlWaitProgress.Size = new System.Drawing.Size(216, 0);
            this.pnlWaitProgress.Visible = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.label8.Location = new System.Drawing.Point(5, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(204, 27);
            this.label8.Text = "Veritabanı Bağlantısı Kuruluyor, Lütfen Bekleyiniz..";
            // 
            // chkIsRemember
            // 
            this.chkIsRemember.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chkIsRemember.Location = new System.Drawing.Point(5, 218);
            this.chkIsRemember.Name = "chkIsRemember";
            this.chkIsRemember.Size = new System.Drawing.Size(190, 15);
            this.chkIsRemember.TabIndex = 13;
            this.chkIsRemember.Text = "Açılışta Kullanıcı Bilgilerimi Hatırla";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(177, 245);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(50, 20);
            this.button4.TabIndex = 26;
            this.button4.Text = "Çıkış";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(3, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 14);
            this.label6.Text = "Varsayılan Depo";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbDepotCode
            // 
            this.cmbDepotCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbDepotCode.Location = new System.Drawing.Point(92, 134);
            this.cmbDepotCode.Name = "cmbDepotCode";
            this.cmbDepotCode.Size = new System.Drawing.Size(133, 20);
            this.cmbDepotCode.TabIndex = 13;
            // 
            // txtCashMachineIP
            // 
            this.txtCashMachineIP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtCashMachineIP.Location = new System.Drawing.Point(92, 27);
            this.txtCashMachineIP.Name = "txtCashMachineIP";
            this.txtCashMachineIP.Size = new System.Drawing.Size(133, 19);
            this.txtCashMachineIP.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(5, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 14);
            this.label7.Text = "Kasa Bilg. IP";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbProductListKind
            // 
            this.cmbProductListKind.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbProductListKind.Items.Add("Liste");
            this.cmbProductListKind.Items.Add("Buton");
            this.cmbProductListKind.Location = new System.Drawing.Point(92, 157);
            this.cmbProductListKind.Name = "cmbProductListKind";
            this.cmbProductListKind.Size = new System.Drawing.Size(133, 20);
            this.cmbProductListKind.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(0, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 14);
            this.label9.Text = "Ürün Seçme Şek.";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbPrintKind
            // 
            this.cmbPrintKind.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbPrintKind.Items.Add("Toplu Yazdır");
            this.cmbPrintKind.Items.Add("Seçimle Yazdır");
            this.cmbPrintKind.Location = new System.Drawing.Point(92, 183);
            this.cmbPrintKind.Name = "cmbPrintKind";
            this.cmbPrintKind.Size = new System.Drawing.Size(133, 20);
            this.cmbPrintKind.TabIndex = 34;
            this.cmbPrintKind.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(0, 186);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 14);
            this.label10.Text = "Yazdırma Şekli";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label10.Visible = false;
            // 
            // frmGeneralSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.cmbPrintKind);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbProductListKind);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCashMachineIP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbDepotCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.chkIsRemember);
            this.Controls.Add(this.pnlWaitProgress);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtPortNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbWorkYear);
            this.Controls.Add(this.txtPremiumPath);
            this.Controls.Add(this.cmbFirmList);
            this.Controls.Add(this.txtServerIP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmGeneralSettings";
            this.Text = "Genel Ayarlar";
            this.Load += new System.EventHandler(this.frmGeneralSettings_Load);
            this.pnlWaitProgress.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
