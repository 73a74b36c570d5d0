// Stand-in for DevExpress (not the real library): DevExpress is not served by any registry here, so
// this file holds only the column, appearance and summary members that src/GridClass.cs calls.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils
{
    /// <summary>
    /// With no Default member in this stub, TextOptions.HAlignment starts at Near; DevExpress
    /// HorzAlignment also has Default, which is its starting value.
    /// </summary>
    public enum HorzAlignment { Near, Center, Far }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// DevExpress SummaryItemType also has Min, Max and Average, which this stub leaves out.
    /// </summary>
    public enum SummaryItemType { None, Sum, Count, Custom }

    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>
    /// 列过滤条件（DataColumn 表达式语法）
    /// </summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterString = filterString;
            DisplayText = displayText;
        }
        public string FilterString { get; }
        public string DisplayText { get; }
    }

    public class GridColumn
    {
        readonly GridView view;
        ColumnSortOrder sortOrder;
        ColumnFilterInfo filterInfo;

        internal GridColumn(GridView view, string fieldName, int visibleIndex)
        {
            this.view = view;
            FieldName = fieldName;
            Caption = fieldName;
            VisibleIndex = visibleIndex;
        }
        public string FieldName { get; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
        /// <summary>
        /// 设置后视图按此列重新排序
        /// </summary>
        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; view.RefreshRows(); }
        }
        /// <summary>
        /// 设置后视图只显示符合条件的行
        /// </summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value; view.RefreshRows(); }
        }
        public void ClearFilter()
        {
            FilterInfo = null;
        }
    }

    /// <summary>
    /// 列集合：按位置或按字段名（先精确，再忽略大小写）取列
    /// </summary>
    public class GridColumnCollection
    {
        internal readonly List<GridColumn> List = new List<GridColumn>();

        public GridColumn this[int index]
        {
            get { return List[index]; }
        }
        public GridColumn this[string fieldName]
        {
            get
            {
                return List.FirstOrDefault(c => c.FieldName == fieldName)
                    ?? List.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
