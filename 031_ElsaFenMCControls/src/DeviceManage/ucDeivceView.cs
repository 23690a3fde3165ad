/*
 * Shows the stored devices in a DevExpress grid on the left and an edit form on the right, and
 * lets the user search the network for devices, add, update, delete and open a sync popup. The
 * Load handler fills currentListCarType from DeviceBLL, binds it as the grid's data source and
 * attaches the button bar handlers, so the buttons do nothing before Load has run. Grid focus, a
 * picked search result and the Add button all feed the form, and SetModel records the shown device
 * as CurrentInfo. Saving reads the form back through getModel into that same CurrentInfo object,
 * tests the connection, writes through the BLL and reloads the list. Search results arrive by
 * callback from the type 4 search component and are added to the list box from any thread through
 * ShowList.
 */
using ElsaFen.ParkingCommon.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.UI.ControlBase;
using Framework.Global.Enviroment;
using ElsaFen.MC.IBIZ;
using Framework.Utility;
using ElsaFen.UI.ControlsHelp;
using Framework.ModelBase;
using ElsaFen.UI.ControlsBase;
using BelviFen.UI.Base;

namespace ElsaFen.MC.Controls.DeviceManage
{
    public partial class ucDeivceView : ModuleBase
    {
        /// <summary>
        /// Data access for park_device rows; Get, UpdateWorkStation and Delete are the calls made
        /// on it here.
        /// </summary>
        DeviceBLL BLL = new DeviceBLL();
        /// <summary>
        /// Backing list of the grid: grid row handles are turned into indexes of this list through
        /// GetDataSourceRowIndex, so whenever it is replaced it must also be set again as
        /// gridControl1's DataSource.
        /// </summary>
        private List<park_device> currentListCarType = new List<park_device>();
        /// <summary>
        /// Device currently shown in the form; getModel writes the form fields into this same
        /// object.
        /// </summary>
        private park_device CurrentInfo = new park_device();

        IRecognise bizDevice = ElsaFen.TC.IBIZ.FactoryTC.CreateIRecogniseSearch(new park_device() { device_type = 1});
        IRecognise bizDeviceZK = ElsaFen.TC.IBIZ.FactoryTC.CreateIRecogniseSearch(new park_device() { device_type = 3 });
        IRecognise bizDeviceZKc4 = ElsaFen.TC.IBIZ.FactoryTC.CreateIRecogniseSearch(new park_device() { device_type = 2 });
        /// <summary>
        /// Type 4 search component: pictureBoxFind_Click calls its SearchDevice, and its
        /// NewOnCallBackDeviceList callback delivers each found device address.
        /// </summary>
        IRecognise bizDeviceIPCEx = ElsaFen.TC.IBIZ.FactoryTC.CreateIRecogniseSearch(new park_device() { device_type = 4 });
        /// <summary>
        /// Used once per search to turn the search triggers back on; see timerSearch_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timerSearch = new System.Windows.Forms.Timer();

        /// <summary>
        /// Popup opened by the upload button; kept across clicks and created again only after it
        /// has been disposed.
        /// </summary>
        private FrmPopupNotify fpn;
        /// <summary>
        /// 构造函数
        /// </summary> 
        public ucDeivceView()
        {
            // find controls in designer
            InitializeComponent();
            // binding events for the control
            listBoxDevice.SelectedIndexChanged += new EventHandler(listBoxDevice_SelectedIndexChanged);

            // Outside the designer the button bar is docked to the top of panelUcMain here instead
            // of in InitializeComponent.
            if (!DesignMode)
            {
                this.ucButtonList1.Appearance.Options.UseBackColor = true;
                this.ucButtonList1.Dock = DockStyle.Top;
                this.ucButtonList1.Location = new System.Drawing.Point(0, 0);
                this.ucButtonList1.Margin = new System.Windows.Forms.Padding(0);
                this.ucButtonList1.Name = "ucButtonList1";
                this.ucButtonList1.Size = new System.Drawing.Size(892, 39);
                this.ucButtonList1.TabIndex = 67;
                this.panelUcMain.Controls.Add(this.ucButtonList1);
            }
        }

        /// <summary>
        /// Re-applies captions after a language change; only the grid column captions and the
        /// password label are set.
        /// </summary>
        public void ReloadLanguage()
        { 
            this.ChangeGridViewLanuage();
        }
        public void ChangeGridViewLanuage()
        {

            // Each column's Name is the resource key for its caption, and the column is looked up
            // again by FieldName before its caption is set; a column with an empty FieldName keeps
            // its caption.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridCol in this.gridView1.Columns)
            {
                if (crm.GetString(gridCol.Name, "") != null)
                {
                    if (gridCol.FieldName != "")
                        this.gridView1.Columns[gridCol.FieldName].Caption = crm.GetString(gridCol.Name, "");

                }
            }
            lbPWForDevice.Text = crm.GetString("lbPWForDevice","");

        }

        private void frmCardType_Load(object sender, EventArgs e)
        {
            try
            {
                // The list is fetched before it is bound so the first row can be loaded into the
                // form further down.
                currentListCarType = BLL.Get();
                // The device type combo gets a single entry, which is why SetModel and the search
                // list always select index 0.
                cmbDeviceType.Properties.Items.AddRange(new object[] { crm.GetString("ZKIdentityEX", "")});
                this.bizDeviceIPCEx.NewOnCallBackDeviceList += new Framework.Delegate.FourParamsHandler<string, int, ushort, ushort>(bizDeviceIPCEx_OnCallBackDeviceList);
                // Index 1 is the second of cmbOption's two designer items.
                cmbOption.SelectedIndex = 1;
                gridControl1.DataSource = currentListCarType;
                this.ucButtonList1.OnClickBtnAdd += new Framework.Delegate.TwoParamsHandler<object, EventArgs>(btnAdd_Click);
                this.ucButtonList1.OnClickBtnUpdate += new Framework.Delegate.TwoParamsHandler<object, EventArgs>(ucButtonList1_OnClickBtnUpdate);
                this.ucButtonList1.OnClickBtnDelete += new Framework.Delegate.TwoParamsHandler<object, EventArgs>(this.ucButtonList1_OnClickBtnDelete);
                this.ucButtonList1.OnClickBtnCancel += new Framework.Delegate.TwoParamsHandler<object, EventArgs>(this.ucButtonList1_OnClickBtnCancel);
                this.ucButtonList1.OnClickBtnUpload += new Framework.Delegate.TwoParamsHandler<object, EventArgs>(this.UcButtonList1_OnClickBtnUpload);

                this.ucButtonList1.InitialBtnStatus();

                // With an empty table the form keeps its designer defaults.
                if (currentListCarType.Count > 0)
                {
                    SetModel(currentListCarType[0]);
                }
                this.ReloadLanguage();
            }
            catch (Exception ex)
            {
                // A failure is logged and the remaining load steps, such as binding and attaching
                // handlers, are skipped.
                WriteException.Write(ex);
            }
        }
        /// <summary>
        /// Upload and data sync share one path.
        /// </summary>
        private void UcButtonList1_OnClickBtnUpload(object t, EventArgs k)
        {
            UcButtonList1_OnClickBtnDataSync(t, k);
        }

        private void UcButtonList1_OnClickBtnDataSync(object t, EventArgs k)
        {
            // A device not yet saved (no id above 0) cannot be synced, so an error is shown
            // instead of the popup.
            if (CurrentInfo == null || CurrentInfo.id <= 0)
            {
                XtraMessageBoxHelper.Error(crm.GetString("PleaseChoiceDevice"));
                return;
            }
            if (fpn == null || fpn.IsDisposed)
            {
                fpn = new FrmPopupNotify();
            }
            fpn.Show();
        }

        private void ucButtonList1_OnClickBtnCancel(object t, EventArgs k)
        {
            // Cancel refills the form from the object of the focused grid row; when no data row is
            // focused the index is negative and nothing happens.
            int index = this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle);
            
            if (index < currentListCarType.Count && index >= 0)
            {
                SetModel(currentListCarType[index]);
            }
        }

        private void ucButtonList1_OnClickBtnUpdate(object t, EventArgs k)
        {
            // Both checks run before any device contact: a blank name, or an IP of "" or of the
            // designer's initial "...", stops the save with focus on the field.
            if (txtName.Text.Trim() == "")
            {
                XtraMessageBoxHelper.Error(crm.GetString("msgDeviceNameIsNull", ""));
                txtName.Focus();
                return;
            }
            if (ipAddressName.IPValue == "" || ipAddressName.IPValue == "...")
            {
                XtraMessageBoxHelper.Error(crm.GetString("msgIPIsNull", ""));
                ipAddressName.Focus();
                return;
            }
            // The form is written into CurrentInfo with device_type forced to 4.
            park_device info = getModel();
            // Before anything is stored a device component is built for the entered settings; Init
            // must return true or the save stops, and after a successful connection it is closed
            // at once.
            IRecognise biz = ElsaFen.TC.IBIZ.FactoryTC.CreateIRecognise(info);
            if (biz == null)
            {
                XtraMessageBoxHelper.Error("设备组建创建失败");
                return;
            }
            if (!biz.Init(info, 10))
            {
                XtraMessageBoxHelper.Error("设备通讯失败");
                return;
            }
            biz.Disconnect();
            // An id of 0 or less means a new device, so a saved device with the same IP blocks the
            // insert; updates skip this check.
            bool isNew = info.id <= 0;
            if (isNew)
            {
                park_device device = currentListCarType.Find(v => v.ip_address == info.ip_address);
                if (device != null && device.id > 0)
                {
                    XtraMessageBoxHelper.Error(crm.GetString("SameIPDeviceSaved", ""));
                    return;
                }
            }
            ErrorCode errorCode = BLL.UpdateWorkStation(info);
            if (errorCode == ErrorCode.Succeed)
            {
                // After a successful write the list is fetched again from the BLL and rebound, so
                // the grid shows the stored rows.
                if (isNew) currentListCarType.Add(info);
                gridControl1.RefreshDataSource();
                currentListCarType = BLL.Get();
                gridControl1.DataSource = currentListCarType;
                XtraMessageBoxHelper.Information(crm.GetString("operationSucceed", ""));
                // Called after each successful save and delete.
                EnviromentSetting.Reset();
            }
            else
            {
                XtraMessageBoxHelper.Error(crm.GetString("SaveFailure"));
            }
        }
        private void ucButtonList1_OnClickBtnDelete(object t, EventArgs k)
        {
           
            // The checked rows come from getCheckList; nothing is deleted when none are checked.
            List<park_device> lists = getCheckList();
            if (lists.Count == 0)
            {
                XtraMessageBoxHelper.Error(crm.GetString("PleaseSelectDataDelete"));
            }
            else
            {
                // A row is removed from the list only when its Delete succeeds. Any failed
                // Delete call chooses the failure message.
                ErrorCode errorCode = ErrorCode.Succeed;
                foreach (park_device m in lists)
                {
                    ErrorCode result = BLL.Delete(m);
                    if (result == ErrorCode.Succeed)
                        currentListCarType.Remove(m);
                    else
                        errorCode = result;
                }

                // Example: deleting three rows where the second Delete fails removes the first and
                // third from the list, refreshes the grid and shows the failure message.
                if (errorCode == ErrorCode.Succeed)
                {
                    gridControl1.RefreshDataSource();
                    gridView1.SelectRow(gridView1.RowCount-1);
                    XtraMessageBoxHelper.Information(crm.GetString("DeleteSuccess"));
                    EnviromentSetting.Reset();
                }
                else
                {
                    gridControl1.RefreshDataSource();
                    XtraMessageBoxHelper.Error(crm.GetString("DeleteFailure"));
                }
            }
        }

        private void listBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listBoxDevice.Items.Count == 0) return;
                // Only park_device items, as added by ShowList, are loaded into the form.
                if (listBoxDevice.SelectedItem != null && listBoxDevice.SelectedItem is park_device)
                {
                    // The picked result becomes CurrentInfo, so the next save writes this object.
                    CurrentInfo = (park_device)listBoxDevice.SelectedItem;
                    ipAddressName.IPValue = ((park_device)listBoxDevice.SelectedItem).ip_address;//设备IP地址
                    txtName.Text = ((park_device)listBoxDevice.SelectedItem).name;//设备名称
                    // Search results carry DisplayScreenType 1, which selects the second cmbOption
                    // item.
                    cmbOption.SelectedIndex = ((park_device)listBoxDevice.SelectedItem).DisplayScreenType;//显示屏
                    cmbDeviceType.SelectedIndex = 0;
                    txtUserName.Text = "admin";//用户名称
                    txtPwd.Text = "admin";
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }
        /// <summary>
        /// Called for each device found by the type 4 search; builds a park_device from the
        /// reported address t with fixed name, login and screen type 1.
        /// </summary>
        private void bizDeviceIPCEx_OnCallBackDeviceList(string t, int k, ushort port, ushort webPort)
        {
            park_device deviceinfo = new park_device();
            deviceinfo.ip_address = t;
            deviceinfo.DisplayScreenType = 1;
            deviceinfo.device_type = 4;
            deviceinfo.name = crm.GetString("ZKIdentityEX", "");
            deviceinfo.username = "admin";
            deviceinfo.userpwd = "admin";
            //show List in UI
            ShowList(deviceinfo);
        }
        private void ShowList(park_device deviceinfo)
        {
            try
            {
                if (deviceinfo.ip_address == "0.0.0.0") return;
                if (!this.InvokeRequired)
                {
                    listBoxDevice.Items.Add(deviceinfo);
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        listBoxDevice.Items.Add(deviceinfo);
                    }));
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }
        /// <summary>
        /// Returns CurrentInfo itself, so the object held in currentListCarType for that row takes
        /// the form values as soon as this runs.
        /// </summary>
        private park_device getModel()
        {
            park_device info = CurrentInfo;
            info.name = txtName.Text;
            info.ip_address = ipAddressName.IPValue;
            info.mac_address = "";
            info.username = txtUserName.Text;
            info.userpwd = txtPwd.Text;
            // The combo index is stored as DisplayScreenType, so 0 and 1 follow the order of
            // cmbOption's items.
            info.DisplayScreenType = cmbOption.SelectedIndex;//显示屏
            info.device_type = 4;
            return info;

        }
        private List<park_device> getCheckList()
        {
            List<park_device> lists = new List<park_device>();
            // These are the rows ticked in the checkbox selector column, which may differ from the
            // focused row shown in the form.
            int[] selectedRowHandles = gridView1.GetSelectedRows();
            foreach (int i in selectedRowHandles)
            {
                // Selected row handles are mapped to list indexes. Group rows give no data row
                // and are skipped.
                int index = gridView1.GetDataSourceRowIndex(i);
                if (index >= 0 && index < currentListCarType.Count)
                    lists.Add(currentListCarType[index]);
            }
            return lists;
        }
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Any selection change turns on deletion in CCurrentRecord.
            CCurrentRecord.AllowDelete = true;
            // The form follows the focused row, not the set of checked rows.
            int index = this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle);

            if (index < currentListCarType.Count && index >= 0)
            {
                SetModel(currentListCarType[index]);
            }
        }

        private void SetModel(park_device info)
        {
            try
            {
                CurrentInfo = info;

                txtName.Text = info.name;
                txtUserName.Text = info.username;
                txtPwd.Text = info.userpwd;
                // A null address becomes "" for the IP control.
                ipAddressName.IPValue = info.ip_address == null ? "" : info.ip_address;
                // A negative DisplayScreenType falls back to index 1.
                cmbOption.SelectedIndex = info.DisplayScreenType < 0 ? 1 : info.DisplayScreenType;//显示屏
                cmbDeviceType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Add clears the form with a fresh park_device and puts back the default login and
            // screen type; nothing is stored until Update is pressed.
            SetModel(new park_device());
            txtUserName.Text = "admin";
            txtPwd.Text = "admin";
            cmbOption.SelectedIndex = 1;//显示屏
        }

        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the device_type column is rewritten: values 1 to 4 show the strings under keys
            // ZKParkIdentity, ZKParkControl, ZKIdentity200 and ZKIdentityEX, and any other value
            // stays as its number.
            if (e.Column.FieldName == "device_type")
            {
                if (e.DisplayText == "1")
                {
                    e.DisplayText = crm.GetString("ZKParkIdentity");
                }
                else if (e.DisplayText == "2")
                {
                    e.DisplayText = crm.GetString("ZKParkControl");
                }
                else if (e.DisplayText == "3")
                {
                    e.DisplayText = crm.GetString("ZKIdentity200");
                }
                else if (e.DisplayText == "4")
                {
                    e.DisplayText = crm.GetString("ZKIdentityEX");
                }

            }
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // Clears earlier marks, then flags a blank name next to the field and sends focus back
            // to it.
            errorProvider.Clear();
            if (txtName.Text.Trim() == "")
            {
                errorProvider.SetError(txtName, crm.GetString("msgDeviceNameIsNull", ""));
                txtName.Focus();
                return;
            }
        }

        private void ipAddressName_Leave(object sender, EventArgs e)
        {
            // Clears earlier marks, then flags an empty IP next to the control and sends focus
            // back to it.
            errorProvider.Clear();
            if (ipAddressName.IPValue == "")
            {
                errorProvider.SetError(ipAddressName, crm.GetString("msgIPIsNull", ""));
                ipAddressName.Focus();
                return;
            }
        }

        private void pictureBoxFind_Click(object sender, EventArgs e)
        {
            // Starts a search: old results are removed, both search triggers are disabled, and
            // timerSearch turns them back on after 3050 ms.
            listBoxDevice.Items.Clear();
            pictureBoxFind.Enabled = false;
            lbSearchDevice.Enabled = false;
            XtraMessageBoxHelper.StartProcess();
            bizDeviceIPCEx.SearchDevice();
            timerSearch.Interval = 3050;
            timerSearch.Enabled = true;
            timerSearch.Tick += new EventHandler(timerSearch_Tick);
        }

        /// <summary>
        /// Runs once per search: it stops the timer and detaches itself, and the next click
        /// attaches it again.
        /// </summary>
        private void timerSearch_Tick(object sender, EventArgs e)
        {
            pictureBoxFind.Enabled = true;
            lbSearchDevice.Enabled = true;
            timerSearch.Enabled = false;
            timerSearch.Tick -= new EventHandler(timerSearch_Tick);
        }

        /// <summary>
        /// Hover highlight for the search panel; MouseLeave puts back the normal color.
        /// </summary>
        private void pictureBoxFind_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBoxFind1.BackColor = SystemColor.BorderColor;
            lbSearchDevice.BackColor = SystemColor.BorderColor;
            panel1.BackColor = SystemColor.BorderColor;
        }

        private void pictureBoxFind_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxFind1.BackColor = SystemColor.BackColor;
            lbSearchDevice.BackColor =  SystemColor.BackColor;
            panel1.BackColor = SystemColor.BackColor;
        }

        /// <summary>
        /// Detaches the search callback so later results no longer reach this control.
        /// </summary>
        public override void Close()
        {
            this.bizDeviceIPCEx.NewOnCallBackDeviceList -= new Framework.Delegate.FourParamsHandler<string, int, ushort, ushort>(bizDeviceIPCEx_OnCallBackDeviceList);
        }
    }
}
