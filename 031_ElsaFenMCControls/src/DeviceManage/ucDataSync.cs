/*
 * A WinForms panel that sends one-off commands to the parking devices checked in a tree. The
 * commands set the clock, read and write device attributes and charging standards, read, write and
 * clear black/white and monthly-car card lists, and read record counts and versions. Each button
 * handler gets its targets from GetDeviceList, calls the shared ibiz interface once per device in
 * turn, and reports each result through AddMessage, with GetResult explaining failures. Record
 * downloads run through getRecordSync, whose events feed the log box and the one-line progress
 * box. Close stops the download and clears m_running, after which both message paths drop text.
 */
using Framework.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.DeviceMonitor;
using ElsaFen.MC.IBIZ;
using ElsaFen.TC.IBIZ;
using ElsaFen.UI.ControlsHelp;
using Framework.Delegate;

namespace ElsaFen.MC.Controls.DeviceManage
{
    /// <summary>
    /// Module panel: the device tree sits on the left, and the log box, progress box and command
    /// buttons sit on the right.
    /// </summary>
    public class ucDataSync : ElsaFen.UI.ControlBase.ModuleBase
    {
        #region Private Fields 私有域
        /// <summary>
        /// Supplies the device list that fills the tree when the panel loads; btnSetChargeStandard
        /// declares a local of the same name, which hides this field there.
        /// </summary>
        private ElsaFen.MC.BLL.SystemSetting.DeviceBLL BLL = new ElsaFen.MC.BLL.SystemSetting.DeviceBLL();
        /// <summary>
        /// Device command interface used by every button handler; each call returns a CResponse
        /// whose Result says whether the command succeeded.
        /// </summary>
        IDeviceCommon ibiz = FactoryTC.CreateIDeviceCommon();

        private System.Windows.Forms.Panel panelControlEnd;
        private System.Windows.Forms.Panel panelControlLeft;
        private System.Windows.Forms.Panel panelLeftBottom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtMessage;
        private ElsaFen.UI.ControlsBase.SimpleButton btnSetWriteList;
        private ElsaFen.UI.ControlsBase.SimpleButton btnSetChargeStandard;
        private ElsaFen.UI.ControlsBase.SimpleButton btnSetDeviceAttr;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetWriteList;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetChargeStandard;
        private ElsaFen.UI.ControlsBase.SimpleButton btnSetTime;
        private ElsaFen.UI.ControlsBase.SimpleButton btnInit;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetDeviceAttr;
        private System.Windows.Forms.ImageList imgs;
        private ElsaFen.UI.ControlsBase.SimpleButton btnClearWrite;
        private ElsaFen.UI.ControlsBase.DeviceTreeList DeviceTree;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetRecord;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetRecordCount;
        /// <summary>
        /// Runs the record download; its Message and MessageCount events are wired in the Load
        /// handler, and Close stops it.
        /// </summary>
        private DeviceSyncData getRecordSync = new DeviceSyncData();
        /// <summary>
        /// Cleared by Close; AddMessage and GetRecordSync_MessageCount return at once when it is
        /// false, so text raised after closing is dropped.
        /// </summary>
        private bool m_running = true;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetVer;
        private ElsaFen.UI.ControlsBase.SimpleButton GetAllRecordFormDevice;
        private System.Windows.Forms.TextBox txtProcessMessage;
        private System.Windows.Forms.ComboBox cmdParam;
        private ElsaFen.UI.ControlsBase.SimpleButton btnGetMonthCar;
        private ElsaFen.UI.ControlsBase.SimpleButton btnSetMonthCar;
        private ElsaFen.UI.ControlsBase.SimpleButton btnClearMonth;
        private DateTime dt = DateTime.Now;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数
        public ucDataSync()
        {
            InitializeComponent();
            // The combo's three items are added inside InitializeComponent, so index 0 can only be
            // selected after that call; this default means btnInit's "no selection" branch is
            // reached only if the selection is later cleared.
            this.cmdParam.SelectedIndex = 0;
        }

        #endregion

        #region 接口

        #region 加载事件
        /// <summary>
        /// Runs when the panel loads: it fills the tree, turns on checkboxes so devices can be
        /// chosen, expands every node, and subscribes to the download events. Each run of this
        /// handler adds one more subscription to each event.
        /// </summary>
        private void SysOptionSetModule_Load(object sender, EventArgs e)
        {
            //多语言
            ReloadLanguage();


            //加载设备
            List<park_device> terminalList = BLL.Get();
            // This must run before CheckBox and ExplanAll so that the company node and its device
            // nodes exist when the tree is expanded.
            BindDeviceTree(terminalList);

            DeviceTree.CheckBox = true;

            DeviceTree.ExplanAll();

            // Download text goes to the same log box as the button handlers, while count updates
            // replace the contents of the progress box.
            getRecordSync.Message += new TwoParamsHandler<string, string>(this.GetRecordSync_Message);
            getRecordSync.MessageCount += new ThreeParamsHandler<string, string, int>(this.GetRecordSync_MessageCount);
            // The devices the download used are released when it has finished.
            getRecordSync.OnEventCommplete += FactoryTC.ClearIrecognise;

        }

        /// <summary>
        /// Builds a two-level tree: one root node labelled and keyed by the company name and tagged
        /// with the string "company", with one child per device labelled by its IP address and
        /// tagged with the device object itself.
        /// </summary>
        private void BindDeviceTree(List<park_device> list)
        {
            //加载Tree
            TreeNode node = DeviceTree.AddTreeNode(null, EnvironmentInfo.CurrentSystemInfo.CompanyName, EnvironmentInfo.CurrentSystemInfo.CompanyName, false, "company", 1);
            foreach (park_device item in list)
            {
                // The device object is stored as the node Tag; GetDeviceList reads it back from
                // there, so this tag is what makes a node selectable as a target.
                DeviceTree.AddTreeNode(node, item.ip_address, item.ip_address, false, item, 12);
            }
        }

        /// <summary>
        /// Collects the devices to act on from the tree's selected nodes, keeping only nodes that
        /// are checked and whose Tag is a park_device. The company root has a string tag and is
        /// never returned. An empty result makes every caller log "SelectTerminal" and stop.
        /// </summary>
        private List<park_device> GetDeviceList()
        {
            List<park_device> list = new List<park_device>();
            var selnodes = DeviceTree.GetSelectNodes();
            foreach (TreeNode item in selnodes)
            {
                if (item.Tag != null && item.Tag is park_device && item.Checked)
                {
                    park_device dev = (park_device)item.Tag;
                    // This writes into the shared device object held in the tag: avoption becomes
                    // the node's position among its siblings, for example 2 for the third device
                    // under the company node.
                    dev.avoption = item.Index;
                    list.Add(dev);
                }
            }
            return list;
        }

        #endregion

        #region 多语言
        public void ReloadLanguage()
        {

        }
        #endregion

        #endregion

        #region 私有方法
        /// <summary>
        /// Initialises the chosen parameter group on each device. The combo index is passed to
        /// ibiz.Init as it stands: 0, 1 and 2 match the items for recognition, network and all
        /// parameters, in that order.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            int _paramIndex = this.cmdParam.SelectedIndex;

            if (_paramIndex < 0)
            {
                AddMessage(string.Format("初始化时请选择参数类型"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();
            foreach (park_device _device in _devicelist)
            {
                // One device failing does not stop the loop; every selected device is tried and
                // gets its own success or failure line.
                CResponse cRes = ibiz.Init(_device, _paramIndex);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format("【{0}】初始化{1}成功", _device.ip_address, cmdParam.SelectedItem.ToString()));
                }
                else
                {
                    AddMessage(string.Format("【{0}】初始化{1}失败", _device.ip_address, cmdParam.SelectedItem.ToString()));
                }

            }
        }

        /// <summary>
        /// Sets every selected device to the same PC time, read once before the loop, so all
        /// devices get one timestamp even if the loop takes several seconds.
        /// </summary>
        private void btnSetTime_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            DateTime _nowTime = DateTime.Now;
            XtraMessageBoxHelper.StartProcess();
            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.SetTime(_device, _nowTime);

                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format("【{0}】同步时间成功-{1}", _device.ip_address, _nowTime.ToString("yyyy-MM-dd HH:mm:ss")));
                }
                else
                {
                    AddMessage(string.Format("【{0}】同步时间失败", _device.ip_address));
                    AddMessage("执行结果：" + GetResult(cRes));
                }
            }
        }

        /// <summary>
        /// Reads each device's attributes. On success, cRes.Params is expected to be an object
        /// array whose first element is a DeviceAttributesInfo; its formatted text is logged.
        /// </summary>
        private void btnGetDeviceAttr_Click(object sender, EventArgs e)
        {
            DeviceAttributesInfo card = new DeviceAttributesInfo();
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();

            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.GetDeviceAttribute(_device);

                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format("【{0}】读取设备参数成功-{1}", _device.ip_address, ((DeviceAttributesInfo)((object[])cRes.Params)[0]).GetFormattedString()));
                }
                else
                {
                    AddMessage(string.Format("【{0}】读取设备参数失败", _device.ip_address));
                    AddMessage("执行结果：" + GetResult(cRes));
                }
            }
        }

        /// <summary>
        /// Pushes attributes built from PC-side configuration to each device. The device's channel
        /// is found by matching its id against every device of every channel of every work station
        /// in EnvironmentInfo.
        /// </summary>
        private void btnSetDeviceAttr_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            DeviceAttributesInfo device = new DeviceAttributesInfo();
            XtraMessageBoxHelper.StartProcess();
            bool isDevice = false;
            park_channel parkChannel = new park_channel();
            foreach (park_device _device in _devicelist)
            {
                isDevice = false;
                parkChannel = new park_channel();
                #region 查找设备下属通道
                // The break leaves only the innermost loop, so the search goes on through the
                // remaining channels and work stations; if the same id appears under several
                // channels, the last match is the one used.
                foreach (park_workStation workStation_obj in EnvironmentInfo.ListWorkStationInfo)
                {
                    foreach (park_channel channel_obj in workStation_obj.list_park_channel)
                    {
                        foreach (park_device deviceInfo in channel_obj.listParkDevice)
                        {
                            if (deviceInfo.id == _device.id)
                            {
                                parkChannel = channel_obj;
                                isDevice = true;
                                break;
                            }
                        }
                    }
                }
                #endregion

                // A device with no channel ends the whole run here, so devices after it in the
                // list get no command and no message.
                if (!isDevice)
                {
                    AddMessage(string.Format(crm.GetString("DeviceParamNotComplete"), _device.ip_address));
                    return;
                }

                // Attributes are derived from the channel and the current system info; id is then
                // set to 1 and the screen type comes from the device record, overriding whatever
                // GetAttrInfo put there.
                device = FactoryTC.GetAttrInfo(parkChannel, EnvironmentInfo.CurrentSystemInfo);
                device.id = 1;
                device.NScreenType = _device.DisplayScreenType;
                CResponse cRes = ibiz.SetDeviceAttribute(_device, device);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("SetDeviceParamSuccess"), _device.ip_address, device.GetFormattedString()));
                }
                else
                {
                    AddMessage(string.Format(crm.GetString("SetDeviceParamFail"), _device.ip_address));
                    AddMessage(crm.GetString("ExcuteResult") + GetResult(cRes));
                }

            }

        }

        /// <summary>
        /// Reads the charging standards stored on each device. Params[0] is expected to be a list;
        /// only its first entry is logged, and an empty list gives the "no charging standard"
        /// message.
        /// </summary>
        private void btnGetChargeStandard_Click(object sender, EventArgs e)
        {
            ParkTempChargingStandard StandardInfo = new ParkTempChargingStandard();
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();

            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.GetChargingStandard(_device);

                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    if (((List<ParkTempChargingStandard>)((object[])cRes.Params)[0]).Count > 0)
                        AddMessage(string.Format("【{0}】读取收费标准成功-{1}", _device.ip_address, ((List<ParkTempChargingStandard>)((object[])cRes.Params)[0])[0].GetFormattedString()));
                    else
                        AddMessage(string.Format("【{0}】读取收费标准成功-无收费标准", _device.ip_address));
                }
                else
                {
                    AddMessage(string.Format("【{0}】读取收费标准失败", _device.ip_address));
                    AddMessage("执行结果：" + GetResult(cRes));
                }
            }

        }

        /// <summary>
        /// Writes one charging standard, the one for car type id 1, to each selected device. The
        /// standards are reloaded from the database on every pass of the loop.
        /// </summary>
        private void btnSetChargeStandard_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();

            ParkTempChargingStandard StandardInfo = new ParkTempChargingStandard();
            foreach (park_device _device in _devicelist)
            {
                TempChargingStandard BLL = new TempChargingStandard();
                List<ParkTempChargingStandard> list = BLL.GetAll();
                // List.Find returns the first match or null; entries with no ParkCarType are
                // skipped before the id test, so they cannot throw here.
                StandardInfo = list.Find(v => v.ParkCarType != null && v.ParkCarType.id == 1);
                if (StandardInfo == null)
                {
                    AddMessage(string.Format("【{0}】收费标准未设置", _device.ip_address));
                    // An empty standards table, or one with no entry for car type 1, ends the run
                    // at the first device.
                    return;
                }

                CResponse cRes = ibiz.SetChargingStandard(_device, StandardInfo);

                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format("【{0}】同步收费标准成功-{1}", _device.ip_address, StandardInfo.GetFormattedString()));
                }
                else
                {
                    AddMessage(string.Format("【{0}】同步收费标准失败", _device.ip_address));
                    AddMessage("执行结果：" + GetResult(cRes));
                }
            }
        }

        /// <summary>
        /// Reads card type 0, the black/white list, from each device. Per-card lines are logged as
        /// they are read, while per-device totals and failures are gathered in msg and logged
        /// together once the loop ends.
        /// </summary>
        private void btnGetWriteList_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            List<AddCardModel> listAdd = new List<AddCardModel>();
            string msg = "";
            XtraMessageBoxHelper.StartProcess();
            int successCount = 0, failCount = 0;
            foreach (park_device _device in _devicelist)
            {
                // Both counters are reset for each device, so each summary counts only that
                // device's cards.
                successCount = 0; failCount = 0;
                CResponse cRes = ibiz.GetCard(_device, 0);

                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("ReadBlackWhiteOK"), _device.ip_address));
                    List<AddCardModel> _addlist = (List<AddCardModel>)((object[])cRes.Params)[0];
                    if (!(_addlist.Count > 0))
                        msg += string.Format("设备【{0}】总记录数：{1}{2}\r\n", _device.ip_address, 0, crm.GetString("Number"));//无记录
                    foreach (AddCardModel card in _addlist)
                    {
                        // State 0 counts as white and state 1 as black. Cards with an empty
                        // number, or with any other state, are left out of both counts but are
                        // still included in _addlist.Count. For example, 5 cards with 3 in state
                        // 0, 1 in state 1 and 1 with no number give white 3, black 1, total 5.
                        if (card.State.Equals(0) && !string.IsNullOrEmpty(card.CardNumber))
                        {
                            successCount++;
                            AddMessage(string.Format(crm.GetString("WhiteBlackInfo"), card.CardNumber, card.StartDate.ToShortDateString(), card.EndDate.ToShortDateString()));
                        }
                        else if (card.State.Equals(1) && !string.IsNullOrEmpty(card.CardNumber))
                        {
                            failCount++;
                            AddMessage(string.Format(crm.GetString("BlackMessageInfo"), card.CardNumber));
                        }

                    }

                    if (_addlist.Count > 0)
                    {
                        msg += string.Format("设备【{0}】总记录数：{1}{2}\r\n", _device.ip_address, _addlist.Count, crm.GetString("Number"));
                        msg += string.Format("白名单：{0}{1} 黑名单：{2}{3}\r\n", successCount, crm.GetString("Number"), failCount, crm.GetString("Number"));
                    }
                }
                else
                {
                    msg += string.Format(crm.GetString("ReadBlackWhiteFail"), _device.ip_address);
                    msg += crm.GetString("ExcuteResult") + GetResult(cRes);
                }


            }

            AddMessage(msg);
        }

        /// <summary>
        /// Sends the whole black/white table from the database to every selected device. The list
        /// is built once before the loop, so each device receives the same cards with their start
        /// date, end date and state.
        /// </summary>
        private void btnSetWriteList_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            List<AddCardModel> listAdd = new List<AddCardModel>();
            var list = new BlackSheetBLL().GetAll();
            XtraMessageBoxHelper.StartProcess();
            foreach (ParkBlackSheet item in list)
            {
                AddCardModel temp = new AddCardModel()
                {
                    CardNumber = item.CarNO,
                    StartDate = item.StartTime,
                    EndDate = item.EndTime,
                    State = item.State
                };
                listAdd.Add(temp);
            }

            foreach (park_device _device in _devicelist)
            {
                // An empty table ends the run at the first device with one message, because the
                // list cannot change between devices.
                if (listAdd.Count < 1)
                {
                    AddMessage(string.Format(crm.GetString("NotFindDeviceBlackAndWhite"), _device.ip_address));
                    return;
                }

                CResponse cRes = ibiz.AddCard(_device, listAdd);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("SyncBlackandWhiteOK"), _device.ip_address));
                }
                else
                {
                    AddMessage(string.Format(crm.GetString("SyncBlackandWhiteFail"), _device.ip_address));
                    AddMessage(crm.GetString("ExcuteResult") + GetResult(cRes));
                }

            }
        }

        //添加消息
        private void AddMessage(string Message)
        {
            // Appends one timestamped line to the log box, safe to call from any thread. A call
            // from another thread waits until the text box has a handle, gives up if the box is
            // being disposed, then queues itself on the UI thread with BeginInvoke and returns
            // without waiting. Any exception is swallowed, so logging never interrupts a command
            // loop.
            if (!m_running)
                return;

            try
            {
                Message = string.Format("[{0}]{1}", DateTime.Now, Message);

                if (this.InvokeRequired)
                {
                    // A busy wait: it spins until the handle exists, because BeginInvoke needs a
                    // window handle to post to.
                    while (!txtMessage.IsHandleCreated)
                        if (txtMessage.Disposing || txtMessage.IsDisposed)
                            return;

                    this.BeginInvoke(new Action<string>(AddMessage), Message);
                    return;
                }

                // The log is capped loosely: once the text passes 10000 characters it is cleared
                // before the next line is added, so older lines are lost all at once rather than
                // trimmed.
                if (txtMessage.Text.Length > 10000)
                {
                    txtMessage.Text = "";
                }
                this.txtMessage.AppendText("\r\n" + Message + "\r\n");
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Turns a failed CResponse into a reason line. ParamError, Net and systemError each have a
        /// fixed text, with systemError also carrying ExeceptMessage; any other result gives the
        /// generic "connection failed, retry" text followed by ExeceptMessage. For example, Result
        /// Net gives the connection-error line with no exception text.
        /// </summary>
        private string GetResult(CResponse cr)
        {
            string str = "设备连接失败，请重试！" + cr.ExeceptMessage + "\r\n";

            if (cr.Result == ElsaFen.Common.Model.Enum.enumResultType.ParamError)
            {
                str = "参数错误\r\n";
                return str;
            }

            if (cr.Result == ElsaFen.Common.Model.Enum.enumResultType.Net)
            {
                str = "设备连接错误\r\n";
                return str;
            }

            if (cr.Result == ElsaFen.Common.Model.Enum.enumResultType.systemError)
            {
                str = "内部错误：" + cr.ExeceptMessage + "\r\n";
                return str;
            }

            return str;
        }

        /// <summary>
        /// Double-clicking the log box clears it by hand; AddMessage also clears it automatically
        /// past 10000 characters.
        /// </summary>
        private void txtMessage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            txtMessage.Text = "";
        }

        /// <summary>
        /// The download is stopped before the flag is cleared, so messages it raises while stopping
        /// can still reach the log.
        /// </summary>
        public override void Close()
        {
            getRecordSync.Close();
            m_running = false;
        }


        #endregion

        /// <summary>
        /// Clears card type 0, the same type btnGetWriteList reads, on each device; btnClearMonth
        /// does the same for type 2.
        /// </summary>
        private void btnClearWrite_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();
            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.ClearCard(_device, 0);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("ClearBlackWhiteSuccess"), _device.ip_address));
                }
                else
                {
                    AddMessage(string.Format(crm.GetString("ClearBlackAndWhiteFail"), _device.ip_address));
                }

            }
        }

        /// <summary>
        /// Asks each device for two counts: with true the messages report payment records, with
        /// false entry and exit records. Each count is read from Params[0] and each is logged
        /// separately, so one can fail while the other succeeds.
        /// </summary>
        private void btnGetRecordCount_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();
            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.GetRecordCount(_device, true);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    string _recordcount = ((object[])cRes.Params)[0].ToString();

                    AddMessage(string.Format("【{0}】获取缴费记录数成功", _device.ip_address));
                    AddMessage(string.Format("缴费记录数【{0}】", _recordcount));
                }
                else
                {
                    AddMessage(string.Format("【{0}】获取缴费记录数失败", _device.ip_address));
                }

                cRes = ibiz.GetRecordCount(_device, false);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    string _recordcount = ((object[])cRes.Params)[0].ToString();

                    AddMessage(string.Format("【{0}】获取出入记录数成功", _device.ip_address));
                    AddMessage(string.Format("出入记录数【{0}】", _recordcount));
                }
                else
                {
                    AddMessage(string.Format("【{0}】获取出入记录数失败", _device.ip_address));
                }
            }

            // Called once after all devices are done, the same method the download's completion
            // event calls.
            FactoryTC.ClearIrecognise();
        }

        /// <summary>
        /// Starts a background record download for the selected devices. The progress box is
        /// cleared first so it shows only this run, and any exception while starting is written to
        /// the exception log instead of reaching the UI.
        /// </summary>
        private void btnGetRecord_Click(object sender, EventArgs e)
        {
            try
            {
                txtProcessMessage.Text = "";

                var _devicelist = GetDeviceList();
                if (_devicelist.Count < 1)
                {
                    AddMessage(crm.GetString("SelectTerminal"));
                    return;
                }

                AddMessage(crm.GetString("StartDownLoadRecordPleaseWait"));

                // The tuple carries the device list and the number 100 to StartSyncData;
                // GetAllRecordFormDevice passes 0 in its place.
                var param = Tuple.Create<List<park_device>, int>(_devicelist, 100);
                getRecordSync.StartSyncData(param);
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }

        /// <summary>
        /// Replaces the progress box with the latest timestamped message on each event; deviceIP
        /// and countNumber are not used. The text box is set directly, and any exception is
        /// swallowed.
        /// </summary>
        private void GetRecordSync_MessageCount(string Message, string deviceIP, int countNumber)
        {
            if (!m_running)
                return;

            try
            {
                if (!m_running) return;

                Message = string.Format("[{0}]{1}", DateTime.Now, Message);

                this.txtProcessMessage.Text = Message;

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Forwards download messages to AddMessage, which moves them to the UI thread when needed;
        /// terminalIP is not used.
        /// </summary>
        private void GetRecordSync_Message(string message, string terminalIP)
        {
            AddMessage(message);
        }

        /// <summary>
        /// Reads versions from each device: Params[0] holds the firmware version and Params[1] the
        /// algorithm version, both logged with ToString.
        /// </summary>
        private void btnGetVer_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();
            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.GetVer(_device);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    string ImgVer = ((object[])cRes.Params)[0].ToString();
                    string AlgVer = ((object[])cRes.Params)[1].ToString();
                    AddMessage(string.Format("【{0}】获取版本号成功", _device.ip_address));
                    AddMessage(string.Format("固件版本号【{0}】", ImgVer));
                    AddMessage(string.Format("算法版本号【{0}】", AlgVer));
                }
                else
                {
                    AddMessage(string.Format("【{0}】获取版本号失败", _device.ip_address));
                }
            }
        }

        /// <summary>
        /// 同步记录
        /// </summary>
        private void GetAllRecordFormDevice_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            // Same as btnGetRecord_Click except the second tuple item is 0; this button has
            // Visible set to false in the designer.
            var param = Tuple.Create<List<park_device>, int>(_devicelist, 0);
            getRecordSync.StartSyncData(param);

        }

        #region 月租车
        /// <summary>
        /// Reads card type 2, the monthly-car list, from each device. Only cards in state 2 with a
        /// non-empty number are logged, while the device total in msg counts every returned card.
        /// </summary>
        private void btnGetMonthCar_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }
            List<AddCardModel> listAdd = new List<AddCardModel>();
            string msg = "";
            XtraMessageBoxHelper.StartProcess();

            foreach (park_device _device in _devicelist)
            {
                int successCount = 0;
                CResponse cRes = ibiz.GetCard(_device, 2);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("ReadBlackWhiteOKEx"), _device.ip_address));
                    List<AddCardModel> _addlist = (List<AddCardModel>)((object[])cRes.Params)[0];
                    if (!(_addlist.Count > 0))
                        msg += string.Format("设备【{0}】总记录数：{1}{2}\r\n", _device.ip_address, 0, crm.GetString("Number"));//无记录
                    foreach (AddCardModel card in _addlist)
                    {
                        if (card.State.Equals(2) && !string.IsNullOrEmpty(card.CardNumber))
                        {
                            successCount++;
                            AddMessage(string.Format(crm.GetString("WhiteBlackInfoEx"), card.CardNumber, 
                                card.StartDate.ToShortDateString(), card.EndDate.ToShortDateString()));
                        }
                    }

                    if (_addlist.Count > 0)
                    {
                        msg += string.Format("设备【{0}】总记录数：{1}{2}\r\n", _device.ip_address, _addlist.Count, crm.GetString("Number"));
                    }
                }
                else
                {
                    msg += string.Format(crm.GetString("ReadBlackWhiteFailEx"), _device.ip_address);
                    msg += crm.GetString("ExcuteResult") + GetResult(cRes);
                }
            }

            AddMessage(msg);
        }

        /// <summary>
        /// Writes monthly-car cards to each device from the fixed-permissions table. Only the rows
        /// whose PIp_address equals the device's IP are used, so each device gets its own card set.
        /// </summary>
        private void btnSetMonthCar_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            List<AddCardModel> listAdd = new List<AddCardModel>();
            IIssueManage issueBll = Framework.Utility.fun.CreateObj("ElsaFen.MC.BLL.IssueManage.Issue", "ElsaFen.MC.BLL.IssueManage") as IIssueManage;
            ElsaFen.MC.BLL.DeviceRecord.RecordIn _recordBLL = new ElsaFen.MC.BLL.DeviceRecord.RecordIn();
            // This local dt hides the class field of the same name for the rest of the method.
            System.Data.DataTable dt = _recordBLL.FixedPermissionsData().Tables[0];
            XtraMessageBoxHelper.StartProcess();

            foreach (park_device _device in _devicelist)
            {
                // Columns are read by position: 4 is the card number, 2 the start date and 3 the
                // end date. DateTime.Parse throws on text it cannot read, and no catch here stops
                // that from ending the handler.
                System.Data.DataRow[] rows = dt.Select(string.Format("PIp_address='{0}'", _device.ip_address));
                for (int i = 0; i < rows.Length; i++)
                {
                    AddCardModel temp = new AddCardModel()
                    {
                        CardNumber = rows[i].ItemArray[4].ToString(),
                        StartDate = DateTime.Parse(rows[i].ItemArray[2].ToString()),
                        EndDate = DateTime.Parse(rows[i].ItemArray[3].ToString()),
                        State = 2
                    };
                    listAdd.Add(temp);
                }

                // A device with no matching rows is skipped with a message, and the loop goes on
                // to the next device.
                if (listAdd.Count < 1)
                {
                    AddMessage(string.Format(crm.GetString("NotFindDeviceBlackAndWhiteEx"), _device.ip_address));
                    continue;
                }

                CResponse cRes = ibiz.AddCard(_device, listAdd);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("SyncBlackandWhiteOKEx"), _device.ip_address));
                }
                else
                {
                    AddMessage(string.Format(crm.GetString("SyncBlackandWhiteFailEx"), _device.ip_address));
                    AddMessage(crm.GetString("ExcuteResult") + GetResult(cRes));
                }

                // Emptying the list here keeps one device's cards out of the next device's batch;
                // on the skip path above the list is already empty.
                listAdd.Clear();
            }
        }

        /// <summary>
        /// Clears card type 2, the monthly-car cards written by btnSetMonthCar, from each selected
        /// device.
        /// </summary>
        private void btnClearMonth_Click(object sender, EventArgs e)
        {
            var _devicelist = GetDeviceList();
            if (_devicelist.Count < 1)
            {
                AddMessage(crm.GetString("SelectTerminal"));
                return;
            }

            XtraMessageBoxHelper.StartProcess();
            foreach (park_device _device in _devicelist)
            {
                CResponse cRes = ibiz.ClearCard(_device, 2);
                if (cRes.Result == ElsaFen.Common.Model.Enum.enumResultType.success)
                {
                    AddMessage(string.Format(crm.GetString("ClearBlackWhiteSuccessEx"), _device.ip_address));
                }
                else
                {
                    AddMessage(string.Format(crm.GetString("ClearBlackAndWhiteFailEx"), _device.ip_address));
                }

            }
        }
        #endregion

        #region IncomeControl for Designer
        /// <summary>
        /// Disposes the designer's components container, which owns the image list, and then lets
        /// the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The cmdParam item order fixes the index btnInit sends to ibiz.Init,
        /// GetAllRecordFormDevice is created hidden, and the Load event wired at the end runs
        /// SysOptionSetModule_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDataSync));
            this.panelControlEnd = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGetMonthCar = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnSetMonthCar = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.cmdParam = new System.Windows.Forms.ComboBox();
            this.txtProcessMessage = new System.Windows.Forms.TextBox();
            this.GetAllRecordFormDevice = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnGetVer = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnGetRecord = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnGetRecordCount = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnClearMonth = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnClearWrite = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnGetDeviceAttr = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnSetWriteList = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnSetChargeStandard = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnSetDeviceAttr = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnGetWriteList = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnGetChargeStandard = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnSetTime = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.btnInit = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.panelControlLeft = new System.Windows.Forms.Panel();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.DeviceTree = new ElsaFen.UI.ControlsBase.DeviceTreeList();
            this.imgs = new System.Windows.Forms.ImageList(this.components);
            this.panelControlEnd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelControlLeft.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlEnd
            // 
            this.panelControlEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.panelControlEnd.Controls.Add(this.panel1);
            this.panelControlEnd.Controls.Add(this.panelControlLeft);
            this.panelControlEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlEnd.Location = new System.Drawing.Point(0, 0);
            this.panelControlEnd.Name = "panelControlEnd";
            this.panelControlEnd.Size = new System.Drawing.Size(1155, 646);
            this.panelControlEnd.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.btnGetMonthCar);
            this.panel1.Controls.Add(this.btnSetMonthCar);
            this.panel1.Controls.Add(this.cmdParam);
            this.panel1.Controls.Add(this.txtProcessMessage);
            this.panel1.Controls.Add(this.GetAllRecordFormDevice);
            this.panel1.Controls.Add(this.btnGetVer);
            this.panel1.Controls.Add(this.btnGetRecord);
            this.panel1.Controls.Add(this.btnGetRecordCount);
            this.panel1.Controls.Add(this.btnClearMonth);
            this.panel1.Controls.Add(this.btnClearWrite);
            this.panel1.Controls.Add(this.btnGetDeviceAttr);
            this.panel1.Controls.Add(this.btnSetWriteList);
            this.panel1.Controls.Add(this.btnSetChargeStandard);
            this.panel1.Controls.Add(this.btnSetDeviceAttr);
            this.panel1.Controls.Add(this.btnGetWriteList);
            this.panel1.Controls.Add(this.btnGetChargeStandard);
            this.panel1.Controls.Add(this.btnSetTime);
            this.panel1.Controls.Add(this.btnInit);
            this.panel1.Controls.Add(this.txtMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(290, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(865, 646);
            this.panel1.TabIndex = 3;
            // 
            // btnGetMonthCar
            // 
            this.btnGetMonthCar.BackColor = System.Drawing.Color.Transparent;
            this.btnGetMonthCar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetMonthCar.ForeColor = System.Drawing.Color.White;
            this.btnGetMonthCar.Location = new System.Drawing.Point(291, 454);
            this.btnGetMonthCar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetMonthCar.Name = "btnGetMonthCar";
            this.btnGetMonthCar.Size = new System.Drawing.Size(159, 25);
            this.btnGetMonthCar.TabIndex = 6;
            this.btnGetMonthCar.Click += new System.EventHandler(this.btnGetMonthCar_Click);
            // 
            // btnSetMonthCar
            // 
            this.btnSetMonthCar.BackColor = System.Drawing.Color.Transparent;
            this.btnSetMonthCar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetMonthCar.ForeColor = System.Drawing.Color.White;
            this.btnSetMonthCar.Location = new System.Drawing.Point(63, 454);
            this.btnSetMonthCar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSetMonthCar.Name = "btnSetMonthCar";
            this.btnSetMonthCar.Size = new System.Drawing.Size(159, 25);
            this.btnSetMonthCar.TabIndex = 5;
            this.btnSetMonthCar.Click += new System.EventHandler(this.btnSetMonthCar_Click);
            // 
            // cmdParam
            // 
            this.cmdParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdParam.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdParam.FormattingEnabled = true;
            this.cmdParam.Items.AddRange(new object[] {
            "识别参数",
            "网络参数",
            "所有参数"});
            this.cmdParam.Location = new System.Drawing.Point(532, 538);
            this.cmdParam.MaxDropDownItems = 3;
            this.cmdParam.Name = "cmdParam";
            this.cmdParam.Size = new System.Drawing.Size(86, 26);
            this.cmdParam.TabIndex = 13;
            // 
            // txtProcessMessage
            // 
            this.txtProcessMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProcessMessage.Location = new System.Drawing.Point(0, 351);
            this.txtProcessMessage.Name = "txtProcessMessage";
            this.txtProcessMessage.Size = new System.Drawing.Size(865, 26);
            this.txtProcessMessage.TabIndex = 1;
            // 
            // GetAllRecordFormDevice
            // 
            this.GetAllRecordFormDevice.BackColor = System.Drawing.Color.Transparent;
            this.GetAllRecordFormDevice.DialogResult = System.Windows.Forms.DialogResult.None;
            this.GetAllRecordFormDevice.ForeColor = System.Drawing.Color.White;
            this.GetAllRecordFormDevice.Location = new System.Drawing.Point(393, 611);
            this.GetAllRecordFormDevice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GetAllRecordFormDevice.Name = "GetAllRecordFormDevice";
            this.GetAllRecordFormDevice.Size = new System.Drawing.Size(194, 25);
            this.GetAllRecordFormDevice.TabIndex = 18;
            this.GetAllRecordFormDevice.Visible = false;
            this.GetAllRecordFormDevice.Click += new System.EventHandler(this.GetAllRecordFormDevice_Click);
            // 
            // btnGetVer
            // 
            this.btnGetVer.BackColor = System.Drawing.Color.Transparent;
            this.btnGetVer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetVer.ForeColor = System.Drawing.Color.White;
            this.btnGetVer.Location = new System.Drawing.Point(532, 580);
            this.btnGetVer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetVer.Name = "btnGetVer";
            this.btnGetVer.Size = new System.Drawing.Size(194, 25);
            this.btnGetVer.TabIndex = 17;
            this.btnGetVer.Click += new System.EventHandler(this.btnGetVer_Click);
            // 
            // btnGetRecord
            // 
            this.btnGetRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnGetRecord.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetRecord.ForeColor = System.Drawing.Color.White;
            this.btnGetRecord.Location = new System.Drawing.Point(63, 580);
            this.btnGetRecord.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetRecord.Name = "btnGetRecord";
            this.btnGetRecord.Size = new System.Drawing.Size(159, 25);
            this.btnGetRecord.TabIndex = 15;
            this.btnGetRecord.Click += new System.EventHandler(this.btnGetRecord_Click);
            // 
            // btnGetRecordCount
            // 
            this.btnGetRecordCount.BackColor = System.Drawing.Color.Transparent;
            this.btnGetRecordCount.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetRecordCount.ForeColor = System.Drawing.Color.White;
            this.btnGetRecordCount.Location = new System.Drawing.Point(291, 580);
            this.btnGetRecordCount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetRecordCount.Name = "btnGetRecordCount";
            this.btnGetRecordCount.Size = new System.Drawing.Size(159, 25);
            this.btnGetRecordCount.TabIndex = 16;
            this.btnGetRecordCount.Click += new System.EventHandler(this.btnGetRecordCount_Click);
            // 
            // btnClearMonth
            // 
            this.btnClearMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnClearMonth.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearMonth.ForeColor = System.Drawing.Color.White;
            this.btnClearMonth.Location = new System.Drawing.Point(532, 454);
            this.btnClearMonth.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnClearMonth.Name = "btnClearMonth";
            this.btnClearMonth.Size = new System.Drawing.Size(194, 25);
            this.btnClearMonth.TabIndex = 7;
            this.btnClearMonth.Click += new System.EventHandler(this.btnClearMonth_Click);
            // 
            // btnClearWrite
            // 
            this.btnClearWrite.BackColor = System.Drawing.Color.Transparent;
            this.btnClearWrite.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearWrite.ForeColor = System.Drawing.Color.White;
            this.btnClearWrite.Location = new System.Drawing.Point(532, 411);
            this.btnClearWrite.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnClearWrite.Name = "btnClearWrite";
            this.btnClearWrite.Size = new System.Drawing.Size(194, 25);
            this.btnClearWrite.TabIndex = 4;
            this.btnClearWrite.Click += new System.EventHandler(this.btnClearWrite_Click);
            // 
            // btnGetDeviceAttr
            // 
            this.btnGetDeviceAttr.BackColor = System.Drawing.Color.Transparent;
            this.btnGetDeviceAttr.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetDeviceAttr.ForeColor = System.Drawing.Color.White;
            this.btnGetDeviceAttr.Location = new System.Drawing.Point(291, 494);
            this.btnGetDeviceAttr.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetDeviceAttr.Name = "btnGetDeviceAttr";
            this.btnGetDeviceAttr.Size = new System.Drawing.Size(159, 25);
            this.btnGetDeviceAttr.TabIndex = 9;
            this.btnGetDeviceAttr.Click += new System.EventHandler(this.btnGetDeviceAttr_Click);
            // 
            // btnSetWriteList
            // 
            this.btnSetWriteList.BackColor = System.Drawing.Color.Transparent;
            this.btnSetWriteList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetWriteList.ForeColor = System.Drawing.Color.White;
            this.btnSetWriteList.Location = new System.Drawing.Point(63, 411);
            this.btnSetWriteList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSetWriteList.Name = "btnSetWriteList";
            this.btnSetWriteList.Size = new System.Drawing.Size(159, 25);
            this.btnSetWriteList.TabIndex = 2;
            this.btnSetWriteList.Click += new System.EventHandler(this.btnSetWriteList_Click);
            // 
            // btnSetChargeStandard
            // 
            this.btnSetChargeStandard.BackColor = System.Drawing.Color.Transparent;
            this.btnSetChargeStandard.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetChargeStandard.ForeColor = System.Drawing.Color.White;
            this.btnSetChargeStandard.Location = new System.Drawing.Point(63, 537);
            this.btnSetChargeStandard.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSetChargeStandard.Name = "btnSetChargeStandard";
            this.btnSetChargeStandard.Size = new System.Drawing.Size(159, 25);
            this.btnSetChargeStandard.TabIndex = 11;
            this.btnSetChargeStandard.Click += new System.EventHandler(this.btnSetChargeStandard_Click);
            // 
            // btnSetDeviceAttr
            // 
            this.btnSetDeviceAttr.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDeviceAttr.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetDeviceAttr.ForeColor = System.Drawing.Color.White;
            this.btnSetDeviceAttr.Location = new System.Drawing.Point(63, 494);
            this.btnSetDeviceAttr.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSetDeviceAttr.Name = "btnSetDeviceAttr";
            this.btnSetDeviceAttr.Size = new System.Drawing.Size(159, 25);
            this.btnSetDeviceAttr.TabIndex = 8;
            this.btnSetDeviceAttr.Click += new System.EventHandler(this.btnSetDeviceAttr_Click);
            // 
            // btnGetWriteList
            // 
            this.btnGetWriteList.BackColor = System.Drawing.Color.Transparent;
            this.btnGetWriteList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetWriteList.ForeColor = System.Drawing.Color.White;
            this.btnGetWriteList.Location = new System.Drawing.Point(291, 411);
            this.btnGetWriteList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetWriteList.Name = "btnGetWriteList";
            this.btnGetWriteList.Size = new System.Drawing.Size(159, 25);
            this.btnGetWriteList.TabIndex = 3;
            this.btnGetWriteList.Click += new System.EventHandler(this.btnGetWriteList_Click);
            // 
            // btnGetChargeStandard
            // 
            this.btnGetChargeStandard.BackColor = System.Drawing.Color.Transparent;
            this.btnGetChargeStandard.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGetChargeStandard.ForeColor = System.Drawing.Color.White;
            this.btnGetChargeStandard.Location = new System.Drawing.Point(291, 537);
            this.btnGetChargeStandard.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnGetChargeStandard.Name = "btnGetChargeStandard";
            this.btnGetChargeStandard.Size = new System.Drawing.Size(159, 25);
            this.btnGetChargeStandard.TabIndex = 12;
            this.btnGetChargeStandard.Click += new System.EventHandler(this.btnGetChargeStandard_Click);
            // 
            // btnSetTime
            // 
            this.btnSetTime.BackColor = System.Drawing.Color.Transparent;
            this.btnSetTime.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetTime.ForeColor = System.Drawing.Color.White;
            this.btnSetTime.Location = new System.Drawing.Point(532, 495);
            this.btnSetTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(194, 25);
            this.btnSetTime.TabIndex = 10;
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // btnInit
            // 
            this.btnInit.BackColor = System.Drawing.Color.Transparent;
            this.btnInit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInit.ForeColor = System.Drawing.Color.White;
            this.btnInit.Location = new System.Drawing.Point(623, 538);
            this.btnInit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(103, 25);
            this.btnInit.TabIndex = 14;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(865, 351);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMessage_MouseDoubleClick);
            // 
            // panelControlLeft
            // 
            this.panelControlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.panelControlLeft.Controls.Add(this.panelLeftBottom);
            this.panelControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControlLeft.Location = new System.Drawing.Point(0, 0);
            this.panelControlLeft.Name = "panelControlLeft";
            this.panelControlLeft.Size = new System.Drawing.Size(290, 646);
            this.panelControlLeft.TabIndex = 2;
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.DeviceTree);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 0);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(290, 646);
            this.panelLeftBottom.TabIndex = 14;
            // 
            // DeviceTree
            // 
            this.DeviceTree.BackColor = System.Drawing.SystemColors.Window;
            this.DeviceTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DeviceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceTree.ForeColor = System.Drawing.Color.Black;
            this.DeviceTree.Location = new System.Drawing.Point(0, 0);
            this.DeviceTree.Name = "DeviceTree";
            this.DeviceTree.Size = new System.Drawing.Size(290, 646);
            this.DeviceTree.TabIndex = 6;
            this.DeviceTree.TabStop = false;
            // 
            // imgs
            // 
            this.imgs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgs.ImageStream")));
            this.imgs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgs.Images.SetKeyName(0, "server.ico");
            this.imgs.Images.SetKeyName(1, "park.png");
            this.imgs.Images.SetKeyName(2, "KONSOLE3.ico");
            this.imgs.Images.SetKeyName(3, "clients.ico");
            this.imgs.Images.SetKeyName(4, "workstation1.ico");
            this.imgs.Images.SetKeyName(5, "Default.ico");
            this.imgs.Images.SetKeyName(6, "bus.ico");
            this.imgs.Images.SetKeyName(7, "门禁产品.png");
            this.imgs.Images.SetKeyName(8, "收费产品.png");
            this.imgs.Images.SetKeyName(9, "考勤设备.png");
            this.imgs.Images.SetKeyName(10, "Removable Drive.ico");
            this.imgs.Images.SetKeyName(11, "EYE.ICO");
            this.imgs.Images.SetKeyName(12, "5.ico");
            this.imgs.Images.SetKeyName(13, "门禁设备组.png");
            this.imgs.Images.SetKeyName(14, "485.ico");
            this.imgs.Images.SetKeyName(15, "分控.ico");
            this.imgs.Images.SetKeyName(16, "SingleDoor.ico");
            this.imgs.Images.SetKeyName(17, "1 输入.ico");
            this.imgs.Images.SetKeyName(18, "2 输出.ico");
            this.imgs.Images.SetKeyName(19, "alarmIn.ico");
            this.imgs.Images.SetKeyName(20, "alarmOut.ico");
            // 
            // ucDataSync
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControlEnd);
            this.DoubleBuffered = true;
            this.Name = "ucDataSync";
            this.Size = new System.Drawing.Size(1155, 646);
            this.Load += new System.EventHandler(this.SysOptionSetModule_Load);
            this.panelControlEnd.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelControlLeft.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
