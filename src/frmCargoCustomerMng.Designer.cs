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
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEOrderFormID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEJobID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEPOL;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEPOD;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEContainerRequest;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTECargoDesc;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet UOSTransitMode;
		private System.Windows.Forms.Panel PNLFCL;
		private System.Windows.Forms.Panel PNLLCL;
		private System.Windows.Forms.TabControl TCOrder;
		private System.Windows.Forms.TabPage TPPickInfo;
		private System.Windows.Forms.TabPage TPGoods;
		private System.Windows.Forms.TabPage TPAccount;
		private System.Windows.Forms.TabPage TPJobFile;
		private System.Windows.Forms.TabPage TPJobDocTrack;
		private System.Windows.Forms.TabPage TPJobLog;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGPickInfo;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGGoods;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGAccount;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGJobFile;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGJobDocTrack;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGJobLog;
		private Infragistics.Win.Misc.UltraButton UBRefresh;
		private Infragistics.Win.Misc.UltraButton UBViewHistory;
		private Infragistics.Win.Misc.UltraButton UBRemindItem;
		private Infragistics.Win.Misc.UltraButton UBAccountDetail;
		private Infragistics.Win.Misc.UltraButton UBBLCheck;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;

		public frmCargoCustomerMng()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.UTEOrderFormID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UTEJobID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UOSTransitMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.UTEPOL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UTEPOD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UTEContainerRequest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.PNLFCL = new System.Windows.Forms.Panel();
			this.UTECargoDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.PNLLCL = new System.Windows.Forms.Panel();
			this.UBRefresh = new Infragistics.Win.Misc.UltraButton();
			this.UBViewHistory = new Infragistics.Win.Misc.UltraButton();
			this.UBRemindItem = new Infragistics.Win.Misc.UltraButton();
			this.UGPickInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.UGGoods = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.UGAccount = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.UBAccountDetail = new Infragistics.Win.Misc.UltraButton();
			this.UGJobFile = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.UBBLCheck = new Infragistics.Win.Misc.UltraButton();
			this.UGJobDocTrack = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.UGJobLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.TCOrder = new System.Windows.Forms.TabControl();
			this.TPPickInfo = new System.Windows.Forms.TabPage();
			this.TPGoods = new System.Windows.Forms.TabPage();
			this.TPAccount = new System.Windows.Forms.TabPage();
			this.TPJobFile = new System.Windows.Forms.TabPage();
			this.TPJobDocTrack = new System.Windows.Forms.TabPage();
			this.TPJobLog = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			// 
			// UTEOrderFormID
			// 
			this.UTEOrderFormID.Location = new System.Drawing.Point(70, 12);
			this.UTEOrderFormID.Name = "UTEOrderFormID";
			this.UTEOrderFormID.ReadOnly = true;
			this.UTEOrderFormID.Size = new System.Drawing.Size(130, 21);
			this.UTEOrderFormID.TabIndex = 0;
			// 
			// UTEJobID
			// 
			this.UTEJobID.Location = new System.Drawing.Point(270, 12);
			this.UTEJobID.Name = "UTEJobID";
			this.UTEJobID.ReadOnly = true;
			this.UTEJobID.Size = new System.Drawing.Size(130, 21);
			this.UTEJobID.TabIndex = 1;
			// 
			// UOSTransitMode
			// 
			this.UOSTransitMode.Items.Add("FCL", "整柜");
			this.UOSTransitMode.Items.Add("LCL", "拼箱");
			this.UOSTransitMode.Location = new System.Drawing.Point(420, 10);
			this.UOSTransitMode.Name = "UOSTransitMode";
			this.UOSTransitMode.Size = new System.Drawing.Size(160, 24);
			this.UOSTransitMode.TabIndex = 2;
			this.UOSTransitMode.ValueChanged += new System.EventHandler(this.UOSTransitMode_ValueChanged);
			// 
			// UTEPOL
			// 
			this.UTEPOL.Location = new System.Drawing.Point(70, 40);
			this.UTEPOL.Name = "UTEPOL";
			this.UTEPOL.Size = new System.Drawing.Size(130, 21);
			this.UTEPOL.TabIndex = 3;
			// 
			// UTEPOD
			// 
			this.UTEPOD.Location = new System.Drawing.Point(270, 40);
			this.UTEPOD.Name = "UTEPOD";
			this.UTEPOD.Size = new System.Drawing.Size(130, 21);
			this.UTEPOD.TabIndex = 4;
			// 
			// UTEContainerRequest
			// 
			this.UTEContainerRequest.Location = new System.Drawing.Point(58, 0);
			this.UTEContainerRequest.Multiline = true;
			this.UTEContainerRequest.Name = "UTEContainerRequest";
			this.UTEContainerRequest.Size = new System.Drawing.Size(330, 48);
			this.UTEContainerRequest.TabIndex = 0;
			// 
			// PNLFCL
			// 
			this.PNLFCL.Controls.Add(this.label5);
			this.PNLFCL.Controls.Add(this.UTEContainerRequest);
			this.PNLFCL.Location = new System.Drawing.Point(12, 68);
			this.PNLFCL.Name = "PNLFCL";
			this.PNLFCL.Size = new System.Drawing.Size(390, 50);
			this.PNLFCL.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(0, 3);
			this.label5.Name = "label5";
			this.label5.Text = "柜型要求";
			// 
			// UTECargoDesc
			// 
			this.UTECargoDesc.Location = new System.Drawing.Point(58, 0);
			this.UTECargoDesc.Multiline = true;
			this.UTECargoDesc.Name = "UTECargoDesc";
			this.UTECargoDesc.Size = new System.Drawing.Size(330, 48);
			this.UTECargoDesc.TabIndex = 0;
			// 
			// PNLLCL
			// 
			this.PNLLCL.Controls.Add(this.label6);
			this.PNLLCL.Controls.Add(this.UTECargoDesc);
			this.PNLLCL.Location = new System.Drawing.Point(415, 68);
			this.PNLLCL.Name = "PNLLCL";
			this.PNLLCL.Size = new System.Drawing.Size(390, 50);
			this.PNLLCL.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(0, 3);
			this.label6.Name = "label6";
			this.label6.Text = "货物描述";
			// 
			// UBRefresh
			// 
			this.UBRefresh.Location = new System.Drawing.Point(420, 38);
			this.UBRefresh.Name = "UBRefresh";
			this.UBRefresh.Size = new System.Drawing.Size(60, 25);
			this.UBRefresh.TabIndex = 7;
			this.UBRefresh.Text = "刷新";
			this.UBRefresh.Click += new System.EventHandler(this.UBRefresh_Click);
			// 
			// UBViewHistory
			// 
			this.UBViewHistory.Location = new System.Drawing.Point(485, 38);
			this.UBViewHistory.Name = "UBViewHistory";
			this.UBViewHistory.Size = new System.Drawing.Size(100, 25);
			this.UBViewHistory.TabIndex = 8;
			this.UBViewHistory.Text = "历史修改查询";
			this.UBViewHistory.Click += new System.EventHandler(this.UBViewHistory_Click);
			// 
			// UBRemindItem
			// 
			this.UBRemindItem.Location = new System.Drawing.Point(590, 38);
			this.UBRemindItem.Name = "UBRemindItem";
			this.UBRemindItem.Size = new System.Drawing.Size(60, 25);
			this.UBRemindItem.TabIndex = 9;
			this.UBRemindItem.Text = "提醒";
			this.UBRemindItem.Click += new System.EventHandler(this.UBRemindItem_Click);
			// 
			// UBSave
			// 
			this.UBSave.Location = new System.Drawing.Point(655, 38);
			this.UBSave.Size = new System.Drawing.Size(70, 25);
			this.UBSave.TabIndex = 10;
			this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
			// 
			// UBClose
			// 
			this.UBClose.Location = new System.Drawing.Point(730, 38);
			this.UBClose.Size = new System.Drawing.Size(70, 25);
			this.UBClose.TabIndex = 11;
			this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
			// 
			// UGPickInfo
			// 
			this.UGPickInfo.DisplayLayout.Override.AllowAddNew = Infragistics.Win.DefaultableBoolean.True;
			this.UGPickInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGPickInfo.Name = "UGPickInfo";
			this.UGPickInfo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGPickInfo_InitializeLayout);
			this.UGPickInfo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGPickInfo_InitializeButtons);
			this.UGPickInfo.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UGPickInfo_AfterCellUpdate);
			this.UGPickInfo.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UGPickInfo_ClickCellButton);
			// 
			// UGGoods
			// 
			this.UGGoods.DisplayLayout.Override.AllowAddNew = Infragistics.Win.DefaultableBoolean.True;
			this.UGGoods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGGoods.Name = "UGGoods";
			this.UGGoods.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGGoods_InitializeLayout);
			// 
			// UGAccount
			// 
			this.UGAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGAccount.Name = "UGAccount";
			this.UGAccount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGAccount_InitializeLayout);
			this.UGAccount.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UGAccount_InitializeRow);
			// 
			// UBAccountDetail
			// 
			this.UBAccountDetail.Location = new System.Drawing.Point(3, 3);
			this.UBAccountDetail.Name = "UBAccountDetail";
			this.UBAccountDetail.Size = new System.Drawing.Size(90, 25);
			this.UBAccountDetail.Text = "帐单明细";
			this.UBAccountDetail.Click += new System.EventHandler(this.UBAccountDetail_Click);
			// 
			// UGJobFile
			// 
			this.UGJobFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGJobFile.Name = "UGJobFile";
			this.UGJobFile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGJobFile_InitializeLayout);
			// 
			// UBBLCheck
			// 
			this.UBBLCheck.Location = new System.Drawing.Point(3, 3);
			this.UBBLCheck.Name = "UBBLCheck";
			this.UBBLCheck.Size = new System.Drawing.Size(90, 25);
			this.UBBLCheck.Text = "提单核对";
			this.UBBLCheck.Click += new System.EventHandler(this.UBBLCheck_Click);
			// 
			// UGJobDocTrack
			// 
			this.UGJobDocTrack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGJobDocTrack.Name = "UGJobDocTrack";
			this.UGJobDocTrack.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGJobDocTrack_InitializeLayout);
			// 
			// UGJobLog
			// 
			this.UGJobLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGJobLog.Name = "UGJobLog";
			// 
			// TCOrder: the account and file pages keep a strip at the top for their button
			// 
			this.TCOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TCOrder.Location = new System.Drawing.Point(12, 124);
			this.TCOrder.Name = "TCOrder";
			this.TCOrder.Size = new System.Drawing.Size(796, 464);
			this.TCOrder.TabIndex = 12;
			// 
			// TPPickInfo
			// 
			this.TPPickInfo.Controls.Add(this.UGPickInfo);
			this.TPPickInfo.Name = "TPPickInfo";
			this.TPPickInfo.Text = "提货信息";
			// 
			// TPGoods
			// 
			this.TPGoods.Controls.Add(this.UGGoods);
			this.TPGoods.Name = "TPGoods";
			this.TPGoods.Text = "货物";
			// 
			// TPAccount
			// 
			this.TPAccount.Controls.Add(this.UGAccount);
			this.TPAccount.Controls.Add(this.UBAccountDetail);
			this.TPAccount.Name = "TPAccount";
			this.TPAccount.Padding = new System.Windows.Forms.Padding(0, 31, 0, 0);
			this.TPAccount.Text = "帐单";
			// 
			// TPJobFile
			// 
			this.TPJobFile.Controls.Add(this.UGJobFile);
			this.TPJobFile.Controls.Add(this.UBBLCheck);
			this.TPJobFile.Name = "TPJobFile";
			this.TPJobFile.Padding = new System.Windows.Forms.Padding(0, 31, 0, 0);
			this.TPJobFile.Text = "单证";
			// 
			// TPJobDocTrack
			// 
			this.TPJobDocTrack.Controls.Add(this.UGJobDocTrack);
			this.TPJobDocTrack.Name = "TPJobDocTrack";
			this.TPJobDocTrack.Text = "单证跟踪";
			// 
			// TPJobLog
			// 
			this.TPJobLog.Controls.Add(this.UGJobLog);
			this.TPJobLog.Name = "TPJobLog";
			this.TPJobLog.Text = "作业日志";
			this.TCOrder.TabPages.AddRange(new System.Windows.Forms.TabPage[] {
			this.TPPickInfo,
			this.TPGoods,
			this.TPAccount,
			this.TPJobFile,
			this.TPJobDocTrack,
			this.TPJobLog});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "订单号";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(215, 15);
			this.label2.Name = "label2";
			this.label2.Text = "作业号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 43);
			this.label3.Name = "label3";
			this.label3.Text = "起运港";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(215, 43);
			this.label4.Name = "label4";
			this.label4.Text = "目的港";
			// 
			// frmCargoCustomerMng
			// 
			this.ClientSize = new System.Drawing.Size(820, 600);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.UTEOrderFormID);
			this.Controls.Add(this.UTEJobID);
			this.Controls.Add(this.UOSTransitMode);
			this.Controls.Add(this.UTEPOL);
			this.Controls.Add(this.UTEPOD);
			this.Controls.Add(this.PNLFCL);
			this.Controls.Add(this.PNLLCL);
			this.Controls.Add(this.UBRefresh);
			this.Controls.Add(this.UBViewHistory);
			this.Controls.Add(this.UBRemindItem);
			this.Controls.Add(this.TCOrder);
			this.Name = "frmCargoCustomerMng";
			this.Text = "客户查询订单";
			this.Load += new System.EventHandler(this.frmCargoCustomerMng_Load);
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
			try
			{
				DataRow dr = dsOrderForm.Tables["OrderForm"].Rows[0];
				string[] columns = new string[] {"TransitModeID", "POL", "POD", "ContainerRequest", "CargoDesc"};
				string[] values = new string[] {GHelper.GetDBString(UOSTransitMode.Value), UTEPOL.Text, UTEPOD.Text, UTEContainerRequest.Text, UTECargoDesc.Text};
				for(int i = 0; i < columns.Length; i++)
				{
					if(GHelper.GetDBString(dr[columns[i]]) != values[i])
						dr[columns[i]] = values[i];
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
	}
}
