/*
 * Static helpers for a DevExpress GridView and its GridControl. They set column alignment,
 * visibility, editability, captions and summaries; read and write cells; filter and focus rows;
 * reorder records; delete through a reflected business method; print; and copy selections to the
 * clipboard. For every method that takes a row argument, -1 means the focused row, and the
 * replace, move, renumber and delete helpers read cells as strings through DeGetRowCellValue. The
 * in-memory move methods swap one column's values and re-sort, while the generic move, renumber
 * and delete methods create a fresh instance of the passed object's type and invoke a named method
 * by reflection. The DataTable move methods delete the selected rows and reinsert copies at the
 * target position, accepting all pending table changes on the way.
 */
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
namespace CommonAccess
{
    /// <summary>
    /// GridControl分布中方法类
    /// </summary>
    public class GridClass
    {
        #region GridControl列属性方法
        /// <summary>
        /// 列标题文本对齐方式
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="Alignment"></param>
        public static void SetHeaderHAlignment(GridView gv,int col,HAlignment Alignment)
        {
            // Maps the local HAlignment value onto DevExpress HorzAlignment: left to Near, center
            // to Center and right to Far. A value outside the three cases leaves the header
            // alignment unchanged. col indexes the view's Columns collection, which follows
            // collection order rather than on-screen order.
            switch (Alignment)
            {
                case HAlignment.left: gv.Columns[col].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near; break;
                case HAlignment.center: gv.Columns[col].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; break;
                case HAlignment.right:  gv.Columns[col].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; break;
            }
        }
        /// <summary>
        /// 列标题文本对齐方式
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="Alignment"></param>
        public static void SetHeaderHAlignment(GridView gv, string colName, HAlignment Alignment)
        {
            // Same mapping as the index overload, but the column is found by name in gv.Columns.
            switch (Alignment)
            {
                case HAlignment.left: gv.Columns[colName].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near; break;
                case HAlignment.center: gv.Columns[colName].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; break;
                case HAlignment.right: gv.Columns[colName].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; break;
            }
        }
        /// <summary>
        /// 单元格文本对齐方式
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="Alignment"></param>
        public static void SetCellHAlignment(GridView gv, int col, HAlignment Alignment)
        {
            // Sets the alignment of the data cells rather than the header, with the same
            // left/Near, center/Center and right/Far mapping; any other value changes nothing.
            switch (Alignment)
            {
                case HAlignment.left: gv.Columns[col].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near; break;
                case HAlignment.center: gv.Columns[col].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; break;
                case HAlignment.right: gv.Columns[col].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; break;
            }
        }
        /// <summary>
        /// 单元格文本对齐方式
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="Alignment"></param>
        public static void SetCellHAlignment(GridView gv, string colName, HAlignment Alignment)
        {
            // Name-based twin of the cell alignment setter above.
            switch (Alignment)
            {
                case HAlignment.left: gv.Columns[colName].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near; break;
                case HAlignment.center: gv.Columns[colName].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; break;
                case HAlignment.right: gv.Columns[colName].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; break;
            }
        }
        /// <summary>
        /// 设置是否可见
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="stype"></param>
        public static void SetCellVisible(GridView gv, int col, bool stype)
        {
            // Each branch writes the same value as stype, so true shows the column and false hides
            // it.
            if( stype)
            {
                gv.Columns[col].Visible =true;
            }
            else
            {
                gv.Columns[col].Visible = false;
            }
        }
        /// <summary>
        /// 设置是否可见
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="stype"></param>
        public static void SetCellVisible(GridView gv, string colName, bool stype)
        {
            // Same as the index overload, with the column looked up by name.
            if( stype)
            {
                gv.Columns[colName].Visible =true;
            }
            else
            {
                gv.Columns[colName].Visible = false;
            }
        }

        #region  设置单元格、列属性方法
        /// <summary>
        /// 设置单行记录值
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="svalue"></param>
        public static void DeSetRowCellValue(GridView gv, int row, int col, object svalue)
        {
            // A row of -1 selects the focused row handle. Any other value is passed to the view as
            // a row handle, so 0 is the top data row in the view's current order.
            if (row == -1)
            {
                gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns[col], svalue);
            }
            else
            {
                gv.SetRowCellValue(row, gv.Columns[col], svalue);
            }
        }
        /// <summary>
        /// 设置单行记录值
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <param name="colName"></param>
        /// <param name="svalue"></param>
        public static void DeSetRowCellValue(GridView gv, int row, string colName, object svalue)
        {
            // Same -1 rule as the index overload, with the column chosen by name.
            if (row == -1)
            {
                gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns[colName], svalue);
            }
            else
            {
                gv.SetRowCellValue(row, gv.Columns[colName], svalue);
            }
        }
        /// <summary>
        /// 设置单行记录值
        /// </summary>
        /// <param name="gv">要设置GridView对象</param>
        /// <param name="row">要写入数据的行号（为0代表最上一行）</param>
        /// <param name="colName">要写入数据的列名</param>
        /// <param name="svalue">写入的数据</param>
        /// <param name="i">是否反向</param>
        public static void DeSetRowCellValue(GridView gv, int row, string colName, object svalue,int i)
        {
            // The -1 branch writes svalue to the focused row. For any other row, the cell is read,
            // cast to bool and written back negated, so true becomes false and false becomes true.
            if (row == -1)
            {
                gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns[colName], svalue);
            }
            else {
                // The cast throws InvalidCastException when the cell holds anything other than a
                // boxed bool, such as DBNull.
                if ((bool)gv.GetRowCellValue(row, gv.Columns[colName]))
                {
                    gv.SetRowCellValue(row, gv.Columns[colName],false);
                }
                else {
                    gv.SetRowCellValue(row, gv.Columns[colName], true);
                }
            }
        }
        /// <summary>
        /// 更改字符内容
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public static void RePlaceRowCellValue(GridView gv, int row, int col, string oldValue, string newValue)
        {
            // The current text is read through DeGetRowCellValue, every occurrence of oldValue is
            // replaced, and the string is written back. For example, "A-B-C" with "-" replaced by
            // "/" becomes "A/B/C". string.Replace throws when oldValue is empty or null.
            if (row == -1)
            {
                // The focused row is both read and written here, because DeGetRowCellValue also
                // treats -1 as the focused row.
                gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns[col], DeGetRowCellValue(gv,-1, col).Replace(oldValue,newValue));
            }
            else {
                gv.SetRowCellValue(row, gv.Columns[col], DeGetRowCellValue(gv, row, col).Replace(oldValue, newValue));
            }
        }
        /// <summary>
        /// 更改字符内容
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <param name="colName"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public static void RePlaceRowCellValue(GridView gv, int row, string colName, string oldValue, string newValue)
        {
            // Name-based twin; the cell is written back as a string whatever the column's data
            // type.
            if (row == -1)
            {
                gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns[colName], DeGetRowCellValue(gv, -1, colName).Replace(oldValue, newValue));
            }
            else {
                gv.SetRowCellValue(row, gv.Columns[colName], DeGetRowCellValue(gv, row, colName).Replace(oldValue, newValue));
            }
        }
        /// <summary>
        /// 获取单元格数据
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static string DeGetRowCellValue(GridView gv, int row, int col)
        {
            // The value becomes text through ToString, so DBNull yields an empty string and a null
            // result throws NullReferenceException.
            if ( row == -1)
            {
                return gv.GetRowCellValue(gv.FocusedRowHandle, gv.Columns[col]).ToString();
            }
            else {
                return gv.GetRowCellValue(row, gv.Columns[col]).ToString();
            }
        }
        /// <summary>
        /// 获取单元格数据
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public static string DeGetRowCellValue(GridView gv, int row, string colName)
        {
            // Same as the index overload, with the column looked up by name.
            if (row == -1)
            {
                return gv.GetRowCellValue(gv.FocusedRowHandle, gv.Columns[colName]).ToString();
            }
            else
            {
                return gv.GetRowCellValue(row, gv.Columns[colName]).ToString();
            }
        }
        /// <summary>
        /// 将字符以指定字符分割
        /// </summary>
        /// <param name="splitter"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string[] GetSplitterResource(string splitter, string msg)
        {
            // Every character of splitter is a separate delimiter. For example, splitter ",;" on
            // "a,b;c" gives "a", "b" and "c", and two delimiters in a row leave an empty entry
            // between them.
            char[] chr = splitter.ToCharArray();
            return msg.Split(chr);
        }
        /// <summary>
        /// 设置列宽
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="width"></param>
        public static void SetColWidth(GridView gv, int col, int width)
        {
            gv.Columns[col].Width = width;
        }
        /// <summary>
        /// 设置列宽
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="width"></param>
        public static void SetColWidth(GridView gv, string colName, int width)
        {
            gv.Columns[colName].Width = width;
        }
        /// <summary>
        /// 设置列标题
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="caption"></param>
        public static void DeSetHeaderCaption(GridView gv, int col, string caption)
        {
            gv.Columns[col].Caption = caption;
        }
        /// <summary>
        /// 设置列标题
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="caption"></param>
        public static void DeSetHeaderCaption(GridView gv, string colName, string caption)
        {
            gv.Columns[colName].Caption = caption;
        }
        /// <summary>
        /// 设置是否可修改
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="edit"></param>
        public static void DeSetColEdit(GridView gv, int col, bool edit)
        {
            // As with SetCellVisible, each branch assigns the same value as edit; AllowEdit false
            // blocks in-place editing of this column's cells.
            if (edit)
            {
                gv.Columns[col].OptionsColumn.AllowEdit = true;
            }
            else
            {
                gv.Columns[col].OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>
        /// 设置是否可修改
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="edit"></param>
        public static void DeSetColEdit(GridView gv, string colName, bool edit)
        {
            // Name-based twin of the index overload.
            if (edit)
            {
                gv.Columns[colName].OptionsColumn.AllowEdit = true;
            }
            else
            {
                gv.Columns[colName].OptionsColumn.AllowEdit = false;
            }
        }
        #endregion

        #endregion

        #region GridControl行统计
        /// <summary>
        /// -设置统计行内容
        /// </summary>
        public static void SetRowCounts(GridView gv,string colName,string disAndCount)
        {
            // With the Custom summary type the grid does not compute the value itself; it comes
            // from the view's CustomSummaryCalculate handling, and disAndCount is the format
            // applied to it.
            gv.Columns[colName].SummaryItem.DisplayFormat = disAndCount;
            gv.Columns[colName].SummaryItem.FieldName = colName;
            gv.Columns[colName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
        }
        /// <summary>
        /// -设置统计行内容
        /// </summary>
        public static void SetRowCounts(GridView gv, int col,string colName)
        {
            // "#####" prints the count without group separators, and a zero count prints as
            // nothing after the equals sign: 0 shows "记录总数=" and 123 shows "记录总数=123". FieldName
            // is colName, which need not be the column at index col.
            gv.Columns[col].SummaryItem.DisplayFormat = "记录总数={0:#####}";
            gv.Columns[col].SummaryItem.FieldName = colName;
            gv.Columns[col].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
        }
        /// <summary>
        /// 行统计求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void SetColSumCaption(GridView gv, string colName)
        {
            // The format has no {0} placeholder, so the footer shows the literal label "合计：" under
            // this column whatever value the custom summary yields.
            gv.Columns[colName].SummaryItem.DisplayFormat = "合计：";
            gv.Columns[colName].SummaryItem.FieldName = colName;
            gv.Columns[colName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
        }
        /// <summary>
        /// 行统计求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void SetColSumCustomerDisplay(GridView gv, string colName,string strDisplay)
        {
            // Same as SetColSumCaption but with a caller-supplied format; a string without {0}
            // shows as fixed text.
            gv.Columns[colName].SummaryItem.DisplayFormat = strDisplay;
            gv.Columns[colName].SummaryItem.FieldName = colName;
            gv.Columns[colName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
        }
        /// <summary>
        /// 行统计求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        public static void SetColSum(GridView gv, int col,bool ShowY)
        {
            // With ShowY the sum is formatted as currency with two decimals in the current
            // culture; without it the existing DisplayFormat is kept.
            if (ShowY)
            {
                gv.Columns[col].SummaryItem.DisplayFormat = "{0:c2}";
            }
            gv.Columns[col].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
        }
        /// <summary>
        /// 行统计求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void SetColSum(GridView gv, string colName, bool ShowY)
        {
            // Name-based twin of the index overload; the summary type becomes Sum either way.
            if (ShowY)
            {
                gv.Columns[colName].SummaryItem.DisplayFormat = "{0:c2}";
            }
            gv.Columns[colName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
        }
        /// <summary>
        /// 分组行求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        public static void SetSmallSumCol(GridView gv,int col)
        {
            
            // Each call appends a new item to gv.GroupSummary, so calling twice for one column
            // adds a second footer entry. The item has no FieldName, a Custom type and a format
            // without a placeholder, so it renders the label "小计：" in the group footer under
            // column col.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.DisplayFormat = "小计：";
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Custom;          
            summaryRow.ShowInGroupColumnFooter = gv.Columns[col];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void SetSmallSumCol(GridView gv, string colName)
        {

            // Same label-only group footer item, placed under the named column.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.DisplayFormat = "小计：";
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            summaryRow.ShowInGroupColumnFooter = gv.Columns[colName];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行求和
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void SetSmallSumCol(GridView gv, string colName,string contextName)
        {

            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            // The caller's text gets a full-width colon appended, so "金额" becomes "金额：".
            summaryRow.DisplayFormat = contextName+"：";
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            summaryRow.ShowInGroupColumnFooter = gv.Columns[colName];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行求合计
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="colName"></param>
        /// <param name="ShowY"></param>
        public static void SetColSmallSum(GridView gv, string colName, int col, bool ShowY)
        {

            // Sums field colName for each group but shows the result under column col, so the
            // total can appear beneath a different column from the one it sums.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.FieldName = colName;
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            if (ShowY)
            {
                summaryRow.DisplayFormat = "{0:c2}";
            }
            summaryRow.ShowInGroupColumnFooter = gv.Columns[col];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行求合计
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="ShowY"></param>
        public static void SetColSmallSum(GridView gv, string colName, bool ShowY)
        {

            // Sums colName for each group and shows the result under that same column; ShowY
            // switches to two-decimal currency format.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.FieldName = colName;
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            if (ShowY)
            {
                summaryRow.DisplayFormat = "{0:c2}";
            }
            summaryRow.ShowInGroupColumnFooter = gv.Columns[colName];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行计数
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="col"></param>
        public static void SetGroupRowCount(GridView gv, string colName, int col)
        {

            // Counts rows in each group over colName and shows the count in the group footer under
            // column col.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.FieldName = colName;
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Count;
            summaryRow.ShowInGroupColumnFooter = gv.Columns[col];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行计数
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="Format"></param>
        public static void SetGroupRowCount(GridView gv, string colName,string Format)
        {

            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            // Format is applied to the count; for example, "共{0}条" for a group of 7 rows shows
            // "共7条".
            summaryRow.DisplayFormat = Format;
            summaryRow.FieldName = colName;
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Count;
            summaryRow.ShowInGroupColumnFooter = gv.Columns[colName];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 分组行计数
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void SetGroupRowCount(GridView gv, string colName)
        {

            // A count with the default display format, shown under the counted column itself.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.FieldName = colName;
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Count;
            summaryRow.ShowInGroupColumnFooter = gv.Columns[colName];
            gv.GroupSummary.Add(summaryRow);
        }
        /// <summary>
        /// 根据金额小计（将阿拉伯数转换成大写）
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        public static void ConvertMoneyUpper(GridView gv, string colName)
        {
           
            // Like the other Custom items, this one leaves the value to the view's custom summary
            // calculation, and each call appends another entry to gv.GroupSummary.
            GridGroupSummaryItem summaryRow = new GridGroupSummaryItem();
            summaryRow.FieldName = colName;
            summaryRow.SummaryType = DevExpress.Data.SummaryItemType.Custom;   
            summaryRow.DisplayFormat = "ff";
            summaryRow.ShowInGroupColumnFooter = gv.Columns[colName];
            gv.GroupSummary.Add(summaryRow);
        }
        #endregion

        #region 阿拉伯数转换中国大写
        /// <summary>
        /// 转换金额至大写
        /// </summary>
        /// <param name="numble"></param>
        public static string GetCapitalNumber(double numble)
        {
            // sunit holds the unit for each digit position counted from the right: index 0 is 分, 1
            // is 角, 2 is 元, and so on up the place values. The array therefore covers at most 18
            // digits, including the two decimals.
            string[] sunit = { "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟", "兆", "拾", "佰", "仟" };
            // sbit is indexed by the digit value, from 0 to 9.
            string[] sbit = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            // The amount is written with exactly two decimals, so that the last digit lines up
            // with 分: 12.5 gives "12.50".
            string str = numble.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            string result = "";
            // The decimal point is found and removed so that only digits remain: "12.50" becomes
            // "1250".
            int dot = str.IndexOf(".");
            if (dot != -1)
            {
                str = str.Remove(dot, 1);
            }
            // i counts positions from the right, so str[str.Length - i] walks the digits left to
            // right while sunit[i - 1] picks each digit's unit. Convert.ToInt16 on a char gives
            // its character code, and subtracting 48, the code of '0', gives the digit. For "1250"
            // the digits yield 壹拾, 贰元, 伍角 and 零分, giving "壹拾贰元伍角零分".
            for (int i = str.Length; i > 0; i--)
            { int j = System.Convert.ToInt16(str[str.Length - i]); result = result + sbit[j - 48]; result = result + sunit[i - 1]; }
            // Every digit keeps its unit, zeros included, so 100 becomes "壹佰零拾零元零角零分".
            return result;
        }
        #endregion

        #region GridControl快速查询、定位

        /// <summary>
        /// 过滤查询
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="findText"></param>
        public static void QuickFind(GridView gv,int col, string findText, Postion Pos)
        {
            // sScript starts empty, so a Pos outside the four cases yields an empty filter string.
            string sScript = "";
            switch (Pos)
            {
                // Each case builds a criteria string on the column's FieldName, with the text
                // trimmed and single quotes doubled so they stay inside the literal. With left, "
                // O'Neil " on field Name gives "[Name] like 'O''Neil%'". all is equality, left is
                // starts-with, middle is contains and right is ends-with.
                case  Postion.all: sScript= "[" + gv.Columns[col].FieldName + "] = '" + findText.Trim().Replace("'", "''") + "'";break;
                case Postion.left: sScript="[" + gv.Columns[col].FieldName + "] like '" + findText.Trim().Replace("'", "''") + "%'";break;
                case Postion.middle: sScript="[" + gv.Columns[col].FieldName + "] LIKE '%" + findText.Trim().Replace("'", "''") + "%'";break;
                case Postion.right: sScript="[" + gv.Columns[col].FieldName + "] LIKE '%" + findText.Trim().Replace("'", "''") + "'";break;
            }
            // Assigning FilterInfo replaces any filter already on this column; the second argument
            // is the display text, left empty.
            gv.Columns[col].FilterInfo = new ColumnFilterInfo(sScript, "");
        }
        /// <summary>
        /// 过滤查询
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="findText"></param>
        public static void QuickFind(GridView gv, string colName, string findText, Postion Pos)
        {
            string sScript = "";
            switch (Pos)
            {
                // colName serves both as the field inside the brackets and as the key into
                // gv.Columns.
                case Postion.all: sScript = "[" + colName + "] = '" + findText.Trim().Replace("'", "''") + "'"; break;
                case Postion.left: sScript = "[" + colName + "] like '" + findText.Trim().Replace("'", "''") + "%'"; break;
                case Postion.middle: sScript = "[" + colName + "] LIKE '%" + findText.Trim().Replace("'", "''") + "%'"; break;
                case Postion.right: sScript = "[" + colName + "] LIKE '%" + findText.Trim().Replace("'", "''") + "'"; break;
            }
            gv.Columns[colName].FilterInfo = new ColumnFilterInfo(sScript, "");
        }
        /// <summary>
        /// 快速查询
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="findText"></param>
        public static void QuickPostion(GridView gv, string colName, string findText, Postion Pos)
        {
            string sScript = "";
            // Focus moves to row handle 0 before the filter is touched.
            gv.FocusedRowHandle = 0;
            switch (Pos)
            {
                case Postion.all: sScript = "[" + colName + "] = '" + findText.Trim().Replace("'", "''") + "'"; break;
                case Postion.left: sScript = "[" + colName + "] like '" + findText.Trim().Replace("'", "''") + "%'"; break;
                case Postion.middle: sScript = "[" + colName + "] LIKE '%" + findText.Trim().Replace("'", "''") + "%'"; break;
                case Postion.right: sScript = "[" + colName + "] LIKE '%" + findText.Trim().Replace("'", "''") + "'"; break;
            }
            // The filter is assigned and then removed by ClearFilter, so the column ends with no
            // filter and the lasting effect of the call is the focus on handle 0.
            gv.Columns[colName].FilterInfo = new ColumnFilterInfo(sScript, "");
            gv.Columns[colName].ClearFilter();
        }
        /// <summary>
        /// 获取当前所在行
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static DataRow GetSelectRow(GridView gv, int row)
        {
            DataRow DRow;
            // A row of -1 picks the focused row. GetDataRow yields a DataRow only when the grid is
            // bound to DataRow data, so callers should be ready for null, for example on group row
            // handles.
            if ( row ==-1)
            {
                DRow =gv.GetDataRow(gv.FocusedRowHandle);
            }
            else
            {
                DRow = gv.GetDataRow(row);
            }
            return DRow;
        }
        #endregion

        #region 排序
        /// <summary>
        /// 设置排序列序号
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="Index"></param>
        public static void DeSetColVisibleIndex(GridView gv,string colName,int Index)
        {
            // VisibleIndex places the column among the visible columns, counting from 0 at the
            // left; a negative value hides it.
            gv.Columns[colName].VisibleIndex = Index;
        }
        /// <summary>
        /// 设置排序列序号
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="col"></param>
        /// <param name="Index"></param>
        public static void DeSetColVisibleIndex(GridView gv, int col, int Index)
        {
            // Index-based twin of the name overload.
            gv.Columns[col].VisibleIndex = Index;
        }
        /// <summary>
        /// 设置上移记录（使用内存中数据，非从数据库获取）
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="sortOrder"></param>
        public static void DeSetRecordMovePrv(GridView gv, string colName, SortOrder sortOrder)
        {
            //记录当前行
            int iRow = gv.FocusedRowHandle;
            // Row handle 0 is the top row, which has nothing above it, so the call does nothing.
            if (iRow == 0)
            {
                return;
            }
            else
            {
                // The focused row's value and the value of the row above are read as strings and
                // swapped, so the move works by exchanging sort keys rather than moving rows. Both
                // values are read before either write; otherwise the second read would see the
                // value just written.
                string tmp = DeGetRowCellValue(gv, -1, colName);
                string tmpPrv = DeGetRowCellValue(gv, iRow - 1, colName);
                DeSetRowCellValue(gv, -1, colName, tmpPrv);
                DeSetRowCellValue(gv, iRow - 1, colName, tmp);
                // Re-applying the sort on the swapped column makes the view reorder, so the
                // focused record moves one place higher. Any SortOrder other than Ascending sorts
                // descending.
                if (sortOrder == SortOrder.Ascending)
                {
                    gv.Columns[colName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                else
                {
                    gv.Columns[colName].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                // Focus follows the record to its new handle, one above the old one.
                gv.FocusedRowHandle = iRow - 1;
            }
        }
        /// <summary>
        /// 设置上移记录（使用内存中数据，非从数据库获取）
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colIndex"></param>
        /// <param name="sortOrder"></param>
        public static void DeSetRecordMovePrv(GridView gv, int colIndex, SortOrder sortOrder)
        {
            //记录当前行
            int iRow = gv.FocusedRowHandle;
            // Same top-row guard as the name overload.
            if (iRow == 0)
            {
                return;
            }
            else
            {
                //暂存当前记录
                string tmp = DeGetRowCellValue(gv, -1, colIndex);
                //获取前一行记录
                string tmpPrv = DeGetRowCellValue(gv, iRow - 1, colIndex);
                // Both values were read before these writes, so neither write overwrites the
                // other's source.
                DeSetRowCellValue(gv, -1, colIndex, tmpPrv);
                DeSetRowCellValue(gv, iRow - 1, colIndex, tmp);
                if (sortOrder == SortOrder.Ascending)
                {
                    gv.Columns[colIndex].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                else
                {
                    gv.Columns[colIndex].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                gv.FocusedRowHandle = iRow - 1;
            }
        }
         /// <summary>
        /// 设置上移记录（非使用内存中数据，使用从数据库获取）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gv"></param>
        /// <param name="KeyColName"></param>
        /// <param name="SortColName"></param>
        /// <param name="MethodName"></param>
        /// <param name="bus"></param>
        /// <param name="CreateOrModifyId"></param>
        public static void DeSetRecordMovePrv<T>(GridView gv, string KeyColName, string SortColName,string MethodName, T bus, int CreateOrModifyId)
        {
            //记录当前行
            int iRow = gv.FocusedRowHandle;
            // The top row cannot move up.
            if ( iRow ==0)
            {
                return;
            }
            else {
                // The keys and sort numbers of the focused row and the row above are read through
                // StaticTool.ToInt before any call. Grid cells are not changed here; the swap
                // lives only in what the invoked method stores, so the view shows the new order
                // only after the caller reloads it.
                int curKey = StaticTool.ToInt(DeGetRowCellValue(gv, -1, KeyColName));
                int curSort = StaticTool.ToInt(DeGetRowCellValue(gv, -1, SortColName));
                int prvKey = StaticTool.ToInt(DeGetRowCellValue(gv, iRow-1, KeyColName));
                int prvSort = StaticTool.ToInt(DeGetRowCellValue(gv, iRow-1, SortColName));
                // Only bus's runtime type is used: a fresh instance is made with its public
                // parameterless constructor. MethodName must name exactly one public method on
                // that type, because GetMethod returns null when none matches and throws
                // AmbiguousMatchException when the name is overloaded.
                Type type = bus.GetType();
                MethodInfo oper = type.GetMethod(MethodName);
                //创建当前类实例
                object o = System.Activator.CreateInstance(type, null);
                //调用方法
                oper.Invoke(o, new object[] { curKey,prvSort,CreateOrModifyId });

                 // The second call gives the row above the focused row's old sort number,
                 // completing the swap. With the current row at key 7, sort 3 and the previous row
                 // at key 5, sort 2, the calls are (7, 2, id) and then (5, 3, id). An exception
                 // inside the method arrives wrapped in TargetInvocationException, and if the
                 // second call fails, the first update has already been made.
                 oper = type.GetMethod(MethodName);
                //调用方法
                oper.Invoke(o, new object[] { prvKey,curSort,CreateOrModifyId });
               
            }
                
        }
        /// <summary>
        /// 设置下移记录（使用内存中数据，非从数据库获取）
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colName"></param>
        /// <param name="sortOrder"></param>
        public static void DeSetRecordMoveNext(GridView gv, string colName, SortOrder sortOrder)
        {
            //记录当前行
            int iRow = gv.FocusedRowHandle;
            // The last data row, handle DataRowCount - 1, has nothing below it.
            if (iRow == gv.DataRowCount-1)
            {
                return;
            }
            else
            {
                //暂存当前记录
                string tmp = DeGetRowCellValue(gv, -1, colName);
                //获取后一行记录
                string tmpNext = DeGetRowCellValue(gv, iRow + 1, colName);
                // Both values were read before these writes, so the swap does not lose either
                // value.
                DeSetRowCellValue(gv, -1, colName, tmpNext);
                DeSetRowCellValue(gv, iRow + 1, colName, tmp);
                // Re-sorting on the swapped column moves the record one place down in the view.
                if (sortOrder == SortOrder.Ascending)
                {
                    gv.Columns[colName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                else
                {
                    gv.Columns[colName].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                // Focus follows the record to its new handle, one below the old one.
                gv.FocusedRowHandle = iRow + 1;
            }
        }
        /// <summary>
        /// 设置下移记录（使用内存中数据，非从数据库获取）
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="colIndex"></param>
        /// <param name="sortOrder"></param>
        public static void DeSetRecordMoveNext(GridView gv, int colIndex, SortOrder sortOrder)
        {
            //记录当前行
            int iRow = gv.FocusedRowHandle;
            // Same bottom-row guard as the name overload.
            if (iRow == gv.DataRowCount - 1)
            {
                return;
            }
            else
            {
                //暂存当前记录
                string tmp = DeGetRowCellValue(gv, -1, colIndex);
                //获取后一行记录
                string tmpNext = DeGetRowCellValue(gv, iRow + 1, colIndex);
                // Both values were read before these writes.
                DeSetRowCellValue(gv, -1, colIndex, tmpNext);
                DeSetRowCellValue(gv, iRow + 1, colIndex, tmp);
                if (sortOrder == SortOrder.Ascending)
                {
                    gv.Columns[colIndex].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                else
                {
                    gv.Columns[colIndex].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                gv.FocusedRowHandle = iRow + 1;
            }
        }
        /// <summary>
        /// 设置下移记录（非使用内存中数据，使用从数据库获取）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gv"></param>
        /// <param name="KeyColName"></param>
        /// <param name="SortColName"></param>
        /// <param name="MethodName"></param>
        /// <param name="bus"></param>
        /// <param name="CreateOrModifyId"></param>
        public static void DeSetRecordMoveNext<T>(GridView gv, string KeyColName, string SortColName,string MethodName, T bus, int CreateOrModifyId)
        {
            //记录当前行
            int iRow = gv.FocusedRowHandle;
            // The last row cannot move down.
            if (iRow == gv.DataRowCount-1)
            {
                return;
            }
            else
            {
                // Same scheme as the reflected move up, swapping sort numbers with the next row.
                // With the current row at key 7, sort 3 and the next row at key 9, sort 4, the
                // calls are (7, 4, id) and then (9, 3, id).
                int curKey = StaticTool.ToInt(DeGetRowCellValue(gv, -1, KeyColName));
                int curSort = StaticTool.ToInt(DeGetRowCellValue(gv, -1, SortColName));
                int nextKey = StaticTool.ToInt(DeGetRowCellValue(gv, iRow + 1, KeyColName));
                int nextSort = StaticTool.ToInt(DeGetRowCellValue(gv, iRow + 1, SortColName));
                // The same reflection rules apply: a new instance of bus's runtime type and a
                // single public method named MethodName.
                Type type = bus.GetType();
                MethodInfo oper = type.GetMethod(MethodName);
                //创建当前类实例
                object o = System.Activator.CreateInstance(type, null);
                //调用方法
                oper.Invoke(o, new object[] { curKey, nextSort, CreateOrModifyId });

                oper = type.GetMethod(MethodName);
                //调用方法
                oper.Invoke(o, new object[] { nextKey, curSort, CreateOrModifyId });
              
            }

        }
        /// <summary>
        /// 设置所有记录序号（根据当前记录序号设置所有记录序号）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gv"></param>
        /// <param name="KeyColName"></param>
        /// <param name="SortColName"></param>
        /// <param name="MethodName"></param>
        /// <param name="bus"></param>
        /// <param name="CreateOrModifyId"></param>
        public static void MulitChangePostion<T>(GridView gv, string KeyColName, string SortColName, string MethodName, T bus, int CreateOrModifyId)
        {
            //创建当前类实例
            Type type = bus.GetType();
            MethodInfo method = null;
            object o = null;
            // Every data row handle from 0 to DataRowCount - 1 is visited in the view's current
            // order. Each row's own key and sort value are passed to the method, so storage
            // receives the sort numbers the grid currently holds.
            for (int i = 0; i < gv.DataRowCount; i++)
            {

                int iKey = StaticTool.ToInt(DeGetRowCellValue(gv, i, KeyColName));
                int iSort= StaticTool.ToInt(DeGetRowCellValue(gv, i, SortColName));
                // A new instance is created for every row, and the method lookup repeats each time
                // with the same result.
                method = type.GetMethod(MethodName);
                o = System.Activator.CreateInstance(type, null);
                //调用方法
                method.Invoke(o, new object[] { iKey, iSort, CreateOrModifyId });
            } 
        }
        #endregion

        #region  删除操作
        /// <summary>
        /// 删除数据记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gv"></param>
        /// <param name="grd"></param>
        /// <param name="KeyColName"></param>
        /// <param name="DeleteMethodName"></param>
        /// <param name="bus"></param>
        /// <param name="ent"></param>
        /// <param name="CreateOrModifyId"></param>
        /// <param name="errString"></param>
        public static void DeleteGridRecoreds<T, K>(GridView gv, GridControl grd, string KeyColName, string DeleteMethodName, T bus, K ent, int CreateOrModifyId, ref string errString)
        {
            //检查记录数
            if (gv.DataRowCount < 1)
            {
                // An empty grid shows a notice and stops before any confirmation or reflection.
                MessageBox.Show("没有要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Deletion proceeds only when the user answers Yes.
            DialogResult dr = MessageBox.Show("确认要删除该记录吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {

                //执行删除
                Type tbus = bus.GetType();
                Type tent = ent.GetType();
                // DeleteMethodName must resolve to a single public method on bus's runtime type
                // taking the entity, a string and an int, in that order; the string argument is
                // read back after the call.
                MethodInfo oper = tbus.GetMethod(DeleteMethodName);
                //获取类属性
                System.Reflection.PropertyInfo[] pi = tent.GetProperties();
                //赋值，自增量
                for (int j = 0; j < pi.Length; j++)
                {
                    // The property match against KeyColName is case-sensitive, while the grid
                    // column is looked up by KeyColName.ToUpper(). If no property matches, ent is
                    // passed on unchanged. Only the focused record's key is set, even when several
                    // rows are selected.
                    if (pi[j].Name == KeyColName)
                    {
                        pi[j].SetValue(ent, StaticTool.ToInt(DeGetRowCellValue(gv, -1, KeyColName.ToUpper())), null);
                        break;
                    }
                }

                // A fresh instance of the business type is created for the call; bus itself only
                // supplies the type.
                object o = System.Activator.CreateInstance(tbus, null);
                //调用方法
                object[] args = new object[] { ent, errString, CreateOrModifyId };
                oper.Invoke(o, args);
                // A delete method reports its error through its ref parameter, which lands in args.
                errString = (string)args[1];

                // Only an empty string counts as success, and then the focused row is removed from
                // the view; otherwise the message is shown and the grid is left as it was.
                if (errString == "")
                {
                    //删除当前记录
                    gv.DeleteRow(gv.FocusedRowHandle);
                }
                else
                {
                    MessageBox.Show(errString, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }
        #endregion

        #region 记录移动位置
        /// <summary>
        /// 将选中行移至最前
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="grv"></param>
        public static void DeSetRecordMoveTop(GridControl grd,GridView grv)
        {
            // Without a data source there is nothing to move.
            if (grd.DataSource == null)
                return;

            // With fewer than two rows the order cannot change.
            if (grv.DataRowCount < 2)
                return;

            //获取选中行
            DataTable dataTable = (DataTable)grd.DataSource;

            // AcceptChanges commits every pending change in the table, so rows marked Deleted
            // leave dataTable.Rows and Rows positions line up with view row handles; it also
            // clears the RowState of any unsaved edits. Handles are used directly as Rows indexes,
            // which holds only while the view shows the table unsorted, unfiltered and ungrouped.
            dataTable.AcceptChanges();

            //移动记录
            int[] indices = grv.GetSelectedRows();
            // A selection already at the top, row 0 alone or rows 0 and 1, is left as it is. The
            // code treats indices as ascending, with indices[0] the topmost row.
            if (indices.Length == 1 && indices[0] == 0)
            {
                return;
            }
            else if (indices.Length == 2 && indices[0] == 0 && indices[1] == 1)
            {
                return;
            }


            // With an empty selection this list stays empty, nothing is removed or inserted, and
            // only the focus moves to row 0.
            List<object[]> DestList = new List<object[]>();

            //暂存原始记录
            for (int i = indices.Length - 1; i >= 0; i--)
            {
                // Copies of the values are taken from the last selected row to the first, and each
                // is later inserted at position 0, so the two reversals keep the original order.
                // Selecting rows 2 and 4 stores row 4 and then row 2, and inserting them at 0 in
                // turn puts row 2, then row 4, at the top.
                DestList.Add(dataTable.Rows[indices[i]].ItemArray);
            }

            // Deleting through the view marks the selected DataRows, and the next AcceptChanges
            // drops them from Rows so that the inserts land at the right positions.
            grv.DeleteSelectedRows();

            dataTable.AcceptChanges();

            //数据重新插入
            DataRow dr = null;
            for (int i = 0; i < DestList.Count; i++)
            {
                dr = dataTable.NewRow();
                dr.ItemArray = DestList[i];
                // Each new row is a fresh DataRow filled from the stored ItemArray, so it counts
                // as Added until the next AcceptChanges.
                dataTable.Rows.InsertAt(dr, 0);
            }

            // After this the reinserted rows are Unchanged, so the move leaves no pending changes
            // to save.
            dataTable.AcceptChanges();

            //选中数据行
            grv.FocusedRowHandle = 0;

            // Focus is on the first moved row, and the selection is cleared entirely.
            grv.ClearSelection();
        }
        /// <summary>
        /// 将选中行往上移动一位
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="grv"></param>
        public static void DeSetRecordMovePrv(GridControl grd, GridView grv)
        {
            // Without a data source there is nothing to move.
            if (grd.DataSource == null)
                return;

            // With fewer than two rows the order cannot change.
            if (grv.DataRowCount < 2)
                return;

            //获取选中行
            DataTable dataTable = (DataTable)grd.DataSource;

            // Same commit as in DeSetRecordMoveTop: Rows positions must match view row handles
            // before they are used as indexes.
            dataTable.AcceptChanges();

            //移动记录
            int[] indices = grv.GetSelectedRows();
            // With no selection there is nothing to move.
            if (indices.Length == 0)
            {
                return;
            }
            else if (indices.Length == 1 && indices[0] == 0)
            {
                // Row 0 alone cannot go higher.
                return;
            }
            else if (indices.Length == 2 && indices[0] == 0 && indices[1] == 1)
            {
                // Rows 0 and 1 are already at the top.
                return;
            }
            else if (indices.Length == 2 && indices[0] == 0)
            {
                // A two-row selection that starts at row 0 but is not contiguous, such as rows 0
                // and 3, is gathered at the top instead of moved one step.
                DeSetRecordMoveTop(grd, grv);
                return;
            }
            else if (indices.Length >= 2 && indices[0] == 0)
            {
                // Any larger selection that includes row 0 is also gathered at the top by
                // DeSetRecordMoveTop, since its topmost row cannot go higher.
                DeSetRecordMoveTop(grd, grv);
                return;
            }



            List<object[]> DestList = new List<object[]>();

            //暂存原始记录
            for (int i = indices.Length - 1; i >= 0; i--)
            {
                // Rows are stored last to first so that repeated inserts at one index rebuild the
                // original order.
                DestList.Add(dataTable.Rows[indices[i]].ItemArray);
            }

            //前一位位置
            int prvIdx = indices[0] - 1;

            // The target is the position just above the topmost selected row. For rows r0 to r5
            // with r2 and r3 selected, the table after the delete is r0, r1, r4, r5, and inserting
            // r3 and then r2 at index 1 gives r0, r2, r3, r1, r4, r5. A non-contiguous selection
            // such as r2 and r5 is gathered into one block at index 1.
            grv.DeleteSelectedRows();

            dataTable.AcceptChanges();

            //数据重新插入
            DataRow dr = null;
            for (int i = 0; i < DestList.Count; i++)
            {
                dr = dataTable.NewRow();
                dr.ItemArray = DestList[i];
                // Every insert uses the same prvIdx and pushes earlier inserts down, so the first
                // stored row, the last one selected, ends up lowest in the block.
                dataTable.Rows.InsertAt(dr, prvIdx);
            }

            dataTable.AcceptChanges();

            //选中数据行
            grv.FocusedRowHandle = prvIdx;

            grv.ClearSelection();
            // Only the first row of the moved block is focused and selected again; the other moved
            // rows lose their selection.
            grv.SelectRow(prvIdx);
        }
        /// <summary>
        /// 将选中行移至最后
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="grv"></param>
        public static void DeSetRecordMoveBottom(GridControl grd,GridView grv)
        {
            // Without a data source there is nothing to move.
            if (grd.DataSource == null)
                return;

            // With fewer than two rows the order cannot change.
            if (grv.DataRowCount < 2)
                return;

            //获取选中行
            DataTable dataTable = (DataTable)grd.DataSource;

            // Same commit as the other DataTable moves, so that row handles can index
            // dataTable.Rows.
            dataTable.AcceptChanges();

            //移动记录
            int[] indices = grv.GetSelectedRows();

            // A selected last row alone, or the last two rows together, is already at the bottom.
            if (indices.Length == 1 && indices[0] == grv.DataRowCount - 1)
            {
                return;
            }
            else if (indices.Length == 2 && indices[0] == grv.DataRowCount - 2 && indices[1] == grv.DataRowCount - 1)
            {
                return;
            }

            List<object[]> DestList = new List<object[]>();

            //暂存原始记录
            for (int i = 0; i < indices.Length; i++)
            {
                // Rows are stored first to last, because appending keeps their order.
                DestList.Add(dataTable.Rows[indices[i]].ItemArray);
            }

            grv.DeleteSelectedRows();

            dataTable.AcceptChanges();

            //数据重新插入
            DataRow dr = null;
            for (int i = 0; i < DestList.Count; i++)
            {
                dr = dataTable.NewRow();
                dr.ItemArray = DestList[i];
                // Rows.Add appends at the end of the table, after every remaining row.
                dataTable.Rows.Add(dr);
            }

            dataTable.AcceptChanges();

            //选中数据行
            grv.FocusedRowHandle = grv.DataRowCount - indices.Length;

            // The focus just set, DataRowCount - indices.Length, is the first moved row. With six
            // rows and r1 and r3 selected, the table becomes r0, r2, r4, r5, r1, r3 and focus
            // lands on handle 4, which is r1.
            grv.ClearSelection();
        }
        /// <summary>
        /// 将选中行往下移动一位
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="grv"></param>
        public static void DeSetRecordMoveNext(GridControl grd, GridView grv)
        {
            // Without a data source there is nothing to move.
            if (grd.DataSource == null)
                return;

            // With fewer than two rows the order cannot change.
            if (grv.DataRowCount < 2)
                return;

            //获取选中行
            DataTable dataTable = (DataTable)grd.DataSource;

            // Same commit as the other DataTable moves, so that row handles can index
            // dataTable.Rows.
            dataTable.AcceptChanges();

            //移动记录
            int[] indices = grv.GetSelectedRows();
            // With no selection there is nothing to move.
            if (indices.Length == 0)
            {
                return;
            }
            else if (indices.Length == 1 && indices[0] == grv.DataRowCount - 1)
            {
                // The last row alone cannot go lower.
                return;
            }
            else if (indices.Length == 2 &&
                indices[0] == grv.DataRowCount - 2 && indices[1] == grv.DataRowCount - 1)
            {
                // The last two rows are already at the bottom.
                return;
            }
            else if (indices.Length == 2 && indices[1] == grv.DataRowCount - 1)
            {
                // A two-row selection that ends at the last row but is not contiguous is gathered
                // at the bottom instead.
                DeSetRecordMoveBottom(grd, grv);
                return;
            }
            else if (indices.Length >= 2 && indices[indices.Length - 1] == grv.DataRowCount - 1)
            {
                // Any larger selection that reaches the last row is gathered at the bottom by
                // DeSetRecordMoveBottom.
                DeSetRecordMoveBottom(grd, grv);
                return;
            }


            List<object[]> DestList = new List<object[]>();

            //暂存原始记录
            for (int i = 0; i < indices.Length; i++)
            {
                // Rows are stored first to last, and each is inserted at an increasing index.
                DestList.Add(dataTable.Rows[indices[i]].ItemArray);
            }

            //后一位位置
            int nextIdx = indices[indices.Length - 1] + 1;

            // nextIdx is the handle just below the lowest selected row. When that handle is the
            // last row, gathering at the bottom gives the same result as one step down for a
            // contiguous block: with six rows and r3 and r4 selected, the result is r0, r1, r2,
            // r5, r3, r4 either way.
            if (nextIdx == grv.DataRowCount - 1)
            {
                DeSetRecordMoveBottom(grd, grv);
                return;
            }

            grv.DeleteSelectedRows();

            dataTable.AcceptChanges();

            //数据重新插入
            DataRow dr = null;
            for (int i = 0; i < DestList.Count; i++)
            {
                dr = dataTable.NewRow();
                dr.ItemArray = DestList[i];
                // After the delete, the row that was at nextIdx sits at nextIdx - indices.Length,
                // so the block goes in starting just after it. For r0 to r5 with r1 and r2
                // selected, nextIdx is 3 and the table after the delete is r0, r3, r4, r5.
                // Inserting r1 and r2 at indices 2 and 3 then gives r0, r3, r1, r2, r4, r5.
                dataTable.Rows.InsertAt(dr, nextIdx - indices.Length + 1 + i);
            }

            dataTable.AcceptChanges();

            //选中数据行
            grv.FocusedRowHandle = nextIdx;

            grv.ClearSelection();
            // Focus and selection go to nextIdx, which is the last row of the moved block (r2 in
            // the example), not the first.
            grv.SelectRow(nextIdx);

        }
        #endregion

        #region 输出

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="font"></param>
        /// <param name="HeardAlign"></param>
        /// <param name="FooterAlign"></param>
        /// <param name="Heards"></param>
        /// <param name="Footers"></param>
        public static void SetPrintStyle(GridControl grd,System.Drawing.Font font, PrintVAlign HeardAlign, PrintVAlign FooterAlign, string[] Heards, string[] Footers)
        {
            // Builds a fresh PrintingSystem with one link whose component is the grid, so the
            // output follows the grid's current layout.
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(ps);
            ps.Links.Add(link);
            link.Component = grd;
            PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
            // A null font falls back to "宋体" at 14 points, bold, and the header and footer use the
            // same font.
            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 14,FontStyle.Bold);
            }
            phf.Header.Font = font;
            phf.Footer.Font = font;

            phf.Header.Content.Clear();
            // Content is cleared first so that only the caller's strings appear.
            phf.Header.Content.AddRange(Heards);

            phf.Footer.Content.Clear();
            phf.Footer.Content.AddRange(Footers);

            switch (HeardAlign)
            {
                // Top maps to BrickAlignment.Near, and Bottom maps to Far, for both header and
                // footer.
                case PrintVAlign.Top: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near;break;
                case PrintVAlign.Middle: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Header.LineAlignment =DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            switch (FooterAlign)
            {
                case PrintVAlign.Top: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Footer.LineAlignment=DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            // CreateDocument must follow every header, footer and alignment setting, because the
            // pages are built from the settings in force at that moment.
            link.CreateDocument();

            // The preview window is shown without waiting, and the printing system stays alive for
            // it, so nothing is disposed here.
            ps.PreviewFormEx.Show();
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="font"></param>
        /// <param name="HeardAlign"></param>
        /// <param name="FooterAlign"></param>
        /// <param name="Heards"></param>
        /// <param name="Footers"></param>
        public static void SetPrintDoc(GridControl grd, System.Drawing.Font font, PrintVAlign HeardAlign, PrintVAlign FooterAlign, string[] Heards, string[] Footers)
        {
            // Same setup as SetPrintStyle, but the document goes straight to the printer instead
            // of a preview.
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(ps);
            ps.Links.Add(link);
            link.Component = grd;
            PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 14, FontStyle.Bold);
            }
            phf.Header.Font = font;

            phf.Header.Content.Clear();
            phf.Header.Content.AddRange(Heards);

            // By this point font has already been replaced when it was null, so the footer always
            // takes the header's font.
            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
            }
            phf.Footer.Font = font;

            phf.Footer.Content.Clear();
            phf.Footer.Content.AddRange(Footers);

            switch (HeardAlign)
            {
                case PrintVAlign.Top: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            switch (FooterAlign)
            {
                case PrintVAlign.Top: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            link.CreateDocument();

            // Print sends the document to the default printer without a dialog; the link and
            // printing system are then disposed, since nothing else holds them.
            ps.Print();
            link.Dispose();
            ps.Dispose();
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="font"></param>
        /// <param name="HeardAlign"></param>
        /// <param name="FooterAlign"></param>
        /// <param name="Heards"></param>
        /// <param name="Footers"></param>
        public static void SetPrintDoc(GridControl grd, System.Drawing.Font font, PrintVAlign HeardAlign, PrintVAlign FooterAlign, string[] Heards, string[] Footers, bool isLandscape)
        {
            // Same as the other SetPrintDoc overload, with a page orientation choice added.
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(ps);
            ps.Links.Add(link);
            link.Component = grd;
            link.Landscape = isLandscape;//打印横向
            PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 14, FontStyle.Bold);
            }
            phf.Header.Font = font;

            phf.Header.Content.Clear();
            phf.Header.Content.AddRange(Heards);

            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
            }
            phf.Footer.Font = font;

            phf.Footer.Content.Clear();
            phf.Footer.Content.AddRange(Footers);

            switch (HeardAlign)
            {
                case PrintVAlign.Top: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            switch (FooterAlign)
            {
                case PrintVAlign.Top: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            // Landscape is set on both the link and the page settings before CreateDocument, so
            // the pages are laid out in that orientation.
            ps.PageSettings.Landscape = isLandscape;

            link.CreateDocument();

            // The document is printed directly, then the link and printing system are disposed.
            ps.Print();
            link.Dispose();
            ps.Dispose();
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="font"></param>
        /// <param name="HeardAlign"></param>
        /// <param name="FooterAlign"></param>
        /// <param name="Heards"></param>
        /// <param name="Footers"></param>
        public static void SetPrintViewDoc(GridControl grd, System.Drawing.Font font, PrintVAlign HeardAlign, PrintVAlign FooterAlign, string[] Heards, string[] Footers, bool isLandscape)
        {
            // Same setup as the landscape print overload, but it ends in a preview instead of
            // printing.
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(ps);
            ps.Links.Add(link);
            link.Component = grd;
            link.Landscape = isLandscape;//打印横向
            PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 14, FontStyle.Bold);
            }
            phf.Header.Font = font;

            phf.Header.Content.Clear();
            phf.Header.Content.AddRange(Heards);

            if (font == null)
            {
                font = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
            }
            phf.Footer.Font = font;

            phf.Footer.Content.Clear();
            phf.Footer.Content.AddRange(Footers);

            switch (HeardAlign)
            {
                case PrintVAlign.Top: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            switch (FooterAlign)
            {
                case PrintVAlign.Top: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near; break;
                case PrintVAlign.Middle: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center; break;
                case PrintVAlign.Bottom: phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far; break;
            }

            ps.PageSettings.Landscape = isLandscape;

            link.CreateDocument();

            // The preview is shown non-modally and keeps using the printing system, so it is not
            // disposed.
            ps.PreviewFormEx.Show();
        }
        #endregion

        #region gridView按键操作（当输入为字母、数字时执行快速查询，当输入Ctrl+C时复制单元格内容，支持多行）

        /// <summary>
        /// Letters a–z and A–Z and digits 0–9 open the view's find panel. &amp;&amp; binds tighter
        /// than ||, so each pair forms one range test, and other keys are left alone.
        /// </summary>
        public static void gridView_KeyPress(GridControl grd,GridView grv,KeyPressEventArgs e)
        {
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z' ||
                    e.KeyChar >= 'A' && e.KeyChar <= 'Z' ||
                    e.KeyChar >= '0' && e.KeyChar <= '9')
            {

                if (grd.DataSource == null)
                    return;

                // Clearing FindFilterText first makes each such key start a new search instead of
                // extending the previous text.
                grv.FindFilterText = String.Empty;

                grv.ShowFindPanel();
                // SendKeys replays the character after the panel opens, so the key that triggered
                // the panel becomes the start of the search text.
                SendKeys.Send(e.KeyChar.ToString());
            }
        }
        public static void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            // & on two bools evaluates both sides, and == binds tighter than &, so the test is
            // Ctrl held and the key is C. sender must be a GridView, or the cast throws
            // InvalidCastException.
            if (e.Control & e.KeyCode == Keys.C)
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                // Trim removes the trailing spaces and line break that GetSelectedRowCellValue
                // leaves, and e.Handled stops the default Ctrl+C handling.
                System.Windows.Forms.Clipboard.SetDataObject(GetSelectedRowCellValue(gridView).Trim());
                e.Handled = true;
            }
        }

        /// <summary>
        /// 获取选中行内容
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static string GetSelectedRowCellValue(GridView view)
        {
            // The four cases depend on MultiSelect and MultiSelectMode. Without multiselect, the
            // focused cell is copied in cell mode and the focused row otherwise; with multiselect,
            // every selected cell or every selected row is copied.
            string result = "";
            if (!view.OptionsSelection.MultiSelect)
            {
                if (view.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect)
                {
                    // Copies the raw focused cell value rather than its display text; a null value
                    // throws on ToString.
                    result = view.GetFocusedRowCellValue(view.FocusedColumn).ToString().Trim();
                }
                else
                {
                    // Copies every column of the focused DataRow, including columns hidden in the
                    // grid, each followed by four spaces. GetFocusedDataRow returns a row only
                    // when the grid is bound to DataRow data.
                    System.Data.DataRow dr = view.GetFocusedDataRow();
                    for (int i = 0; i < dr.ItemArray.Length; i++)
                    {
                        result += dr[i];
                        result += "    ";
                    }
                }
            }
            else
            {
                //选中单元格的时候
                if (view.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect)
                {
                    // Selected cells are joined by their display text, each followed by four
                    // spaces, with no line break between rows.
                    foreach (GridCell cell in view.GetSelectedCells())
                    {
                        result += view.GetRowCellDisplayText(cell.RowHandle, cell.Column);
                        result += "    ";
                    }
                }
                else
                {
                    // Each selected row contributes all of its DataRow values, each followed by
                    // four spaces, and ends with CRLF, so values 1 and "A" give "1    A    \r\n".
                    // A DBNull value adds only its separator.
                    foreach (int rowHandle in view.GetSelectedRows())
                    {
                        System.Data.DataRow dr = view.GetDataRow(rowHandle);
                        for (int i = 0; i < dr.ItemArray.Length; i++)
                        {
                            result += dr[i];
                            result += "    ";
                        }
                        result += "\r\n";
                    }
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// 全选记录
        /// </summary>
        /// <param name="grv"></param>
        public static void SelectAllRows(GridView grv)
        {
            grv.SelectAll();
        }
        /// <summary>
        /// 全部取消选中记录
        /// </summary>
        /// <param name="grv"></param>
        public static void UnSelectAllRows(GridView grv)
        {
            // Unselects data row handles 0 to DataRowCount - 1 one at a time; group rows, which
            // have negative handles, are not touched.
            for (int i = 0; i < grv.DataRowCount; i++)
            {
                grv.UnselectRow(i);
            }
        }
        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="grv"></param>
        public static void SelectOrUnSelectRows(GridView grv)
        {
            // The selection is captured before the loop so that toggling rows does not change
            // which ones count as selected.
            int[] Rows=grv.GetSelectedRows();

            for (int i = 0; i < grv.DataRowCount; i++)
            {
                // Contains is the LINQ extension over the captured array. Each data row flips
                // state, so with rows 0 and 2 of four selected, rows 1 and 3 end up selected.
                if (Rows.Contains(i))
                {
                    grv.UnselectRow(i);
                }
                else
                {
                    grv.SelectRow(i);
                }

               
            }
        }
        /// <summary>
        /// Horizontal alignment choice; the setters map left, center and right to Near, Center and
        /// Far.
        /// </summary>
        public enum HAlignment
        {
            left = 0,
            center = 1,
            right = 2
        }
        /// <summary>
        /// Match mode for QuickFind and QuickPostion: all is equality, left is starts-with, middle
        /// is contains and right is ends-with.
        /// </summary>
        public enum Postion
        {
            all = 0,
            left = 1,
            middle =2,
            right = 3
        }
        /// <summary>
        /// Inside GridClass this nested SortOrder takes precedence over
        /// System.Windows.Forms.SortOrder, so the move methods' sortOrder parameters use this type.
        /// Only Ascending is tested, and any other value sorts descending.
        /// </summary>
        public enum SortOrder
        {
            Ascending = 0,
            Descending = 1
        }
        /// <summary>
        /// Vertical line alignment for print headers and footers, mapped to BrickAlignment Near,
        /// Center and Far.
        /// </summary>
        public enum PrintVAlign
        {
            Top = 0,
            Middle = 1,
            Bottom = 2
        }
    }
}
