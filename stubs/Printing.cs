// Stand-in for DevExpress (not the real library): DevExpress is not served by any registry here, so
// this file holds the printing members that src/GridClass.cs calls. The document is plain text (page
// header, the grid's visible column captions and rows, page footer); the preview is a real WinForms
// window showing it, and with no printer here Print() writes it to standard output.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { Near, Center, Far }

    public class PageArea
    {
        public Font Font { get; set; }
        public List<string> Content { get; } = new List<string>();
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageHeaderFooter
    {
        public PageArea Header { get; } = new PageArea();
        public PageArea Footer { get; } = new PageArea();
    }

    public class PageSettings
    {
        public bool Landscape { get; set; }
    }

    public class PrintingSystem : Component
    {
        Form previewForm;
        TextBox previewText;

        public List<DevExpress.XtraPrintingLinks.PrintableComponentLink> Links { get; } = new List<DevExpress.XtraPrintingLinks.PrintableComponentLink>();
        public PageSettings PageSettings { get; } = new PageSettings();
        internal string Document { get; set; } = "";
        /// <summary>
        /// 预览窗口，显示文档内容
        /// </summary>
        public Form PreviewFormEx
        {
            get
            {
                if (previewForm == null)
                {
                    previewForm = new Form { Text = "Preview", Width = 640, Height = 480 };
                    previewText = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
                    previewForm.Controls.Add(previewText);
                }
                previewText.Text = Document;
                return previewForm;
            }
        }
        /// <summary>
        /// 打印：没有打印机，文档写到标准输出
        /// </summary>
        public void Print()
        {
            Console.Write(Document);
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    public class PrintableComponentLink : Component
    {
        readonly PrintingSystem ps;

        public PrintableComponentLink(PrintingSystem ps)
        {
            this.ps = ps;
        }
        public IComponent Component { get; set; }
        public bool Landscape { get; set; }
        public PageHeaderFooter PageHeaderFooter { get; } = new PageHeaderFooter();
        /// <summary>
        /// 生成文档：页眉、表格的可见列标题和显示的各行、页脚
        /// </summary>
        public void CreateDocument()
        {
            StringBuilder text = new StringBuilder();
            text.Append(string.Join("\t", PageHeaderFooter.Header.Content)).Append("\r\n");
            GridView view = (Component as GridControl)?.MainView;
            if (view != null)
            {
                List<GridColumn> columns = view.VisibleColumns.ToList();
                text.Append(string.Join("\t", columns.Select(c => c.Caption))).Append("\r\n");
                for (int h = 0; h < view.DataRowCount; h++)
                {
                    text.Append(string.Join("\t", columns.Select(c => view.GetRowCellDisplayText(h, c)))).Append("\r\n");
                }
            }
            text.Append(string.Join("\t", PageHeaderFooter.Footer.Content)).Append("\r\n");
            ps.Document = text.ToString();
        }
    }
}
