/*
 * Shows one page of a list in a DataGrid and draws the page-number strip next to it. ShowPages
 * turns the list into a DataTable, stores it with the grid and the page size, and resets to page
 * 1. ReadDataTable then copies the current page's rows into a fresh table bound to the grid, and
 * DisplayPagingInfo rebuilds the buttons and number TextBlocks. Each click handler only moves
 * pIndex and calls ReadDataTable, so the grid and the strip are redrawn together. ShowPages must
 * run before any page can be shown, since it supplies the grid.
 */
using System.Collections;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SydaRa.UI.Set
{
    /// <summary>
    /// 表格分页（与InvitePaging相同，不带医生勾选状态）
    /// </summary>
    public partial class Paging : UserControl
    {
        /// <summary>
        /// Full source table that every page is sliced from.
        /// </summary>
        DataTable _dt = new DataTable();
        int pageNum = 10;
        /// <summary>
        /// Current page, counted from 1.
        /// </summary>
        int pIndex = 1;
        int MaxIndex = 1;
        DataGrid grdList = null;

        public Paging()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示分页
        /// </summary>
        public void ShowPages(DataGrid grd, IList il, int Num)
        {
            DataTable dt = InvitePaging.ListToDataTable(il);
            // A null conversion returns early and leaves the previous table, grid and page in
            // place.
            if (dt == null) return;
            this._dt = dt;
            this.grdList = grd;
            this.pageNum = Num;
            pIndex = 1;
            // 向上取整，没有记录时为0页
            MaxIndex = (_dt.Rows.Count + pageNum - 1) / pageNum;
            ReadDataTable();
        }

        private void ReadDataTable()
        {
            // Clone copies only the columns, so the page table starts empty but has the same
            // schema.
            DataTable dt = _dt.Clone();
            int startNum = pageNum * (pIndex - 1);
            // Takes rows from pageNum*(pIndex-1) up to but not including pageNum*pIndex, clipped
            // to the row count; page 3 of 23 rows at 10 per page yields rows 20 to 22.
            for (int i = startNum > 0 ? startNum : 0; i < pageNum * pIndex && i < _dt.Rows.Count; i++)
                dt.ImportRow(_dt.Rows[i]);
            grdList.ItemsSource = dt.DefaultView;
            DisplayPagingInfo();
        }

        /// <summary>
        /// 分页信息：最多显示10个页码，从当前页前4页开始
        /// </summary>
        private void DisplayPagingInfo()
        {
            btnPrev.IsEnabled = pIndex > 1;
            btnNext.IsEnabled = pIndex < MaxIndex;
            // Page 7 of 20 shows numbers 3 to 12, and page 7 of 8 shows 3 to 8; with no records f
            // is 0, so no numbers are drawn and both buttons are disabled.
            int s = pIndex - 4 > 0 ? pIndex - 4 : 1;
            int f = s + 9 > MaxIndex ? MaxIndex : s + 9;
            tbkRecords.Text = string.Format("共{0}页", MaxIndex);

            // The numbers and columns are rebuilt from scratch on every redraw, so each number
            // lands in the column added just before it.
            grid.Children.Clear();
            grid.ColumnDefinitions.Clear();
            for (int i = s; i <= f; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                TextBlock tbl = new TextBlock();
                tbl.Text = i.ToString();
                tbl.Style = this.FindResource("PageTextBlock3") as Style;
                tbl.MouseLeftButtonUp += tbl_MouseLeftButtonUp;
                tbl.MouseLeftButtonDown += tbl_MouseLeftButtonDown;
                // The current page's number is disabled, so it takes no clicks.
                if (i == pIndex)
                    tbl.IsEnabled = false;
                Grid.SetColumn(tbl, grid.ColumnDefinitions.Count - 1);
                grid.Children.Add(tbl);
            }
        }

        private void btnPrev_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!(pIndex > 1)) return;
            pIndex--;
            ReadDataTable();
        }

        private void btnPrev_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from bubbling to ancestors; the page change
            // happens on release.
            e.Handled = true;
        }

        private void btnNext_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!(pIndex < MaxIndex)) return;
            pIndex++;
            ReadDataTable();
        }

        private void btnNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void tbl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock tbl = sender as TextBlock;
            if (tbl == null) return;
            // The text was written from the loop counter, so it always parses to a page inside the
            // shown window.
            pIndex = int.Parse(tbl.Text);
            ReadDataTable();
        }

        private void tbl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
    }
}
