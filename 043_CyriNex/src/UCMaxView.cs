/*
 * Shows one device's live video inside a PictureBox and lets the user zoom and pan it by resizing
 * and moving that PictureBox within this control. InsertMax resets the view, logs into the device
 * with the PictureBox window handle and keeps the returned handle that UCMax_Close later passes
 * back to logout. Mouse events share a set of coordinate fields. A right-button drag draws a
 * dashed box on a 50 ms timer and, on release, zooms so the box fills the control. A left-button
 * drag pans, and Mouse_ScrollChange zooms in 0.1 steps around the pointer. All zoom and pan paths
 * clamp the PictureBox so it stays at or left/above the origin and never leaves a gap at the right
 * or bottom, and they keep the zoom factors within 1 to 16.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CyriNex.Properties;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 实时预览窗体
    /// </summary>
    public class UCMaxView : UserControl
    {
        /// <summary>
        /// 登录的设备
        /// </summary>
        LoginDeviceVO dev = null;
        /// <summary>
        /// 视频显示控件
        /// </summary>
        private PictureBox pnlMax;
        /// <summary>
        /// 画方框的定时器
        /// </summary>
        private Timer timerPen;
        /// <summary>
        /// 视频的句柄
        /// </summary>
        public int playHandel = -1;

        /// <summary>
        /// 是否按下鼠标右键
        /// </summary>
        private bool isMouseDownRight = false;
        /// <summary>
        /// 记录按下鼠标右键的坐标X
        /// </summary>
        private int downRight_X = 0;
        /// <summary>
        /// 记录按下鼠标右键的坐标Y
        /// </summary>
        private int downRight_Y = 0;
        /// <summary>
        /// 记录移动时鼠标右键的坐标X
        /// </summary>
        private int moveRight_X = 0;
        /// <summary>
        /// 记录移动时鼠标右键的坐标Y
        /// </summary>
        private int moveRight_Y = 0;
        /// <summary>
        /// 最大放大率
        /// </summary>
        private double maxRatio = 16d;
        /// <summary>
        /// X轴当前总的放大倍数
        /// </summary>
        private double sumRatios_X = 1d;
        /// <summary>
        /// Y轴当前总的放大倍数
        /// </summary>
        private double sumRatios_Y = 1d;

        /// <summary>
        /// 是否按下鼠标左键
        /// </summary>
        private bool isMouseDownLeft = false;
        /// <summary>
        /// 记录按下的X
        /// </summary>
        private int downLeft_X = 0;
        /// <summary>
        /// 记录按下的Y
        /// </summary>
        private int downLeft_Y = 0;
        /// <summary>
        /// 记录移动时的X值
        /// </summary>
        private int moveLeft_X = 0;
        /// <summary>
        /// 记录移动时的Y值
        /// </summary>
        private int moveLeft_Y = 0;
        /// <summary>
        /// 记录界面左上角的XY值
        /// </summary>
        private int location_X = 0;
        /// <summary>
        /// Together with location_X, this holds the PictureBox offset captured at a left-button
        /// press; MoveView adds the drag distance to it. Both values are zero or negative once the
        /// view is clamped.
        /// </summary>
        private int location_Y = 0;

        /// <summary>
        /// Owns timerPen, which is created with this container, so disposing it in Dispose also
        /// releases the timer.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the PictureBox and timer and wires their events; the video only starts once
        /// InsertMax is called.
        /// </summary>
        public UCMaxView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载并实时预览
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool InsertMax(object obj)
        {
            // Any exception, including a null obj failing at GetType, is logged and uploaded, and
            // the method then returns false.
            try
            {
                // The control is sized to the main form first, so the reset below sizes the
                // PictureBox to this new size rather than the designer size.
                this.Size = StaticHelper.m_FrmMain.Size;
                // Calls the double-click handler directly (null sender and args are never read) to
                // put the PictureBox back at the origin, at full control size, with both zoom
                // factors set to 1.
                pnlMax_DoubleClick(null, null);
                // The placeholder image is visible while the login call below runs.
                pnlMax.Image = Resources.waitting;
                // This is an exact type comparison, so an object of a subclass of LoginDeviceVO
                // does not match and no login happens.
                if (obj.GetType() == typeof(LoginDeviceVO))
                {
                    dev = (LoginDeviceVO)obj;
                    // Passes the PictureBox window handle to the login call, and the returned
                    // handle is stored for UCMax_Close. A value of -1 is treated as failure below.
                    playHandel = DeviceOperation.LoginDeviceMax(dev, pnlMax.Handle);
                    // The placeholder is removed as soon as the login call returns, whatever
                    // handle it gave.
                    pnlMax.Image = null;
                }
                // The result depends only on playHandel. When obj was not a LoginDeviceVO, the
                // field keeps whatever value it already had.
                if (playHandel == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                // Besides the local note, the exception is also sent through the websocket upload
                // helper, and the same pairing is used in every catch block of this control.
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                return false;
            }
        }

        /// <summary>
        /// Runs on the Load event. It logs the page load, turns on double-buffered painting and
        /// sets Text from the language helper, using the control name as the lookup key.
        /// </summary>
        private void UCMaxView_Load(object sender, EventArgs e)
        {
            try
            {
                /* 日志 */
                NoteOperation.WriteNote("操作", "加载页面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Style flags are applied here, after construction, so they take effect for the
                // control's own painting from load onwards.
                this.DoubleRefresh();

                this.Text = LangeHelper.GetText(this.Name);
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "加载界面：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 双缓冲刷新
        /// </summary>
        private void DoubleRefresh()
        {
            try
            {
                // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the control paint
                // off-screen in WM_PAINT only, which reduces flicker when the PictureBox is
                // resized or moved.
                this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer, true);
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void UCMax_Close()
        {
            // First notifies the main form with the E_WinType.实时 value, then logs out with the
            // stored device and play handle. If InsertMax never logged in, dev is null and
            // playHandel is -1 at this point.
            StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.实时);
            DeviceOperation.LogoutDeviceMax(dev, playHandel);
        }

        /// <summary>
        /// 恢复到初始位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlMax_DoubleClick(object sender, EventArgs e)
        {
            // Restores the unzoomed view. This runs on a double-click on the picture and also from
            // InsertMax.
            try
            {
                /* 日志 */
                NoteOperation.WriteNote("操作", "界面还原", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "界面还原:" + MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                /* 左上角的坐标 */
                pnlMax.Location = new Point(0, 0);
                // At zoom 1 the PictureBox exactly covers the control, so both pan clamps collapse
                // to 0 and no panning is possible until the view is zoomed.
                pnlMax.Size = new Size(this.Size.Width, this.Size.Height);
                // Resetting the factors keeps the rule that the PictureBox size equals the control
                // size times these factors, which Mouse_ScrollChange relies on.
                sumRatios_X = 1;
                sumRatios_Y = 1;
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "界面还原：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("界面还原:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Records where a drag starts. The right and left buttons both write to the same
        /// downRight_/moveRight_ fields, so whichever drag starts later overwrites the other's
        /// points.
        /// </summary>
        private void pnlMax_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // This flag is what allows MouseMove to track the box and the timer to draw
                    // it; AmplificationView clears it.
                    isMouseDownRight = true;
                    /* 获取当前鼠标在组件内部的坐标,按下时的鼠标坐标 */
                    downRight_X = pnlMax.PointToClient(Control.MousePosition).X;
                    // Right-button points are in PictureBox coordinates, which is the surface the
                    // timer draws on and the space AmplificationView scales from.
                    downRight_Y = pnlMax.PointToClient(Control.MousePosition).Y;
                    /* 获取当前鼠标在组件内部的坐标,移动时的鼠标坐标 */
                    moveRight_X = pnlMax.PointToClient(Control.MousePosition).X;
                    moveRight_Y = pnlMax.PointToClient(Control.MousePosition).Y;

                    //设置鼠标箭头为手型
                    pnlMax.Cursor = Cursors.Hand;
                    // The timer redraws the selection box every 50 ms until the button is
                    // released.
                    timerPen.Start();
                }
                else if (e.Button == MouseButtons.Left)
                {
                    /* 获取当前鼠标在组件内部的坐标,按下时的鼠标坐标 */
                    downRight_X = this.PointToClient(Control.MousePosition).X;
                    // Left-button points are taken relative to this control, not the PictureBox,
                    // because the PictureBox moves during the drag and its own coordinates would
                    // shift under the pointer.
                    downRight_Y = this.PointToClient(Control.MousePosition).Y;
                    /* 获取当前鼠标在组件内部的坐标,移动时的鼠标坐标 */
                    moveRight_X = this.PointToClient(Control.MousePosition).X;
                    moveRight_Y = this.PointToClient(Control.MousePosition).Y;

                    /* 记录图片左上角的位置 */
                    location_X = pnlMax.Location.X;
                    // The starting offset is stored so that MoveView can compute each new position
                    // as start plus drag distance, rather than adding up small moves.
                    location_Y = pnlMax.Location.Y;
                }
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// A right release applies the box zoom. A left release only logs, because panning has
        /// already been applied live by MouseMove.
        /// </summary>
        private void pnlMax_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The inner try keeps a zoom failure logged under its own text; the outer catch
                // covers the left-button branch.
                if (e.Button == MouseButtons.Right)
                {
                    try
                    {
                        /* 日志 */
                        NoteOperation.WriteNote("操作", "扩选放大", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                        AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "扩选放大:" + MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                        /* 扩选放大图片 */
                        AmplificationView();
                    }
                    catch (Exception ex)
                    {
                        /* 日志 */
                        NoteOperation.WriteNote(
                            "异常",
                            "扩选放大：" + ex.Message,
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            ex.StackTrace);

                        AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                            new ExceptionNoteVO("扩选放大:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    /* 日志 */
                    NoteOperation.WriteNote("操作", "移动窗体", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                    AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "移动窗体:" + MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Tracks the drag: for the right button it only updates the box corner, and for the left
        /// button it pans the view straight away on every move event.
        /// </summary>
        private void pnlMax_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // This check ignores right-button moves that did not start with a press on the
                    // PictureBox, because only MouseDown sets the flag.
                    if (isMouseDownRight)
                    {
                        /* 获取当前鼠标在组件内部的坐标,移动时的鼠标坐标 */
                        moveRight_X = pnlMax.PointToClient(Control.MousePosition).X;
                        moveRight_Y = pnlMax.PointToClient(Control.MousePosition).Y;
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Panning happens on each move event, so the picture follows the pointer
                    // without waiting for release.
                    MoveView();
                }
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 滚轮缩放
        /// </summary>
        /// <param name="e"></param>
        public void Mouse_ScrollChange(MouseEventArgs e)
        {
            try
            {
                /* 日志 */
                NoteOperation.WriteNote("操作", "滚轮缩放", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "滚轮缩放:" + MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                // The new factors are worked out in temporaries, and the old ones are still needed
                // below to find how far the point under the pointer moves.
                double sumTempRatio_X = sumRatios_X;
                double sumTempRatio_Y = sumRatios_Y;

                /* 向上滚动 */
                if (e.Delta > 0)
                {
                    sumTempRatio_X += 0.1d;
                    sumTempRatio_Y += 0.1d;
                    // Zoom in is capped at maxRatio. For example, 15.95 becomes 16.05, which is
                    // then clamped to 16.
                    if (sumTempRatio_X > maxRatio)
                    {
                        sumTempRatio_X = maxRatio;
                    }
                    if (sumTempRatio_Y > maxRatio)
                    {
                        sumTempRatio_Y = maxRatio;
                    }
                }
                else /* 向下滚动 */
                {
                    sumTempRatio_X -= 0.1d;
                    sumTempRatio_Y -= 0.1d;
                    // Zoom out never goes below 1, so the PictureBox is never smaller than the
                    // control. At 1 a further scroll down leaves the size unchanged.
                    if (sumTempRatio_X < 1)
                    {
                        sumTempRatio_X = 1;
                    }
                    if (sumTempRatio_Y < 1)
                    {
                        sumTempRatio_Y = 1;
                    }
                }

                /* 控件大小 */
                pnlMax.Size = new Size(Convert.ToInt32(this.Width * sumTempRatio_X),
                    Convert.ToInt32(this.Height * sumTempRatio_Y));

                /* 获取当前鼠标在组件内部的坐标 */
                int tempPnlLocationX = pnlMax.PointToClient(Control.MousePosition).X;
                int tempPnlLocationY = pnlMax.PointToClient(Control.MousePosition).Y;
                /* 获取当前鼠标在界面内部的坐标 */
                int tempFormLocationX = this.PointToClient(Control.MousePosition).X;
                int tempFormLocationY = this.PointToClient(Control.MousePosition).Y;
                /* 计算缩放前该点在组件中位置 */
                int tempPnlLocationX_Zoom = Convert.ToInt32(tempPnlLocationX * sumTempRatio_X / sumRatios_X);
                int tempPnlLocationY_Zoom = Convert.ToInt32(tempPnlLocationY * sumTempRatio_Y / sumRatios_Y);
                /* 计算图片移动点 */
                int locationX = tempFormLocationX - tempPnlLocationX_Zoom;
                int locationY = tempFormLocationY - tempPnlLocationY_Zoom;

                /* 限制缩放范围，x”>x'”大于则因该X“=X' - (Width' - Width)” */
                if (pnlMax.Width - this.Width < Math.Abs(locationX))
                {
                    locationX = this.Width - pnlMax.Width;
                }
                /* 限制缩放范围，y”>y'”大于则因该Y“=Y' - (Width' - Width)” */
                if (pnlMax.Height - this.Height < Math.Abs(locationY))
                {
                    locationY = this.Height - pnlMax.Height;
                }

                /* 限制操作范围 */
                if (locationX > 0)
                {
                    locationX = 0;
                }
                if (locationY > 0)
                {
                    locationY = 0;
                }

                /* 设置位置 */
                pnlMax.Location = new Point(locationX, locationY);

                // The factors are stored only after the size and position have been applied. An
                // exception before this point leaves the old factors in place.
                sumRatios_X = sumTempRatio_X;
                sumRatios_Y = sumTempRatio_Y;
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "滚轮缩放：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("滚轮缩放:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 扩选放大
        /// </summary>
        private void AmplificationView()
        {
            // Turns the dragged box into a zoom: each axis is scaled so the box spans the whole
            // control, and the box's top-left is moved to the control origin.
            try
            {
                // Ends the selection first, so the timer stops drawing and MouseMove stops
                // tracking even if the box is rejected below.
                isMouseDownRight = false;
                //设置鼠标箭头为原始状态
                pnlMax.Cursor = Cursors.Arrow;
                timerPen.Stop();

                // A box with zero width or height would give an infinite ratio, so the method
                // returns and the view and factors stay as they were.
                if (downRight_X == moveRight_X || downRight_Y == moveRight_Y)
                {
                    return;
                }

                /* 获取组件尺寸 */
                int widthP = pnlMax.Width;
                int heightP = pnlMax.Height;

                /* Width比例 */
                double ratioW_P = (Convert.ToDouble(this.Width) / Math.Abs(downRight_X - moveRight_X));
                double ratioW_P_Temp = (sumRatios_X * ratioW_P);
                // Caps the overall factor at maxRatio by shrinking this step. For example, factor
                // 8 with a step of 4 would give 32, so the step becomes 2 and the factor 16.
                if (ratioW_P_Temp > maxRatio)
                {
                    ratioW_P = maxRatio / sumRatios_X;
                    sumRatios_X = maxRatio;
                }
                else
                {
                    sumRatios_X = ratioW_P_Temp;
                }

                /* Height比例 */
                double ratioH_P = (Convert.ToDouble(this.Height) / Math.Abs(downRight_Y - moveRight_Y));
                double ratioH_P_Temp = (sumRatios_Y * ratioH_P);
                if (ratioH_P_Temp > maxRatio)
                {
                    ratioH_P = maxRatio / sumRatios_Y;
                    sumRatios_Y = maxRatio;
                }
                else
                {
                    sumRatios_Y = ratioH_P_Temp;
                }

                /* 获取图片中心点 */
                int widthPCenter = downRight_X > moveRight_X ? moveRight_X : downRight_X;
                int heightPCenter = downRight_Y > moveRight_Y ? moveRight_Y : downRight_Y;

                /* 计算扩选后控件尺寸大小 */
                pnlMax.Size = new Size(Convert.ToInt32(widthP * ratioW_P),
                    Convert.ToInt32(heightP * ratioH_P));
                /* 计算扩选后控件卡位置 */
                int widthPLo = -Convert.ToInt32(Math.Abs(widthPCenter * ratioW_P));
                int heightPLo = -Convert.ToInt32(Math.Abs(heightPCenter * ratioH_P));

                /* 限制操作范围 */
                if (widthPLo > 0)
                {
                    widthPLo = 0;
                }
                if (heightPLo > 0)
                {
                    heightPLo = 0;
                }
                /* 限制坐标范围 */
                if (widthPLo < (this.Size.Width - pnlMax.Size.Width))
                {
                    widthPLo = this.Size.Width - pnlMax.Size.Width;
                }
                if (heightPLo < (this.Size.Height - pnlMax.Size.Height))
                {
                    heightPLo = this.Size.Height - pnlMax.Size.Height;
                }

                /* 设置控件左上角的起始坐标 */
                pnlMax.Location = new Point(widthPLo, heightPLo);
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 平移界面
        /// </summary>
        private void MoveView()
        {
            try
            {
                /* 移动时坐标 */
                moveRight_X = this.PointToClient(Control.MousePosition).X;
                moveRight_Y = this.PointToClient(Control.MousePosition).Y;

                /* 获取移动后的位置距离 */
                int moveX = moveRight_X - downRight_X;
                int moveY = moveRight_Y - downRight_Y;

                /* 获取图片移动后的位置坐标 */
                int locationX = location_X + moveX;
                int locationY = location_Y + moveY;

                /* 限制操作范围 */
                if (locationX > 0)
                {
                    locationX = 0;
                }
                if (locationY > 0)
                {
                    locationY = 0;
                }
                /* 限制坐标范围 */
                if (locationX < (this.Size.Width - pnlMax.Size.Width))
                {
                    locationX = this.Size.Width - pnlMax.Size.Width;
                }
                if (locationY < (this.Size.Height - pnlMax.Size.Height))
                {
                    locationY = this.Size.Height - pnlMax.Size.Height;
                }

                /* 设置界面移动后的坐标 */
                pnlMax.Location = new Point(locationX, locationY);
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 画方框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerPen_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks that arrive after AmplificationView cleared the flag draw nothing.
                if (isMouseDownRight)
                {
                    // A white 3-pixel pen with equal 5-unit dashes and gaps, so the box stays
                    // visible over dark video.
                    Pen pen = new Pen(Color.White, 3);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    pen.DashPattern = new float[] { 5f, 5f };
                    Graphics g = pnlMax.CreateGraphics();
                    // Four lines join the press corner and the current corner; the order of the
                    // two corners does not matter, so a drag in any direction gives a closed
                    // rectangle.
                    g.DrawLine(pen, downRight_X, downRight_Y, moveRight_X, downRight_Y);
                    g.DrawLine(pen, moveRight_X, downRight_Y, moveRight_X, moveRight_Y);
                    g.DrawLine(pen, moveRight_X, moveRight_Y, downRight_X, moveRight_Y);
                    g.DrawLine(pen, downRight_X, moveRight_Y, downRight_X, downRight_Y);
                    // The graphics and pen are created and disposed on every tick, so no drawing
                    // object is held between ticks.
                    g.Dispose();
                    pen.Dispose();
                }
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 绘制倍率
        /// </summary>
        private void RatioView(Graphics myg)
        {
            try
            {
                /* 计算比例尺寸 */
                double ratioW_P = (Convert.ToDouble(this.Width) / Math.Abs(downRight_X - moveRight_X));
                // This starts as a copy of the current factor and is then replaced in both
                // branches, so sumRatios_X itself is never changed here.
                double tempSumRatios_X = sumRatios_X;
                double ratioW_P_Temp = (sumRatios_X * ratioW_P);
                if (ratioW_P_Temp > maxRatio)
                {
                    ratioW_P = maxRatio / sumRatios_X;
                    tempSumRatios_X = maxRatio;
                }
                else
                {
                    tempSumRatios_X = ratioW_P_Temp;
                }
                double ratioH_P = (Convert.ToDouble(this.Height) / Math.Abs(downRight_Y - moveRight_Y));
                double tempSumRatios_Y = sumRatios_Y;
                double ratioH_P_Temp = (sumRatios_Y * ratioH_P);
                if (ratioH_P_Temp > maxRatio)
                {
                    ratioH_P = maxRatio / sumRatios_Y;
                    tempSumRatios_Y = maxRatio;
                }
                else
                {
                    tempSumRatios_Y = ratioH_P_Temp;
                }

                Font ff = new Font("宋体", 12);
                Brush b = Brushes.White;
                StringBuilder sb = new StringBuilder();
                // Each localized format text is looked up by key and receives one value formatted
                // as "0.00". The lines are joined with CR LF, so DrawString places them on
                // separate lines.
                sb.Append(string.Format(LangeHelper.GetText("cur_X_Ratio"), ratioW_P.ToString("0.00")));
                sb.Append(string.Format("\r\n" + LangeHelper.GetText("all_X_Ratio"), tempSumRatios_X.ToString("0.00")));
                sb.Append(string.Format("\r\n" + LangeHelper.GetText("cur_Y_Ratio"), ratioH_P.ToString("0.00")));
                sb.Append(string.Format("\r\n" + LangeHelper.GetText("all_Y_Ratio"), tempSumRatios_Y.ToString("0.00")));
                // The text is drawn at the moving corner on the caller's Graphics, so it follows
                // the pointer as the box grows.
                myg.DrawString(sb.ToString(), ff, b, moveRight_X, moveRight_Y);
            }
            catch (Exception ex)
            {
                /* 日志 */
                NoteOperation.WriteNote(
                    "异常",
                    "问题说明：" + ex.Message,
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.StackTrace);

                AllWebSocketFunctions.ExceNoteUpLoad_JSon(
                    new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here, which covers the timer. The PictureBox is a
            // child control and is disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlMax = new PictureBox();
            this.timerPen = new Timer(this.components);
            ((ISupportInitialize)(this.pnlMax)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMax
            // 
            this.pnlMax.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pnlMax.BackColor = Color.Black;
            this.pnlMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlMax.Location = new Point(0, 0);
            this.pnlMax.Name = "pnlMax";
            this.pnlMax.Size = new Size(472, 369);
            this.pnlMax.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pnlMax.TabIndex = 0;
            this.pnlMax.TabStop = false;
            this.pnlMax.DoubleClick += new EventHandler(this.pnlMax_DoubleClick);
            this.pnlMax.MouseDown += new MouseEventHandler(this.pnlMax_MouseDown);
            this.pnlMax.MouseMove += new MouseEventHandler(this.pnlMax_MouseMove);
            this.pnlMax.MouseUp += new MouseEventHandler(this.pnlMax_MouseUp);
            // 
            // timerPen
            // 
            this.timerPen.Interval = 50;
            this.timerPen.Tick += new EventHandler(this.timerPen_Tick);
            // 
            // UCMaxView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.pnlMax);
            this.DoubleBuffered = true;
            this.Name = "UCMaxView";
            this.Size = new Size(472, 369);
            this.Load += new EventHandler(this.UCMaxView_Load);
            ((ISupportInitialize)(this.pnlMax)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
