/*
 * Runs a small-screen restaurant order terminal. It loads settings, logs the user in and shows a
 * table list; choosing a table opens its bill or starts a new one. It then adds, changes, cancels,
 * prints and closes bill lines in a Firebird database, and sends short text commands over TCP to a
 * cash-desk server. Every database command runs on the shared global.PremiumConnection and the
 * single long-lived global.PremiumTransaction. Writes are committed with CommitRetaining, so that
 * one transaction stays usable for the next command. The current bill is held in the form fields
 * TransID and ReceiptNo and in the "resttransdetail" table of aDataSet, which the grid shows and
 * all line edits go through.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

#endregion

namespace GallaRex
{
	/// <summary>
	/// Main form with two full-size panels: pnlTableList for picking a table and
	/// pnlTableAccountDetail for the open bill. Switching between them is done by changing z-order,
	/// not by showing another form.
	/// </summary>
	public class frmMainForm : System.Windows.Forms.Form
	{
		#region Global Variables
		/// <summary>
		/// Holds one table, "resttransdetail", with the lines of the bill now shown. It is public
		/// and static, so other forms can reach the same rows. It is created at the end of
		/// PrepareStartupValue and must exist before any table is opened.
		/// </summary>
		public static DataSet aDataSet;
		/// <summary>
		/// Connection to the cash-desk server. ConnectSocketClient replaces it with a new
		/// TcpClient, and the print paths reconnect before each send.
		/// </summary>
		private TcpClient aSocketClient;
		private BindingSource aBind;
		/// <summary>
		/// Connection string of the firm database, built in PrepareStartupValue from the file path
		/// that the settings form returns.
		/// </summary>
		private string FBConnectStr;
        private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel pnlTableAccountDetail;
		private System.Windows.Forms.ContextMenu ctmTableAccount;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnDescription1;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DataGrid grdRestTransDetail;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTableNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblReceiptNo;
		private System.Windows.Forms.Panel pnlTableList;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ListView lstTableList;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cmbRestPlaceList;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.ContextMenu ctmDescription;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.Button btnDescription2;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Button button8;		

		private System.ComponentModel.IContainer components = null;
		private frmSplash SplashForm;
		/// <summary>
		/// Static so that other forms can enable it. Its Tick runs the whole startup sequence once,
		/// while the splash dialog is open.
		/// </summary>
		public static System.Windows.Forms.Timer tmrSplash = new System.Windows.Forms.Timer();
		/// <summary>
		/// State of the table now selected. GetTableState and ExecOpenTableStartup fill these
		/// fields; printing, adding lines and closing the bill read them. TransID is the
		/// resttransmaster id, and ReceiptNo is the zero-padded receipt number.
		/// </summary>
		private string TransID, ReceiptNo, TransDate, PresentCode, PresentTitle;
		private bool IsSockectConnected = false;
		/// <summary>
		/// Returns only the newest resttransmaster row for a table, because of "order by id desc
		/// rows 1". A table's state is therefore decided by its most recent transaction alone.
		/// </summary>
		private string TableStateSQL = "select id, ReceiptNo, istransclosed, PresentCode, PresentTitle, TransDate from resttransmaster where tablecode=@tablecode order by id desc rows 1";

		#endregion

		#region Constructor
		
		public frmMainForm()//Constructor
		{
			InitializeComponent();
		}

		#endregion

		#region Load and Templates

		/// <summary>
		/// Hooks the splash timer before showing the splash modally. Startup then runs from
		/// tmrSplash_Tick inside the splash dialog's message loop, not here.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			tmrSplash.Tick += new System.EventHandler(this.tmrSplash_Tick);
			this.Top = 0;
			SplashForm = new frmSplash();
			SplashForm.ShowDialog();
		}

		/// <summary>
		/// Runs the startup chain in order: check settings, open the company database, log in, open
		/// the firm database (PrepareStartupValue), then load permissions. Each later step sits in
		/// its own try, so a failure shows a message and the chain goes on to the next step. The
		/// return value tells only whether the settings and company connection steps got through.
		/// </summary>
		private bool PrepareGeneralSettingsValue()
		{
			bool result = false;
			frmGeneralSettings aForm = new frmGeneralSettings();

			aForm.LoadGeneralSettings();

			// If any required setting is blank, setup cannot go on, so the settings dialog is
			// shown first.
			if (global.IsEmptyStrValue(global.ServerIP) || global.IsEmptyStrValue(global.PremiumPath) || global.IsEmptyStrValue(global.WorkFirm) || global.IsEmptyStrValue(global.WorkYear))
			{
				SplashForm.Close();
				MessageBox.Show("Başlangıç Ayarlarını Yapmalısınız.");
				aForm.ShowDialog();
				// The settings form reports through a static flag whether the user chose to quit
				// instead of saving.
				if (frmGeneralSettings.IsAppTerminate)
				{
					this.Close();
				}
				else
				{
					// Calls itself again to re-read the settings just saved. The chain then
					// continues once all four values are filled in.
					PrepareGeneralSettingsValue();
					result = true;
				}
			}
			else
			{
				try
				{
					// The company connection is kept in global, separate from the firm connection
					// that PrepareStartupValue opens.
					global.CompanyConnection = new FbConnection(GetCompanyConnStr());
					global.CompanyConnection.Open();
					result = true;
				}

				catch
				{
					SplashForm.Close();
					result = false;
					MessageBox.Show("Veritabanı Bağlantısı Kurulamıyor, Lütfen Ayarlarınızı Kontrol Ediniz..");
				}
				
				try
				{
					frmUserLogin aLoginForm = new frmUserLogin();
					aLoginForm.ShowDialog();
					aLoginForm.Dispose();
					// The login dialog runs first, so global.CurrentUser is set before
					// LoadUserAuthorValues reads permissions for it.
					PrepareStartupValue(aForm.GetFirmDatabaseFile());
				}
				catch
				{
					SplashForm.Close();
					MessageBox.Show("Veritabanı Bağlantısı Kurulamıyor, Lütfen Ayarlarınızı Kontrol Ediniz..");
				}

				try { LoadUserAuthorValues(); }
				catch(Exception ex)
				{
					SplashForm.Close();
					MessageBox.Show("Yetkilendirme Ayarları Yüklenemedi." + ex.ToString());
				}
				
			}
			aForm.Dispose();
			SplashForm.Close();
			return result;
		}

		/// <summary>
		/// Builds a Firebird connection string for COMPANY.FDB under PremiumPath on the server, in
		/// host:path form. For example, ServerIP "srv" and PremiumPath "D:\Data" give
		/// Database=srv:D:\Data\COMPANY.FDB.
		/// </summary>
		private string GetCompanyConnStr()
		{
			string DatabaseFile = global.ServerIP + ":" + global.PremiumPath + @"\COMPANY.FDB";
			return("User=" + global.DBUser + ";Password=" + global.DBPassword + ";Database=" + DatabaseFile + ";Port=3050;Dialect=3;Charset=WIN1254;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0");
		}

		/// <summary>
		/// Opens the firm database and starts the one transaction that every later command uses.
		/// Then it loads the settings, places and tables, and connects to the cash server. The
		/// connection must be open before LoadGeneralSettings and the list fills, which is why
		/// those calls come after these lines.
		/// </summary>
		private void PrepareStartupValue(string DBFile)
		{
			FBConnectStr = "User=" + global.DBUser + ";Password=" + global.DBPassword + ";Database=" + DBFile + ";Port=3050;Dialect=3;Charset=WIN1254;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
			
			global.PremiumConnection = new FbConnection(FBConnectStr);										
			global.PremiumConnection.Open();
			// This transaction stays open for the program's whole life. Writes call
			// CommitRetaining on it, and RefreshConnection is the only place that begins a new
			// one.
			global.PremiumTransaction = global.PremiumConnection.BeginTransaction();
            
			aBind = new BindingSource();	

			#region Ayarlar

			LoadGeneralSettings();

			#endregion

			try { FillRestPlaceList(); } catch { MessageBox.Show("Bölümler Yüklenemedi."); }
			try { FillTableList(string.Empty, 0); }	catch {MessageBox.Show("Masa Listesi Yüklenemedi, Veritabanını Kontrol Ediniz.");}

			// A failed connect only sets IsSockectConnected to false here. Later sends find out
			// through SendServerMessage.
			ConnectSocketClient();

			aDataSet = new DataSet();
		}

		/// <summary>
		/// Creates a new TcpClient and connects to global.CashMachineIP on the configured port. It
		/// returns whether the connect worked and never throws. An empty port string is turned into
		/// 0 by StrToIntOrZero.
		/// </summary>
		public bool ConnectSocketClient()
		{
			aSocketClient = new TcpClient();

			try
			{	
				aSocketClient.Connect(global.CashMachineIP, StrToIntOrZero(global.PortNo));			
				IsSockectConnected = true; 
			}
			catch{IsSockectConnected = false;}
			return IsSockectConnected;
		}

		/// <summary>
		/// Reads only the first row of RestGeneralSetting. A flag counts as true only when the
		/// column holds exactly "Evet", the same word BoolToTRStr writes for true.
		/// </summary>
		private void LoadGeneralSettings()
		{
			if(!CheckConnectionDB()){return;}
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			aCommand.CommandText = "Select IsSaveStockTrans, PaymentToPresentAccount from RestGeneralSetting";
			FbDataReader aReader = aCommand.ExecuteReader();
			if(aReader != null)
			{
				aReader.Read();
				global.IsSaveStockTrans = aReader["IsSaveStockTrans"].ToString() == "Evet";
				global.IsPresentPaymentTrans = aReader["PaymentToPresentAccount"].ToString();
			}
			aReader.Close();
			aReader.Dispose();
			aCommand.Dispose();
		}
		
		/// <summary>
		/// Loads the current user's permission flags into UserAuthor, then their full name into
		/// global.UserNameAndSurName. Each flag is true only for the exact text "Evet". The same
		/// command object is reused, so its parameters are cleared before the second query.
		/// </summary>
		private void LoadUserAuthorValues()
		{
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			aCommand.CommandText = "Select IsDoOpenTable, IsDoCloseTable, IsDoDiscount, IsDoCancelProduct, IsDoPrintReceipt from RestUserAuthor where UserName=@UserName";
			aCommand.Parameters.AddWithValue("@UserName", global.CurrentUser);
			FbDataReader aReader = aCommand.ExecuteReader();
			if(aReader != null)
			{
				aReader.Read();
				UserAuthor.IsDoOpenTable = aReader["IsDoOpenTable"].ToString() == "Evet";
				UserAuthor.IsDoCloseTable = aReader["IsDoCloseTable"].ToString() == "Evet";
				UserAuthor.IsDoDiscount = aReader["IsDoDiscount"].ToString() == "Evet";
				UserAuthor.IsDoCancelProduct = aReader["IsDoCancelProduct"].ToString() == "Evet";
				UserAuthor.IsDoPrintReceipt = aReader["IsDoPrintReceipt"].ToString() == "Evet";
			}
			aReader.Close();
			aReader = null;

			aCommand.Parameters.Clear();
			aCommand.CommandText = "Select Name, SurName from Employee where Code=@Code";
			aCommand.Parameters.AddWithValue("@Code", global.CurrentUser);
			aReader = aCommand.ExecuteReader();
			if(aReader != null)
			{
				aReader.Read();
				global.UserNameAndSurName = aReader["Name"].ToString() + " " + aReader["SurName"].ToString();
			}
			// The label shows the user code, not the name that was just read.
			lblUserName.Text = global.CurrentUser;
			aReader.Dispose();
			aCommand.Dispose();
		}
		
		/// <summary>
		/// Fills the table list from the stored procedure. PlaceCode limits it to one place when it
		/// is not blank. ListKind selects what is shown: 0 is all tables, 1 only tables with state
		/// 0, and 2 only tables with state 1. Each item's ImageIndex and Tag both carry the state,
		/// and other methods test the Tag to decide whether a table's bill is open.
		/// </summary>
		private void FillTableList(string PlaceCode, byte ListKind)
		{
			string whereClause = "where placecode=@placecode";
			string sqlString = "select tablecode, tablestate from sp_resttablestatelist %s";
		
			lstTableList.Items.Clear();
			
			try
			{

				if(!CheckConnectionDB()){return;}
				FbCommand aCommand = new FbCommand();
				CheckCommandConnectionTransaction(aCommand);
				if(PlaceCode != String.Empty)
				{
					lstTableList.Items.Clear();
				}
			
				if(!global.IsEmptyStrValue(PlaceCode))
				{
					// The "%s" placeholder is swapped for the place filter, or for nothing when no
					// place is given, so the same SELECT serves both cases.
					sqlString = sqlString.Replace("%s", whereClause);
					aCommand.CommandText = sqlString;
					aCommand.Parameters.AddWithValue("@placecode", PlaceCode);
				}
				else
				{
					sqlString = sqlString.Replace("%s", string.Empty);
					aCommand.CommandText = sqlString;
				}
				
				FbDataReader aReader = aCommand.ExecuteReader();
				if(aReader != null)
				{
					byte TableState = 1;
					bool IsTableListed = false;
					while(aReader.Read())
					{
						string TableCode = aReader["TABLECODE"].ToString();
						string IstransClosed = aReader["TABLESTATE"].ToString();
						// State 0 is used when the form's current TransID is empty or the row's
						// TABLESTATE is "Evet"; state 1 is used otherwise. For example, a row with
						// TABLESTATE "Hayır" gets state 1 as long as TransID holds a value.
						if((TransID == String.Empty) || (IstransClosed == "Evet"))
						{
							TableState = 0;
						}
						switch(ListKind)
						{
							case 0:
								IsTableListed = true;
								break;
							
							case 1:
								IsTableListed = TableState == 0;
								break;
							
							case 2:
								IsTableListed = TableState == 1;
								break;								
						}
						
						if(IsTableListed)
						{						
							ListViewItem aItem = new ListViewItem();
							aItem.ImageIndex = TableState;
							aItem.Tag = TableState;
							aItem.Text = TableCode;
							lstTableList.Items.Add(aItem);
						}
						// Reset for the next row, because the test above can only lower the state
						// to 0, never raise it.
						TableState = 1;
					}
				}
				aReader.Dispose();
				aCommand.Dispose();
				
			}
			
			catch
			{
				MessageBox.Show("Masa Listesi Yüklenemedi, Veritabanını Kontrol Ediniz.");
			}
		}

		/// <summary>
		/// Loads all place names into the combo box, with a blank first entry ahead of them.
		/// </summary>
		private void FillRestPlaceList()
		{
			if(!CheckConnectionDB()){return;}
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			aCommand.Parameters.Clear();
			aCommand.CommandText = "select placename from restplace";
			FbDataReader aReader = aCommand.ExecuteReader();
			if(aReader != null)
			{
				cmbRestPlaceList.Items.Clear();
				
				cmbRestPlaceList.Items.Add(" ");
				while(aReader.Read())
				{
					cmbRestPlaceList.Items.Add(aReader["placename"].ToString());
				}
				aReader.Close();				
			}
			aCommand.Dispose();
			aReader.Dispose();
		}

		/// <summary>
		/// Re-checks each listed table against the database and sets its icon and Tag again. Each
		/// GetTableState call also overwrites TransID, ReceiptNo and the other current-table
		/// fields, so after the loop they belong to the last table in the list.
		/// </summary>
		private void RefreshTableValues()
		{
			for(int i=0; i<lstTableList.Items.Count; i++)
			{
                
				string IstransClosed = GetTableState(lstTableList.Items[i].Text);
				if((TransID == string.Empty) || (IstransClosed == "Evet"))
				{
					lstTableList.Items[i].ImageIndex = 0;
					lstTableList.Items[i].Tag = 0;
				}
				else
				{
					lstTableList.Items[i].ImageIndex = 1;
					lstTableList.Items[i].Tag = 1;
				}
			}
		}
		
		/// <summary>
		/// Returns the istransclosed text of the table's newest transaction and loads that
		/// transaction's id, receipt number, date and present fields into the form. It returns
		/// "Evet" and clears TransID and ReceiptNo when the table has no transaction. It returns
		/// the "Evet" default when the database check fails. Errors inside the query are swallowed.
		/// </summary>
		private string GetTableState(string TableCode)
		{
            string IsTransClosed = "Evet";
			if(!CheckConnectionDB()){return IsTransClosed;}
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			try
			{
				aCommand.CommandText = TableStateSQL;
				aCommand.Parameters.AddWithValue("@tablecode", TableCode);
				FbDataReader aReader = aCommand.ExecuteReader();
				if(aReader.Read())
				{
					IsTransClosed = aReader["istransclosed"].ToString();
					TransID = aReader["id"].ToString();
					ReceiptNo = aReader["receiptno"].ToString();
					TransDate = aReader["TransDate"].ToString();
					PresentCode = aReader["PresentCode"].ToString();
					PresentTitle = aReader["PresentTitle"].ToString();
				}
				else
				{
					IsTransClosed = "Evet";
					TransID = String.Empty;
					ReceiptNo = String.Empty;
				}				
				aReader.Close();
				aReader.Dispose();
				aCommand.Dispose();
			}	
			catch{}
			return IsTransClosed;
		}

		/// <summary>
		/// Sends Msg to the cash server as UTF-8 bytes, with no terminator added. Messages take the
		/// form "Command-argument". If the write fails, the user may retry; each retry reconnects
		/// and calls this method again, so it keeps looping for as long as the user answers Yes.
		/// </summary>
		public bool SendServerMessage(string Msg)
		{
			bool ReturnValue = false;
			try
			{
				byte[] AByte = System.Text.Encoding.UTF8.GetBytes(Msg);
				aSocketClient.GetStream().Write(AByte, 0, AByte.Length);
				ReturnValue = true;
			}
			catch
			{
				if(MessageBox.Show("Sunucuya Bilgi Gönderilemedi, Lütfen Sunucu Bilgisayarın Açık Olduğundan Emin Olun, İşlemi Tekrar Denemek İster misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					ConnectSocketClient();
					ReturnValue = SendServerMessage(Msg);
				}
			}
			return ReturnValue;
		}

		#endregion

		#region Table Transactions

		/// <summary>
		/// One click activates an item (see lstTableList.Activation), and the first selected item
		/// is opened only when the database can be reached.
		/// </summary>
		private void lstTableList_ItemActivate(object sender, System.EventArgs e)
		{
			if(lstTableList.SelectedIndices.Count > 0)
			{
				ListViewItem aItem = lstTableList.Items[lstTableList.SelectedIndices[0]];
				if(CheckConnectionDB())
				{
					LoadTableTransValue(aItem.Text, aItem);
				}
			}
		}

		/// <summary>
		/// Opens a table's bill. For an open table (Tag 1) it refreshes the current-table fields,
		/// loads the header labels, fills aDataSet with the table's lines that are not cancelled,
		/// binds the grid and brings the bill panel to the front. For a closed table it needs the
		/// open-table permission: it creates the transaction through ExecOpenTableStartup, marks
		/// the item open, tells the server, and calls itself again to load the new, empty bill.
		/// </summary>
		private void LoadTableTransValue(string TableCode, ListViewItem aItem)
		{			
			string TransSQL = "select transtime, personcount, presentcode, presenttitle from resttransmaster where id=@id";
			// The id value is added later as the "@id" parameter. Lines already cancelled are
			// never loaded, which matches how cancelling removes a row from the grid.
			string DetailSQL = "select productcode, productname, piece, price, amount, detailpiece, description, description2, iscancelproduct, canceldescription, cid, isprint, printername, productgroup, printquickno, isoldpieceprint from resttransdetail where iscancelproduct='Hayır' and id=" ;
			if(Convert.ToInt32(aItem.Tag) == 1)
			{
				FbCommand aCommand = new FbCommand();
				CheckCommandConnectionTransaction(aCommand);
				try{GetTableState(aItem.Text);}
				catch{MessageBox.Show("Masa Bilgisi Alınamadı.");}
				if(TransID != string.Empty)
				{									
					aCommand.CommandText = TransSQL;
					aCommand.Parameters.AddWithValue("@id", TransID);
					FbDataReader aReader = aCommand.ExecuteReader();
					aReader.Read();
					lblStartTime.Text = Convert.ToDateTime(aReader["transtime"].ToString()).ToLongTimeString();
					lblTableNo.Text = TableCode;
					lblReceiptNo.Text = ReceiptNo;
					aCommand.Parameters.Clear();
					aReader.Close();
            
					// The dataset is emptied and rebuilt for every table opened, so it only ever
					// holds this one table. PieceManagement depends on that when it uses
					// Tables[0].
					aDataSet.Tables.Clear();
					aDataSet.Tables.Add("resttransdetail");
					FbDataAdapter ResDataAdapter = new FbDataAdapter(DetailSQL + "@id", global.PremiumConnection);
					ResDataAdapter.SelectCommand.Transaction = global.PremiumTransaction;
					ResDataAdapter.SelectCommand.Parameters.AddWithValue("@id", TransID);
					ResDataAdapter.Fill(aDataSet, "resttransdetail");
				
					aBind.DataSource = null;
					aBind.DataSource = aDataSet;
					aBind.DataMember = "resttransdetail";
					grdRestTransDetail.DataSource = aDataSet.Tables["resttransdetail"];
					// Must run after Fill. The rest of the form reaches these columns by their
					// renamed titles.
					SetGridColumn();

					pnlTableList.SendToBack();
					pnlTableAccountDetail.BringToFront();
					CalcAmount();
					ResDataAdapter.Dispose();
				}
			}
			else
			{
				if(UserAuthor.IsDoOpenTable)
				{
					if(CheckConnectionDB())
					{
						if(ExecOpenTableStartup(TableCode))
						{
							aItem.ImageIndex = 1;
							aItem.Tag = 1;
							SendServerMessage("OpenTable-" + TableCode);
							// Calls itself again now that the Tag is 1, so this pass takes the
							// open-table branch.
							LoadTableTransValue(TableCode, aItem);
						}
					}
				}
				else
				{
					MessageBox.Show("Bu İşlemi Yapmak İçin Yetkiniz Yok.");
				}
			}
		}
		
		/// <summary>
		/// Shows the open-table dialog and, if it is confirmed, inserts a new resttransmaster row
		/// marked not closed and not cancelled, with a print counter of 0. Both the id and the
		/// receipt number come from database generators. The form's TransID and ReceiptNo are set
		/// only after the insert has committed. It returns false if the dialog is cancelled or the
		/// insert fails.
		/// </summary>
		private bool ExecOpenTableStartup(string TableCode)
		{
			frmOpenTableStartup OpenTableStartupForm = new frmOpenTableStartup();
			OpenTableStartupForm.ShowDialog();

			if (OpenTableStartupForm.IsTransOK == true)
			{

				FbCommand aCommand = new FbCommand();
				CheckCommandConnectionTransaction(aCommand);
				aCommand.Parameters.Clear();
				aCommand.CommandText = "Insert into RestTransMaster(id, ReceiptNo, TransDate, TransTime, TableCode, PersonCount, Waiter, WaiterNameAndSurName, PresentCode, PresentTitle, IsTransClosed," +
					"WriteUser, IsCancelReceipt, IsTreat, IsVipCustomer, IsGuest, GuestsFromOther, GuestsFromEmployeeCode, PrintCounter, SalesKind) Values" +
					"(@id, @ReceiptNo, @TransDate,@TransTime, @TableCode, @PersonCount, @Waiter, @WaiterNameAndSurName, @PresentCode, @PresentTitle, @IsTransClosed, @WriteUser, @IsCancelReceipt, @IsTreat, " +
					"@IsVipCustomer, @IsGuest,@GuestsFromOther, @GuestsFromEmployeeCode, @PrintCounter, @SalesKind)";

				// Local variables hide the fields of the same names until the insert succeeds, so
				// a failed insert leaves the form's current table untouched.
				string TransID = GetGeneratorValue("Gen_RestTransMaster_ID", 1);
				string ReceiptNo = GetReceiptNo();

				aCommand.Parameters.AddWithValue("@id", TransID);
				aCommand.Parameters.AddWithValue("@ReceiptNo", ReceiptNo);
				aCommand.Parameters.AddWithValue("@TransDate", DateTime.Now.ToShortDateString());
				aCommand.Parameters.AddWithValue("@TransTime", DateTime.Now.ToLongTimeString());
				aCommand.Parameters.AddWithValue("@TableCode", TableCode);
				aCommand.Parameters.AddWithValue("@PersonCount", StrToIntOrZero(OpenTableStartupForm.txtPersonCount.Text));
				aCommand.Parameters.AddWithValue("@Waiter", global.CurrentUser);
				aCommand.Parameters.AddWithValue("@WaiterNameAndSurName", global.UserNameAndSurName);
				aCommand.Parameters.AddWithValue("@PresentCode", OpenTableStartupForm.txtPresentCode.Text);
				aCommand.Parameters.AddWithValue("@PresentTitle", OpenTableStartupForm.txtPresentTitle.Text);
				aCommand.Parameters.AddWithValue("@IsTransClosed", "Hayır");
				aCommand.Parameters.AddWithValue("@WriteUser", global.CurrentUser);
				aCommand.Parameters.AddWithValue("@IsCancelReceipt", "Hayır");
				aCommand.Parameters.AddWithValue("@IsTreat", "Hayır");
				aCommand.Parameters.AddWithValue("@IsVipCustomer", BoolToTRStr(OpenTableStartupForm.chkIsVip.Checked));
				aCommand.Parameters.AddWithValue("@IsGuest", BoolToTRStr(OpenTableStartupForm.chkIsGuest.Checked));
				aCommand.Parameters.AddWithValue("@GuestsFromOther", OpenTableStartupForm.cmbGuestFromOuther.Text);
				aCommand.Parameters.AddWithValue("@GuestsFromEmployeeCode", OpenTableStartupForm.cmbEmployee.Text);
				aCommand.Parameters.AddWithValue("@PrintCounter", "0");
				aCommand.Parameters.AddWithValue("@SalesKind", "Restaurant");

				try
				{
					aCommand.ExecuteNonQuery();
					aCommand.Transaction.CommitRetaining();
					this.TransID = TransID;
					this.ReceiptNo = ReceiptNo;
					aCommand.Dispose();
					OpenTableStartupForm.Dispose();
					return true;
				}
				catch(Exception ex)
				{
					OpenTableStartupForm.Dispose();
					MessageBox.Show(ex.Message + " Hatası Nedeniyle Kayıt Yapılamadı.");
					return false;
				}
			}
			OpenTableStartupForm.Dispose();
			return false;
		}
		
		/// <summary>
		/// Takes the next receipt generator value and left-pads it with zeros. The loop adds 5
		/// minus the length zeros, so "42" becomes "00042" and "7" becomes "00007"; values of five
		/// or more digits stay as they are.
		/// </summary>
		private string GetReceiptNo()
		{
			string receiptno = GetGeneratorValue("Gen_RestTransReceiptNo", 1);
			byte length = Convert.ToByte(receiptno.Length);

			for (int i = 1; i < 6 - length; i++)
			{
				receiptno = "0" + receiptno;
			}
			return receiptno;
		}

		#endregion

		#region Grid Formatting

		/// <summary>
		/// Renames the columns loaded from the database to the display titles. From here on, every
		/// line method (InsertProducts, CalcAmount, the cancel and quantity paths) and the grid
		/// style mapping in SetColumnStyle address columns by these new names.
		/// </summary>
		private void SetGridColumn()
		{
			aDataSet.Tables["resttransdetail"].Columns["productname"].ColumnName = "Ürün Adı";
			aDataSet.Tables["resttransdetail"].Columns["piece"].ColumnName = "Miktar";
			aDataSet.Tables["resttransdetail"].Columns["price"].ColumnName = "Fiyat";
			aDataSet.Tables["resttransdetail"].Columns["amount"].ColumnName = "Tutar";
			aDataSet.Tables["resttransdetail"].Columns["detailpiece"].ColumnName = "Detay Miktar";
			aDataSet.Tables["resttransdetail"].Columns["description"].ColumnName = "Açıklama1";
			aDataSet.Tables["resttransdetail"].Columns["description2"].ColumnName = "Açıklama2";
			aDataSet.Tables["resttransdetail"].Columns["productcode"].ColumnName = "Ürün Kodu";
			aDataSet.Tables["resttransdetail"].Columns["canceldescription"].ColumnName = "İptal Açıklaması";
			aDataSet.Tables["resttransdetail"].Columns["iscancelproduct"].ColumnName = "İptal";
			aDataSet.Tables["resttransdetail"].Columns["isprint"].ColumnName = "isprint";
			aDataSet.Tables["resttransdetail"].Columns["printername"].ColumnName = "printername";
			aDataSet.Tables["resttransdetail"].Columns["productgroup"].ColumnName = "productgroup";
			aDataSet.Tables["resttransdetail"].Columns["printquickno"].ColumnName = "printquickno";
			aDataSet.Tables["resttransdetail"].Columns["isoldpieceprint"].ColumnName = "isoldpieceprint";

			SetColumnStyle();
		}
		
		/// <summary>
		/// Builds the grid style. Its MappingName matches the dataset table name, and each column's
		/// MappingName matches a title set in SetGridColumn. Columns without a style here, such as
		/// cid and printername, are not shown in the grid.
		/// </summary>
		private void SetColumnStyle()
		{
			grdRestTransDetail.TableStyles.Clear();
            
			DataGridTableStyle aTableStyle = new DataGridTableStyle();
            
			aTableStyle.MappingName = "resttransdetail";
			DataGridColumnStyle productname = new DataGridTextBoxColumn();
			productname.MappingName = "Ürün Adı";
			productname.HeaderText = "Ürün Adı";
			productname.Width = 80;
			aTableStyle.GridColumnStyles.Add(productname);

			DataGridColumnStyle piece = new DataGridTextBoxColumn();
			piece.MappingName = "Miktar";
			piece.HeaderText = "Miktar";
			piece.Width = 40;
			aTableStyle.GridColumnStyles.Add(piece);

			DataGridColumnStyle price = new DataGridTextBoxColumn();
			price.MappingName = "Fiyat";
			price.HeaderText = "Fiyat";
			price.Width = 40;
			aTableStyle.GridColumnStyles.Add(price);

			DataGridColumnStyle amount = new DataGridTextBoxColumn();
			amount.MappingName = "Tutar";
			amount.HeaderText = "Tutar";
			amount.Width = 40;
			aTableStyle.GridColumnStyles.Add(amount);
				
			DataGridColumnStyle detailpiece = new DataGridTextBoxColumn();
			detailpiece.MappingName = "Detay Miktar";
			detailpiece.HeaderText = "Detay Miktar";
			detailpiece.Width = 100;
			aTableStyle.GridColumnStyles.Add(detailpiece);

			DataGridColumnStyle description1 = new DataGridTextBoxColumn();
			description1.MappingName = "Açıklama1";
			description1.HeaderText = "Açıklama1";
			description1.Width = 100;
			aTableStyle.GridColumnStyles.Add(description1);

			DataGridColumnStyle description2 = new DataGridTextBoxColumn();
			description2.MappingName = "Açıklama2";
			description2.HeaderText = "Açıklama2";
			description2.Width = 100;
			aTableStyle.GridColumnStyles.Add(description2);

			DataGridColumnStyle iscancelproduct = new DataGridTextBoxColumn();
			iscancelproduct.MappingName = "İptal";
			iscancelproduct.HeaderText = "İptal";
			iscancelproduct.Width = 30;
			aTableStyle.GridColumnStyles.Add(iscancelproduct);

			DataGridColumnStyle canceldescription = new DataGridTextBoxColumn();
			canceldescription.MappingName = "İptal Açıklaması";
			canceldescription.HeaderText = "İptal Açıklaması";
			canceldescription.Width = 100;
			aTableStyle.GridColumnStyles.Add(canceldescription);

			DataGridColumnStyle productcode = new DataGridTextBoxColumn();
			productcode.MappingName = "Ürün Kodu";
			productcode.HeaderText = "Ürün Kodu";
			productcode.Width = 60;
			aTableStyle.GridColumnStyles.Add(productcode);
                        
			grdRestTransDetail.TableStyles.Add(aTableStyle);
					
		}

		#endregion

		#region Accounting Event
		
		/// <summary>
		/// The Kapat button hides the bill panel and then runs an automatic print, which shows no
		/// message when there is nothing to print.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			pnlTableAccountDetail.SendToBack();
			PrintReceipt(false);
		}

		/// <summary>
		/// Adds up Tutar over every row whose Tutar is not empty and whose İptal is not "Evet". It
		/// shows the total with two decimals, which AccountCloseAction later parses back from the
		/// label. For example, rows of 12.5 and 7 show 19.50.
		/// </summary>
		private double CalcAmount()
		{
			int rc = aDataSet.Tables["resttransdetail"].Rows.Count;
			double amount = 0;
			for (int i=0;i<rc;i++)
			{
				if((aDataSet.Tables["resttransdetail"].Rows[i]["Tutar"].ToString() != "") && (aDataSet.Tables["resttransdetail"].Rows[i]["İptal"].ToString() != "Evet"))
					amount += Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[i]["Tutar"].ToString());
			}
			lblAmount.Text = amount.ToString("n2");
			return amount;
		}

		#endregion

		#region Print Events


		// Yazdır Butonu
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(UserAuthor.IsDoPrintReceipt)
			{
				PrintReceipt(true);
			}
			else
			{
				MessageBox.Show("Bu İşlemi Yapmak İçin Yetkiniz Yok.");
			}
		}
		
		/// <summary>
		/// Asks whether to print the bill or the cancelled products. The second choice reconnects
		/// and sends "PrintCancelProduct-" followed by the receipt number.
		/// </summary>
		private void PrintReceiptOrganization()
		{

			frmSelectRecordForm SelectRecordForm = new frmSelectRecordForm();
			SelectRecordForm.Description = "Yazdırılacak Fiş İçeriğini Seçiniz";
			SelectRecordForm.FormTitle = "Fiş İçeriği";
			SelectRecordForm.ActionType = 1;
			SelectRecordForm.cmbRecordList.Items.Add("Adisyon Fişini Yazdır");
			SelectRecordForm.cmbRecordList.Items.Add("İptal Edilen Ürünleri Yazdır");
			SelectRecordForm.cmbRecordList.SelectedIndex = 0;
			SelectRecordForm.ShowDialog();
			if (SelectRecordForm.IsTransOK)
			{
				switch (SelectRecordForm.cmbRecordList.SelectedIndex)
				{
					case 0:
						PrintReceipt(true);
						break;
					
					case 1:
						aSocketClient = null;
						ConnectSocketClient();
						if(SendServerMessage("PrintCancelProduct-" + ReceiptNo))
						{
							MessageBox.Show("Yazdırma İşlemi Tamamlandı.");
						}
						else
						{
							MessageBox.Show("Yazdırma İşlemi Yapılamadı.");
						}
						break;
				}
			}
			SelectRecordForm.Dispose();
		}

		/// <summary>
		/// IsManualPrint değişkeni eğer elle yazdırılıyorsa true, otomatik yazdırılıyorsa false değerini taşır
		/// </summary>
		/// <param name="IsManualPrint"></param>
		private void PrintReceipt(bool IsManualPrint)
		{
			bool IsTrue = false;
			try
			{
				if(ReceiptNo != string.Empty)
				{
					FbCommand aCommand = new FbCommand();
					CheckCommandConnectionTransaction(aCommand);
					aCommand.CommandText = "Select Count(CID) from SP_RestWillPrintReceipt(@TransID1,'Evet') union all Select Count(CID) from SP_RestWillPrintReceipt(@TransID2,'Hayır')";
					aCommand.Parameters.AddWithValue("@TransID1", TransID);
					aCommand.Parameters.AddWithValue("@TransID2", TransID);
					FbDataReader aReader = aCommand.ExecuteReader();
					while(aReader.Read())
					{
						IsTrue = aReader[0].ToString() != "0";
						if(IsTrue)
						{
							break;
						}
					}
					if(IsTrue == true)
					{
						StandartPrintAction(IsManualPrint);
					}
					else
					{
						if(IsManualPrint)
						{
							MessageBox.Show("Yazdırılacak Ürün Bulunamadı.");
						}
					}
					aCommand.Dispose();
					aReader.Dispose();
					
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Reconnects before each print and sends "PrintFull-" plus the receipt number. Only when
		/// the send succeeds is the print counter updated.
		/// </summary>
		private void StandartPrintAction(bool IsManualPrint)
		{
			aSocketClient = null;
			ConnectSocketClient();
			if(SendServerMessage("PrintFull-" + ReceiptNo))
			{
				UpdatePrintCounter();
				if(IsManualPrint)
				{
					MessageBox.Show("Adisyon Fişi Seçtiğiniz Yazıcıya Gönderildi.");
				}
			}
			else
			{
				if(IsManualPrint)
				{
					MessageBox.Show("Adisyon Fişi Yazdırılamadı, Lütfen Sunucu Bilgisayarın ve Adisyon Uygulamasının Çalıştığından Emin Olun.");
				}
			}
			
		}

		/// <summary>
		/// Lets the user pick a printer and products, then sends "Print-" followed by the printer's
		/// list index, the receipt number and the checked product list, joined with "-". For
		/// example, the first printer and receipt 00042 give "Print-0-00042-" followed by the list.
		/// </summary>
		private void AlternativePrintAction()
		{
			frmSelectRecordForm SelectRecordForm = new frmSelectRecordForm();
			SelectRecordForm.ActionType = 1;
			SelectRecordForm.FormTitle = "Yazıcı Seçimi";
			SelectRecordForm.Description = "Yazıcı Seçiniz";
			SelectRecordForm.cmbRecordList.Items.Add("Mutfak Yazıcısı 1");
			SelectRecordForm.cmbRecordList.Items.Add("Mutfak Yazıcısı 2");
			SelectRecordForm.cmbRecordList.Items.Add("Kasa Yazıcısı");
			SelectRecordForm.cmbRecordList.Items.Add("Çay Ocağı Yazıcısı");
			SelectRecordForm.cmbRecordList.Items.Add("Diğer Yazıcı");				
			SelectRecordForm.cmbRecordList.SelectedIndex = 0;
			SelectRecordForm.ShowDialog();
			

			if(SelectRecordForm.IsTransOK)
			{
				frmProductSelect aProductSelectForm = new frmProductSelect();
				aProductSelectForm.ReceiptID = TransID;
				aProductSelectForm.PrinterName = SelectRecordForm.cmbRecordList.Text;
				aProductSelectForm.ShowDialog();
				if(aProductSelectForm.IsTransOK)
				{
					string CheckedProductList = aProductSelectForm.CheckedProductList;
					aSocketClient = null;
					ConnectSocketClient();
					if(SendServerMessage("Print-" + SelectRecordForm.cmbRecordList.SelectedIndex + "-" + ReceiptNo + "-" + CheckedProductList))
					{
						UpdatePrintCounter();
						MessageBox.Show("Adisyon Fişi Seçtiğiniz Yazıcıya Gönderildi.");
					}
					else
					{
						MessageBox.Show("Adisyon Fişi Yazdırılamadı, Lütfen Sunucu Bilgisayarın ve Adisyon Uygulamasının Çalıştığından Emin Olun.");
					}
				}
				aProductSelectForm.Dispose();
			}
		}
		#endregion

		#region Transaction Methods
		/// <summary>
		/// The "PrintCounter=0" condition means only the first successful print of a bill sets the
		/// counter to 1 and records LastPrintTime; later prints change nothing.
		/// </summary>
		private void UpdatePrintCounter()
		{
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			aCommand.CommandText = "Update RestTransMaster Set PrintCounter=1, LastPrintTime=Current_Time where PrintCounter=0 and ID=@ID";
			aCommand.Parameters.AddWithValue("@ID", TransID);
			aCommand.ExecuteNonQuery();
			global.PremiumTransaction.CommitRetaining();
			aCommand.Dispose();
		}
		#endregion		
		
		/// <summary>
		/// Each entry the product form returns is a string of five fields split by "^": code,
		/// quantity, detail quantity, description 1 and description 2. The markers "Empty1" and
		/// "Empty2" stand for blank descriptions. For example, "P01^2^2^Empty1^note" adds P01 with
		/// quantity 2, detail "2", an empty first description and "note" as the second. Price 0
		/// makes InsertProducts use the catalog price.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			frmProductList ProductListForm = new frmProductList();			
			ProductListForm.ShowDialog();	
			
			if(ProductListForm.aProductList.Items.Count > 0)
			{
				try
				{
					string ProductCode, Description1, Description2, DetailPiece;
					double Quantity;
					for(int i=0; i < ProductListForm.aProductList.Items.Count; i++)
					{
						string detail = ProductListForm.aProductList.Items[i].ToString();                       
						ProductCode = detail.Substring(0, detail.IndexOf("^"));
						detail = detail.Remove(0, detail.IndexOf("^") + 1);

						Quantity = Convert.ToDouble(detail.Substring(0, detail.IndexOf("^")));
						detail = detail.Remove(0, detail.IndexOf("^") + 1);

						DetailPiece = detail.Substring(0, detail.IndexOf("^"));
						detail = detail.Remove(0, detail.IndexOf("^") + 1);

						Description1 = detail.Substring(0, detail.IndexOf("^"));
						detail = detail.Remove(0, detail.IndexOf("^") + 1);

						Description2 = detail;

						if (Description1 == "Empty1")
						{
							Description1 = string.Empty;
						}

						if (Description2 == "Empty2")
						{
							Description2 = string.Empty;
						}

						InsertProducts(ProductCode, Quantity, 0, false, DetailPiece, Description1, Description2);
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("Seçtiğiniz Ürünler Eklenemedi. - " + ex);
				}
			}
			ProductListForm.Dispose();
		}

		/// <summary>
		/// Adds one line to the current bill. It looks up the product, fills defaults (quantity 0
		/// becomes 1, price 0 becomes saleprice1, empty detail becomes the quantity), appends the
		/// row to the dataset, writes it to the database through InsertRestTransDetail, and
		/// refreshes the total. The row must be in the table before the insert, because
		/// InsertRestTransDetail reads it by index and writes the new cid back into it.
		/// </summary>
		public void InsertProducts(string ProductCode, double Piece, double Price, bool IsManualCommit, string DetailPiece, string Description1, string Description2)
		{
			if(!CheckConnectionDB()){return;}

			if(Piece == 0)
			{
				Piece = 1;
			}
						        
			DataRow arow = aDataSet.Tables["resttransdetail"].NewRow();

			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			aCommand.Parameters.Clear();
			aCommand.Transaction = global.PremiumTransaction;    
			aCommand.CommandText = "select productname, saleprice1, stockgroup, printername, coalesce(printquickno, 0) as printquickno from restproducts where productcode=@productcode";
			aCommand.Parameters.AddWithValue("@productcode", ProductCode);
			FbDataReader aReader1 = aCommand.ExecuteReader();
			aReader1.Read();

			if(Price == 0)
			{
				Price = Convert.ToDouble(aReader1["saleprice1"]);
			}
            
			if(string.IsNullOrEmpty(DetailPiece))
			{
				DetailPiece = Piece.ToString();
			}

			arow["Ürün Kodu"] = ProductCode; 
			arow["Ürün Adı"] = aReader1["productname"].ToString();
			arow["Miktar"] = Piece;
			arow["Fiyat"] = Price;
			// The amount is quantity times unit price, for example 2 × 12.5 = 25.
			arow["Tutar"] = Price * Piece;
			arow["Detay Miktar"] = DetailPiece;
			arow["İptal"] = "Hayır";
			arow["IsPrint"] = "Hayır";
			arow["Açıklama1"] = Description1;
			arow["Açıklama2"] = Description2;
			arow["İptal Açıklaması"] = "";
			arow["printername"] = aReader1["printername"].ToString();
			arow["productgroup"] = aReader1["stockgroup"].ToString();
			arow["printquickno"] = aReader1["printquickno"].ToString();
			aDataSet.Tables["resttransdetail"].Rows.Add(arow);

			aReader1.Close();
			
			InsertRestTransDetail(aDataSet.Tables["resttransdetail"].Rows.Count - 1, IsManualCommit);
			aCommand.Dispose();
			aReader1.Dispose();
			CalcAmount();

		}              
		/// <summary>
		/// Dikkat bu metodun IsManuelCommit'li gerçekleşmesi lazım, eğer ilk ürün eklenirken true denirse diğer ekleyiceğimiz ürün commit edilmez
		/// </summary>
		/// <param name="RowNo"></param>
		/// <param name="IsManualCommit"></param>	
		private void InsertRestTransDetail(int RowNo, bool IsManualCommit)
		{
			if(!CheckConnectionDB()){return;}
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			string cid = GetGeneratorValue("Gen_RestTransDetail_ID", 1);
			aCommand.CommandText = "insert into resttransdetail(id, cid, productcode, productname, piece, price, amount, detailpiece, isprint, iscancelproduct, printername, productgroup, description, description2, iscancelproductprint) " +
				"values(@id, @cid, @productcode, @productname, @piece, @price, @amount, @detailpiece, @isprint, @iscancelproduct, @printername, @productgroup, @description, @description2, @iscancelproductprint)";
			
			aCommand.Parameters.AddWithValue("@id", TransID);
			aCommand.Parameters.AddWithValue("@cid", cid);
			aCommand.Parameters.AddWithValue("@productcode", aDataSet.Tables["resttransdetail"].Rows[RowNo]["Ürün Kodu"].ToString());
			aCommand.Parameters.AddWithValue("@productname", aDataSet.Tables["resttransdetail"].Rows[RowNo]["Ürün Adı"].ToString());
			aCommand.Parameters.AddWithValue("@piece", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowNo]["Miktar"].ToString()));
			aCommand.Parameters.AddWithValue("@price", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowNo]["Fiyat"].ToString()));
			aCommand.Parameters.AddWithValue("@amount", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowNo]["Tutar"].ToString()));
			aCommand.Parameters.AddWithValue("@detailpiece", aDataSet.Tables["resttransdetail"].Rows[RowNo]["Detay Miktar"].ToString());
			aCommand.Parameters.AddWithValue("@isprint", "Hayır");
			aCommand.Parameters.AddWithValue("@iscancelproduct", "Hayır");
			aCommand.Parameters.AddWithValue("@iscancelproductprint", "Hayır");
			aCommand.Parameters.AddWithValue("@printername", aDataSet.Tables["resttransdetail"].Rows[RowNo]["printername"].ToString());
			aCommand.Parameters.AddWithValue("@productgroup", aDataSet.Tables["resttransdetail"].Rows[RowNo]["productgroup"].ToString());
			aCommand.Parameters.AddWithValue("@printquickno", aDataSet.Tables["resttransdetail"].Rows[RowNo]["printquickno"].ToString());
			aCommand.Parameters.AddWithValue("@description", aDataSet.Tables["resttransdetail"].Rows[RowNo]["Açıklama1"].ToString());
			aCommand.Parameters.AddWithValue("@description2", aDataSet.Tables["resttransdetail"].Rows[RowNo]["Açıklama2"].ToString());
			aCommand.ExecuteNonQuery();
            
			if(!IsManualCommit)
			{
				// Commits right away unless the caller batches several inserts and commits once
				// itself, as ExecTableDhoteList does.
				aCommand.Transaction.CommitRetaining();
			}
			aDataSet.Tables["resttransdetail"].Rows[RowNo]["cid"] = cid;
			aCommand.Dispose();
		}

		/// <summary>
		/// Moves the named Firebird generator on by Counter and returns the new value as text. The
		/// name goes into the SQL text directly, because generator names cannot be passed as
		/// parameters. It returns an empty string when the database cannot be reached.
		/// </summary>
		public string GetGeneratorValue(string GeneratorName, byte Counter)
		{
			string id = string.Empty;
			if(CheckConnectionDB())
			{
				FbCommand aCommand = new FbCommand();
				CheckCommandConnectionTransaction(aCommand);
				aCommand.Parameters.Clear();
				aCommand.CommandText = "select gen_id(" + GeneratorName + "," + Convert.ToString(Counter) + ") as id from rdb$database";
				FbDataReader aReader = aCommand.ExecuteReader();
				aReader.Read();
				id = aReader["id"].ToString();        
				aCommand.Dispose();
				aReader.Dispose();
			}
			return id;
		}

		/// <summary>
		/// Shared by the +, - and 1/2 buttons. Their Tag values 0, 1 and 2 pick the action in
		/// SetProductPiece.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			Button btn = (Button)sender;
			if(CheckConnectionDB())
			{
				SetProductPiece(Convert.ToInt16(btn.Tag));
			}
		}

		/// <summary>
		/// Changes the selected line's quantity: Tag 0 adds 1, Tag 1 takes away 1 only while the
		/// quantity is above 1, and Tag 2 adds 0.5. Only a real change updates Tutar (when the
		/// price is positive), the database row (when it has a cid) and the total. For example,
		/// quantity 3 at price 4 with Tag 1 becomes 2 and amount 8; quantity 1 with Tag 1 stays as
		/// it is.
		/// </summary>
		private void SetProductPiece(int TagNo)
		{
			// Turns the grid's current row, which follows the default view's order, into the
			// matching index in the table's Rows collection.
			int RowIndex = grdRestTransDetail.CurrentRowIndex > -1 ? aDataSet.Tables["resttransdetail"].Rows.IndexOf(aDataSet.Tables["resttransdetail"].DefaultView[grdRestTransDetail.CurrentRowIndex].Row) : -1;
			if(RowIndex > -1)
			{
				if(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["İptal"].ToString() != "Evet")
				{
					double Piece = Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Miktar"].ToString());
					double OldPiece = Piece;
					switch (TagNo)
					{
						case 0:
							Piece = Piece + 1;
							break;
						case 1:
							if(Piece > 1)
							{
								Piece = Piece - 1;
							}
							break;
						case 2:
							Piece = Piece + 0.5;
							break;
					}
					aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Miktar"] = Piece;
					if(Piece != OldPiece)
					{
						double Price = Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Fiyat"].ToString());                    
						if(Price > 0)
						{
							aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Tutar"] = Piece * Price;
						}
						if(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["cid"].ToString() != string.Empty)
						{
							FbCommand aCommand = new FbCommand();
							CheckCommandConnectionTransaction(aCommand);
							aCommand.CommandText = "update resttransdetail set piece=@piece, amount=@amount where cid=@cid";
							aCommand.Parameters.AddWithValue("@piece", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Miktar"].ToString()));
							aCommand.Parameters.AddWithValue("@amount", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Tutar"].ToString()));
							aCommand.Parameters.AddWithValue("@cid", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["cid"].ToString()));
							aCommand.ExecuteNonQuery();
							aCommand.Transaction.CommitRetaining();
							aCommand.Dispose();
						}
						CalcAmount();
					}
				}
				else
				{
					MessageBox.Show("Bu Ürün Daha Önce İptal Edildi, Miktar Değişikliği Yapılamaz.");
				}
			}
		}
		
		/// <summary>
		/// Turns a bool into the "Evet"/"Hayır" text that the database uses for flags.
		/// </summary>
		private string BoolToTRStr(bool Value)
		{
			return Value ? "Evet" : "Hayır";
		}
		
		/// <summary>
		/// An empty string gives 0. Any other text goes to Convert.ToInt32 and must be a valid
		/// integer.
		/// </summary>
		private int StrToIntOrZero(string Value)
		{
			return(Value == string.Empty) ? 0 : Convert.ToInt32(Value);
		}	

		private void btnDescription1_Click(object sender, System.EventArgs e)
		{
			btnDescription1.ContextMenu.Show(btnDescription1, new Point(btnDescription1.Location.X, btnDescription1.Location.Y));			
		}
		
		/// <summary>
		/// Lets the user pick a stored product description and writes it to description 1 or 2.
		/// Which one depends on the Tag of the button that opened the shared ctmDescription menu:
		/// btnDescription1 has Tag "1" and btnDescription2 has Tag "2".
		/// </summary>
		private void ExecSelectRecordFormForDescription()
		{
			int RowIndex = grdRestTransDetail.CurrentRowIndex > -1 ? aDataSet.Tables["resttransdetail"].Rows.IndexOf(aDataSet.Tables["resttransdetail"].DefaultView[grdRestTransDetail.CurrentRowIndex].Row) : -1;
			if(RowIndex > -1)
			{
				frmSelectRecordForm SelectRecord = new frmSelectRecordForm();
				SelectRecord.ActionType = 0;
				SelectRecord.FormTitle = "Açıklama Girişi";
				SelectRecord.Description = "Açıklama Giriniz";
				SelectRecord.SelectField = "Description";
				SelectRecord.SQLString = "Select Description from RestCancelDescriptions where CancelKind='Ürün Açıklaması'";
				SelectRecord.ShowDialog();
				if(SelectRecord.IsTransOK)
				{
					SetDescription(RowIndex, SelectRecord.cmbRecordList.Text, Convert.ToByte(ctmDescription.SourceControl.Tag));
				}
				SelectRecord.Dispose();
			}
		}

		/// <summary>
		/// Tag 1 writes to column "Açıklama1" and database column "description". Tag 2 writes to
		/// "Açıklama2" and "description2". The row is found by its cid.
		/// </summary>
		private void SetDescription(int RowIndex, string Description, byte SourceTag)
		{
            if(!CheckConnectionDB())
			{
				return;
			}
			FbCommand aCommand = new FbCommand();
			CheckCommandConnectionTransaction(aCommand);
			string SourceValue = string.Empty;
			if(SourceTag == 2)
			{
				SourceValue = SourceTag.ToString();
			}
			aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Açıklama" + SourceTag.ToString()] = Description;
			aCommand.Parameters.Clear();
			aCommand.CommandText = "update resttransdetail set description" + SourceValue + "=@description where cid=@cid";
			aCommand.Parameters.AddWithValue("@description", Description);
			aCommand.Parameters.AddWithValue("@cid", aDataSet.Tables["resttransdetail"].Rows[RowIndex]["cid"].ToString());
			aCommand.ExecuteNonQuery();
			aCommand.Transaction.CommitRetaining();
			aCommand.Dispose();

		}
		
		private void button7_Click(object sender, System.EventArgs e)
		{
			if(CheckConnectionDB())
			{
				ExecTableDhoteList();
			}
		}

		/// <summary>
		/// Adds every product of the chosen set menu at the menu's own quantity and price. The
		/// inserts are made with IsManualCommit true and committed together once the loop ends.
		/// </summary>
		private void ExecTableDhoteList()
		{
			frmTableDhoteList TableDhoteListForm = new frmTableDhoteList();			
			TableDhoteListForm.ShowDialog();			
			if(TableDhoteListForm.SelectedTabledhoteID != string.Empty)
			{
				FbCommand aCommand = new FbCommand();
				aCommand.Connection = global.PremiumConnection;
				aCommand.Transaction = global.PremiumTransaction;
				aCommand.CommandText = "select productcode, piece, price from resttabledhotedetail where id=@id";
				aCommand.Parameters.AddWithValue("@id", TableDhoteListForm.SelectedTabledhoteID);
				FbDataReader aReader = aCommand.ExecuteReader();
				while(aReader.Read())
				{
					InsertProducts(aReader["productcode"].ToString(), Convert.ToDouble(aReader["piece"]), Convert.ToDouble(aReader["price"]), true, aReader["piece"].ToString(), string.Empty, string.Empty);
				}
				aCommand.Transaction.CommitRetaining();

				aReader.Dispose();
				aCommand.Dispose();
			}
			TableDhoteListForm.Dispose();
		}

		private void button10_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			frmGeneralSettings SettingsForm = new frmGeneralSettings();
			SettingsForm.ShowDialog();
			SettingsForm.Dispose();
            
		}

		/// <summary>
		/// Reads lines from the server stream and pumps window messages between reads. The loop
		/// only ends when a read throws, and that exception is swallowed.
		/// </summary>
		private void ListenAction()
		{
			try
			{
				StreamReader StreamRead = new StreamReader(aSocketClient.GetStream());
				while(true)
				{
					Application.DoEvents();
					string ResponseString = StreamRead.ReadLine() + "\r\n";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads the table list for the chosen place and shows all of its tables.
		/// </summary>
		private void cmbRestPlaceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbRestPlaceList.Items.Count > 0)
			{
				if(cmbRestPlaceList.SelectedIndex > -1)
				{
					FillTableList(cmbRestPlaceList.Items[cmbRestPlaceList.SelectedIndex].ToString(), 0);
				}
			}
		}
		
		private void button12_Click(object sender, System.EventArgs e)
		{
			if(UserAuthor.IsDoCancelProduct)
			{
				if(CheckConnectionDB())
				{
					ExecSelectRecordFormForProductCancel();
				}	
			}
			else
			{
				MessageBox.Show("Bu İşlemi Yapmak İçin Yetkiniz Yok.");
			}
		}

		/// <summary>
		/// Cancels the selected line once the user gives a reason. The database flags are checked
		/// again by cid, so a line cancelled elsewhere is refused. On success the row is marked
		/// cancelled in the database, then deleted from the dataset and AcceptChanges is called.
		/// This takes it off the grid and out of the total, the same as the detail query, which
		/// never loads cancelled lines.
		/// </summary>
		private void ExecSelectRecordFormForProductCancel()
		{
			int RowIndex = grdRestTransDetail.CurrentRowIndex > -1 ? aDataSet.Tables["resttransdetail"].Rows.IndexOf(aDataSet.Tables["resttransdetail"].DefaultView[grdRestTransDetail.CurrentRowIndex].Row) : -1;
			if(RowIndex > -1)
			{
				string cid = aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Cid"].ToString();

				FbCommand aCommand = new FbCommand();
				CheckCommandConnectionTransaction(aCommand);
				aCommand.CommandText = "Select IsPrint, IsCancelProduct from RestTransDetail where CID=@CID";
				aCommand.Parameters.AddWithValue("@CID", cid);
				FbDataReader aReader = aCommand.ExecuteReader();
				aReader.Read();
				string IsPrint = aReader["IsPrint"].ToString();
				string IsCancelProduct = aReader["IsCancelProduct"].ToString();

				aReader.Dispose();

				if(IsCancelProduct == "Evet")
				{
					MessageBox.Show("Bu Ürün Daha Önce İptal Edilmiş.");
				}
				else
				{
					frmSelectRecordForm SelectRecord = new frmSelectRecordForm();
					SelectRecord.ActionType = 0;
					SelectRecord.FormTitle = "İptal Açıklaması Girişi";
					SelectRecord.Description = "İptal İçin Açıklama Giriniz";
					SelectRecord.SelectField = "Description";
					SelectRecord.SQLString = "Select Description from RestCancelDescriptions where CancelKind='İptal Açıklaması'";
					SelectRecord.ShowDialog();

					if(SelectRecord.IsTransOK)
					{
						aDataSet.Tables["resttransdetail"].Rows[RowIndex]["İptal"] = "Evet";
						aDataSet.Tables["resttransdetail"].Rows[RowIndex]["İptal Açıklaması"] = SelectRecord.ResultRecord;

						aCommand.Parameters.Clear();
						aCommand.CommandText = "update resttransdetail set iscancelproduct=@iscancelproduct, canceldescription=@canceldescription, cancelleruser=@cancelleruser where cid=@cid";
						aCommand.Parameters.AddWithValue("@iscancelproduct", "Evet");
						aCommand.Parameters.AddWithValue("@canceldescription", SelectRecord.ResultRecord);
						aCommand.Parameters.AddWithValue("@cancelleruser", global.CurrentUser);
						aCommand.Parameters.AddWithValue("@cid", aDataSet.Tables["resttransdetail"].Rows[RowIndex]["cid"].ToString());

						aCommand.ExecuteNonQuery();
						aCommand.Transaction.CommitRetaining();
						aDataSet.Tables["resttransdetail"].Rows[RowIndex].Delete();
						aDataSet.Tables["resttransdetail"].AcceptChanges();
						CalcAmount();
					}
					SelectRecord.Dispose();
				}
				aCommand.Dispose();
			}
		}
		
		#region Account Close Transactions

		/// <summary>
		/// Checks the database first. If the table is already closed there, the selected list item
		/// is only flagged closed and the close dialog is skipped.
		/// </summary>
		private void button13_Click(object sender, System.EventArgs e)
		{
			bool IsTableClosed = IsCloseTableAccount();
			if(!IsTableClosed)
			{						
				if(CheckConnectionDB())
				{
					AccountCloseAction();
				}
			}
			else
			{
				MessageBox.Show("Bu Masa Hesabı Kapalı, Masa Listesini Yenileyiniz.");
				lstTableList.Items[lstTableList.SelectedIndices[0]].ImageIndex = 0;
				lstTableList.Items[lstTableList.SelectedIndices[0]].Tag = 0;
			}
		}
		/// <summary>
		/// Calls GetTableState, so it also reloads TransID, ReceiptNo and the present fields for
		/// the table shown.
		/// </summary>
		private bool IsCloseTableAccount()
		{
			return(GetTableState(lblTableNo.Text) == "Evet");
		}
		
		/// <summary>
		/// Refuses a zero or negative total. It then offers "send to cash desk" and, only for users
		/// with close permission, "close the bill". Closing passes the bill details to
		/// frmAccountClose, and only if that form reports a closed bill is the table marked closed
		/// and the server told. Sending sends "CloseTable-" and can also ask for a receipt print
		/// through "PrintCollateReceipt-" plus TransID.
		/// </summary>
		private void AccountCloseAction()
		{
			if(Convert.ToDouble(lblAmount.Text) <= 0)
			{
				MessageBox.Show("Fiş Tutarı Geçersiz, Hesap Kapatma İşlemi Uygulanamaz.");
				return;
			}
			frmSelectRecordForm aForm = new frmSelectRecordForm();
			aForm.ActionType = 1;
			aForm.cmbRecordList.Items.Clear();
			aForm.cmbRecordList.Items.Add("Kasaya Mesaj Gönder");
			if (UserAuthor.IsDoCloseTable) {aForm.cmbRecordList.Items.Add("Hesabı Kapat");}
			aForm.cmbRecordList.SelectedIndex = 0;
			aForm.FormTitle = "Hesap Kapatma Şekli";
			aForm.Description = "Hesap Kapatma Şeklini Seçiniz";
			aForm.ShowDialog();

			frmAccountClose aAccountClose;
			
			if (aForm.IsTransOK)
			{
				if (aForm.cmbRecordList.SelectedIndex == 1)
				{
					aAccountClose = new frmAccountClose();
					aAccountClose.Amount = Convert.ToDouble(lblAmount.Text);
					aAccountClose.TransID = TransID;
					aAccountClose.TableCode = lblTableNo.Text;
					aAccountClose.TransDate = TransDate;
					aAccountClose.PresentCode = PresentCode;
					aAccountClose.PresentTitle = PresentTitle;
					aAccountClose.ReceiptNo = ReceiptNo;

					aAccountClose.ShowDialog();

					if (aAccountClose.IsClosedAccount)
					{
						pnlTableAccountDetail.SendToBack();
						lstTableList.Items[lstTableList.SelectedIndices[0]].ImageIndex = 0;
						lstTableList.Items[lstTableList.SelectedIndices[0]].Tag = 0;
						SendServerMessage("ClosedTable-" + lblTableNo.Text);
					}
					aAccountClose.Dispose();
				}
				else
				{
					SendServerMessage("CloseTable-" + lblTableNo.Text);
					if (MessageBox.Show("Kasaya Fiş Yazdırmak İster misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
					{
						SendServerMessage("PrintCollateReceipt-" + TransID);
					}
				}
			}
			aForm.Dispose();
		}
		#endregion

		public static string GetSearchFieldValue(string TableName, string FieldName, string WhereField, string WhereFieldValue)
		{
			string ReturnValue = string.Empty;
			if(CheckConnectionDB())
			{
				FbCommand aCommand = new FbCommand();
				CheckCommandConnectionTransaction(aCommand);
				aCommand.CommandText = "Select " + FieldName + " from " + TableName + " where " + WhereField + "=@" + WhereField;
				aCommand.Parameters.AddWithValue("@" + WhereField, WhereFieldValue);
				FbDataReader aReader = aCommand.ExecuteReader();
				if(aReader != null)
				{
					aReader.Read();
					ReturnValue = aReader[FieldName].ToString();
				}
				aCommand.Dispose();
				aReader.Dispose();
			}
			return ReturnValue;
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			FillTableList(cmbRestPlaceList.Text, 0);	
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{	
			btnRefresh.ContextMenu.Show(btnRefresh, new Point(btnRefresh.Location.X, btnRefresh.Location.Y));
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			FillTableList(cmbRestPlaceList.Text, 0);	
		}

		/// <summary>
		/// menuItem2 shows open tables (kind 2) and menuItem3 shows closed tables (kind 1),
		/// filtered by the place typed or chosen in the combo box.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			FillTableList(cmbRestPlaceList.Text, 2);	
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			FillTableList(cmbRestPlaceList.Text, 1);	
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// No is the default button, so pressing Enter by accident does not quit.
			if (MessageBox.Show("Programdan Çıkmak İstediğinizden Emin misiniz?",
				"Uyarı",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				e.Cancel = true;
			}
			else
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Makes sure the shared connection can be used. A closed connection is reopened, and only
		/// if that works is true returned. An open connection is tested with a query; an error
		/// whose text contains the code checked below leads to a reconnect that the user must
		/// confirm. That branch returns true whatever the outcome.
		/// </summary>
		public static bool CheckConnectionDB()
		{
			bool Result = false;
			if(global.PremiumConnection.State != System.Data.ConnectionState.Open)
			{		
				try
				{
					global.PremiumConnection.Open();
					Result = true;
				}
				catch
				{
					MessageBox.Show("Veritabanı Bağlantısı Kurulamadı, Lütfen Ağ Bağlantınızı Kontrol Edin.");
				}
			}
			else
			{
				try
				{
					CheckConnectionKilled();
				}
				catch(Exception ex)
				{
					string ExpMessage = ex.ToString();
					if(ExpMessage.IndexOf("335544726", 0, ExpMessage.Length) > -1)
					{
						RefreshConnection(true);
					}
				}
				Result = true;
			}
			
			return Result;
		}

		/// <summary>
		/// Runs a small query on the shared connection and transaction. Any server-side failure
		/// shows up as an exception for CheckConnectionDB to examine.
		/// </summary>
		public static void CheckConnectionKilled()
		{
			FbCommand aCommand = new FbCommand();
			aCommand.Connection = global.PremiumConnection;
			aCommand.Transaction = global.PremiumTransaction;
			aCommand.CommandText = "Select ID from RestGeneralSetting";
			FbDataReader aReader = aCommand.ExecuteReader();
			aReader.Close();
		}

		private void button11_Click(object sender, System.EventArgs e)
		{
			RefreshConnection(true);
		}

		/// <summary>
		/// Builds a new connection from the old connection string, opens it and starts a new shared
		/// transaction. Commands built after this pick them up through
		/// CheckCommandConnectionTransaction. When IsShowMessage is true the user must agree first;
		/// when it is false the reconnect goes ahead straight away.
		/// </summary>
		public static void RefreshConnection(bool IsShowMessage)
		{
			string connString = global.PremiumConnection.ConnectionString;
			bool AllowMessage = false;

			if(IsShowMessage)
			{
				if(MessageBox.Show("Veritabanı Bağlantısı Yenilenecektir, Onaylıyor musunuz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					AllowMessage = true;
				}
			}
			else
			{
				AllowMessage = true;
			}

			if(AllowMessage)
			{
				try
				{
					global.PremiumConnection = null;
                
					global.PremiumConnection = new FbConnection(connString);
					global.PremiumConnection.Open();
					global.PremiumTransaction = global.PremiumConnection.BeginTransaction();
					MessageBox.Show("Veritabanı Bağlantısı Yenilendi.");
				}
				catch
				{
					MessageBox.Show("Bağlantı Yenilenemedi, Ağ Bağlantınızın Kullanılabilir Olduğundan Emin Olun.");
				}
			}
		}

		/// <summary>
		/// Fills in only what the command does not have yet. A command that was given its own
		/// connection or transaction keeps it.
		/// </summary>
		public static void CheckCommandConnectionTransaction(FbCommand CurrCommand)
		{
			if(CurrCommand.Connection == null)
			{
				CurrCommand.Connection = global.PremiumConnection;
			}
			if(CurrCommand.Transaction == null)
			{
				CurrCommand.Transaction = global.PremiumTransaction;
			}

		}

		private void tmrSplash_Tick(object sender, System.EventArgs e)
		{
			// Turned off first so the long startup chain runs once, even though the splash dialog
			// keeps pumping messages.
			tmrSplash.Enabled = false;
			PrepareGeneralSettingsValue();
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			ExecTableNoInput();
		}
		
		/// <summary>
		/// Opens the table whose code exactly matches the typed text. Nothing happens if no listed
		/// table matches, so tables filtered out of the list cannot be found this way.
		/// </summary>
		private void ExecTableNoInput()
		{
			frmInputForm InputForm = new frmInputForm();
			InputForm.Description = "Adisyonu Açmak İstediğiniz Masa Numarasını Girin";
			InputForm.FormTitle = "Masa No Girin";
			InputForm.ShowDialog();
			if(InputForm.IsTransOK)
			{
				string TableNumber = InputForm.txtInputValue.Text;
				for(int i=0; i < lstTableList.Items.Count; i++)
				{
					if(TableNumber == lstTableList.Items[i].Text)
					{
						ListViewItem aItem = lstTableList.Items[i];
						lstTableList.SelectedItems.Clear();
						aItem.Selected = true;
						LoadTableTransValue(aItem.Text, aItem);
						break;
					}
				}
			}
			InputForm.Dispose();
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if(CheckConnectionDB())
			{
				ExecSelectRecordFormForDescription();
			}			
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			if(CheckConnectionDB())
			{
				ExecInputDescription();
			}
		}
		
		private void ExecInputDescription()
		{
			int RowIndex = grdRestTransDetail.CurrentRowIndex > -1 ? aDataSet.Tables["resttransdetail"].Rows.IndexOf(aDataSet.Tables["resttransdetail"].DefaultView[grdRestTransDetail.CurrentRowIndex].Row) : -1;
			if(RowIndex > -1)
			{
				frmInputForm InputForm = new frmInputForm();
				InputForm.Description = "Açıklama Giriniz";
				InputForm.FormTitle = "Açıklama Girişi";
				InputForm.ShowDialog();
				if(InputForm.IsTransOK)
				{
					SetDescription(RowIndex, InputForm.txtInputValue.Text, Convert.ToByte(ctmDescription.SourceControl.Tag));
				}
				InputForm.Dispose();
			}
		}

		private void btnDescription2_Click(object sender, System.EventArgs e)
		{
			btnDescription2.ContextMenu.Show(btnDescription2, new Point(btnDescription2.Location.X, btnDescription2.Location.Y));	
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			PieceManagement();
		}

		/// <summary>
		/// Edits the selected line's quantity and detail quantity in a dialog, then recomputes
		/// Tutar from the unit price. For example, quantity 3 at 12.5 gives 37.5. The dataset and
		/// database are changed only for rows that have a cid, though the total is recalculated in
		/// every case. An empty detail quantity falls back to the quantity as text.
		/// </summary>
		private void PieceManagement()
		{
			int RowIndex = grdRestTransDetail.CurrentRowIndex > -1 ? aDataSet.Tables["resttransdetail"].Rows.IndexOf(aDataSet.Tables["resttransdetail"].DefaultView[grdRestTransDetail.CurrentRowIndex].Row) : -1;
			if(RowIndex > -1)
			{
				// Tables[0] is the same table as "resttransdetail", because LoadTableTransValue
				// leaves only that one table in the dataset.
				if(aDataSet.Tables[0].Rows[RowIndex]["İptal"].ToString() != "Evet")
				{
					string Piece = aDataSet.Tables[0].Rows[RowIndex]["Miktar"].ToString();
					string DetailPiece = aDataSet.Tables[0].Rows[RowIndex]["Detay Miktar"].ToString();
					frmProductSelectManagement ProductSelectManagement = new frmProductSelectManagement();
					if(string.IsNullOrEmpty(Piece))
					{
						Piece = "1";
					}
					ProductSelectManagement.ReturnPiece = Convert.ToDouble(Piece);
					ProductSelectManagement.ReturnDetailPiece = DetailPiece;					
					ProductSelectManagement.ShowDialog();
					if(ProductSelectManagement.IsTransOK)
					{
						if(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["cid"].ToString() != string.Empty)
						{
							if(string.IsNullOrEmpty(ProductSelectManagement.ReturnDetailPiece))
							{
								ProductSelectManagement.ReturnDetailPiece = ProductSelectManagement.ReturnPiece.ToString();
							}
							double UPrice = Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Fiyat"].ToString());                    
                            aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Miktar"] = ProductSelectManagement.ReturnPiece;
							aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Detay Miktar"] = ProductSelectManagement.ReturnDetailPiece;
							aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Tutar"] = ProductSelectManagement.ReturnPiece * UPrice;

							FbCommand aCommand = new FbCommand();
							CheckCommandConnectionTransaction(aCommand);
							aCommand.CommandText = "update resttransdetail set piece=@piece, detailpiece=@detailpiece, amount=@amount where cid=@cid";
							aCommand.Parameters.AddWithValue("@piece", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Miktar"].ToString()));
							aCommand.Parameters.AddWithValue("@detailpiece", aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Detay Miktar"].ToString());
							aCommand.Parameters.AddWithValue("@amount", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["Tutar"].ToString()));
							aCommand.Parameters.AddWithValue("@cid", Convert.ToDouble(aDataSet.Tables["resttransdetail"].Rows[RowIndex]["cid"].ToString()));
							aCommand.ExecuteNonQuery();
							aCommand.Transaction.CommitRetaining();
							aCommand.Dispose();
						}
						CalcAmount();
					}
					ProductSelectManagement.Dispose();
				}
				else
				{
					MessageBox.Show("İptal Edilmiş Bir Ürünün Miktarı Değiştirilemez.");
				}
			}
		}
		#region Windows ve Sınıf

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. pnlTableList is added to the form before pnlTableAccountDetail, so
		/// the table list starts in front. imageList1 holds two icons, and their indexes 0 and 1
		/// match the closed and open table states used as item ImageIndex.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForm));
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.ctmTableAccount = new System.Windows.Forms.ContextMenu();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.pnlTableAccountDetail = new System.Windows.Forms.Panel();
			this.button8 = new System.Windows.Forms.Button();
			this.btnDescription2 = new System.Windows.Forms.Button();
			this.ctmDescription = new System.Windows.Forms.ContextMenu();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.button12 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDescription1 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.button6 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.lblAmount = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.grdRestTransDetail = new System.Windows.Forms.DataGrid();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblTableNo = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblReceiptNo = new System.Windows.Forms.Label();
			this.button13 = new System.Windows.Forms.Button();
			this.pnlTableList = new System.Windows.Forms.Panel();
			this.lblUserName = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lstTableList = new System.Windows.Forms.ListView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button11 = new System.Windows.Forms.Button();
			this.cmbRestPlaceList = new System.Windows.Forms.ComboBox();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlTableAccountDetail.SuspendLayout();
			this.pnlTableList.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(15, 15);
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			// 
			// ctmTableAccount
			// 
			this.ctmTableAccount.MenuItems.Add(this.menuItem5);
			this.ctmTableAccount.MenuItems.Add(this.menuItem1);
			this.ctmTableAccount.MenuItems.Add(this.menuItem2);
			this.ctmTableAccount.MenuItems.Add(this.menuItem3);
			this.ctmTableAccount.MenuItems.Add(this.menuItem4);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "Masa No Ara";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Tüm Masalar";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Açık Masalar";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Kapalı Masalar";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Listeyi Yenile";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// pnlTableAccountDetail
			// 
			this.pnlTableAccountDetail.Controls.Add(this.button8);
			this.pnlTableAccountDetail.Controls.Add(this.btnDescription2);
			this.pnlTableAccountDetail.Controls.Add(this.button12);
			this.pnlTableAccountDetail.Controls.Add(this.panel1);
			this.pnlTableAccountDetail.Controls.Add(this.btnDescription1);
			this.pnlTableAccountDetail.Controls.Add(this.button7);
			this.pnlTableAccountDetail.Controls.Add(this.label3);
			this.pnlTableAccountDetail.Controls.Add(this.button6);
			this.pnlTableAccountDetail.Controls.Add(this.button5);
			this.pnlTableAccountDetail.Controls.Add(this.button4);
			this.pnlTableAccountDetail.Controls.Add(this.button3);
			this.pnlTableAccountDetail.Controls.Add(this.button2);
			this.pnlTableAccountDetail.Controls.Add(this.button1);
			this.pnlTableAccountDetail.Controls.Add(this.lblAmount);
			this.pnlTableAccountDetail.Controls.Add(this.label4);
			this.pnlTableAccountDetail.Controls.Add(this.grdRestTransDetail);
			this.pnlTableAccountDetail.Controls.Add(this.lblStartTime);
			this.pnlTableAccountDetail.Controls.Add(this.label2);
			this.pnlTableAccountDetail.Controls.Add(this.lblTableNo);
			this.pnlTableAccountDetail.Controls.Add(this.label1);
			this.pnlTableAccountDetail.Controls.Add(this.lblReceiptNo);
			this.pnlTableAccountDetail.Controls.Add(this.button13);
			this.pnlTableAccountDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTableAccountDetail.Location = new System.Drawing.Point(0, 0);
			this.pnlTableAccountDetail.Name = "pnlTableAccountDetail";
			this.pnlTableAccountDetail.Size = new System.Drawing.Size(240, 268);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(3, 208);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(81, 17);
			this.button8.TabIndex = 65;
			this.button8.Text = "Mik.Değiştir";
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// btnDescription2
			// 
			this.btnDescription2.ContextMenu = this.ctmDescription;
			this.btnDescription2.Location = new System.Drawing.Point(178, 208);
			this.btnDescription2.Name = "btnDescription2";
			this.btnDescription2.Size = new System.Drawing.Size(51, 17);
			this.btnDescription2.TabIndex = 55;
			this.btnDescription2.Tag = "2";
			this.btnDescription2.Text = "Açıkl. 2";
			this.btnDescription2.Click += new System.EventHandler(this.btnDescription2_Click);
			// 
			// ctmDescription
			// 
			this.ctmDescription.MenuItems.Add(this.menuItem6);
			this.ctmDescription.MenuItems.Add(this.menuItem7);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Tanımlı Açıklama";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "Manuel Açıklama Girişi";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// button12
			// 
			this.button12.BackColor = System.Drawing.Color.Red;
			this.button12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.button12.Location = new System.Drawing.Point(87, 208);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(36, 17);
			this.button12.TabIndex = 44;
			this.button12.Text = "İptal";
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(6, 204);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(222, 2);
			// 
			// btnDescription1
			// 
			this.btnDescription1.ContextMenu = this.ctmDescription;
			this.btnDescription1.Location = new System.Drawing.Point(125, 208);
			this.btnDescription1.Name = "btnDescription1";
			this.btnDescription1.Size = new System.Drawing.Size(51, 17);
			this.btnDescription1.TabIndex = 35;
			this.btnDescription1.Tag = "1";
			this.btnDescription1.Text = "Açıkl. 1";
			this.btnDescription1.Click += new System.EventHandler(this.btnDescription1_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(72, 228);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(62, 17);
			this.button7.TabIndex = 34;
			this.button7.Text = "Fix Menü";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label3.Location = new System.Drawing.Point(129, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 14);
			this.label3.Text = "Fiş No";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// button6
			// 
			this.button6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.button6.Location = new System.Drawing.Point(166, 245);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(31, 18);
			this.button6.TabIndex = 23;
			this.button6.Tag = "2";
			this.button6.Text = "1/2";
			this.button6.Visible = false;
			this.button6.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.button5.Location = new System.Drawing.Point(142, 245);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(21, 18);
			this.button5.TabIndex = 22;
			this.button5.Tag = "1";
			this.button5.Text = "-";
			this.button5.Visible = false;
			this.button5.Click += new System.EventHandler(this.button4_Click);
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
			this.button4.Location = new System.Drawing.Point(116, 245);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(24, 18);
			this.button4.TabIndex = 21;
			this.button4.Tag = "0";
			this.button4.Text = "+";
			this.button4.Visible = false;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(186, 228);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(44, 17);
			this.button3.TabIndex = 14;
			this.button3.Text = "Kapat";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(137, 228);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(46, 17);
			this.button2.TabIndex = 13;
			this.button2.Text = "Yazdır";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(3, 228);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(67, 17);
			this.button1.TabIndex = 12;
			this.button1.Text = "Ürün Ekle";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// lblAmount
			// 
			this.lblAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblAmount.Location = new System.Drawing.Point(141, 190);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(84, 12);
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(38, 190);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(87, 12);
			this.label4.Text = "Toplam Tutar";
			// 
			// grdRestTransDetail
			// 
			this.grdRestTransDetail.BackgroundColor = System.Drawing.Color.Gray;
			this.grdRestTransDetail.Location = new System.Drawing.Point(5, 42);
			this.grdRestTransDetail.Name = "grdRestTransDetail";
			this.grdRestTransDetail.Size = new System.Drawing.Size(224, 141);
			this.grdRestTransDetail.TabIndex = 7;
			// 
			// lblStartTime
			// 
			this.lblStartTime.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblStartTime.Location = new System.Drawing.Point(69, 21);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(54, 14);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label2.Location = new System.Drawing.Point(6, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 14);
			this.label2.Text = "Açılış Saati";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTableNo
			// 
			this.lblTableNo.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblTableNo.Location = new System.Drawing.Point(69, 5);
			this.lblTableNo.Name = "lblTableNo";
			this.lblTableNo.Size = new System.Drawing.Size(54, 14);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label1.Location = new System.Drawing.Point(6, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 14);
			this.label1.Text = "Masa No";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblReceiptNo
			// 
			this.lblReceiptNo.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblReceiptNo.Location = new System.Drawing.Point(175, 5);
			this.lblReceiptNo.Name = "lblReceiptNo";
			this.lblReceiptNo.Size = new System.Drawing.Size(54, 14);
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(135, 23);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(93, 17);
			this.button13.TabIndex = 54;
			this.button13.Text = "Hesabı Kapat";
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// pnlTableList
			// 
			this.pnlTableList.Controls.Add(this.lblUserName);
			this.pnlTableList.Controls.Add(this.panel4);
			this.pnlTableList.Controls.Add(this.panel2);
			this.pnlTableList.Controls.Add(this.pictureBox1);
			this.pnlTableList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTableList.Location = new System.Drawing.Point(0, 0);
			this.pnlTableList.Name = "pnlTableList";
			this.pnlTableList.Size = new System.Drawing.Size(240, 268);
			// 
			// lblUserName
			// 
			this.lblUserName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(179)), ((System.Byte)(183)), ((System.Byte)(236)));
			this.lblUserName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.lblUserName.Location = new System.Drawing.Point(166, 26);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(71, 15);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lstTableList);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 43);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(240, 202);
			// 
			// lstTableList
			// 
			this.lstTableList.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lstTableList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstTableList.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lstTableList.LargeImageList = this.imageList1;
			this.lstTableList.Location = new System.Drawing.Point(0, 0);
			this.lstTableList.Name = "lstTableList";
			this.lstTableList.Size = new System.Drawing.Size(240, 202);
			this.lstTableList.SmallImageList = this.imageList1;
			this.lstTableList.TabIndex = 2;
			this.lstTableList.View = System.Windows.Forms.View.List;
			this.lstTableList.ItemActivate += new System.EventHandler(this.lstTableList_ItemActivate);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.button11);
			this.panel2.Controls.Add(this.cmbRestPlaceList);
			this.panel2.Controls.Add(this.btnRefresh);
			this.panel2.Controls.Add(this.button10);
			this.panel2.Controls.Add(this.button9);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 245);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 23);
			// 
			// button11
			// 
			this.button11.Font = new System.Drawing.Font("Tahoma", 8F);
			this.button11.Location = new System.Drawing.Point(1, 2);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(34, 20);
			this.button11.TabIndex = 5;
			this.button11.Text = "Yenile";
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// cmbRestPlaceList
			// 
			this.cmbRestPlaceList.Font = new System.Drawing.Font("Tahoma", 8F);
			this.cmbRestPlaceList.Location = new System.Drawing.Point(36, 2);
			this.cmbRestPlaceList.Name = "cmbRestPlaceList";
			this.cmbRestPlaceList.Size = new System.Drawing.Size(74, 20);
			this.cmbRestPlaceList.TabIndex = 3;
			this.cmbRestPlaceList.SelectedIndexChanged += new System.EventHandler(this.cmbRestPlaceList_SelectedIndexChanged);
			// 
			// btnRefresh
			// 
			this.btnRefresh.ContextMenu = this.ctmTableAccount;
			this.btnRefresh.Location = new System.Drawing.Point(111, 2);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(56, 20);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "Masa";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(203, 2);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(35, 20);
			this.button10.TabIndex = 4;
			this.button10.Text = "Çıkış";
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(168, 2);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(34, 20);
			this.button9.TabIndex = 3;
			this.button9.Text = "Ayar";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 43);
			// 
			// frmMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pnlTableList);
			this.Controls.Add(this.pnlTableAccountDetail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "frmMainForm";
			this.Text = "QuameVex";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.pnlTableAccountDetail.ResumeLayout(false);
			this.pnlTableList.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion		
	}
}
