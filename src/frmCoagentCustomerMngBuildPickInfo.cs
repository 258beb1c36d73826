using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using DormeVan.WinMain;
using DormeVan.Common;

namespace DormeVan.WinCargoCoagent
{
	/// <summary>
	/// 提货备注：提货时间、联系要求、备注合成一段文字，确定后放在 parm1。
	/// </summary>
	public class frmCoagentCustomerMngBuildPickInfo : frmBaseMng
	{
		private UltraTextEditor UTEPickTime, UTERequest, UTEMemo;

		public frmCoagentCustomerMngBuildPickInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.UTEPickTime = new UltraTextEditor { Name = "UTEPickTime", Location = new Point(80, 12), Size = new Size(260, 21), TabIndex = 0 };
			this.UTERequest = new UltraTextEditor { Name = "UTERequest", Location = new Point(80, 40), Size = new Size(260, 21), TabIndex = 1 };
			this.UTEMemo = new UltraTextEditor { Name = "UTEMemo", Location = new Point(80, 68), Size = new Size(260, 60), Multiline = true, TabIndex = 2 };
			this.UBSave.Text = "确定";
			this.UBSave.Location = new Point(190, 138);
			this.UBSave.TabIndex = 3;
			this.UBSave.Click += new EventHandler(this.UBSave_Click);
			this.UBClose.Text = "取消";
			this.UBClose.Location = new Point(270, 138);
			this.UBClose.TabIndex = 4;
			this.UBClose.Click += new EventHandler(this.UBClose_Click);
			this.ClientSize = new Size(355, 175);
			this.Controls.Add(new Label { Text = "提货时间", Location = new Point(12, 15), AutoSize = true });
			this.Controls.Add(new Label { Text = "联系要求", Location = new Point(12, 43), AutoSize = true });
			this.Controls.Add(new Label { Text = "备注", Location = new Point(12, 71), AutoSize = true });
			this.Controls.AddRange(new Control[] { UTEPickTime, UTERequest, UTEMemo });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "frmCoagentCustomerMngBuildPickInfo";
			this.Text = "提货备注";
		}

		private void UBSave_Click(object sender, EventArgs e)
		{
			try
			{
				parm1 = string.Join("；", new[] { "提货时间:" + UTEPickTime.Text, "联系要求:" + UTERequest.Text, "备注:" + UTEMemo.Text }.Where(s => !s.EndsWith(":")));
				DialogResult = DialogResult.OK;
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
