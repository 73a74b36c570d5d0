// Stand-in for DevExpress (not the real library): DevExpress is not served by any registry here, so
// this file holds a plain WinForms control with the members that src/GridClass.cs calls. It draws no
// grid; its view (GridView) works out the rows, and its find box is a real TextBox.
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        object dataSource;

        public GridControl()
        {
            FindBox = new TextBox { Visible = false, Dock = DockStyle.Top };
            FindBox.TextChanged += (sender, e) =>
            {
                // 由 FindFilterText 写入查找框时两者已相同，不再重复设置
                if (MainView != null && MainView.FindFilterText != FindBox.Text)
                {
                    MainView.FindFilterText = FindBox.Text;
                }
            };
            Controls.Add(FindBox);
        }
        /// <summary>
        /// 查找框，ShowFindPanel 之前隐藏
        /// </summary>
        internal TextBox FindBox { get; }
        public GridView MainView { get; internal set; }
        /// <summary>
        /// 数据源（DataTable），设置后主视图重新绑定
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                MainView?.Bind();
            }
        }
    }

    public class GridSummaryItem
    {
        public string DisplayFormat { get; set; } = "";
        public string FieldName { get; set; } = "";
        public SummaryItemType SummaryType { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
}
