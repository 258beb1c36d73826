/*
 * Defines DataSets that each hold a single named table, whose columns are built from a
 * space-separated spec string. Each subclass supplies only the table name and the spec.
 * FileBLData's table is named "File", which is the data member frmRPTFileBL.SetReport binds the
 * B/L report to.
 */
using System;
using System.Data;

namespace DormeVan.Common.Data
{
	// A DataSet holding one table shaped as the back end stores it. Columns: "Name" (string), "Name:dec", "Name:dt".
	public abstract class TableData : DataSet
	{
		protected TableData(string table, string columns)
		{
			DataTable dt = Tables.Add(table);
			foreach(string column in columns.Split(' '))
			{
				// Each entry is "Name" for a string column or "Name:type"; "dec" gives decimal and
				// any other suffix gives DateTime, so "Piece:dec" is decimal and "CreateTime:dt"
				// is DateTime.
				string[] p = column.Split(':');
				dt.Columns.Add(p[0], p.Length == 1 ? typeof(string) : p[1] == "dec" ? typeof(decimal) : typeof(DateTime));
			}
		}
	}

	public class OrderFormData : TableData
	{
		public OrderFormData() : base("OrderForm", "OrderFormID CoagentID JobID TransitModeID POL POD ContainerRequest CargoDesc CreateID CreateTime:dt") {}
	}

	public class OrderFormPickInfoData : TableData
	{
		public OrderFormPickInfoData() : base("OrderFormPickInfo", "OrderFormPickInfoID OrderFormID FactoryName FactoryAddress FactoryContact FactoryTel FactoryFax FactoryMobile Memo") {}
	}

	public class JobGoodsData : TableData
	{
		public JobGoodsData() : base("JobGoods", "JobGoodsID JobID OrderFormID ContainerSizeID ContainerNumber SealNumber PackTypeID Piece:dec GrossWeight:dec Measurement:dec HouseBLFileID MasterBLFileID") {}
	}

	public class OrderFormBalanceData : TableData
	{
		/// <summary>
		/// The table is named "Account" rather than after the class.
		/// </summary>
		public OrderFormBalanceData() : base("Account", "AccountID JobID CoagentID BalanceDirectionID AccountMoneyTypeID AccountAmount:dec AccountStatusID Memo") {}
	}

	public class CoagentFactoryData : TableData
	{
		public CoagentFactoryData() : base("CoagentFactory", "CoagentFactoryID CoagentID FactoryName FactoryAddress ContactName ContactPhone ContactFax ContactMobile ContactEmail ContactMsn Memo") {}
	}

	// The B/L content: every field of the B/L form, and the job, company, branch and operator texts copied in at save time.
	public class FileBLData : TableData
	{
		/// <summary>
		/// No entry has a type suffix, so every B/L column is a string, dates and totals included.
		/// </summary>
		public FileBLData() : base("File", "JobID BLNo AgentReference AsAgentOfCarrier IssueDate IssuePlace Date Shipper Consignee NotifyParty"
			+ " PreCarriageBy ReceiptPlace Vessel VoyNo POL POD DeliveryPlace FinalDestination ContainerNo ShippingMark GoodsDesc"
			+ " Pieces GrossWeight Measurement Total FreightCharges BLNumber CheckNotes CustomerNotes TransitItem MBLNo CRVessel"
			+ " VesselAndVoyNo PiecesEnBig CompanyName BranchShort BranchName BranchNameEN BranchAddress BranchAddressEN BranchManager"
			+ " BranchTel BranchFax BranchMobile BranchEmail OperatorID OperatorName OperatorTel OperatorFax OperatorMobile"
			+ " OperatorEmail OperatorMsn PrintDate") {}
	}
}
