namespace DormeVan
{
	public class GHelper
	{
		/// <summary>
		/// null 和 DBNull 取空串，其他取 ToString()。
		/// </summary>
		public static string GetDBString(object value)
		{
			return (value == null || value == System.DBNull.Value) ? "" : value.ToString();
		}
	}
}
