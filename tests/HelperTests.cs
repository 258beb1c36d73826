/*
 * Tests three helper routines directly, without opening the main window: the piece-to-words
 * conversion, the change history built from a DataSet's pending edits, and custom grid summaries
 * that group totals by a column's display text. Each test builds its inputs in memory and compares
 * the results with literal strings.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DormeVan.Common;
using DormeVan.WinCargo;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
	public class HelperTests
	{
		[Fact]
		public void PieceToENBigWritesEachNumberInCapitalWords()
		{
			// Each number in the text becomes capital words, and the unit text and slashes between
			// the numbers stay as they are.
			Assert.Equal("TEN CTNS/FIVE PLTS", HelperCargo.PieceToENBig("10 CTNS/5 PLTS"));
			Assert.Equal("TWENTY ONE CTNS/ONE HUNDRED AND FIFTEEN BAGS", HelperCargo.PieceToENBig("21 CTNS/115 BAGS"));
			Assert.Equal("TWO THOUSAND THREE HUNDRED CTNS", HelperCargo.PieceToENBig("2300 CTNS"));
			// The trailing zero of "12.50" is dropped, so it reads as POINT FIVE.
			Assert.Equal("TWELVE POINT FIVE KGS", HelperCargo.PieceToENBig("12.50 KGS"));
			// Text with no number passes through unchanged.
			Assert.Equal("CTNS", HelperCargo.PieceToENBig("CTNS"));
		}

		[Fact]
		public void DataHistoryHasOneRowPerChangedColumn()
		{
			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add("OrderForm");
			dt.Columns.Add("POL");
			dt.Columns.Add("POD");
			dt.Rows.Add("SHANGHAI", "LOS ANGELES");
			// AcceptChanges makes SHANGHAI and LOS ANGELES the original values, so the assignments
			// below are the pending changes that the history compares against.
			ds.AcceptChanges();
			dt.Rows[0]["POL"] = "NINGBO";
			// POD is set to the value it already has, and the expected count of two shows that
			// this gives no history row.
			dt.Rows[0]["POD"] = "LOS ANGELES";
			// For an added row, only the column with a value gets a row, and its old value is an
			// empty string.
			dt.Rows.Add("XIAMEN", null);

			DataTable history = Helper.GetDataHistory(ds, "OrderForm", "OF1", "").Tables["DataHistory"];

			Assert.Equal(2, history.Rows.Count);
			// TableName and KeyID come from the arguments, while RowTable names the table that
			// holds the changed row.
			Assert.Equal(new object[] { "OrderForm", "OF1", "OrderForm", "POL", "SHANGHAI", "NINGBO" },
				new object[] { history.Rows[0]["TableName"], history.Rows[0]["KeyID"], history.Rows[0]["RowTable"], history.Rows[0]["ColumnName"], history.Rows[0]["OldValue"], history.Rows[0]["NewValue"] });
			Assert.Equal(new object[] { "POL", "", "XIAMEN" },
				new object[] { history.Rows[1]["ColumnName"], history.Rows[1]["OldValue"], history.Rows[1]["NewValue"] });
		}

		[Fact]
		public void SummariesGroupByDisplayTextAndFilterRows()
		{
			DataTable dt = new DataTable("Goods");
			dt.Columns.Add("Size");
			dt.Columns.Add("Pack");
			dt.Columns.Add("Piece", typeof(decimal));
			dt.Columns.Add("Direction");
			dt.Columns.Add("Status");
			dt.Rows.Add("20GP", "C", 10m, "Income", "Normal");
			dt.Rows.Add("40HQ", "P", 5m, "Income", "Normal");
			dt.Rows.Add("20GP", "C", 2m, "Payout", "Normal");
			dt.Rows.Add("20GP", "C", 7m, "Income", "Disabled");
			Form form = new Form();
			UltraGrid grid = new UltraGrid();
			form.Controls.Add(grid);
			form.Show();
			// The value list maps the stored codes C and P to CTNS and PLTS, and the sums group
			// and print by these display texts.
			ValueList packs = grid.DisplayLayout.ValueLists.Add("Pack");
			packs.ValueListItems.Add("C", "CTNS");
			packs.ValueListItems.Add("P", "PLTS");
			grid.DataSource = dt.DefaultView;
			grid.DataBind();
			UltraGridBand band = grid.DisplayLayout.Bands[0];
			// Band columns exist only once the grid is bound, so the value list is attached after
			// DataBind.
			band.Columns["Pack"].ValueList = packs;
			// The results below show that the first hashtable acts as a required match (Direction
			// = Income) and the second as an exclusion (Status = Disabled).
			Hashtable income = new Hashtable();
			income.Add("Direction", "Income");
			Hashtable disabled = new Hashtable();
			disabled.Add("Status", "Disabled");

			SummarySettings count = band.Summaries.Add(SummaryType.Custom, new CustomSummaryCount("Size"), band.Columns["Size"], SummaryPosition.Left, null);
			SummarySettings sum = band.Summaries.Add(SummaryType.Custom, new CustomSummarySum("Pack"), band.Columns["Piece"], SummaryPosition.Left, null);
			SummarySettings filtered = band.Summaries.Add(SummaryType.Custom, new CustomSummarySumWithFilter(income, disabled, "Pack"), band.Columns["Piece"], SummaryPosition.Left, null);

			// 20GP appears in three rows and 40HQ in one.
			Assert.Equal("3X20GP 1X40HQ", count.Value);
			// The C rows give 10 + 2 + 7 = 19 CTNS, and the P row gives 5 PLTS.
			Assert.Equal("19 CTNS/5 PLTS", sum.Value);
			// Only rows 1 and 2 pass: row 3 is Payout and row 4 is Disabled, which leaves 10 CTNS
			// and 5 PLTS.
			Assert.Equal("10 CTNS/5 PLTS", filtered.Value);
			form.Close();
		}
	}
}
