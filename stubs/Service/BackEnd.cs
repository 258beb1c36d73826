// Stand-in for the freight forwarder's web service (not available here): keeps every table in one DataSet,
// persisted with its schema to the file named by the appSetting "DataFile" and seeded from SeedData.xml.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DormeVan.Service
{
	public static class BackEnd
	{
		static DataSet db;
		static string path;

		static DataSet Db
		{
			get
			{
				if(db == null)
					Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"]));
				return db;
			}
		}

		// (Re)loads the tables from dataFile, copying the seed there first when it does not exist.
		public static void Open(string dataFile)
		{
			if(!File.Exists(dataFile))
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeedData.xml"), dataFile);
			path = dataFile;
			db = new DataSet();
			db.ReadXml(dataFile);
			db.AcceptChanges();
		}

		// condition: the callers' SQL text, e.g. " WHERE JobID='J001'", applied as a row filter.
		public static DataSet Select(string table, string condition)
		{
			string filter = condition.Trim();
			if(filter.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase))
				filter = filter.Substring(5);
			return Copy(Db.Tables[table], Db.Tables[table].Select(filter));
		}

		// The rows whose columns equal the values: SelectBy("Job", "JobID", id) or with more column/value pairs.
		public static DataSet SelectBy(string table, params object[] columnValues)
		{
			DataTable dt = Db.Tables[table];
			return Copy(dt, dt.Rows.Cast<DataRow>().Where(r => Enumerable.Range(0, columnValues.Length / 2)
				.All(i => Convert.ToString(r[(string)columnValues[2 * i]]) == Convert.ToString(columnValues[2 * i + 1]))));
		}

		static DataSet Copy(DataTable table, System.Collections.Generic.IEnumerable<DataRow> rows)
		{
			DataSet ds = new DataSet();
			DataTable dt = table.Clone();
			foreach(DataRow r in rows)
				dt.ImportRow(r);
			ds.Tables.Add(dt);
			return ds;
		}

		// Stores the added, modified and deleted rows of every table by its key <Table>ID; an empty key gets a new id.
		public static void Save(DataSet ds)
		{
			foreach(DataTable dt in ds.Tables)
			{
				DataTable stored = Db.Tables[dt.TableName];
				string key = dt.TableName + "ID";
				foreach(DataRow r in dt.Rows)
				{
					if(r.RowState == DataRowState.Deleted)
						Find(stored, key, r[key, DataRowVersion.Original])?.Delete();
					if(r.RowState != DataRowState.Added && r.RowState != DataRowState.Modified)
						continue;
					if(Convert.ToString(r[key]) == "")
						r[key] = NewID(stored, key);
					DataRow s = Find(stored, key, r[key]);
					if(s == null)
						stored.Rows.Add(s = stored.NewRow());
					foreach(DataColumn c in dt.Columns)
						if(stored.Columns.Contains(c.ColumnName))
							s[c.ColumnName] = r[c];
				}
			}
			ds.AcceptChanges();
			Persist();
		}

		static DataRow Find(DataTable table, string key, object id)
		{
			return table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && Convert.ToString(r[key]) == Convert.ToString(id));
		}

		// Orders: "OF" + yyyyMMdd + 3-digit sequence of the day; other tables: the capitals of the table name
		// + 4-digit sequence (JobFile "JF0003").
		static string NewID(DataTable table, string key)
		{
			bool order = table.TableName == "OrderForm";
			string prefix = order ? "OF" + DateTime.Now.ToString("yyyyMMdd") : Regex.Replace(table.TableName, "[^A-Z]", "");
			int max = 0, n;
			foreach(DataRow r in table.Rows)
			{
				string id = Convert.ToString(r[key]);
				if(id.StartsWith(prefix) && int.TryParse(id.Substring(prefix.Length), out n))
					max = Math.Max(max, n);
			}
			return prefix + (max + 1).ToString(order ? "D3" : "D4");
		}

		// The next number of a Counter row (e.g. "BLNo": Prefix + Value + 1), not yet claimed.
		public static string NextNumber(string counter)
		{
			DataRow r = Find(Db.Tables["Counter"], "CounterID", counter);
			return r["Prefix"] + ((int)r["Value"] + 1).ToString();
		}

		public static void ClaimNumber(string counter)
		{
			DataRow r = Find(Db.Tables["Counter"], "CounterID", counter);
			r["Value"] = (int)r["Value"] + 1;
			Persist();
		}

		static void Persist()
		{
			db.AcceptChanges();
			db.WriteXml(path, XmlWriteMode.WriteSchema);
		}
	}
}
