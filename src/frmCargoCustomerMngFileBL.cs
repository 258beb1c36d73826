/*
 * Edits one bill-of-lading job file and prints it through report templates. On load, template
 * choices come from frmMain.memoryDB. In mode "M", the file's serialized FileContent DataSet and
 * its job are fetched through WebServicesLayer and copied into the text editors. The goods dialog
 * recomputes the cargo editors from the selected goods rows and links or unlinks those rows to
 * this file through the HouseBLFileID or MasterBLFileID column of the shared dsJobGoods. Save
 * copies the editors into dsFileBL, serializes it into the JobFile row, saves that row with the
 * goods and records history. Print saves or rebuilds first, then loads a .rpx template, fills a
 * report copy in PrepareData, and then adjusts the template, previews or prints, depending on the
 * toolbar option sets.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using DormeVan;
using DormeVan.Common;
using DormeVan.WinMain;
using DormeVan.WinCargo;

namespace DormeVan.WinCargoCoagent
{
    /// <summary>
    /// UBSave, UBClose, mode, isLoading, parm1 and parm2 are used here without being declared in
    /// this class, so they come from frmBaseMng.
    /// </summary>
    public class frmCargoCustomerMngFileBL : DormeVan.WinMain.frmBaseMng
    {
        /// <summary>
        /// Container that owns the toolbars manager UTM; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The job file record, loaded from fileID in mode "M". Save writes into its first JobFile
        /// row and passes it by ref to SaveJobFileBL, so the instance may be replaced after a save.
        /// </summary>
        private DataSet dsJobFile = null;
        /// <summary>
        /// Holds the deserialized FileContent with a single "File" row. BuildFileData refreshes
        /// that row from the editors, Save serializes it, and PrepareData copies it for the report.
        /// </summary>
        private DataSet dsFileBL = null;
        /// <summary>
        /// Set by the caller before Load. InitControl copies it into UBSave.Enabled, and that flag
        /// then decides whether Close asks to save and whether Print saves or only rebuilds.
        /// </summary>
        public bool IsCanSave = true;

        /// <summary>
        /// Report data built by PrepareData. It is a fresh DataSet on every print, so columns added
        /// for the attachment layout do not carry over to the next print.
        /// </summary>
        private DataSet dsReport;
        /// <summary>
        /// Mirrors the PrintAttachment state button. It decides whether PrepareData moves the goods
        /// text into the "1"-suffixed columns and whether a second printed page is kept.
        /// </summary>
        private bool isNeedAttachment = false;
        /// <summary>
        /// True while a BL number obtained from NewBLNo for fill or telex printing has not yet been
        /// saved. It is passed to SaveJobFileBL and cleared after a successful save. If the print
        /// option is turned off first, UTM_ToolClick blanks the number again.
        /// </summary>
        private bool needNewBLNo = false;
        #region 自动生成的代码
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl UTCGeneral;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTENotifyParty;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEConsignee;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEShipper;
        private Infragistics.Win.Misc.UltraLabel ULNotifyParty;
        private Infragistics.Win.Misc.UltraLabel ULConsignee;
        private Infragistics.Win.Misc.UltraLabel ULShipper;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        public Infragistics.Win.Misc.UltraButton UBSelectGoods;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEVessel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEPreCarriageBy;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEAgentReference;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEJobID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEBLNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEFinalDestination;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEDeliveryPlace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEPOD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEReceiptPlace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEAsAgentOfCarrier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEBLNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEIssueDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEIssuePlace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEFreightCharges;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTETotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEMeasurement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEPieces;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEGoodsDesc;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEShippingMark;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEContainerNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTECustomerNotes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEGrossWeight;
        private System.Windows.Forms.GroupBox groupBox6;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMng_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMng_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMng_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBaseMng_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraDropDownButton UDDBPrint;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager UTM;
        private Infragistics.Win.Misc.UltraLabel ULPreCarriageBy;
        private Infragistics.Win.Misc.UltraLabel ULReceiptPlace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEVoyNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTEPOL;
        private Infragistics.Win.Misc.UltraLabel ULAsAgentOfCarrier;
        private Infragistics.Win.Misc.UltraLabel ULDate;
        private Infragistics.Win.Misc.UltraLabel ULBLNumber;
        private Infragistics.Win.Misc.UltraLabel ULIssuePlace;
        private Infragistics.Win.Misc.UltraLabel ULIssueDate;
        private Infragistics.Win.Misc.UltraLabel ULShippingMark;
        private Infragistics.Win.Misc.UltraLabel ULMeasurement;
        private Infragistics.Win.Misc.UltraLabel ULGrossWeight;
        private Infragistics.Win.Misc.UltraLabel ULFreightCharges;
        private Infragistics.Win.Misc.UltraLabel ULTotal;
        private Infragistics.Win.Misc.UltraLabel ULPieces;
        private Infragistics.Win.Misc.UltraLabel ULContainerNo;
        private Infragistics.Win.Misc.UltraLabel ULGoodsDesc;
        private Infragistics.Win.Misc.UltraLabel ULFinalDestination;
        private Infragistics.Win.Misc.UltraLabel ULDeliveryPlace;
        private Infragistics.Win.Misc.UltraLabel ULPOD;
        private Infragistics.Win.Misc.UltraLabel ULPOL;
        private Infragistics.Win.Misc.UltraLabel ULVoyNo;
        private Infragistics.Win.Misc.UltraLabel ULOceanVessel;
        private Infragistics.Win.Misc.UltraLabel ULAgentReference;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor UTECheckNotes;
        /// <summary>
        /// Goods of the job, queried by JobID at the end of SetDefaultValue. The same instance is
        /// handed to frmFileBLGoodsSelect, so link changes made there and here are saved together
        /// with the job file.
        /// </summary>
        private DataSet dsJobGoods;
        /// <summary>
        /// The job row read for TransitModeID, TransitItemID, MasterBLNo and Principal. It is
        /// loaded only in mode "M".
        /// </summary>
        private DataSet dsJob;
        /// <summary>
        /// JobFileID of the file being edited. The caller sets it; after a successful save it is
        /// reread from the saved JobFile row. It also names the per-file adjusted template and keys
        /// the data history.
        /// </summary>
        public string fileID;
        public Infragistics.Win.Misc.UltraButton UBViewHistory;
        /// <summary>
        /// Taken from parm1. "HouseBL" selects the HouseBLFileID link column; any other value
        /// selects MasterBLFileID. It also controls goods-description rebuilding and the BL number
        /// fallback on printing.
        /// </summary>
        private string fileType;
        private string orderFormID;

        public frmCargoCustomerMngFileBL()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose, and only then are the components
			// released. The base class is always called so its own resources are freed too.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCargoCustomerMngFileBL));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("OSPrintOption");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("OSPreview");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet3 = new Infragistics.Win.UltraWinToolbars.OptionSet("OSAttachment");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet4 = new Infragistics.Win.UltraWinToolbars.OptionSet("OSAdjustTemplate");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PMPrintOption");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Preview", "OSPreview");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PrintAttachment", "OSAttachment");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FillPrint", "OSPrintOption");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TelexRelease", "OSPrintOption");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Template");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AdjustTemplate", "OSAdjustTemplate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FillPrint", "OSPrintOption");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TelexRelease", "OSPrintOption");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Preview", "OSPreview");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Template");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PrintAttachment", "OSAttachment");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AdjustTemplate", "OSAdjustTemplate");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.UTEAsAgentOfCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEBLNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEIssueDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEIssuePlace = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ULAsAgentOfCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.ULDate = new Infragistics.Win.Misc.UltraLabel();
            this.ULBLNumber = new Infragistics.Win.Misc.UltraLabel();
            this.ULIssuePlace = new Infragistics.Win.Misc.UltraLabel();
            this.ULIssueDate = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UBSelectGoods = new Infragistics.Win.Misc.UltraButton();
            this.UTEFreightCharges = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTETotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEMeasurement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEPieces = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEGrossWeight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEGoodsDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEShippingMark = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEContainerNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ULShippingMark = new Infragistics.Win.Misc.UltraLabel();
            this.ULMeasurement = new Infragistics.Win.Misc.UltraLabel();
            this.ULGrossWeight = new Infragistics.Win.Misc.UltraLabel();
            this.ULFreightCharges = new Infragistics.Win.Misc.UltraLabel();
            this.ULTotal = new Infragistics.Win.Misc.UltraLabel();
            this.ULPieces = new Infragistics.Win.Misc.UltraLabel();
            this.ULContainerNo = new Infragistics.Win.Misc.UltraLabel();
            this.ULGoodsDesc = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.UTEVoyNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEVessel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEReceiptPlace = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEPreCarriageBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEPOL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEFinalDestination = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ULFinalDestination = new Infragistics.Win.Misc.UltraLabel();
            this.UTEDeliveryPlace = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ULDeliveryPlace = new Infragistics.Win.Misc.UltraLabel();
            this.UTEPOD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ULPOD = new Infragistics.Win.Misc.UltraLabel();
            this.UTEAgentReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEShipper = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEConsignee = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTENotifyParty = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ULConsignee = new Infragistics.Win.Misc.UltraLabel();
            this.ULShipper = new Infragistics.Win.Misc.UltraLabel();
            this.ULPOL = new Infragistics.Win.Misc.UltraLabel();
            this.ULPreCarriageBy = new Infragistics.Win.Misc.UltraLabel();
            this.ULReceiptPlace = new Infragistics.Win.Misc.UltraLabel();
            this.ULOceanVessel = new Infragistics.Win.Misc.UltraLabel();
            this.ULAgentReference = new Infragistics.Win.Misc.UltraLabel();
            this.ULVoyNo = new Infragistics.Win.Misc.UltraLabel();
            this.ULNotifyParty = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.UBViewHistory = new Infragistics.Win.Misc.UltraButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.UTECheckNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.UTECustomerNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTCGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.UTEJobID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEBLNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTM = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmBaseMng_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBaseMng_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBaseMng_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBaseMng_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UDDBPrint = new Infragistics.Win.Misc.UltraDropDownButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTEAsAgentOfCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEBLNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEIssueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEIssuePlace)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTEFreightCharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEMeasurement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPieces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEGrossWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEGoodsDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEShippingMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEContainerNo)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTEVoyNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEVessel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEReceiptPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPreCarriageBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPOL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEFinalDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEDeliveryPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEAgentReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEShipper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEConsignee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTENotifyParty)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTECheckNotes)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTECustomerNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTCGeneral)).BeginInit();
            this.UTCGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTEJobID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEBLNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTM)).BeginInit();
            this.SuspendLayout();
            // 
            // UBSave
            // 
            this.UBSave.Location = new System.Drawing.Point(637, 6);
            this.UBSave.Name = "UBSave";
            this.UBSave.Size = new System.Drawing.Size(69, 25);
            this.UBSave.TabIndex = 4;
            this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
            // 
            // UBClose
            // 
            this.UBClose.Location = new System.Drawing.Point(714, 6);
            this.UBClose.Name = "UBClose";
            this.UBClose.Size = new System.Drawing.Size(69, 25);
            this.UBClose.TabIndex = 5;
            this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.groupBox4);
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Controls.Add(this.groupBox2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(770, 429);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.UTEAsAgentOfCarrier);
            this.groupBox4.Controls.Add(this.UTEDate);
            this.groupBox4.Controls.Add(this.UTEBLNumber);
            this.groupBox4.Controls.Add(this.UTEIssueDate);
            this.groupBox4.Controls.Add(this.UTEIssuePlace);
            this.groupBox4.Controls.Add(this.ULAsAgentOfCarrier);
            this.groupBox4.Controls.Add(this.ULDate);
            this.groupBox4.Controls.Add(this.ULBLNumber);
            this.groupBox4.Controls.Add(this.ULIssuePlace);
            this.groupBox4.Controls.Add(this.ULIssueDate);
            this.groupBox4.Location = new System.Drawing.Point(8, 359);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(760, 64);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "其他信息";
            // 
            // UTEAsAgentOfCarrier
            // 
            this.UTEAsAgentOfCarrier.AcceptsReturn = true;
            appearance1.FontData.Name = "Microsoft Sans Serif";
            this.UTEAsAgentOfCarrier.Appearance = appearance1;
            this.UTEAsAgentOfCarrier.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEAsAgentOfCarrier.Location = new System.Drawing.Point(600, 11);
            this.UTEAsAgentOfCarrier.Multiline = true;
            this.UTEAsAgentOfCarrier.Name = "UTEAsAgentOfCarrier";
            this.UTEAsAgentOfCarrier.Size = new System.Drawing.Size(152, 48);
            this.UTEAsAgentOfCarrier.TabIndex = 4;
            // 
            // UTEDate
            // 
            appearance2.FontData.Name = "Microsoft Sans Serif";
            this.UTEDate.Appearance = appearance2;
            this.UTEDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEDate.Location = new System.Drawing.Point(344, 38);
            this.UTEDate.Name = "UTEDate";
            this.UTEDate.Size = new System.Drawing.Size(136, 23);
            this.UTEDate.TabIndex = 3;
            // 
            // UTEBLNumber
            // 
            appearance3.FontData.Name = "Microsoft Sans Serif";
            this.UTEBLNumber.Appearance = appearance3;
            this.UTEBLNumber.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEBLNumber.Location = new System.Drawing.Point(344, 12);
            this.UTEBLNumber.Name = "UTEBLNumber";
            this.UTEBLNumber.Size = new System.Drawing.Size(136, 23);
            this.UTEBLNumber.TabIndex = 2;
            // 
            // UTEIssueDate
            // 
            appearance4.FontData.Name = "Microsoft Sans Serif";
            this.UTEIssueDate.Appearance = appearance4;
            this.UTEIssueDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEIssueDate.Location = new System.Drawing.Point(128, 38);
            this.UTEIssueDate.Name = "UTEIssueDate";
            this.UTEIssueDate.Size = new System.Drawing.Size(112, 23);
            this.UTEIssueDate.TabIndex = 1;
            // 
            // UTEIssuePlace
            // 
            appearance5.FontData.Name = "Microsoft Sans Serif";
            this.UTEIssuePlace.Appearance = appearance5;
            this.UTEIssuePlace.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEIssuePlace.Location = new System.Drawing.Point(128, 12);
            this.UTEIssuePlace.Name = "UTEIssuePlace";
            this.UTEIssuePlace.Size = new System.Drawing.Size(112, 23);
            this.UTEIssuePlace.TabIndex = 0;
            // 
            // ULAsAgentOfCarrier
            // 
            this.ULAsAgentOfCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULAsAgentOfCarrier.Location = new System.Drawing.Point(480, 12);
            this.ULAsAgentOfCarrier.Name = "ULAsAgentOfCarrier";
            this.ULAsAgentOfCarrier.Size = new System.Drawing.Size(173, 15);
            this.ULAsAgentOfCarrier.TabIndex = 93;
            this.ULAsAgentOfCarrier.Text = "AS AGENT OF CARRIER:";
            // 
            // ULDate
            // 
            this.ULDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULDate.Location = new System.Drawing.Point(288, 41);
            this.ULDate.Name = "ULDate";
            this.ULDate.Size = new System.Drawing.Size(58, 16);
            this.ULDate.TabIndex = 91;
            this.ULDate.Text = "Date:";
            // 
            // ULBLNumber
            // 
            this.ULBLNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULBLNumber.Location = new System.Drawing.Point(235, 15);
            this.ULBLNumber.Name = "ULBLNumber";
            this.ULBLNumber.Size = new System.Drawing.Size(163, 16);
            this.ULBLNumber.TabIndex = 89;
            this.ULBLNumber.Text = " NumberOfOriginal B(s)/L:";
            // 
            // ULIssuePlace
            // 
            this.ULIssuePlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULIssuePlace.Location = new System.Drawing.Point(2, 12);
            this.ULIssuePlace.Name = "ULIssuePlace";
            this.ULIssuePlace.Size = new System.Drawing.Size(132, 23);
            this.ULIssuePlace.TabIndex = 86;
            this.ULIssuePlace.Text = " PlaceOfB(s)/L Issue:";
            // 
            // ULIssueDate
            // 
            this.ULIssueDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULIssueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULIssueDate.Location = new System.Drawing.Point(11, 38);
            this.ULIssueDate.Name = "ULIssueDate";
            this.ULIssueDate.Size = new System.Drawing.Size(132, 22);
            this.ULIssueDate.TabIndex = 87;
            this.ULIssueDate.Text = "DateOfB(s)/L Issue:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UBSelectGoods);
            this.groupBox1.Controls.Add(this.UTEFreightCharges);
            this.groupBox1.Controls.Add(this.UTETotal);
            this.groupBox1.Controls.Add(this.UTEMeasurement);
            this.groupBox1.Controls.Add(this.UTEPieces);
            this.groupBox1.Controls.Add(this.UTEGrossWeight);
            this.groupBox1.Controls.Add(this.UTEGoodsDesc);
            this.groupBox1.Controls.Add(this.UTEShippingMark);
            this.groupBox1.Controls.Add(this.UTEContainerNo);
            this.groupBox1.Controls.Add(this.ULShippingMark);
            this.groupBox1.Controls.Add(this.ULMeasurement);
            this.groupBox1.Controls.Add(this.ULGrossWeight);
            this.groupBox1.Controls.Add(this.ULFreightCharges);
            this.groupBox1.Controls.Add(this.ULTotal);
            this.groupBox1.Controls.Add(this.ULPieces);
            this.groupBox1.Controls.Add(this.ULContainerNo);
            this.groupBox1.Controls.Add(this.ULGoodsDesc);
            this.groupBox1.Location = new System.Drawing.Point(8, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 156);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "货物信息";
            // 
            // UBSelectGoods
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBSelectGoods.Appearance = appearance6;
            this.UBSelectGoods.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBSelectGoods.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UBSelectGoods.Location = new System.Drawing.Point(162, 10);
            this.UBSelectGoods.Name = "UBSelectGoods";
            this.UBSelectGoods.Size = new System.Drawing.Size(76, 17);
            this.UBSelectGoods.TabIndex = 0;
            this.UBSelectGoods.Click += new System.EventHandler(this.UBSelectGoods_Click);
            // 
            // UTEFreightCharges
            // 
            this.UTEFreightCharges.AcceptsReturn = true;
            appearance7.FontData.Name = "Microsoft Sans Serif";
            this.UTEFreightCharges.Appearance = appearance7;
            this.UTEFreightCharges.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEFreightCharges.Location = new System.Drawing.Point(600, 104);
            this.UTEFreightCharges.Multiline = true;
            this.UTEFreightCharges.Name = "UTEFreightCharges";
            this.UTEFreightCharges.Size = new System.Drawing.Size(152, 46);
            this.UTEFreightCharges.TabIndex = 8;
            // 
            // UTETotal
            // 
            appearance8.FontData.Name = "Microsoft Sans Serif";
            this.UTETotal.Appearance = appearance8;
            this.UTETotal.ReadOnly = true;
            this.UTETotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTETotal.Location = new System.Drawing.Point(344, 128);
            this.UTETotal.Name = "UTETotal";
            this.UTETotal.Size = new System.Drawing.Size(136, 23);
            this.UTETotal.TabIndex = 7;
            // 
            // UTEMeasurement
            // 
            appearance9.FontData.Name = "Microsoft Sans Serif";
            this.UTEMeasurement.Appearance = appearance9;
            this.UTEMeasurement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEMeasurement.Location = new System.Drawing.Point(344, 104);
            this.UTEMeasurement.Name = "UTEMeasurement";
            this.UTEMeasurement.ReadOnly = true;
            this.UTEMeasurement.Size = new System.Drawing.Size(136, 23);
            this.UTEMeasurement.TabIndex = 6;
            // 
            // UTEPieces
            // 
            appearance10.FontData.Name = "Microsoft Sans Serif";
            this.UTEPieces.Appearance = appearance10;
            this.UTEPieces.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEPieces.Location = new System.Drawing.Point(128, 128);
            this.UTEPieces.Name = "UTEPieces";
            this.UTEPieces.ReadOnly = true;
            this.UTEPieces.Size = new System.Drawing.Size(111, 23);
            this.UTEPieces.TabIndex = 5;
            // 
            // UTEGrossWeight
            // 
            appearance11.FontData.Name = "Microsoft Sans Serif";
            this.UTEGrossWeight.Appearance = appearance11;
            this.UTEGrossWeight.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEGrossWeight.Location = new System.Drawing.Point(128, 104);
            this.UTEGrossWeight.Name = "UTEGrossWeight";
            this.UTEGrossWeight.ReadOnly = true;
            this.UTEGrossWeight.Size = new System.Drawing.Size(111, 23);
            this.UTEGrossWeight.TabIndex = 4;
            // 
            // UTEGoodsDesc
            // 
            this.UTEGoodsDesc.AcceptsReturn = true;
            appearance12.FontData.Name = "Microsoft Sans Serif";
            this.UTEGoodsDesc.Appearance = appearance12;
            this.UTEGoodsDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEGoodsDesc.Location = new System.Drawing.Point(480, 28);
            this.UTEGoodsDesc.Multiline = true;
            this.UTEGoodsDesc.Name = "UTEGoodsDesc";
            this.UTEGoodsDesc.Size = new System.Drawing.Size(272, 74);
            this.UTEGoodsDesc.TabIndex = 3;
            // 
            // UTEShippingMark
            // 
            this.UTEShippingMark.AcceptsReturn = true;
            appearance13.FontData.Name = "Microsoft Sans Serif";
            this.UTEShippingMark.Appearance = appearance13;
            this.UTEShippingMark.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEShippingMark.Location = new System.Drawing.Point(240, 28);
            this.UTEShippingMark.Multiline = true;
            this.UTEShippingMark.Name = "UTEShippingMark";
            this.UTEShippingMark.Size = new System.Drawing.Size(240, 74);
            this.UTEShippingMark.TabIndex = 2;
            // 
            // UTEContainerNo
            // 
            this.UTEContainerNo.AcceptsReturn = true;
            appearance14.FontData.Name = "Microsoft Sans Serif";
            this.UTEContainerNo.Appearance = appearance14;
            this.UTEContainerNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEContainerNo.Location = new System.Drawing.Point(7, 28);
            this.UTEContainerNo.Multiline = true;
            this.UTEContainerNo.Name = "UTEContainerNo";
            this.UTEContainerNo.ReadOnly = true;
            this.UTEContainerNo.Size = new System.Drawing.Size(233, 74);
            this.UTEContainerNo.TabIndex = 1;
            // 
            // ULShippingMark
            // 
            this.ULShippingMark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULShippingMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULShippingMark.Location = new System.Drawing.Point(244, 13);
            this.ULShippingMark.Name = "ULShippingMark";
            this.ULShippingMark.Size = new System.Drawing.Size(155, 15);
            this.ULShippingMark.TabIndex = 89;
            this.ULShippingMark.Text = "SHIPPING MARK：";
            // 
            // ULMeasurement
            // 
            appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULMeasurement.Appearance = appearance15;
            this.ULMeasurement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULMeasurement.Location = new System.Drawing.Point(240, 104);
            this.ULMeasurement.Name = "ULMeasurement";
            this.ULMeasurement.Size = new System.Drawing.Size(104, 22);
            this.ULMeasurement.TabIndex = 87;
            this.ULMeasurement.Text = "MEASUREMENT：";
            // 
            // ULGrossWeight
            // 
            appearance16.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULGrossWeight.Appearance = appearance16;
            this.ULGrossWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULGrossWeight.Location = new System.Drawing.Point(10, 104);
            this.ULGrossWeight.Name = "ULGrossWeight";
            this.ULGrossWeight.Size = new System.Drawing.Size(124, 22);
            this.ULGrossWeight.TabIndex = 85;
            this.ULGrossWeight.Text = "GROSS WEIGHT：";
            // 
            // ULFreightCharges
            // 
            appearance17.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULFreightCharges.Appearance = appearance17;
            this.ULFreightCharges.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULFreightCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULFreightCharges.Location = new System.Drawing.Point(480, 104);
            this.ULFreightCharges.Name = "ULFreightCharges";
            this.ULFreightCharges.Size = new System.Drawing.Size(154, 22);
            this.ULFreightCharges.TabIndex = 79;
            this.ULFreightCharges.Text = "FREIGHT CHARGES：";
            // 
            // ULTotal
            // 
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance18.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULTotal.Appearance = appearance18;
            this.ULTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULTotal.Location = new System.Drawing.Point(240, 128);
            this.ULTotal.Name = "ULTotal";
            this.ULTotal.Size = new System.Drawing.Size(104, 22);
            this.ULTotal.TabIndex = 77;
            this.ULTotal.Text = "TOTAL：";
            // 
            // ULPieces
            // 
            appearance19.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULPieces.Appearance = appearance19;
            this.ULPieces.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULPieces.Location = new System.Drawing.Point(10, 128);
            this.ULPieces.Name = "ULPieces";
            this.ULPieces.Size = new System.Drawing.Size(124, 22);
            this.ULPieces.TabIndex = 75;
            this.ULPieces.Text = "PIECES：";
            // 
            // ULContainerNo
            // 
            this.ULContainerNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULContainerNo.Location = new System.Drawing.Point(7, 12);
            this.ULContainerNo.Name = "ULContainerNo";
            this.ULContainerNo.Size = new System.Drawing.Size(126, 17);
            this.ULContainerNo.TabIndex = 1;
            this.ULContainerNo.Text = "CONTAINER NO.";
            // 
            // ULGoodsDesc
            // 
            this.ULGoodsDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULGoodsDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULGoodsDesc.Location = new System.Drawing.Point(480, 12);
            this.ULGoodsDesc.Name = "ULGoodsDesc";
            this.ULGoodsDesc.Size = new System.Drawing.Size(243, 17);
            this.ULGoodsDesc.TabIndex = 3;
            this.ULGoodsDesc.Text = "DESCRIPTION OF PKGS AND GOODS：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UTEVoyNo);
            this.groupBox2.Controls.Add(this.UTEVessel);
            this.groupBox2.Controls.Add(this.UTEReceiptPlace);
            this.groupBox2.Controls.Add(this.UTEPreCarriageBy);
            this.groupBox2.Controls.Add(this.UTEPOL);
            this.groupBox2.Controls.Add(this.UTEFinalDestination);
            this.groupBox2.Controls.Add(this.ULFinalDestination);
            this.groupBox2.Controls.Add(this.UTEDeliveryPlace);
            this.groupBox2.Controls.Add(this.ULDeliveryPlace);
            this.groupBox2.Controls.Add(this.UTEPOD);
            this.groupBox2.Controls.Add(this.ULPOD);
            this.groupBox2.Controls.Add(this.UTEAgentReference);
            this.groupBox2.Controls.Add(this.UTEShipper);
            this.groupBox2.Controls.Add(this.UTEConsignee);
            this.groupBox2.Controls.Add(this.UTENotifyParty);
            this.groupBox2.Controls.Add(this.ULConsignee);
            this.groupBox2.Controls.Add(this.ULShipper);
            this.groupBox2.Controls.Add(this.ULPOL);
            this.groupBox2.Controls.Add(this.ULPreCarriageBy);
            this.groupBox2.Controls.Add(this.ULReceiptPlace);
            this.groupBox2.Controls.Add(this.ULOceanVessel);
            this.groupBox2.Controls.Add(this.ULAgentReference);
            this.groupBox2.Controls.Add(this.ULVoyNo);
            this.groupBox2.Controls.Add(this.ULNotifyParty);
            this.groupBox2.Location = new System.Drawing.Point(8, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(760, 201);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基本信息";
            // 
            // UTEVoyNo
            // 
            appearance20.FontData.Name = "Microsoft Sans Serif";
            this.UTEVoyNo.Appearance = appearance20;
            this.UTEVoyNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEVoyNo.Location = new System.Drawing.Point(352, 175);
            this.UTEVoyNo.Name = "UTEVoyNo";
            this.UTEVoyNo.Size = new System.Drawing.Size(136, 23);
            this.UTEVoyNo.TabIndex = 7;
            // 
            // UTEVessel
            // 
            appearance21.FontData.Name = "Microsoft Sans Serif";
            this.UTEVessel.Appearance = appearance21;
            this.UTEVessel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEVessel.Location = new System.Drawing.Point(352, 151);
            this.UTEVessel.Name = "UTEVessel";
            this.UTEVessel.Size = new System.Drawing.Size(136, 23);
            this.UTEVessel.TabIndex = 6;
            // 
            // UTEReceiptPlace
            // 
            appearance22.FontData.Name = "Microsoft Sans Serif";
            this.UTEReceiptPlace.Appearance = appearance22;
            this.UTEReceiptPlace.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEReceiptPlace.Location = new System.Drawing.Point(352, 127);
            this.UTEReceiptPlace.Name = "UTEReceiptPlace";
            this.UTEReceiptPlace.Size = new System.Drawing.Size(136, 23);
            this.UTEReceiptPlace.TabIndex = 5;
            // 
            // UTEPreCarriageBy
            // 
            appearance23.FontData.Name = "Microsoft Sans Serif";
            this.UTEPreCarriageBy.Appearance = appearance23;
            this.UTEPreCarriageBy.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEPreCarriageBy.Location = new System.Drawing.Point(352, 103);
            this.UTEPreCarriageBy.Name = "UTEPreCarriageBy";
            this.UTEPreCarriageBy.Size = new System.Drawing.Size(136, 23);
            this.UTEPreCarriageBy.TabIndex = 4;
            // 
            // UTEPOL
            // 
            appearance24.FontData.Name = "Microsoft Sans Serif";
            this.UTEPOL.Appearance = appearance24;
            this.UTEPOL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEPOL.Location = new System.Drawing.Point(632, 103);
            this.UTEPOL.Name = "UTEPOL";
            this.UTEPOL.Size = new System.Drawing.Size(120, 23);
            this.UTEPOL.TabIndex = 8;
            // 
            // UTEFinalDestination
            // 
            appearance25.FontData.Name = "Microsoft Sans Serif";
            this.UTEFinalDestination.Appearance = appearance25;
            this.UTEFinalDestination.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEFinalDestination.Location = new System.Drawing.Point(632, 175);
            this.UTEFinalDestination.Name = "UTEFinalDestination";
            this.UTEFinalDestination.Size = new System.Drawing.Size(120, 23);
            this.UTEFinalDestination.TabIndex = 11;
            // 
            // ULFinalDestination
            // 
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance26.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULFinalDestination.Appearance = appearance26;
            this.ULFinalDestination.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULFinalDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULFinalDestination.Location = new System.Drawing.Point(480, 175);
            this.ULFinalDestination.Name = "ULFinalDestination";
            this.ULFinalDestination.Size = new System.Drawing.Size(152, 23);
            this.ULFinalDestination.TabIndex = 195;
            this.ULFinalDestination.Text = "FINAL DESTINATION：";
            // 
            // UTEDeliveryPlace
            // 
            appearance27.FontData.Name = "Microsoft Sans Serif";
            this.UTEDeliveryPlace.Appearance = appearance27;
            this.UTEDeliveryPlace.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEDeliveryPlace.Location = new System.Drawing.Point(632, 151);
            this.UTEDeliveryPlace.Name = "UTEDeliveryPlace";
            this.UTEDeliveryPlace.Size = new System.Drawing.Size(120, 23);
            this.UTEDeliveryPlace.TabIndex = 10;
            // 
            // ULDeliveryPlace
            // 
            appearance28.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance28.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULDeliveryPlace.Appearance = appearance28;
            this.ULDeliveryPlace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULDeliveryPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULDeliveryPlace.Location = new System.Drawing.Point(480, 151);
            this.ULDeliveryPlace.Name = "ULDeliveryPlace";
            this.ULDeliveryPlace.Size = new System.Drawing.Size(152, 23);
            this.ULDeliveryPlace.TabIndex = 193;
            this.ULDeliveryPlace.Text = "PLACE OF DELIVERY：";
            // 
            // UTEPOD
            // 
            appearance29.FontData.Name = "Microsoft Sans Serif";
            this.UTEPOD.Appearance = appearance29;
            this.UTEPOD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEPOD.Location = new System.Drawing.Point(632, 127);
            this.UTEPOD.Name = "UTEPOD";
            this.UTEPOD.Size = new System.Drawing.Size(120, 23);
            this.UTEPOD.TabIndex = 9;
            // 
            // ULPOD
            // 
            appearance30.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance30.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULPOD.Appearance = appearance30;
            this.ULPOD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULPOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULPOD.Location = new System.Drawing.Point(480, 127);
            this.ULPOD.Name = "ULPOD";
            this.ULPOD.Size = new System.Drawing.Size(152, 23);
            this.ULPOD.TabIndex = 191;
            this.ULPOD.Text = "PORT OF DISCHARGING：";
            // 
            // UTEAgentReference
            // 
            this.UTEAgentReference.AcceptsReturn = true;
            appearance31.FontData.Name = "Microsoft Sans Serif";
            this.UTEAgentReference.Appearance = appearance31;
            this.UTEAgentReference.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEAgentReference.Location = new System.Drawing.Point(8, 120);
            this.UTEAgentReference.Multiline = true;
            this.UTEAgentReference.Name = "UTEAgentReference";
            this.UTEAgentReference.Size = new System.Drawing.Size(224, 58);
            this.UTEAgentReference.TabIndex = 3;
            // 
            // UTEShipper
            // 
            this.UTEShipper.AcceptsReturn = true;
            appearance32.FontData.Name = "Microsoft Sans Serif";
            this.UTEShipper.Appearance = appearance32;
            this.UTEShipper.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEShipper.Location = new System.Drawing.Point(7, 29);
            this.UTEShipper.Multiline = true;
            this.UTEShipper.Name = "UTEShipper";
            this.UTEShipper.Size = new System.Drawing.Size(225, 71);
            this.UTEShipper.TabIndex = 0;
            // 
            // UTEConsignee
            // 
            this.UTEConsignee.AcceptsReturn = true;
            appearance33.FontData.Name = "Microsoft Sans Serif";
            this.UTEConsignee.Appearance = appearance33;
            this.UTEConsignee.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEConsignee.Location = new System.Drawing.Point(232, 29);
            this.UTEConsignee.Multiline = true;
            this.UTEConsignee.Name = "UTEConsignee";
            this.UTEConsignee.Size = new System.Drawing.Size(248, 71);
            this.UTEConsignee.TabIndex = 1;
            // 
            // UTENotifyParty
            // 
            this.UTENotifyParty.AcceptsReturn = true;
            appearance34.FontData.Name = "Microsoft Sans Serif";
            this.UTENotifyParty.Appearance = appearance34;
            this.UTENotifyParty.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTENotifyParty.Location = new System.Drawing.Point(480, 29);
            this.UTENotifyParty.Multiline = true;
            this.UTENotifyParty.Name = "UTENotifyParty";
            this.UTENotifyParty.Size = new System.Drawing.Size(272, 71);
            this.UTENotifyParty.TabIndex = 2;
            // 
            // ULConsignee
            // 
            appearance35.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULConsignee.Appearance = appearance35;
            this.ULConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULConsignee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULConsignee.Location = new System.Drawing.Point(232, 13);
            this.ULConsignee.Name = "ULConsignee";
            this.ULConsignee.Size = new System.Drawing.Size(101, 17);
            this.ULConsignee.TabIndex = 160;
            this.ULConsignee.Text = "CONSIGNEE：";
            // 
            // ULShipper
            // 
            appearance36.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULShipper.Appearance = appearance36;
            this.ULShipper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULShipper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULShipper.Location = new System.Drawing.Point(8, 13);
            this.ULShipper.Name = "ULShipper";
            this.ULShipper.Size = new System.Drawing.Size(77, 17);
            this.ULShipper.TabIndex = 159;
            this.ULShipper.Text = "SHIPPER：";
            // 
            // ULPOL
            // 
            appearance37.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance37.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULPOL.Appearance = appearance37;
            this.ULPOL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULPOL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULPOL.Location = new System.Drawing.Point(480, 103);
            this.ULPOL.Name = "ULPOL";
            this.ULPOL.Size = new System.Drawing.Size(152, 22);
            this.ULPOL.TabIndex = 190;
            this.ULPOL.Text = "PORT OF LOADING：";
            // 
            // ULPreCarriageBy
            // 
            appearance38.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance38.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULPreCarriageBy.Appearance = appearance38;
            this.ULPreCarriageBy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULPreCarriageBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULPreCarriageBy.Location = new System.Drawing.Point(224, 103);
            this.ULPreCarriageBy.Name = "ULPreCarriageBy";
            this.ULPreCarriageBy.Size = new System.Drawing.Size(128, 22);
            this.ULPreCarriageBy.TabIndex = 183;
            this.ULPreCarriageBy.Text = "PRE-CARRIAGE BY：";
            // 
            // ULReceiptPlace
            // 
            appearance39.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance39.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULReceiptPlace.Appearance = appearance39;
            this.ULReceiptPlace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULReceiptPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULReceiptPlace.Location = new System.Drawing.Point(224, 127);
            this.ULReceiptPlace.Name = "ULReceiptPlace";
            this.ULReceiptPlace.Size = new System.Drawing.Size(128, 23);
            this.ULReceiptPlace.TabIndex = 185;
            this.ULReceiptPlace.Text = "PLACE OF RECEIPT：";
            // 
            // ULOceanVessel
            // 
            appearance40.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance40.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULOceanVessel.Appearance = appearance40;
            this.ULOceanVessel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULOceanVessel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULOceanVessel.Location = new System.Drawing.Point(224, 151);
            this.ULOceanVessel.Name = "ULOceanVessel";
            this.ULOceanVessel.Size = new System.Drawing.Size(128, 23);
            this.ULOceanVessel.TabIndex = 187;
            this.ULOceanVessel.Text = "OCEAN VESSEL：";
            // 
            // ULAgentReference
            // 
            appearance41.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULAgentReference.Appearance = appearance41;
            this.ULAgentReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULAgentReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULAgentReference.Location = new System.Drawing.Point(8, 104);
            this.ULAgentReference.Name = "ULAgentReference";
            this.ULAgentReference.Size = new System.Drawing.Size(184, 17);
            this.ULAgentReference.TabIndex = 165;
            this.ULAgentReference.Text = "AGENT REFERENCE：";
            // 
            // ULVoyNo
            // 
            appearance42.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance42.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULVoyNo.Appearance = appearance42;
            this.ULVoyNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULVoyNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ULVoyNo.Location = new System.Drawing.Point(224, 176);
            this.ULVoyNo.Name = "ULVoyNo";
            this.ULVoyNo.Size = new System.Drawing.Size(128, 20);
            this.ULVoyNo.TabIndex = 189;
            this.ULVoyNo.Text = "VOY.NO.：";
            // 
            // ULNotifyParty
            // 
            appearance43.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ULNotifyParty.Appearance = appearance43;
            this.ULNotifyParty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULNotifyParty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ULNotifyParty.Location = new System.Drawing.Point(480, 13);
            this.ULNotifyParty.Name = "ULNotifyParty";
            this.ULNotifyParty.Size = new System.Drawing.Size(119, 17);
            this.ULNotifyParty.TabIndex = 161;
            this.ULNotifyParty.Text = "NOTIFY PARTY：";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.UBViewHistory);
            this.ultraTabPageControl3.Controls.Add(this.groupBox6);
            this.ultraTabPageControl3.Controls.Add(this.groupBox3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(770, 429);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.UTECheckNotes);
            this.groupBox6.Location = new System.Drawing.Point(11, 44);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(749, 129);
            this.groupBox6.TabIndex = 186;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "对单说明:";
            // 
            // UTECheckNotes
            // 
            this.UTECheckNotes.AcceptsReturn = true;
            appearance44.FontData.Name = "Microsoft Sans Serif";
            this.UTECheckNotes.Appearance = appearance44;
            this.UTECheckNotes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTECheckNotes.Font = new System.Drawing.Font("宋体", 9F);
            this.UTECheckNotes.Location = new System.Drawing.Point(16, 17);
            this.UTECheckNotes.Multiline = true;
            this.UTECheckNotes.Name = "UTECheckNotes";
            this.UTECheckNotes.ReadOnly = true;
            this.UTECheckNotes.Size = new System.Drawing.Size(708, 104);
            this.UTECheckNotes.TabIndex = 163;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.UTECustomerNotes);
            this.groupBox3.Location = new System.Drawing.Point(11, 184);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(749, 237);
            this.groupBox3.TabIndex = 185;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "客户留言:";
            // 
            // UTECustomerNotes
            // 
            this.UTECustomerNotes.AcceptsReturn = true;
            appearance45.FontData.Name = "Microsoft Sans Serif";
            this.UTECustomerNotes.Appearance = appearance45;
            this.UTECustomerNotes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTECustomerNotes.Location = new System.Drawing.Point(16, 24);
            this.UTECustomerNotes.Multiline = true;
            this.UTECustomerNotes.Name = "UTECustomerNotes";
            this.UTECustomerNotes.Size = new System.Drawing.Size(708, 204);
            this.UTECustomerNotes.TabIndex = 163;
            // 
            // UTCGeneral
            // 
            this.UTCGeneral.Controls.Add(this.ultraTabSharedControlsPage2);
            this.UTCGeneral.Controls.Add(this.ultraTabPageControl1);
            this.UTCGeneral.Controls.Add(this.ultraTabPageControl3);
            this.UTCGeneral.Location = new System.Drawing.Point(8, 36);
            this.UTCGeneral.Name = "UTCGeneral";
            this.UTCGeneral.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.UTCGeneral.Size = new System.Drawing.Size(774, 452);
            this.UTCGeneral.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage2003;
            this.UTCGeneral.TabIndex = 2;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "基本信息(&B)";
            ultraTab2.Key = "Other";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "其他信息(&O)";
            this.UTCGeneral.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(770, 429);
            // 
            // ultraLabel17
            // 
            appearance46.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance46.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel17.Appearance = appearance46;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(192, 7);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(69, 22);
            this.ultraLabel17.TabIndex = 78;
            this.ultraLabel17.Text = "JOBNO：";
            // 
            // ultraLabel28
            // 
            appearance47.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance47.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel28.Appearance = appearance47;
            this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.Location = new System.Drawing.Point(16, 7);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(62, 22);
            this.ultraLabel28.TabIndex = 80;
            this.ultraLabel28.Text = "BLNO：";
            // 
            // UTEJobID
            // 
            appearance48.FontData.Name = "Microsoft Sans Serif";
            appearance48.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance48.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.UTEJobID.Appearance = appearance48;
            this.UTEJobID.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEJobID.Location = new System.Drawing.Point(256, 7);
            this.UTEJobID.Name = "UTEJobID";
            this.UTEJobID.ReadOnly = true;
            this.UTEJobID.Size = new System.Drawing.Size(104, 23);
            this.UTEJobID.TabIndex = 1;
            // 
            // UTEBLNo
            // 
            appearance49.FontData.Name = "Microsoft Sans Serif";
            appearance49.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.UTEBLNo.Appearance = appearance49;
            this.UTEBLNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEBLNo.Location = new System.Drawing.Point(72, 7);
            this.UTEBLNo.Name = "UTEBLNo";
            this.UTEBLNo.ReadOnly = true;
            this.UTEBLNo.Size = new System.Drawing.Size(112, 23);
            this.UTEBLNo.TabIndex = 0;
            // 
            // UTM
            // 
            this.UTM.DesignerFlags = 1;
            this.UTM.DockWithinContainer = this;
            this.UTM.OptionSets.Add(optionSet1);
            this.UTM.OptionSets.Add(optionSet2);
            this.UTM.OptionSets.Add(optionSet3);
            this.UTM.OptionSets.Add(optionSet4);
            this.UTM.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedProps.Caption = "PMPrintOption";
            popupMenuTool1.SharedProps.CustomizerCaption = "打印选项";
            stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            comboBoxTool1.InstanceProps.Width = 110;
            stateButtonTool5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            comboBoxTool1,
            stateButtonTool5});
            stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool6.OptionSetKey = "OSPrintOption";
            stateButtonTool6.SharedProps.Caption = "套打";
            stateButtonTool6.SharedProps.CustomizerCaption = "套打";
            stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool7.OptionSetKey = "OSPrintOption";
            stateButtonTool7.SharedProps.Caption = "电放";
            stateButtonTool7.SharedProps.CustomizerCaption = "电放";
            stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool8.OptionSetKey = "OSPreview";
            stateButtonTool8.SharedProps.Caption = "预览";
            stateButtonTool8.SharedProps.CustomizerCaption = "预览";
            comboBoxTool2.SharedProps.Caption = "模板";
            valueList1.DropDownListMinWidth = 0;
            comboBoxTool2.ValueList = valueList1;
            stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool9.OptionSetKey = "OSAttachment";
            stateButtonTool9.SharedProps.Caption = "打印副页";
            stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool10.OptionSetKey = "OSAdjustTemplate";
            stateButtonTool10.SharedProps.Caption = "调整模版";
            stateButtonTool10.SharedProps.CustomizerCaption = "调整模版";
            this.UTM.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            comboBoxTool2,
            stateButtonTool9,
            stateButtonTool10});
            this.UTM.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UTM_ToolClick);
            // 
            // _frmBaseMng_Toolbars_Dock_Area_Left
            // 
            this._frmBaseMng_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBaseMng_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmBaseMng_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBaseMng_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBaseMng_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmBaseMng_Toolbars_Dock_Area_Left.Name = "_frmBaseMng_Toolbars_Dock_Area_Left";
            this._frmBaseMng_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 495);
            this._frmBaseMng_Toolbars_Dock_Area_Left.ToolbarsManager = this.UTM;
            // 
            // _frmBaseMng_Toolbars_Dock_Area_Right
            // 
            this._frmBaseMng_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBaseMng_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmBaseMng_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBaseMng_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBaseMng_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(794, 0);
            this._frmBaseMng_Toolbars_Dock_Area_Right.Name = "_frmBaseMng_Toolbars_Dock_Area_Right";
            this._frmBaseMng_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 495);
            this._frmBaseMng_Toolbars_Dock_Area_Right.ToolbarsManager = this.UTM;
            // 
            // _frmBaseMng_Toolbars_Dock_Area_Top
            // 
            this._frmBaseMng_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBaseMng_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmBaseMng_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmBaseMng_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBaseMng_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBaseMng_Toolbars_Dock_Area_Top.Name = "_frmBaseMng_Toolbars_Dock_Area_Top";
            this._frmBaseMng_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(794, 0);
            this._frmBaseMng_Toolbars_Dock_Area_Top.ToolbarsManager = this.UTM;
            // 
            // _frmBaseMng_Toolbars_Dock_Area_Bottom
            // 
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 495);
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.Name = "_frmBaseMng_Toolbars_Dock_Area_Bottom";
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(794, 0);
            this._frmBaseMng_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.UTM;
            // 
            // UDDBPrint
            // 
            appearance50.Image = ((object)(resources.GetObject("appearance50.Image")));
            this.UDDBPrint.Appearance = appearance50;
            this.UDDBPrint.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UDDBPrint.Location = new System.Drawing.Point(549, 6);
            this.UDDBPrint.Name = "UDDBPrint";
            this.UDDBPrint.PopupItemKey = "PMPrintOption";
            this.UDDBPrint.PopupItemProvider = this.UTM;
            this.UDDBPrint.Size = new System.Drawing.Size(80, 25);
            this.UDDBPrint.TabIndex = 3;
            this.UDDBPrint.Text = "打印";
            this.UDDBPrint.Click += new System.EventHandler(this.UDDBPrint_Click);
            // 
            // UBViewHistory
            // 
            this.UBViewHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance51.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            appearance51.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance51.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBViewHistory.Appearance = appearance51;
            this.UBViewHistory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBViewHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UBViewHistory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UBViewHistory.Location = new System.Drawing.Point(663, 12);
            this.UBViewHistory.Name = "UBViewHistory";
            this.UBViewHistory.Size = new System.Drawing.Size(97, 24);
            this.UBViewHistory.TabIndex = 286;
            this.UBViewHistory.Text = "历史修改查询";
            this.UBViewHistory.Click += new System.EventHandler(this.UBViewHistory_Click);
            // 
            // frmCargoCustomerMngFileBL
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(794, 495);
            this.Controls.Add(this.UDDBPrint);
            this.Controls.Add(this.UTEBLNo);
            this.Controls.Add(this.UTEJobID);
            this.Controls.Add(this.ultraLabel28);
            this.Controls.Add(this.ultraLabel17);
            this.Controls.Add(this.UTCGeneral);
            this.Controls.Add(this._frmBaseMng_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBaseMng_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBaseMng_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmBaseMng_Toolbars_Dock_Area_Bottom);
            this.Name = "frmCargoCustomerMngFileBL";
            this.Text = "提单";
            this.Load += new System.EventHandler(this.frmCargoCustomerMngFileBL_Load);
            this.Controls.SetChildIndex(this._frmBaseMng_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._frmBaseMng_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._frmBaseMng_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._frmBaseMng_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.UTCGeneral, 0);
            this.Controls.SetChildIndex(this.ultraLabel17, 0);
            this.Controls.SetChildIndex(this.ultraLabel28, 0);
            this.Controls.SetChildIndex(this.UTEJobID, 0);
            this.Controls.SetChildIndex(this.UTEBLNo, 0);
            this.Controls.SetChildIndex(this.UDDBPrint, 0);
            this.Controls.SetChildIndex(this.UBSave, 0);
            this.Controls.SetChildIndex(this.UBClose, 0);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTEAsAgentOfCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEBLNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEIssueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEIssuePlace)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTEFreightCharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEMeasurement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPieces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEGrossWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEGoodsDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEShippingMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEContainerNo)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTEVoyNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEVessel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEReceiptPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPreCarriageBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPOL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEFinalDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEDeliveryPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEPOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEAgentReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEShipper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEConsignee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTENotifyParty)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTECheckNotes)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTECustomerNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTCGeneral)).EndInit();
            this.UTCGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTEJobID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEBLNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTM)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        #region 窗体载入事件扩展
        /// <summary>
        /// InitControl must run before SetDefaultValue. InitControl sets the default template, and
        /// SetDefaultValue then overwrites it with the file's saved TemplateID. isLoading is true
        /// only while both run.
        /// </summary>
        private void frmCargoCustomerMngFileBL_Load(object sender, System.EventArgs e)
        {
            isLoading = true;
            InitControl();
            SetDefaultValue();
            isLoading = false;
        }
        #endregion
        /// <summary>
        /// 初始化模板选项及控件状态
        /// </summary>
        private void InitControl()
        {
            // Every method here follows the same pattern: any exception is reported with the
            // operator ID through WebServicesLayer.ReportException and then thrown again to the
            // caller.
            try
            {
                // Without memoryDB, the template combo keeps the empty value list created by the
                // designer, so printing stops at the template check until a value is typed.
                if (frmMain.memoryDB != null)
                {
                    Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
                    DataView dataView = new DataView();
                    dataView.Table = frmMain.memoryDB.Tables["Template"];
                    // Only templates whose TemplateTypeID is 'BL' are offered.
                    dataView.RowFilter = "TemplateTypeID='BL'";
                    string defaultTemplateID = string.Empty;
                    foreach (DataRowView drv in dataView)
                    {
                        // The item value is the TemplateID, which later becomes the .rpx file name
                        // under Templates. TemplateDesc is only the text shown.
                        valueList.ValueListItems.Add(drv["TemplateID"].ToString(), drv["TemplateDesc"].ToString());
                        // Every row flagged IsDefault overwrites defaultTemplateID, so the last
                        // flagged row wins. With no flagged row the combo value is an empty string
                        // and Print asks for a template.
                        if (Convert.ToBoolean(drv["IsDefault"]))
                            defaultTemplateID = Helper.GetDBString(drv["TemplateID"]);
                    }
                    ((ComboBoxTool)this.UTM.Tools["Template"]).ValueList = valueList;
                    ((ComboBoxTool)this.UTM.Tools["Template"]).Value = defaultTemplateID;
                }
                // This is the single point where IsCanSave takes effect. Save, Close and Print all
                // check UBSave.Enabled afterwards.
                this.UBSave.Enabled = IsCanSave;
                // A global setting of "1" preselects the Preview state button, so Print opens a
                // preview form instead of sending directly to the printer.
                if (frmMain.isPreviewBeforePrint == "1")
                    UTM.OptionSets["OSPreview"].SelectedTool = (StateButtonTool)UTM.Tools["Preview"];
                // parm1 and parm2 are read here so that fileType is set before any button handler
                // uses it.
                fileType = GHelper.GetDBString(this.parm1);
                orderFormID = GHelper.GetDBString(this.parm2);
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 设置控件上的默认值
        /// </summary>
        private void SetDefaultValue()
        {
            try
            {
                // Outside mode "M", no file is loaded: the editors stay empty, dsJobFile and dsJob
                // stay null, and the goods query below runs with an empty JobID text.
                if (mode == "M")
                {
                    dsJobFile = WebServicesLayer.GetJobFileByJobFileID(fileID);
                    // Row 0 is indexed without a count check, so a fileID with no JobFile record
                    // throws here and the exception is reported.
                    DataRow drJobFile = dsJobFile.Tables["JobFile"].Rows[0];
                    string jobID = GHelper.GetDBString(drJobFile["JobID"]);
                    dsJob = WebServicesLayer.GetJobByJobID(jobID);
                    DataRow drJob = dsJob.Tables["Job"].Rows[0];
                    ((ComboBoxTool)this.UTM.Tools["Template"]).Value = Helper.GetDBString(drJobFile["TemplateID"]);
                    // FileContent holds the serialized DataSet. It is the counterpart of
                    // Helper.SerializeDataSet in Save, and the File table is expected to have one
                    // row.
                    dsFileBL = Helper.GetDBDataSet(drJobFile["FileContent"]);
                    DataRow dr = dsFileBL.Tables["File"].Rows[0];
                    this.UTEBLNo.Text = GHelper.GetDBString(dr["BLNo"]);
                    this.UTEAgentReference.Text = Helper.GetDBString(dr["AgentReference"]);
                    this.UTEMeasurement.Text = Helper.GetDBString(dr["Measurement"]);
                    this.UTEGrossWeight.Text = Helper.GetDBString(dr["GrossWeight"]);
                    this.UTEPieces.Text = Helper.GetDBString(dr["Pieces"]);
                    this.UTEFreightCharges.Text = Helper.GetDBString(dr["FreightCharges"]);
                    this.UTEContainerNo.Text = Helper.GetDBString(dr["ContainerNo"]);
                    this.UTETotal.Text = Helper.GetDBString(dr["Total"]);
                    this.UTEBLNumber.Text = Helper.GetDBString(dr["BLNumber"]);
                    this.UTEDate.Text = GHelper.GetDBString(dr["Date"]);
                    this.UTEGoodsDesc.Text = GHelper.GetDBString(dr["GoodsDesc"]);
                    this.UTEFinalDestination.Text = GHelper.GetDBString(dr["FinalDestination"]);
                    this.UTEIssuePlace.Text = GHelper.GetDBString(dr["IssuePlace"]);
                    this.UTEIssueDate.Text = GHelper.GetDBString(dr["IssueDate"]);
                    this.UTENotifyParty.Text = GHelper.GetDBString(dr["NotifyParty"]);
                    this.UTEDeliveryPlace.Text = GHelper.GetDBString(dr["DeliveryPlace"]);
                    this.UTEReceiptPlace.Text = GHelper.GetDBString(dr["ReceiptPlace"]);
                    this.UTEPOD.Text = GHelper.GetDBString(dr["POD"]);
                    this.UTEPreCarriageBy.Text = GHelper.GetDBString(dr["PreCarriageBy"]);
                    this.UTEShipper.Text = GHelper.GetDBString(dr["Shipper"]);
                    this.UTEShippingMark.Text = GHelper.GetDBString(dr["ShippingMark"]);
                    this.UTEConsignee.Text = GHelper.GetDBString(dr["Consignee"]);
                    this.UTEVessel.Text = GHelper.GetDBString(dr["Vessel"]);
                    this.UTEAsAgentOfCarrier.Text = GHelper.GetDBString(dr["AsAgentOfCarrier"]);
                    this.UTEVoyNo.Text = GHelper.GetDBString(dr["VoyNo"]);
                    this.UTEPOL.Text = GHelper.GetDBString(dr["POL"]);
                    this.UTECheckNotes.Text = GHelper.GetDBString(dr["CheckNotes"]);
                    this.UTECustomerNotes.Text = GHelper.GetDBString(dr["CustomerNotes"]);
                    this.UTEJobID.Text = jobID;
                    string transitMode = GHelper.GetDBString(drJob["TransitModeID"]);
                    // For LCL jobs, the container and total editors, which the designer makes
                    // read-only, become editable by hand. For other transit modes they change only
                    // through goods selection.
                    if (transitMode == "LCL")
                    {
                        this.UTEContainerNo.Text = Helper.GetDBString(dr["ContainerNo"]);
                        this.UTEContainerNo.ReadOnly = false;
                        this.UTETotal.Text = Helper.GetDBString(dr["Total"]);
                        this.UTETotal.ReadOnly = false;
                    }
                }
                // Single quotes in the job ID are doubled for the SQL string literal; for example,
                // a job ID of A'B becomes 'A''B'.
                dsJobGoods = WebServicesLayer.GetJobGoodsByCondition(string.Format(" WHERE JobID='{0}'", this.UTEJobID.Text.Replace("'", "''")));
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 根据界面的值构造DataSet的值
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                //数据源DataTable
                DataRow drJob = dsJob.Tables["Job"].Rows[0];
                DataRow drObject = null;
                // With no stored content, a new FileBLData with one empty File row is created.
                // Otherwise the existing row is updated in place, so File columns not assigned
                // below keep their loaded values.
                if ((dsFileBL == null) || (dsFileBL.Tables["File"].Rows.Count == 0))
                {
                    dsFileBL = new DormeVan.Common.Data.FileBLData();
                    drObject = dsFileBL.Tables["File"].NewRow();
                    dsFileBL.Tables["File"].Rows.Add(drObject);
                }
                else
                {
                    drObject = dsFileBL.Tables["File"].Rows[0];
                }
                // Every editor's text is written back unconverted, so dates and numbers are stored
                // exactly as typed.
                drObject["AgentReference"] = this.UTEAgentReference.Text;
                drObject["AsAgentOfCarrier"] = this.UTEAsAgentOfCarrier.Text;
                drObject["IssueDate"] = this.UTEIssueDate.Text;
                drObject["IssuePlace"] = this.UTEIssuePlace.Text;
                drObject["BLNo"] = this.UTEBLNo.Text;
                drObject["Date"] = this.UTEDate.Text;
                drObject["Consignee"] = this.UTEConsignee.Text;
                drObject["Pieces"] = this.UTEPieces.Text;
                drObject["ContainerNo"] = this.UTEContainerNo.Text;
                drObject["FinalDestination"] = this.UTEFinalDestination.Text;
                drObject["FreightCharges"] = this.UTEFreightCharges.Text;
                drObject["GoodsDesc"] = this.UTEGoodsDesc.Text;
                drObject["ShippingMark"] = this.UTEShippingMark.Text;
                drObject["GrossWeight"] = this.UTEGrossWeight.Text;
                drObject["JobID"] = UTEJobID.Text;
                drObject["Measurement"] = this.UTEMeasurement.Text;
                drObject["NotifyParty"] = this.UTENotifyParty.Text;
                drObject["BLNumber"] = this.UTEBLNumber.Text;
                drObject["Vessel"] = this.UTEVessel.Text;
                drObject["VoyNo"] = this.UTEVoyNo.Text;
                drObject["POL"] = this.UTEPOL.Text;
                drObject["DeliveryPlace"] = this.UTEDeliveryPlace.Text;
                drObject["ReceiptPlace"] = this.UTEReceiptPlace.Text;
                drObject["POD"] = this.UTEPOD.Text;
                drObject["PreCarriageBy"] = this.UTEPreCarriageBy.Text;
                drObject["Shipper"] = this.UTEShipper.Text;
                drObject["Total"] = this.UTETotal.Text;
                drObject["CheckNotes"] = this.UTECheckNotes.Text;
                drObject["CustomerNotes"] = this.UTECustomerNotes.Text;
                // TransitItem stores the code table's description for the job's TransitItemID, not
                // the ID itself.
                drObject["TransitItem"] = Helper.GetCodeTableDefCN("TransitItem", drJob["TransitItemID"]);
                // MBLNo is copied from the job's MasterBLNo, not from an editor.
                drObject["MBLNo"] = drJob["MasterBLNo"];
                // The vessel, voyage and POL are joined with five spaces each; vessel "V", voyage
                // "12" and POL "P" give "V     12     P". PrepareData rebuilds the same value from
                // the stored columns.
                drObject["CRVessel"] = this.UTEVessel.Text + "     " + this.UTEVoyNo.Text + "     " + this.UTEPOL.Text;
                drObject["VesselAndVoyNo"] = this.UTEVessel.Text + "     " + this.UTEVoyNo.Text;
                // The pieces text is converted by HelperCargo.PieceToENBig into a separate
                // PiecesEnBig column for templates.
                drObject["PiecesEnBig"] = HelperCargo.PieceToENBig(this.UTEPieces.Text);
                // Company, branch and operator details come from frmMain at build time, so a later
                // save or print carries the current operator's details.
                drObject["CompanyName"] = frmMain.companyName;
                drObject["BranchShort"] = frmMain.rowBranch["BranchShort"];
                drObject["BranchName"] = frmMain.rowBranch["BranchName"];
                drObject["BranchNameEN"] = frmMain.rowBranch["BranchNameEN"];
                drObject["BranchAddress"] = frmMain.rowBranch["Address"];
                drObject["BranchAddressEN"] = frmMain.rowBranch["AddressEN"];
                drObject["BranchManager"] = frmMain.rowBranch["BranchManager"];
                drObject["BranchTel"] = frmMain.rowBranch["TEL"];
                drObject["BranchFax"] = frmMain.rowBranch["FAX"];
                drObject["BranchMobile"] = frmMain.rowBranch["Mobile"];
                drObject["BranchEmail"] = frmMain.rowBranch["Email"];
                drObject["OperatorID"] = frmMain.rowOperator["OperatorID"];
                drObject["OperatorName"] = frmMain.rowOperator["OperatorName"];
                drObject["OperatorTel"] = frmMain.rowOperator["Phone"];
                drObject["OperatorFax"] = frmMain.rowOperator["Fax"];
                drObject["OperatorMobile"] = frmMain.rowOperator["Mobile"];
                drObject["OperatorEmail"] = frmMain.rowOperator["EMail"];
                drObject["OperatorMsn"] = frmMain.rowOperator["Msn"];
                // The print date is the value from Helper.GetSysTime, formatted as year-month-day.
                drObject["PrintDate"] = Helper.GetSysTime().ToString("yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        #region 事件处理
        #region 处理工具栏事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UBSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This guard is needed because Close and Print call this handler directly, not
                // only through the button.
                if (UBSave.Enabled == false) return;
                // dsFileBL must reflect the editors before it is serialized into FileContent
                // below.
                BuildFileData();
                DataRow dr = null;
                // The JobFile row to update comes from dsJobFile, which SetDefaultValue loads in
                // mode "M".
                if (mode == "M")
                    dr = dsJobFile.Tables["JobFile"].Rows[0];
                // Each save marks the file catalog as Print, stores the chosen template, the
                // serialized content and the BL number as FileNo, and stamps the status Confirmed
                // with the current time.
                dr["JobFileCatalogID"] = "Print";
                dr["TemplateID"] = Helper.GetControlValue((ComboBoxTool)this.UTM.Tools["Template"]);
                dr["FileContent"] = Helper.SerializeDataSet(dsFileBL);
                dr["FileNo"] = UTEBLNo.Text;
                dr["JobFileStatusID"] = "Confirmed";
                dr["JobFileStatusTime"] = Helper.GetSysTime();
                string fileIDType = "";
                // The link column depends on the file type: HouseBL files use HouseBLFileID, and
                // all other types use MasterBLFileID.
                if (fileType == "HouseBL")
                    fileIDType = "HouseBLFileID";
                else
                    fileIDType = "MasterBLFileID";
                // This finds goods already linked to this file. If none are, every goods row that
                // is not deleted and has an empty link column is linked to this file. For example,
                // with three goods of which one is linked to another file, the other two get this
                // fileID.
                DataRow[] drLinkedGoods = dsJobGoods.Tables["JobGoods"].Select(fileIDType + "='" + fileID + "'");
                if (drLinkedGoods.Length == 0)
                {
                    foreach (DataRow drGoods in dsJobGoods.Tables["JobGoods"].Rows)
                    {
                        if (drGoods.RowState != DataRowState.Deleted && GHelper.GetDBString(drGoods[fileIDType]) == "")
                            drGoods[fileIDType] = fileID;
                    }
                }
                // If serialization produced no content, the save is abandoned before anything is
                // sent, though the goods link changes above stay pending.
                if (dr["FileContent"] == null || dr["FileContent"] == System.DBNull.Value)
                {
                    Helper.MsgInformation("文件内容生成失败，请稍候尝试保存!");
                    return;
                }
                // History is taken before AcceptChanges because the diff must still see dsFileBL's
                // pending changes. Swapping these two lines would record nothing.
                DataSet dsDataHistory = Helper.GetDataHistory(dsFileBL, "FileBL", fileID, "");
                dsFileBL.AcceptChanges();
                // needNewBLNo tells the service whether the BL number was newly issued. On
                // success, fileID is reread from the saved row, the flag is cleared, mode becomes
                // "M" so later saves update this record, and only then is the history written.
                if (WebServicesLayer.SaveJobFileBL(ref dsJobFile, ref dsJobGoods, needNewBLNo))
                {
                    fileID = Helper.GetDBString(dsJobFile.Tables["JobFile"].Rows[0]["JobFileID"]);
                    needNewBLNo = false;
                    dsJobFile.AcceptChanges();
                    mode = "M";
                    WebServicesLayer.SaveDataHistory(dsDataHistory);
                    Helper.MsgInformation("Message.Save.OK");
                }
                else
                    Helper.MsgError("保存失败，请重启再尝试！");
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UBClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A confirmation appears only when saving is allowed. Answering Yes saves first;
                // any other answer closes without saving.
                if (UBSave.Enabled == true)
                {
                    if (Helper.MsgConfirm("Message.IsSave") == DialogResult.Yes)
                        UBSave_Click(sender, e);
                }
                // Closing always notifies the job's principal (when one is set) and each
                // co-principal row not marked deleted, whether or not the user chose to save.
                string principal = GHelper.GetDBString(dsJob.Tables["Job"].Rows[0]["Principal"]);
                if (principal != "")
                    WebServicesLayer.NewNotice(principal, "", "Normal", "确认提单", string.Format("客户已核对了作业号为：{0} 的提单！", this.UTEJobID.Value), this.UTEJobID.Text, "", "", "", false, frmMain.operatorID);
                // The co-principal query quotes the job ID the same way as the goods query,
                // doubling single quotes.
                DataSet dsCoPrincipal = WebServicesLayer.GetJobCoPrincipalByCondition(string.Format(" WHERE JobID='{0}'", Convert.ToString(this.UTEJobID.Value).Replace("'", "''")));
                string coPrincipalID;
                foreach (DataRow drCoPrincipal in dsCoPrincipal.Tables[0].Rows)
                {
                    if (drCoPrincipal.RowState != DataRowState.Deleted)
                    {
                        coPrincipalID = GHelper.GetDBString(drCoPrincipal["CoPrincipalID"]);
                        WebServicesLayer.NewNotice(coPrincipalID, "", "Normal", "确认提单", string.Format("客户已核对了作业号为：{0} 的提单！", this.UTEJobID.Value), this.UTEJobID.Text, "", "", "", false, frmMain.operatorID);
                    }
                }
                // Setting DialogResult to OK is what closes the dialog; the caller sees OK after
                // any close through this button.
                this.DialogResult = DialogResult.OK; //关闭
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 选择报运的货物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UBSelectGoods_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog receives the file ID, the file type through parm1, and the same
                // dsJobGoods instance, so its selection starts from the current links.
                frmFileBLGoodsSelect form = new frmFileBLGoodsSelect();
                form.fileID = fileID;
                form.parm1 = fileType;
                form.dsJobGoods = dsJobGoods;
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    // Pending grid edits are committed first so that the Select cells read below
                    // hold their final values.
                    form.UGGoods.UpdateData();
                    // Each cargo editor is recomputed from the selected grid rows, replacing any
                    // manual edits in those fields.
                    this.UTEContainerNo.Text = GetContainerNo(form.UGGoods);
                    this.UTEGrossWeight.Text = GetGoodsWeight(form.UGGoods);
                    this.UTEMeasurement.Text = GetGoodsMeasurement(form.UGGoods);
                    this.UTEPieces.Text = GetGoodsPiece(form.UGGoods);
                    this.UTETotal.Text = GetGoodsContainerTotal(form.UGGoods);
                    // The goods description is rebuilt only for files that are not HouseBL; for
                    // house bills the typed description stays.
                    if (fileType != "HouseBL")
                        this.UTEGoodsDesc.Text = GetGoodsDesc(form.UGGoods);
                    string jobGoodsID = "";
                    DataRow[] drJobGoods;
                    // Links are synced one row at a time through JobGoodsID. A row found exactly
                    // once is linked when selected. When unselected, it is unlinked only if it
                    // currently points to this file, so links to other files stay untouched.
                    foreach (UltraGridRow ugJobGoods in form.UGGoods.Rows)
                    {
                        jobGoodsID = ugJobGoods.Cells["JobGoodsID"].Text;
                        drJobGoods = dsJobGoods.Tables["JobGoods"].Select("JobGoodsID='" + jobGoodsID + "'");
                        if (drJobGoods.Length == 1)
                        {
                            if ((ugJobGoods.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugJobGoods.Cells["Select"].Value)))
                            {
                                if (Helper.GetDBString(drJobGoods[0][form.fileIDType]) == fileID)
                                    drJobGoods[0][form.fileIDType] = System.DBNull.Value;
                            }
                            else
                            {
                                drJobGoods[0][form.fileIDType] = fileID;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        #endregion
        #region 功能函数
        /// <summary>
        /// 取得货物描述前缀
        /// </summary>
        /// <param name="ds"></param>
        private string GetGoodsDesc(UltraGrid ug)
        {
            try
            {
                string goodsDesc = this.UTEGoodsDesc.Text;
                // The first two lines are taken to be a previously generated header and are
                // dropped, keeping the text from the second line break on. For
                // "H1\r\nH2\r\nBOXES", the result is "\r\nBOXES".
                int offset = goodsDesc.IndexOf("\r\n", 0);
                // Text with no line break is returned unchanged, with no header added. Text with
                // exactly one break becomes a bare "\r\n" below the new header.
                if (offset < 0)
                    return goodsDesc;
                else
                {
                    offset = goodsDesc.IndexOf("\r\n", offset + 2);
                    if (offset < 0)
                        goodsDesc = "\r\n";
                    else
                        goodsDesc = goodsDesc.Remove(0, offset);
                }
                // The new header starts with a fixed first line, followed by one count for each
                // container size.
                string containerSize = "SHIPPER'S LOAD COUNT AND SEAL\r\n";
                Hashtable containerSizeCount = new Hashtable();
                string sizeKey;
                int numTmp;
                foreach (UltraGridRow ugContainer in ug.Rows)
                {
                    if ((ugContainer.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugContainer.Cells["Select"].Value)))
                        continue;
                    // Selected rows with no ContainerSizeID are left out of the size counts.
                    if (ugContainer.Cells["ContainerSizeID"].Value == DBNull.Value)
                    {
                        continue;
                    }
                    else
                    {
                        sizeKey = ugContainer.Cells["ContainerSizeID"].Text;
                    }
                    // Counts are kept per size key; each repeat increments the stored count.
                    if (!containerSizeCount.Contains(sizeKey))
                        containerSizeCount.Add(sizeKey, 1);
                    else
                    {
                        numTmp = Convert.ToInt32(containerSizeCount[sizeKey]);
                        numTmp++;
                        containerSizeCount[sizeKey] = numTmp;
                    }
                }
                // Hashtable enumeration order is not insertion order, so the order of sizes can
                // vary. With sizes A, A and B, the line becomes " 2XA 1XBCONTAINERS S.T.C.", with
                // no space before the suffix.
                foreach (string key in containerSizeCount.Keys)
                {
                    containerSize += " " + containerSizeCount[key].ToString() + "X" + key;
                }
                containerSize += "CONTAINERS S.T.C.";
                goodsDesc = containerSize + goodsDesc;
                return goodsDesc;
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 取得所有符合条件的货物件数，件数单位统计
        /// </summary>
        /// <param name="ds"></param>
        private string GetGoodsContainerTotal(UltraGrid ug)
        {
            try
            {
                // The job is fetched again from the service on every call instead of reusing
                // dsJob. A missing job yields an empty total.
                DataSet ds = WebServicesLayer.GetJobByJobID(UTEJobID.Text);
                if (ds == null || ds.Tables["Job"].Rows.Count <= 0) return "";
                string goodsTotalDesc = "";
                string transitMode = GHelper.GetDBString(ds.Tables["Job"].Rows[0]["TransitModeID"]);
                string transitType = GHelper.GetDBString(ds.Tables["Job"].Rows[0]["TransitTypeID"]);
                // Only sea FCL jobs are totalled by container. Every other combination is totalled
                // by pieces through GetGoodsPiece.
                if ((transitMode == "FCL") && (transitType == "Sea"))
                {
                    Hashtable containerSizeCount = new Hashtable();
                    string sizeKey;
                    int numTmp;
                    foreach (UltraGridRow ugContainer in ug.Rows)
                    {
                        if ((ugContainer.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugContainer.Cells["Select"].Value)))
                            continue;
                        // The size text is used as the key even when it is empty, so selected rows
                        // without a size are still counted, under an empty key.
                        sizeKey = ugContainer.Cells["ContainerSizeID"].Text;
                        if (!containerSizeCount.ContainsKey(sizeKey))
                            containerSizeCount.Add(sizeKey, 1);
                        else
                        {
                            numTmp = Convert.ToInt32(containerSizeCount[sizeKey]);
                            numTmp++;
                            // Removing and adding again simply replaces the stored count with the
                            // incremented value.
                            containerSizeCount.Remove(sizeKey);
                            containerSizeCount.Add(sizeKey, numTmp);
                        }
                    }
                    // The counts are joined with commas; for example, two A and one B give
                    // "TOTAL:2XA,1XB CONTAINER(S) ONLY". With nothing selected, the result stays
                    // an empty string.
                    foreach (string key in containerSizeCount.Keys)
                    {
                        if (goodsTotalDesc != "")
                            goodsTotalDesc += ",";
                        goodsTotalDesc = goodsTotalDesc + containerSizeCount[key] + "X" + key;
                    }
                    if (goodsTotalDesc != "")
                    {
                        goodsTotalDesc = "TOTAL:" + goodsTotalDesc;
                        goodsTotalDesc = goodsTotalDesc + " CONTAINER(S) ONLY";
                    }
                }
                else
                    goodsTotalDesc = string.Format("TOTAL:{0} ONLY", GetGoodsPiece(ug));
                return goodsTotalDesc;
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 取得所有符合条件的货物件数，件数单位统计
        /// </summary>
        /// <param name="ds"></param>
        private string GetGoodsPiece(UltraGrid ug)
        {
            try
            {
                string goodsTotalDesc = "";
                Hashtable packTypeNumber = new Hashtable();
                string packTypeString;
                decimal goodsPieceDecimal;
                decimal numTmp;
                foreach (UltraGridRow ugGoods in ug.Rows)
                {
                    if ((ugGoods.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugGoods.Cells["Select"].Value)))
                        continue;
                    packTypeString = ugGoods.Cells["PackTypeID"].Text;
                    // A missing Piece value counts as 0, but the pack type is still added as a
                    // key.
                    goodsPieceDecimal = ugGoods.Cells["Piece"].Value == System.DBNull.Value ? 0 : Convert.ToDecimal(ugGoods.Cells["Piece"].Value);
                    // Pieces are summed per PackTypeID text; rows with the same pack type merge
                    // into one entry.
                    if (!packTypeNumber.ContainsKey(packTypeString))
                        packTypeNumber.Add(packTypeString, goodsPieceDecimal);
                    else
                    {
                        numTmp = Convert.ToDecimal(packTypeNumber[packTypeString]);
                        numTmp += goodsPieceDecimal;
                        packTypeNumber.Remove(packTypeString);
                        packTypeNumber.Add(packTypeString, numTmp);
                    }
                }
                foreach (string key in packTypeNumber.Keys)
                {
                    if (goodsTotalDesc != "")
                        goodsTotalDesc += "/";
                    // Entries are joined with "/" in Hashtable order. Decimal formatting keeps the
                    // scale of the source values, so 10.00 plus 5.00 prints as "15.00 CTNS".
                    goodsTotalDesc = goodsTotalDesc + packTypeNumber[key] + " " + key;
                }
                return goodsTotalDesc;
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 取得所有选中行的货物重量，以KGS为单位
        /// </summary>
        /// <param name="ds"></param>
        private string GetGoodsWeight(UltraGrid ug)
        {
            try
            {
                decimal goodsWeightTotal = 0;
                foreach (UltraGridRow ugGoods in ug.Rows)
                {
                    if ((ugGoods.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugGoods.Cells["Select"].Value)))
                        continue;
                    // Missing weights count as 0. With selected weights 1200.5 and 300 the result
                    // is "1500.5 KGS", and with nothing selected it is "0 KGS".
                    goodsWeightTotal += (ugGoods.Cells["GrossWeight"].Value == System.DBNull.Value) ? 0 : Convert.ToDecimal(ugGoods.Cells["GrossWeight"].Value);
                }
                return goodsWeightTotal.ToString() + " KGS";
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 取得所有选中行的货物体积，以CBM为单位
        /// </summary>
        /// <param name="ds"></param>
        private string GetGoodsMeasurement(UltraGrid ug)
        {
            try
            {
                decimal goodsMeasurementTotal = 0;
                foreach (UltraGridRow ugGoods in ug.Rows)
                {
                    if ((ugGoods.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugGoods.Cells["Select"].Value)))
                        continue;
                    // Missing measurements count as 0. The sum is printed with its decimal scale
                    // and the " CBM" suffix, for example "20.5 CBM".
                    goodsMeasurementTotal += (ugGoods.Cells["Measurement"].Value == System.DBNull.Value) ? 0 : Convert.ToDecimal(ugGoods.Cells["Measurement"].Value);
                }
                return goodsMeasurementTotal.ToString() + " CBM";
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 获取符合条件的集装箱
        /// </summary>
        /// <param name="ds"></param>
        private string GetContainerNo(UltraGrid ug)
        {
            try
            {
                // A fixed header line comes first, then one line per selected row ending in
                // "\r\n". A row with number C1, seal S1, size A, 10 CTNS, 1200 kg and 20 cbm adds
                // "C1/S1/A/10CTNS/1200KGS/20CBM".
                string containerNo = "CNTR/SEALNO/SIZE\r\n";
                foreach (UltraGridRow ugGoods in ug.Rows)
                {
                    if ((ugGoods.Cells["Select"].Value == null) || (!Convert.ToBoolean(ugGoods.Cells["Select"].Value)))
                        continue;
                    // Cell Text is concatenated directly, so an empty cell leaves an empty slot
                    // between the slashes.
                    containerNo += ugGoods.Cells["ContainerNumber"].Text + "/" + ugGoods.Cells["SealNumber"].Text + "/" + ugGoods.Cells["ContainerSizeID"].Text + "/" + ugGoods.Cells["Piece"].Text + ugGoods.Cells["PackTypeID"].Text
                        + "/" + ugGoods.Cells["GrossWeight"].Text + "KGS/" + ugGoods.Cells["Measurement"].Text + "CBM" + "\r\n";
                }
                return containerNo;
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 获取报表数据
        /// </summary>
        /// <returns></returns>
        public void PrepareData()
        {
            try
            {
                // The File table is copied, so the report-only changes below never reach dsFileBL
                // or the saved content.
                dsReport = new DataSet();
                dsReport.Tables.Add(dsFileBL.Tables["File"].Copy());
                DataRow dr = dsReport.Tables["File"].Rows[0];
                string containerNo = Helper.GetDBString(dr["ContainerNo"]);
                string shippingMark = Helper.GetDBString(dr["ShippingMark"]);
                string goodsDesc = Helper.GetDBString(dr["GoodsDesc"]);
                string pieces = Helper.GetDBString(dr["Pieces"]);
                string grossWeight = Helper.GetDBString(dr["GrossWeight"]);
                string measurement = Helper.GetDBString(dr["Measurement"]);
                string total = Helper.GetDBString(dr["Total"]);
                // Lines are counted by splitting on carriage returns. "H\r\nR1\r\nR2\r\n" gives
                // four parts, because the trailing break produces a last part.
                int countContainerNo = containerNo.Split('\r').Length;
                int countShippingMark = shippingMark.Split('\r').Length;
                int countGoodsDesc = goodsDesc.Split('\r').Length;
                // CRVessel is rebuilt from the stored columns, so a report prints the current
                // vessel, voyage and POL.
                dr["CRVessel"] = Helper.GetDBString(dr["Vessel"]) + "     " + Helper.GetDBString(dr["VoyNo"]) + "     " + Helper.GetDBString(dr["POL"]);
                // Each other cargo column gets one leading line break per container-text break. In
                // the four-part example, three breaks are prepended, pushing those fields down by
                // three lines. Total is not shifted.
                for (int i = 0; i < (countContainerNo - 1); i++)
                {
                    shippingMark = "\r\n" + shippingMark;
                    goodsDesc = "\r\n" + goodsDesc;
                    pieces = "\r\n" + pieces;
                    grossWeight = "\r\n" + grossWeight;
                    measurement = "\r\n" + measurement;
                }
                // A house bill with no BL number prints the job ID in the BLNo field, in the
                // report copy only.
                if (fileType == "HouseBL")
                {
                    if (Helper.GetDBString(dr["BLNo"]) == "")
                        dr["BLNo"] = UTEJobID.Text;
                }
                // Without the attachment option, the shifted text goes into the main columns.
                if (!isNeedAttachment)
                {
                    dr["ShippingMark"] = shippingMark;
                    dr["GoodsDesc"] = goodsDesc;
                    dr["Pieces"] = pieces;
                    dr["GrossWeight"] = grossWeight;
                    dr["Measurement"] = measurement;
                }
                else
                {
                    // With the attachment option, the main body shows only "SEE ATTACHMENT" and
                    // blank fields, while the full text moves to the "1"-suffixed columns that the
                    // template can place on another page.
                    dr["ContainerNo"] = "SEE ATTACHMENT";
                    dr["ShippingMark"] = "";
                    dr["GoodsDesc"] = "";
                    dr["Pieces"] = "";
                    dr["GrossWeight"] = "";
                    dr["Measurement"] = "";
                    dr["Total"] = "";
                    // These columns do not exist in the copied table, so they must be added before
                    // the row cells are set. Calling this twice on the same dsReport would fail,
                    // but PrepareData builds a new dsReport each time.
                    dsReport.Tables["File"].Columns.Add("ContainerNo1", typeof(string));
                    dsReport.Tables["File"].Columns.Add("ShippingMark1", typeof(string));
                    dsReport.Tables["File"].Columns.Add("GoodsDesc1", typeof(string));
                    dsReport.Tables["File"].Columns.Add("Pieces1", typeof(string));
                    dsReport.Tables["File"].Columns.Add("GrossWeight1", typeof(string));
                    dsReport.Tables["File"].Columns.Add("Measurement1", typeof(string));
                    dsReport.Tables["File"].Columns.Add("Total1", typeof(string));
                    dr["ContainerNo1"] = containerNo;
                    dr["ShippingMark1"] = shippingMark;
                    dr["GoodsDesc1"] = goodsDesc;
                    dr["Pieces1"] = pieces;
                    dr["GrossWeight1"] = grossWeight;
                    dr["Measurement1"] = measurement;
                    dr["Total1"] = total;
                    // The report copy's changes are accepted so the data source holds no pending
                    // row edits.
                    dsReport.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        #endregion
        #region 打印处理
        private void UDDBPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Printing needs a template ID because it names the .rpx file.
                if (Helper.GetDBString(((ComboBoxTool)this.UTM.Tools["Template"]).Value) == "") //请在下拉选项中选择或输入模板!
                {
                    Helper.MsgInformation("Message.NeedSelectTemplate");
                    return;
                }
                // When saving is allowed, printing saves first, which persists the file and shows
                // the save message. Otherwise BuildFileData alone refreshes dsFileBL from the
                // editors.
                if (UBSave.Enabled == true)
                    UBSave_Click(null, null);
                else
                    BuildFileData();
                // Template files are looked up under startupPath\Templates, named by TemplateID
                // plus ".rpx"; a missing file stops the print with a message.
                string templateFileName = System.IO.Path.Combine(System.IO.Path.Combine(frmMain.startupPath, "Templates"), ((ComboBoxTool)this.UTM.Tools["Template"]).Value.ToString() + ".rpx");
                if (!System.IO.File.Exists(templateFileName))
                {
                    Helper.MsgInformation("指定的模版文件没有找到！");
                    return;
                }
                DataDynamics.ActiveReports.ActiveReport rpt = new DataDynamics.ActiveReports.ActiveReport();
                // The layout is loaded before PrepareData, but the data is bound only in the print
                // branch or handed to the preview form.
                rpt.LoadLayout(templateFileName);
                PrepareData();
                //先判断是否需要弹出调整适应模板
                if (UTM.OptionSets["OSAdjustTemplate"].SelectedTool != null && UTM.OptionSets["OSAdjustTemplate"].SelectedTool.Key == "AdjustTemplate")
                {
                    // In adjust mode, the designer form gets the report data, the template and the
                    // print flags, and this handler returns without printing.
                    frmTemplateTmpDesigner frmAT = new frmTemplateTmpDesigner();
                    frmAT.Ds = dsReport;
                    frmAT.Dm = "File";
                    string adjustedTemplateFileName = System.IO.Path.Combine(System.IO.Path.Combine(frmMain.startupPath, "Templates"), fileID + ".rpx");
                    // An adjusted template named after this fileID is preferred whenever it exists
                    // and fileID is set. Otherwise the selected template is used.
                    if (System.IO.File.Exists(adjustedTemplateFileName) && fileID != null && fileID != "")//如果已经调整过，则采用新的模板
                        frmAT.templateFileName = adjustedTemplateFileName;
                    else
                        frmAT.templateFileName = templateFileName;//采用默认的模板
                    frmAT.jobFileID = fileID;
                    frmAT.isNeedAttachment = isNeedAttachment;
                    if (UTM.OptionSets["OSPrintOption"].SelectedTool != null && UTM.OptionSets["OSPrintOption"].SelectedTool.Key == "FillPrint")
                        frmAT.isFillPrint = true;
                    else
                        frmAT.isFillPrint = false;
                    if (UTM.OptionSets["OSPrintOption"].SelectedTool != null && UTM.OptionSets["OSPrintOption"].SelectedTool.Key == "TelexRelease")
                        frmAT.isTelexRelease = true;
                    else
                        frmAT.isTelexRelease = false;
                    frmAT.ShowDialog(this);
                    return;
                }
                // FillPrint hides every Picture control and every control bound to CheckNotes, but
                // only in the Detail section; other sections print unchanged.
                if (UTM.OptionSets["OSPrintOption"].SelectedTool != null && UTM.OptionSets["OSPrintOption"].SelectedTool.Key == "FillPrint")
                {
                    foreach (DataDynamics.ActiveReports.ARControl arc in rpt.Sections["Detail"].Controls)
                    {
                        if (arc.GetType() == typeof(DataDynamics.ActiveReports.Picture))
                            arc.Visible = false;
                        if (arc.DataField == "CheckNotes")
                            arc.Visible = false;
                    }
                }
                // TelexRelease shows the control named LBLTelexRelease and hides the CheckNotes
                // field. FillPrint and TelexRelease share the OSPrintOption set, so only one of
                // them applies.
                if (UTM.OptionSets["OSPrintOption"].SelectedTool != null && UTM.OptionSets["OSPrintOption"].SelectedTool.Key == "TelexRelease")
                {
                    foreach (DataDynamics.ActiveReports.ARControl arc in rpt.Sections["Detail"].Controls)
                    {
                        if (arc.Name == "LBLTelexRelease")
                        {
                            arc.Visible = true;
                        }
                        else if (arc.DataField == "CheckNotes")
                            arc.Visible = false;
                    }
                }
                // Preview hands the report, the data and the attachment flag to frmRPTFileBL.
                // Otherwise the report is run here with "File" as the data member.
                if (UTM.OptionSets["OSPreview"].SelectedTool != null && UTM.OptionSets["OSPreview"].SelectedTool.Key == "Preview")
                {
                    frmRPTFileBL frm = new frmRPTFileBL();
                    frm.SetReport(rpt, dsReport, isNeedAttachment);
                    frm.ShowDialog(this);
                }
                else
                {
                    rpt.DataSource = dsReport;
                    rpt.DataMember = "File";
                    rpt.Run();
                    // Without the attachment option, a two-page result loses its second page
                    // before printing; other page counts are printed as they are.
                    if (!isNeedAttachment && rpt.Document.Pages.Count == 2)
                        rpt.Document.Pages.Remove(rpt.Document.Pages[1]);
                    rpt.Document.Print();
                }
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        #endregion
        #region 修改自己的打印选项
        private void UTM_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // Each branch compares the option set's selected tool with the clicked key to
                // decide whether the click turned that option on or off.
                switch (e.Tool.Key)
                {
                    case "FillPrint":
                    case "TelexRelease":
                        {
                            if (UTM.OptionSets["OSPrintOption"].SelectedTool != null && UTM.OptionSets["OSPrintOption"].SelectedTool.Key == e.Tool.Key)
                            {
                                // Turning on fill or telex printing fetches a new BL number for
                                // the job, only when the BL number is blank, and flags it as not
                                // yet saved.
                                if (UTEBLNo.Text == "")
                                {
                                    UTEBLNo.Text = WebServicesLayer.NewBLNo(UTEJobID.Text);
                                    needNewBLNo = true;
                                }
                            }
                            else
                            {
                                // Turning the option off clears the number only while it is still
                                // unsaved. After a successful save, needNewBLNo is false and the
                                // number stays.
                                if (needNewBLNo)
                                {
                                    UTEBLNo.Text = "";
                                    needNewBLNo = false;
                                }
                            }
                            break;
                        }
                    case "PrintAttachment":
                        {
                            // The attachment flag simply follows the PrintAttachment button's
                            // selected state in the OSAttachment set.
                            if (UTM.OptionSets["OSAttachment"].SelectedTool != null && UTM.OptionSets["OSAttachment"].SelectedTool.Key == e.Tool.Key)
                                isNeedAttachment = true;
                            else
                                isNeedAttachment = false;
                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// The history viewer is opened with the same "FileBL" type and fileID that Save passes to
        /// Helper.GetDataHistory.
        /// </summary>
        private void UBViewHistory_Click(object sender, System.EventArgs e)
        {
            frmDataHistoryViewer frm = new frmDataHistoryViewer();
            frm.parm1 = "FileBL";
            frm.parm2 = fileID;
            frm.ShowDialog();
        }
        #endregion
    }
}
