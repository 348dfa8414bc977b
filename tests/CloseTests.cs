/*
 * Exercises closing a bill on table 103, from the checks that refuse a zero or already-closed bill
 * to the rows written in RestPaymentTrans, CashTrans, BankTrans, StockTrans and PresentTrans.
 * BillWith starts each case from a fresh bill. CloseWith answers the closing-kind dialog and hands
 * frmAccountClose to the case's payment steps, which Pay and ExpectAmount drive. The ExpectAmount
 * calls come before CloseWith and answer the amount prompts raised while paying. Assertions then
 * read rows through the Bill and Receipt subqueries.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GallaRex;
using Xunit;

[Collection("App")]
public class CloseTests
{
	readonly App App;
	public CloseTests(App App) { this.App = App; }

	/// <summary>
	/// Subquery for the newest bill of table 103; closed bills stay in the table, hence max(ID).
	/// </summary>
	const string Bill = "(select max(ID) from RestTransMaster where TableCode='103')";
	/// <summary>
	/// The payment, cash, bank, stock and customer rows are tied to a bill by this receipt number
	/// in DocNo or ReceiptNo.
	/// </summary>
	const string Receipt = "(select ReceiptNo from RestTransMaster where ID=" + Bill + ")";

	/// <summary>Opens table 103 afresh with one of each product given on its bill.</summary>
	void BillWith(params string[] Products)
	{
		// Any earlier bill of 103 is closed in the database first. Place index 0 and menuItem1
		// then reload the full table list, so the app sees 103 as free before OpenTable.
		App.Scalar("update RestTransMaster set IsTransClosed='Evet' where TableCode='103'");
		App.Run(() => { App.Get<ComboBox>(App.Main, "cmbRestPlaceList").SelectedIndex = 0; App.Get<MenuItem>(App.Main, "menuItem1").PerformClick(); });
		App.OpenTable("103");
		// Each product goes in as one unit with no notes; an empty array leaves a bill with a zero
		// total.
		App.Run(() => { foreach (string Product in Products) App.Main.InsertProducts(Product, 1, 0, false, "", "", ""); });
	}

	/// <summary>"Hesabı Kapat", the closing kind "Hesabı Kapat", then the payments in frmAccountClose.</summary>
	void CloseWith(Action<frmAccountClose> Payments)
	{
		// Index 1 is Hesabı Kapat when both closing kinds are offered.
		App.Expect<frmSelectRecordForm>(f => { f.cmbRecordList.SelectedIndex = 1; App.Click(f, "button1"); });
		App.Expect<frmAccountClose>(Payments);
		App.Run(() => App.Click(App.Main, "button13"));
		App.Done();
	}

	/// <summary>
	/// PaymentKind indexes cmbPaymentKindList: 0 Nakit, 1 Cari Hesap, 2 Ticket, 3 Multi Net, 4
	/// Slip, as the stored PaymentKind values in these tests show. Detail names a combo the kind
	/// needs, the cash box for cash or the POS for slip, and its first entry is taken.
	/// </summary>
	static void Pay(frmAccountClose f, int PaymentKind, string Detail = null)
	{
		App.Get<ComboBox>(f, "cmbPaymentKindList").SelectedIndex = PaymentKind;
		if (Detail != null)
			App.Get<ComboBox>(f, Detail).SelectedIndex = 0;
	}

	/// <summary>
	/// Answers one amount prompt; null accepts the value it opened with, which in these cases is
	/// the open remainder, e.g. 30.00 after 100 and 50 on a 180.00 bill.
	/// </summary>
	void ExpectAmount(string Amount = null)
	{
		App.Expect<frmInputForm>(f => { if (Amount != null) f.txtInputValue.Text = Amount; App.Click(f, "button1"); });
	}

	/// <summary>
	/// Where is appended as raw SQL, so a filter must begin with a space and "and".
	/// </summary>
	static long Count(string Table, string Where = "")
	{
		return (long)App.Scalar("select count(*) from " + Table + " where DocNo=" + Receipt + Where);
	}

	[Fact]
	public void AZeroTotalAndABillClosedElsewhereAreNotClosed()
	{
		// An empty bill totals zero, which the close refuses before any dialog.
		BillWith();
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button13"));
		App.Done();
		Assert.Equal("Fiş Tutarı Geçersiz, Hesap Kapatma İşlemi Uygulanamaz.", App.LastMessage());
		App.Run(() => App.Main.InsertProducts("P006", 1, 0, false, "", "", ""));
		// Closing the bill behind the app's back makes the next attempt find it closed; ImageIndex
		// 0 then shows 103 as free in the list.
		App.Scalar("update RestTransMaster set IsTransClosed='Evet' where ID=" + Bill);
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button13"));
		App.Done();
		Assert.Equal("Bu Masa Hesabı Kapalı, Masa Listesini Yenileyiniz.", App.LastMessage());
		Assert.Equal(0, App.TableItem("103").ImageIndex);
	}

	[Fact]
	public void AMessageToTheCashDeskAsksForTheCollateReceipt()
	{
		BillWith("P005");
		App.Expect<frmSelectRecordForm>(f =>
		{
			Assert.Equal(new[] { "Kasaya Mesaj Gönder", "Hesabı Kapat" }, f.cmbRecordList.Items.Cast<string>());
			App.Click(f, "button1");
		});
		// Kasaya Mesaj Gönder is index 0, the default. Answering Yes to the print question sends
		// both the close request and the collate-receipt request, the latter with the bill ID.
		App.ExpectMessage(DialogResult.Yes);
		App.Run(() => App.Click(App.Main, "button13"));
		App.Done();
		Assert.Equal("Kasaya Fiş Yazdırmak İster misiniz?", App.LastMessage());
		App.AssertCashDesk("CloseTable-103");
		App.AssertCashDesk("PrintCollateReceipt-" + App.Scalar("select ID from RestTransMaster where ID=" + Bill));

		// Without the close right only the message option is listed; button2 backs out and the
		// bill stays open.
		UserAuthor.IsDoCloseTable = false;
		try
		{
			App.Expect<frmSelectRecordForm>(f => { Assert.Equal(new[] { "Kasaya Mesaj Gönder" }, f.cmbRecordList.Items.Cast<string>()); App.Click(f, "button2"); });
			App.Run(() => App.Click(App.Main, "button13"));
			App.Done();
		}
		finally { UserAuthor.IsDoCloseTable = true; }
		Assert.Equal("Hayır", App.Scalar("select IsTransClosed from RestTransMaster where ID=" + Bill));
	}

	[Fact]
	public void ACashPaymentWithDiscountAndTipClosesTheBill()
	{
		// P003 180.00 + P005 20.00 = 200.00. The remainder is 200.00 − 10 discount + 5 tip =
		// 195.00, and the cash payment brings it to 0.00.
		BillWith("P003", "P005");
		ExpectAmount();
		CloseWith(f =>
		{
			Assert.False(App.Get<TextBox>(f, "txtDiscountAmount").ReadOnly);
			App.Set(f, "txtDiscountAmount", "10");
			App.Set(f, "txtBaksheeshAmount", "5");
			Assert.Equal("195.00", App.Get<TextBox>(f, "txtRemainder").Text);
			Pay(f, 0, "cmbCashBoxList");
			Assert.Equal("0.00", App.Get<TextBox>(f, "txtRemainder").Text);
			App.Click(f, "btnCloseAccount");
		});
		App.AssertCashDesk("ClosedTable-103");
		Assert.Equal(0, App.TableItem("103").ImageIndex);
		Assert.Equal("Evet|200.00|10.00|5.00|195.00", App.Scalar("select IsTransClosed||'|'||Amount||'|'||DiscountAmount||'|'||BaksheeshAmount||'|'||NetAmount from RestTransMaster where ID=" + Bill));
		Assert.NotNull(App.Scalar("select FinishTime from RestTransMaster where ID=" + Bill));
		// One cash row covers the whole net in the first cash box K01, mirrored by a CashTrans row
		// of type G.
		Assert.Equal("Nakit|K01|195.00", App.Scalar("select PaymentKind||'|'||CashBoxCode||'|'||PaymentAmount from RestPaymentTrans where ReceiptNo=" + Receipt));
		Assert.Equal("K01|195.00|G", App.Scalar("select Code||'|'||Total||'|'||TransType from CashTrans where DocNo=" + Receipt));
		// Each product gets a StockTrans row; no customer was set, so PresentTrans stays empty.
		Assert.Equal("P003 P005", App.Scalar("select list(Code, ' ') from (select Code from StockTrans where DocNo=" + Receipt + " order by Code)"));
		Assert.Equal(0L, Count("PresentTrans"));
	}

	[Fact]
	public void AnEmptyDiscountAndALoneSeparatorAsTipCountAsZero()
	{
		BillWith("P005");
		ExpectAmount();
		CloseWith(f =>
		{
			// An empty discount and a tip of only the decimal separator both count as zero, so the
			// remainder is P005's 20.00 unchanged.
			App.Set(f, "txtDiscountAmount", "");
			App.Set(f, "txtBaksheeshAmount", global.DecimalSeparator);
			Assert.Equal("20.00", App.Get<TextBox>(f, "txtRemainder").Text);
			Pay(f, 0, "cmbCashBoxList");
			App.Click(f, "btnCloseAccount");
		});
		Assert.Equal("Evet|0.00|0.00|20.00", App.Scalar("select IsTransClosed||'|'||DiscountAmount||'|'||BaksheeshAmount||'|'||NetAmount from RestTransMaster where ID=" + Bill));
	}

	[Fact]
	public void ASlipPaymentWritesTheBankRowsAtTheProvisionsDate()
	{
		BillWith("P004");
		ExpectAmount();
		CloseWith(f =>
		{
			// Slip with the first POS books P004's 160.00. BankTrans gets a G row for the whole
			// amount and a Ç provision row of 3.20, which is 2% of 160.00; both are fixed 30 days
			// after the transaction date.
			Pay(f, 4, "cmbPos");
			App.Click(f, "btnCloseAccount");
		});
		Assert.Equal("Slip|B01|POS1|160.00", App.Scalar("select PaymentKind||'|'||BankCode||'|'||ProvisionCode||'|'||PaymentAmount from RestPaymentTrans where ReceiptNo=" + Receipt));
		Assert.Equal("G 160.00 Slip 30, Ç 3.20 Provizyon 30", App.Scalar("select list(TransType||' '||TransAmount||' '||TransKind||' '||(FixDate-TransDate), ', ') from (select * from BankTrans where DocNo=" + Receipt + " order by TransAmount desc)"));
	}

	[Fact]
	public void CustomerTicketAndMultiNetPaymentsWithoutStockRows()
	{
		BillWith("P003");
		// IsSaveStockTrans off suppresses the StockTrans rows; it is restored in finally.
		global.IsSaveStockTrans = false;
		try
		{
			// Choosing Cari Hesap with no customer on the bill first shows a message, then the
			// customer list, where row 1 is C001.
			App.ExpectMessage();
			App.Expect<frmCustomerList>(f => { App.Get<DataGrid>(f, "grdCustomerList").CurrentRowIndex = 1; App.Click(f, "button2"); });
			// The amounts 100 and 50 go to Cari Hesap and Ticket, and the last prompt keeps its
			// value: 180.00 − 100 − 50 = 30.00 for Multi Net.
			ExpectAmount("100");
			ExpectAmount("50");
			ExpectAmount();
			CloseWith(f =>
			{
				Pay(f, 1);
				Pay(f, 2);
				Pay(f, 3);
				App.Click(f, "btnCloseAccount");
			});
		}
		finally { global.IsSaveStockTrans = true; }
		Assert.Contains("Cari Hesap Seçimi Yapılmadı, Lütfen Cari Hesap Seçiniz.", App.Messages);
		Assert.Equal("Cari Hesap 100.00, Ticket 50.00, Multi Net 30.00", App.Scalar("select list(PaymentKind||' '||PaymentAmount, ', ') from RestPaymentTrans where ReceiptNo=" + Receipt));
		// Only the Cari Hesap part becomes a customer movement, a B row of 100.00, and the chosen
		// customer is stored on the bill.
		Assert.Equal("C001|B|100.00", App.Scalar("select Code||'|'||TransType||'|'||Total from PresentTrans where DocNo=" + Receipt));
		Assert.Equal("C001", App.Scalar("select PresentCode from RestTransMaster where ID=" + Bill));
		Assert.Equal(0L, Count("StockTrans"));
	}

	[Fact]
	public void PaymentsGoToTheCustomerAccountWhenTheSettingSaysSo()
	{
		BillWith("P001");
		// button3 leaves the table. The customer is then set in the database, and Tap reopens 103
		// so the app loads the bill with C002.
		App.Run(() => App.Click(App.Main, "button3"));
		App.Scalar("update RestTransMaster set PresentCode='C002', PresentTitle='Deniz Turizm A.Ş.' where ID=" + Bill);
		App.Tap("103");
		// With IsPresentPaymentTrans set to Evet, a cash payment is also posted to the customer: a
		// B Evrak row for the bill and an A Nakit row for the payment, both 45.00 for P001.
		global.IsPresentPaymentTrans = "Evet";
		try
		{
			ExpectAmount();
			CloseWith(f => { Pay(f, 0, "cmbCashBoxList"); App.Click(f, "btnCloseAccount"); });
		}
		finally { global.IsPresentPaymentTrans = "Hayır"; }
		Assert.Equal("B 45.00 Evrak, A 45.00 Nakit", App.Scalar("select list(TransType||' '||Total||' '||PresentTrans, ', ') from (select * from PresentTrans where Code='C002' and DocNo=" + Receipt + " order by TransType desc)"));

		// The second bill has no customer, so the close asks for one and row 0 (C002) is picked;
		// the new receipt gets the same pair of rows.
		BillWith("P001");
		global.IsPresentPaymentTrans = "Evet";
		try
		{
			ExpectAmount();
			App.ExpectMessage();
			App.Expect<frmCustomerList>(f => { App.Get<DataGrid>(f, "grdCustomerList").CurrentRowIndex = 0; App.Click(f, "button2"); });
			CloseWith(f => { Pay(f, 0, "cmbCashBoxList"); App.Click(f, "btnCloseAccount"); });
		}
		finally { global.IsPresentPaymentTrans = "Hayır"; }
		Assert.Equal("Nakit 45.00", App.Scalar("select list(PaymentKind||' '||PaymentAmount, ', ') from RestPaymentTrans where ReceiptNo=" + Receipt));
		Assert.Equal("B 45.00 Evrak, A 45.00 Nakit", App.Scalar("select list(TransType||' '||Total||' '||PresentTrans, ', ') from (select * from PresentTrans where Code='C002' and DocNo=" + Receipt + " order by TransType desc)"));
	}

	[Fact]
	public void TheRemainderMustBeZeroAndTheAmountGiven()
	{
		// P005 is 20.00. An empty amount is refused with a message. The retry checks key filtering
		// (letters blocked, digits and the separator allowed) and pays 5 as Ticket, then 100 is
		// the Multi Net amount.
		BillWith("P005");
		App.ExpectMessage();
		ExpectAmount("");
		App.ExpectMessage();
		App.Expect<frmInputForm>(f =>
		{
			Assert.False(App.Type(f.txtInputValue, 'a'));
			Assert.True(App.Type(f.txtInputValue, '5'));
			Assert.True(App.Type(f.txtInputValue, global.DecimalSeparator[0]));
			f.txtInputValue.Text = "5";
			App.Click(f, "button1");
		});
		ExpectAmount("100");
		CloseWith(f =>
		{
			Pay(f, 2);
			// Closing with 20.00 − 5 = 15.00 still open is refused with the balance message.
			App.Click(f, "btnCloseAccount");
			Pay(f, 3);
			Pay(f, 0, "cmbCashBoxList");
			// 15.00 − 100 = −85.00 is overpaid. button2 moves the 85 into the tip, raising the net
			// to 20.00 + 85 = 105.00 and the remainder to 0.00.
			Assert.Equal("-85.00", App.Get<TextBox>(f, "txtRemainder").Text);
			App.Click(f, "button2");
			Assert.Equal("85", App.Get<TextBox>(f, "txtBaksheeshAmount").Text);
			Assert.Equal("0.00", App.Get<TextBox>(f, "txtRemainder").Text);
			App.Click(f, "btnCloseAccount");
		});
		// The invalid-amount message is second to last because the balance refusal came after it
		// and the final close adds none.
		Assert.Equal("Girdiğiniz Tutar Geçersiz.", App.Messages[App.Messages.Count - 2]);
		Assert.Equal("Geçersiz Bakiye Tutarı, Hesabı Kapatabilmek İçin Bakiye Sıfır Olmalıdır.", App.LastMessage());
		Assert.Equal("Evet|85.00|105.00", App.Scalar("select IsTransClosed||'|'||BaksheeshAmount||'|'||NetAmount from RestTransMaster where ID=" + Bill));
	}

	[Fact]
	public void CancelAndAFailedCloseLeaveTheBillOpen()
	{
		BillWith("P002");
		// Without the discount right the discount box is read-only; button1 cancels the close and
		// the bill stays open.
		UserAuthor.IsDoDiscount = false;
		try
		{
			CloseWith(f => { Assert.True(App.Get<TextBox>(f, "txtDiscountAmount").ReadOnly); App.Click(f, "button1"); });
		}
		finally { UserAuthor.IsDoDiscount = true; }
		Assert.Equal("Hayır", App.Scalar("select IsTransClosed from RestTransMaster where ID=" + Bill));

		string Depot = global.DepotCode;
		// A 30-character depot code in place of the real one ends the close with the Hesap
		// Kapatılamadı message; the code is restored in finally.
		global.DepotCode = new string('D', 30);
		try
		{
			ExpectAmount();
			App.ExpectMessage();
			CloseWith(f => { Pay(f, 0, "cmbCashBoxList"); App.Click(f, "btnCloseAccount"); });
		}
		finally { global.DepotCode = Depot; }
		Assert.StartsWith("Hesap Kapatılamadı : ", App.LastMessage());

		// The same with a 30-character user on a Ticket payment with customer posting on. After
		// both failures there is no payment, cash or customer row, the bill is still open, and
		// ImageIndex 1 still marks 103 as in use.
		global.IsPresentPaymentTrans = "Evet";
		global.CurrentUser = new string('G', 30);
		try
		{
			ExpectAmount();
			App.ExpectMessage();
			App.Expect<frmCustomerList>(f => { App.Get<DataGrid>(f, "grdCustomerList").CurrentRowIndex = 0; App.Click(f, "button2"); });
			App.ExpectMessage();
			CloseWith(f => { Pay(f, 2); App.Click(f, "btnCloseAccount"); });
		}
		finally { global.IsPresentPaymentTrans = "Hayır"; global.CurrentUser = "GARSON1"; }
		Assert.StartsWith("Hesap Kapatılamadı : ", App.LastMessage());
		Assert.Equal(0L, Count("PresentTrans"));
		Assert.Equal("Hayır", App.Scalar("select IsTransClosed from RestTransMaster where ID=" + Bill));
		Assert.Equal(0L, App.Scalar("select count(*) from RestPaymentTrans where ReceiptNo=" + Receipt));
		Assert.Equal(0L, Count("CashTrans"));
		Assert.Equal(1, App.TableItem("103").ImageIndex);
	}
}
