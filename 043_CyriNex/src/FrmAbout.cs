/*
 * Displays an about dialog: the designer lays out the labels, then load-time setup makes the
 * borderless form paint double-buffered, shapes its region from the background bitmap, and
 * replaces the label texts through LangeHelper. AboutMessage fills the value labels from shared
 * StaticHelper state and RegeditSetting, but nothing here calls it, so a caller must invoke it to
 * refresh the data. The three mouse handlers share isMouseDown and mouseDownPosition to let the
 * user drag the form. Closing logs the action locally and uploads it, then hides the shared
 * StaticHelper.m_FrmAbout instance rather than disposing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Model;

namespace CyriNex
{
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the local note and the upload come before hiding, so if either throws, the
                // catch logs the error and the form stays visible.
                NoteOperation.WriteNote("操作", "关闭退出窗口", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager,
                    "关闭退出窗口:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Hides the shared instance instead of closing it, so the same form object can be
                // shown again later.
                StaticHelper.m_FrmAbout.Visible = false;
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "关闭退出窗口：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("关闭退出窗口:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters inside one try: if style setup or region creation throws,
                // Globalization is skipped and the designer's default Chinese texts stay on
                // screen.
                DoubleRefresh();
                BitmapRegion.CreateFormRegion(this);
                Globalization();
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void DoubleRefresh()
        {
            // Setting these styles together moves all painting into WM_PAINT with an off-screen
            // buffer, which cuts flicker when the background image is redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Each caption comes from LangeHelper by a key equal to the control's name; the value
        /// labels filled by AboutMessage, other than lblResolutionInfo, are left untouched.
        /// </summary>
        public void Globalization()
        {
            try
            {
                this.lblSoftRunEnvironment.Text = LangeHelper.GetText("lblSoftRunEnvironment");
                this.lblResolution.Text = LangeHelper.GetText("lblResolution");
                this.lblLicenseInformation.Text = LangeHelper.GetText("lblLicenseInformation");
                this.lblWatchhouseName.Text = LangeHelper.GetText("lblWatchhouseName");
                this.lblRegisterCode.Text = LangeHelper.GetText("lblRegisterCode");
                this.lblRegeditState.Text = LangeHelper.GetText("lblRegeditState");
                this.lblSoftVersion.Text = LangeHelper.GetText("lblSoftVersion");
                this.lblSDKVersion.Text = LangeHelper.GetText("lblSDKVersion");
                this.lblResolutionInfo.Text = LangeHelper.GetText("lblResolutionInfo");

                // The window title uses the form's Name, "FrmAbout", as its lookup key.
                this.Text = LangeHelper.GetText(this.Name);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                  MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Overwrites the designer's placeholder texts with current values; it must run after the
        /// shared state and registration data are available.
        /// </summary>
        public void AboutMessage()
        {
            try
            {
                this.lblSoftRunEnvironmentInfo.Text = "Windows 7, Windows 8/8.1, Windows10";

                // No watchhouse object or an empty name leaves the label blank.
                if (StaticHelper.m_Watchhouse == null || "".Equals(StaticHelper.m_Watchhouse.m_Name))
                {
                    this.lblWatchhouseNameInfo.Text = "";
                }
                else
                {
                    this.lblWatchhouseNameInfo.Text = StaticHelper.m_Watchhouse.m_Name;
                }

                // Get_RegeditNum is read twice, once for the test and once for the text; an empty
                // code clears the label.
                if (string.Empty.Equals(RegeditSetting.Get_RegeditNum()))
                {
                    this.lblRegisterCodeInfo.Text = "";
                }
                else
                {
                    this.lblRegisterCodeInfo.Text = RegeditSetting.Get_RegeditNum();
                }

                if ("".Equals(StaticHelper.m_Register))
                {
                    this.lblRegeditStateInfo.Text = "";
                }
                else
                {
                    this.lblRegeditStateInfo.Text = StaticHelper.m_Register;
                }

                // Both version strings are fixed in code here, not read from the assembly.
                this.lblSoftVersionInfo.Text = "V3.0.07";
                this.lblSDKVersionInfo.Text = "AlprSDK_1.0.3.42";

            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }

        /// <summary>
        /// Set only by a left-button press and cleared by a left-button release; the handlers below
        /// are wired to the form's own mouse events, not to a panel.
        /// </summary>
        private bool isMouseDown = false;
        private Point mouseDownPosition;
        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = true;
                    // Screen coordinates are stored instead of e.Location, because client
                    // coordinates shift as the form moves under the cursor.
                    mouseDownPosition = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = false;
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Checks both the flag and the button, so moving without a left press that started
                // on the form does nothing.
                if (isMouseDown && e.Button == MouseButtons.Left)
                {
                    int nowMousePostionX = Control.MousePosition.X;
                    int nowMousePostionY = Control.MousePosition.Y;
                    int moveDistanceX = nowMousePostionX - mouseDownPosition.X;
                    int moveDistanceY = nowMousePostionY - mouseDownPosition.Y;
                    // Example: press at screen (500,300) with the form at (100,100); moving to
                    // (510,295) gives a delta of (10,-5), so the form moves to (110,95).
                    this.Location = new Point(this.Location.X + moveDistanceX, this.Location.Y + moveDistanceY);
                    // Resets the anchor to the current point, so each move applies only the delta
                    // since the previous event instead of one that keeps growing.
                    mouseDownPosition = new Point(nowMousePostionX, nowMousePostionY);
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

    }
}
