/*
 * Tests GridClass against the stub grid: each test gets its own GridControl and GridView, binds a
 * DataTable, calls GridClass helpers and checks the shown row order, column settings, summary
 * items, bound table values, or what the SortBus and GoodsBus recorders received. Modal message
 * boxes are answered by a WinForms timer in AnswerBoxes, and the key, window and clipboard tests
 * show a form and pump messages. The recorders keep results in static fields, so tests must not
 * overlap, which the assembly attribute ensures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

// WinForms under Mono wants one thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommonAccess.Tests
{
    /// <summary>
    /// 排序业务类：记下 GridClass 传来的 (key, sort, CreateOrModifyId)
    /// </summary>
    public class SortBus
    {
        /// <summary>
        /// Static, so that every SortBus instance a test passes writes to one list; an entry reads
        /// key,sort,id, e.g. "2,1,7" for ID 2 getting sort 1 with id 7.
        /// </summary>
        public static List<string> Calls = new List<string>();
        public void UpdateSort(int key, int sort, int CreateOrModifyId)
        {
            Calls.Add(key + "," + sort + "," + CreateOrModifyId);
        }
    }

    public class Goods
    {
        public int ID { get; set; }
    }

    /// <summary>
    /// 删除业务类：记下收到的实体，通过 ref 参数报告 Error
    /// </summary>
    public class GoodsBus
    {
        public static Goods Deleted;
        public static string Error = "";
        /// <summary>
        /// Reports Error through the ref parameter; a non-empty Error makes the delete test expect
        /// an error box and the row kept.
        /// </summary>
        public void Delete(Goods ent, ref string errString, int CreateOrModifyId)
        {
            Deleted = ent;
            errString = Error;
        }
    }

    public class GridClassTests
    {
        readonly GridControl grd = new GridControl();
        readonly GridView gv;

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the static recorder fields
        /// that would otherwise carry an earlier test's results.
        /// </summary>
        public GridClassTests()
        {
            gv = new GridView(grd);
            SortBus.Calls.Clear();
            GoodsBus.Deleted = null;
            GoodsBus.Error = "";
        }

        /// <summary>
        /// 如同 WinForms 程序：GridControl 绑定 DataTable(ID, NAME, SORT)，ID 和 SORT 为 1, 2, ...
        /// </summary>
        DataTable Bind(params string[] names)
        {
            // Bind("A", "B") gives rows (1, A, 1) and (2, B, 2); with no names the table is empty
            // but still has the three columns.
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("SORT", typeof(int));
            for (int i = 0; i < names.Length; i++)
            {
                table.Rows.Add(i + 1, names[i], i + 1);
            }
            grd.DataSource = table;
            return table;
        }

        /// <summary>
        /// Reads NAME in display order, so filtering and sorting by the view show up here, e.g.
        /// "A,C,B" after a move.
        /// </summary>
        string Names()
        {
            return string.Join(",", Enumerable.Range(0, gv.DataRowCount).Select(h => GridClass.DeGetRowCellValue(gv, h, "NAME")));
        }

        /// <summary>
        /// Clears first, so each call replaces the selection; handles are positions in the current
        /// display order, which an earlier move may have changed.
        /// </summary>
        void Select(params int[] rowHandles)
        {
            gv.OptionsSelection.MultiSelect = true;
            gv.ClearSelection();
            foreach (int rowHandle in rowHandles)
            {
                gv.SelectRow(rowHandle);
            }
        }

        static string Summary(GridSummaryItem item)
        {
            return item.DisplayFormat + "|" + item.FieldName + "|" + item.SummaryType;
        }

        /// <summary>
        /// Dropping empty pieces makes \r\n, \n and a trailing line break compare the same.
        /// </summary>
        static string[] Lines(string text)
        {
            return text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 运行 call，依次以 answers 回答弹出的消息框，返回各消息框的标题
        /// </summary>
        static List<string> AnswerBoxes(Action call, params DialogResult[] answers)
        {
            // The timer ticks on the UI thread, and a modal box runs its own message loop, so Tick
            // still fires while call is blocked; answered keeps one box from being counted twice
            // before it closes.
            List<string> captions = new List<string>();
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box != null && box != answered)
                {
                    answered = box;
                    captions.Add(box.Text);
                    // With answers Yes, OK the first box gets Yes and the second OK; any further
                    // box gets Cancel.
                    box.DialogResult = captions.Count <= answers.Length ? answers[captions.Count - 1] : DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Dispose();
            }
            return captions;
        }

        /// <summary>
        /// 把 grd 放进窗口显示出来，等它成为活动窗口
        /// </summary>
        Form ShowActive()
        {
            // Puts the grid into a shown window and waits up to two seconds for it to become
            // active, for the key tests.
            Form form = new Form();
            grd.Dock = DockStyle.Fill;
            form.Controls.Add(grd);
            form.Show();
            form.Activate();
            Pump(() => Form.ActiveForm == form);
            return form;
        }

        /// <summary>
        /// Runs the message loop until done is true or two seconds pass, checking every 20 ms; on
        /// timeout it just returns and leaves the failure to the asserts.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(2);
            while (!done() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ColumnLayoutHoldsWhatIsSetByIndexOrName()
        {
            Bind("A");
            GridClass.SetHeaderHAlignment(gv, 0, GridClass.HAlignment.center);
            GridClass.SetHeaderHAlignment(gv, "NAME", GridClass.HAlignment.right);
            GridClass.SetCellHAlignment(gv, 1, GridClass.HAlignment.center);
            GridClass.SetCellHAlignment(gv, "SORT", GridClass.HAlignment.right);
            GridClass.SetCellVisible(gv, 0, false);
            GridClass.SetCellVisible(gv, "SORT", false);
            GridClass.SetColWidth(gv, 1, 120);
            GridClass.SetColWidth(gv, "SORT", 40);
            GridClass.DeSetHeaderCaption(gv, 1, "名称");
            GridClass.DeSetHeaderCaption(gv, "SORT", "序号");
            GridClass.DeSetColEdit(gv, 0, false);
            GridClass.DeSetColEdit(gv, "NAME", false);
            GridClass.DeSetColVisibleIndex(gv, "SORT", 0);
            GridClass.DeSetColVisibleIndex(gv, 0, 2);

            Assert.Equal(HorzAlignment.Center, gv.Columns["ID"].AppearanceHeader.TextOptions.HAlignment);
            Assert.Equal(HorzAlignment.Far, gv.Columns["NAME"].AppearanceHeader.TextOptions.HAlignment);
            Assert.Equal(HorzAlignment.Center, gv.Columns["NAME"].AppearanceCell.TextOptions.HAlignment);
            Assert.Equal(HorzAlignment.Far, gv.Columns["SORT"].AppearanceCell.TextOptions.HAlignment);
            Assert.Equal(new[] { false, true, false }, new[] { 0, 1, 2 }.Select(i => gv.Columns[i].Visible));
            Assert.Equal(new[] { 120, 40 }, new[] { 1, 2 }.Select(i => gv.Columns[i].Width));
            Assert.Equal(new[] { "名称", "序号" }, new[] { 1, 2 }.Select(i => gv.Columns[i].Caption));
            Assert.Equal(new[] { false, false, true }, new[] { 0, 1, 2 }.Select(i => gv.Columns[i].OptionsColumn.AllowEdit));
            Assert.Equal(new[] { 2, 0 }, new[] { 0, 2 }.Select(i => gv.Columns[i].VisibleIndex));
        }

        [Fact]
        public void DeSetRowCellValueWritesTheFocusedOrGivenRow()
        {
            DataTable table = Bind("A", "B");
            gv.FocusedRowHandle = 1;
            GridClass.DeSetRowCellValue(gv, -1, 1, "X");
            GridClass.DeSetRowCellValue(gv, 0, "NAME", "Y");
            Assert.Equal("Y", table.Rows[0]["NAME"]);
            Assert.Equal("X", table.Rows[1]["NAME"]);
        }

        [Fact]
        public void DeSetRowCellValueWithIFlipsAnExplicitRowAndWritesTheFocusedOne()
        {
            DataTable table = new DataTable();
            table.Columns.Add("CHECKED", typeof(bool));
            table.Rows.Add(true);
            table.Rows.Add(false);
            grd.DataSource = table;
            GridClass.DeSetRowCellValue(gv, 0, "CHECKED", true, 1);
            GridClass.DeSetRowCellValue(gv, 1, "CHECKED", false, 1);
            Assert.Equal(new object[] { false, true }, table.Rows.Cast<DataRow>().Select(r => r[0]));
            gv.FocusedRowHandle = 1;
            GridClass.DeSetRowCellValue(gv, -1, "CHECKED", false, 1);
            Assert.Equal(false, table.Rows[1][0]);
        }

        [Fact]
        public void DeGetRowCellValueGivesTextAndEmptyForDbNull()
        {
            DataTable table = Bind("A");
            table.Rows[0]["SORT"] = DBNull.Value;
            Assert.Equal("1", GridClass.DeGetRowCellValue(gv, 0, 0));
            Assert.Equal("A", GridClass.DeGetRowCellValue(gv, -1, "NAME"));
            Assert.Equal("", GridClass.DeGetRowCellValue(gv, 0, "SORT"));
        }

        [Fact]
        public void RePlaceRowCellValueReplacesTextInTheCell()
        {
            Bind("a-b-c");
            GridClass.RePlaceRowCellValue(gv, 0, "NAME", "-", "+");
            GridClass.RePlaceRowCellValue(gv, -1, 1, "a+", "");
            Assert.Equal("b+c", GridClass.DeGetRowCellValue(gv, 0, "NAME"));
        }

        [Fact]
        public void GetSplitterResourceSplitsOnEachCharacter()
        {
            Assert.Equal(new[] { "a", "b", "", "c" }, GridClass.GetSplitterResource(",;", "a,b;;c"));
        }

        [Fact]
        public void FooterSummariesHoldFormatFieldAndType()
        {
            Bind("A");
            GridClass.SetRowCounts(gv, "NAME", "共{0}条");
            Assert.Equal("共{0}条|NAME|Custom", Summary(gv.Columns["NAME"].SummaryItem));
            GridClass.SetRowCounts(gv, 0, "ID");
            Assert.Equal("记录总数={0:#####}|ID|Count", Summary(gv.Columns["ID"].SummaryItem));
            GridClass.SetColSumCaption(gv, "SORT");
            Assert.Equal("合计：|SORT|Custom", Summary(gv.Columns["SORT"].SummaryItem));
            GridClass.SetColSum(gv, 2, true);
            Assert.Equal("{0:c2}|SORT|Sum", Summary(gv.Columns["SORT"].SummaryItem));
            GridClass.SetColSumCustomerDisplay(gv, "NAME", "总计");
            GridClass.SetColSum(gv, "NAME", false);
            Assert.Equal("总计|NAME|Sum", Summary(gv.Columns["NAME"].SummaryItem));
        }

        [Fact]
        public void GroupSummariesAddOneItemEach()
        {
            Bind("A");
            GridClass.SetSmallSumCol(gv, 1);
            GridClass.SetSmallSumCol(gv, "SORT");
            GridClass.SetSmallSumCol(gv, "NAME", "合计");
            GridClass.SetColSmallSum(gv, "SORT", 1, true);
            GridClass.SetColSmallSum(gv, "SORT", false);
            GridClass.SetGroupRowCount(gv, "ID", 1);
            GridClass.SetGroupRowCount(gv, "ID", "{0}条");
            GridClass.SetGroupRowCount(gv, "ID");
            GridClass.ConvertMoneyUpper(gv, "SORT");
            Assert.Equal(new[]
            {
                "小计：||Custom NAME", "小计：||Custom SORT", "合计：||Custom NAME", "{0:c2}|SORT|Sum NAME", "|SORT|Sum SORT",
                "|ID|Count NAME", "{0}条|ID|Count ID", "|ID|Count ID", "ff|SORT|Custom SORT"
            }, gv.GroupSummary.Select(item => Summary(item) + " " + item.ShowInGroupColumnFooter.FieldName));
        }

        [Fact]
        public void GetCapitalNumberGivesEachDigitWithTwoDecimalsAndItsUnit()
        {
            Assert.Equal("壹拾贰元伍角零分", GridClass.GetCapitalNumber(12.5));
            Assert.Equal("壹拾贰元零角零分", GridClass.GetCapitalNumber(12));
        }

        [Fact]
        public void QuickFindShowsRowsMatchingEachPostion()
        {
            Bind("ab", "b", "cab", "ba");
            // all 等于，left 开头，middle 包含，right 结尾；按列序号和按列名各查一遍
            string[] expected = { "b", "b,ba", "ab,b,cab,ba", "ab,b,cab" };
            foreach (GridClass.Postion pos in new[] { GridClass.Postion.all, GridClass.Postion.left, GridClass.Postion.middle, GridClass.Postion.right })
            {
                // The previous name-based filter is not cleared first, so each QuickFind is
                // expected to replace the column's filter.
                GridClass.QuickFind(gv, 1, "b", pos);
                Assert.Equal(expected[(int)pos], Names());
                gv.Columns[1].ClearFilter();
                GridClass.QuickFind(gv, "NAME", " b ", pos);
                Assert.Equal(expected[(int)pos], Names());
            }
        }

        [Fact]
        public void QuickPostionFocusesTheFirstMatchOrTheFirstRowUnfiltered()
        {
            Bind("苹果", "香蕉", "菠萝", "蕉叶");
            gv.FocusedRowHandle = 3;
            GridClass.QuickPostion(gv, "NAME", "蕉", GridClass.Postion.middle);
            Assert.Equal(4, gv.DataRowCount);
            Assert.Equal(1, gv.FocusedRowHandle);
            GridClass.QuickPostion(gv, "NAME", "梨", GridClass.Postion.all);
            Assert.Equal(4, gv.DataRowCount);
            Assert.Equal(0, gv.FocusedRowHandle);
        }

        [Fact]
        public void GetSelectRowGivesTheFocusedOrGivenDataRow()
        {
            Bind("A", "B");
            gv.FocusedRowHandle = 1;
            Assert.Equal("B", GridClass.GetSelectRow(gv, -1)["NAME"]);
            Assert.Equal("A", GridClass.GetSelectRow(gv, 0)["NAME"]);
        }

        [Fact]
        public void RecordMoveInMemorySwapsSortValuesAndKeepsFocus()
        {
            Bind("A", "B", "C");
            gv.FocusedRowHandle = 2;
            GridClass.DeSetRecordMovePrv(gv, "SORT", GridClass.SortOrder.Ascending);
            Assert.Equal("A,C,B", Names());
            Assert.Equal("C", GridClass.DeGetRowCellValue(gv, -1, "NAME"));
            GridClass.DeSetRecordMoveNext(gv, 2, GridClass.SortOrder.Ascending);
            Assert.Equal("A,B,C", Names());
            Assert.Equal("C", GridClass.DeGetRowCellValue(gv, -1, "NAME"));
        }

        [Fact]
        public void RecordMoveStopsAtTheTopAndBottomRows()
        {
            Bind("A", "B");
            GridClass.DeSetRecordMovePrv(gv, "SORT", GridClass.SortOrder.Ascending);
            GridClass.DeSetRecordMovePrv(gv, "ID", "SORT", "UpdateSort", new SortBus(), 7);
            Assert.Equal(0, gv.FocusedRowHandle);
            gv.FocusedRowHandle = 1;
            GridClass.DeSetRecordMoveNext(gv, 2, GridClass.SortOrder.Ascending);
            GridClass.DeSetRecordMoveNext(gv, "ID", "SORT", "UpdateSort", new SortBus(), 7);
            Assert.Equal(1, gv.FocusedRowHandle);
            Assert.Equal("A,B", Names());
            Assert.Empty(SortBus.Calls);
        }

        [Fact]
        public void RecordMoveThroughBusinessClassPassesKeySortAndId()
        {
            DataTable table = Bind("A", "B", "C");
            table.Rows[2]["SORT"] = DBNull.Value;
            gv.FocusedRowHandle = 1;
            GridClass.DeSetRecordMovePrv(gv, "ID", "SORT", "UpdateSort", new SortBus(), 7);
            GridClass.DeSetRecordMoveNext(gv, "ID", "SORT", "UpdateSort", new SortBus(), 7);
            GridClass.MulitChangePostion(gv, "ID", "SORT", "UpdateSort", new SortBus(), 7);
            Assert.Equal(new[] { "2,1,7", "1,2,7", "2,0,7", "3,2,7", "1,1,7", "2,2,7", "3,0,7" }, SortBus.Calls);
        }

        [Fact]
        public void DeleteGridRecoredsDeletesTheFocusedRowAfterYes()
        {
            Bind("A", "B");
            gv.FocusedRowHandle = 1;
            string err = "";
            List<string> boxes = AnswerBoxes(() => GridClass.DeleteGridRecoreds(gv, grd, "ID", "Delete", new GoodsBus(), new Goods(), 7, ref err), DialogResult.Yes);
            Assert.Equal(new[] { "提示" }, boxes);
            Assert.Equal(2, GoodsBus.Deleted.ID);
            Assert.Equal("A", Names());
        }

        [Fact]
        public void DeleteGridRecoredsShowsTheErrorAndKeepsTheRow()
        {
            Bind("A", "B");
            GoodsBus.Error = "有关联记录";
            string err = "";
            List<string> boxes = AnswerBoxes(() => GridClass.DeleteGridRecoreds(gv, grd, "ID", "Delete", new GoodsBus(), new Goods(), 7, ref err), DialogResult.Yes, DialogResult.OK);
            Assert.Equal(new[] { "提示", "错误" }, boxes);
            Assert.Equal("有关联记录", err);
            Assert.Equal("A,B", Names());
        }

        [Fact]
        public void DeleteGridRecoredsOnAnEmptyGridOnlySaysSo()
        {
            Bind();
            string err = "";
            // 只有一个消息框：回答 Yes 也不会删除
            List<string> boxes = AnswerBoxes(() => GridClass.DeleteGridRecoreds(gv, grd, "ID", "Delete", new GoodsBus(), new Goods(), 7, ref err), DialogResult.Yes);
            Assert.Equal(new[] { "提示" }, boxes);
            Assert.Null(GoodsBus.Deleted);
        }

        [Fact]
        public void SelectedRowsMoveTopUpDownAndBottomInOrder()
        {
            Bind("A", "B", "C", "D", "E");
            Select(2, 4);
            GridClass.DeSetRecordMoveTop(grd, gv);
            Assert.Equal("C,E,A,B,D", Names());
            Select(3);
            GridClass.DeSetRecordMovePrv(grd, gv);
            Assert.Equal("C,E,B,A,D", Names());
            Select(1);
            GridClass.DeSetRecordMoveNext(grd, gv);
            Assert.Equal("C,B,E,A,D", Names());
            Select(0);
            GridClass.DeSetRecordMoveBottom(grd, gv);
            Assert.Equal("B,E,A,D,C", Names());
        }

        [Fact]
        public void SelectedRowsAtAnEdgeStayOrGoToThatEdge()
        {
            Bind("A", "B", "C", "D", "E");
            Select(0);
            GridClass.DeSetRecordMovePrv(grd, gv);
            Select(0, 1);
            GridClass.DeSetRecordMoveTop(grd, gv);
            Select(4);
            GridClass.DeSetRecordMoveNext(grd, gv);
            Select(3, 4);
            GridClass.DeSetRecordMoveBottom(grd, gv);
            Assert.Equal("A,B,C,D,E", Names());
            Select(0, 2);
            GridClass.DeSetRecordMovePrv(grd, gv);
            Assert.Equal("A,C,B,D,E", Names());
            Select(2, 4);
            GridClass.DeSetRecordMoveNext(grd, gv);
            Assert.Equal("A,C,D,B,E", Names());
        }

        [Fact]
        public void PrintPreviewWindowsShowHeaderRowsAndFooter()
        {
            Bind("苹果");
            GridClass.SetPrintStyle(grd, null, GridClass.PrintVAlign.Top, GridClass.PrintVAlign.Bottom, new[] { "商品表" }, new[] { "第1页" });
            GridClass.SetPrintViewDoc(grd, null, GridClass.PrintVAlign.Middle, GridClass.PrintVAlign.Middle, new[] { "横向" }, new[] { "完" }, true);
            Form[] previews = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            try
            {
                Assert.Equal(new[] { "商品表|ID\tNAME\tSORT|1\t苹果\t1|第1页", "横向|ID\tNAME\tSORT|1\t苹果\t1|完" },
                    previews.Select(f => string.Join("|", Lines(f.Controls.OfType<TextBox>().Single().Text))));
            }
            finally
            {
                foreach (Form preview in previews)
                {
                    preview.Close();
                }
            }
        }

        [Fact]
        public void PrintDocWritesHeaderRowsAndFooterToThePrinter()
        {
            Bind("苹果");
            TextWriter stdout = Console.Out;
            StringWriter printer = new StringWriter();
            Console.SetOut(printer);
            try
            {
                GridClass.SetPrintDoc(grd, null, GridClass.PrintVAlign.Top, GridClass.PrintVAlign.Bottom, new[] { "商品表" }, new[] { "第1页" });
                GridClass.SetPrintDoc(grd, null, GridClass.PrintVAlign.Bottom, GridClass.PrintVAlign.Top, new[] { "横向" }, new[] { "完" }, true);
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.Equal(new[] { "商品表", "ID\tNAME\tSORT", "1\t苹果\t1", "第1页", "横向", "ID\tNAME\tSORT", "1\t苹果\t1", "完" }, Lines(printer.ToString()));
        }

        [Fact]
        public void TypingALetterOpensTheFindPanelWithIt()
        {
            Bind("abc", "xyz", "bcd");
            Form form = ShowActive();
            try
            {
                GridClass.gridView_KeyPress(grd, gv, new KeyPressEventArgs('a'));
                Pump(() => gv.FindFilterText != "");
                TextBox findBox = grd.Controls.OfType<TextBox>().Single();
                Assert.True(findBox.Visible);
                Assert.Equal("a", findBox.Text);
                Assert.Equal("abc", Names());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void OtherKeysOrNoDataSourceLeaveTheFindPanelClosed()
        {
            Form form = ShowActive();
            try
            {
                GridClass.gridView_KeyPress(grd, gv, new KeyPressEventArgs('a'));
                Bind("abc", "-x");
                GridClass.gridView_KeyPress(grd, gv, new KeyPressEventArgs('-'));
                Pump(() => gv.FindFilterText != "");
                Assert.False(grd.Controls.OfType<TextBox>().Single().Visible);
                Assert.Equal("abc,-x", Names());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CtrlCCopiesTheFocusedRow()
        {
            Bind("A", "B");
            gv.FocusedRowHandle = 1;
            KeyEventArgs e = new KeyEventArgs(Keys.Control | Keys.C);
            GridClass.gridView_KeyDown(gv, e);
            Assert.True(e.Handled);
            Assert.Equal("2    B    2", Clipboard.GetText());
        }

        [Fact]
        public void GetSelectedRowCellValueCopiesCellRowOrSelection()
        {
            Bind("A", "B");
            gv.FocusedRowHandle = 1;
            gv.FocusedColumn = gv.Columns["NAME"];
            gv.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            Assert.Equal("B", GridClass.GetSelectedRowCellValue(gv));
            gv.OptionsSelection.MultiSelect = true;
            gv.SelectCell(0, gv.Columns["NAME"]);
            gv.SelectCell(1, gv.Columns["SORT"]);
            Assert.Equal("A    2    ", GridClass.GetSelectedRowCellValue(gv));
            gv.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            Select(0, 1);
            Assert.Equal("1    A    1    \r\n2    B    2    \r\n", GridClass.GetSelectedRowCellValue(gv));
        }

        [Fact]
        public void SelectAllNoneOrInvert()
        {
            Bind("A", "B", "C");
            gv.OptionsSelection.MultiSelect = true;
            GridClass.SelectAllRows(gv);
            Assert.Equal(new[] { 0, 1, 2 }, gv.GetSelectedRows());
            GridClass.UnSelectAllRows(gv);
            Assert.Empty(gv.GetSelectedRows());
            gv.SelectRow(1);
            GridClass.SelectOrUnSelectRows(gv);
            Assert.Equal(new[] { 0, 2 }, gv.GetSelectedRows());
        }
    }
}
