/*
 * Drives the main form's bill screen through the shared App fixture and checks both the dialogs
 * and the rows written to RestTransDetail and RestTransMaster. Each test opens a table and
 * registers handlers for the dialogs it expects. It then triggers a main-form button inside
 * App.Run and calls App.Done before reading the database with App.Scalar. Bill builds the subquery
 * that finds a table's newest bill, so assertions still hold when earlier bills for the same table
 * remain in the database. Globals and UserAuthor flags changed for a case are put back in finally
 * blocks, because every class in the "App" collection shares them.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using GallaRex;
using Xunit;

/// <summary>
/// xUnit runs the classes of one collection one at a time and hands each the same App fixture, so
/// tables, bills and globals carry over from test to test.
/// </summary>
[Collection("App")]
public class BillTests
{
	readonly App App;
	public BillTests(App App) { this.App = App; }

	/// <summary>
	/// Returns SQL text, not a value: a parenthesised subquery for the highest RestTransMaster ID
	/// of the table, meant to be placed after "ID=". The code is pasted between quotes, so it has
	/// to be a plain table code such as "201".
	/// </summary>
	static string Bill(string Table)
	{
		return "(select max(ID) from RestTransMaster where TableCode='" + Table + "')";
	}

	/// <summary>
	/// Fills the quantity and first note in the product-selection dialog and confirms with button1;
	/// an empty note leaves the row without one.
	/// </summary>
	static void Pick(frmProductSelectManagement f, string Piece, string Description1)
	{
		App.Set(f, "txtPiece", Piece);
		App.Set(f, "txtDescription1", Description1);
		App.Click(f, "button1");
	}

	/// <summary>
	/// Writes Source into the ContextMenu's non-public src_control field by reflection, so the
	/// menu's item handlers see that button as the control the menu came from. If the runtime's
	/// ContextMenu has no such field, GetField returns null and the call throws.
	/// </summary>
	void ShowMenuOf(string Button)
	{
		Control Source = App.Get<Control>(App.Main, Button);
		typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Source.ContextMenu, Source);
	}

	/// <summary>
	/// Moves the bill grid's current row inside App.Run, so the next main-form button acts on that
	/// row.
	/// </summary>
	void SelectRow(int Row)
	{
		App.Run(() => App.Get<DataGrid>(App.Main, "grdRestTransDetail").CurrentRowIndex = Row);
	}

	[Fact]
	public void ProductsPickedFromTheGridAreAddedWhenChecked()
	{
		App.OpenTable("201");
		// The handlers registered here answer, in turn, the dialogs that main-form button1 opens
		// further down; Done follows the Run.
		App.Expect<frmProductList>(f =>
		{
			ComboBox Group = App.Get<ComboBox>(f, "cmbProductGroup");
			DataGrid Grid = App.Get<DataGrid>(f, "grdProductList");
			// Index 0 shows every group, six products in all.
			Group.SelectedIndex = 0;
			Assert.Equal(6, App.Get<DataSet>(f, "aDataSet").Tables["RESTPRODUCTS"].Rows.Count);
			// Picking a group reloads RESTPRODUCTS with only that group's products, here the two
			// soups.
			Group.SelectedItem = "Çorbalar";
			Assert.Equal(new[] { "Ezogelin Çorbası", "Mercimek Çorbası" },
				App.Get<DataSet>(f, "aDataSet").Tables["RESTPRODUCTS"].Rows.Cast<DataRow>().Select(r => r["Ürün Adı"]));
			// Sorting descending makes row 0 Mercimek and row 1 Ezogelin, so the two grid clicks
			// add them in that order.
			App.Get<DataSet>(f, "aDataSet").Tables["RESTPRODUCTS"].DefaultView.Sort = "Ürün Adı DESC";
			Grid.CurrentRowIndex = 0;
			App.Click(f, "grdProductList");
			Grid.CurrentRowIndex = 1;
			App.Click(f, "grdProductList");
			ListView Picked = App.Get<ListView>(f, "lstSelectedProducts");
			// Picked items arrive checked; unchecking the second drops Ezogelin, so only Mercimek
			// should reach the bill.
			Assert.True(Picked.Items.Cast<ListViewItem>().All(i => i.Checked));
			Picked.Items[1].Checked = false;
			App.Click(f, "button2");
		});
		// The first selection dialog sets quantity 2 with the note Acısız.
		App.Expect<frmProductSelectManagement>(f => Pick(f, "2", "Acısız"));
		App.Expect<frmProductSelectManagement>(f => Pick(f, "1", ""));
		App.Run(() => App.Click(App.Main, "button1"));
		App.Done();
		// A single row on the bill shows the unchecked product was never written; 2 × 45.00 gives
		// the 90.00 stored and shown in the label.
		Assert.Equal(1L, App.Scalar("select count(*) from RestTransDetail where ID=" + Bill("201")));
		Assert.Equal("Mercimek Çorbası|2|45.00|90.00|Mutfak Yazıcısı 1|01|Acısız|Hayır", App.Scalar("select ProductName||'|'||cast(Piece as integer)||'|'||Price||'|'||Amount||'|'||PrinterName||'|'||ProductGroup||'|'||Description||'|'||IsPrint from RestTransDetail where ID=" + Bill("201")));
		// gen_id with step 0 reads the generator without moving it, so CID must be the last value
		// drawn, the one this newest row took.
		Assert.Equal(App.Scalar("select gen_id(Gen_RestTransDetail_ID, 0) from rdb$database"), App.Scalar("select cast(CID as bigint) from RestTransDetail where ID=" + Bill("201")));
		Assert.Equal("90.00", App.LabelText("lblAmount"));
	}

	[Fact]
	public void ProductsFoundByNameInTheButtonListAreAdded()
	{
		App.OpenTable("101");
		// ProductListKind 1 switches the product list to its ListView; it is reset in finally so
		// later tests get the grid again.
		global.ProductListKind = 1;
		try
		{
			App.Expect<frmProductList>(f =>
			{
				Assert.True(App.Get<ListView>(f, "lstProductList").Visible);
				App.Set(f, "txtProductName", "kebap");
				App.Click(f, "button4");
				ListView Products = App.Get<ListView>(f, "lstProductList");
				Assert.Equal(new[] { "Adana Kebap" }, Products.Items.Cast<ListViewItem>().Select(i => i.Text));
				Products.Items[0].Selected = true;
				// Raises the protected OnItemActivate by name, as activating the selected item by
				// double-click would.
				App.Raise(Products, "OnItemActivate", EventArgs.Empty);
				App.Click(f, "button2");
			});
			App.Expect<frmProductSelectManagement>(f => Pick(f, "1", ""));
			App.Run(() => App.Click(App.Main, "button1"));
			App.Done();
		}
		finally { global.ProductListKind = 0; }
		// Adana Kebap is P003, and one unit costs 180.00.
		Assert.Equal("P003", App.Scalar("select ProductCode from RestTransDetail where ID=" + Bill("101")));
		Assert.Equal("180.00", App.LabelText("lblAmount"));
	}

	[Fact]
	public void NothingCheckedKeepsTheListOpenAndCancelAddsNothing()
	{
		App.OpenTable("104");
		App.Expect<frmProductList>(f =>
		{
			App.Click(f, "grdProductList");
			App.Click(f, "button4");
			App.Get<DataGrid>(f, "grdProductList").CurrentRowIndex = 0;
			App.Click(f, "grdProductList");
			// With the only item unchecked, confirming with button2 keeps the list open; button3
			// then cancels it.
			App.Get<ListView>(f, "lstSelectedProducts").Items[0].Checked = false;
			App.Click(f, "button2");
			Assert.True(f.Visible);
			App.Click(f, "button3");
		});
		App.Expect<frmProductSelectManagement>(f => Pick(f, "1", ""));
		App.Run(() => App.Click(App.Main, "button1"));
		App.Done();
		// Zero rows for table 104 shows the cancel wrote nothing.
		Assert.Equal(0L, App.Scalar("select count(*) from RestTransDetail where ID=" + Bill("104")));

		// Pointing PremiumConnection at a different database file makes the list's loading fail;
		// the original connection is restored in finally.
		FbConnection Connection = global.PremiumConnection;
		global.PremiumConnection = new FbConnection(Connection.ConnectionString.Replace("ISYS.FDB", "NONE.FDB"));
		try
		{
			App.ExpectMessage();
			App.Expect<frmProductList>(f => App.Click(f, "button3"));
			App.Run(() => App.Click(App.Main, "button1"));
			App.Done();
		}
		finally { global.PremiumConnection = Connection; }
		// The failed connection is reported with this message, and the list still opens so it can
		// be cancelled.
		Assert.Equal("Veritabanı Bağlantısı Kurulamadı, Lütfen Ağ Bağlantınızı Kontrol Edin.", App.LastMessage());
	}

	[Fact]
	public void AFixedMenuAddsItsRowsAtItsOwnPrices()
	{
		App.OpenTable("202");
		// Confirming with no row chosen only raises the message below; the second handler then
		// searches, sorts by name and confirms row 0.
		App.Expect<frmTableDhoteList>(f => App.Click(f, "button2"));
		App.ExpectMessage();
		App.Expect<frmTableDhoteList>(f =>
		{
			App.Click(f, "button4");
			App.Get<DataSet>(f, "aDataSet").Tables["RESTTABLEDHOTE"].DefaultView.Sort = "Tabldot Adı";
			App.Get<DataGrid>(f, "grdTableDhoteList").CurrentRowIndex = 0;
			App.Click(f, "button2");
		});
		App.Run(() => App.Click(App.Main, "button7"));
		App.Done();
		Assert.Equal("Tabldot Seçimi Yapmadınız.", App.Messages[App.Messages.Count - 1]);
		// Prices in CID order are the menu's own 35.00, 150.00 and 15.00, which sum to the 200.00
		// total.
		Assert.Equal("35.00 150.00 15.00", App.Scalar("select list(Price, ' ') from (select Price from RestTransDetail where ID=" + Bill("202") + " order by CID)"));
		Assert.Equal("200.00", App.LabelText("lblAmount"));

		App.Expect<frmTableDhoteList>(f =>
		{
			App.Set(f, "txtTableDhoteName", "menü");
			App.Click(f, "button4");
			App.Raise(App.Get<DataGrid>(f, "grdTableDhoteList"), "OnDoubleClick", EventArgs.Empty);
		});
		App.Expect<frmTableDhoteList>(f => App.Click(f, "button3"));
		// Two taps: the first finds the menu by name and adds it by double-click, the second opens
		// the list and cancels, so rows go from 3 to 6 and the total from 200.00 to 400.00.
		App.Run(() => { App.Click(App.Main, "button7"); App.Click(App.Main, "button7"); });
		App.Done();
		Assert.Equal(6L, App.Scalar("select count(*) from RestTransDetail where ID=" + Bill("202")));
		Assert.Equal("400.00", App.LabelText("lblAmount"));
	}

	[Fact]
	public void QuantityNotesAndCancellingChangeTheRows()
	{
		App.OpenTable("204");
		// P004 at 160.00 and P005 at 20.00 make a 180.00 bill; the edits below act on row 0, the
		// P004 row.
		App.Run(() => { App.Main.InsertProducts("P004", 1, 0, false, "", "", ""); App.Main.InsertProducts("P005", 1, 0, false, "", "", ""); });
		SelectRow(0);
		App.Expect<frmProductSelectManagement>(f =>
		{
			// The dialog opens with the row's current quantity.
			Assert.Equal("1", App.Get<TextBox>(f, "txtPiece").Text);
			App.Set(f, "txtPiece", "3");
			App.Set(f, "txtDetailPiece", "2+1");
			App.Click(f, "button1");
		});
		App.Run(() => App.Click(App.Main, "button8"));
		App.Done();
		// Quantity 3 gives 3 × 160.00 = 480.00, and the bill becomes 480.00 + 20.00 = 500.00;
		// DetailPiece keeps the text 2+1 as typed.
		Assert.Equal("3|2+1|480.00", App.Scalar("select cast(Piece as integer)||'|'||DetailPiece||'|'||Amount from RestTransDetail where ProductCode='P004' and ID=" + Bill("204")));
		Assert.Equal("500.00", App.LabelText("lblAmount"));

		// The first note comes from a fixed list, where index 1 picks Az Pişmiş; the second is
		// free text from an input form.
		App.Expect<frmSelectRecordForm>(f => { Assert.Equal(new[] { "Acısız", "Az Pişmiş" }, f.cmbRecordList.Items.Cast<string>()); f.cmbRecordList.SelectedIndex = 1; App.Click(f, "button1"); });
		App.Expect<frmInputForm>(f => { f.txtInputValue.Text = "Tabakta"; App.Click(f, "button1"); });
		App.Run(() =>
		{
			// The menu that a tap on the button shows is modal under Mono: the source control that
			// it sets is set here, and the item is picked.
			ShowMenuOf("btnDescription1");
			App.Get<MenuItem>(App.Main, "menuItem6").PerformClick();
			ShowMenuOf("btnDescription2");
			App.Get<MenuItem>(App.Main, "menuItem7").PerformClick();
		});
		App.Done();
		Assert.Equal("Az Pişmiş|Tabakta", App.Scalar("select Description||'|'||Description2 from RestTransDetail where ProductCode='P004' and ID=" + Bill("204")));

		// Cancelling asks for a reason; index 1 picks Yanlış Sipariş.
		App.Expect<frmSelectRecordForm>(f => { Assert.Equal(new[] { "Müşteri Vazgeçti", "Yanlış Sipariş" }, f.cmbRecordList.Items.Cast<string>()); f.cmbRecordList.SelectedIndex = 1; App.Click(f, "button1"); });
		App.Run(() => App.Click(App.Main, "button12"));
		App.Done();
		// The row stays in the database but is flagged, with the reason and the current user. The
		// grid drops it to one row, and the total falls to P005's 20.00.
		Assert.Equal("Evet|Yanlış Sipariş|GARSON1", App.Scalar("select IsCancelProduct||'|'||CancelDescription||'|'||CancellerUser from RestTransDetail where ProductCode='P004' and ID=" + Bill("204")));
		Assert.Equal(1, App.Run(() => frmMainForm.aDataSet.Tables["resttransdetail"].Rows.Count));
		Assert.Equal("20.00", App.LabelText("lblAmount"));
	}

	[Fact]
	public void CancellingIsRefusedWithoutTheRightAndForACancelledRow()
	{
		App.OpenTable("103");
		App.Run(() => App.Main.InsertProducts("P006", 1, 0, false, "", "", ""));
		SelectRow(0);
		// With the right withdrawn, button12 only shows the refusal; the flag is restored in
		// finally.
		UserAuthor.IsDoCancelProduct = false;
		try
		{
			App.ExpectMessage();
			App.Run(() => App.Click(App.Main, "button12"));
			App.Done();
		}
		finally { UserAuthor.IsDoCancelProduct = true; }
		Assert.Equal("Bu İşlemi Yapmak İçin Yetkiniz Yok.", App.LastMessage());
		// Flags the row as cancelled directly in the database, so the next attempt meets the
		// already-cancelled check.
		App.Scalar("update RestTransDetail set IsCancelProduct='Evet' where ID=" + Bill("103"));
		App.ExpectMessage();
		App.Run(() => App.Click(App.Main, "button12"));
		App.Done();
		Assert.Equal("Bu Ürün Daha Önce İptal Edilmiş.", App.LastMessage());
		// Closes the bill directly and reloads the table list with menuItem1, so table 103 is left
		// free.
		App.Scalar("update RestTransMaster set IsTransClosed='Evet' where TableCode='103'");
		App.Run(() => App.Get<MenuItem>(App.Main, "menuItem1").PerformClick());
	}
}
