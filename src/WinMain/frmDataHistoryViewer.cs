/*
 * Read-only history viewer. On load it fetches the changes of one record through WebServicesLayer,
 * using the table name in parm1 and the key in parm2, and binds them to a fixed grid. Save is
 * hidden, so Close is the only action.
 */
using System;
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
			this.UGDataHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ClientSize = new System.Drawing.Size(720, 436);
			// 
			// UGDataHistory
			// 
			this.UGDataHistory.Location = new System.Drawing.Point(12, 12);
			this.UGDataHistory.Name = "UGDataHistory";
			this.UGDataHistory.Size = new System.Drawing.Size(696, 380);
			this.UGDataHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.UGDataHistory.TabIndex = 0;
			// 
			// UBSave
			// 
			this.UBSave.Visible = false;
			// 
			// UBClose
			// 
			this.UBClose.Location = new System.Drawing.Point(633, 400);
			this.UBClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.UBClose.TabIndex = 1;
			this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
			// 
			// frmDataHistoryViewer
			// 
			this.Controls.Add(this.UGDataHistory);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "frmDataHistoryViewer";
			this.Text = "历史修改查询";
			this.Load += new System.EventHandler(this.frmDataHistoryViewer_Load);
		}

		private void frmDataHistoryViewer_Load(object sender, EventArgs e)
		{
			try
			{
				Helper.InitUltraGridFixed(UGDataHistory, "修改记录");
				// The DataHistory table must be in the result. Otherwise Tables returns null, the
				// line throws, and the catch reports the error.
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
