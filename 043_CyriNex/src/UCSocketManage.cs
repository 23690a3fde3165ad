/*
 * Shows each distinct device channel as a checkbox in a list and pushes the full set of checked
 * and unchecked channel IDs to the server whenever a box changes. On load it records the action,
 * turns on double buffering, localises the label and fills the list from StaticHelper.m_Devices,
 * pairing item i with lstChannel[i]. A check change is queued with BeginInvoke to
 * UploadLimitInMode, which runs VerifyMessage and then SetLimitInMode and starts tmSucceed, or on
 * a failed check starts tmVerify to flicker the controls in flickerCon. Each method catches its
 * own exceptions, writes them with NoteOperation and uploads an exception note.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using CyriNex;
using Model;
using System.Reflection;
using System.Drawing;
using FilesHelper;
using System.Drawing.Imaging;
using System.Net.Security;

namespace CyriNex
{
    public partial class UCSocketManage : UserControl
    {

        /// <summary>
        /// Static, so one value is shared by every instance of this control.
        /// </summary>
        public static bool IsOpenState = false;

        /// <summary>
        /// 闪烁计时器
        /// </summary>
        private System.Windows.Forms.Timer tmVerify;

        /// <summary>
        /// 成功提示计时器
        /// </summary>
        private System.Windows.Forms.Timer tmSucceed;

        /// <summary>
        /// 最小的显示
        /// </summary>
        private int numMin = 0;

        /// <summary>
        /// 当前的次数
        /// </summary>
        private int flickerNumCur = 0;

        /// <summary>
        /// 最大的闪烁次数
        /// </summary>
        private int flickerNumMax = 10;


        /// <summary>
        /// 闪烁控件集合
        /// </summary>
        List<Control> flickerCon = new List<Control>();

        /// <summary>
        /// 当前的次数
        /// </summary>
        private int succeedNumCur = 0;

        /// <summary>
        /// 最大的闪烁次数
        /// </summary>
        private int succeedNumMax = 15;

        /// <summary>
        /// 设备通道
        /// </summary>
        private List<ChannelVO> lstChannel = new List<ChannelVO>();

        #region 操作

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCSocketManage()
        {
            // InitializeComponent creates the list box and both timers and wires ItemCheck, the
            // two Tick handlers and Load, so none of the handlers below can run before it.
            InitializeComponent();
        }

        /// <summary>
        /// 界面的加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ucSocketManage_Load(object sender, EventArgs e)
        {
            // The whole load sequence shares one catch: if logging or localisation throws,
            // GetIniParameter is skipped and the list stays empty, with the error only written to
            // the note log and uploaded.
            try
            {
                //记录操作 
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);

                //webService服务器上传操作记录
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Sets double-buffered, user-drawn painting through SetStyle, on top of the
                // DoubleBuffered flag the designer already sets.
                DoubleRefresh();

                //国际化
                Globalization();

                //获取参数
                GetIniParameter();
            }
            catch (Exception ex)
            {
                // Failures are written locally first and then sent to the server as an exception
                // note; the exception is not rethrown, so the host keeps showing the control.
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }



        /// <summary>
        /// 界面刷新
        /// </summary>
        private void DoubleRefresh()
        {
            // AllPaintingInWmPaint with UserPaint paints background and foreground in one pass
            // from the buffer, which cuts flicker when the timers toggle visibility.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        #endregion


        #region 控件改变

        /// <summary>
        /// 控件随分辨率调整效果
        /// </summary>
        private void Control_AutoFontSize()
        {
            try
            {
                // The scale factor is the main window's current width over its reference width,
                // e.g. 1920 / 1280 = 1.5.
                float p = (float)StaticHelper.m_FrmMain.Width / (float)StaticHelper.primevalWidth;
                // The base size of 9pt is multiplied by the factor, so the example above gives
                // 13.5pt; charset 134 matches the one the designer uses for this label.
                lblLimitInMode.Font = new Font("宋体", 9f * p, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion

        #region 获取ini参数

        /// <summary>
        /// 获取ini参数
        /// </summary>
        public void GetIniParameter()
        {
            try
            {
                // Items are rebuilt in the same order channels are appended to lstChannel, so item
                // i and lstChannel[i] describe the same channel; SetLimitInMode relies on that
                // pairing.
                ckblimitInMode.Items.Clear();

                // With no device list the control simply shows no channels.
                if (StaticHelper.m_Devices != null)
                {
                    foreach (LoginDeviceVO loginDeviceVO in StaticHelper.m_Devices)
                    {
                        //添加第一个通道
                        if (lstChannel.Count == 0)
                        {
                            // The first device's channel is taken without a duplicate check, since
                            // there is nothing to compare against yet.
                            lstChannel.Add(loginDeviceVO.m_Cannel);
                            // An item starts checked only when the channel's m_LimitInMode is
                            // exactly 1; any other value shows it unchecked.
                            ckblimitInMode.Items.Add(loginDeviceVO.m_Cannel.m_ChannelName, loginDeviceVO.m_Cannel.m_LimitInMode == 1 ? true : false);
                        }
                        else
                        {
                            //循环赛选不重复控制器的通道号
                            bool messageExist = false;
                            // Several devices can share a channel; a linear scan by m_ChannelID
                            // keeps one item per ID, e.g. devices on channels A, B, A yield two
                            // items, A and B, in first-seen order.
                            foreach (ChannelVO channelVO in lstChannel)
                            {
                                if (loginDeviceVO.m_Cannel.m_ChannelID.Equals(channelVO.m_ChannelID))
                                {
                                    messageExist = true;
                                    // One match is enough to skip this device, so the scan stops
                                    // there.
                                    break;
                                }
                            }

                            if (!messageExist)
                            {
                                lstChannel.Add(loginDeviceVO.m_Cannel);
                                ckblimitInMode.Items.Add(loginDeviceVO.m_Cannel.m_ChannelName, loginDeviceVO.m_Cannel.m_LimitInMode == 1 ? true : false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion

        #region 保存操作

        /// <summary>
        /// 验证填写信息是否正确
        /// </summary>
        private bool VerifyMessage()
        {
            try
            {
                // No field is checked here, so the result is true unless an exception is caught,
                // in which case false sends UploadLimitInMode to the flicker branch.
                bool messageRight = true;
                 
                for (int i = 0; i < flickerCon.Count; i++)
                {
                    // Collected controls are hidden and the list emptied, so a later tmVerify run
                    // only toggles controls added after this call.
                    flickerCon[i].Visible = false;
                }
                flickerCon.Clear();
                return messageRight;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return false;
            }
        }

        /// <summary>
        /// 判断是否有重复控件
        /// </summary>
        /// <returns></returns>
        private bool IsHaveRepetitiveCons(Control con)
        {
            // Comparison is by reference, so only the same control instance counts as already
            // collected.
            return flickerCon.Exists(o => o == con);
        }

        /// <summary>
        /// 勾选通道后上传限行模式（等勾选状态生效后再读）
        /// </summary>
        private void ckblimitInMode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the box's checked state changes, so reading GetItemChecked
            // here would see the old value; BeginInvoke queues the upload until after the change
            // lands. Without a window handle BeginInvoke would throw, so checks made before the
            // handle exists upload nothing.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(UploadLimitInMode));
            }
        }
        /// <summary>
        /// 上传限行模式
        /// </summary>
        public void UploadLimitInMode()
        {
            try
            {
                //记录操作
                NoteOperation.WriteNote("操作", "修改WebSocket参数", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);

                //webService服务器上传操作记录
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "修改WebSocket参数:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);


                // Hides any controls left visible from an earlier flicker before the new check
                // runs.
                AfreshVerifyInit();

                // Saving and the success timer happen only when the check passes; a request that
                // can't be built ends here, with no success timer or message. Otherwise the
                // flicker timer runs and nothing is sent.
                if (VerifyMessage())
                {
                    //设置限行模式
                    if (!SetLimitInMode())
                    {
                        return;
                    }

                    // Counts 15 ticks of 200 ms, about three seconds; tmSucceed_Tick only counts
                    // and then stops.
                    tmSucceed.Start();

                }
                else
                {
                    // Flicker runs 10 ticks of 200 ms over whatever is in flickerCon at that
                    // moment.
                    tmVerify.Start();
                }

                // Reached from both branches of the check; only a failed SetLimitInMode returns
                // before these two main-window calls.
                StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.WebSocket);
                // The message text is looked up by the key lblSucceed through LangeHelper.
                StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("lblSucceed"), false);
            }
            catch (Exception ex)
            {
                // Exceptions from logging, the timers or the main-window calls land here; no
                // message is shown and the check states stay as the user left them.
                NoteOperation.WriteNote("异常", "修改WebSocket参数：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("修改WebSocket参数:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 设置限行模式
        /// </summary>
        private bool SetLimitInMode()
        {
            try
            {
                // Every item goes into exactly one of these two lists, so the request names each
                // listed channel once, either as turned on or as turned off.
                List<ChannelVO> turnOnLimitlnChannel = new List<ChannelVO>();
                List<ChannelVO> turnOffLimitlnChannel = new List<ChannelVO>();

                //循环判断打开限行的通道和关闭限行通道
                for (int i = 0; i < ckblimitInMode.Items.Count; i++)
                {
                    //判断该通道是否限行 
                    if (ckblimitInMode.GetItemChecked(i))
                    {
                        //打开限行模式
                        turnOnLimitlnChannel.Add(lstChannel[i]);

                        // The new mode is written back onto lstChannel[i] as well, so the
                        // in-memory channel matches the box.
                        lstChannel[i].m_LimitInMode = 1;
                    }
                    else
                    {
                        turnOffLimitlnChannel.Add(lstChannel[i]);

                        //关闭限行模式
                        lstChannel[i].m_LimitInMode = 0;
                    }
                }


                LimitInModeJSon limitInModeJSon = new LimitInModeJSon();

                if (turnOnLimitlnChannel != null)
                {
                    foreach (ChannelVO channelVO in turnOnLimitlnChannel)
                    {
                        // IDs are joined with a trailing comma, e.g. checked channels 3 and 7 give
                        // "3,7,", which is trimmed below to "3,7".
                        limitInModeJSon.channelIds += channelVO.m_ChannelID + ",";
                    }

                    // An empty string is left as it is; trimming it would ask Substring for a
                    // length of -1.
                    if (limitInModeJSon.channelIds.Length > 0)
                    {
                        limitInModeJSon.channelIds = limitInModeJSon.channelIds.Substring(0, limitInModeJSon.channelIds.Length - 1);
                    }
                }

                if (turnOffLimitlnChannel != null)
                {
                    foreach (ChannelVO channelVO in turnOffLimitlnChannel)
                    {
                        // Unchecked channel IDs are joined the same way into limitlnChannelIds.
                        limitInModeJSon.limitlnChannelIds += channelVO.m_ChannelID + ",";
                    }

                    if (limitInModeJSon.limitlnChannelIds.Length > 0)
                    {
                        limitInModeJSon.limitlnChannelIds = limitInModeJSon.limitlnChannelIds.Substring(0, limitInModeJSon.limitlnChannelIds.Length - 1);
                    }
                } 

                // Both lists go out in one request tagged with this class's name; the state of
                // every item is sent, not just the item that changed.
                AllWebSocketFunctions.LimitInMode_JSon(limitInModeJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);
                // true only means the request call returned without throwing.
                return true;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Nothing was sent, so the caller shows no success.
                return false;
            }
        }

        #endregion

        #region 提示操作

        /// <summary>
        /// 计时器闪烁界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmVerify_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick is 200 ms per the designer; with flickerNumMax at 10, the tenth tick
                // ends the flicker after about two seconds.
                flickerNumCur++;

                if (flickerNumCur >= flickerNumMax)
                {
                    tmVerify.Stop();
                    // Resetting to numMin (0) lets the next tmVerify.Start run a full flicker
                    // again.
                    flickerNumCur = numMin;
                    // The flicker ends with every collected control visible, whatever state the
                    // toggling left it in.
                    for (int i = 0; i < flickerCon.Count; i++)
                    {
                        flickerCon[i].Visible = true;
                    }

                    return;
                }

                // Ticks one to nine flip each control's visibility, so a control that starts
                // hidden is shown on odd ticks.
                for (int i = 0; i < flickerCon.Count; i++)
                {
                    if (flickerCon[i].Visible)
                    {
                        flickerCon[i].Visible = false;
                    }
                    else
                    {
                        flickerCon[i].Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 清除闪烁控件的显示
        /// </summary>
        private void AfreshVerifyInit()
        {
            try
            {
                // Hides without clearing the list, unlike VerifyMessage, so the same controls can
                // still be toggled by tmVerify.
                for (int i = 0; i < flickerCon.Count; i++)
                {
                    flickerCon[i].Visible = false;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }

        /// <summary>
        /// 成功提示计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmSucceed_Tick(object sender, EventArgs e)
        {
            try
            {
                // Only counts; no control changes while the success display runs.
                succeedNumCur++;

                if (succeedNumCur >= succeedNumMax)
                {
                    tmSucceed.Stop();
                    // Reset so the next successful upload gets the full 15 ticks.
                    succeedNumCur = numMin;
                    return;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion 

        #region 限制操作

        /// <summary>
        /// 限制输入值不为空格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotNull_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the space character matches; setting Handled drops the keystroke so the
                // text box never receives it.
                if (" ".IndexOf(e.KeyChar) != -1)
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion

        #region 国际化

        /// <summary>
        /// 国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                // Replaces the designer's default caption with the text for the key gbLimitInMode;
                // Load runs this before the list is filled.
                lblLimitInMode.Text = LangeHelper.GetText("gbLimitInMode");
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion
    }
}
