/*
 * Borderless login shown once the company database is open. OK checks the typed user code and
 * password against USERCARD of the company database: a right pair sets global.CurrentUser and
 * global.Pass, saves them into the settings file, whose user the settings form reads and lists the
 * firms of, and closes the form; a wrong or empty one is refused and the form stays. With
 * global.IsAutoLogin the user and password read from the settings file are filled in. Cancel ends
 * the program, so nothing runs past the login without it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
	public class frmUserLogin : System.Windows.Forms.Form
	{
		private IContainer components = null;

		private Label label1;
		private TextBox txtUserCode;
		private Label label2;
		private TextBox txtPassword;
		private Button button1;
		private Button button2;

		public frmUserLogin()
		{
			InitializeComponent();
		}

		private void frmUserLogin_Load(object sender, EventArgs e)
		{
			// Auto-login only fills in the boxes; the user still has to press OK.
			if (global.IsAutoLogin)
			{
				txtUserCode.Text = global.CurrentUser;
				txtPassword.Text = global.Pass;
			}
		}

		private bool IsRightUser(string UserCode, string Password)
		{
			// A transaction is started when there is none or when it belongs to another
			// connection. It is stored in global, so later company queries share it.
			if (global.CompanyTransaction == null || global.CompanyTransaction.Connection != global.CompanyConnection)
			{
				global.CompanyTransaction = global.CompanyConnection.BeginTransaction();
			}
			// Code and password go in as parameters. Count(*) always gives one row, and any count
			// above zero, duplicates included, counts as a match.
			FbCommand aCommand = new FbCommand("Select Count(*) from USERCARD where CODE=@CODE and PASS=@PASS", global.CompanyConnection, global.CompanyTransaction);
			aCommand.Parameters.AddWithValue("@CODE", UserCode);
			aCommand.Parameters.AddWithValue("@PASS", Password);
			bool Result = Convert.ToInt32(aCommand.ExecuteScalar()) > 0;
			aCommand.Dispose();
			return Result;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// A blank or whitespace-only code is refused before any query, because the || stops
			// before IsRightUser is called.
			if (global.IsEmptyStrValue(txtUserCode.Text) || !IsRightUser(txtUserCode.Text, txtPassword.Text))
			{
				MessageBox.Show("Kullanıcı Kodu veya Şifre Hatalı.");
				return;
			}
			// The globals must be set before SaveGeneralSettings, which writes them into the
			// settings file.
			global.CurrentUser = txtUserCode.Text;
			global.Pass = txtPassword.Text;
			// The settings form is created only for the save and is disposed at once by using.
			using (frmGeneralSettings Settings = new frmGeneralSettings())
			{
				Settings.SaveGeneralSettings(false);
			}
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Environment.Exit ends the whole process at once, main form included.
			Environment.Exit(0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.txtUserCode = new TextBox();
			this.label2 = new Label();
			this.txtPassword = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.SuspendLayout();
			this.label1.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.label1.Location = new Point(12, 98);
			this.label1.Name = "label1";
			this.label1.Size = new Size(70, 15);
			this.label1.Text = "Kullanıcı Kodu";
			this.label1.TextAlign = ContentAlignment.TopRight;
			this.txtUserCode.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.txtUserCode.Location = new Point(87, 96);
			this.txtUserCode.Name = "txtUserCode";
			this.txtUserCode.Size = new Size(137, 19);
			this.txtUserCode.TabIndex = 1;
			this.label2.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.label2.Location = new Point(12, 126);
			this.label2.Name = "label2";
			this.label2.Size = new Size(70, 15);
			this.label2.Text = "Şifre";
			this.label2.TextAlign = ContentAlignment.TopRight;
			this.txtPassword.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			this.txtPassword.Location = new Point(87, 124);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(137, 19);
			this.txtPassword.TabIndex = 2;
			this.button1.Location = new Point(102, 245);
			this.button1.Name = "button1";
			this.button1.Size = new Size(60, 20);
			this.button1.TabIndex = 3;
			this.button1.Text = "Tamam";
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Location = new Point(164, 245);
			this.button2.Name = "button2";
			this.button2.Size = new Size(60, 20);
			this.button2.TabIndex = 4;
			this.button2.Text = "Vazgeç";
			this.button2.Click += new EventHandler(this.button2_Click);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUserCode);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmUserLogin";
			this.Text = "Kullanıcı Girişi";
			this.Load += new EventHandler(this.frmUserLogin_Load);
			this.ResumeLayout(false);
		}
	}
}
