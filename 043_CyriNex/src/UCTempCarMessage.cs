/*
 * Shows one temporary car's parking record: its plate, entry and exit time and place, parking
 * duration and fee. On load, the control logs and uploads an operation note, turns on double
 * buffering, then swaps the caption labels' text for text looked up by key. Callers fill the value
 * labels by passing already-formatted strings to SetMessage, and blank them with ClearMessage.
 * Each method catches its own exceptions, writes a local note and uploads an exception note, so no
 * failure reaches the caller. Control_AutoFontSize rescales every label font by the main form's
 * current width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace CyriNex
{
    /// <summary>
    /// 临时车显示Control
    /// </summary>
    public partial class UCTempCarMessage : UserControl
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public UCTempCarMessage()
        {
            // Builds the layout: the plate row takes 40% of the height and a 3×4 grid takes the
            // other 60%, with alternating caption and value columns of 25% each.
            InitializeComponent();
        }

        /// <summary>
        /// 国际化方法
        /// </summary>
        public void Globalization()
        {
            // Only the seven caption labels are translated, using their own control names as keys;
            // the value labels keep whatever SetMessage or the designer gave them.
            try
            {
                // If any lookup throws, the remaining assignments are skipped, so the labels after
                // it keep their previous text.
                lblCarNum.Text = Model.LangeHelper.GetText("lblCarNum");
                lblInTime.Text = Model.LangeHelper.GetText("lblInTime");
                lblInPart.Text = Model.LangeHelper.GetText("lblInPart");
                lblOutTime.Text = Model.LangeHelper.GetText("lblOutTime");
                lblOutPart.Text = Model.LangeHelper.GetText("lblOutPart");
                lblStopTimeLength.Text = Model.LangeHelper.GetText("lblStopTimeLength");
                lblChargeMoney.Text = Model.LangeHelper.GetText("lblChargeMoney");
            }
            catch (Exception ex)
            {
                // The exception is logged and uploaded but swallowed, so a loading screen never
                // fails because a translation is missing.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //异常上传
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void UCTempCarMessage_Load(object sender, EventArgs e)
        {
            // The two logging calls come first in this try block, so if either throws, control
            // jumps to the catch and both the double buffering and the translation are skipped for
            // this load.
            try
            {
                //日记
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                //操作日志上传
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                //消除闪烁
                DoubleRefresh();
                //国际化
                Globalization();
            }
            catch (Exception ex)
            {
                //日记
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //异常上传
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 双缓冲方法
        /// </summary>
        private void DoubleRefresh()
        {
            // ControlStyles.DoubleBuffer only takes effect together with UserPaint and
            // AllPaintingInWmPaint, which is why all three flags are set in one call.
            try
            {
                //双缓冲
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //异常上传
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 自适应字体
        /// </summary>
        private void Control_AutoFontSize()
        {
            try
            {
                // Multiplying by 1.0f makes the division floating point, so the ratio keeps its
                // fraction. For example, a form 1920 wide with primevalWidth 1280 gives 1.5; if
                // both were plain ints, that would truncate to 1.
                float angle = StaticHelper.m_FrmMain.Width * 1.0f / StaticHelper.primevalWidth;
                // The base sizes 24, 14, 10 and 12 match the designer fonts, so a ratio of 1
                // reproduces the designer look; a ratio of 1.5 gives 36pt for the plate and 15pt
                // for the values.
                lblCarNumInfo.Font = new Font("宋体", 24 * angle, FontStyle.Bold);

                lblCarNum.Font = new Font("宋体", 14 * angle);

                lblStopTimeLengthInfo.Font = new Font("宋体", 10 * angle, FontStyle.Bold);
                lblInTimeInfo.Font = new Font("宋体", 10 * angle, FontStyle.Bold);
                lblOutTimeInfo.Font = new Font("宋体", 10 * angle, FontStyle.Bold);
                lblInPartInfo.Font = new Font("宋体", 10 * angle, FontStyle.Bold);
                lblOutPartInfo.Font = new Font("宋体", 10 * angle, FontStyle.Bold);
                lblChargeMoneyInfo.Font = new Font("宋体", 10 * angle, FontStyle.Bold);

                // Captions scale from 12pt, while values scale from 10pt bold, keeping captions
                // larger but lighter at every ratio.
                lblStopTimeLength.Font = new Font("宋体", 12 * angle);
                lblInTime.Font = new Font("宋体", 12 * angle);
                lblOutTime.Font = new Font("宋体", 12 * angle);
                lblInPart.Font = new Font("宋体", 12 * angle);
                lblOutPart.Font = new Font("宋体", 12 * angle);
                lblChargeMoney.Font = new Font("宋体", 12 * angle);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //异常上传
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="carNum">车牌号</param>
        /// <param name="inTime">入场时间</param>
        /// <param name="inPart">入场地点</param>
        /// <param name="outTime">出场时间</param>
        /// <param name="outPart">出场地点</param>
        /// <param name="stopTimeLength">停车时长</param>
        /// <param name="money">收费金额</param>
        public void SetMessage(string carNum, string inTime, string inPart, string outTime, string outPart, string stopTimeLength, string money)
        {
            // The note is written before any label changes, so a logging or upload exception
            // leaves the previous record on screen.
            try
            {
                //日记
                NoteOperation.WriteNote("操作", "显示临时车信息", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                //操作日志上传
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "显示临时车信息:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // The strings are shown exactly as passed; any date or duration formatting must be
                // done by the caller.
                lblCarNumInfo.Text = carNum;
                lblInTimeInfo.Text = inTime;
                lblInPartInfo.Text = inPart;
                lblOutTimeInfo.Text = outTime;
                lblOutPartInfo.Text = outPart;
                lblStopTimeLengthInfo.Text = stopTimeLength;
                // A non-empty currency unit is wrapped in parentheses and appended: money "12.50"
                // with unit "元" shows "12.50(元)", while an empty unit shows just "12.50".
                string moneyUnit = StaticHelper.m_Watchhouse.m_MoneyUnit;
                if (!"".Equals(moneyUnit))
                {
                    moneyUnit = "(" + moneyUnit + ")";
                }
                lblChargeMoneyInfo.Text = money + moneyUnit;
            }
            catch (Exception ex)
            {
                //日记
                NoteOperation.WriteNote("异常", "显示临时车信息：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //异常上传
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("显示临时车信息:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 清空信息
        /// </summary>
        public void ClearMessage()
        {
            // Blanks only the value labels, plate included; the captions stay. The designer
            // placeholders such as "00/00 00:00" are not restored.
            try
            {
                lblCarNumInfo.Text = "";
                lblInTimeInfo.Text = "";
                lblInPartInfo.Text = "";
                lblOutTimeInfo.Text = "";
                lblOutPartInfo.Text = "";
                lblStopTimeLengthInfo.Text = "";
                lblChargeMoneyInfo.Text = "";
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //异常上传
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
