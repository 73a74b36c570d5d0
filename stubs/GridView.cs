// Stand-in for DevExpress (not the real library): DevExpress is not served by any registry here, so
// this file holds a view with the members that src/GridClass.cs calls. It works out its rows from the
// bound DataTable (column filters, find text, sorting), keeps focus on its DataRow, and holds the
// selection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridView
    {
        readonly GridControl grid;
        DataTable table;
        List<DataRow> rows = new List<DataRow>();
        readonly HashSet<DataRow> selectedRows = new HashSet<DataRow>();
        readonly List<KeyValuePair<DataRow, GridColumn>> selectedCells = new List<KeyValuePair<DataRow, GridColumn>>();
        string findFilterText = "";

        /// <summary>
        /// 在 GridControl 上创建主视图
        /// </summary>
        public GridView(GridControl grid)
        {
            this.grid = grid;
            grid.MainView = this;
            Bind();
        }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public List<GridGroupSummaryItem> GroupSummary { get; } = new List<GridGroupSummaryItem>();
        public int FocusedRowHandle { get; set; }
        public GridColumn FocusedColumn { get; set; }
        public int DataRowCount
        {
            get { return rows.Count; }
        }
        /// <summary>
        /// 查找文本：不为空时只显示有单元格包含它的行
        /// </summary>
        public string FindFilterText
        {
            get { return findFilterText; }
            set
            {
                findFilterText = value ?? "";
                grid.FindBox.Text = findFilterText;
                RefreshRows();
            }
        }

        internal IEnumerable<GridColumn> VisibleColumns
        {
            get { return Columns.List.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); }
        }

        /// <summary>
        /// 按 GridControl 的数据源建列，并跟随表中行的增删
        /// </summary>
        internal void Bind()
        {
            if (table != null)
            {
                table.RowChanged -= OnRowChanged;
                table.RowDeleted -= OnRowChanged;
                table.TableCleared -= OnTableCleared;
            }
            table = grid.DataSource as DataTable;
            Columns.List.Clear();
            if (table != null)
            {
                table.RowChanged += OnRowChanged;
                table.RowDeleted += OnRowChanged;
                table.TableCleared += OnTableCleared;
                foreach (DataColumn column in table.Columns)
                {
                    Columns.List.Add(new GridColumn(this, column.ColumnName, Columns.List.Count));
                }
            }
            FocusedColumn = Columns.List.FirstOrDefault();
            FocusedRowHandle = 0;
            RefreshRows();
        }

        void OnRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // 改写单元格值不重新排列行；AcceptChanges 的提交也不改变显示哪些行（删除的行已在 RowDeleted 时去掉）
            if (e.Action != DataRowAction.Change && e.Action != DataRowAction.Commit)
            {
                RefreshRows();
            }
        }

        void OnTableCleared(object sender, DataTableClearEventArgs e)
        {
            RefreshRows();
        }

        /// <summary>
        /// 重新计算显示的行：过滤、查找、排序；焦点留在原来的 DataRow 上，该行不再显示时回到第0行
        /// </summary>
        internal void RefreshRows()
        {
            DataRow focused = GetDataRow(FocusedRowHandle);
            IEnumerable<DataRow> shown = Enumerable.Empty<DataRow>();
            if (table != null)
            {
                // Column filters are joined with AND and run through DataTable.Select, so here
                // they use DataColumn expression syntax; DevExpress reads a ColumnFilterInfo
                // filter string in its own criteria language.
                string filter = string.Join(" AND ", Columns.List.Where(c => c.FilterInfo != null).Select(c => "(" + c.FilterInfo.FilterString + ")"));
                HashSet<DataRow> matching = new HashSet<DataRow>(table.Select(filter));
                shown = table.Rows.Cast<DataRow>().Where(r => matching.Contains(r) && (findFilterText == ""
                    || r.ItemArray.Any(v => v.ToString().IndexOf(findFilterText, StringComparison.OrdinalIgnoreCase) >= 0)));
                // Only the first column in column order that has a sort order counts in this stub;
                // DevExpress sorts by every sorted column, in SortIndex order.
                GridColumn sortColumn = Columns.List.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
                if (sortColumn != null)
                {
                    Func<DataRow, object> key = r => r[sortColumn.FieldName] is DBNull ? null : r[sortColumn.FieldName];
                    shown = sortColumn.SortOrder == ColumnSortOrder.Ascending ? shown.OrderBy(key) : shown.OrderByDescending(key);
                }
            }
            rows = shown.ToList();
            int index = focused == null ? -1 : rows.IndexOf(focused);
            FocusedRowHandle = index < 0 ? 0 : index;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetDataRow(rowHandle)?[column.FieldName];
        }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            // Plain Convert.ToString of the value in this stub; DevExpress builds display text
            // with the column's display format and editor.
            return Convert.ToString(GetRowCellValue(rowHandle, column));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null)
            {
                row[column.FieldName] = value ?? DBNull.Value;
            }
        }
        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }
        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }
        public void DeleteRow(int rowHandle)
        {
            GetDataRow(rowHandle)?.Delete();
        }
        public void DeleteSelectedRows()
        {
            foreach (DataRow row in GetSelectedRows().Select(GetDataRow).ToList())
            {
                row.Delete();
            }
        }

        public void SelectRow(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null)
            {
                selectedRows.Add(row);
            }
        }
        public void UnselectRow(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            selectedRows.Remove(row);
            selectedCells.RemoveAll(cell => cell.Key == row);
        }
        /// <summary>
        /// 选中单个单元格，如同用户用鼠标点选（GridClass 不调用它）
        /// </summary>
        public void SelectCell(int rowHandle, GridColumn column)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null)
            {
                selectedCells.Add(new KeyValuePair<DataRow, GridColumn>(row, column));
            }
        }
        public void SelectAll()
        {
            selectedRows.UnionWith(rows);
        }
        public void ClearSelection()
        {
            selectedRows.Clear();
            selectedCells.Clear();
        }
        /// <summary>
        /// 选中行的行号（升序）；不允许多选时焦点行即为选中行
        /// </summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect)
            {
                return GetFocusedDataRow() == null ? new int[0] : new[] { FocusedRowHandle };
            }
            return Enumerable.Range(0, rows.Count).Where(h => selectedRows.Contains(rows[h])).ToArray();
        }
        /// <summary>
        /// 选中的单元格：选中的行算作它所有可见的单元格
        /// </summary>
        public GridCell[] GetSelectedCells()
        {
            return (from h in Enumerable.Range(0, rows.Count)
                    from column in VisibleColumns
                    where selectedRows.Contains(rows[h]) || selectedCells.Any(cell => cell.Key == rows[h] && cell.Value == column)
                    select new GridCell(h, column)).ToArray();
        }

        /// <summary>
        /// 显示 GridControl 的查找框并给它焦点
        /// </summary>
        public void ShowFindPanel()
        {
            grid.FindBox.Visible = true;
            grid.FindBox.Focus();
        }
    }
}
