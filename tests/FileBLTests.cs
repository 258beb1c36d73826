/*
 * Drives the B/L file form end to end against the BackEnd data file: each test opens the form for
 * a seeded file, acts by raising its handlers by name or clicking tools of the print drop-down,
 * then checks editors, stored rows and the messages shown. Helpers build the form, click
 * popup-menu tools, read persisted rows and capture one print as the lines of the file it adds to
 * the Prints folder. Print options are state tools in the form's toolbars manager, so a second
 * click undoes the first; tests that toggle several options depend on their click order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DormeVan.Common;
using DormeVan.Service;
using DormeVan.WinCargo;
using DormeVan.WinCargoCoagent;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    public class FileBLTests : TestBase
    {
        /// <summary>
        /// Set by the Pick answer to the goods grid as it opened, before any tick changes, as
        /// JobGoodsID=Select pairs joined by commas, e.g. "JG0001=False,JG0002=False".
        /// </summary>
        private string ticksShown;

        // The B/L form as the order form's B/L check builds it, shown beside the main window.
        private frmCargoCustomerMngFileBL Open(string fileID = "JF0001", string type = "HouseBL", string order = "OF20260101001")
        {
            frmCargoCustomerMngFileBL bl = new frmCargoCustomerMngFileBL { fileID = fileID, mode = "M", parm1 = type, parm2 = order };
            bl.Show(main);
            return bl;
        }

        private static ContextMenuStrip Menu(frmCargoCustomerMngFileBL bl)
        {
            // GetPopupMenu caches by key, so each call returns the same menu, kept in step with
            // the option sets; its items are named by tool key.
            return Get<UltraToolbarsManager>(bl, "UTM").GetPopupMenu("PMPrintOption");
        }

        // Clicks a tool of the print button's drop-down.
        private static void Click(frmCargoCustomerMngFileBL bl, string tool)
        {
            // Items[tool] finds the item by Name, the tool key; a state item's click changes its
            // option set before ToolClick, so the form already sees the new state.
            Menu(bl).Items[tool].PerformClick();
        }

        private static string Field(Form form, string editor)
        {
            return Get<UltraTextEditor>(form, editor).Text;
        }

        private static DataRow Stored(string table, string id)
        {
            // Reads the persisted row, not the form's copy; Rows[0] throws when no row has that
            // id.
            return BackEnd.SelectBy(table, table + "ID", id).Tables[0].Rows[0];
        }

        // The lines of the one print that act makes (the printer stand-in's new file, removed after reading).
        private static List<string> Print(Action act)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Prints");
            Directory.CreateDirectory(folder);
            string[] before = Directory.GetFiles(folder);
            act();
            // Single fails the test unless act wrote exactly one new file, so a print that writes
            // nothing or writes twice is caught here.
            string file = Directory.GetFiles(folder).Except(before).Single();
            List<string> lines = File.ReadAllLines(file).ToList();
            // Deleting the capture keeps the folder from growing across prints and runs.
            File.Delete(file);
            return lines;
        }

        // The user in the goods dialog: the rows as they came (id=ticked), then the given ticks, then OK.
        private Func<Form, DialogResult> Pick(params bool[] ticks)
        {
            return f =>
            {
                UltraGrid grid = ((frmFileBLGoodsSelect)f).UGGoods;
                ticksShown = string.Join(",", grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["JobGoodsID"].Text + "=" + r.Cells["Select"].Value));
                // Ticks go row by row from the top; rows past the given ticks keep their state, so
                // Pick(false) unticks only the first row.
                for (int i = 0; i < ticks.Length; i++)
                    grid.Rows[i].Cells["Select"].Value = ticks[i];
                return DialogResult.OK;
            };
        }

        [Fact]
        public void BLCheckOpensTheFileWithItsContentAndTemplates()
        {
            frmCargoCustomerMng order = main.OpenOrder("OF20260101001");
            UltraGrid files = Get<UltraGrid>(order, "UGJobFile");
            // The first row of the files grid is made active; the assertions below expect the B/L
            // check to open it as JF0001.
            files.ActiveRow = files.Rows[0];
            frmCargoCustomerMngFileBL bl = null;
            // The answer keeps the B/L form and cancels it; its editors can still be read
            // afterwards.
            Answer(f => { bl = (frmCargoCustomerMngFileBL)f; return DialogResult.Cancel; });
            Raise(order, "UBBLCheck_Click");

            Assert.Equal(new object[] { "JF0001", "M", "HouseBL" }, new object[] { bl.fileID, bl.mode, bl.parm1 });
            Assert.Equal("J001", Field(bl, "UTEJobID"));
            // Opening fetches no B/L number; FillPrint and TelexRelease do.
            Assert.Equal("", Field(bl, "UTEBLNo"));
            Assert.Equal("SHANGHAI HUASHENG TRADING CO., LTD.\r\nNO.88 LAIFANG ROAD, SONGJIANG, SHANGHAI, CHINA", Field(bl, "UTEShipper"));
            Assert.Equal("COSCO HARMONY", Field(bl, "UTEVessel"));
            Assert.Equal("500 CTNS/20 PLTS", Field(bl, "UTEPieces"));
            Assert.Equal("请核对品名", Field(bl, "UTECheckNotes"));
            ComboBoxTool template = (ComboBoxTool)Get<UltraToolbarsManager>(bl, "UTM").Tools["Template"];
            Assert.Equal(new object[] { "BL", "BL2" }, template.ValueList.ValueListItems.Cast<ValueListItem>().Select(i => i.DataValue).ToArray());
            Assert.Equal("BL", template.Value);
            // A file with containers gets a read-only container block and total; the LCL file
            // JF0002 shows CFS/CFS and leaves both editable.
            Assert.True(Get<UltraTextEditor>(bl, "UTEContainerNo").ReadOnly);
            Assert.True(Get<UltraTextEditor>(bl, "UTETotal").ReadOnly);

            frmCargoCustomerMngFileBL lcl = Open("JF0002", "HouseBL", "OF20260101002");
            Assert.Equal("CFS/CFS", Field(lcl, "UTEContainerNo"));
            Assert.False(Get<UltraTextEditor>(lcl, "UTEContainerNo").ReadOnly);
            Assert.False(Get<UltraTextEditor>(lcl, "UTETotal").ReadOnly);
        }

        [Fact]
        public void SelectedGoodsFillTheGoodsBlockAndAreLinkedToTheBL()
        {
            // As a master B/L, the picked goods are linked through MasterBLFileID, which the end
            // of this test checks.
            frmCargoCustomerMngFileBL bl = Open(type: "MasterBL");
            Answer(Pick(true, true));
            Raise(bl, "UBSelectGoods_Click");
            // Nothing is ticked at first; with both goods picked the block lists a header and one
            // line per container, and the totals add up: 8000.5 + 12000 = 20000.5 KGS, 28.5 + 65 =
            // 93.5 CBM.
            Assert.Equal("JG0001=False,JG0002=False", ticksShown);
            Assert.Equal("CNTR/SEALNO/SIZE\r\nCBHU1234567/SL0001/20GP/500CTNS/8000.5KGS/28.5CBM\r\nTGHU7654321/SL0002/40HQ/20PLTS/12000KGS/65CBM\r\n", Field(bl, "UTEContainerNo"));
            Assert.Equal("20000.5 KGS", Field(bl, "UTEGrossWeight"));
            Assert.Equal("93.5 CBM", Field(bl, "UTEMeasurement"));

            Get<UltraTextEditor>(bl, "UTEGoodsDesc").Text = "LADIES' GARMENTS\n(TYPED)\nHS CODE 6204\nPO NO.2026-001"; // line breaks as typed
            Answer(Pick(false));
            Raise(bl, "UBSelectGoods_Click");
            // The second pick opens with both goods ticked, so the first choice was kept.
            Assert.Equal("JG0001=True,JG0002=True", ticksShown);
            // Only JG0002 (20 PLTS, one 40HQ) stays ticked, so pieces, total and the description
            // header are rebuilt from it alone; of the typed description only the last two lines
            // remain.
            Assert.Equal("20 PLTS", Field(bl, "UTEPieces"));
            Assert.Equal("TOTAL:1X40HQ CONTAINER(S) ONLY", Field(bl, "UTETotal"));
            Assert.Equal("SHIPPER'S LOAD COUNT AND SEAL\r\n 1X40HQCONTAINERS S.T.C.\r\nHS CODE 6204\r\nPO NO.2026-001", Field(bl, "UTEGoodsDesc"));
            Raise(bl, "UBSave_Click");
            // JG0001 was unticked and saving unlinks it; ToString turns a DBNull into "".
            Assert.Equal("", Stored("JobGoods", "JG0001")["MasterBLFileID"].ToString());
            Assert.Equal("JF0001", Stored("JobGoods", "JG0002")["MasterBLFileID"]);
        }

        [Fact]
        public void SaveStoresTheConfirmedFileLinksFreeGoodsAndClaimsTheNumber()
        {
            frmCargoCustomerMngFileBL bl = Open();
            Get<UltraTextEditor>(bl, "UTEConsignee").Text = "XYZ TRADING LLC";
            // FillPrint fetches the next number, DVSHA261001; saving claims it, which is why
            // NewBLNo for job J001 then gives DVSHA261002.
            Click(bl, "FillPrint");
            Raise(bl, "UBSave_Click");

            Assert.Equal(new[] { "保存成功！" }, shown);
            DataRow file = Stored("JobFile", "JF0001");
            Assert.Equal(new object[] { "Confirmed", "DVSHA261001" }, new[] { file["JobFileStatusID"], file["FileNo"] });
            // FileContent is read back through Helper.GetDBDataSet; its File table holds the saved
            // fields with the claimed number.
            DataRow content = Helper.GetDBDataSet(file["FileContent"]).Tables["File"].Rows[0];
            Assert.Equal(new object[] { "XYZ TRADING LLC", "DVSHA261001" }, new[] { content["Consignee"], content["BLNo"] });
            // A house B/L links both seeded goods rows through HouseBLFileID without any pick.
            Assert.Equal("JF0001", Stored("JobGoods", "JG0001")["HouseBLFileID"]);
            Assert.Equal("JF0001", Stored("JobGoods", "JG0002")["HouseBLFileID"]);
            // The Consignee change is logged as history under FileBL and JF0001.
            Assert.Contains(WebServicesLayer.GetDataHistoryByKey("FileBL", "JF0001").Tables[0].Select(),
                r => (string)r["ColumnName"] == "Consignee" && (string)r["NewValue"] == "XYZ TRADING LLC");
            Assert.Equal("DVSHA261002", WebServicesLayer.NewBLNo("J001"));
        }

        [Fact]
        public void CloseAsksToSaveAndNoticesThePrincipals()
        {
            frmCargoCustomerMngFileBL bl = Open();
            // The one answer says Yes to the save question, so the save runs and its message
            // follows.
            Answer(Press(DialogResult.Yes));
            Raise(bl, "UBClose_Click");

            Assert.Equal(new[] { "数据可能已修改，是否保存？", "保存成功！" }, shown);
            Assert.Equal("Confirmed", Stored("JobFile", "JF0001")["JobFileStatusID"]);
            // Confirming sends one notice per receiver, P01, P02 and S02 in that order, each with
            // the same text naming job J001.
            DataRow[] notices = BackEnd.Select("Notice", "Title='确认提单'").Tables[0].Select();
            Assert.Equal(new[] { "P01", "P02", "S02" }, notices.Select(n => (string)n["ReceiverID"]));
            Assert.All(notices, n => Assert.Equal("客户已核对了作业号为：J001 的提单！", n["Content"]));
            Assert.Equal(DialogResult.OK, bl.DialogResult);
        }

        [Fact]
        public void FillPrintAndTelexReleaseFetchANumberAndAttachmentSetsTheFlag()
        {
            frmCargoCustomerMngFileBL bl = Open();
            // FillPrint is a state tool: the first click fetches a number, the second turns the
            // option off and empties it.
            Click(bl, "FillPrint");
            Assert.Equal("DVSHA261001", Field(bl, "UTEBLNo"));
            Click(bl, "FillPrint");
            Assert.Equal("", Field(bl, "UTEBLNo"));
            // TelexRelease gets the same number again, as fetching never claims it.
            Click(bl, "TelexRelease");
            Assert.Equal("DVSHA261001", Field(bl, "UTEBLNo"));
            Click(bl, "PrintAttachment");
            // isNeedAttachment is a field of the form read by name; each PrintAttachment click
            // flips it.
            Assert.True(Get<bool>(bl, "isNeedAttachment"));
            Click(bl, "PrintAttachment");
            Assert.False(Get<bool>(bl, "isNeedAttachment"));
        }

        [Fact]
        public void PrintNeedsATemplateAndItsFileAndPreviewShowsTheReport()
        {
            DataSet file = BackEnd.SelectBy("JobFile", "JobFileID", "JF0001");
            file.Tables[0].Rows[0]["TemplateID"] = DBNull.Value;
            // With the stored template cleared, the first print finds none and stops at the
            // warning.
            BackEnd.Save(file);
            frmCargoCustomerMngFileBL bl = Open();
            Raise(bl, "UDDBPrint_Click");
            ToolStripComboBox template = (ToolStripComboBox)Menu(bl).Items["Template"];
            template.SelectedIndex = 1; // BL2: its file is not shipped
            // With BL2 chosen the print first saves the choice, as the stored TemplateID shows,
            // then fails on the missing template file.
            Raise(bl, "UDDBPrint_Click");
            Assert.Equal(new[] { "请在下拉选项中选择或输入模板！", "保存成功！", "指定的模版文件没有找到！" }, shown);
            Assert.Equal("BL2", Stored("JobFile", "JF0001")["TemplateID"]);

            template.SelectedIndex = 0;
            Click(bl, "Preview");
            int pages = 0;
            Answer(Press(DialogResult.OK), f => { pages = ((frmRPTFileBL)f).viewer.Document.Pages.Count; return DialogResult.OK; });
            // Back on BL with Preview on, the print opens the report viewer; its document is
            // expected to have one page, as a plain print does.
            Raise(bl, "UDDBPrint_Click");
            Assert.Equal("提单预览", shown.Last());
            Assert.Equal(1, pages);
        }

        [Fact]
        public void PrintWritesThePagesAndFieldsTheOptionsAskFor()
        {
            frmCargoCustomerMngFileBL bl = Open();
            // PrintAttachment is clicked twice so only FillPrint is on for the third print;
            // TelexRelease is clicked after that for the fourth.
            List<string> plain = Print(() => Raise(bl, "UDDBPrint_Click"));
            Click(bl, "PrintAttachment");
            List<string> attached = Print(() => Raise(bl, "UDDBPrint_Click"));
            Click(bl, "PrintAttachment");
            Click(bl, "FillPrint");
            List<string> fill = Print(() => Raise(bl, "UDDBPrint_Click"));
            Click(bl, "TelexRelease");
            List<string> telex = Print(() => Raise(bl, "UDDBPrint_Click"));

            // Lines read as control name, bound field and printed text split by "|"; a plain print
            // has one page, keeps logo and check notes and has no telex label.
            Assert.Equal(new[] { "=== Page 1 ===" }, plain.Where(l => l.StartsWith("===")));
            Assert.Contains("TXTBLNo|BLNo|J001", plain);
            Assert.Contains("PICLogo||", plain);
            Assert.Contains("TXTCheckNotes|CheckNotes|请核对品名", plain);
            Assert.DoesNotContain(plain, l => l.StartsWith("LBLTelexRelease"));

            // With an attachment the goods move to page 2: page 1 shows SEE ATTACHMENT and empty
            // pieces, while the fields ending in 1 carry the content, line breaks written as \n.
            Assert.Equal(new[] { "=== Page 1 ===", "=== Page 2 ===" }, attached.Where(l => l.StartsWith("===")));
            Assert.Contains("TXTContainerNo|ContainerNo|SEE ATTACHMENT", attached);
            Assert.Contains("TXTPieces|Pieces|", attached);
            Assert.Contains("TXTPieces1|Pieces1|500 CTNS/20 PLTS", attached);
            Assert.Contains("TXTGoodsDesc1|GoodsDesc1|SHIPPER'S LOAD COUNT AND SEAL\\nLADIES' GARMENTS\\nHS CODE 6204\\nPO NO.2026-001", attached);

            // The fill print uses the fetched number and leaves out logo and check notes; the
            // telex print adds its label and keeps the logo.
            Assert.Contains("TXTBLNo|BLNo|DVSHA261001", fill);
            Assert.DoesNotContain(fill, l => l.StartsWith("PICLogo") || l.StartsWith("TXTCheckNotes"));
            Assert.Contains("LBLTelexRelease||TELEX RELEASE", telex);
            Assert.Contains("PICLogo||", telex);
            Assert.DoesNotContain(telex, l => l.StartsWith("TXTCheckNotes"));
        }

        [Fact]
        public void AdjustTemplateSavesThisFilesTemplateAndPrintsFromThere()
        {
            // Saving in the designer writes this per-file copy; the finally block removes it so
            // other tests keep printing from BL.rpx.
            string adjusted = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "JF0001.rpx");
            try
            {
                frmCargoCustomerMngFileBL bl = Open();
                // With AdjustTemplate on, the print opens the template designer, and the capture
                // comes from the designer's own Print button.
                Click(bl, "AdjustTemplate");
                string opened = null;
                Answer(Press(DialogResult.OK), f =>
                {
                    frmTemplateTmpDesigner designer = (frmTemplateTmpDesigner)f;
                    opened = designer.templateFileName;
                    // Hiding TXTCheckNotes is the edit looked for in the print and in the saved
                    // layout.
                    designer.designer.Report.Sections["Detail"].Controls.Find(c => c.Name == "TXTCheckNotes").Visible = false;
                    // Clicked after this answer returns: the save message is a modal of its own.
                    designer.BeginInvoke((Action)delegate
                    {
                        designer.UBSave.PerformClick();
                        designer.UBPrint.PerformClick();
                        designer.DialogResult = DialogResult.OK;
                    });
                    // None keeps the designer open until the queued clicks save, print and close
                    // it with OK.
                    return DialogResult.None;
                });
                List<string> print = Print(() => Raise(bl, "UDDBPrint_Click"));
                // The first adjustment starts from the shared BL.rpx.
                Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "BL.rpx"), opened);
                Assert.Contains("TXTVessel|Vessel|COSCO HARMONY", print);
                Assert.DoesNotContain(print, l => l.StartsWith("TXTCheckNotes"));
                DataDynamics.ActiveReports.ActiveReport saved = new DataDynamics.ActiveReports.ActiveReport();
                saved.LoadLayout(adjusted);
                Assert.False(saved.Sections["Detail"].Controls.Find(c => c.Name == "TXTCheckNotes").Visible);

                // Once the per-file copy exists, the next adjustment opens it instead of BL.rpx.
                Answer(Press(DialogResult.OK), f => { opened = ((frmTemplateTmpDesigner)f).templateFileName; return DialogResult.Cancel; });
                Raise(bl, "UDDBPrint_Click");
                Assert.Equal(adjusted, opened);
            }
            finally
            {
                File.Delete(adjusted);
            }
        }

        [Fact]
        public void HistoryViewerListsTheBLsChanges()
        {
            frmCargoCustomerMngFileBL bl = Open();
            Infragistics.Win.Misc.UltraButton button = Get<Infragistics.Win.Misc.UltraButton>(bl, "UBViewHistory");
            // The history button must lie inside its parent: its right edge between its own width
            // and the parent's client width.
            Assert.InRange(button.Right, button.Width, button.Parent.ClientSize.Width);
            Get<UltraTextEditor>(bl, "UTEConsignee").Text = "XYZ TRADING LLC";
            Raise(bl, "UBSave_Click");
            string[] listed = null;
            // The viewer's grid is read while it is open; it must list one row per logged change,
            // the same count the service returns for FileBL and JF0001.
            Answer(f => { listed = Get<UltraGrid>(f, "UGDataHistory").Rows.Cast<UltraGridRow>().Select(r => r.Cells["ColumnName"].Text).ToArray(); return DialogResult.Cancel; });
            Raise(bl, "UBViewHistory_Click");

            Assert.Contains("Consignee", listed);
            Assert.Equal(WebServicesLayer.GetDataHistoryByKey("FileBL", "JF0001").Tables[0].Rows.Count, listed.Length);
        }
    }
}
