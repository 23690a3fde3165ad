/*
 * A sliding side menu that moves itself horizontally to show or hide, and passes menu choices to
 * StaticHelper.m_FrmMain. TheViewOpen and TheViewClose set isOpen and start the MmTimer;
 * timer_Tick then steps Location.X by StaticHelper.m_moveWidth until it reaches a stop point and
 * clamps there. TheViewOpen also starts timer1, which polls the mouse and calls TheViewClose as
 * soon as the pointer leaves the control. Each method catches its own exceptions, writes them with
 * NoteOperation, uploads them through AllWebSocketFunctions, and goes on without rethrowing.
 */
using System;
using System.Windows.Forms;
using Dongzr.MidiLite;
using System.Timers;
using Controls_ZHW;
using System.Drawing;
using Model;

namespace CyriNex
{
    public partial class UCMenu : UserControl
    {
        /// <summary>
        /// UCMenu_Load replaces this instance with the one built in InitTimer, and only that
        /// replacement has timer_Tick attached.
        /// </summary>
        private MmTimer timer = new MmTimer();
        /// <summary>
        /// Gives the slide direction: true moves right to open, false moves left to hide.
        /// timer_Tick reads it on every tick, so changing it in mid-slide reverses the motion.
        /// </summary>
        private bool isOpen = false;

        #region 构造及加载方法
        public UCMenu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The three steps share one try, so an exception in DoubleRefresh skips both the text
        /// setup and the timer setup.
        /// </summary>
        private void UCMenu_Load(object sender, EventArgs e)
        {
            try {
                DoubleRefresh();
                Globalization();
                InitTimer();
            } catch (Exception x) {
                // Reflection supplies the class and method names for the local note, and the same
                // message is uploaded as an ExceptionNoteVO; the exception is swallowed here.
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
           
        }
        /// <summary>
        /// 切换语言
        /// </summary>
        public void Globalization()
        {
            // Public so it can be called again after the language changes. If a lookup throws
            // partway through, the buttons already set keep their new text and the rest keep the
            // old text.
            try
            {
                // The five leading spaces match the designer text and keep the label clear of the
                // image drawn at MiddleLeft.
                this.btnView.Text = "     " + LangeHelper.GetText("btnView");
                this.btnFeeChargeManage.Text = "     " + LangeHelper.GetText("btnFeeChargeManage");
                this.btnChangeManager.Text = "     " + LangeHelper.GetText("btnChangeManager");
                this.btnInOutNote.Text = "     " + LangeHelper.GetText("btnInOutNote");
                this.btnWatchhouseSetting.Text = "     " + LangeHelper.GetText("btnWatchhouseSetting");
                this.btnCloseMenu.Text = "     " + LangeHelper.GetText("btnCloseMenu");
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 双缓冲刷新
        /// </summary>
        private void DoubleRefresh()
        {
            // Painting is buffered and done only in WM_PAINT, which limits flicker while Location
            // changes every tick.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 打开菜单
        /// </summary>
        public void TheViewOpen()
        {
            try
            {

                // isOpen must be set before the timer starts, because the first tick reads it to
                // choose the direction.
                isOpen = true;
                timer.Start();
                // timer1 has a 10 ms interval in the designer and runs only while the menu is
                // open.
                timer1.Start();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 关闭菜单
        /// </summary>
        public void TheViewClose()
        {
            try
            {

                // The same slide timer is restarted with the direction reversed, and mouse polling
                // stops, so timer1_Tick calls this method only once per exit.
                isOpen = false;
                timer.Start();
                timer1.Stop();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        #endregion

        #region 控件动画方法
        /// <summary>
        /// 设置timer的显示动画方法用到的timer
        /// </summary>
        private void InitTimer()
        {
            try
            {
                timer = new MmTimer();
                // Periodic mode fires repeatedly until timer_Tick calls Stop at an end position.
                timer.Mode = MmTimerMode.Periodic;
                timer.Interval = 20;//20毫秒移动一次  
                timer.Tick += new EventHandler(timer_Tick);//到时间的时候执行这个程序  
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 设置timer的显示动画方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The tick may arrive off the UI thread. BeginInvoke queues this same handler on
                // the UI thread and returns at once, so Location is only ever changed on the UI
                // thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new EventHandler(timer_Tick), sender, e);
                    return;
                }
                if (isOpen)
                {
                    // newWidth > Width - 3 reduces to newX > -3. For example, with Width 190 and a
                    // step of 20, starting from -190 the ticks give -170, -150 and so on to -10;
                    // the next step gives 10, so the timer stops and X is clamped to -3.
                    int newLocationposX = this.Location.X + StaticHelper.m_moveWidth;
                    int newWidth = this.Width + newLocationposX;
                    if (newWidth > (this.Width - 3))//展开到 -3 停止  
                    {
                        timer.Stop();
                        // The open menu rests 3 pixels past the left edge. A step that lands
                        // exactly on -3 does not stop the timer, and the next tick clamps to -3
                        // again.
                        newLocationposX = -3;//设置最后的位置  
                        this.Refresh();//对面板这里的刷新
                    }
                    this.Location = new Point(newLocationposX, this.Location.Y);
                }
                else
                {
                    // newWidth < 0 reduces to newX < -Width. From -3 with a step of 20, the ticks
                    // run down to -183, then -203 < -190, so the timer stops and X is clamped to
                    // -190, which hides the whole control.
                    int newLocationposX = this.Location.X - StaticHelper.m_moveWidth;
                    int newWidth = this.Width + newLocationposX;
                    if (newWidth < 0)//缩小到 0 停止  
                    {
                        timer.Stop();
                        newLocationposX = -this.Width;//设置最后的位置  
                        this.Refresh();//对面板这里的刷新
                    }
                    this.Location = new Point(newLocationposX, this.Location.Y);
                }
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 关闭菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same path as the mouse-leave check: set the direction to close and stop
                // polling.
                TheViewClose();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        #endregion

        #region 窗口操作

        /// <summary>
        /// 转发查看房态，目的是先关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus passes through btnView and ends on btnCloseMenu before the main form is
                // asked to switch views.
                this.btnView.Focus();
                this.btnCloseMenu.Focus();
                // Public, unlike the other menu handlers, so code outside this control can trigger
                // the same view switch.
                StaticHelper.m_FrmMain.InView();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
       
        /// <summary>
        /// 转发值班详情，目的是先关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFeeChargeManage_Click(object sender, EventArgs e)
        {
            try
            {
                // Each remaining menu handler follows the same pattern: move focus, then call one
                // method on StaticHelper.m_FrmMain.
                this.btnCloseMenu.Focus();
                StaticHelper.m_FrmMain.InFeeChargeManage();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 转发换班管理，目的是先关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeManager_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnCloseMenu.Focus();
                StaticHelper.m_FrmMain.InChangeManager();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 转发进出记录，目的是先关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInOutNote_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnCloseMenu.Focus();
                StaticHelper.m_FrmMain.InInOutNote();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 转发岗亭设置，目的是先关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWatchhouseSetting_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnCloseMenu.Focus();
                // The settings button passes its choice to InSetting on the main form.
                StaticHelper.m_FrmMain.InSetting();
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        /// <summary>
        /// 判断鼠标位置，出了菜单范围就自动隐藏菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Control.MousePosition is in screen coordinates. PointToClient converts it so
                // that (0,0) is this control's top-left corner, wherever the control has slid to.
                Point ptMousePosition = this.PointToClient(Control.MousePosition);
                // The bounds include their edges, so a pointer at X == Width or Y == Height still
                // counts as inside. Any point outside the 0..Width by 0..Height box starts the
                // close.
                if (!(ptMousePosition.X <= this.Width && ptMousePosition.X >= 0 && ptMousePosition.Y <= this.Height && ptMousePosition.Y >= 0))
                {
                    this.TheViewClose();
                }
            }
            catch (Exception x) {
                NoteOperation.WriteNote("异常", "问题说明：" + x.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, x.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + x.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            
            }
        }
        #endregion
    }
}
