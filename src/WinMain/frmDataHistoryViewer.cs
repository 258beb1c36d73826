using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using DormeVan.Common;

namespace DormeVan.WinMain
{
	/// <summary>
	/// 修改历史：parm1 为表名，parm2 为主键，列出其历史修改。
	/// </summary>
	public class frmDataHistoryViewer : frmBaseMng
	{
		private UltraGrid UGDataHistory;

		public frmDataHistoryViewer()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.ClientSize = new Size(720, 436);
			this.UGDataHistory = new UltraGrid { Name = "UGDataHistory", Location = new Point(12, 12), Size = new Size(696, 380), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 0 };
			this.UBSave.Visible = false;
			this.UBClose.Location = new Point(633, 400);
			this.UBClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.UBClose.TabIndex = 1;
			this.UBClose.Click += new EventHandler(this.UBClose_Click);
			this.Controls.Add(this.UGDataHistory);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "frmDataHistoryViewer";
			this.Text = "历史修改查询";
			this.Load += new EventHandler(this.frmDataHistoryViewer_Load);
		}

		private void frmDataHistoryViewer_Load(object sender, EventArgs e)
		{
			try
			{
				Helper.InitUltraGridFixed(UGDataHistory, "修改记录");
				UGDataHistory.DataSource = WebServicesLayer.GetDataHistoryByKey(GHelper.GetDBString(parm1), parm2).Tables["DataHistory"].DefaultView;
				UGDataHistory.DataBind();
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
