/*
 * Tests the customer order form from start to end, opening it through frmMain.OpenOrder against
 * the seed data that TestBase loads. The tests drive the form by setting editor text and grid
 * cells, calling its private handlers by name, and queuing answers for modal dialogs. They then
 * check the controls, the messages the dialogs showed, and rows read back from the back end. Order
 * OF20260101001, coagent C001 and its saved pick-up points come from that seed data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DormeVan.Service;
using DormeVan.WinCargoCoagent;
using DormeVan.WinCRM;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
	// The order form's jobs, run through frmMain.OpenOrder as the program opens it.
	public class OrderFormTests : TestBase
	{
		// The back end's rows of table whose columns equal the values (column/value pairs).
		internal static DataRowCollection Db(string table, params object[] columnValues)
		{
			// columnValues is a flat list of alternating column names and values, and only the
			// first table of the result is read.
			return BackEnd.SelectBy(table, columnValues).Tables[0].Rows;
		}

		static UltraGrid Grid(Form form, string name)
		{
			// Reads the form's field of that name by reflection, so a renamed control breaks the
			// lookup.
			return Get<UltraGrid>(form, name);
		}

		static UltraTextEditor Editor(Form form, string name)
		{
			return Get<UltraTextEditor>(form, name);
		}

		// The totals row under a grid, as the user reads it.
		static string Totals(UltraGrid grid)
		{
			// Only the first band's summaries are read.
			SummarySettingsCollection s = grid.DisplayLayout.Bands[0].Summaries;
			// Summary texts are joined with single spaces in collection order, so the expected
			// strings follow the order in which the form adds its summaries.
			return string.Join(" ", Enumerable.Range(0, s.Count).Select(i => s[i].SummaryText).ToArray());
		}

		// A new pick-up row, as the grid's "+" makes it.
		static UltraGridRow NewPickRow(Form form)
		{
			UltraGrid grid = Grid(form, "UGPickInfo");
			((DataView)grid.DataSource).Table.Rows.Add();
			return grid.Rows[grid.Rows.Count - 1];
		}

		static void ClickCell(Form form, UltraGridCell cell)
		{
			// The sender is null; the handler sees only the cell passed in.
			Raise(form, "UGPickInfo_ClickCellButton", new CellEventArgs(cell));
		}

		[Fact]
		public void NewOrderIsEmptyForTheOperatorsCustomer()
		{
			frmCargoCustomerMng form = main.OpenOrder(null);

			// A new order's title has no number, while an existing one shows its number in
			// parentheses.
			Assert.Equal("客户查询订单", form.Text);
			Assert.Equal("", Editor(form, "UTEOrderFormID").Text);
			Assert.Equal("C001", Get<DataSet>(form, "dsOrderForm").Tables["OrderForm"].Rows[0]["CoagentID"]);
			Assert.Equal("FCL", Get<UltraOptionSet>(form, "UOSTransitMode").Value);
			// All six grids are bound even when they have no rows.
			foreach(string name in new[] { "UGPickInfo", "UGGoods", "UGAccount", "UGJobFile", "UGJobDocTrack", "UGJobLog" })
			{
				Assert.NotNull(Grid(form, name).DataSource);
				Assert.Equal(0, Grid(form, name).Rows.Count);
			}
		}

		[Fact]
		public void ExistingOrderShowsItsFieldsGridsAndTotals()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");

			Assert.Equal("客户查询订单(OF20260101001)", form.Text);
			Assert.Equal(new[] { "OF20260101001", "J001", "SHANGHAI", "LOS ANGELES", "1X20GP 1X40HQ", "女式服装" },
				new[] { "UTEOrderFormID", "UTEJobID", "UTEPOL", "UTEPOD", "UTEContainerRequest", "UTECargoDesc" }.Select(n => Editor(form, n).Text));
			Assert.Equal("华盛一厂", Grid(form, "UGPickInfo").Rows[0].Cells["FactoryName"].Text);
			Assert.Equal("柜量合计:1X20GP 1X40HQ 件数合计:500 CTNS/20 PLTS 毛重合计:20000.5 体积合计:93.5", Totals(Grid(form, "UGGoods")));
			UltraGrid bills = Grid(form, "UGAccount");
			Assert.Equal(4, bills.Rows.Count);
			Assert.Equal("应收合计:3500 人民币/1200 美元 应付合计:800 人民币", Totals(bills));
			// Only the second bill is tinted, and the first keeps an empty back colour.
			Assert.Equal(Color.LemonChiffon, bills.Rows[1].Appearance.BackColor);
			Assert.True(bills.Rows[0].Appearance.BackColor.IsEmpty);
			// The type columns show display text through their value lists, not the stored IDs.
			Assert.Equal("分提单", Grid(form, "UGJobFile").Rows[0].Cells["JobFileTypeID"].Text);
			Assert.Equal("提单样本", Grid(form, "UGJobDocTrack").Rows[0].Cells["JobDocTypeID"].Text);
			Assert.Equal(2, Grid(form, "UGJobLog").Rows.Count);
		}

		[Fact]
		public void SavingANewOrderGivesItsNumberAndNotifiesTheSales()
		{
			frmCargoCustomerMng form = main.OpenOrder(null);
			Editor(form, "UTEPOL").Text = "NINGBO";
			NewPickRow(form).Cells["FactoryName"].Value = "华盛三厂";

			Raise(form, "UBSave_Click");

			string no = Editor(form, "UTEOrderFormID").Text;
			// The number assigned on save is OF followed by eleven digits.
			Assert.Matches("^OF[0-9]{11}$", no);
			Assert.Equal("客户查询订单(" + no + ")", form.Text);
			// After the first save the form's mode is M.
			Assert.Equal("M", form.mode);
			Assert.Equal(new[] { "保存成功！" }, shown);
			Assert.Equal("NINGBO", Db("OrderForm", "OrderFormID", no)[0]["POL"]);
			Assert.Equal("华盛三厂", Db("OrderFormPickInfo", "OrderFormID", no)[0]["FactoryName"]);
			// Reloading after the save leaves exactly one pick-up row, not a duplicate.
			Assert.Equal(1, Grid(form, "UGPickInfo").Rows.Count);
			// One notice goes to each receiver. The rows are sorted because their order from the
			// back end is not fixed.
			Assert.Equal(new[] { "S01 新订单通知", "S02 新订单通知" },
				Db("Notice", "RefNo", no).Cast<DataRow>().Select(r => r["ReceiverID"] + " " + r["Title"]).OrderBy(s => s));
		}

		[Fact]
		public void SavingAnExistingOrderStoresChangesAndHistory()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			Editor(form, "UTEPOL").Text = "NINGBO";
			Grid(form, "UGPickInfo").Rows[0].Cells["FactoryTel"].Value = "021-99998888";
			Grid(form, "UGGoods").Rows[0].Cells["SealNumber"].Value = "SL0009";

			Raise(form, "UBSave_Click");

			Assert.Equal("NINGBO", Db("OrderForm", "OrderFormID", "OF20260101001")[0]["POL"]);
			Assert.Equal("021-99998888", Db("OrderFormPickInfo", "OrderFormPickInfoID", "OFPI0001")[0]["FactoryTel"]);
			Assert.Equal("SL0009", Db("JobGoods", "JobGoodsID", "JG0001")[0]["SealNumber"]);
			// DH0001 is left out, so only this save's rows remain. Changes in all three tables are
			// filed under the order's key, and RowTable names the table of each.
			Assert.Equal(new[] { "JobGoods.SealNumber SL0001>SL0009", "OrderForm.POL SHANGHAI>NINGBO", "OrderFormPickInfo.FactoryTel 021-57601234>021-99998888" },
				Db("DataHistory", "TableName", "OrderForm", "KeyID", "OF20260101001").Cast<DataRow>().Where(r => (string)r["DataHistoryID"] != "DH0001")
				.Select(r => r["RowTable"] + "." + r["ColumnName"] + " " + r["OldValue"] + ">" + r["NewValue"]).OrderBy(s => s));
		}

		[Fact]
		public void RefreshAnsweredYesShowsTheSavedOrderAgain()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			Editor(form, "UTEPOL").Text = "NINGBO";
			Grid(form, "UGPickInfo").Rows[0].Cells["FactoryTel"].Value = "021-99998888";
			// The refresh asks for confirmation first, and Yes lets it discard the edits.
			Answer(Press(DialogResult.Yes));

			Raise(form, "UBRefresh_Click");

			Assert.Equal(new[] { "刷新会丢失没有保存的信息，要继续吗？" }, shown);
			// The unsaved edits are gone and the stored values are read again.
			Assert.Equal("SHANGHAI", Editor(form, "UTEPOL").Text);
			Assert.Equal("021-57601234", Grid(form, "UGPickInfo").Rows[0].Cells["FactoryTel"].Value);
		}

		[Fact]
		public void TransitModeEnablesTheFCLPanelOnlyForFCL()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			Assert.True(Get<Panel>(form, "PNLFCL").Enabled);

			// Setting Value alone switches the panels, with no handler called directly.
			Get<UltraOptionSet>(form, "UOSTransitMode").Value = "LCL";

			Assert.False(Get<Panel>(form, "PNLFCL").Enabled);
			Assert.True(Get<Panel>(form, "PNLLCL").Enabled);
		}

		[Fact]
		public void PickingASavedPickUpPointFillsItsContact()
		{
			frmCargoCustomerMng form = main.OpenOrder(null);
			UltraGridRow row = NewPickRow(form);

			// Setting the name cell to a saved point's ID fills the whole row, and the name cell
			// then shows the point's name.
			row.Cells["FactoryName"].Value = "CF0002";

			Assert.Equal(new[] { "华盛二厂", "江苏省昆山市花桥镇绿地大道2号", "刘芳", "0512-57802346", "13701010002", "0512-57802345" },
				new[] { "FactoryName", "FactoryAddress", "FactoryContact", "FactoryFax", "FactoryMobile", "FactoryTel" }.Select(c => row.Cells[c].Text));
		}

		[Fact]
		public void SaveThisAddsATypedPickUpPointAndUpdatesAPickedOne()
		{
			frmCargoCustomerMng form = main.OpenOrder(null);
			UltraGridRow row = NewPickRow(form);
			row.Cells["FactoryName"].Value = "华盛三厂";
			row.Cells["FactoryTel"].Value = "021-33334444";

			// The SaveThis cell's button stores the row as a pick-up point of the order's coagent.
			ClickCell(form, row.Cells["SaveThis"]);

			// A typed name that is not in the list creates a new point, and FactoryTel is stored
			// as ContactPhone.
			DataRow added = Db("CoagentFactory", "CoagentID", "C001", "FactoryName", "华盛三厂")[0];
			Assert.Equal("021-33334444", added["ContactPhone"]);
			// The new point's ID joins the FactoryName value list, so it can be picked at once.
			Assert.Contains(added["CoagentFactoryID"], Grid(form, "UGPickInfo").DisplayLayout.Bands[0].Columns["FactoryName"].ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue));

			row.Cells["FactoryName"].Value = "CF0001";
			row.Cells["FactoryTel"].Value = "021-55556666";
			ClickCell(form, row.Cells["SaveThis"]);

			Assert.Equal(new[] { "保存成功！", "保存成功！" }, shown);
			// Three points remain, so updating CF0001 added no row.
			Assert.Equal(3, Db("CoagentFactory", "CoagentID", "C001").Count);
			Assert.Equal("021-55556666", Db("CoagentFactory", "CoagentFactoryID", "CF0001")[0]["ContactPhone"]);
		}

		[Fact]
		public void MemoDialogTextGoesIntoTheCell()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			UltraGridCell memo = Grid(form, "UGPickInfo").Rows[0].Cells["Memo"];
			// Two dialogs are answered in turn: the first fills the memo dialog and saves it, and
			// the second is cancelled.
			Answer(f =>
			{
				Editor(f, "UTEPickTime").Text = "1月9日上午";
				Editor(f, "UTEMemo").Text = "带叉车";
				Raise(f, "UBSave_Click");
				return DialogResult.OK;
			}, Press(DialogResult.Cancel));

			ClickCell(form, memo);
			// The cell joins both fields with labels and a full-width semicolon.
			Assert.Equal("提货时间:1月9日上午；备注:带叉车", memo.Value);

			ClickCell(form, memo);
			// Cancel leaves the cell as it was.
			Assert.Equal("提货时间:1月9日上午；备注:带叉车", memo.Value);
			Assert.Equal(new[] { "提货备注", "提货备注" }, shown);
		}

		[Fact]
		public void BillDetailShowsTheSelectedBill()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			UltraGrid bills = Grid(form, "UGAccount");
			// The bill detail acts on the active row, which is the second bill here.
			bills.ActiveRow = bills.Rows[1];
			string head = null;
			int details = -1;
			// The dialog is read inside the answer, while it is still open.
			Answer(f =>
			{
				head = Get<Label>(f, "ULAccount").Text;
				details = Grid(f, "UGAccountDetail").Rows.Count;
				return DialogResult.Cancel;
			});

			Raise(form, "UBAccountDetail_Click");

			Assert.StartsWith("帐单号:A0002", head);
			Assert.Contains("已结算", head);
			Assert.Contains("美元 1200", head);
			Assert.Equal(1, details);

			// A new order has no active bill, so a message is shown and no dialog opens.
			Raise(main.OpenOrder(null), "UBAccountDetail_Click");
			Assert.Equal("请先选择帐单！", shown.Last());
		}

		[Fact]
		public void BLCheckOpensTheFileAndReadsTheGoodsAgain()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			UltraGrid files = Grid(form, "UGJobFile");
			files.ActiveRow = files.Rows[0];
			string opened = null;
			Answer(f =>
			{
				frmCargoCustomerMngFileBL bl = (frmCargoCustomerMngFileBL)f;
				// Only the first line of the shipper text is kept.
				opened = bl.mode + " " + bl.fileID + " " + bl.UTEShipper.Text.Split('\r', '\n')[0];
				// The user links a container to this B/L in the form.
				DataSet goods = BackEnd.SelectBy("JobGoods", "JobGoodsID", "JG0001");
				goods.Tables[0].Rows[0]["HouseBLFileID"] = "JF0001";
				BackEnd.Save(goods);
				return DialogResult.OK;
			});

			Raise(form, "UBBLCheck_Click");

			Assert.Equal("M JF0001 SHANGHAI HUASHENG TRADING CO., LTD.", opened);
			UltraGrid goodsGrid = Grid(form, "UGGoods");
			// After the dialog returns OK, the goods are read again, so the link saved meanwhile
			// shows up.
			Assert.Equal("JF0001", goodsGrid.Rows[0].Cells["HouseBLFileID"].Value);
			// The summaries are rebuilt to four, not added on top of the old ones.
			Assert.Equal(4, goodsGrid.DisplayLayout.Bands[0].Summaries.Count);

			Raise(main.OpenOrder(null), "UBBLCheck_Click");
			Assert.Equal("请选择要核对的提单！", shown.Last());
		}

		[Fact]
		public void HistoryViewerListsThisOrdersChanges()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");
			string[] listed = null;
			Answer(f =>
			{
				listed = Grid(f, "UGDataHistory").Rows.Cast<UltraGridRow>().Select(r => r.Cells["KeyID"].Text + " " + r.Cells["NewValue"].Text).ToArray();
				return DialogResult.Cancel;
			});

			Raise(form, "UBViewHistory_Click");

			// The viewer lists only rows keyed to this order.
			Assert.Equal(new[] { "OF20260101001 1X20GP 1X40HQ" }, listed);
		}

		[Fact]
		public void ReminderOfANewOrderSavesTheOrderFirst()
		{
			frmCargoCustomerMng form = main.OpenOrder(null);

			// An unsaved new order is saved before the reminder opens.
			Raise(form, "UBRemindItem_Click");

			string no = Editor(form, "UTEOrderFormID").Text;
			Assert.Equal(1, Db("OrderForm", "OrderFormID", no).Count);
			// The reminder form is not modal, so the answer timer leaves it alone and the test
			// fills it here.
			frmRemindItem remind = Application.OpenForms.OfType<frmRemindItem>().Single();
			Editor(remind, "UTEContent").Text += " 核对提单";
			Raise(remind, "UBSave_Click");
			// The two messages come from saving the order and then the reminder.
			Assert.Equal(new[] { "保存成功！", "保存成功！" }, shown);
			DataRow stored = Db("RemindItem", "RefNo", no)[0];
			// The content starts with "订单" and the order number, and the test only appends to it.
			Assert.Equal("订单 " + no + " 核对提单", stored["Content"]);
			Assert.Equal("U001", stored["OperatorID"]);
			// Saving the reminder also closes and disposes its form.
			Assert.True(remind.IsDisposed);
		}

		[Fact]
		public void CloseClosesTheOrder()
		{
			frmCargoCustomerMng form = main.OpenOrder("OF20260101001");

			Raise(form, "UBClose_Click");

			Assert.True(form.IsDisposed);
			// Closing removes the order from the main window's MDI children.
			Assert.Empty(main.MdiChildren);
		}
	}
}
