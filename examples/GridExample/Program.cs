/*
 * Builds a three-row DataTable of names and prices, binds it to a grid view and prints what a few
 * GridClass helpers give: the rows left after a middle-position quick find on NAME, the row order
 * after moving the focused row to the top, and the capital-number text for 12.5.
 */
using System;
using System.Data;
using System.Linq;
using CommonAccess;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace GridExample
{
    /// <summary>
    /// 示例：GridView 绑定一个小 DataTable，调用几个 GridClass 方法并输出结果
    /// </summary>
    class Program
    {
        static void Main()
        {
            DataTable table = new DataTable();
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("PRICE", typeof(double));
            table.Rows.Add("苹果", 12.5);
            table.Rows.Add("香蕉", 3);
            table.Rows.Add("菠萝", 8.2);

            GridControl grd = new GridControl();
            GridView gv = new GridView(grd);
            grd.DataSource = table;

            GridClass.QuickFind(gv, "NAME", "果", GridClass.Postion.middle);
            Console.WriteLine("QuickFind 果: " + gv.DataRowCount + " row(s), first " + GridClass.DeGetRowCellValue(gv, 0, "NAME"));
            // Removing the NAME filter brings back all three rows, so handle 2 below is 菠萝, the
            // third row added.
            gv.Columns["NAME"].ClearFilter();

            gv.FocusedRowHandle = 2;
            GridClass.DeSetRecordMoveTop(grd, gv);
            Console.WriteLine("DeSetRecordMoveTop: " + string.Join(", ", Enumerable.Range(0, gv.DataRowCount).Select(h => GridClass.DeGetRowCellValue(gv, h, "NAME"))));

            Console.WriteLine("GetCapitalNumber 12.5: " + GridClass.GetCapitalNumber(12.5));
        }
    }
}
