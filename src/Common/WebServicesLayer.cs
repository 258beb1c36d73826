/*
 * Gives the forms one static entry point for reading and writing tables through BackEnd. Reads
 * pass a table name to BackEnd.Select with a condition string, or to SelectBy with column/value
 * pairs. Writes hand whole DataSets to BackEnd.Save, and the Save methods return true once every
 * save has returned; nothing here catches, so failures reach the caller as exceptions.
 * ReportException and NewNotice each build one new row through Insert.
 */
using System;
using System.Data;
using DormeVan.Service;

namespace DormeVan.Common
{
	// Client layer of the company's web service; here every call goes to the in-process stand-in BackEnd.
	public static class WebServicesLayer
	{
		// Stores one new row of table, given as column/value pairs.
		static void Insert(string table, params object[] columnValues)
		{
			// The new row is built on the table this SelectBy returns, so that table must have
			// every column name passed in.
			DataSet ds = BackEnd.SelectBy(table, table + "ID", "");
			DataRow dr = ds.Tables[0].NewRow();
			// columnValues alternates name and value, so it needs an even count; ("Content", text,
			// "LogTime", now) sets two columns.
			for(int i = 0; i < columnValues.Length; i += 2)
				dr[(string)columnValues[i]] = columnValues[i + 1];
			ds.Tables[0].Rows.Add(dr);
			BackEnd.Save(ds);
		}

		public static void ReportException(string content)
		{
			// Stamped with the local time from DateTime.Now.
			Insert("ExceptionLog", "Content", content, "LogTime", DateTime.Now);
		}

		public static void NewNotice(string receiverID, string receiverGroupID, string priority, string title, string content,
			string refNo, string url, string ref1, string ref2, bool needReply, string senderID)
		{
			Insert("Notice", "ReceiverID", receiverID, "ReceiverGroupID", receiverGroupID, "Priority", priority, "Title", title,
				"Content", content, "RefNo", refNo, "Url", url, "Ref1", ref1, "Ref2", ref2, "NeedReply", needReply,
				"SenderID", senderID, "CreateTime", DateTime.Now);
		}

		public static void SaveDataHistory(DataSet ds)
		{
			BackEnd.Save(ds);
		}

		public static DataSet GetCodeTables()
		{
			DataSet ds = new DataSet();
			// All twelve code tables are merged into one DataSet.
			foreach(string table in new string[] {"Operator", "Branch", "Coagent", "Template", "JobFileType", "TransitItem",
				"PackType", "ContainerSize", "JobDocType", "BalanceDirection", "MoneyType", "AccountStatus"})
				ds.Merge(BackEnd.Select(table, ""));
			return ds;
		}

		public static DataSet GetCoagentSalesByCondition(string condition)
		{
			return BackEnd.Select("CoagentSales", condition);
		}

		public static DataSet GetCoagentFactoryByCoagentID(object coagentID)
		{
			return BackEnd.SelectBy("CoagentFactory", "CoagentID", coagentID);
		}

		public static bool SaveCoagentFactory(ref DataSet ds)
		{
			BackEnd.Save(ds);
			return true;
		}

		public static DataSet GetOrderFormByOrderFormID(object orderFormID)
		{
			return BackEnd.SelectBy("OrderForm", "OrderFormID", orderFormID);
		}

		public static DataSet GetJobGoodsByCondition(string condition)
		{
			return BackEnd.Select("JobGoods", condition);
		}

		public static DataSet GetJobGoodsByOrderFormID(object orderFormID)
		{
			return BackEnd.SelectBy("JobGoods", "OrderFormID", orderFormID);
		}

		public static DataSet GetAccountByJobID(object jobID)
		{
			return BackEnd.SelectBy("Account", "JobID", jobID);
		}

		// The bill and its detail rows.
		public static DataSet GetAccountDetailByAccountID(object accountID)
		{
			DataSet ds = BackEnd.SelectBy("Account", "AccountID", accountID);
			ds.Merge(BackEnd.SelectBy("AccountDetail", "AccountID", accountID));
			return ds;
		}

		public static DataSet GetJobLogByJobID(object jobID)
		{
			return BackEnd.SelectBy("JobLog", "JobID", jobID);
		}

		public static DataSet GetJobDocTrackByJobID(object jobID)
		{
			return BackEnd.SelectBy("JobDocTrack", "JobID", jobID);
		}

		public static DataSet GetJobFileByJobID(object jobID)
		{
			return BackEnd.SelectBy("JobFile", "JobID", jobID);
		}

		public static DataSet GetJobFileByJobFileID(string jobFileID)
		{
			return BackEnd.SelectBy("JobFile", "JobFileID", jobFileID);
		}

		public static DataSet GetJobByJobID(string jobID)
		{
			return BackEnd.SelectBy("Job", "JobID", jobID);
		}

		public static DataSet GetJobCoPrincipalByCondition(string condition)
		{
			return BackEnd.Select("JobCoPrincipal", condition);
		}

		// The next B/L number; it is claimed only by a SaveJobFileBL with needNewBLNo.
		public static string NewBLNo(string jobID)
		{
			return BackEnd.NextNumber("BLNo");
		}

		public static bool SaveJobFileBL(ref DataSet dsJobFile, ref DataSet dsJobGoods, bool needNewBLNo)
		{
			// The file is saved before the goods, and the B/L number is claimed only after both
			// saves return, so a save that throws leaves the number unclaimed.
			BackEnd.Save(dsJobFile);
			BackEnd.Save(dsJobGoods);
			if(needNewBLNo)
				BackEnd.ClaimNumber("BLNo");
			return true;
		}

		public static DataSet GetDataHistoryByKey(string tableName, object keyID)
		{
			// Filters on two column/value pairs: the owning table's name and its key.
			return BackEnd.SelectBy("DataHistory", "TableName", tableName, "KeyID", keyID);
		}

		public static bool SaveRemindItem(ref DataSet ds)
		{
			BackEnd.Save(ds);
			return true;
		}
	}
}
