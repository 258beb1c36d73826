/*
 * Opens a report layout in the designer so a B/L template can be adjusted, then either saves it
 * under the job file's ID or prints it with the current data. The caller sets templateFileName,
 * jobFileID, Ds, Dm and the three print flags before showing the form. Load reads
 * templateFileName, Save writes a file named after jobFileID, and Print uses the data fields and
 * the flags.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DormeVan.Common;
using DormeVan.WinMain;

namespace DormeVan.WinCargo
{
    public class frmTemplateTmpDesigner : Form
    {
        public DataSet Ds;
        public string Dm;
        public string templateFileName;
        public string jobFileID;
        public bool isNeedAttachment, isFillPrint, isTelexRelease;
        public Designer designer;
        public Button UBSave;
        public Button UBPrint;

        public frmTemplateTmpDesigner()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.designer = new DataDynamics.ActiveReports.Designer();
            this.UBSave = new System.Windows.Forms.Button();
            this.UBPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // UBSave
            //
            this.UBSave.Location = new System.Drawing.Point(8, 8);
            this.UBSave.Name = "UBSave";
            this.UBSave.Size = new System.Drawing.Size(75, 23);
            this.UBSave.TabIndex = 0;
            this.UBSave.Text = "保存";
            this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
            //
            // UBPrint
            //
            this.UBPrint.Location = new System.Drawing.Point(90, 8);
            this.UBPrint.Name = "UBPrint";
            this.UBPrint.Size = new System.Drawing.Size(75, 23);
            this.UBPrint.TabIndex = 1;
            this.UBPrint.Text = "打印";
            this.UBPrint.Click += new System.EventHandler(this.UBPrint_Click);
            //
            // designer
            //
            this.designer.Location = new System.Drawing.Point(0, 40);
            this.designer.Name = "designer";
            this.designer.Size = new System.Drawing.Size(600, 460);
            this.designer.TabIndex = 2;
            //
            // frmTemplateTmpDesigner
            //
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.designer);
            this.Controls.Add(this.UBPrint);
            this.Controls.Add(this.UBSave);
            this.Name = "frmTemplateTmpDesigner";
            this.Text = "调整模板";
            this.Load += new System.EventHandler(this.frmTemplateTmpDesigner_Load);
            this.ResumeLayout(false);
        }

        private void frmTemplateTmpDesigner_Load(object sender, EventArgs e)
        {
            try
            {
                ActiveReport rpt = new ActiveReport();
                // A template that cannot be loaded raises an exception, which is logged and
                // rethrown.
                rpt.LoadLayout(templateFileName);
                this.designer.Report = rpt;
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }

        // The adjusted template of this B/L file, preferred by the B/L form's print from now on.
        private void UBSave_Click(object sender, EventArgs e)
        {
            try
            {
                // For job file 123 this writes <startupPath>\Templates\123.rpx.
                this.designer.Report.SaveLayout(Path.Combine(Path.Combine(frmMain.startupPath, "Templates"), jobFileID + ".rpx"));
                Helper.MsgInformation("Message.Save.OK");
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }

        // Prints a copy of the layout as adjusted, so the print options do not end up in a saved template.
        private void UBPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string tmpFile = Path.GetTempFileName();
                this.designer.Report.SaveLayout(tmpFile);
                ActiveReport rpt = new ActiveReport();
                rpt.LoadLayout(tmpFile);
                // The temp file is deleted as soon as the copy is loaded, before the report runs.
                File.Delete(tmpFile);
                // The same rules as the B/L form's print: fill print hides pictures and check notes,
                // telex release shows the telex release label and hides check notes.
                foreach (ARControl arc in rpt.Sections["Detail"].Controls)
                {
                    // Controls are matched by type, bound field and name, and only the Detail
                    // section is changed.
                    if ((isFillPrint && arc is Picture) || ((isFillPrint || isTelexRelease) && arc.DataField == "CheckNotes"))
                        arc.Visible = false;
                    if (isTelexRelease && arc.Name == "LBLTelexRelease")
                        arc.Visible = true;
                }
                // Runs with the same page rule as the preview, so without an attachment a two-page
                // result prints one page.
                frmRPTFileBL.RunReport(rpt, Ds, Dm, isNeedAttachment);
                rpt.Document.Print();
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
    }
}
