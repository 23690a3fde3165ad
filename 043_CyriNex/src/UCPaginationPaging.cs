/*
 * Implements a paging bar that fills a caller-supplied ListView one page at a time and requests
 * further pages by query. DataSourcePaging takes a first-page result, a PartInHeadNoteJSon or
 * PartOutHeadNoteJSon chosen by eInOut, and stores its page index, total and rows. It then derives
 * rows per page from the ListView height and the page count from the total, records each column's
 * Tag as a property name, and calls EveryPageMessage. EveryPageMessage switches the four
 * navigation panels on or off, writes the labels and rebuilds the ListView rows by reflection.
 * Navigation clicks change indexPage, copy it into dutyPaging.page and call SearchSend, which
 * sends a query without redrawing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 分页用户控件
    /// </summary>
    public class UCPaginationPaging : UserControl
    {
        #region // 组件

        /// <summary>
        /// Assigned by DataSourcePaging, which must run before EveryPageMessage or any navigation
        /// click.
        /// </summary>
        private ListView lv;                        // 分页ListView
        private TableLayoutPanel tlpMain;
        private Panel pnlLastPage;
        private Panel pnlNextPage;
        private Panel pnlFirstPage;
        private Panel pnlFrontPage;
        private Label lblPageMessage;
        private Label lblEveryPageNum;
        private Label lblDataMessage;
        /// <summary>
        /// Holds the rows handed to the last DataSourcePaging call; they are displayed in full, not
        /// sliced by startIndex.
        /// </summary>
        private List<object> lstViewData = new List<object>();

        private int sumDataNum = 0;                 // 总数据条数
        private int everyNum = 0;                   // 每页的数据数
        public int EveryNum
        {
            get { return this.everyNum; }
            // The setter also rewrites the per-page label, but DataSourcePaging writes the field
            // directly and EveryPageMessage refreshes the label itself.
            set
            {
                this.everyNum = value;
                this.lblEveryPageNum.Text = string.Format(LangeHelper.GetText("everyPageDatas"), this.everyNum);
            }
        }
        private int sumPage = 0;                    // 总页数
        private int indexPage = 0;                  // 当前页索引
        private int curPageDataSize = 0;            // 当前页数据量

        private string[] columns = null;            // 展示数据属性集合
        private string searchPageName = "";         // 查询方法名称
        private E_InOrOut eInOut = E_InOrOut.全部;  // 进出场标识
        /// <summary>
        /// Holds the query conditions reused for every navigation request. The caller must assign
        /// it before any navigation panel is clicked, since each click writes its page field.
        /// </summary>
        public DutyPagingJSon dutyPaging = null;    // 查询条件

        private IContainer components = null;

        #endregion

        public UCPaginationPaging()
        {
            // Builds an eight-column TableLayoutPanel: a stretching first column, then the
            // data-range label, first, previous, the page label, next, last and the per-page
            // label. All four panels start with their off images.
            InitializeComponent();
        }

        #region // 方法

        /// <summary>
        /// listView传参
        /// </summary>
        /// <param name="lv">查询的数据源</param>
        /// <param name="lstObj">数据列表</param>
        public void DataSource(ListView lv, List<object> lstObj)
        {
        }

        /// <summary>
        /// 数据分页传参
        /// </summary>
        /// <param name="lv">查询的数据源</param>
        /// <param name="obj">第一页的数据</param>
        /// <param name="searchPageName">查询方法名称</param>
        /// <param name="eInOut">表标识</param>
        public void DataSourcePaging(ListView lv, object obj, string searchPageName, E_InOrOut eInOut)
        {
            // 传进来的listView对象作全局变量
            this.lv = lv;
            this.eInOut = eInOut;
            this.searchPageName = searchPageName;
            this.lstViewData.Clear();

            // 传进来的数据源添加到全局变量
            switch (eInOut)
            {
                // Casts the result object to the type matching eInOut, and a mismatch throws
                // InvalidCastException. For any other eInOut value nothing is loaded, so the list
                // stays empty and page and total keep their previous values.
                case E_InOrOut.入场:
                    {
                        // 把对象转换成原本对象
                        PartInHeadNoteJSon inObj = (PartInHeadNoteJSon)obj;

                        // 传进来的第一页数据
                        this.indexPage = inObj.page;
                        this.curPageDataSize = inObj.size;
                        this.sumDataNum = inObj.total;
                        this.lstViewData.AddRange(inObj.data);
                    }
                    break;
                case E_InOrOut.出场:
                    {
                        // 把对象转换成原本对象
                        PartOutHeadNoteJSon outObj = (PartOutHeadNoteJSon)obj;

                        // 传进来的第一页数据
                        this.indexPage = outObj.page;
                        this.curPageDataSize = outObj.size;
                        this.sumDataNum = outObj.total;
                        this.lstViewData.AddRange(outObj.data);
                    }
                    break;
            }

            // 根据ListView的高度算出一页显示的条数
            int everyNum = (lv.Height - StaticHelper.itemHeigth * 2) / StaticHelper.itemHeigth;
            // Subtracts two item heights from the ListView height, divides the rest by the item
            // height and rounds down to a multiple of 5. For example, a height of 300 with an item
            // height of 27 gives 246 / 27 = 9, then 5.
            this.everyNum = everyNum / 5 * 5;
            // 例如：ListView.height = 577，itemHeight = 27，everyNum的最终结果 = 15

            if(this.everyNum == 0)
            {
                this.everyNum = 5;
            }

            // 计算总页数
            if(this.sumDataNum == 0)
            {
                // An empty result still counts as one page at index 0, so the bar shows page 1 of
                // 1 and every navigation panel is off.
                this.sumPage = 1;
                this.indexPage = 0;
            }
            else
            {
                // Ceiling division: 18 rows at 15 per page give 1 + 1 = 2 pages, while 30 rows
                // give exactly 2.
                this.sumPage = this.sumDataNum / this.everyNum + (this.sumDataNum % this.everyNum > 0 ? 1 : 0);
            }

            // 记录ListView中有多少列，每列的绑定属性
            int num = lv.Columns.Count;
            this.columns = new string[num];
            for(int i = 0; i < num; i++)
            {
                // Each column's Tag must be set, because its string names the property read from
                // every row object; a null Tag throws here.
                this.columns[i] = lv.Columns[i].Tag.ToString();
            }

            // 展示数据
            EveryPageMessage();
        }

        /// <summary>
        /// 下面的每页展示信息
        /// </summary>
        private void EveryPageMessage()
        {
            // The bool stored in each panel's Tag is what the click handlers check; the image only
            // shows that state.
            if(this.sumPage <= 1)
            {
                this.pnlFirstPage.BackgroundImage = Properties.Resources.FirstPage_off;
                this.pnlFirstPage.Tag = false;
                this.pnlFrontPage.BackgroundImage = Properties.Resources.FrontPage_off;
                this.pnlFrontPage.Tag = false;
                this.pnlNextPage.BackgroundImage = Properties.Resources.NextPage_off;
                this.pnlNextPage.Tag = false;
                this.pnlLastPage.BackgroundImage = Properties.Resources.LastPage_off;
                this.pnlLastPage.Tag = false;
            }
            else
            {
                this.pnlFirstPage.BackgroundImage = Properties.Resources.FirstPage_on;
                this.pnlFirstPage.Tag = true;
                this.pnlFrontPage.BackgroundImage = Properties.Resources.FrontPage_on;
                this.pnlFrontPage.Tag = true;
                this.pnlNextPage.BackgroundImage = Properties.Resources.NextPage_on;
                this.pnlNextPage.Tag = true;
                this.pnlLastPage.BackgroundImage = Properties.Resources.LastPage_on;
                this.pnlLastPage.Tag = true;

                // With 3 pages at index 0, only next and last stay active.
                if(this.indexPage <= 0)
                {
                    this.pnlFirstPage.BackgroundImage = Properties.Resources.FirstPage_off;
                    this.pnlFirstPage.Tag = false;
                    this.pnlFrontPage.BackgroundImage = Properties.Resources.FrontPage_off;
                    this.pnlFrontPage.Tag = false;
                }

                // With 3 pages at index 2, only first and previous stay active.
                if(this.indexPage + 1 >= this.sumPage)
                {
                    this.pnlNextPage.BackgroundImage = Properties.Resources.NextPage_off;
                    this.pnlNextPage.Tag = false;
                    this.pnlLastPage.BackgroundImage = Properties.Resources.LastPage_off;
                    this.pnlLastPage.Tag = false;
                }
            }

            // 显示方式规则：1-10条/共18条数据
            int startIndex = this.indexPage * this.everyNum;
            // Traced example: 18 rows, 15 per page and index 1 give startIndex 15 and num 3, so
            // the label shows 16 to 18 of 18. With no rows it shows 1 to 0 of 0.
            int num = startIndex + this.everyNum > this.sumDataNum ?
                this.sumDataNum - startIndex : this.everyNum;        // 取20跟总数中的小值

            this.lblEveryPageNum.Text = string.Format(LangeHelper.GetText("everyPageDatas"), this.everyNum);
            this.lblPageMessage.Text = string.Format(LangeHelper.GetText("currPage"), this.indexPage + 1, this.sumPage);
            this.lblDataMessage.Text = string.Format(LangeHelper.GetText("sumPageDatas"), (startIndex + 1), (startIndex + num), this.sumDataNum);

            this.lv.Items.Clear();
            ListViewItem[] items = new ListViewItem[this.lstViewData.Count];
            for(int i = 0; i < this.lstViewData.Count; i++)
            {
                object obj = this.lstViewData[i];

                Type type = obj.GetType();
                string[] strSubs = new string[this.columns.Length];
                for(int j = 0; j < this.columns.Length; j++)
                {
                    // A Tag that names no public property of the row's type yields placeholder
                    // text instead of an exception.
                    if(type.GetProperty(this.columns[j]) == null)
                    {
                        strSubs[j] = "数据绑定异常";
                    }
                    else
                    {
                        // Convert.ToString turns a null property value into an empty string.
                        strSubs[j] = Convert.ToString(type.GetProperty(this.columns[j]).GetValue(obj, null));
                    }
                }

                ListViewItem lvi = new ListViewItem(strSubs);
                lvi.Tag = obj;
                items[i] = lvi;

                switch(i % 2)
                {
                    case 0:
                        lvi.BackColor = StaticHelper.rowBackColor1;
                        lvi.Selected = false;
                        break;
                    case 1:
                        lvi.BackColor = StaticHelper.rowBackColor2;
                        lvi.Selected = false;
                        break;
                }
            }

            this.lv.Items.AddRange(items);
        }

        #region // 分页操作按钮

        /// <summary>
        /// 第一页点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlFirstPage_Click(object sender, EventArgs e)
        {
            if(Convert.ToBoolean(this.pnlFirstPage.Tag))
            {
                this.indexPage = 0;
                // dutyPaging.page receives the same zero-based index, so dutyPaging must not be
                // null here.
                this.dutyPaging.page = this.indexPage;

                // 查询
                SearchSend();
            }
        }

        /// <summary>
        /// 最后一页点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlLastPage_Click(object sender, EventArgs e)
        {
            if(Convert.ToBoolean(this.pnlLastPage.Tag))
            {
                this.indexPage = this.sumPage - 1;
                this.dutyPaging.page = this.indexPage;

                // 查询
                SearchSend();
            }
        }

        /// <summary>
        /// 上一页点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlFrontPage_Click(object sender, EventArgs e)
        {
            if(Convert.ToBoolean(this.pnlFrontPage.Tag))
            {
                // This branch is only reachable when indexPage is above 0, because the panel is
                // off on the first page.
                this.indexPage--;
                this.dutyPaging.page = this.indexPage;

                // 查询
                SearchSend();
            }
        }

        /// <summary>
        /// 下一页点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlNextPage_Click(object sender, EventArgs e)
        {
            if(Convert.ToBoolean(this.pnlNextPage.Tag))
            {
                // This branch is only reachable while indexPage + 1 < sumPage, so the index cannot
                // pass the last page.
                this.indexPage++;
                this.dutyPaging.page = this.indexPage;

                // 查询
                SearchSend();
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void SearchSend()
        {
            // indexPage has already changed, but the labels and rows here are refreshed only
            // through DataSourcePaging. For eInOut values other than the two cases, nothing is
            // sent.
            switch (this.eInOut)
            {
                case E_InOrOut.入场:
                    AllWebSocketFunctions.getOnSiteVehiclePaging_JSon(this.dutyPaging, this.searchPageName);
                    break;
                case E_InOrOut.出场:
                    AllWebSocketFunctions.getCheckoutDataPaging_JSon(this.dutyPaging, this.searchPageName);
                    break;
            }
        }

        #endregion

        #endregion

        #region // 使用非托管资源

        protected override void Dispose(bool disposing)
        {
            // Releases the components container, and base.Dispose covers child controls such as
            // tlpMain. The ListView passed in is not a child, so it is left alone.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region // 设计代码

        /// <summary>
        /// 设计代码
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlNextPage = new System.Windows.Forms.Panel();
            this.pnlLastPage = new System.Windows.Forms.Panel();
            this.pnlFirstPage = new System.Windows.Forms.Panel();
            this.pnlFrontPage = new System.Windows.Forms.Panel();
            this.lblPageMessage = new System.Windows.Forms.Label();
            this.lblEveryPageNum = new System.Windows.Forms.Label();
            this.lblDataMessage = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 8;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.Controls.Add(this.pnlNextPage, 5, 0);
            this.tlpMain.Controls.Add(this.pnlLastPage, 6, 0);
            this.tlpMain.Controls.Add(this.pnlFirstPage, 2, 0);
            this.tlpMain.Controls.Add(this.pnlFrontPage, 3, 0);
            this.tlpMain.Controls.Add(this.lblPageMessage, 4, 0);
            this.tlpMain.Controls.Add(this.lblEveryPageNum, 7, 0);
            this.tlpMain.Controls.Add(this.lblDataMessage, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(1);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(1);
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(600, 28);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlNextPage
            // 
            this.pnlNextPage.BackgroundImage = global::CyriNex.Properties.Resources.NextPage_off;
            this.pnlNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlNextPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNextPage.Location = new System.Drawing.Point(444, 1);
            this.pnlNextPage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlNextPage.Name = "pnlNextPage";
            this.pnlNextPage.Size = new System.Drawing.Size(26, 26);
            this.pnlNextPage.TabIndex = 1;
            this.pnlNextPage.Click += new System.EventHandler(this.pnlNextPage_Click);
            // 
            // pnlLastPage
            // 
            this.pnlLastPage.BackgroundImage = global::CyriNex.Properties.Resources.LastPage_off;
            this.pnlLastPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLastPage.Location = new System.Drawing.Point(472, 1);
            this.pnlLastPage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlLastPage.Name = "pnlLastPage";
            this.pnlLastPage.Size = new System.Drawing.Size(26, 26);
            this.pnlLastPage.TabIndex = 0;
            this.pnlLastPage.Click += new System.EventHandler(this.pnlLastPage_Click);
            // 
            // pnlFirstPage
            // 
            this.pnlFirstPage.BackgroundImage = global::CyriNex.Properties.Resources.FirstPage_off;
            this.pnlFirstPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlFirstPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFirstPage.Location = new System.Drawing.Point(288, 1);
            this.pnlFirstPage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlFirstPage.Name = "pnlFirstPage";
            this.pnlFirstPage.Size = new System.Drawing.Size(26, 26);
            this.pnlFirstPage.TabIndex = 2;
            this.pnlFirstPage.Click += new System.EventHandler(this.pnlFirstPage_Click);
            // 
            // pnlFrontPage
            // 
            this.pnlFrontPage.BackgroundImage = global::CyriNex.Properties.Resources.FrontPage_off;
            this.pnlFrontPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlFrontPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrontPage.Location = new System.Drawing.Point(316, 1);
            this.pnlFrontPage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlFrontPage.Name = "pnlFrontPage";
            this.pnlFrontPage.Size = new System.Drawing.Size(26, 26);
            this.pnlFrontPage.TabIndex = 3;
            this.pnlFrontPage.Click += new System.EventHandler(this.pnlFrontPage_Click);
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPageMessage.Location = new System.Drawing.Point(346, 1);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new System.Drawing.Size(94, 26);
            this.lblPageMessage.TabIndex = 4;
            this.lblPageMessage.Text = "1/1页";
            this.lblPageMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEveryPageNum
            // 
            this.lblEveryPageNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEveryPageNum.Location = new System.Drawing.Point(502, 1);
            this.lblEveryPageNum.Name = "lblEveryPageNum";
            this.lblEveryPageNum.Size = new System.Drawing.Size(94, 26);
            this.lblEveryPageNum.TabIndex = 5;
            this.lblEveryPageNum.Text = "每页显示20条";
            this.lblEveryPageNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDataMessage
            // 
            this.lblDataMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataMessage.Location = new System.Drawing.Point(130, 1);
            this.lblDataMessage.Name = "lblDataMessage";
            this.lblDataMessage.Size = new System.Drawing.Size(154, 26);
            this.lblDataMessage.TabIndex = 6;
            this.lblDataMessage.Text = "0~0/0数据";
            this.lblDataMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCPaginationPaging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "UCPagination";
            this.Size = new System.Drawing.Size(600, 28);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
