/*
 * Shows a captured entry image zoomed to fit a black panel, with a caption along its bottom and an
 * optional overlay message above it. SetImage replaces the panel's background with a decoded
 * Base64 image, or the DefaultCar resource for an empty string, then updates the overlay through
 * Invoke. The Load handler records the load, turns on double buffering and sets the caption from
 * the language resources. ClearImage resets only the picture. Caught exceptions are written to the
 * local note log and uploaded through AllWebSocketFunctions.
 */
using Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyriNex
{
    /// <summary>
    /// 入场图片控件
    /// </summary>
    public class UCInCarImage : UserControl
    {
        /// <summary>
        /// Caption docked to the bottom of the panel; its text comes from the language key
        /// lblInImage.
        /// </summary>
        private Label lblInCarImage;
        private Panel pnlInCarImage;
        /// <summary>
        /// Overlay that fills the panel above the caption; it stays hidden until SetImage receives
        /// non-empty text.
        /// </summary>
        private Label lblMsg;
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCInCarImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                // If the lookup throws, the caption keeps its previous text and the error is
                // logged.
                lblInCarImage.Text = LangeHelper.GetText("lblInImage");
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 加载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCInCarImage_Load(object sender, EventArgs e)
        {
            try
            {
                // Each load is recorded both in the local note log and as an uploaded operation
                // note tagged with the current manager.
                NoteOperation.WriteNote("操作", "加载界面", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name),System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                DoubleRefresh();
                Globalization();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 双缓冲刷新
        /// </summary>
        private void DoubleRefresh()
        {
            try
            {
                // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes WinForms paint the
                // control through an off-screen buffer in one WM_PAINT pass, which reduces flicker
                // when the background image changes.
                this.SetStyle(ControlStyles.UserPaint
                               | ControlStyles.AllPaintingInWmPaint
                               | ControlStyles.DoubleBuffer
                               , true);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

       /// <summary>
       /// 自动调整字体大小
       /// </summary>
        private void Control_AutoFontSize()
        { 
            try
            {
                // The scale is the main form's current width over StaticHelper.primevalWidth, kept
                // fractional by the 1f factor: a form 1920 wide against a base of 1280 gives 1.5
                // and an 18 pt caption. A zero base gives an infinite size, which the Font
                // constructor rejects; the catch logs that and the old font stays.
                float size = StaticHelper.m_FrmMain.Width*1f / StaticHelper.primevalWidth;
                lblInCarImage.Font = new Font("宋体", 12 * size, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #region 设置入场图片及消息框
        /// <summary>
        /// 设置入场图片及消息框
        /// </summary>
        public void SetImage(string imgBase64, string msg)
        {
            try
            {
                NoteOperation.WriteNote("操作", "设置入场图片", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "设置入场图片:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name),System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Only an empty string selects the DefaultCar picture; any other value goes to the
                // Base64 decoder. If decoding throws, the outer catch logs it and the overlay
                // message is not updated.
                if (imgBase64 == string.Empty || imgBase64 == "")
                {
                    pnlInCarImage.BackgroundImage = Properties.Resources.DefaultCar;
                }
                else
                {
                    pnlInCarImage.BackgroundImage = FilesHelper.ImageMutualBase64.Base64StringToImage(imgBase64);
                }
                try
                {
                    // Invoke runs the overlay update on the thread that owns the control and waits
                    // for it; an exception here, such as one for a control without a window
                    // handle, is dropped by the empty catch and not logged.
                    this.Invoke(new Action(() => {
                        // An empty message clears and hides the overlay so the whole image shows;
                        // any other text is drawn over the top of the image, centred.
                        if ("".Equals(msg))
                        {
                            lblMsg.Text = "";
                            lblMsg.Visible = false;
                        }
                        else
                        {
                            lblMsg.Text = msg;
                            lblMsg.Visible = true;
                        }
                    }));
                }catch
                {

                }

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "设置入场图片：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("设置入场图片:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 清空图片
        /// </summary>
        public void ClearImage()
        {
            // Unlike SetImage, this neither logs nor touches the overlay message, which stays as
            // last set.
            pnlInCarImage.BackgroundImage = Properties.Resources.DefaultCar;
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 类销毁方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child panel and labels held in Controls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// 所有控件初始化与赋值
        /// </summary>
        private void InitializeComponent()
        {
            lblInCarImage = new System.Windows.Forms.Label();
            pnlInCarImage = new System.Windows.Forms.Panel();
            lblMsg = new System.Windows.Forms.Label();
            pnlInCarImage.SuspendLayout();
            SuspendLayout();
            //
            // lblInCarImage
            //
            lblInCarImage.BackColor = System.Drawing.Color.Transparent;
            lblInCarImage.Dock = System.Windows.Forms.DockStyle.Bottom;
            lblInCarImage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblInCarImage.ForeColor = System.Drawing.Color.White;
            lblInCarImage.Location = new System.Drawing.Point(0, 218);
            lblInCarImage.Name = "lblInCarImage";
            lblInCarImage.Size = new System.Drawing.Size(402, 31);
            lblInCarImage.TabIndex = 0;
            lblInCarImage.Text = "入场截取图片";
            lblInCarImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnlInCarImage
            //
            pnlInCarImage.BackColor = System.Drawing.Color.Black;
            pnlInCarImage.BackgroundImage = CyriNex.Properties.Resources.DefaultCar;
            pnlInCarImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pnlInCarImage.Controls.Add(lblMsg);
            pnlInCarImage.Controls.Add(lblInCarImage);
            pnlInCarImage.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlInCarImage.Location = new System.Drawing.Point(2, 2);
            pnlInCarImage.Name = "pnlInCarImage";
            pnlInCarImage.Size = new System.Drawing.Size(402, 249);
            pnlInCarImage.TabIndex = 2;
            //
            // lblMsg
            //
            lblMsg.BackColor = System.Drawing.Color.Transparent;
            lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMsg.Font = new System.Drawing.Font("微软雅黑", 14F);
            lblMsg.ForeColor = System.Drawing.Color.LightGray;
            lblMsg.Location = new System.Drawing.Point(0, 0);
            lblMsg.Name = "lblMsg";
            lblMsg.Padding = new System.Windows.Forms.Padding(5);
            lblMsg.Size = new System.Drawing.Size(402, 218);
            lblMsg.TabIndex = 3;
            lblMsg.Text = "提示消息";
            lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblMsg.Visible = false;
            // 
            // UCInCarImage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(pnlInCarImage);
            DoubleBuffered = true;
            Name = "UCInCarImage";
            Padding = new System.Windows.Forms.Padding(2);
            Size = new System.Drawing.Size(406, 253);
            Load += UCInCarImage_Load;
            pnlInCarImage.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
