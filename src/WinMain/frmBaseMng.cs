/*
 * Base form for the maintenance windows. It adds a Save and a Close button, holds a mode and two
 * parameters set by the caller, and lets subclasses tell listeners, through DataChanged, the id of
 * the changed data.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace DormeVan.WinMain
{
	public delegate void DataChangedEventHandler(object sender, string id);

	/// <summary>
	/// 维护窗体基类：mode 为 "N" 新增、"M" 修改，parm1/parm2 由调用者传入。
	/// </summary>
	public class frmBaseMng : Form
	{
		public string mode = "N";
		public object parm1;
		public object parm2;
		protected bool isLoading = false;
		public UltraButton UBSave = new UltraButton();
		public UltraButton UBClose = new UltraButton();
		public event DataChangedEventHandler DataChanged;

		public frmBaseMng()
		{
			UBSave.Text = "保存";
			UBClose.Text = "关闭";
			Controls.Add(UBSave);
			Controls.Add(UBClose);
		}

		protected void RaiseDataChanged(string id)
		{
			// With no handler attached the event is null, so raising it without this check would
			// throw.
			if(DataChanged != null)
				DataChanged(this, id);
		}
	}
}
