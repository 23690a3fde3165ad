/*
 * Loads, shows, checks and saves system option settings on a settings panel. On load the cached
 * settings are reset, the plate-prefix, car-type and accuracy lists are filled, and only then
 * SetModel copies the stored SystemInfo into the controls, since it selects entries in those
 * lists. Saving runs the other way: btnSave_Click validates the inputs, GetModel copies the
 * controls onto _systemOption and SystemSettingBLL.UpdateConfig stores it. Both directions share
 * two encodings that must stay in step: recognition accuracy as list index 0–4 versus the stored
 * 99, 7, 6, 5, 4, and an eight-character flag string of car types allowed in when full. The
 * database connection string is also read from an INI file to decide which backup and restore
 * controls are shown.
 */
using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.ModelBase;
using Framework.Utility;
using System.Windows.Forms;
using ElsaFen.UI.ControlBase;
using ElsaFen.Common.Image;
using System.IO;
using Framework.Global.Enviroment;
using ElsaFen.MC.UI.SystemSetting;
using ElsaFen.MC.BLL.HR;
using ElsaFen.Common.Model;
using ElsaFen.UI.ControlsHelp;


namespace ElsaFen.MC.Controls.SystemSetting
{
    public partial class UCSysOptionSetModule : ModuleBase
    {
        /// <summary>
        /// Settings record taken from EnvironmentInfo.CurrentSystemInfo on load; GetModel writes
        /// the form values onto it and btnSetCarType_Click reads its car-type flags again.
        /// </summary>
        private SystemInfo _systemOption;
        private SystemSettingBLL systemBLL;
        private CardTypeBLL carTypeBLL;
        /// <summary>
        /// Car types shown in lisboxCarTypeAllIn; their list order fixes which flag positions
        /// getAllowinCarType and SetModel use.
        /// </summary>
        private List<park_car_type> listCarType = new List<park_car_type>();
        /// <summary>
        /// Starts as a default instance and is replaced only when Common.Ini holds a non-empty
        /// connection string.
        /// </summary>
        private ConnectionInfo connectionInfo = new ConnectionInfo();
        private List<ParkWuSun> lstWuSun = new List<ParkWuSun>();
        private FreeOutCarNO CurrentFreeOut = new FreeOutCarNO();
        private DataManageSetting CurrentDataManageSetting = new DataManageSetting();
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl table;
        private DevExpress.XtraTab.XtraTabPage tsGeneral;
        private ErrorProvider errorProvider1;
        private FolderBrowserDialog folderBrowserDialog1;
        private SimpleButton FrmSysOptionbtnSave;
        private Panel panel2;
        private DevExpress.XtraEditors.LabelControl lblCmpName;
        private DevExpress.XtraEditors.TextEdit txt_CompanyName;
        private DevExpress.XtraEditors.TextEdit txt_PICPath;
        private DevExpress.XtraEditors.LabelControl lblPictureSavePath;
        private DevExpress.XtraEditors.CheckEdit ckbMonthCarFixed_vehicle_statistics;
        private DevExpress.XtraEditors.CheckEdit ckbMonthCarDeferChargingStandar;
        private DevExpress.XtraEditors.CheckEdit ckbMonthCarToTempCar;
        private DevExpress.XtraEditors.CheckEdit ckbPrintTicket;
        private DevExpress.XtraEditors.CheckEdit ckbTempCarMultiInOut;
        private DevExpress.XtraEditors.CheckEdit ckbMonthCarMultiInOut;
        private DevExpress.XtraEditors.CheckEdit ckbDiscountFlag;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_carno_accuracy;
        private DevExpress.XtraEditors.LabelControl lblCarnoRecognition_accuracy;
        private DevExpress.XtraEditors.LabelControl lblMonthCarAlarmDays;
        private DevExpress.XtraEditors.SimpleButton btnSetCarType;
        private DevExpress.XtraEditors.LabelControl lblSetCarTypeEnalbel;
        private GroupBox UCGroupMonthCar;
        private GroupBox groupBox1;
        private GroupBox groupParkFullAllInCarType;
        private PictureBox pictureBox1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_DefaultCarNO;
        private DevExpress.XtraEditors.LabelControl lblDefaultCarNO;
        private DevExpress.XtraEditors.CheckEdit ckbUnMarchCharge;
        private DevExpress.XtraEditors.LabelControl lblYuan;
        private DevExpress.XtraEditors.SpinEdit txtUnMarchMoney;
        private DevExpress.XtraEditors.SpinEdit txt_monthCarAlarmDays;
        private DevExpress.XtraEditors.CheckedListBoxControl lisboxCarTypeAllIn;
        private Label label2;
        private Label label1;
        private DevExpress.XtraTab.XtraTabPage tbpAndroidSet;
        private GroupBox groupBox2;
        private PictureBox pictureBox2;
        private DevExpress.XtraEditors.TextEdit txtDBbackPath;
        private PictureBox pictureBox3;
        private DevExpress.XtraEditors.TextEdit txtDBstore;
        private DevExpress.XtraEditors.TextEdit txtDBName;
        private Label lblDBName;
        private Label lblDBRestorePath;
        private Label lblDBBackPath;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_Record_accuracy;
        private DevExpress.XtraEditors.LabelControl lblRecordRecognition_accuracy;
        private GroupBox groupBox3;
        private DevExpress.XtraEditors.TextEdit txtServerIP;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.CheckEdit ckbShowLot;
        private DevExpress.XtraEditors.CheckEdit ckbRecordFullCoverage;
        private DevExpress.XtraEditors.CheckEdit ckbOffline;
        private DevExpress.XtraTab.XtraTabPage tsIniParams;
        private Label lblAssSyncTime;
        private Label lblRePlateWaitTime;
        private Label lblOneChannelWaitTime;
        private Label lblLocalIP;
        private Label lblScreenRefreshTime;
        private IPAddress ipAddress2;
        private DevExpress.XtraEditors.CheckEdit ckbFirstCharge;
        private DevExpress.XtraEditors.SpinEdit txtScreenShowTime;
        private DevExpress.XtraEditors.SpinEdit txtRePlate;
        private DevExpress.XtraEditors.SpinEdit txtOneChannel;
        private DevExpress.XtraEditors.CheckEdit ckbScreenMiddle;
        private DevExpress.XtraEditors.CheckEdit ckbUnFindRecordIn;
        private DevExpress.XtraEditors.CheckEdit ckbSyncSystemTime;
        private SimpleButton btnSave2;
        private SimpleButton pv_RestoreDB;
        private SimpleButton pv_BackupDB;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private Label lblTimes;
        private Panel panel1;
        private Label lblCarNOWitness;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCarNOWitness;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CheckBox ckbFixCard;
        private CheckBox ckbTempCard;
        private CheckBox ckbExport;
        private CheckBox chkEntrance;
        private Label lblMessageEx;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private Label lblAndroidIntervalUnit2;
        private Label lblAndroidIntervalUnit1;
        private Label lblAndroidIntervalUnit3;
        private DevExpress.XtraEditors.CheckEdit ckbShowComparePIC;
        private Label lblRemark;
        private Label ckbOneLotMultiyCar;
        private DevExpress.XtraEditors.ComboBoxEdit cmbOneLotMultiyCar;
        private DevExpress.XtraTab.XtraTabPage tsAdvance;
        private Panel panel3;
        private Label lblSrvrDataIP;
        private IPAddress DataSrvIP;
        private Label lblDays1;
        private Label lblDays2;
        private Label lblDays3;
        private Label lblDays6;
        private Label lblDays4;
        private Label lblDays5;
        private Label lblOffinTBSavedays;
        private Label lblArciveTBSavedays;
        private Label lblRecordArciveSavedays;
        private Label lblLogPicSavedays;
        private Label lblRecordInPicSavedays;
        private Label lblPicSavedays;
        private DevExpress.XtraEditors.SpinEdit TxtOffinTBSavedays;
        private DevExpress.XtraEditors.SpinEdit TxtArciveTBSavedays;
        private DevExpress.XtraEditors.SpinEdit TxtRecordArciveSavedays;
        private DevExpress.XtraEditors.SpinEdit TxtLogPicSavedays;
        private DevExpress.XtraEditors.SpinEdit TxtRecordInPicSavedays;
        private DevExpress.XtraEditors.SpinEdit txtPicSavedays;
        private SimpleButton btnDataMaSave;
        private GroupBox gbFreeCarNOList;
        private DevExpress.XtraEditors.CheckEdit ckbJin;
        private DevExpress.XtraEditors.CheckEdit ckbJun;
        private DevExpress.XtraEditors.CheckEdit ckbShi;
        private DevExpress.XtraEditors.CheckEdit ckbLin;
        private Label lblCarNOCantian;
        private TextBox textBox1;
        private Label label3;
        private Label lblFreeRemark;
        private GroupBox gbWUSUN;
        private ElsaFen.UI.ControlsBase.ZKDataGridView zkDataGridViewWS;
        private DataGridViewTextBoxColumn rCarNO;
        private DataGridViewTextBoxColumn mCarNO;
        private ElsaFen.UI.ControlsBase.SimpleButton btnAdvance;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Label lblWUSUNrmark;
        private DevExpress.XtraEditors.CheckEdit ckbXNY;
        private Label label4;
        private PictureBox newdatapath;
        private TextBox txtnewpath;
        private Label label5;
        private ElsaFen.UI.ControlBase.SimpleButton btnClear;
        private DevExpress.XtraEditors.CheckEdit ckLogSavedays;
        private DevExpress.XtraEditors.CheckEdit ckPicSavedays;
        private Label label7;
        private Label label6;
        private ElsaFen.UI.ControlBase.txtCarNO Cardnum;
        private ElsaFen.UI.ControlBase.txtCarNO Carno1;

        public UCSysOptionSetModule()
        {
            // The designer controls must exist before any load or bind method touches them.
            InitializeComponent();
            systemBLL = new SystemSettingBLL();
            carTypeBLL = new CardTypeBLL();
        }
        /// <summary>
        /// 载入参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysOptionSetModule_Load(object sender, EventArgs e)
        {
            // 重新加载静态变量中的系统配置参数
            EnviromentSetting.Reset();
            // Reset runs before CurrentSystemInfo is read, so the form shows the stored values and
            // not an older cached copy.
            ReloadLanguage();
            _systemOption = EnvironmentInfo.CurrentSystemInfo;
            // The combo boxes and the list are filled before SetModel, because SetModel sets
            // SelectedIndex and item check states, and those only work once the items exist.
            this.bindCmbCarNO();
            bindCarType();
            bindCmbAccuracy();
            // Default for a record that SetModel skips; when the record is loaded, SetModel
            // overwrites it with the stored value.
            cmbOneLotMultiyCar.SelectedIndex = 0;
            // An id of zero or less is treated as no stored record, and the controls keep their
            // default values.
            if (_systemOption.id > 0)
            {
                SetModel(_systemOption);
            }
            lblRemark.Text = crm.GetString("BackupRestoreDBNotSpecifyChar", "");
            lblRemark.Size = new System.Drawing.Size(342, 20);
            // The hint label gets a fixed 342 by 20 size and is placed inside the backup and
            // restore group.
            this.groupBox2.Controls.Add(lblRemark);

            this.lblMessageEx.Text = "";
            this.LoadDataManageSetting();
            this.GetAppConnectionToFromSysIniFile();
            // Only a connection string without "Port" is typed MSSqlServer (see
            // getConnectionInfo); in that case both backup and restore paths get the same default
            // file, and the extra path controls are shown.
            if (this.connectionInfo.SqlServerType == Framework.ModelBase.ServerType.MSSqlServer)
            {
                                    this.txtDBbackPath.Text = @"C:\DBback.bak";
                                    this.txtDBstore.Text = @"C:\DBback.bak";
                    this.label5.Visible = true;
                    this.txtnewpath.Visible = true;
                    this.newdatapath.Visible = true;
                
            }
        }

        #region  获取数据库连接信息
        /// <summary>
        /// 获取数据库连接信息
        /// </summary>
        public void GetAppConnectionToFromSysIniFile()
        {
            // The connection string is stored encrypted under section "Setting", key
            // "SQLConnString" in Common.Ini in the configuration folder, not in the startup folder
            // used by NewMethod.
            Crypt crypt = new Crypt();
            string path = Framework.Utility.fun.GetConfigPath();
            string iniDir = path + "\\Common.Ini";
            INI ini = new INI(iniDir);
            string strCon = crypt.Decrypt(ini.Read("Setting", "SQLConnString", ""));
            // Without a connection in Common.Ini the default (PostgreSQL) connection info stays.
            connectionInfo = getConnectionInfo(strCon) ?? connectionInfo;
        }

        #endregion



        #region 从连接字符串获取连接信息
        /// <summary>
        /// 从连接字符串获取连接信息
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public ConnectionInfo getConnectionInfo(string connectionString)
        {
            // An empty or all-blank string returns null, which the caller treats as "keep the
            // default connection info".
            connectionString = connectionString.Trim();
            if (connectionString.Length == 0)
                return null;
            ConnectionInfo info = null;

            string[] arryCon = connectionString.Split(';');
            if (arryCon != null)
            {
                info = new ConnectionInfo();
                // The server type is chosen by a case-sensitive search for "Port" anywhere in the
                // string: "Server=db;Port=5432;Database=park" gives PostgreSql, while
                // "Server=.;Database=park;User ID=u;Password=p" gives MSSqlServer.
                if (connectionString.IndexOf("Port") != -1)
                {
                    info.SqlServerType = ServerType.PostgreSql;
                }
                else
                {
                    info.SqlServerType = ServerType.MSSqlServer;
                }
                for (int i = 0; i < arryCon.Length; i++)
                {
                    string con = arryCon[i];
                    // Only parts that split into exactly two pieces are read, so empty parts and
                    // values that themselves contain '=' are passed over.
                    string[] arryKeyValue = con.Split('=');
                    if (arryKeyValue.Length == 2)
                    {
                        // Keys are matched by lowercase substring, tested in this order, so the
                        // first test that matches wins; for example "User ID" reaches the user
                        // branch and "Data Source" matches none of them.
                        if (arryKeyValue[0].ToLower().IndexOf("server") != -1)
                        {
                            info.DataSource = arryKeyValue[1];
                        }
                        else if (arryKeyValue[0].ToLower().IndexOf("database") != -1)
                        {
                            info.InitialCatalog = arryKeyValue[1];
                        }
                        else if (arryKeyValue[0].ToLower().IndexOf("user") != -1 || arryKeyValue[0].ToLower().IndexOf("user id") != -1)
                        {
                            info.UserID = arryKeyValue[1];
                        }
                        else if (arryKeyValue[0].ToLower().IndexOf("password") != -1 || arryKeyValue[0].ToLower().IndexOf("pwd") != -1)
                        {
                            info.PWD = arryKeyValue[1];
                        }
                    }
                }
            }
            return info;
        }
        #endregion

        public void ReloadLanguage()
        {
        }
        /// <summary>
        /// 绑定匹配精度
        /// </summary>
        private void bindCmbAccuracy()
        {
            // Both lists get the same five entries in the same order, because GetModel and
            // SetModel turn index 0 into 99 and indices 1–4 into 7, 6, 5 and 4.
            cmb_carno_accuracy.Properties.Items.Clear();
            cmb_carno_accuracy.Properties.Items.Add(crm.GetString("ExactMatch", "ExactMatch"));
            cmb_carno_accuracy.Properties.Items.Add("7位");
            cmb_carno_accuracy.Properties.Items.Add("6位");
            cmb_carno_accuracy.Properties.Items.Add("5位");
            cmb_carno_accuracy.Properties.Items.Add("4位");
            cmb_carno_accuracy.SelectedIndex = 0;

            cmb_Record_accuracy.Properties.Items.Clear();
            cmb_Record_accuracy.Properties.Items.Add(crm.GetString("ExactMatch", "ExactMatch"));
            cmb_Record_accuracy.Properties.Items.Add("7位");
            cmb_Record_accuracy.Properties.Items.Add("6位");
            cmb_Record_accuracy.Properties.Items.Add("5位");
            cmb_Record_accuracy.Properties.Items.Add("4位");
            cmb_Record_accuracy.SelectedIndex = 0;
        }
        /// <summary>
        /// 绑定车牌头
        /// </summary>
        public void bindCmbCarNO()
        {
            // The prefix choices come from a comma-separated resource file next to the executable;
            // each comma-separated piece becomes one item, blank pieces included.
            cmb_DefaultCarNO.Properties.Items.Clear();
            string resultRead = Framework.Utility.TextReader.getAllCountries(Application.StartupPath + "\\Resources\\DefaultCarNO.txt");

            string[] carNO = resultRead.Split(',');

            for (int i = 0; i < carNO.Length; i++)
            {
                cmb_DefaultCarNO.Properties.Items.Add(carNO[i]);
            }
        }
        /// <summary>
        /// 绑定车类型
        /// </summary>
        public void bindCarType()
        {
            // With more than seven types, the list is cut down to type id 1 plus the
            // financial-auxiliary types, so that list positions line up with the flag string
            // written by getAllowinCarType.
            listCarType = carTypeBLL.Get();
            if (listCarType.Count > 7)
            {
                listCarType = listCarType.FindAll(v =>
                    v.id == 1 ||
                                            v.enumtype == ElsaFen.Common.Model.Enum.enumCardTypeType.FinancialAuxiliaryCarTypeTrue);
            }
            // Setting a new DataSource rebuilds the items, so earlier check marks are lost;
            // btnSetCarType_Click applies them again after rebinding.
            lisboxCarTypeAllIn.DataSource = listCarType;
            lisboxCarTypeAllIn.DisplayMember = "name";
            lisboxCarTypeAllIn.ValueMember = "id";
        }

        #region 读取配置文件
        /// <summary>
        /// Copies the local workstation settings from EnvironmentInfo into the INI-parameter tab;
        /// SetModel calls it first.
        /// </summary>
        private void NewMethod()
        {
            string path = System.Windows.Forms.Application.StartupPath + "\\Common.Ini";
            INI ini = new INI(path);

            ckbSyncSystemTime.Checked = EnvironmentInfo.AutoSetLocalTime;
            ckbFirstCharge.Checked = EnvironmentInfo.ShowFirstCharge;
            ckbUnFindRecordIn.Checked = EnvironmentInfo.ShowQueryByPerson;
            ckbScreenMiddle.Checked = EnvironmentInfo.CenteredDisplay;
            ckbShowComparePIC.Checked = EnvironmentInfo.ShowComparePIC;
            ipAddress2.IPValue = EnvironmentInfo.AppointedLocalIP;
            txtOneChannel.Value = (decimal)EnvironmentInfo.OneChannelWaitTime;
            txtRePlate.Value = (decimal)EnvironmentInfo.NormalModelWaitTime;
            // When no local IP is set in the INI file, the IP box shows the workstation name
            // instead of the stored IP value.
            if (ini.Read(ElsaFen.Common.Model.Enum.enumSystemConfig.SyncTimer, "AppointedLocalIP") == "")
            {
                ipAddress2.IPValue = EnvironmentInfo.CurrentWorkStationName;
            }
            int fifteen = 15;
            // An interval that does not parse as an integer falls back to 15.
            if (!int.TryParse(EnvironmentInfo.NDisplayRefreshInterval, out fifteen))
            {
                fifteen = 15;
            }
            txtScreenShowTime.Value = (decimal)fifteen;

            // The sync time string is split into two two-character numbers, so "0830" gives 8 and
            // 30; a shorter, missing or non-numeric value raises an exception that is ignored, and
            // the spin boxes keep their values.
            try
            {
                spinEdit1.Value = Convert.ToInt32(EnvironmentInfo.NSyncTimeFromMaster.Substring(0, 2));
                spinEdit2.Value = Convert.ToInt32(EnvironmentInfo.NSyncTimeFromMaster.Substring(2, 2));
            }
            catch { }

            #endregion
        }

        /// <summary>
        /// Copies every control value onto _systemOption and returns it; btnSave_Click range-checks
        /// the result before saving.
        /// </summary>
        private SystemInfo GetModel()
        {
            SystemInfo info = _systemOption;
            info.CompanyName = txt_CompanyName.Text;
            info.Pic_Save_Path = txt_PICPath.Text;
            info.ShowLotInScreen = ckbShowLot.Checked;
            info.RecordCover = ckbRecordFullCoverage.Checked;
            // Adds a trailing backslash to paths longer than two characters, so "D:\Pics" becomes
            // "D:\Pics\", while "D:" stays as it is.
            if (info.Pic_Save_Path.Length > 2 && info.Pic_Save_Path.Substring(info.Pic_Save_Path.Length - 1, 1) != "\\")
            {
                info.Pic_Save_Path += "\\";
            }
            try
            {
                int zero = 0;
                // btnSave_Click has already rejected text that does not parse, so on the save path
                // the parsed number is what gets stored.
                if (!Int32.TryParse(txt_monthCarAlarmDays.Text, out zero))
                {
                    info.AlarmDays = -1;
                }
                info.AlarmDays = zero;
            }
            catch (Exception ex)
            {
                ex.Write();
                info.AlarmDays = -1;
            }
            try
            {
                int port = 0;
                // Text that does not parse leaves the port at 0, since TryParse sets its output to
                // 0 when it fails.
                if (!Int32.TryParse(txtPort.Text, out port))
                {
                    info.NServerPort = 0;
                }
                info.NServerPort = port;
            }
            catch (Exception ex)
            {
                ex.Write();
                info.NServerPort = 0;
            }
            info.OneLotMultiyCar = cmbOneLotMultiyCar.SelectedIndex;

            info.SServerIP = txtServerIP.Text;
            // Index 0 (exact match) and any other index are stored as 99; indices 1–4 are stored
            // as the digit counts 7, 6, 5, 4.
            switch (cmb_carno_accuracy.SelectedIndex)
            {
                case 0: info.Recognition_Accuracy = 99; break;
                case 1: info.Recognition_Accuracy = 7; break;
                case 2: info.Recognition_Accuracy = 6; break;
                case 3: info.Recognition_Accuracy = 5; break;
                case 4: info.Recognition_Accuracy = 4; break;
                default: info.Recognition_Accuracy = 99; break;
            }
            switch (cmb_Record_accuracy.SelectedIndex)
            {
                case 0: info.RecordRecognition_Accuracy = 99; break;
                case 1: info.RecordRecognition_Accuracy = 7; break;
                case 2: info.RecordRecognition_Accuracy = 6; break;
                case 3: info.RecordRecognition_Accuracy = 5; break;
                case 4: info.RecordRecognition_Accuracy = 4; break;
                default: info.RecordRecognition_Accuracy = 99; break;
            }
            // Check boxes are stored as 1 or 0; SetModel reads them back by comparing with 1.
            info.Monthcar_Defer_Chargestand_Flag = ckbMonthCarDeferChargingStandar.Checked ? 1 : 0;
            info.Fixed_Vehicle_Statistics = ckbMonthCarFixed_vehicle_statistics.Checked ? 1 : 0;
            info.MultiMonthInOut = ckbMonthCarMultiInOut.Checked ? 1 : 0;
            info.Monthcar_To_Tempcar_Flag = ckbMonthCarToTempCar.Checked ? 1 : 0;
            info.Print_Ticket_Flag = ckbPrintTicket.Checked ? 1 : 0;
            info.MultiTempInOut = ckbTempCarMultiInOut.Checked ? 1 : 0;
            info.DiscountFlag = ckbDiscountFlag.Checked ? 1 : 0;
            info.Default_Car_Code = cmb_DefaultCarNO.Text;//设置默认车牌头
            info.Parkfull_Allowin_Car_Type = getAllowinCarType();
            info.UnMarchChargeFlag = ckbUnMarchCharge.Checked;
            // The spin edit text is parsed as a double, and btnSave_Click then checks that it lies
            // between 0 and 10000.
            info.UnMarchChargeMoney = double.Parse(txtUnMarchMoney.Text);
            info.DeviceChargeOffine = ckbOffline.Checked ? 1 : 0;

            info.CarNOWitness = cmbCarNOWitness.SelectedIndex;
            info.WitnessIn = chkEntrance.Checked;
            info.WitnessOut = ckbExport.Checked;
            info.WitnessTemp = ckbTempCard.Checked;
            info.WitnessMonth = ckbFixCard.Checked;
            return info;
        }

        /// <summary>
        /// Builds an eight-character 0/1 string: list item 0 sets position 0, and item k from 1 to
        /// 4 sets position k+3. Positions 1–3 always stay "0", and items beyond index 4 are
        /// ignored. For example, checked items 0 and 2 give "10000100".
        /// </summary>
        private string getAllowinCarType()
        {
            string returnValue = "00000000";
            foreach (int index in lisboxCarTypeAllIn.CheckedIndices)
            {
                if (index == 0)
                    returnValue = "1" + returnValue.Substring(1, 7);
                else if (index + 3 <= 7)
                {
                    //匹配当前模块车类型
                    returnValue = returnValue.Substring(0, index+3) + "1" + returnValue.Substring(index + 1+3, 7 - index-3);
                }
                    
            }
            return returnValue;
        }

        /// <summary>
        /// Order matters: NewMethod fills the local-parameter tab first, and then the record's
        /// values overwrite the shared controls.
        /// </summary>
        private void SetModel(SystemInfo info)
        {

            NewMethod();

            ckbRecordFullCoverage.Checked = info.RecordCover;
            // The stored value is used directly as a list index, so it has to fall inside the
            // items of the combo box.
            cmbOneLotMultiyCar.SelectedIndex = info.OneLotMultiyCar;
            txt_CompanyName.Text = info.CompanyName;
            txt_PICPath.Text = info.Pic_Save_Path;
            cmbCarNOWitness.SelectedIndex = info.CarNOWitness;
            chkEntrance.Checked = info.WitnessIn;
            ckbExport.Checked = info.WitnessOut;
            ckbTempCard.Checked = info.WitnessTemp;
            ckbFixCard.Checked = info.WitnessMonth;
            // Reverses GetModel's accuracy mapping; a stored value other than 99, 7, 6, 5 or 4
            // selects exact match.
            switch (info.Recognition_Accuracy)
            {
                case 99: cmb_carno_accuracy.SelectedIndex = 0; break;
                case 7: cmb_carno_accuracy.SelectedIndex = 1; break;
                case 6: cmb_carno_accuracy.SelectedIndex = 2; break;
                case 5: cmb_carno_accuracy.SelectedIndex = 3; break;
                case 4: cmb_carno_accuracy.SelectedIndex = 4; break;
                default: cmb_carno_accuracy.SelectedIndex = 0; break;
            }
            switch (info.RecordRecognition_Accuracy)
            {
                case 99: cmb_Record_accuracy.SelectedIndex = 0; break;
                case 7: cmb_Record_accuracy.SelectedIndex = 1; break;
                case 6: cmb_Record_accuracy.SelectedIndex = 2; break;
                case 5: cmb_Record_accuracy.SelectedIndex = 3; break;
                case 4: cmb_Record_accuracy.SelectedIndex = 4; break;
                default: cmb_Record_accuracy.SelectedIndex = 0; break;
            }
            txtServerIP.Text = info.SServerIP;
            txtPort.Text = info.NServerPort.ToString();
            ckbShowLot.Checked = info.ShowLotInScreen;
            txt_monthCarAlarmDays.Text = info.AlarmDays.ToString();
            ckbMonthCarDeferChargingStandar.Checked = info.Monthcar_Defer_Chargestand_Flag == 1;
            ckbMonthCarFixed_vehicle_statistics.Checked = info.Fixed_Vehicle_Statistics == 1;
            ckbMonthCarMultiInOut.Checked = info.MultiMonthInOut == 1;
            ckbMonthCarToTempCar.Checked = info.Monthcar_To_Tempcar_Flag == 1;
            ckbPrintTicket.Checked = info.Print_Ticket_Flag == 1;
            ckbTempCarMultiInOut.Checked = info.MultiTempInOut == 1;
            ckbOffline.Checked = info.DeviceChargeOffine == 1;
            ckbDiscountFlag.Checked = info.DiscountFlag == 1;
            cmb_DefaultCarNO.EditValue = info.Default_Car_Code;
            ckbUnMarchCharge.Checked = info.UnMarchChargeFlag;
            // The amount box can be edited only when not-matched charging is ticked.
            txtUnMarchMoney.Enabled = ckbUnMarchCharge.Checked;
            txtUnMarchMoney.Text = info.UnMarchChargeMoney.ToString();
            // Reverses getAllowinCarType: position 0 checks item 0, and positions 4–7 check items
            // 1–4. A "1" at positions 1–3 is ignored, and the string needs at least eight
            // characters.
            for (int i = 0; i < 8; i++)
            {
                if (info.Parkfull_Allowin_Car_Type.Substring(i, 1) == "1")
                {
                    if (i == 0)
                        lisboxCarTypeAllIn.SetItemCheckState(i, CheckState.Checked);
                    else if (i>3)
                        lisboxCarTypeAllIn.SetItemCheckState(i-3, CheckState.Checked);
                }
            }
        }
        #region 系统设置处理
        /// <summary>
        /// Runs the checks in order and shows an error only for the first one that fails: company
        /// name empty, longer than 20 characters, or containing a backslash or a double quote;
        /// picture path empty or not an existing folder; alarm days not a number or outside 0–200;
        /// amount outside 0–10000; witness mode without a direction or a car kind.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (txt_CompanyName.Text.Trim() == ""
                || txt_CompanyName.Text.Trim().Length > 20)
            {
                errorProvider1.SetError(txt_CompanyName, crm.GetString("CompanyNameNull", ""));
            }
            else if (txt_CompanyName.Text.Trim().Contains("\\")
                || txt_CompanyName.Text.Contains("\""))
            {
                errorProvider1.SetError(txt_CompanyName, crm.GetString("CompanyNameError", ""));
            }
            else if (txt_PICPath.Text.Trim() == ""
            || !Framework.Utility.fun.DirectoryExist(txt_PICPath.Text))
            {
                errorProvider1.SetError(txt_PICPath, crm.GetString("PictureSacePathNotCorrect", ""));
            }
            else
            {
                #region 判断月卡车提示天数是否在0~200天之间
                int day = 0;
                if (!Int32.TryParse(txt_monthCarAlarmDays.Text, out day))
                {
                    errorProvider1.SetError(txt_monthCarAlarmDays, crm.GetString("MonthlyCarAlmarDayBeyond", ""));
                    return;
                }
                // GetModel is called only after the alarm days text has parsed, and its range is
                // checked against the value GetModel produced.
                SystemInfo info = GetModel();
                if (info.AlarmDays < 0 || info.AlarmDays > 200)
                {
                    errorProvider1.SetError(txt_monthCarAlarmDays, crm.GetString("MonthlyCarAlmarDayBeyond", ""));
                    return;
                }
                #endregion

                #region 判断不匹配金额是否在0~10000之间
                else if (info.UnMarchChargeMoney < 0.00 || info.UnMarchChargeMoney > 10000.00)
                {
                    errorProvider1.SetError(txtUnMarchMoney, crm.GetString("NoMatchChargeNumber", ""));
                    return;
                }
                #endregion
                else if (cmbCarNOWitness.SelectedIndex > 0 && ((!chkEntrance.Checked && !ckbExport.Checked) || (!ckbFixCard.Checked && !ckbTempCard.Checked)))
                {
                    errorProvider1.SetError(cmbCarNOWitness, "请选择出入口类型和车类型");
                    return;
                }
                else
                {
                    Framework.Global.Enviroment.ErrorCode result = systemBLL.UpdateConfig(info);
                    if (result == Framework.Global.Enviroment.ErrorCode.Success)
                    {
                        // After a successful save the cached settings are reset, so other code
                        // reads the new values.
                        XtraMessageBoxHelper.Information(crm.GetString("MsgSaveSucceed", "保存成功")); ElsaFen.Common.Model.EnviromentSetting.Reset();//重新获取系统参数
                        // The offline-charging warning is shown only after a successful save,
                        // reminding the user to sync the parameters to the devices.
                        if (ckbOffline.Checked) MessageBox.Show("您设置了设备脱机收费，请使用数据同步功能同步系统参数", "提示",MessageBoxButtons.OK,MessageBoxIcon.Warning );
                    }
                    else { XtraMessageBoxHelper.Information(crm.GetString("SaveFailed", "")); }
                }
            }
        }
        #endregion

        #region 设置车类型
        private void btnSetCarType_Click(object sender, EventArgs e)
        {
            frmCardType frm = new frmCardType();
            // The car-type dialog is modal, so the list is rebound only after the user closes it
            // and any changes to the types are finished.
            frm.ShowDialog();
            bindCarType();
            // Rebinding cleared the check marks, so they are restored from the flag string on
            // _systemOption using the same position mapping as SetModel; unsaved check changes on
            // the form are not kept.
            for (int i = 0; i < 8; i++)
            {
                if (_systemOption.Parkfull_Allowin_Car_Type.Substring(i, 1) == "1")
                {
                    if (i == 0)
                        lisboxCarTypeAllIn.SetItemCheckState(i, CheckState.Checked);
                    else if (i > 3)
                        lisboxCarTypeAllIn.SetItemCheckState(i-3, CheckState.Checked);
                }
            }
        }

        #endregion
    }
}
