using DevExpress.XtraGrid.Columns;
using System;
using System.ComponentModel;
using System.Data;
using System.Dynamic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;

namespace ElsaFen.MC.UI.Report
{
    public class ManyCarChargeReport : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl ManyCarChargeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ManyCarChargeGridView;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        private DevExpress.XtraGrid.Columns.GridColumn carnumber;
        private DevExpress.XtraGrid.Columns.GridColumn CarTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn check_in_time;
        private DevExpress.XtraGrid.Columns.GridColumn channel_in_name;
        private DevExpress.XtraGrid.Columns.GridColumn charge_time;
        private DevExpress.XtraGrid.Columns.GridColumn channel_out_name;
        private DevExpress.XtraGrid.Columns.GridColumn receivable_amount;
        private DevExpress.XtraGrid.Columns.GridColumn relief_amount;
        private DevExpress.XtraGrid.Columns.GridColumn discount_amount;
        private DevExpress.XtraGrid.Columns.GridColumn receive_amount;
        private DevExpress.XtraGrid.Columns.GridColumn event_type;
        private DevExpress.XtraGrid.Columns.GridColumn charging_type;
        private DevExpress.XtraGrid.Columns.GridColumn payment_method;
        private DevExpress.XtraGrid.Columns.GridColumn username;
        private DevExpress.XtraGrid.Columns.GridColumn name;

        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        private ElsaFen.MC.BLL.DeviceRecord.RecordOut bizIssue = new ElsaFen.MC.BLL.DeviceRecord.RecordOut();
        private ClearTextEdit cte = new ClearTextEdit();
        private Hint dd = new Hint();

        public String ServerType = "POSTGRES";//数据库类型

        #region
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private DevExpress.XtraEditors.ComboBoxEdit OperatorComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl operatorLable;
        private DevExpress.XtraEditors.ComboBoxEdit CarTypecomboBox;
        private DevExpress.XtraEditors.LabelControl CarTypeLabel;
        private DevExpress.XtraEditors.TextEdit NumberTextEdit;
        private DevExpress.XtraEditors.LabelControl Numberlabel;
        private DevExpress.XtraEditors.TextEdit NameTextEdit;
        private DevExpress.XtraEditors.LabelControl Namelabel;
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl SumLbl;
        #endregion

        /// <summary>
        /// 构造控件，初始化界面
        /// </summary>
        public ManyCarChargeReport()
        {
            InitializeComponent();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            SumLbl.Text = crm.GetString("SumReport", "") + "0";
            Framework.Global.Utilities.INIHelper iniHelpr = new Framework.Global.Utilities.INIHelper(Application.StartupPath + @"/Common.ini");
            ServerType = iniHelpr.ReadValue("Net", "DAL");
        }
        private void ManyCarChargeReport_Load(object sender, EventArgs e)
        {
            ManyCarChargeGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            ManyCarChargeGridView.OptionsBehavior.Editable = false;
            ManyCarChargeGridView.Columns["name"].Caption = crm.GetString("TipFullName", "");
            ManyCarChargeGridView.Columns["car_number"].Caption = crm.GetString("TipCarNumber", "");
            ManyCarChargeGridView.Columns["cartypename"].Caption = crm.GetString("TipCarType", "");
            ManyCarChargeGridView.Columns["check_in_time"].Caption = crm.GetString("TipCarInTime", "");

            ManyCarChargeGridView.Columns["check_in_time"].Width = 120;
            ManyCarChargeGridView.Columns["channel_in_name"].Caption = crm.GetString("lblChannelNameIn.Text", "");
            ManyCarChargeGridView.Columns["charge_time"].Caption = crm.GetString("TipCarOutTime", "");
            ManyCarChargeGridView.Columns["charge_time"].Width = 120;
            ManyCarChargeGridView.Columns["channel_out_name"].Caption = crm.GetString("lblChannelNameOut.Text", "");
            ManyCarChargeGridView.Columns["receivable_amount"].Caption = crm.GetString("TipCharge1", "");
            ManyCarChargeGridView.Columns["relief_amount"].Caption = crm.GetString("TipCharge2", "");
            ManyCarChargeGridView.Columns["discount_amount"].Caption = crm.GetString("TipCharge3", "");
            ManyCarChargeGridView.Columns["receive_amount"].Caption = crm.GetString("TipCharge4", "");
            ManyCarChargeGridView.Columns["event_type"].Caption = crm.GetString("TipEventType", "");
            ManyCarChargeGridView.Columns["charging_type"].Caption = crm.GetString("ChargeType", "");
            ManyCarChargeGridView.Columns["payment_method"].Caption = crm.GetString("PayType", "");
            ManyCarChargeGridView.Columns["username"].Caption = crm.GetString("TipUserName", "");

            ManyCarChargeGridView.OptionsCustomization.AllowSort = true;//配置排序关系

            #region 初始化查询时间段：结束时间为当前时间，开始时间为七天前
            EndTimeDateEdit.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = System.DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            #endregion

            #region 加载多语言
            CarTypeLabel.Text = crm.GetString("TipCarType", "");
            Numberlabel.Text = crm.GetString("TipCarNumber", "");
            StartTimeLabel.Text = crm.GetString("TipBeginDate", "");
            EndTimelabel.Text = crm.GetString("TipEndDate", "");
            operatorLable.Text = crm.GetString("TipUserName", "");
            Namelabel.Text = crm.GetString("TipName", "");

            SelectBtn.Text = crm.GetString("select", "");
            ResetBtn.Text = crm.GetString("PolicyReset", "");
            ExportBtn.Text = crm.GetString("export", "");
            PrintBtn.Text = crm.GetString("print", "");
            #endregion
            ExportPrintData.LoadComboBoxEdit(ReportCardList.carType, "name", CarTypecomboBox);//加载车辆类型

            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);//加载操作员
        }

        private void DisposeDataGrid(DataTable dt)
        {
            ManyCarChargeGridControl.DataSource = dt;
            SumLbl.Text = crm.GetString("SumReport", "") + dt.Rows.Count;
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.Parse(EndTimeDateEdit.Text) < DateTime.Parse(StarttimeDateEdit.Text))
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("timeCompare", ""));
                }
                else
                {
                    DataTable dt = new DataTable();
                    if (ServerType == "MSSQLDAL")
                    {
                        dt = bizIssue.ManyCarGetReportData(NameTextEdit.Text, NumberTextEdit.Text, CarTypecomboBox.Text,
                        OperatorComboBoxEdit.Text, Framework.Utility.ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), Framework.Utility.ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), Framework.ModelBase.ServerType.MSSQL);
                    }
                    else
                    {
                        dt = bizIssue.ManyCarGetReportData(NameTextEdit.Text, NumberTextEdit.Text, CarTypecomboBox.Text,
                        OperatorComboBoxEdit.Text, Framework.Utility.ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), Framework.Utility.ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), Framework.ModelBase.ServerType.Postgres);
                    }
                    dt = ExportPrintData.TextColumns(dt, "event_type", "charging_type", "payment_method");
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow drd in dt.Rows)
                        {
                            if (!string.IsNullOrEmpty(drd["check_in_time"].ToString()))
                            {
                                drd["check_in_time"] = DateTime.Parse(drd["check_in_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (!string.IsNullOrEmpty(drd["charge_time"].ToString()))
                            {
                                drd["charge_time"] = DateTime.Parse(drd["charge_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (!string.IsNullOrEmpty(drd["last_name"].ToString()))
                            {
                                drd["name"] = drd["name"].ToString() + "·" + drd["last_name"].ToString();
                            }
                            drd["event_type"] = CarInGridView_CustomColumnDisplayText(drd["event_type"].ToString(), 1);
                            drd["charging_type"] = CarInGridView_CustomColumnDisplayText(drd["charging_type"].ToString(), 3);
                            drd["payment_method"] = CarInGridView_CustomColumnDisplayText(drd["payment_method"].ToString(), 2); 
                        }
                    }
                   
                    DisposeDataGrid(dt);
                    ManyCarChargeGridView.ExpandAllGroups();
                }

            }
            catch (Exception)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("ErrData", ""));
            }
        }
        /// <summary>
        /// 这个方法专门用于重置查询条件：文本框设置为空、结束时间设置为系统时间、开始时间设置为七天前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            EndTimeDateEdit.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = System.DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            cte.Process(this.Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(ManyCarChargeGridView);
        }

        private void PrintBtn_Click(object sender, EventArgs e)
        {
            if (ManyCarChargeGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(ManyCarChargeGridControl);
                }
                catch (Exception)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("printErr", ""));
                }
            }
            else { ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("PromptNoData", "")); return; }
        }

        private string CarInGridView_CustomColumnDisplayText(string eventtype, int type)
        {
            string str = eventtype;
            if (type == 1)
            {
                switch (eventtype.Trim())
                {
                    case "1": str = crm.GetString("NormalPuchCard", ""); break;
                    case "2": str = crm.GetString("FirmareCarTranferTempraryCar", ""); break;
                    case "3": str = crm.GetString("MissCardOut", ""); break;
                    case "4": str = crm.GetString("BeyondTimeRecord", ""); break;
                    case "5": str = crm.GetString("HumanOpenDoor", ""); break;
                    case "6": str = crm.GetString("CancelOpenDoor", ""); break;
                    case "7": str = crm.GetString("MonthlyCharge", ""); break;
                    case "8": str = crm.GetString("CustomerVIPCar", ""); break;
                    case "9": str = crm.GetString("ParkPlateCheack", ""); break;
                    case "10": str = crm.GetString("NoMatchRecord", ""); break;
                    default: str = crm.GetString("Other", ""); break;
                }
                return str;
            }
            else if (type == 0)
            {
                switch (eventtype.Trim())
                {
                    case "1": str = crm.GetString("CartEntrance", ""); break;
                    case "2": str = crm.GetString("CartExport", ""); break;
                    case "3": str = crm.GetString("CarEntrance", ""); break;
                    case "4": str = crm.GetString("CarExport", ""); break;
                    case "5": str = crm.GetString("CentralChargePoint", ""); break;
                    case "6": str = crm.GetString("CentralExport", ""); break;
                }
                return str;
            }
            else if (type == 2)
            {
                switch (eventtype.Trim())
                {
                    case "1": str = crm.GetString("Cash", ""); break;
                    case "2": str = crm.GetString("UnionCardBank", ""); break;
                    case "3": str = crm.GetString("WeChat", ""); break;
                    case "4": str = crm.GetString("AliPay", ""); break;
                    case "5": str = crm.GetString("Other", ""); break;
                }
                return str;
            }
            else if (type == 3)
            {
                switch (eventtype.Trim())
                {

                    case "1": str = crm.GetString("NormalChargeMoney", ""); break;
                    case "2": str = crm.GetString("InFreeTime", ""); break;
                    case "3": str = crm.GetString("FreeOfCharge", ""); break;
                    case "4": str = crm.GetString("FullTopChargeNumber", ""); break;
                    case "5": str = crm.GetString("FixCard", ""); break;
                    default: str = crm.GetString("Other", ""); break;
                }
            }

            return str;
        }

        private void ManyCarChargeGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "payment_method")
            {
                switch (e.Value.ToString().Trim())
                {
                    case "1": e.DisplayText = crm.GetString("Cash", ""); break;
                    case "2": e.DisplayText = crm.GetString("UnionCardBank", ""); break;
                    case "3": e.DisplayText = crm.GetString("WeChat", ""); break;
                    case "4": e.DisplayText = crm.GetString("AliPay", ""); break;
                    case "5": e.DisplayText = crm.GetString("Other", ""); break;
                }
            }
            if (e.Column.FieldName == "charging_type")
            {
                switch (e.Value.ToString().Trim())
                {

                    case "1": e.DisplayText = crm.GetString("NormalChargeMoney", ""); break;
                    case "2": e.DisplayText = crm.GetString("InFreeTime", ""); break;
                    case "3": e.DisplayText = crm.GetString("FreeOfCharge", ""); break;
                    case "4": e.DisplayText = crm.GetString("FullTopChargeNumber", ""); break;
                    case "5": e.DisplayText = crm.GetString("FixCard", ""); break;
                    default: e.DisplayText = crm.GetString("Other", ""); break;
                }
            }
            if (e.Column.FieldName == "event_type")
            {
                switch (e.Value.ToString().Trim())
                {
                    case "1": e.DisplayText = crm.GetString("NormalPuchCard", ""); break;
                    case "2": e.DisplayText = crm.GetString("FirmareCarTranferTempraryCar", ""); break;
                    case "3": e.DisplayText = crm.GetString("MissCardOut", ""); break;
                    case "4": e.DisplayText = crm.GetString("BeyondTimeRecord", ""); break;
                    case "5": e.DisplayText = crm.GetString("HumanOpenDoor", ""); break;
                    case "6": e.DisplayText = crm.GetString("CancelOpenDoor", ""); break;
                    case "7": e.DisplayText = crm.GetString("MonthlyCharge", ""); break;
                    case "8": e.DisplayText = crm.GetString("CustomerVIPCar", ""); break;
                    case "9": e.DisplayText = crm.GetString("ParkPlateCheack", ""); break;
                    case "10": e.DisplayText = crm.GetString("NoMatchRecord", ""); break;
                    default: e.DisplayText = crm.GetString("Other", ""); break;
                }
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ManyCarChargeGridControl = new DevExpress.XtraGrid.GridControl();
            this.ManyCarChargeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.carnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CarTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.check_in_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.channel_in_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charge_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.channel_out_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.receivable_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.relief_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discount_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.receive_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.event_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charging_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.payment_method = new DevExpress.XtraGrid.Columns.GridColumn();
            this.username = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Namelabel = new DevExpress.XtraEditors.LabelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.OperatorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.operatorLable = new DevExpress.XtraEditors.LabelControl();
            this.CarTypecomboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.NumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Numberlabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Controls.Add(this.panelControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 830);
            this.panelControl3.TabIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ManyCarChargeGridControl);
            this.panelControl1.Controls.Add(this.groupControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 103);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1129, 725);
            this.panelControl1.TabIndex = 15;
            // 
            // ManyCarChargeGridControl
            // 
            this.ManyCarChargeGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.ManyCarChargeGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ManyCarChargeGridControl.Location = new System.Drawing.Point(2, 2);
            this.ManyCarChargeGridControl.MainView = this.ManyCarChargeGridView;
            this.ManyCarChargeGridControl.Name = "ManyCarChargeGridControl";
            this.ManyCarChargeGridControl.Size = new System.Drawing.Size(1125, 686);
            this.ManyCarChargeGridControl.TabIndex = 2;
            this.ManyCarChargeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ManyCarChargeGridView});
            // 
            // ManyCarChargeGridView
            // 
            this.ManyCarChargeGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.name,
            this.carnumber,
            this.CarTypeName,
            this.check_in_time,
            this.channel_in_name,
            this.charge_time,
            this.channel_out_name,
            this.receivable_amount,
            this.relief_amount,
            this.discount_amount,
            this.receive_amount,
            this.event_type,
            this.charging_type,
            this.payment_method,
            this.username});
            this.ManyCarChargeGridView.GridControl = this.ManyCarChargeGridControl;
            this.ManyCarChargeGridView.GroupCount = 1;
            this.ManyCarChargeGridView.GroupPanelText = " ";
            this.ManyCarChargeGridView.Name = "ManyCarChargeGridView";
            this.ManyCarChargeGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.name, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // name
            // 
            this.name.Caption = "车主姓名";
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.Visible = true;
            this.name.VisibleIndex = 0;
            // 
            // carnumber
            // 
            this.carnumber.Caption = "车牌号码";
            this.carnumber.FieldName = "car_number";
            this.carnumber.Name = "carnumber";
            this.carnumber.Visible = true;
            this.carnumber.VisibleIndex = 0;
            // 
            // CarTypeName
            // 
            this.CarTypeName.Caption = "车型";
            this.CarTypeName.FieldName = "cartypename";
            this.CarTypeName.Name = "CarTypeName";
            this.CarTypeName.Visible = true;
            this.CarTypeName.VisibleIndex = 1;
            // 
            // check_in_time
            // 
            this.check_in_time.Caption = "入场时间";
            this.check_in_time.FieldName = "check_in_time";
            this.check_in_time.Name = "check_in_time";
            this.check_in_time.Visible = true;
            this.check_in_time.VisibleIndex = 2;
            // 
            // channel_in_name
            // 
            this.channel_in_name.Caption = "入场地点";
            this.channel_in_name.FieldName = "channel_in_name";
            this.channel_in_name.Name = "channel_in_name";
            this.channel_in_name.Visible = true;
            this.channel_in_name.VisibleIndex = 3;
            // 
            // charge_time
            // 
            this.charge_time.Caption = "出场时间";
            this.charge_time.FieldName = "charge_time";
            this.charge_time.Name = "charge_time";
            this.charge_time.Visible = true;
            this.charge_time.VisibleIndex = 4;
            // 
            // channel_out_name
            // 
            this.channel_out_name.Caption = "出场地点";
            this.channel_out_name.FieldName = "channel_out_name";
            this.channel_out_name.Name = "channel_out_name";
            this.channel_out_name.Visible = true;
            this.channel_out_name.VisibleIndex = 5;
            // 
            // receivable_amount
            // 
            this.receivable_amount.Caption = "应收";
            this.receivable_amount.FieldName = "receivable_amount";
            this.receivable_amount.Name = "receivable_amount";
            this.receivable_amount.Visible = true;
            this.receivable_amount.VisibleIndex = 6;
            // 
            // relief_amount
            // 
            this.relief_amount.Caption = "滚动减免";
            this.relief_amount.FieldName = "relief_amount";
            this.relief_amount.Name = "relief_amount";
            this.relief_amount.Visible = true;
            this.relief_amount.VisibleIndex = 7;
            // 
            // discount_amount
            // 
            this.discount_amount.Caption = "优惠";
            this.discount_amount.FieldName = "discount_amount";
            this.discount_amount.Name = "discount_amount";
            this.discount_amount.Visible = true;
            this.discount_amount.VisibleIndex = 8;
            // 
            // receive_amount
            // 
            this.receive_amount.Caption = "实收";
            this.receive_amount.FieldName = "receive_amount";
            this.receive_amount.Name = "receive_amount";
            this.receive_amount.Visible = true;
            this.receive_amount.VisibleIndex = 9;
            // 
            // event_type
            // 
            this.event_type.Caption = "事件类型";
            this.event_type.FieldName = "event_type";
            this.event_type.Name = "event_type";
            this.event_type.Visible = true;
            this.event_type.VisibleIndex = 10;
            // 
            // charging_type
            // 
            this.charging_type.Caption = " 收费类型";
            this.charging_type.FieldName = "charging_type";
            this.charging_type.Name = "charging_type";
            this.charging_type.Visible = true;
            this.charging_type.VisibleIndex = 11;
            // 
            // payment_method
            // 
            this.payment_method.Caption = "付款方式";
            this.payment_method.FieldName = "payment_method";
            this.payment_method.Name = "payment_method";
            this.payment_method.Visible = true;
            this.payment_method.VisibleIndex = 12;
            // 
            // username
            // 
            this.username.Caption = "操作员";
            this.username.FieldName = "username";
            this.username.Name = "username";
            this.username.Visible = true;
            this.username.VisibleIndex = 13;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.SumLbl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(2, 688);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1125, 35);
            this.groupControl2.TabIndex = 4;
            // 
            // SumLbl
            // 
            this.SumLbl.Location = new System.Drawing.Point(5, 18);
            this.SumLbl.Name = "SumLbl";
            this.SumLbl.Size = new System.Drawing.Size(60, 14);
            this.SumLbl.TabIndex = 0;
            this.SumLbl.Text = "报表总数：";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.StarttimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimelabel);
            this.panelControl2.Controls.Add(this.StartTimeLabel);
            this.panelControl2.Controls.Add(this.NameTextEdit);
            this.panelControl2.Controls.Add(this.Namelabel);
            this.panelControl2.Controls.Add(this.PrintBtn);
            this.panelControl2.Controls.Add(this.ExportBtn);
            this.panelControl2.Controls.Add(this.ResetBtn);
            this.panelControl2.Controls.Add(this.SelectBtn);
            this.panelControl2.Controls.Add(this.OperatorComboBoxEdit);
            this.panelControl2.Controls.Add(this.operatorLable);
            this.panelControl2.Controls.Add(this.CarTypecomboBox);
            this.panelControl2.Controls.Add(this.CarTypeLabel);
            this.panelControl2.Controls.Add(this.NumberTextEdit);
            this.panelControl2.Controls.Add(this.Numberlabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1129, 101);
            this.panelControl2.TabIndex = 14;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(111, 66);
            this.StarttimeDateEdit.Name = "StarttimeDateEdit";
            this.StarttimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.StarttimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StarttimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.StarttimeDateEdit.TabIndex = 53;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(347, 66);
            this.EndTimeDateEdit.Name = "EndTimeDateEdit";
            this.EndTimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.EndTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndTimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.EndTimeDateEdit.TabIndex = 52;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(271, 69);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 51;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(35, 69);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 50;
            this.StartTimeLabel.Text = "labelControl1";
            // 
            // NameTextEdit
            // 
            this.NameTextEdit.Location = new System.Drawing.Point(815, 20);
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.Size = new System.Drawing.Size(140, 20);
            this.NameTextEdit.TabIndex = 40;
            // 
            // Namelabel
            // 
            this.Namelabel.Location = new System.Drawing.Point(739, 23);
            this.Namelabel.Name = "Namelabel";
            this.Namelabel.Size = new System.Drawing.Size(70, 14);
            this.Namelabel.TabIndex = 39;
            this.Namelabel.Text = "labelControl1";
            // 
            // PrintBtn
            // 
            this.PrintBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PrintBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.PrintBtn.Appearance.Options.UseBackColor = true;
            this.PrintBtn.Appearance.Options.UseForeColor = true;
            this.PrintBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PrintBtn.Location = new System.Drawing.Point(1028, 69);
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new System.Drawing.Size(90, 19);
            this.PrintBtn.TabIndex = 35;
            this.PrintBtn.Visible = false;
            this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
            // 
            // ExportBtn
            // 
            this.ExportBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ExportBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ExportBtn.Appearance.Options.UseBackColor = true;
            this.ExportBtn.Appearance.Options.UseForeColor = true;
            this.ExportBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ExportBtn.Location = new System.Drawing.Point(904, 69);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(90, 19);
            this.ExportBtn.TabIndex = 36;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ResetBtn
            // 
            this.ResetBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ResetBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ResetBtn.Appearance.Options.UseBackColor = true;
            this.ResetBtn.Appearance.Options.UseForeColor = true;
            this.ResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResetBtn.Location = new System.Drawing.Point(780, 69);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(90, 19);
            this.ResetBtn.TabIndex = 37;
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // SelectBtn
            // 
            this.SelectBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SelectBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.SelectBtn.Appearance.Options.UseBackColor = true;
            this.SelectBtn.Appearance.Options.UseForeColor = true;
            this.SelectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectBtn.Location = new System.Drawing.Point(656, 69);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(90, 19);
            this.SelectBtn.TabIndex = 38;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // OperatorComboBoxEdit
            // 
            this.OperatorComboBoxEdit.Location = new System.Drawing.Point(575, 20);
            this.OperatorComboBoxEdit.Name = "OperatorComboBoxEdit";
            this.OperatorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OperatorComboBoxEdit.Properties.Items.AddRange(new object[] {
            " "});
            this.OperatorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.OperatorComboBoxEdit.Size = new System.Drawing.Size(140, 20);
            this.OperatorComboBoxEdit.TabIndex = 34;
            // 
            // operatorLable
            // 
            this.operatorLable.Location = new System.Drawing.Point(498, 23);
            this.operatorLable.Name = "operatorLable";
            this.operatorLable.Size = new System.Drawing.Size(70, 14);
            this.operatorLable.TabIndex = 33;
            this.operatorLable.Text = "labelControl1";
            // 
            // CarTypecomboBox
            // 
            this.CarTypecomboBox.Location = new System.Drawing.Point(347, 20);
            this.CarTypecomboBox.Name = "CarTypecomboBox";
            this.CarTypecomboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarTypecomboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.CarTypecomboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarTypecomboBox.Size = new System.Drawing.Size(140, 20);
            this.CarTypecomboBox.TabIndex = 30;
            // 
            // CarTypeLabel
            // 
            this.CarTypeLabel.Location = new System.Drawing.Point(271, 23);
            this.CarTypeLabel.Name = "CarTypeLabel";
            this.CarTypeLabel.Size = new System.Drawing.Size(70, 14);
            this.CarTypeLabel.TabIndex = 23;
            this.CarTypeLabel.Text = "labelControl1";
            // 
            // NumberTextEdit
            // 
            this.NumberTextEdit.Location = new System.Drawing.Point(111, 20);
            this.NumberTextEdit.Name = "NumberTextEdit";
            this.NumberTextEdit.Size = new System.Drawing.Size(140, 20);
            this.NumberTextEdit.TabIndex = 19;
            // 
            // Numberlabel
            // 
            this.Numberlabel.Location = new System.Drawing.Point(35, 23);
            this.Numberlabel.Name = "Numberlabel";
            this.Numberlabel.Size = new System.Drawing.Size(70, 14);
            this.Numberlabel.TabIndex = 17;
            this.Numberlabel.Text = "labelControl1";
            // 
            // ManyCarChargeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Name = "ManyCarChargeReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.ManyCarChargeReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
