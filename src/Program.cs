/*
 * Runs frmMain as the main window and defers OpenOrder to its Load event, so the order opens only
 * after the form exists.
 */
using System;
using System.Windows.Forms;
using DormeVan.WinMain;

namespace DormeVan.WinCargoCoagent
{
	static class Program
	{
		/// <summary>
		/// Program.exe 新建订单；Program.exe &lt;OrderFormID&gt; 打开该订单。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			frmMain main = new frmMain();
			main.Load += delegate { main.OpenOrder(args.Length > 0 ? args[0] : null); };
			Application.Run(main);
		}
	}
}
