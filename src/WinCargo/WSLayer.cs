using System.Data;
using DormeVan.Service;

namespace DormeVan.WinCargo
{
	// Client layer of the cargo web service; calls go to the in-process stand-in BackEnd.
	public static class WSLayer
	{
		public static DataSet GetOrderFormPickInfoByCondition(string condition)
		{
			return BackEnd.Select("OrderFormPickInfo", condition);
		}

		// Stores the order (a new one gets its order number in the caller's row), then its new pick-up
		// points and goods under that number (new goods also under the order's job), the rest as they are.
		public static bool SaveOrderFormCustomer(ref DataSet order, ref DataSet balance, ref DataSet pickInfo, DataSet goods)
		{
			BackEnd.Save(order);
			DataRow drOrder = order.Tables["OrderForm"].Rows[0];
			foreach(DataRow dr in pickInfo.Tables["OrderFormPickInfo"].Rows)
				if(dr.RowState == DataRowState.Added)
					dr["OrderFormID"] = drOrder["OrderFormID"];
			foreach(DataRow dr in goods.Tables["JobGoods"].Rows)
				if(dr.RowState == DataRowState.Added)
				{
					dr["OrderFormID"] = drOrder["OrderFormID"];
					dr["JobID"] = drOrder["JobID"];
				}
			BackEnd.Save(balance);
			BackEnd.Save(pickInfo);
			BackEnd.Save(goods);
			return true;
		}
	}
}
