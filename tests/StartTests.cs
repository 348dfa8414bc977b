/*
 * Checks what the main form shows at start, and the settings and login round trips through
 * global.SettingsFile. The settings test saves the file's text first and writes it back in
 * finally, then reloads it, so later tests in the shared "App" collection keep the original
 * settings. The login test ends by logging in as GARSON1 again, the user the other classes check.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GallaRex;
using Xunit;

[Collection("App")]
public class StartTests
{
	readonly App App;
	public StartTests(App App) { this.App = App; }

	[Fact]
	public void StartShowsThePlacesTablesAndTheUser()
	{
		App.Run(() =>
		{
			ListView Tables = App.Get<ListView>(App.Main, "lstTableList");
			Assert.Equal("GARSON1", App.Get<Label>(App.Main, "lblUserName").Text);
			// Index 0 is a blank entry that lists every place; index 2 (Bahçe) narrows the list to
			// tables 201 to 204, and index 0 brings back all 10.
			Assert.Equal(new[] { " ", "Salon", "Bahçe" }, App.Get<ComboBox>(App.Main, "cmbRestPlaceList").Items.Cast<string>());
			App.Get<ComboBox>(App.Main, "cmbRestPlaceList").SelectedIndex = 2;
			Assert.Equal(new[] { "201", "202", "203", "204" }, Tables.Items.Cast<ListViewItem>().Select(i => i.Text));
			App.Get<ComboBox>(App.Main, "cmbRestPlaceList").SelectedIndex = 0;
			Assert.Equal(10, Tables.Items.Count);
		});
		App.Done();
	}

	[Fact]
	public void SettingsAreSavedAndReadBack()
	{
		string Saved = File.ReadAllText(global.SettingsFile);
		try
		{
			App.ExpectMessage();
			App.Run(() =>
			{
				frmGeneralSettings Settings = new frmGeneralSettings();
				Settings.LoadGeneralSettings();
				App.Set(Settings, "txtPortNo", "9444");
				App.Set(Settings, "cmbDepotCode", "D02");
				App.Get<ComboBox>(Settings, "cmbProductListKind").SelectedIndex = 1;
				App.Get<CheckBox>(Settings, "chkIsRemember").Checked = true;
				// button2 saves and shows the saved message. PortNo and DepotCode are cleared
				// before reloading, so the values checked next must come from the file.
				App.Click(Settings, "button2");
				Settings.Dispose();
				global.PortNo = global.DepotCode = null;
				Settings = new frmGeneralSettings();
				Settings.LoadGeneralSettings();
				Assert.Equal("9444", App.Get<TextBox>(Settings, "txtPortNo").Text);
				Assert.Equal(1, App.Get<ComboBox>(Settings, "cmbProductListKind").SelectedIndex);
				Assert.True(App.Get<CheckBox>(Settings, "chkIsRemember").Checked);
				Assert.Equal("D02", global.DepotCode);
				// ServerIP was not changed, so it must read back as before.
				Assert.Equal("127.0.0.1", global.ServerIP);
				Settings.Dispose();
			});
			App.Done();
			Assert.Equal("Ayarlarınız Kaydedildi.", App.LastMessage());
		}
		finally
		{
			// Restores the file text and reloads it so the globals match it again.
			File.WriteAllText(global.SettingsFile, Saved);
			App.Run(() => new frmGeneralSettings().LoadGeneralSettings());
		}
	}

	[Fact]
	public void LoginRefusesAWrongPasswordAndTakesTheRightOne()
	{
		// Clearing CurrentUser lets the login set it. The wrong password 12345 is refused with a
		// message, and the second handler, without retyping the user code, gets in with 1234.
		global.CurrentUser = null;
		App.Expect<frmUserLogin>(f => { App.Set(f, "txtUserCode", "GARSON2"); App.Set(f, "txtPassword", "12345"); App.Click(f, "button1"); });
		App.ExpectMessage();
		App.Expect<frmUserLogin>(f => { App.Set(f, "txtPassword", "1234"); App.Click(f, "button1"); });
		App.Run(() => new frmUserLogin().ShowDialog());
		App.Done();
		Assert.Equal("Kullanıcı Kodu veya Şifre Hatalı.", App.LastMessage());
		Assert.Equal("GARSON2", global.CurrentUser);
		Assert.Contains("UserName=GARSON2", File.ReadAllLines(global.SettingsFile));
		// The password is not written as a plain Pass=1234 line, yet reloading the settings sets
		// global.Pass back to 1234.
		Assert.DoesNotContain("Pass=1234", File.ReadAllLines(global.SettingsFile));
		global.Pass = null;
		App.Run(() => { using (frmGeneralSettings Settings = new frmGeneralSettings()) Settings.LoadGeneralSettings(); });
		Assert.Equal("1234", global.Pass);
		// Logs in as GARSON1 again so later tests run as that user.
		App.Expect<frmUserLogin>(f => { App.Set(f, "txtUserCode", "GARSON1"); App.Set(f, "txtPassword", "1234"); App.Click(f, "button1"); });
		App.Run(() => new frmUserLogin().ShowDialog());
		App.Done();
	}

	[Fact]
	public void SettingsListTheUsersFirmsYearsAndDepots()
	{
		App.Expect<frmGeneralSettings>(f =>
		{
			// The data holds one firm, one year and two depots. button1 refills the cleared firm
			// list, and button3 leaves the dialog that button9 opened, which ends with the
			// connection message and the same current user.
			Assert.Equal(new[] { "001" }, App.Get<ComboBox>(f, "cmbFirmList").Items.Cast<string>());
			Assert.Equal(new[] { "2026" }, App.Get<ComboBox>(f, "cmbWorkYear").Items.Cast<string>());
			Assert.Equal(new[] { "D01", "D02" }, App.Get<ComboBox>(f, "cmbDepotCode").Items.Cast<string>());
			App.Get<ComboBox>(f, "cmbFirmList").Items.Clear();
			App.Click(f, "button1");
			Assert.Equal(new[] { "001" }, App.Get<ComboBox>(f, "cmbFirmList").Items.Cast<string>());
			App.Click(f, "button3");
		});
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button9"));
		App.Done();
		Assert.Equal("Server Veritabanına Bağlantı Sağlandı.", App.LastMessage());
		Assert.Equal("GARSON1", global.CurrentUser);
	}
}
