/*
 * Lets the user tick which job goods belong to one B/L file. The caller sets fileID and
 * dsJobGoods, and parm1 picks whether the house or the master B/L file column is compared. On load
 * the goods table is bound, its ID columns hidden, an unbound Select checkbox column added, and
 * rows already carrying fileID ticked. The buttons only set DialogResult; nothing is written back
 * to dsJobGoods here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using DormeVan.Common;
using DormeVan.WinMain;

namespace DormeVan.WinCargo
{
    public class frmFileBLGoodsSelect : DormeVan.WinMain.frmBaseMng
    {
        public string fileID;
        public DataSet dsJobGoods;
        public string fileIDType;
        public UltraGrid UGGoods;

        public frmFileBLGoodsSelect()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.UGGoods = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.SuspendLayout();
            //
            // UGGoods
            //
            this.UGGoods.Location = new System.Drawing.Point(8, 8);
            this.UGGoods.Name = "UGGoods";
            this.UGGoods.Size = new System.Drawing.Size(900, 360);
            this.UGGoods.TabIndex = 0;
            this.UGGoods.Text = "请勾选本提单的货物";
            //
            // UBSave
            //
            this.UBSave.Location = new System.Drawing.Point(740, 380);
            this.UBSave.Size = new System.Drawing.Size(75, 23);
            this.UBSave.TabIndex = 1;
            this.UBSave.Text = "确定";
            this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
            //
            // UBClose
            //
            this.UBClose.Location = new System.Drawing.Point(830, 380);
            this.UBClose.Size = new System.Drawing.Size(75, 23);
            this.UBClose.TabIndex = 2;
            this.UBClose.Text = "取消";
            this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
            //
            // frmFileBLGoodsSelect
            //
            this.ClientSize = new System.Drawing.Size(916, 412);
            this.Controls.Add(this.UGGoods);
            this.Name = "frmFileBLGoodsSelect";
            this.Text = "选择提单货物";
            this.Load += new System.EventHandler(this.frmFileBLGoodsSelect_Load);
            this.ResumeLayout(false);
        }

        private void frmFileBLGoodsSelect_Load(object sender, EventArgs e)
        {
            try
            {
                // Any parm1 other than "HouseBL" selects the master B/L column.
                fileIDType = GHelper.GetDBString(parm1) == "HouseBL" ? "HouseBLFileID" : "MasterBLFileID";
                this.UGGoods.DataSource = dsJobGoods.Tables["JobGoods"].DefaultView;
                this.UGGoods.DataBind();
                UltraGridBand band = this.UGGoods.DisplayLayout.Bands[0];
                foreach (string key in new string[] { "JobGoodsID", "JobID", "OrderFormID", "HouseBLFileID", "MasterBLFileID" })
                    band.Columns[key].Hidden = true;
                // Select is an unbound grid column, so ticks exist only in the grid.
                band.Columns.Add("Select").Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                band.Columns["PackTypeID"].ValueList = Helper.AddValueList(this.UGGoods, "PackType", frmMain.memoryDB.Tables["PackType"], "ID", "DefCN");
                band.Columns["ContainerSizeID"].ValueList = Helper.AddValueList(this.UGGoods, "ContainerSize", frmMain.memoryDB.Tables["ContainerSize"], "ID", "DefCN");
                this.UGGoods.DisplayLayout.Override.AllowAddNew = DefaultableBoolean.False;
                this.UGGoods.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                // Goods already on this B/L start ticked.
                foreach (UltraGridRow row in this.UGGoods.Rows)
                    row.Cells["Select"].Value = GHelper.GetDBString(row.Cells[fileIDType].Value) == fileID;
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }

        private void UBSave_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it with that
            // result.
            this.DialogResult = DialogResult.OK;
        }

        private void UBClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
