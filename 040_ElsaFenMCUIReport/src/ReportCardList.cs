/*
 * Hosts a left column of report buttons and a tab area, and opens each report in its own closable
 * tab. The constructor sizes the control to the primary screen's working area and reads the
 * database-layer setting into the static symbol. Load fills the shared static lookup tables,
 * replaces the car type codes with localized names, localizes the button captions and adjusts the
 * tab header skin. A button click selects the existing tab with the same caption or builds a new
 * one around the report control chosen by the button's name. Tabs close through the header close
 * button, or by double-clicking, which closes the page last reported by hot tracking.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElsaFen.MC.BLL.Report;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.MC.BLL.DeviceRecord;
using System.Linq;
using Framework.Global.Utilities;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 车辆管理报表
    /// </summary>
    public partial class ReportCardList : DevExpress.XtraEditors.XtraUserControl
    {
        #region 成员变量
        //添加资源文件
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        /// <summary>
        /// Holds the page last reported by HotTrackedPageChanged. MouseDoubleClick removes and
        /// disposes whatever page this holds.
        /// </summary>
        XtraTabPage CurrentPage = new XtraTabPage();
        /// <summary>
        /// These lookup tables are public static, so they are shared by every instance and readable
        /// from other classes. Each Load replaces them with fresh tables.
        /// </summary>
        public static DataTable carType=new DataTable();
        public static DataTable department = new DataTable();
        public static DataTable userData = new DataTable();
        public static DataTable squad = new DataTable();
        /// <summary>
        /// Source of the car type, department, user and squad DataSets. Load reads the first table
        /// of each one.
        /// </summary>
        ComboBoxDate repot = new ComboBoxDate();
        /// <summary>
        /// Static and shared. It holds "+" when the INI DAL value is MSSQLDAL and "||" for any
        /// other value, which are the string concatenation operators of T-SQL and standard SQL. It
        /// stays empty if reading the INI file throws.
        /// </summary>
        public static String symbol = String.Empty;

        #endregion


        #region 初始化
        /// <summary>
        /// CardList构造函数
        /// </summary>
        public ReportCardList()
        {
            InitializeComponent();
            // Replaces the 1200x900 designer size with the full working area of the primary
            // screen.
            this.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Size.Width, Screen.PrimaryScreen.WorkingArea.Size.Height);            
            try
            {
                // Resets the shared value first, so a failed INI read leaves it empty rather than
                // holding a value from an earlier instance.
                symbol = string.Empty;
                // Reads key DAL from section Net of Common.ini in the application's startup
                // folder.
                Framework.Global.Utilities.INIHelper inihelper = new INIHelper(Application.StartupPath + "/Common.ini");
                string path = inihelper.ReadValue("Net", "DAL");
                if (path == "MSSQLDAL")
                {
                    symbol = "+";
                }
                else
                {
                    symbol = "||";
                }
            }
            catch (Exception)
            {
                //打开INI文件失败!
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("CommonFile", ""));
            }
        }

        /// <summary>
        /// 设置按钮的高度与间隔，并使他们底端对齐（通过Tag中的格式信息）
        /// </summary>
        /// <param name="panel"></param>
        private void SetButtonToSort(PanelControl panel, int btnSpace)
        {
            // Stacks the visible buttons bottom-aligned in TabIndex order. Each button adds its
            // height plus btnSpace to the total.
            int totalButtonHeight = 0;
            //全部button集合
            List<SimpleButton> controlList = new List<SimpleButton>();

            System.Windows.Forms.Control.ControlCollection controls = panel.Controls;
            foreach (Control control in controls)
            {
                if (control is SimpleButton)
                {
                    if (control.Visible)
                    {
                        controlList.Add((SimpleButton)control);
                        totalButtonHeight += control.Height + btnSpace;
                    }
                }
            }
            // Orders buttons by TabIndex, so their vertical order follows tab order rather than
            // their position in the Controls collection.
            controlList = controlList.OrderBy(o => o.TabIndex).ToList();
            //获取panel高度
            int panelHeight = panel.Height;
            // If the buttons plus spacing are taller than the panel, every button keeps its
            // current position.
            if (totalButtonHeight > panelHeight) { //无法对齐
                return;
            }

            // Example: with 11 visible 52px buttons, btnSpace 4 and a 900px panel, the total is
            // 616 and startY is 900-616-4=280. The first button goes at 280 and each next one 56px
            // lower, so the last sits at 840 and ends at 892, leaving 8px (two spaces) below it.
            int startY = panelHeight - totalButtonHeight - btnSpace;
            int curY = startY;
            foreach (SimpleButton myControl in controlList)
            {
                Control control = myControl as Control;
                // Only Y changes; each button keeps its X.
                control.Location = new System.Drawing.Point(control.Location.X, curY);
                curY = curY + control.Height + btnSpace;
            }
        }
        #endregion


        #region 加载
        private void ReportCardList_Load(object sender, EventArgs e)
        {

            // Loads the car type table into the shared static field before its display names are
            // rewritten in place.
            carType = repot.CarType().Tables[0];

            foreach (DataRow dr in carType.Rows)
            {
                // Rows whose name matches one of the eight codes get a localized resource string
                // as their name. Any other value keeps its name unchanged.
                switch (dr["name"].ToString())
                {
                    //临时A卡
                    case "01":
                        dr["name"] = crm.GetString("lblCarTypeA.Text", "");
                        break;

                    //临时B卡
                    case "02":
                        dr["name"] = crm.GetString("lblCarTypeB.Text", "");
                        break;

                    //临时C卡
                    case "03":
                        dr["name"] = crm.GetString("lblCarTypeC.Text", "");
                        break;

                    //临时D卡
                    case "04":
                        dr["name"] = crm.GetString("lblCarTypeD.Text", "");
                        break;

                    //月A卡
                    case "05":
                        dr["name"] = crm.GetString("MonthCarA", "");
                        break;

                    //月B卡
                    case "06":
                        dr["name"] = crm.GetString("MonthCarB", "");
                        break;

                    //月C卡
                    case "07":
                        dr["name"] = crm.GetString("MonthCarC", "");
                        break;

                    //月D卡
                    case "08":
                        dr["name"] = crm.GetString("MonthCarD", "");
                        break;
                }
            }

            // These three shared tables are replaced with no further processing.
            department = repot.Department().Tables[0];
            userData = repot.UserData().Tables[0];
            squad = repot.Squad().Tables[0];

            //人员报表
            UserReportButton.Text = crm.GetString("EmployeeReport_01", "");
            //发卡报表
            CarIssueReportButton.Text = crm.GetString("Car Issue Report", "");
            //延期报表
            CarDeferReportButton.Text = crm.GetString("Car Defer Report", "");
            //进出场报表
            CarInReportButton.Text = crm.GetString("Car In Report", "");
            //收费报表
            CarChargeReportButton.Text = crm.GetString("Car Charge Report", "");
            //财务统报表
            FinancialReportButton.Text = crm.GetString("Financial Statements Report", "");
            //上班报表
            UserWorkReportButton.Text = crm.GetString("User Work Report", "");
            //车流量统计
            CarInOutTJReportButton.Text = crm.GetString("Car InOut TJ Report", "");
            //营收统计
            CarChargeTJReportButton.Text = crm.GetString("Car Charge TJ Report", "");
            //多车多位收费报表
            MultiCarMultipleChargesReportButton.Text = crm.GetString("Multi Car Multiple Charges Report", "");
            //记录日志查询
            UserLogReportButton.Text= crm.GetString("User Log Reprot", "");


            // Adjusts the tab header button element taken from the active look-and-feel's tab
            // skin, not a property of this tab control. It turns touch mode off and widens the
            // content margins.
            Skin skin = TabSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
            SkinElement elem = skin[TabSkins.SkinTabHeaderButton];
            elem.Properties["AllowTouch"] = false;
            elem.ContentMargins.Top = 6;
            elem.ContentMargins.Bottom = 6;
            elem.ContentMargins.Left = 30;

            // Makes the tab control recompute its layout so the changed skin margins take effect.
            Report_xtraTabControl.LayoutChanged();

        }
        #endregion

        #region 加载工作区
        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportButton_Click(object sender, EventArgs e)
        {
            // The only handlers wired to this method are SimpleButton Click events, so the cast
            // holds for them.
            DevExpress.XtraEditors.SimpleButton simpleButton1 = (DevExpress.XtraEditors.SimpleButton)sender;
            //加载页面显示名称
            string Name = simpleButton1.Name.ToString();
            // The caption, localized in Load, is the key used to detect an already open tab. Two
            // buttons with the same caption would share one tab.
            string Text = simpleButton1.Text.ToString();
            // Reselects an existing page with this caption instead of opening a duplicate.
            foreach (XtraTabPage xtraTabPage in Report_xtraTabControl.TabPages)
            {
                if (xtraTabPage.Text == Text)
                {
                    this.Report_xtraTabControl.SelectedTabPage = xtraTabPage;
                    return;
                }
            }
            // The page name comes from the button name, and the switch below uses it to pick the
            // report control. A name that matches no case gives an empty page.
            XtraTabPage xtraTabPage1 = new XtraTabPage();
            xtraTabPage1.Name = Name;
            xtraTabPage1.Text = Text;
            // Sets a red back color on the new page; the docked report control below fills the
            // whole page.
            xtraTabPage1.BackColor = System.Drawing.Color.Red;
            //不同的button Name加载的页面不相同
            switch (xtraTabPage1.Name)
            {
                //人员报表
                case "UserReportButton":
                    UserReport userReport = new UserReport();
                    // Each report control is first given this control as Parent. Adding it to the
                    // page's Controls then moves it to the page, so the page ends up as its
                    // parent.
                    userReport.Parent = this;
                    userReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(userReport);
                    break;

                //车辆授权查询
                case "CarIssueReportButton":
                    CarSharewareSelectReport carSharewareSelectReport = new CarSharewareSelectReport();
                    carSharewareSelectReport.Parent = this;
                    carSharewareSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carSharewareSelectReport);
                    break;

                //车辆延期查询
                case "CarDeferReportButton":
                    CarDelaySelectReport carDelaySelectReport = new CarDelaySelectReport();
                    carDelaySelectReport.Parent = this;
                    carDelaySelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carDelaySelectReport);
                    break;

                //场内车辆查询
                case "CarInReportButton":
                    CarInSelectReport carInSelectReport = new CarInSelectReport();
                    carInSelectReport.Parent = this;
                    carInSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carInSelectReport);
                    break;

                //车辆收费查询
                case "CarChargeReportButton":
                    CarChargeSelectReport carChargeSelectReport = new CarChargeSelectReport();
                    carChargeSelectReport.Parent = this;
                    carChargeSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carChargeSelectReport);
                    break;

                //财务对账查询
                case "FinancialReportButton":
                    FinancialSelectReport financialSelectReport = new FinancialSelectReport();
                    financialSelectReport.Parent = this;
                    financialSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(financialSelectReport);
                    break;

                //上班记录查询
                case "UserWorkReportButton":
                    UserWorkSelectReport userWorkSelectReport = new UserWorkSelectReport();
                    userWorkSelectReport.Parent = this;
                    userWorkSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(userWorkSelectReport);
                    break;
                //车流量统计
                case "CarInOutTJReportButton":
                    CarInOutTJSelectReport carInOutTJSelectReport = new CarInOutTJSelectReport();
                    carInOutTJSelectReport.Parent = this;
                    carInOutTJSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carInOutTJSelectReport);
                    break;
                //营收统计
                case "CarChargeTJReportButton":
                    CarChargeTJSelectReport carChargeTJSelectReport = new CarChargeTJSelectReport();
                    carChargeTJSelectReport.Parent = this;
                    carChargeTJSelectReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carChargeTJSelectReport);
                    break;
                //车辆退卡查询
                case "VehicleLogoutReportButton":
                    CarCancelReport carCancelReport = new CarCancelReport();
                    carCancelReport.Parent = this;
                    carCancelReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(carCancelReport);
                    break;
                //多车多位收费查询
                case "MultiCarMultipleChargesReportButton":
                    ManyCarChargeReport manyCarChargeReport = new ManyCarChargeReport();
                    manyCarChargeReport.Parent = this;
                    manyCarChargeReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(manyCarChargeReport);
                    break;
                //记录日志查询
                case "UserLogReportButton":
                    UserLogReport userLogReport = new UserLogReport();
                    userLogReport.Parent = this;
                    userLogReport.Dock = DockStyle.Fill;
                    xtraTabPage1.Controls.Add(userLogReport);
                    break;

            }
            // Adds the page and then selects it, so a new report always opens in front.
            this.Report_xtraTabControl.TabPages.Add(xtraTabPage1);
            this.Report_xtraTabControl.SelectedTabPage = xtraTabPage1;
        }
        #endregion

        #region 关闭工作区
        /// <summary>
        /// 直接工作区上的X按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Report_xtraTabControl_CloseButtonClick(object sender, EventArgs e)
        {

            //关闭事件参数
            ClosePageButtonEventArgs arg = (ClosePageButtonEventArgs)e;
            //获取参数中的页面
            string s = arg.Page.Text;
            //循环工作区中的页面
            foreach (XtraTabPage xtraTabPage in this.Report_xtraTabControl.TabPages)
            {
                //页面标题相同则关闭这个页面
                if (xtraTabPage.Text == s)
                {
                    // Removes only the first page whose caption matches the closed page. Disposing
                    // it also disposes the report control inside.
                    this.Report_xtraTabControl.TabPages.Remove(xtraTabPage);
                    xtraTabPage.Dispose();
                    return;
                }
            }
        }

        private void Report_xtraTabControl_HotTrackedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // Records the page the mouse is now over, for MouseDoubleClick to use.
                CurrentPage = e.Page;
            }
            catch (Exception ex)
            {
                // On an exception this clears the tracked page, so a double-click then closes
                // nothing, and logs the error.
                CurrentPage = null;
                Framework.Utility.WriteException.Write(ex);
            }
        }

        private void Report_xtraTabControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Does nothing when no page is tracked.
            if (CurrentPage != null)
            {
                // Closes the tracked page, not a page computed from the double-click coordinates.
                // Disposing it frees its report control.
                this.Report_xtraTabControl.TabPages.Remove(CurrentPage);
                CurrentPage.Dispose();
            }
        }
        #endregion
    }
}
