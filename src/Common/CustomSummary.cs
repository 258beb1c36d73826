/*
 * Builds grid custom summaries that group rows by the display text of one column and join the
 * per-group results into one string. The grid drives each calculator through BeginCustomSummary,
 * then AggregateCustomSummary once per row, then EndCustomSummary. Begin resets the key list and
 * totals, so a calculator can be reused on every recalculation. Subclasses change only what a row
 * contributes, how a group is formatted and the separator, while Add and End are shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace DormeVan.Common
{
	/// <summary>
	/// 按 groupColumn 的显示文字分组合计汇总列，如 "10 CTNS/5 PLTS"。
	/// </summary>
	public class CustomSummarySum : ICustomSummaryCalculator
	{
		protected string groupColumn;
		/// <summary>
		/// Group texts in first-seen order, so the output follows the row order rather than
		/// dictionary order.
		/// </summary>
		private List<string> keys;
		private Dictionary<string, decimal> totals;

		public CustomSummarySum(string groupColumn)
		{
			this.groupColumn = groupColumn;
		}

		public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
		{
			keys = new List<string>();
			totals = new Dictionary<string, decimal>();
		}

		public virtual void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
		{
			object value = row.Cells[summarySettings.SourceColumn.Key].Value;
			// A null or DBNull source value counts as 0 but still creates its group, so a group
			// with only empty values shows as "0 CTNS".
			Add(row.Cells[groupColumn].Text, (value == null || value == DBNull.Value) ? 0 : Convert.ToDecimal(value));
		}

		protected void Add(string key, decimal amount)
		{
			// Rows with an empty group text are left out of every summary built on this class.
			if(key == "")
				return;
			if(!totals.ContainsKey(key))
			{
				keys.Add(key);
				totals[key] = 0;
			}
			totals[key] += amount;
		}

		public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
		{
			List<string> parts = new List<string>();
			foreach(string key in keys)
				parts.Add(Format(totals[key], key));
			return string.Join(Separator, parts.ToArray());
		}

		protected virtual string Format(decimal total, string key)
		{
			// At most two decimals and no trailing zeros: totals 10 and 2.5 for CTNS give "12.5
			// CTNS".
			return total.ToString("0.##") + " " + key;
		}

		protected virtual string Separator
		{
			get { return "/"; }
		}
	}

	/// <summary>
	/// 按 groupColumn 的显示文字计行数，如 "2X20GP 1X40HQ"。
	/// </summary>
	public class CustomSummaryCount : CustomSummarySum
	{
		public CustomSummaryCount(string groupColumn) : base(groupColumn)
		{
		}

		public override void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
		{
			// Each row adds 1 whatever the source column holds, so every total is a whole-number
			// count.
			Add(row.Cells[groupColumn].Text, 1);
		}

		protected override string Format(decimal total, string key)
		{
			return total + "X" + key;
		}

		protected override string Separator
		{
			get { return " "; }
		}
	}

	/// <summary>
	/// 同 CustomSummarySum，只计 include 各项都相等、exclude 各项都不相等的行（如作废帐单不计）。
	/// </summary>
	public class CustomSummarySumWithFilter : CustomSummarySum
	{
		private Hashtable include;
		private Hashtable exclude;

		public CustomSummarySumWithFilter(Hashtable include, Hashtable exclude, string groupColumn) : base(groupColumn)
		{
			this.include = include;
			this.exclude = exclude;
		}

		public override void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
		{
			// Values are compared as strings through GHelper.GetDBString, so null and DBNull both
			// match an empty filter value; empty tables filter nothing.
			foreach(DictionaryEntry de in include)
				if(GHelper.GetDBString(row.Cells[(string)de.Key].Value) != GHelper.GetDBString(de.Value))
					return;
			foreach(DictionaryEntry de in exclude)
				if(GHelper.GetDBString(row.Cells[(string)de.Key].Value) == GHelper.GetDBString(de.Value))
					return;
			base.AggregateCustomSummary(summarySettings, row);
		}
	}
}
