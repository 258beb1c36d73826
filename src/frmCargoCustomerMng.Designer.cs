using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Web.Services;

using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using DormeVan.WinMain;
using DormeVan.Common;
using DormeVan.Common.Data;
using DormeVan.WinCargo;

namespace DormeVan.WinCargoCoagent
{
	public partial class frmCargoCustomerMng
	{
		private string id;
		private string coagentID;
		private DataSet dsOrderForm, dsOrderFormPickInfo, dsJobGoods, dsAccount, dsJobLog, dsJobDocTrack, dsJobFile;

		#region Windows 窗体设计器生成的代码
		private UltraTextEditor UTEOrderFormID, UTEJobID, UTEPOL, UTEPOD, UTEContainerRequest, UTECargoDesc;
		private UltraOptionSet UOSTransitMode;
		private Panel PNLFCL, PNLLCL;
		private TabControl TCOrder;
		private UltraGrid UGPickInfo, UGGoods, UGAccount, UGJobFile, UGJobDocTrack, UGJobLog;
		private Infragistics.Win.Misc.UltraButton UBRefresh, UBViewHistory, UBRemindItem, UBAccountDetail, UBBLCheck;

		public frmCargoCustomerMng()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.UTEOrderFormID = new UltraTextEditor { Name = "UTEOrderFormID", Location = new Point(70, 12), Size = new Size(130, 21), ReadOnly = true, TabIndex = 0 };
			this.UTEJobID = new UltraTextEditor { Name = "UTEJobID", Location = new Point(270, 12), Size = new Size(130, 21), ReadOnly = true, TabIndex = 1 };
			this.UOSTransitMode = new UltraOptionSet { Name = "UOSTransitMode", Location = new Point(420, 10), Size = new Size(160, 24), TabIndex = 2 };
			this.UOSTransitMode.Items.Add("FCL", "整柜");
			this.UOSTransitMode.Items.Add("LCL", "拼箱");
			this.UOSTransitMode.ValueChanged += new EventHandler(this.UOSTransitMode_ValueChanged);
			this.UTEPOL = new UltraTextEditor { Name = "UTEPOL", Location = new Point(70, 40), Size = new Size(130, 21), TabIndex = 3 };
			this.UTEPOD = new UltraTextEditor { Name = "UTEPOD", Location = new Point(270, 40), Size = new Size(130, 21), TabIndex = 4 };
			// 
			// PNLFCL / PNLLCL
			// 
			this.UTEContainerRequest = new UltraTextEditor { Name = "UTEContainerRequest", Location = new Point(58, 0), Size = new Size(330, 48), Multiline = true, TabIndex = 0 };
			this.PNLFCL = new Panel { Name = "PNLFCL", Location = new Point(12, 68), Size = new Size(390, 50), TabIndex = 5 };
			this.PNLFCL.Controls.Add(new Label { Text = "柜型要求", Location = new Point(0, 3), AutoSize = true });
			this.PNLFCL.Controls.Add(this.UTEContainerRequest);
			this.UTECargoDesc = new UltraTextEditor { Name = "UTECargoDesc", Location = new Point(58, 0), Size = new Size(330, 48), Multiline = true, TabIndex = 0 };
			this.PNLLCL = new Panel { Name = "PNLLCL", Location = new Point(415, 68), Size = new Size(390, 50), TabIndex = 6 };
			this.PNLLCL.Controls.Add(new Label { Text = "货物描述", Location = new Point(0, 3), AutoSize = true });
			this.PNLLCL.Controls.Add(this.UTECargoDesc);
			// 
			// buttons
			// 
			this.UBRefresh = new Infragistics.Win.Misc.UltraButton { Name = "UBRefresh", Text = "刷新", Location = new Point(420, 38), Size = new Size(60, 25), TabIndex = 7 };
			this.UBRefresh.Click += new EventHandler(this.UBRefresh_Click);
			this.UBViewHistory = new Infragistics.Win.Misc.UltraButton { Name = "UBViewHistory", Text = "历史修改查询", Location = new Point(485, 38), Size = new Size(100, 25), TabIndex = 8 };
			this.UBViewHistory.Click += new EventHandler(this.UBViewHistory_Click);
			this.UBRemindItem = new Infragistics.Win.Misc.UltraButton { Name = "UBRemindItem", Text = "提醒", Location = new Point(590, 38), Size = new Size(60, 25), TabIndex = 9 };
			this.UBRemindItem.Click += new EventHandler(this.UBRemindItem_Click);
			this.UBSave.Location = new Point(655, 38);
			this.UBSave.Size = new Size(70, 25);
			this.UBSave.TabIndex = 10;
			this.UBSave.Click += new EventHandler(this.UBSave_Click);
			this.UBClose.Location = new Point(730, 38);
			this.UBClose.Size = new Size(70, 25);
			this.UBClose.TabIndex = 11;
			this.UBClose.Click += new EventHandler(this.UBClose_Click);
			// 
			// grids
			// 
			this.UGPickInfo = new UltraGrid { Name = "UGPickInfo", Dock = DockStyle.Fill };
			this.UGPickInfo.InitializeLayout += new InitializeLayoutEventHandler(this.UGPickInfo_InitializeLayout);
			this.UGPickInfo.InitializeLayout += new InitializeLayoutEventHandler(this.UGPickInfo_InitializeButtons);
			this.UGPickInfo.AfterCellUpdate += new CellEventHandler(this.UGPickInfo_AfterCellUpdate);
			this.UGPickInfo.ClickCellButton += new CellEventHandler(this.UGPickInfo_ClickCellButton);
			this.UGGoods = new UltraGrid { Name = "UGGoods", Dock = DockStyle.Fill };
			this.UGGoods.InitializeLayout += new InitializeLayoutEventHandler(this.UGGoods_InitializeLayout);
			this.UGAccount = new UltraGrid { Name = "UGAccount", Dock = DockStyle.Fill };
			this.UGAccount.InitializeLayout += new InitializeLayoutEventHandler(this.UGVAccount_InitializeLayout);
			this.UGAccount.InitializeRow += new InitializeRowEventHandler(this.UGAccount_InitializeRow);
			this.UBAccountDetail = new Infragistics.Win.Misc.UltraButton { Name = "UBAccountDetail", Text = "帐单明细", Location = new Point(3, 3), Size = new Size(90, 25) };
			this.UBAccountDetail.Click += new EventHandler(this.UBAccountDetail_Click);
			this.UGJobFile = new UltraGrid { Name = "UGJobFile", Dock = DockStyle.Fill };
			this.UGJobFile.InitializeLayout += new InitializeLayoutEventHandler(this.UGJobFile_InitializeLayout);
			this.UBBLCheck = new Infragistics.Win.Misc.UltraButton { Name = "UBBLCheck", Text = "提单核对", Location = new Point(3, 3), Size = new Size(90, 25) };
			this.UBBLCheck.Click += new EventHandler(this.UBBLCheck_Click);
			this.UGJobDocTrack = new UltraGrid { Name = "UGJobDocTrack", Dock = DockStyle.Fill };
			this.UGJobDocTrack.InitializeLayout += new InitializeLayoutEventHandler(this.UGJobDocTrack_InitializeLayout);
			this.UGJobLog = new UltraGrid { Name = "UGJobLog", Dock = DockStyle.Fill };
			// 
			// TCOrder: the account and file pages keep a strip at the top for their button
			// 
			this.TCOrder = new TabControl { Name = "TCOrder", Location = new Point(12, 124), Size = new Size(796, 464), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 12 };
			TabPage tpPickInfo = new TabPage("提货信息");
			tpPickInfo.Controls.Add(this.UGPickInfo);
			TabPage tpGoods = new TabPage("货物");
			tpGoods.Controls.Add(this.UGGoods);
			TabPage tpAccount = new TabPage("帐单") { Padding = new Padding(0, 31, 0, 0) };
			tpAccount.Controls.Add(this.UGAccount);
			tpAccount.Controls.Add(this.UBAccountDetail);
			TabPage tpJobFile = new TabPage("单证") { Padding = new Padding(0, 31, 0, 0) };
			tpJobFile.Controls.Add(this.UGJobFile);
			tpJobFile.Controls.Add(this.UBBLCheck);
			TabPage tpJobDocTrack = new TabPage("单证跟踪");
			tpJobDocTrack.Controls.Add(this.UGJobDocTrack);
			TabPage tpJobLog = new TabPage("作业日志");
			tpJobLog.Controls.Add(this.UGJobLog);
			this.TCOrder.TabPages.AddRange(new TabPage[] { tpPickInfo, tpGoods, tpAccount, tpJobFile, tpJobDocTrack, tpJobLog });
			// 
			// frmCargoCustomerMng
			// 
			this.ClientSize = new Size(820, 600);
			this.Controls.Add(new Label { Text = "订单号", Location = new Point(12, 15), AutoSize = true });
			this.Controls.Add(new Label { Text = "作业号", Location = new Point(215, 15), AutoSize = true });
			this.Controls.Add(new Label { Text = "起运港", Location = new Point(12, 43), AutoSize = true });
			this.Controls.Add(new Label { Text = "目的港", Location = new Point(215, 43), AutoSize = true });
			this.Controls.AddRange(new Control[] { UTEOrderFormID, UTEJobID, UOSTransitMode, UTEPOL, UTEPOD, PNLFCL, PNLLCL, UBRefresh, UBViewHistory, UBRemindItem, TCOrder });
			this.Name = "frmCargoCustomerMng";
			this.Text = "客户查询订单";
			this.Load += new EventHandler(this.frmCargoCustomerMng_Load);
		}
		#endregion

		private void frmCargoCustomerMng_Load(object sender, EventArgs e)
		{
			try
			{
				isLoading = true;
				id = GHelper.GetDBString(parm1);
				DataTableCollection tables = frmMain.memoryDB.Tables;
				Helper.AddValueList(UGGoods, "PackType", tables["PackType"], "ID", "DefCN");
				Helper.AddValueList(UGGoods, "ContainerSize", tables["ContainerSize"], "ID", "DefCN");
				Helper.AddValueList(UGAccount, "Coagent", tables["Coagent"], "CoagentID", "CoagentShort");
				Helper.AddValueList(UGAccount, "BalanceDirection", tables["BalanceDirection"], "ID", "DefCN");
				Helper.AddValueList(UGAccount, "MoneyType", tables["MoneyType"], "ID", "DefCN");
				Helper.AddValueList(UGAccount, "AccountStatus", tables["AccountStatus"], "ID", "DefCN");
				Helper.AddValueList(UGJobDocTrack, "JobDocType", tables["JobDocType"], "ID", "DefCN");
				InitUGJobFile();
				SetDefaultValue();
				isLoading = false;
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		private void InitUGPickInfo()
		{
			try
			{
				ValueList vl = Helper.AddValueList(UGPickInfo, "CoagentFactory", WebServicesLayer.GetCoagentFactoryByCoagentID(coagentID).Tables["CoagentFactory"], "CoagentFactoryID", "FactoryName");
				// Once bound, the column keeps the older list until the next bind: give it the new one.
				if(UGPickInfo.DisplayLayout.Bands.Count > 0)
					UGPickInfo.DisplayLayout.Bands[0].Columns["FactoryName"].ValueList = vl;
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		private void UGPickInfo_InitializeButtons(object sender, InitializeLayoutEventArgs e)
		{
			ColumnsCollection columns = e.Layout.Bands[0].Columns;
			if(!columns.Exists("SaveThis"))
			{
				UltraGridColumn column = columns.Add("SaveThis");
				column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
				column.Caption = "保存为常用";
			}
			columns["Memo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
		}

		/// <summary>
		/// A new order of the operator's customer, or the order of id with its goods, bills, job
		/// files, document tracking and job log; then the controls and grids.
		/// </summary>
		private void SetDefaultValue()
		{
			try
			{
				DataRow dr;
				if(mode == "N")
				{
					coagentID = GHelper.GetDBString(frmMain.rowOperator["CoagentID"]);
					dsOrderForm = new OrderFormData();
					dr = dsOrderForm.Tables["OrderForm"].NewRow();
					dr["CoagentID"] = coagentID;
					dr["TransitModeID"] = "FCL";
					dsOrderForm.Tables["OrderForm"].Rows.Add(dr);
					dsJobGoods = new JobGoodsData();
				}
				else
				{
					dsOrderForm = WebServicesLayer.GetOrderFormByOrderFormID(id);
					dr = dsOrderForm.Tables["OrderForm"].Rows[0];
					coagentID = GHelper.GetDBString(dr["CoagentID"]);
					dsJobGoods = WebServicesLayer.GetJobGoodsByOrderFormID(id);
					this.Text = "客户查询订单("+id+")";
				}
				// A new order has no job yet: the loads by an empty job id give the empty tables.
				string jobID = GHelper.GetDBString(dr["JobID"]);
				dsAccount = WebServicesLayer.GetAccountByJobID(jobID);
				dsJobFile = WebServicesLayer.GetJobFileByJobID(jobID);
				dsJobDocTrack = WebServicesLayer.GetJobDocTrackByJobID(jobID);
				dsJobLog = WebServicesLayer.GetJobLogByJobID(jobID);

				UTEOrderFormID.Text = GHelper.GetDBString(dr["OrderFormID"]);
				UTEJobID.Text = jobID;
				UOSTransitMode.Value = GHelper.GetDBString(dr["TransitModeID"]);
				UTEPOL.Text = GHelper.GetDBString(dr["POL"]);
				UTEPOD.Text = GHelper.GetDBString(dr["POD"]);
				UTEContainerRequest.Text = GHelper.GetDBString(dr["ContainerRequest"]);
				UTECargoDesc.Text = GHelper.GetDBString(dr["CargoDesc"]);

				InitUGPickInfo();
				LoadUGPickInfo();
				LoadUGGoods();
				LoadUGAccount();
				LoadUGJobFile();
				LoadUGJobDocTrack();
				LoadUGJobLog();
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		/// <summary>
		/// Writes only the values that differ, so an unchanged order gives no history rows.
		/// </summary>
		private void SetDataSetValue()
		{
			DataRow dr = dsOrderForm.Tables["OrderForm"].Rows[0];
			void Set(string column, object value)
			{
				string text = GHelper.GetDBString(value);
				if(GHelper.GetDBString(dr[column]) != text)
					dr[column] = text;
			}
			Set("TransitModeID", UOSTransitMode.Value);
			Set("POL", UTEPOL.Text);
			Set("POD", UTEPOD.Text);
			Set("ContainerRequest", UTEContainerRequest.Text);
			Set("CargoDesc", UTECargoDesc.Text);
		}
	}
}
