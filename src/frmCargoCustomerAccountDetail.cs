using System;
using System.Data;
using System.Drawing;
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
			this.ULAccount = new Label { Name = "ULAccount", Location = new Point(12, 12), Size = new Size(596, 56) };
			this.UGAccountDetail = new UltraGrid { Name = "UGAccountDetail", Location = new Point(12, 74), Size = new Size(596, 250), TabIndex = 0 };
			this.UBSave.Visible = false;
			this.UBClose.Location = new Point(533, 332);
			this.UBClose.TabIndex = 1;
			this.UBClose.Click += new EventHandler(this.UBClose_Click);
			this.ClientSize = new Size(620, 368);
			this.Controls.Add(this.ULAccount);
			this.Controls.Add(this.UGAccountDetail);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "frmCargoCustomerAccountDetail";
			this.Text = "帐单明细";
			this.Load += new EventHandler(this.frmCargoCustomerAccountDetail_Load);
		}

		private void frmCargoCustomerAccountDetail_Load(object sender, EventArgs e)
		{
			try
			{
				DataSet ds = WebServicesLayer.GetAccountDetailByAccountID(parm1);
				DataRow dr = ds.Tables["Account"].Rows[0];
				ULAccount.Text = "帐单号:" + dr["AccountID"] + "    客户:" + Helper.GetCoagentShort(dr["CoagentID"])
					+ "    收付:" + Helper.GetCodeTableDefCN("BalanceDirection", dr["BalanceDirectionID"])
					+ "    状态:" + Helper.GetCodeTableDefCN("AccountStatus", dr["AccountStatusID"])
					+ "\n金额:" + Helper.GetCodeTableDefCN("MoneyType", dr["AccountMoneyTypeID"]) + " " + dr["AccountAmount"]
					+ "\n备注:" + dr["Memo"];
				Helper.InitUltraGridFixed(UGAccountDetail, "明细");
				UGAccountDetail.DataSource = ds.Tables["AccountDetail"].DefaultView;
				UGAccountDetail.DataBind();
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
