/*
 * Builds, connects and arranges the per-device monitor views of the main control, and drives the
 * outgoing-vehicle search and charge fields. GetCurManageDevices creates one black UCView per
 * device in StaticHelper.m_Devices and stores it in lstMonitorView. It then starts a background
 * connect for each view, which ends in AsynchronousConnect; the reconnect menu item uses
 * BufferConnect instead. BufferView places the views already in lstMonitorView into the main slot
 * panels of lstMainView and sends the rest to the pnlMinView strip; mouse-up drags then swap views
 * between slots and the strip. All methods except the reconnect click handler catch exceptions,
 * write a local note and upload an exception note.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using CyriNex.Properties;
using Model;
using System.Threading;


namespace CyriNex
{
    public partial class UCMainView : UserControl
    {
        /// <summary>
        /// 缓存监视窗口根据设置的数量进行相关的改变位置
        /// </summary>
        private void BufferView()
        {
            // Views are matched to main slots by index, so view i always goes to lstMainView[i].
            // For example, with 6 views and 4 slots, views 0–3 fill slots 0–3 at slot size and
            // views 4–5 go to the strip. With 3 views and 4 slots, views 0–2 fill slots 0–2, slot
            // 3 stays empty, and pnlMinView is not touched.
            try
            {
                int minPnlCount = lstMonitorView.Count;
                int divPnlCount = lstMainView.Count;

                // Equal counts take this branch, which then clears the strip and adds nothing back
                // to it.
                if (minPnlCount >= divPnlCount)
                {
                    // i is declared outside the loop so that the second loop starts at
                    // divPnlCount, the first view that has no main slot.
                    int i = 0;
                    for (; i < divPnlCount; i++)
                    {
                        lstMonitorView[i].Width = lstMainView[i].Width;
                        lstMonitorView[i].Height = lstMainView[i].Height;
                        // Dock must be None for the explicit Width, Height and Location to take
                        // effect, because a docked control is sized by its parent's layout.
                        lstMonitorView[i].Dock = DockStyle.None;
                        lstMonitorView[i].Location = new Point(0, 0);
                        // A control has only one parent, so adding it here takes it out of
                        // whatever panel or strip held it before.
                        lstMainView[i].Controls.Add(lstMonitorView[i]);
                    }
                    // Views that just moved into main slots have already left the strip, so
                    // clearing it removes only what is left over before the overflow views are
                    // added again.
                    pnlMinView.Controls.Clear();
                    for (; i < minPnlCount; i++)
                    {
                        lstMonitorView[i].Width = minViewWidth;
                        // Left docking with a fixed width lines the overflow views up side by
                        // side, each taking the strip's full height.
                        lstMonitorView[i].Dock = DockStyle.Left;
                        lstMonitorView[i].BringToFront();
                        pnlMinView.Controls.Add(lstMonitorView[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < minPnlCount; i++)
                    {
                        lstMonitorView[i].Width = lstMainView[i].Width;
                        lstMonitorView[i].Height = lstMainView[i].Height;
                        lstMonitorView[i].Dock = DockStyle.None;
                        lstMonitorView[i].Location = new Point(0, 0);
                        lstMainView[i].Controls.Add(lstMonitorView[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is written to the local note with the class, method and stack trace,
                // and also uploaded as an exception note. The same pair of calls appears in the
                // later catch blocks with their own message prefixes.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Creates ucInPartSearchCar once and adds it to this control. Both ViewUCInPartSearchCar
        /// overloads call its InitData, so this must run before them, or their calls fail and are
        /// caught and logged.
        /// </summary>
        private void SelectOutPartControlLoad()
        {
            try
            {
                // The null check makes repeated calls harmless, and the same instance is kept for
                // later use.
                if (ucInPartSearchCar == null)
                {
                    ucInPartSearchCar = new UCInPartSearchCar();
                    this.Controls.Add(ucInPartSearchCar);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 获取设备管理相关设备，添加相关的视频窗口
        /// </summary>
        public  void GetCurManageDevices()
        {
            try
            {
                // The list is rebuilt from scratch in StaticHelper.m_Devices order, and BufferView
                // depends on that order for its slot mapping.
                lstMonitorView.Clear();
                // When there are no devices the list stays empty, and BufferView then places
                // nothing.
                if (StaticHelper.m_Devices != null)
                {
                    foreach (LoginDeviceVO dev in StaticHelper.m_Devices)
                    {
                        //添加监视窗口
                        UCView pnl = new UCView();
                        pnl.Name = "minView";
                        pnl.Width = minViewWidth;
                        pnl.BorderStyle = BorderStyle.FixedSingle;
                        pnl.BackColor = Color.Black;
                        pnl.BackgroundImageLayout = ImageLayout.Center;
                        // The Tag carries the device, which lets the click, connect and enlarge
                        // handlers find it from the view alone.
                        pnl.Tag = dev;
                        // Reading Handle creates the window handle if it does not exist yet, so
                        // the device receives a real window handle before any connect starts.
                        dev.m_WinHandle = pnl.Handle;
                        lstMonitorView.Add(pnl);
                        pnl.MouseDown += new MouseEventHandler(View_MouseDown);
                        pnl.MouseUp += new MouseEventHandler(View_MouseUp);
                        pnl.MouseDoubleClick += new MouseEventHandler(View_DoubleClick);
                        // The reconnect context menu is attached before the first connect, so the
                        // operator can retry from the view if that connect fails.
                        this.Reconnection(pnl);
                        // ConnectDevice returns as soon as its thread starts. The one-second sleep
                        // then spaces out the connects, so n devices keep this loop running for at
                        // least n seconds.
                        this.ConnectDevice(pnl);
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        

        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="pnlView"></param>
        public void ConnectDevice(UCView pnlView)
        {
            try
            {
                // AsynchronousConnect is subscribed as the UI update callback, and it unpacks the
                // same two-element array that is built below.
                ConnectDeviceOperation connectDevice = new ConnectDeviceOperation();
                connectDevice.UpdateUIDelegate += AsynchronousConnect;
                Thread thread = new Thread(connectDevice.AsynchronousDelegate);
                // As a background thread, it does not keep the process alive after the foreground
                // threads end.
                thread.IsBackground = true;
                
                // Layout shared with AsynchronousConnect and BufferConnect: index 0 holds the view
                // and index 1 holds the thread running the work.
                object[] vs = new object[2];
                vs[0]=pnlView;
                vs[1]=thread;

                thread.Start(vs);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="obj"></param>
        private void AsynchronousConnect(object obj)
        {
            try
            {
                // A wrong array layout or element type throws an invalid cast here, which goes to
                // the catch below.
                object[] objects=(object[])obj;
                UCView pnlView = (UCView)objects[0];
                // The Loading image shows while the login call runs. Only a failed login replaces
                // it, with LinkError.
                pnlView.BackgroundImage = Resources.Loading;
                Thread thread = (Thread)objects[1];
                thread = null;
                LoginDeviceVO login = (LoginDeviceVO)pnlView.Tag;
                // The login uses the view's own window handle, and the result is stored on the
                // device as m_LineState, where other code can read the connection state.
                login.m_LineState = DeviceOperation.LoginDevice(login, pnlView.Handle);
                if (!login.m_LineState)
                {
                    pnlView.BackgroundImage = Resources.LinkError;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 重新连接菜单
        /// </summary>
        /// <param name="pnl"></param>
        private void Reconnection(UCView pnl)
        {
            try
            {
                // Each view gets its own menu with a single reconnect item, so a click always
                // applies to the view that opened the menu.
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Name = "contextMenuStrip";
                menu.Size = new Size(153, 48);
                ToolStripMenuItem redirect = new ToolStripMenuItem();
                redirect.Name = "tsm_Reconnection";
                redirect.Size = new Size(152, 22);
                // The item text comes from LangeHelper using the item's name as the key.
                redirect.Text = LangeHelper.GetText("tsm_Reconnection");
                // The Tag lets tsm_Reconnection_Click get back to the view without searching for
                // it.
                redirect.Tag = pnl;
                redirect.Click += new EventHandler(tsm_Reconnection_Click);
                menu.Items.AddRange(new ToolStripItem[] { redirect });
                pnl.ContextMenuStrip = menu;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 重新连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsm_Reconnection_Click(object sender, EventArgs e)
        {
            // This follows the same thread pattern as ConnectDevice but uses BufferConnect as the
            // callback. Any exception here is dropped without a note.
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
               
                UCView pnlView = (UCView)menu.Tag;
                ConnectDeviceOperation connectDevice = new ConnectDeviceOperation();
                connectDevice.UpdateUIDelegate += BufferConnect;
                Thread thread = new Thread(connectDevice.AsynchronousDelegate);
                thread.IsBackground = true;

                object[] vs = new object[2];
                vs[0] = pnlView;
                vs[1] = thread;
                thread.Start(vs);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="obj"></param>
        private static void BufferConnect(object obj)
        {
            // A static callback, so it uses only the view passed in the array and StaticHelper
            // state, never instance fields.
            try
            {
                object[] objects = (object[])obj;
                UCView pnlView = (UCView)objects[0];
                Thread thread = (Thread)objects[1];
                thread = null;
                // The type check is exact: a Tag of a derived type is skipped, and a null Tag
                // throws into the catch.
                if (pnlView.Tag.GetType().Equals(typeof(LoginDeviceVO)))
                {
                    pnlView.BackgroundImage = Resources.Loading;
                    LoginDeviceVO login = (LoginDeviceVO)pnlView.Tag;
                    login.m_LineState = DeviceOperation.LoginDevice((LoginDeviceVO)pnlView.Tag, pnlView.Handle);
                    // Unlike the first connect, a successful reconnect also resets the view's open
                    // and close toggle to its OpenView image and tooltip.
                    if (login.m_LineState)
                    {
                        pnlView.toolTip.SetToolTip(pnlView.picOpenCloseView, LangeHelper.GetText("OpenView"));
                        pnlView.picOpenCloseView.BackgroundImage = Resources.OpenView;
                    }
                    else
                    {
                        pnlView.BackgroundImage = Resources.LinkError;
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 加载车辆信息
        /// </summary>
        public void LoadTruckSpaceMessage()
        {
            // Does nothing until a watchhouse has been set. After that, it hands off to the main
            // form's ParkingLog.
            try
            {
                if (StaticHelper.m_Watchhouse == null)
                {
                    return;
                }
                StaticHelper.m_FrmMain.ParkingLog();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #region 拖动变更监视窗口
        /// <summary>
        /// 拖动变更监视窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the cursor changes on press. The move itself is worked out on release in
            // View_MouseUp, from where the cursor is at that moment.
            try
            {
                if (MouseButtons.Left == e.Button)
                {
                    Control pnl = (Control)sender;
                    pnl.Cursor = Cursors.Hand;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }

        /// <summary>
        /// 拖动变更监视窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left-button release moves a view; any other button leaves the layout and
                // the cursor as they are.
                if (MouseButtons.Left == e.Button)
                {
                    try
                    {
                        // The operation is logged and uploaded before the move is tried, so a drop
                        // that moves nothing is still recorded.
                        NoteOperation.WriteNote("操作", "拖动交互监视窗口", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name,NoteOperation.LineNum);
                        AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager,"拖动交互监视窗口:"+MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                        // The screen position at release is turned into client coordinates one
                        // level at a time. GetChildAtPoint returns only direct children, so the
                        // code finds the child of tlpLeft first and then the slot inside it.
                        Point ptClick = Cursor.Position;
                        UCView pnl = (UCView)sender;
                        pnl.Cursor = Cursors.Arrow;
                        // The exact-type test means a view whose parent is anything other than a
                        // plain Panel is never moved.
                        if (pnl.Parent.GetType() == typeof(Panel))
                        {
                            Panel pnlOldParent = (Panel)pnl.Parent;

                            // parent is the slot's container. It equals pnlMainView when the view
                            // sits in a main slot, and that is how the main-to-main case is told
                            // apart from the strip-to-main case below.
                            Control parent = pnlOldParent.Parent;

                            Control ptControl = tlpLeft.GetChildAtPoint(tlpLeft.PointToClient(ptClick));
                            // A drop outside any plain Panel child of tlpLeft leaves everything in
                            // place.
                            if (ptControl != null && ptControl.GetType() == typeof(Panel))
                            {
                                Panel pnlOriginalParent = (Panel)ptControl;

                                if (pnlOriginalParent.Equals(pnlMainView))
                                {
                                    // The cast assumes every child of pnlMainView is a Panel. Any
                                    // other child throws, and the inner catch logs it.
                                    Panel pnlSelectedPanel = (Panel)pnlOriginalParent.GetChildAtPoint(pnlOriginalParent.PointToClient(ptClick));

                                    if (pnlSelectedPanel == null)
                                    {
                                        return;
                                    }

                                    // Main to main: if the target slot is the same one, nothing
                                    // happens. If it is occupied, its view swaps places with the
                                    // dragged one; if it is empty, the dragged view just moves in.
                                    if (pnlOriginalParent.Equals(parent))
                                    {
                                        if (pnlSelectedPanel.Equals(pnlOldParent))
                                        {
                                            return;
                                        }
                                        if (pnlSelectedPanel.Controls.Count > 0)
                                        {
                                            // Only the first child of the target slot is treated
                                            // as its view, and it is cast to UCView.
                                            UCView pnlSourse = (UCView)pnlSelectedPanel.Controls[0];
                                            pnl.BringToFront();
                                            pnlSelectedPanel.Controls.Add(pnl);
                                            pnlOldParent.Controls.Add(pnlSourse);
                                        }
                                        else
                                        {
                                            pnl.BringToFront();
                                            pnlSelectedPanel.Controls.Add(pnl);
                                        }
                                    }
                                    else
                                    {
                                        // Strip to main: the dragged view is sized to fill the
                                        // slot, and any view already there goes back to the strip,
                                        // docked left at minViewWidth.
                                        if (pnlSelectedPanel.Controls.Count > 0)
                                        {
                                            UCView pnlSourse = (UCView)pnlSelectedPanel.Controls[0];
                                            // Dock must be cleared before Size and Location are
                                            // set, or the strip's Left docking would override
                                            // them.
                                            pnl.Dock = DockStyle.None;
                                            pnl.Size = new Size(pnlSelectedPanel.Width, pnlSelectedPanel.Height);
                                            pnl.Location = new Point(0, 0);
                                            pnlSelectedPanel.Controls.Add(pnl);
                                            pnl.BringToFront();

                                            pnlSourse.Dock = DockStyle.Left;
                                            pnlSourse.Width = minViewWidth;
                                            pnlOldParent.Controls.Add(pnlSourse);
                                            pnlSourse.BringToFront();
                                        }
                                        else
                                        {
                                            pnl.Dock = DockStyle.None;
                                            pnl.Size = new Size(pnlSelectedPanel.Width, pnlSelectedPanel.Height);
                                            pnl.Location = new Point(0, 0);
                                            pnlSelectedPanel.Controls.Add(pnl);
                                            pnl.BringToFront();
                                        }
                                    }
                                }
                                else if (pnlOriginalParent.Equals(pnlMinView))
                                {
                                    // When the current slot's container is the strip itself,
                                    // nothing moves.
                                    if (parent.Equals(pnlOriginalParent))
                                    {
                                        return;
                                    }


                                    pnl.BringToFront();
                                    // A view moved into the strip from a main slot takes the
                                    // strip's docked width, replacing its slot size.
                                    pnl.Dock = DockStyle.Left;
                                    pnl.Width = minViewWidth;
                                    pnlOriginalParent.Controls.Add(pnl);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        NoteOperation.WriteNote("异常", "拖动交互监视窗口：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                        AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("拖动交互监视窗口:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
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
        
        #region 放大监视窗口
        /// <summary>
        /// 放大监视窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_DoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Enlarging responds to the left button only; this event fires for other buttons
                // as well.
                if (MouseButtons.Left == e.Button)
                {
                    NoteOperation.WriteNote("操作", "放大监视窗口", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name,NoteOperation.LineNum);
                    AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager,"放大监视窗口:"+MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                    UCView pnl = (UCView)sender;
                    // The device from the view's Tag is passed to the main form with the Device
                    // window type. When the open call returns false, the Device window is closed
                    // instead.
                    bool winState= StaticHelper.m_FrmMain.ForbiddenMainWinOpenOtherWin(E_WinType.Device, true, pnl.Tag);
                    if (!winState)
                    {
                        StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.Device);
                    }
                   
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "放大监视窗口：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("放大监视窗口:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion
        /// <summary>
        /// 加载仓库信息
        /// </summary>
        private void LoadWatchhouseInof()
        {
            try
            {
                // Requests the truck space data for the current watchhouse. As with the other
                // upload calls, the class name is passed as the second argument.
                AllWebSocketFunctions.getTruckSpace_JSon(StaticHelper.m_Watchhouse, MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void picCarNumEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus moves to lblCarNum before the search view opens.
                lblCarNum.Focus();
                ViewUCInPartSearchCar();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #region 进入选择未出场车辆页面
        /// <summary>
        /// 进入选择未出场车辆页面
        /// </summary>
        public void ViewUCInPartSearchCar()
        {
            try
            {
                // With no current outgoing vehicle there is no channel to search on, so the call
                // returns before logging anything.
                if (StaticHelper.m_CurOutPart == null)
                {
                    return;
                }
                NoteOperation.WriteNote("操作", "进入选择未出场车辆页面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name,NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager,"进入选择未出场车辆页面:"+MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                CheckJSon search = new CheckJSon();
                // The plate shown in lblCarNumInfo and the outgoing device's channel ID become the
                // search criteria.
                search.license = lblCarNumInfo.Text;
                search.parkChannelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                ucInPartSearchCar.InitData(search);
                // The outgoing message panel is disabled while the search view is in use. Nothing
                // in these methods enables it again.
                pnlOutMessage.Enabled = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "进入选择未出场车辆页面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("进入选择未出场车辆页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 进入选择未出场车辆页面
        /// </summary>
        public void ViewUCInPartSearchCar(CheckJSon checkJSon)
        {
            try
            {
                // Same guard as the parameterless overload, but here the caller supplies a ready
                // search record instead of one built from the labels.
                if (StaticHelper.m_CurOutPart == null)
                {
                    return;
                }

                NoteOperation.WriteNote("操作", "进入选择未出场车辆页面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager,"进入选择未出场车辆页面:"+MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                pnlOutMessage.Enabled = false;
                lblCarNumInfo.Text = checkJSon.license;
                // The loop does not break, so if several car types share the ID, the clone of the
                // last match wins. If none match, the current car type is kept. Cloning keeps
                // later edits off the shared list entry.
                foreach (CarTypeVO vo in StaticHelper.m_AllCarTypes)
                {
                    if (checkJSon.carTypeId.Equals(vo.m_ID))
                    {
                        StaticHelper.m_CurOutPart.m_Car.m_CarType = vo.Clone();
                    }
                }

                // Car type and free release are locked and the channel button is enabled, fixing
                // the record taken from the search result.
                cmbCarType.Enabled = false;
                btnFree.Enabled = false;
                btnChannel.Enabled = true;
                // The photo path must be set before TheView_Out runs, since that call refreshes
                // the outgoing image.
                StaticHelper.m_CurOutPart.m_OutPic = checkJSon.photoPath;
                ucInOutImage.TheView_Out();
                // The outgoing record is marked as not matched before the search view is
                // initialised with the same record.
                StaticHelper.m_CurOutPart.isMatching = false;
                ucInPartSearchCar.InitData(checkJSon);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "进入选择未出场车辆页面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("进入选择未出场车辆页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        } 
        #endregion

        /// <summary>
        /// Fills the charge fields for the current outgoing vehicle. With isCharge set, all amounts
        /// use the watchhouse's m_ChargeOpen value; for example, 5 shows as "5.00", and the raw
        /// value goes into the receivable label's Tag. Otherwise every amount is 0. In both cases
        /// the abatement is 0, free release is disabled, gbSail is hidden and confirm is enabled. A
        /// null m_CurOutPart, or a null m_Watchhouse when charging, throws into the catch.
        /// </summary>
        public void IsNoMarry(bool isCharge)
        {
            try
            {
                if (isCharge)
                {
                    StaticHelper.m_CurOutPart.m_FullMoney = StaticHelper.m_Watchhouse.m_ChargeOpen;
                    lblOrderMoneyInfo.Text = StaticHelper.m_Watchhouse.m_ChargeOpen.ToString("0.00");
                    lblReceivableMoneyInfo.Tag = StaticHelper.m_Watchhouse.m_ChargeOpen;
                    lblReceivableMoneyInfo.Text = StaticHelper.m_Watchhouse.m_ChargeOpen.ToString("0.00");
                    lblAbatementMoneyInfo.Text = "0";
                }
                else
                {
                    StaticHelper.m_CurOutPart.m_FullMoney = 0;
                    lblOrderMoneyInfo.Text = "0";
                    lblReceivableMoneyInfo.Tag = 0;
                    lblReceivableMoneyInfo.Text = "0";
                    lblAbatementMoneyInfo.Text = "0";
                }
                btnFree.Enabled = false;
                gbSail.Visible = false;
                btnSure.Enabled = true;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
