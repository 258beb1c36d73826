/*
 * A small reminder form. On load it prefills the content with the order reference held in parm1.
 * On save it builds a one-row RemindItem DataSet from the picker, the text and the current
 * operator, and hands it to WebServicesLayer.SaveRemindItem, closing only after that returns true.
 */
using System;
using System.Data;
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
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		public frmRemindItem()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.DTPRemindTime = new System.Windows.Forms.DateTimePicker();
			this.UTEContent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			// 
			// DTPRemindTime
			// 
			this.DTPRemindTime.CustomFormat = "yyyy-MM-dd HH:mm";
			this.DTPRemindTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DTPRemindTime.Location = new System.Drawing.Point(80, 12);
			this.DTPRemindTime.Name = "DTPRemindTime";
			this.DTPRemindTime.Size = new System.Drawing.Size(160, 21);
			this.DTPRemindTime.TabIndex = 0;
			// 
			// UTEContent
			// 
			this.UTEContent.Location = new System.Drawing.Point(80, 40);
			this.UTEContent.Multiline = true;
			this.UTEContent.Name = "UTEContent";
			this.UTEContent.Size = new System.Drawing.Size(260, 80);
			this.UTEContent.TabIndex = 1;
			// 
			// UBSave
			// 
			this.UBSave.Location = new System.Drawing.Point(190, 130);
			this.UBSave.TabIndex = 2;
			this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
			// 
			// UBClose
			// 
			this.UBClose.Location = new System.Drawing.Point(270, 130);
			this.UBClose.TabIndex = 3;
			this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "提醒时间";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Name = "label2";
			this.label2.Text = "内容";
			// 
			// frmRemindItem
			// 
			this.ClientSize = new System.Drawing.Size(355, 167);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.DTPRemindTime);
			this.Controls.Add(this.UTEContent);
			this.Name = "frmRemindItem";
			this.Text = "提醒";
			this.Load += new System.EventHandler(this.frmRemindItem_Load);
		}

		private void frmRemindItem_Load(object sender, EventArgs e)
		{
			UTEContent.Text = "订单 " + parm1;
		}

		private void UBSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The table is built here with string columns except the two DateTime ones;
				// RemindItemID is left null.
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
				// The exception is logged with the operator ID and then rethrown, so the form
				// stays open.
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
