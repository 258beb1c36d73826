/*
 * Read-only view of one bill. On load it fetches the account and its detail rows by the AccountID
 * in parm1. It writes the header into a label, showing code-table names in place of ids, then
 * binds the detail rows to a grid with the key columns hidden. Save is hidden.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using DormeVan.WinMain;
using DormeVan.Common;

namespace DormeVan.WinCargoCoagent
{
	/// <summary>
	/// 帐单明细：parm1 为 AccountID，显示帐单及其明细行。
	/// </summary>
	public class frmCargoCustomerAccountDetail : frmBaseMng
	{
		private Label ULAccount;
		private UltraGrid UGAccountDetail;

		public frmCargoCustomerAccountDetail()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.ULAccount = new System.Windows.Forms.Label();
			this.UGAccountDetail = new Infragistics.Win.UltraWinGrid.UltraGrid();
			// 
			// ULAccount
			// 
			this.ULAccount.Location = new System.Drawing.Point(12, 12);
			this.ULAccount.Name = "ULAccount";
			this.ULAccount.Size = new System.Drawing.Size(596, 56);
			// 
			// UGAccountDetail
			// 
			this.UGAccountDetail.Location = new System.Drawing.Point(12, 74);
			this.UGAccountDetail.Name = "UGAccountDetail";
			this.UGAccountDetail.Size = new System.Drawing.Size(596, 250);
			this.UGAccountDetail.TabIndex = 0;
			// 
			// UBSave
			// 
			this.UBSave.Visible = false;
			// 
			// UBClose
			// 
			this.UBClose.Location = new System.Drawing.Point(533, 332);
			this.UBClose.TabIndex = 1;
			this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
			// 
			// frmCargoCustomerAccountDetail
			// 
			this.ClientSize = new System.Drawing.Size(620, 368);
			this.Controls.Add(this.ULAccount);
			this.Controls.Add(this.UGAccountDetail);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "frmCargoCustomerAccountDetail";
			this.Text = "帐单明细";
			this.Load += new System.EventHandler(this.frmCargoCustomerAccountDetail_Load);
		}

		private void frmCargoCustomerAccountDetail_Load(object sender, EventArgs e)
		{
			try
			{
				DataSet ds = WebServicesLayer.GetAccountDetailByAccountID(parm1);
				// Takes the first Account row. An id that finds no row makes Rows[0] throw, and
				// the catch reports it.
				DataRow dr = ds.Tables["Account"].Rows[0];
				ULAccount.Text = "帐单号:" + dr["AccountID"] + "    客户:" + Helper.GetCoagentShort(dr["CoagentID"])
					+ "    收付:" + Helper.GetCodeTableDefCN("BalanceDirection", dr["BalanceDirectionID"])
					+ "    状态:" + Helper.GetCodeTableDefCN("AccountStatus", dr["AccountStatusID"])
					+ "\n金额:" + Helper.GetCodeTableDefCN("MoneyType", dr["AccountMoneyTypeID"]) + " " + dr["AccountAmount"]
					+ "\n备注:" + dr["Memo"];
				Helper.InitUltraGridFixed(UGAccountDetail, "明细");
				UGAccountDetail.DataSource = ds.Tables["AccountDetail"].DefaultView;
				UGAccountDetail.DataBind();
				// The band's columns come from the bound table, so they can only be hidden or
				// captioned after DataBind.
				ColumnsCollection columns = UGAccountDetail.DisplayLayout.Bands[0].Columns;
				columns["AccountDetailID"].Hidden = true;
				columns["AccountID"].Hidden = true;
				columns["FeeName"].Caption = "费用名称";
				columns["Price"].Caption = "单价";
				columns["Quantity"].Caption = "数量";
				columns["Amount"].Caption = "金额";
			}
			catch(Exception Err)
			{
				WebServicesLayer.ReportException("Operator:"+frmMain.operatorID+Err.ToString());
				throw Err;
			}
		}

		private void UBClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
