using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using DormeVan.WinMain;
using DormeVan.Common;

namespace DormeVan.WinCRM
{
	/// <summary>
	/// 提醒：parm1 为订单号，保存一条提醒（提醒时间、内容）。
	/// </summary>
	public class frmRemindItem : frmBaseMng
	{
		private DateTimePicker DTPRemindTime;
		private UltraTextEditor UTEContent;

		public frmRemindItem()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.DTPRemindTime = new DateTimePicker { Name = "DTPRemindTime", Location = new Point(80, 12), Size = new Size(160, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", TabIndex = 0 };
			this.UTEContent = new UltraTextEditor { Name = "UTEContent", Location = new Point(80, 40), Size = new Size(260, 80), Multiline = true, TabIndex = 1 };
			this.UBSave.Location = new Point(190, 130);
			this.UBSave.TabIndex = 2;
			this.UBSave.Click += new EventHandler(this.UBSave_Click);
			this.UBClose.Location = new Point(270, 130);
			this.UBClose.TabIndex = 3;
			this.UBClose.Click += new EventHandler(this.UBClose_Click);
			this.ClientSize = new Size(355, 167);
			this.Controls.Add(new Label { Text = "提醒时间", Location = new Point(12, 15), AutoSize = true });
			this.Controls.Add(new Label { Text = "内容", Location = new Point(12, 43), AutoSize = true });
			this.Controls.Add(this.DTPRemindTime);
			this.Controls.Add(this.UTEContent);
			this.Name = "frmRemindItem";
			this.Text = "提醒";
			this.Load += new EventHandler(this.frmRemindItem_Load);
		}

		private void frmRemindItem_Load(object sender, EventArgs e)
		{
			UTEContent.Text = "订单 " + parm1;
		}

		private void UBSave_Click(object sender, EventArgs e)
		{
			try
			{
				DataTable dt = new DataSet().Tables.Add("RemindItem");
				dt.Columns.Add("RemindItemID");
				dt.Columns.Add("RefNo");
				dt.Columns.Add("RemindTime", typeof(DateTime));
				dt.Columns.Add("Content");
				dt.Columns.Add("OperatorID");
				dt.Columns.Add("CreateTime", typeof(DateTime));
				dt.Rows.Add(null, GHelper.GetDBString(parm1), DTPRemindTime.Value, UTEContent.Text, frmMain.operatorID, Helper.GetSysTime());
				DataSet ds = dt.DataSet;
				if(WebServicesLayer.SaveRemindItem(ref ds))
				{
					Helper.MsgInformation("Message.Save.OK");
					Close();
				}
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
