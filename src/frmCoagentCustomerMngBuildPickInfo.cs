/*
 * Modal dialog that joins pickup time, contact request and memo into one text. On confirm it
 * stores the text in parm1 and sets DialogResult to OK, which closes the form for the caller to
 * read the result.
 */
using System;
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
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		public frmCoagentCustomerMngBuildPickInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.UTEPickTime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UTERequest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UTEMemo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			// 
			// UTEPickTime
			// 
			this.UTEPickTime.Location = new System.Drawing.Point(80, 12);
			this.UTEPickTime.Name = "UTEPickTime";
			this.UTEPickTime.Size = new System.Drawing.Size(260, 21);
			this.UTEPickTime.TabIndex = 0;
			// 
			// UTERequest
			// 
			this.UTERequest.Location = new System.Drawing.Point(80, 40);
			this.UTERequest.Name = "UTERequest";
			this.UTERequest.Size = new System.Drawing.Size(260, 21);
			this.UTERequest.TabIndex = 1;
			// 
			// UTEMemo
			// 
			this.UTEMemo.Location = new System.Drawing.Point(80, 68);
			this.UTEMemo.Multiline = true;
			this.UTEMemo.Name = "UTEMemo";
			this.UTEMemo.Size = new System.Drawing.Size(260, 60);
			this.UTEMemo.TabIndex = 2;
			// 
			// UBSave
			// 
			this.UBSave.Text = "确定";
			this.UBSave.Location = new System.Drawing.Point(190, 138);
			this.UBSave.TabIndex = 3;
			this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
			// 
			// UBClose
			// 
			this.UBClose.Text = "取消";
			this.UBClose.Location = new System.Drawing.Point(270, 138);
			this.UBClose.TabIndex = 4;
			this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "提货时间";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Name = "label2";
			this.label2.Text = "联系要求";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Name = "label3";
			this.label3.Text = "备注";
			// 
			// frmCoagentCustomerMngBuildPickInfo
			// 
			this.ClientSize = new System.Drawing.Size(355, 175);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.UTEPickTime);
			this.Controls.Add(this.UTERequest);
			this.Controls.Add(this.UTEMemo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "frmCoagentCustomerMngBuildPickInfo";
			this.Text = "提货备注";
		}

		private void UBSave_Click(object sender, EventArgs e)
		{
			try
			{
				string[] parts = new string[] {"提货时间:" + UTEPickTime.Text, "联系要求:" + UTERequest.Text, "备注:" + UTEMemo.Text};
				string memo = "";
				for(int i = 0; i < parts.Length; i++)
				{
					// A part ending in its colon had an empty field and is skipped. A typed value
					// that itself ends with ":" is dropped as well.
					if(parts[i].EndsWith(":"))
						continue;
					// The separator goes only between kept parts. For example, time "9:00", an
					// empty request and memo "x" give "提货时间:9:00；备注:x".
					if(memo != "")
						memo += "；";
					memo += parts[i];
				}
				parm1 = memo;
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
