/*
 * Maintains one customer order on an MDI child form. It binds the order's job log, goods,
 * accounts, pick-up points, document tracking and job file grids to datasets held by the class. It
 * saves the order, its pick-up rows and its goods through a web service, with change history. The
 * string field mode drives most branches: "N" means a new, unsaved order and "M" means an existing
 * one, identified by id. The first successful save switches "N" to "M", records the returned order
 * number and notifies the customer's sales staff. Later handlers rely on that number.
 */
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
	/// <summary>
	/// frmCargoCustomerMng 的摘要说明。
	/// </summary>
	public partial class frmCargoCustomerMng : DormeVan.WinMain.frmBaseMng
	{
		/// <summary>
		/// Doubles each single quote so the value can sit inside the single-quoted literals of the
		/// WHERE strings below, for example O'Neil becomes O''Neil. A null value gives an empty
		/// string.
		/// </summary>
		private static string SqlEscape(object value)
		{
			return value == null ? "" : value.ToString().Replace("'", "''");
		}

		# region UG & Common Event
		
		/// <summary>
		/// Binds the job log grid to the default view of dsJobLog's JobLog table, so the grid shows
		/// that table's current sort and filter.
		/// </summary>
		private void LoadUGJobLog()
		{
			try
			{
				UGJobLog.DataSource = dsJobLog.Tables["JobLog"].DefaultView;
				UGJobLog.DataBind();
			}
			catch(Exception Err)
			{
				// Every catch in this class reports the operator id followed by the exception text
				// through the web service layer, then rethrows so the caller still sees the
				// failure.
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}		
		
		/// <summary>
		/// Binds the goods grid, then gives each band that has a JobGoodsID column four summaries.
		/// The band is skipped if it already has summaries, so calling this again after a reload
		/// does not stack duplicates.
		/// </summary>
		private void LoadUGGoods()
		{
			try
			{
				UGGoods.DataSource = dsJobGoods.Tables["JobGoods"].DefaultView;
				UGGoods.DataBind();
				// These two custom summary objects are built with the ContainerSizeID and
				// PackTypeID column keys and are shared by every band that gets summaries.
				CustomSummaryCount count = new CustomSummaryCount("ContainerSizeID");
				CustomSummarySum sum = new CustomSummarySum("PackTypeID");
				foreach(UltraGridBand Band in UGGoods.DisplayLayout.Bands)
				{
					if((Band.Summaries.Count == 0) && Band.Columns.Exists("JobGoodsID") )
					{
						Band.Summaries.Add(SummaryType.Custom, count, Band.Columns["JobGoodsID"], SummaryPosition.Left, null);
						Band.Summaries.Add(SummaryType.Custom, sum, Band.Columns["Piece"], SummaryPosition.Right, null);
						Band.Summaries.Add(SummaryType.Sum, Band.Columns["GrossWeight"], SummaryPosition.UseSummaryPositionColumn);
						Band.Summaries.Add(SummaryType.Sum, Band.Columns["Measurement"], SummaryPosition.UseSummaryPositionColumn);
						// Summaries[0] to [3] follow the order of the Add calls above, so
						// reordering those calls would put these captions on the wrong totals.
						Band.Summaries[0].DisplayFormat = "柜量合计:{0}";
						Band.Summaries[1].DisplayFormat = "件数合计:{0}";
						Band.Summaries[2].DisplayFormat = "毛重合计:{0}";
						Band.Summaries[3].DisplayFormat = "体积合计:{0}";
					}
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
		
		/// <summary>
		/// Binds the account grid and adds two custom totals over AccountAmount to each band with
		/// an AccountID column and no summaries yet. The first is built with BalanceDirectionID
		/// Income and the second with Payout. Both get the same AccountStatusID Disabled table and
		/// the AccountMoneyTypeID key.
		/// </summary>
		private void LoadUGAccount()
		{
			try
			{
				UGAccount.DataSource = dsAccount.Tables["Account"].DefaultView;
				UGAccount.DataBind();
				Hashtable htDisabled = new Hashtable();
				htDisabled.Add("AccountStatusID", "Disabled");

				Hashtable htReceivable = new Hashtable();
				htReceivable.Add("BalanceDirectionID", "Income");				
				CustomSummarySumWithFilter sumTotalReceivable = new CustomSummarySumWithFilter(htReceivable, htDisabled, "AccountMoneyTypeID");
				Hashtable htPayable = new Hashtable();
				htPayable.Add("BalanceDirectionID", "Payout");				
				CustomSummarySumWithFilter sumTotalPayable = new CustomSummarySumWithFilter(htPayable, htDisabled, "AccountMoneyTypeID");
				
				foreach(UltraGridBand Band in UGAccount.DisplayLayout.Bands)
				{
					if((Band.Summaries.Count == 0) && Band.Columns.Exists("AccountID") )
					{
						Band.Summaries.Add(SummaryType.Custom, sumTotalReceivable, Band.Columns["AccountAmount"], SummaryPosition.Left, null);
						// The N format shows the total with group separators and the culture's
						// default decimals.
						Band.Summaries[0].DisplayFormat = "应收合计:{0:N}";
						Band.Summaries.Add(SummaryType.Custom, sumTotalPayable, Band.Columns["AccountAmount"], SummaryPosition.Left, null);
						Band.Summaries[1].DisplayFormat = "应付合计:{0:N}";
					}
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
		
		/// <summary>
		/// Chooses the pick-up rows by mode. "N" starts from an empty dataset, and "M" reloads the
		/// rows for the current order id from the server. Any other mode keeps whatever
		/// dsOrderFormPickInfo already holds before it is bound.
		/// </summary>
		private void LoadUGPickInfo()
		{
			try
			{
				if(mode == "N")
					dsOrderFormPickInfo = new OrderFormPickInfoData();
				else if(mode == "M")
					dsOrderFormPickInfo=WSLayer.GetOrderFormPickInfoByCondition(" WHERE OrderFormID='"+SqlEscape(id)+"'");
				UGPickInfo.DataSource = dsOrderFormPickInfo.Tables["OrderFormPickInfo"].DefaultView;
				UGPickInfo.DataBind();
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		private void LoadUGJobDocTrack()
		{
			try
			{
				// Binds document tracking to the default view of dsJobDocTrack's JobDocTrack
				// table.
				UGJobDocTrack.DataSource = dsJobDocTrack.Tables["JobDocTrack"].DefaultView;
				UGJobDocTrack.DataBind();
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
		# endregion 		
		
		# region Load & Save
		/// <summary>
		/// Saves the order. SetDataSetValue runs before anything reads dsOrderForm. Creator and
		/// creation time are stamped on row 0 only for a new order.
		/// </summary>
		private void UBSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetDataSetValue();

				if(mode == "N")
				{
					dsOrderForm.Tables["OrderForm"].Rows[0]["CreateID"]=frmMain.operatorID;
					dsOrderForm.Tables["OrderForm"].Rows[0]["CreateTime"]=Helper.GetSysTime();
				}
				
				// An empty balance dataset is passed by reference to the save call, so no account
				// rows are sent with the order.
				DataSet dsAccountNoChange = new OrderFormBalanceData();
				// UpdateData commits pending cell edits in both grids into their bound datasets;
				// without it, a cell still being edited would be left out of the save.
				UGPickInfo.UpdateData();
				UGGoods.UpdateData();
				if(dsJobGoods == null)
					dsJobGoods = new JobGoodsData();
				
				// History is taken from the datasets before the save, keyed by the "OrderForm"
				// name and the order number text, and merged into one set. It is written only
				// after a successful save in mode "M".
				DataSet dsHistoryOrder=Helper.GetDataHistory(dsOrderForm, "OrderForm", UTEOrderFormID.Text, "");
				DataSet dsHistoryOrderPickInfo=Helper.GetDataHistory(dsOrderFormPickInfo, "OrderForm", UTEOrderFormID.Text, "");
				DataSet dsHistoryJobGoods=Helper.GetDataHistory(dsJobGoods, "OrderForm", UTEOrderFormID.Text, "");
				dsHistoryOrder.Merge(dsHistoryOrderPickInfo);
				dsHistoryOrder.Merge(dsHistoryJobGoods);
				if(WSLayer.SaveOrderFormCustomer(ref dsOrderForm, ref dsAccountNoChange, 
					ref dsOrderFormPickInfo, dsJobGoods)==true)
				{
					Helper.MsgInformation("保存成功！");
					if(mode == "N")
					{
						mode = "M";	
						// dsOrderForm is passed by reference, so the order number read back here
						// is the one in the dataset the save returned. Storing it in id makes the
						// following LoadUGPickInfo reload by that number.
						UTEOrderFormID.Text = GHelper.GetDBString(dsOrderForm.Tables["OrderForm"].Rows[0]["OrderFormID"]);
						id = UTEOrderFormID.Text;
						this.Text="客户查询订单("+UTEOrderFormID.Text+")";



						string busNotice = "客户 "+Helper.GetCoagentShort(coagentID) +" 下了订单,订单号为:"+ UTEOrderFormID.Text;
						// Sends one notice to each SalesID row linked to this customer, carrying
						// the new order number.
						DataSet dsCoagentSales = WebServicesLayer.GetCoagentSalesByCondition(" WHERE CoagentID='"+ SqlEscape(coagentID) +"'");
						foreach(DataRow dRow in dsCoagentSales.Tables["CoagentSales"].Rows)
						{
							string noticeReceiver=GHelper.GetDBString(dRow["SalesID"]);
							WebServicesLayer.NewNotice(noticeReceiver,"","Normal","新订单通知",busNotice,UTEOrderFormID.Text,"","","",false,frmMain.operatorID);
						}
						
					}
					else if(mode == "M")
					{
						WebServicesLayer.SaveDataHistory(dsHistoryOrder);
					}

					LoadUGPickInfo();
					//refresh list
					foreach(Form f in base.MdiParent.MdiChildren)
					{
						// RaiseDataChanged is called once for each open MDI child named
						// frmCargoCustomerList, so two open lists raise it twice.
						if(f.Name=="frmCargoCustomerList")
							this.RaiseDataChanged(UTEOrderFormID.Text);
					}
				}
				else
					Helper.MsgError("保存失败！");
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		
		/// <summary>
		/// Closes the form.
		/// </summary>
		private void UBClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Only forms in a mode starting with "M" respond, and only after the user confirms that
		/// unsaved input may be lost; SetDefaultValue is then called.
		/// </summary>
		private void UBRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(mode.StartsWith("M"))
				if(DialogResult.Yes == Helper.MsgConfirm("刷新会丢失没有保存的信息，要继续吗？"))
				{
					SetDefaultValue();
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
		# endregion Load & Save
		
		# region UG修饰
		
		/// <summary>
		/// Attaches the PackType and ContainerSize value lists by key to the goods band's code
		/// columns.
		/// </summary>
		private void UGGoods_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//设定列的 DropDown ValueList
			e.Layout.Bands[0].Columns["PackTypeID"].ValueList=e.Layout.ValueLists["PackType"];
			e.Layout.Bands[0].Columns["ContainerSizeID"].ValueList=e.Layout.ValueLists["ContainerSize"];
		}

		private void UGAccount_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			try
			{
				// The saved layout is loaded before the value lists are attached to the customer,
				// direction, money type and status columns.
				Helper.DoUGLayoutLoad(UGAccount);
				e.Layout.Bands[0].Columns["CoagentID"].ValueList=e.Layout.ValueLists["Coagent"];
				e.Layout.Bands[0].Columns["BalanceDirectionID"].ValueList=e.Layout.ValueLists["BalanceDirection"];
				e.Layout.Bands[0].Columns["AccountMoneyTypeID"].ValueList=e.Layout.ValueLists["MoneyType"];
				e.Layout.Bands[0].Columns["AccountStatusID"].ValueList=e.Layout.ValueLists["AccountStatus"];
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		
		}
		
		/// <summary>
		/// FactoryName shows the customer's pick-up points by name while its value holds their id.
		/// </summary>
		private void UGPickInfo_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["FactoryName"].ValueList=e.Layout.ValueLists["CoagentFactory"];				
		}

		/// <summary>
		/// Fills in a pick-up row when a point is chosen from the FactoryName list. A chosen item
		/// has an id value that differs from its displayed name. For example, value F01 with text
		/// East Plant triggers a lookup of F01 in this customer's points, and its address, contact,
		/// fax, mobile and phone are copied into the row. Typed text has equal value and text, so
		/// nothing is filled.
		/// </summary>
		private void UGPickInfo_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try
			{
				// 选中收货人
				if(e.Cell.Column.Key == "FactoryName")
				{
					if(e.Cell.Value.ToString()!=e.Cell.Text)
					{
						DataSet dsCoagentFactory = WebServicesLayer.GetCoagentFactoryByCoagentID(coagentID);
						DataRow[] drCoagentFactory = dsCoagentFactory.Tables["CoagentFactory"].Select("CoagentFactoryID='"+e.Cell.Value.ToString()+"'");
						if(drCoagentFactory.Length>0)
						{              
							//帮客户补充;地址\电话等
							e.Cell.Row.Cells["FactoryAddress"].Value = GHelper.GetDBString(drCoagentFactory[0]["FactoryAddress"]); 
							e.Cell.Row.Cells["FactoryContact"].Value =  GHelper.GetDBString(drCoagentFactory[0]["ContactName"]);
							e.Cell.Row.Cells["FactoryFax"].Value = GHelper.GetDBString(drCoagentFactory[0]["ContactFax"]); 
							e.Cell.Row.Cells["FactoryMobile"].Value = GHelper.GetDBString(drCoagentFactory[0]["ContactMobile"]);
							e.Cell.Row.Cells["FactoryTel"].Value = GHelper.GetDBString(drCoagentFactory[0]["ContactPhone"]);


							// Commits the copied cell values into dsOrderFormPickInfo.
							UGPickInfo.UpdateData();
						}
					}
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}	
		}

		/// <summary>
		/// Handles two cell buttons: SaveThis stores the row as a pick-up point for this customer,
		/// and Memo fills the cell from a dialog.
		/// </summary>
		private void UGPickInfo_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try
			{
				if(e.Cell.Column.Key == "SaveThis")
				{
					//保存储运联系人
					DataSet dsCoagentFactory = new CoagentFactoryData();
					DataRow drCoagentFactory = null;
					// Equal value and text means the name was typed in, not picked, so a new
					// pickup point row is created. Otherwise the existing record with that id is
					// updated, or made again if it is no longer in the customer's list.
					if(e.Cell.Row.Cells["FactoryName"].Value.ToString()==e.Cell.Row.Cells["FactoryName"].Text)
					{	
						drCoagentFactory = dsCoagentFactory.Tables["CoagentFactory"].NewRow();
						dsCoagentFactory.Tables["CoagentFactory"].Rows.Add(drCoagentFactory);
					}
					else
					{
						dsCoagentFactory = WebServicesLayer.GetCoagentFactoryByCoagentID(coagentID);
						string coagentFactoryID=e.Cell.Row.Cells["FactoryName"].Value.ToString();
						DataRow[] drFound = dsCoagentFactory.Tables["CoagentFactory"].Select("CoagentFactoryID='"+coagentFactoryID+"'");
						if(drFound.Length > 0)
						{
							drCoagentFactory = drFound[0];
						}
						else
						{
							drCoagentFactory = dsCoagentFactory.Tables["CoagentFactory"].NewRow();
							dsCoagentFactory.Tables["CoagentFactory"].Rows.Add(drCoagentFactory);
						}
					}
					
					// Whichever row was chosen, the fields are overwritten from the grid cells'
					// displayed texts, and email and MSN are cleared to DBNull.
					drCoagentFactory["CoagentID"]=coagentID;
					drCoagentFactory["ContactEmail"]=System.DBNull.Value;
					drCoagentFactory["ContactFax"]=e.Cell.Row.Cells["FactoryFax"].Text;
					drCoagentFactory["ContactMobile"]=e.Cell.Row.Cells["FactoryMobile"].Text;
					drCoagentFactory["ContactMsn"]=System.DBNull.Value;
					drCoagentFactory["ContactName"]=e.Cell.Row.Cells["FactoryContact"].Text;
					drCoagentFactory["ContactPhone"]=e.Cell.Row.Cells["FactoryTel"].Text;
					drCoagentFactory["FactoryAddress"]=e.Cell.Row.Cells["FactoryAddress"].Text;
					drCoagentFactory["FactoryName"]=e.Cell.Row.Cells["FactoryName"].Text;
					drCoagentFactory["Memo"]=e.Cell.Row.Cells["Memo"].Text;
					// On success InitUGPickInfo is called. On failure nothing is shown and the
					// grid row is unchanged.
					if(WebServicesLayer.SaveCoagentFactory(ref dsCoagentFactory)==true)
					{
						Helper.MsgInformation("保存成功！");
						InitUGPickInfo();
					}
				}
					//开内窗备注窗口
				else if(e.Cell.Column.Key =="Memo")
				{
					frmCoagentCustomerMngBuildPickInfo fQBP = new frmCoagentCustomerMngBuildPickInfo();
					if (fQBP.ShowDialog() == DialogResult.OK)
					{
						// The dialog's parm1 is written into the Memo cell only when the dialog
						// returns OK.
						e.Cell.Value = fQBP.parm1;
					}
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
		
		
		
		
		/// <summary>
		/// Rows whose status is Settle get a LemonChiffon background; other rows keep their
		/// appearance.
		/// </summary>
		private void UGAccount_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			//设定该行背景色
			if(GHelper.GetDBString(e.Row.Cells["AccountStatusID"].Value) == "Settle")
				e.Row.Appearance.BackColor = Color.LemonChiffon;
		}
		
		private void UBAccountDetail_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 0. 得到当前的row
				if(this.UGAccount.ActiveRow!=null)
				{
					frmCargoCustomerAccountDetail frmAD = new frmCargoCustomerAccountDetail();
					// The detail dialog is given the AccountID of the selected row and shown
					// modally.
					frmAD.parm1 = UGAccount.ActiveRow.Cells["AccountID"].Value;
					frmAD.ShowDialog();				
				}
				else
					Helper.MsgInformation("请先选择帐单！");
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		private void UGJobDocTrack_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Attaches the JobDocType value list to the document type column.
			e.Layout.Bands[0].Columns["JobDocTypeID"].ValueList=e.Layout.ValueLists["JobDocType"];			
		}

		/// <summary>
		/// Builds the Operator list from OperatorID to OperatorName and the JobFileType list from
		/// ID to DefCN, both from the in-memory tables. UGJobFile_InitializeLayout attaches these
		/// lists by key, so they need to exist when the grid lays out. Row deletion is turned off.
		/// </summary>
		private void InitUGJobFile()
		{
			try
			{
				Helper.InitUltraGridFixed(UGJobFile, "文件列表");
				UGJobFile.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
				ValueList vl;
				//操作人
				vl= UGJobFile.DisplayLayout.ValueLists.Add("Operator");
				foreach(DataRow dr in DormeVan.WinMain.frmMain.memoryDB.Tables["Operator"].Rows)
					vl.ValueListItems.Add(dr["OperatorID"].ToString(),dr["OperatorName"].ToString());
				//单证类型							
				vl= UGJobFile.DisplayLayout.ValueLists.Add("JobFileType");
				foreach(DataRow dr in DormeVan.WinMain.frmMain.memoryDB.Tables["JobFileType"].Rows)
					vl.ValueListItems.Add(dr["ID"].ToString(),dr["DefCN"].ToString());				
								
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}
		
		private void LoadUGJobFile()
		{
			try
			{
				// Binds the job file grid to dsJobFile's JobFile view.
				UGJobFile.DataSource=this.dsJobFile.Tables["JobFile"].DefaultView;
				UGJobFile.DataBind();
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}		
		
		private void UGJobFile_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Uses the value lists built in InitUGJobFile.
			e.Layout.Bands[0].Columns["JobFileTypeID"].ValueList=e.Layout.ValueLists["JobFileType"];
			e.Layout.Bands[0].Columns["Creator"].ValueList=e.Layout.ValueLists["Operator"];			
		}
		# endregion UG修饰
		# region Bl / AWB		
		/// <summary>
		/// Opens the selected bill for checking in mode "M", with its file id, file type and order
		/// number. Once the modal dialog closes, the goods for this job are fetched again so the
		/// grid shows the check's results.
		/// </summary>
		private void UBBLCheck_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.UGJobFile.ActiveRow != null)
				{
					frmCargoCustomerMngFileBL frm = new frmCargoCustomerMngFileBL();
					frm.fileID = this.UGJobFile.ActiveRow.Cells["JobFileID"].Text;
					frm.mode = "M";
					frm.parm1 = UGJobFile.ActiveRow.Cells["JobFileTypeID"].Value;  //单证类型
					frm.parm2 = UTEOrderFormID.Value; //订单
					frm.ShowDialog();	
					//高亮必须重新读取数据
					dsJobGoods = WebServicesLayer.GetJobGoodsByCondition(" WHERE JobID='"+SqlEscape(UTEJobID.Value)+"'");
					// Rebinding keeps existing summaries, because LoadUGGoods skips bands that
					// already have them.
					LoadUGGoods();
				}
				else
					Helper.MsgInformation("请选择要核对的提单！");
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}		
		# endregion
		# region History
		private void UBViewHistory_Click(object sender, System.EventArgs e)
		{		
			// The viewer is given the same "OrderForm" name and order number that UBSave_Click
			// uses as keys when it writes history.
			frmDataHistoryViewer frm= new frmDataHistoryViewer();
			frm.parm1="OrderForm";
			frm.parm2=UTEOrderFormID.Value;
			frm.ShowDialog();
		}		
		# endregion
		//FCL/LCL 性质
		private void UOSTransitMode_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// FCL enables both panels. Any other value, including an empty one, disables the
				// FCL panel and keeps the LCL panel enabled.
				string transitMode = GHelper.GetDBString(this.UOSTransitMode.Value);
				
				if(transitMode == "FCL")
				{
					this.PNLFCL.Enabled = true;
					this.PNLLCL.Enabled = true;
				}
				else
				{
					this.PNLFCL.Enabled = false;
					this.PNLLCL.Enabled = true;
				}
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		private void UBRemindItem_Click(object sender, EventArgs e)
		{
			// A new order is saved first so that it has an order number for the reminder; if that
			// save fails, the order stays new and no reminder opens.
			if(mode == "N") UBSave_Click(null, null);
			if(mode == "N") return;

			// The reminder window is shown modeless, with the order number as parm1.
			DormeVan.WinCRM.frmRemindItem fRI = new DormeVan.WinCRM.frmRemindItem();
			fRI.parm1 = UTEOrderFormID.Text;		
			fRI.Show();
		}
	}
}
