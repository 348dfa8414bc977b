/*
 * Covers the table list and a table's life on the main form: filtering and finding tables,
 * renewing the connection, opening a table through its startup dialog, showing its rows, printing
 * the bill and leaving the program. Listed reads the item texts of lstTableList through App.Run,
 * as the other reads of main-form controls here do. Tests that open a table go back to the list
 * with button3 at the end. Tests that withdraw a UserAuthor right give it back in finally, since
 * the "App" collection shares one running form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using GallaRex;
using Xunit;

[Collection("App")]
public class TableTests
{
	readonly App App;
	public TableTests(App App) { this.App = App; }

	string[] Listed()
	{
		return App.Run(() => App.Get<ListView>(App.Main, "lstTableList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
	}

	[Fact]
	public void TableMenuListsOpenAndClosedTablesAndFindsATableByNumber()
	{
		App.OpenTable("203");
		// With index 0 listing every place, menuItem2 keeps only open tables (203 in, free 201
		// out), menuItem3 only free ones, and menuItem1 all 10.
		App.Run(() => App.Get<ComboBox>(App.Main, "cmbRestPlaceList").SelectedIndex = 0);
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem2").PerformClick());
		Assert.Contains("203", Listed());
		Assert.DoesNotContain("201", Listed());
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem3").PerformClick());
		Assert.DoesNotContain("203", Listed());
		Assert.Contains("201", Listed());
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem1").PerformClick());
		Assert.Equal(10, Listed().Length);

		// menuItem5 finds a table by number; 999 matches none, and table 203 stays shown.
		App.Expect<frmInputForm>(f => { f.txtInputValue.Text = "999"; App.Click(f, "button1"); });
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem5").PerformClick());
		App.Done();
		Assert.Equal("203", App.LabelText("lblTableNo"));
		// Back at the list with nothing selected, finding 203 brings its detail panel to the front
		// (child index 0) and selects its item.
		App.Run(() => { App.Click(App.Main, "button3"); App.Get<ListView>(App.Main, "lstTableList").SelectedItems.Clear(); });
		App.Expect<frmInputForm>(f => { f.txtInputValue.Text = "203"; App.Click(f, "button1"); });
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem5").PerformClick());
		App.Done();
		Assert.Equal("203", App.LabelText("lblTableNo"));
		Assert.Equal(0, App.Run(() => App.Main.Controls.GetChildIndex(App.Get<Panel>(App.Main, "pnlTableAccountDetail"))));
		Assert.True(App.Run(() => App.TableItem("203").Selected));
		// With 101 selected first, finding 203 leaves 203 as the only selected item.
		App.Run(() => { App.Click(App.Main, "button3"); App.TableItem("101").Selected = true; });
		App.Expect<frmInputForm>(f => { f.txtInputValue.Text = "203"; App.Click(f, "button1"); });
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem5").PerformClick());
		App.Done();
		Assert.Equal(new[] { "203" }, App.Run(() => App.Get<ListView>(App.Main, "lstTableList").SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
		App.Run(() => App.Click(App.Main, "button3"));
	}

	[Fact]
	public void RefreshRenewsTheConnectionAfterAsking()
	{
		FbConnection Before = global.PremiumConnection;
		// Answering No keeps the same connection object; Yes replaces it with a new, open one and
		// confirms with a message.
		App.ExpectMessage(DialogResult.No);
		App.Run(() => App.Click(App.Main, "button11"));
		App.Done();
		Assert.Same(Before, global.PremiumConnection);
		App.ExpectMessage(DialogResult.Yes);
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button11"));
		App.Done();
		Assert.Equal("Veritabanı Bağlantısı Yenilendi.", App.LastMessage());
		Assert.NotSame(Before, global.PremiumConnection);
		Assert.Equal(System.Data.ConnectionState.Open, global.PremiumConnection.State);
	}

	[Fact]
	public void OpeningATableWritesTheBillAndTellsTheCashDesk()
	{
		// Letters are refused in the person count. button1 is pressed twice, and each press opens
		// the customer list: the first takes its current row with button2, and the second is
		// cancelled with button3, which leaves C002 on the bill.
		App.Expect<frmOpenTableStartup>(f =>
		{
			Assert.False(App.Type(f.txtPersonCount, 'x'));
			Assert.True(App.Type(f.txtPersonCount, '3'));
			f.txtPersonCount.Text = "3";
			App.Click(f, "button1");
			App.Click(f, "button1");
			f.chkIsGuest.Checked = true;
			f.cmbGuestFromOuther.SelectedIndex = 1;
			Assert.True(f.cmbEmployee.Enabled);
			f.cmbEmployee.SelectedItem = "MUTFAK1";
			App.Click(f, "button2");
		});
		App.Expect<frmCustomerList>(f => App.Click(f, "button2"));
		App.Expect<frmCustomerList>(f => App.Click(f, "button3"));
		App.Tap("102");
		App.Done();
		// The cash desk is told OpenTable-102 and the item turns to ImageIndex 1. The bill gets a
		// five-digit receipt number that matches the label.
		App.AssertCashDesk("OpenTable-102");
		Assert.Equal(1, App.TableItem("102").ImageIndex);
		Assert.Equal("102", App.LabelText("lblTableNo"));
		Assert.Equal("Evet", App.Scalar("select IsGuest from RestTransMaster where TableCode='102'"));
		Assert.Equal("Hayır", App.Scalar("select IsVipCustomer from RestTransMaster where TableCode='102'"));
		Assert.Equal("MUTFAK1", App.Scalar("select GuestsFromEmployeeCode from RestTransMaster where TableCode='102'"));
		Assert.Equal("C002", App.Scalar("select PresentCode from RestTransMaster where TableCode='102'"));
		Assert.Equal(3, App.Scalar("select PersonCount from RestTransMaster where TableCode='102'"));
		Assert.Matches("^[0-9]{5}$", (string)App.Scalar("select ReceiptNo from RestTransMaster where TableCode='102'"));
		Assert.Equal(App.LabelText("lblReceiptNo"), App.Scalar("select ReceiptNo from RestTransMaster where TableCode='102'"));
		App.Run(() => App.Click(App.Main, "button3"));
	}

	[Fact]
	public void OpeningATableWithoutTheRightIsRefused()
	{
		// Without the open right a tap only shows the refusal; no bill is written and the icon
		// stays at 0.
		UserAuthor.IsDoOpenTable = false;
		try
		{
			App.ExpectMessage();
			App.Tap("104");
			App.Done();
		}
		finally { UserAuthor.IsDoOpenTable = true; }
		Assert.Equal("Bu İşlemi Yapmak İçin Yetkiniz Yok.", App.LastMessage());
		Assert.Equal(0L, App.Scalar("select count(*) from RestTransMaster where TableCode='104'"));
		Assert.Equal(0, App.TableItem("104").ImageIndex);
	}

	[Fact]
	public void AnOpenTableShowsItsRowsButNotTheCancelledOnes()
	{
		App.OpenTable("105");
		// P003 × 2 = 360.00. P006 is then cancelled in the database, and leaving and tapping 105
		// again reloads the bill, which shows only the Adana Kebap row and the 360.00 total.
		App.Run(() => { App.Main.InsertProducts("P003", 2, 0, false, "", "", ""); App.Main.InsertProducts("P006", 1, 0, false, "", "", ""); });
		App.Scalar("update RestTransDetail set IsCancelProduct='Evet' where ProductCode='P006' and ID=(select max(ID) from RestTransMaster where TableCode='105')");
		App.Run(() => App.Click(App.Main, "button3"));
		App.Tap("105");
		App.Run(() =>
		{
			DataGrid Grid = App.Get<DataGrid>(App.Main, "grdRestTransDetail");
			Assert.Equal(new[] { "Ürün Adı", "Miktar", "Fiyat", "Tutar", "Detay Miktar", "Açıklama1", "Açıklama2", "İptal", "İptal Açıklaması", "Ürün Kodu" },
				Grid.TableStyles["resttransdetail"].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.HeaderText));
			Assert.Equal(1, frmMainForm.aDataSet.Tables["resttransdetail"].Rows.Count);
			Assert.Equal("Adana Kebap", frmMainForm.aDataSet.Tables["resttransdetail"].Rows[0]["Ürün Adı"]);
		});
		Assert.Equal("360.00", App.LabelText("lblAmount"));
		Assert.Equal("105", App.LabelText("lblTableNo"));
		Assert.NotEqual("", App.LabelText("lblStartTime"));
		App.Run(() => App.Click(App.Main, "button3"));
	}

	[Fact]
	public void PrintingSendsTheBillOnceThereIsSomethingToPrint()
	{
		// A fresh bill has nothing to print, so the first press only shows the message.
		App.OpenTable("106");
		string ReceiptNo = App.LabelText("lblReceiptNo");
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button2"));
		App.Done();
		Assert.Equal("Yazdırılacak Ürün Bulunamadı.", App.LastMessage());
		App.Run(() => App.Main.InsertProducts("P001", 1, 0, false, "", "", ""));
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button2"));
		App.Done();
		Assert.Equal("Adisyon Fişi Seçtiğiniz Yazıcıya Gönderildi.", App.LastMessage());
		// A successful print sends PrintFull with the receipt number to the cash desk and sets
		// PrintCounter to 1.
		App.AssertCashDesk("PrintFull-" + ReceiptNo);
		Assert.Equal(1, App.Scalar("select PrintCounter from RestTransMaster where TableCode='106'"));
		Assert.NotNull(App.Scalar("select LastPrintTime from RestTransMaster where TableCode='106'"));

		// With the counter reset and PortNo changed to 9311, pressing print brings up a Form. Its
		// handler restores the real port before answering Yes, and the print that follows again
		// leaves the counter at 1.
		App.Scalar("update RestTransMaster set PrintCounter=0 where TableCode='106'");
		string Port = global.PortNo;
		global.PortNo = "9311";
		App.Expect<Form>(f => { global.PortNo = Port; f.DialogResult = DialogResult.Yes; });
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button2"));
		App.Done();
		Assert.Equal("Adisyon Fişi Seçtiğiniz Yazıcıya Gönderildi.", App.LastMessage());
		Assert.Equal(1, App.Scalar("select PrintCounter from RestTransMaster where TableCode='106'"));

		// Without the print right only the refusal is shown.
		UserAuthor.IsDoPrintReceipt = false;
		try
		{
			App.ExpectMessage();
			App.Run(() => App.Click(App.Main, "button2"));
			App.Done();
		}
		finally { UserAuthor.IsDoPrintReceipt = true; }
		Assert.Equal("Bu İşlemi Yapmak İçin Yetkiniz Yok.", App.LastMessage());

		// Leaving the table with button3 adds no message and brings pnlTableList to the front.
		int Messages = App.Messages.Count;
		App.Run(() => App.Click(App.Main, "button3"));
		App.Done();
		Assert.Equal(Messages, App.Messages.Count);
		Assert.Equal(0, App.Run(() => App.Main.Controls.GetChildIndex(App.Get<Panel>(App.Main, "pnlTableList"))));
	}

	[Fact]
	public void ExitAsksAndEndsOnlyOnYes()
	{
		// No to the exit question keeps the form visible; raising OnClosing and answering Yes
		// leaves Cancel false, so the close goes ahead.
		App.ExpectMessage(DialogResult.No);
		App.Run(() => App.Click(App.Main, "button10"));
		App.Done();
		Assert.Equal("Programdan Çıkmak İstediğinizden Emin misiniz?", App.LastMessage());
		Assert.True(App.Run(() => App.Main.Visible));
		CancelEventArgs Closing = new CancelEventArgs();
		App.ExpectMessage(DialogResult.Yes);
		App.Run(() => App.Raise(App.Main, "OnClosing", Closing));
		App.Done();
		Assert.False(Closing.Cancel);
	}
}
