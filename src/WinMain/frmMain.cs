/*
 * MDI main form. Its constructor reads the operator, company and print-preview settings from app
 * config and loads the code tables into memoryDB. It also keeps the operator's row and that
 * operator's branch row in static fields for the child forms. OpenOrder opens an order form as a
 * maximized child.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using DormeVan.Common;
using DormeVan.WinCargoCoagent;

namespace DormeVan.WinMain
{
	/// <summary>
	/// 主窗体（MDI）：保存登录操作员、公司、分公司及代码表，供各子窗体读取。
	/// </summary>
	public class frmMain : Form
	{
		public static string operatorID;
		public static string isPreviewBeforePrint;
		public static string companyName;
		public static string startupPath;
		public static DataSet memoryDB;
		public static DataRow rowBranch;
		public static DataRow rowOperator;

		public frmMain()
		{
			IsMdiContainer = true;
			Text = "客户服务";
			Size = new System.Drawing.Size(1024, 768);
			WindowState = FormWindowState.Maximized;
			startupPath = AppDomain.CurrentDomain.BaseDirectory;
			operatorID = ConfigurationManager.AppSettings["OperatorID"];
			companyName = ConfigurationManager.AppSettings["CompanyName"];
			isPreviewBeforePrint = ConfigurationManager.AppSettings["IsPreviewBeforePrint"];
			memoryDB = WebServicesLayer.GetCodeTables();
			// rowBranch is found by this row's BranchID, so this lookup must run first.
			rowOperator = Helper.FindRow(memoryDB.Tables["Operator"], "OperatorID", operatorID);
			rowBranch = Helper.FindRow(memoryDB.Tables["Branch"], "BranchID", rowOperator["BranchID"]);
		}

		/// <summary>
		/// 打开订单：orderFormID 为空时新建订单，否则修改该订单。
		/// </summary>
		public frmCargoCustomerMng OpenOrder(string orderFormID)
		{
			frmCargoCustomerMng frm = new frmCargoCustomerMng();
			// Only null gives new mode. An empty string still opens the order in modify mode.
			frm.mode = orderFormID == null ? "N" : "M";
			frm.parm1 = orderFormID;
			frm.MdiParent = this;
			frm.WindowState = FormWindowState.Maximized;
			frm.Show();
			return frm;
		}
	}
}
