/*
 * Previews and prints a B/L report. SetReport binds the report to the "File" table, runs it and
 * shows the resulting document in the viewer, and the Print button sends that document to the
 * printer. RunReport is public and static so the template designer's print uses the same page
 * rule.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DormeVan.Common;
using DormeVan.WinMain;

namespace DormeVan.WinCargo
{
    public class frmRPTFileBL : Form
    {
        public Viewer viewer;
        public Button UBPrint;

        public frmRPTFileBL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.viewer = new DataDynamics.ActiveReports.Viewer();
            this.UBPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // UBPrint
            //
            this.UBPrint.Location = new System.Drawing.Point(8, 8);
            this.UBPrint.Name = "UBPrint";
            this.UBPrint.Size = new System.Drawing.Size(75, 23);
            this.UBPrint.TabIndex = 0;
            this.UBPrint.Text = "打印";
            this.UBPrint.Click += new System.EventHandler(this.UBPrint_Click);
            //
            // viewer
            //
            this.viewer.Location = new System.Drawing.Point(0, 40);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(850, 620);
            this.viewer.TabIndex = 1;
            //
            // frmRPTFileBL
            //
            this.ClientSize = new System.Drawing.Size(850, 660);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.UBPrint);
            this.Name = "frmRPTFileBL";
            this.Text = "提单预览";
            this.ResumeLayout(false);
        }

        public void SetReport(ActiveReport rpt, DataSet ds, bool isNeedAttachment)
        {
            RunReport(rpt, ds, "File", isNeedAttachment);
            this.viewer.Document = rpt.Document;
        }

        // Binds and runs the report; without an attachment a two-page run keeps only page 1, as the B/L
        // form's direct print does.
        public static void RunReport(ActiveReport rpt, DataSet ds, string dataMember, bool isNeedAttachment)
        {
            rpt.DataSource = ds;
            rpt.DataMember = dataMember;
            rpt.Run();
            // Only a run of exactly two pages loses its second page; a one-page or three-page run
            // is kept whole.
            if (!isNeedAttachment && rpt.Document.Pages.Count == 2)
                rpt.Document.Pages.Remove(rpt.Document.Pages[1]);
        }

        private void UBPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.viewer.Document.Print();
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
    }
}
