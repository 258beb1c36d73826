/*
 * Static client helpers: message boxes with resource lookup, linear lookups in the code tables
 * held by frmMain.memoryDB, a field-level change history, DataSet XML round-tripping and grid
 * setup. The only state is the message resource manager. GetDataHistory reads the Original and
 * Current row versions, so it must run before the DataSet's changes are accepted. GetDBDataSet
 * accepts changes itself, so a freshly read DataSet yields no history until it is edited.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DormeVan.WinMain;

namespace DormeVan.Common
{
	public class Helper
	{
		/// <summary>
		/// Reads the Messages resources embedded in this assembly, looked up for the current UI
		/// culture.
		/// </summary>
		private static ResourceManager messages = new ResourceManager("DormeVan.Common.Messages", typeof(Helper).Assembly);

		public static DateTime GetSysTime()
		{
			return DateTime.Now;
		}

		public static string GetDBString(object value)
		{
			return GHelper.GetDBString(value);
		}

		# region 消息框
		// 消息键（如 "Message.Save.OK"）取资源中的文字，其他文字原样显示。
		private static string GetMessage(string text)
		{
			return messages.GetString(text) ?? text;
		}

		public static void MsgInformation(string text)
		{
			MessageBox.Show(GetMessage(text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void MsgError(string text)
		{
			MessageBox.Show(GetMessage(text), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult MsgConfirm(string text)
		{
			return MessageBox.Show(GetMessage(text), "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
		# endregion

		# region 代码表
		public static DataRow FindRow(DataTable table, string column, object value)
		{
			// Compares string forms, so an int 5 matches a "5" cell and null or DBNull matches an
			// empty cell; the first match wins, and null means no row matched.
			foreach(DataRow dr in table.Rows)
				if(GetDBString(dr[column]) == GetDBString(value))
					return dr;
			return null;
		}

		public static string GetCoagentShort(object coagentID)
		{
			DataRow dr = FindRow(frmMain.memoryDB.Tables["Coagent"], "CoagentID", coagentID);
			// An unknown ID gives an empty string rather than null, as in GetCodeTableDefCN.
			return dr == null ? "" : GetDBString(dr["CoagentShort"]);
		}

		public static string GetCodeTableDefCN(string tableName, object id)
		{
			DataRow dr = FindRow(frmMain.memoryDB.Tables[tableName], "ID", id);
			return dr == null ? "" : GetDBString(dr["DefCN"]);
		}
		# endregion

		/// <summary>
		/// 修改历史：ds 中每个变化行的每个变化列一行（旧值、新值、所在表、操作员、时间），归于 tableName/keyID。
		/// </summary>
		public static DataSet GetDataHistory(DataSet ds, string tableName, string keyID, string memo)
		{
			DataSet dsHistory = new DataSet();
			DataTable dt = dsHistory.Tables.Add("DataHistory");
			foreach(string col in new string[] {"DataHistoryID", "TableName", "KeyID", "RowTable", "ColumnName", "OldValue", "NewValue", "OperatorID", "Memo"})
				dt.Columns.Add(col, typeof(string));
			dt.Columns.Add("ChangeTime", typeof(DateTime));
			foreach(DataTable table in ds.Tables)
			{
				foreach(DataRow dr in table.Rows)
				{
					// Added rows have no Original version and deleted rows no Current version, so
					// the missing side reads as an empty string.
					if(dr.RowState == DataRowState.Unchanged)
						continue;
					foreach(DataColumn dc in table.Columns)
					{
						string oldValue = dr.HasVersion(DataRowVersion.Original) ? GetDBString(dr[dc, DataRowVersion.Original]) : "";
						string newValue = dr.HasVersion(DataRowVersion.Current) ? GetDBString(dr[dc, DataRowVersion.Current]) : "";
						// Only differing values are logged, so an added row's null column is "" on
						// both sides and adds nothing; Memo changed from "a" to "b" adds one row
						// with OldValue "a" and NewValue "b".
						if(oldValue != newValue)
							dt.Rows.Add(null, tableName, keyID, table.TableName, dc.ColumnName, oldValue, newValue, frmMain.operatorID, memo, GetSysTime());
					}
				}
			}
			return dsHistory;
		}

		# region DataSet 序列化
		public static object SerializeDataSet(DataSet ds)
		{
			try
			{
				StringWriter sw = new StringWriter();
				// Writing the schema with the data lets GetDBDataSet restore the column types.
				ds.WriteXml(sw, XmlWriteMode.WriteSchema);
				return sw.ToString();
			}
			catch(Exception)
			{
				// Any failure gives DBNull, which can be stored as a database null.
				return DBNull.Value;
			}
		}

		public static DataSet GetDBDataSet(object content)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(new StringReader(GetDBString(content)), XmlReadMode.ReadSchema);
			// Marks every row Unchanged, so only later edits count as changes for a save or for
			// GetDataHistory.
			ds.AcceptChanges();
			return ds;
		}
		# endregion

		public static object GetControlValue(ComboBoxTool tool)
		{
			// An empty combo gives DBNull, so the value can go straight into a DataRow.
			return tool.Value ?? DBNull.Value;
		}

		# region 表格
		/// <summary>
		/// 表格中该键的下拉列表，由代码表 dt 新建（替换旧的）。
		/// </summary>
		public static ValueList AddValueList(UltraGrid grid, string key, DataTable dt, string idColumn, string textColumn)
		{
			ValueList vl = grid.DisplayLayout.ValueLists.Add(key);
			foreach(DataRow dr in dt.Rows)
				vl.ValueListItems.Add(dr[idColumn].ToString(), dr[textColumn].ToString());
			return vl;
		}

		public static void InitUltraGridFixed(UltraGrid grid, string caption)
		{
			grid.Text = caption;
			grid.DisplayLayout.Override.AllowAddNew = DefaultableBoolean.False;
			grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
		}

		/// <summary>
		/// 读取保存的列布局 Layouts\&lt;窗体&gt;.&lt;表格&gt;.xml（Column 元素：Key、Width、Hidden），没有则不变。
		/// </summary>
		public static void DoUGLayoutLoad(UltraGrid grid)
		{
			Form form = grid.FindForm();
			// For grid UGGoods on form frmX the file is <startupPath>\Layouts\frmX.UGGoods.xml; a
			// grid with no form reads ".UGGoods.xml".
			string fileName = Path.Combine(Path.Combine(frmMain.startupPath, "Layouts"), (form == null ? "" : form.Name) + "." + grid.Name + ".xml");
			if(!File.Exists(fileName))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			foreach(XmlElement el in doc.GetElementsByTagName("Column"))
			{
				// Only band 0 is changed, and keys missing from the grid are skipped; only the
				// exact text "true" hides a column.
				if(!grid.DisplayLayout.Bands[0].Columns.Exists(el.GetAttribute("Key")))
					continue;
				UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns[el.GetAttribute("Key")];
				column.Width = Convert.ToInt32(el.GetAttribute("Width"));
				column.Hidden = el.GetAttribute("Hidden") == "true";
			}
		}
		# endregion
	}
}
