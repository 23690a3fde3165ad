/*
 * Shows a car's exit snapshot as the zoomed background of a black panel, with a caption strip at
 * the bottom and an optional message label over the image. SetImage sets the picture from a Base64
 * string or Resources.DefaultCar and then shows or hides the message; ClearImage only restores the
 * default picture. On Load the control logs itself, enables buffered painting and replaces the
 * caption through Globalization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CyriNex.Properties;

namespace CyriNex
{
    /// <summary>
    /// 出场截取图片
    /// </summary>
    public class UCOutCarImage : UserControl
    {
        #region 初始化
        public UCOutCarImage()
        {
            InitializeComponent();
        }

        public void Globalization()
        {
            try
            {
                // The key is lblOutImage, not the label's own name.
                lblOutCarImage.Text = Model.LangeHelper.GetText("lblOutImage");
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }


        private void UCOutCarImage_Load(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Both helpers catch their own errors, so a failed style or caption step does not
                // stop the other.
                DoubleRefresh();
                Globalization();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 窗体刷新时不会出现闪烁的效果
        /// </summary>
        private void DoubleRefresh()
        {
            try
            {
                this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }    
        #endregion

        /// <summary>
        /// 字体大小改变
        /// </summary>
        private void Control_AutoFontSize()
        {
            // A main window 1.25 times StaticHelper.primevalWidth gives a 15-point caption; style
            // and character-set byte match the designer's.
            try
            {
                //获得比例
                float currRunRatio = StaticHelper.m_FrmMain.Width * 1.0F / StaticHelper.primevalWidth;
                lblOutCarImage.Font = new Font("宋体", 12 * currRunRatio, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }

        /// <summary>
        /// 设置出场图片
        /// </summary>
        /// <param name="imgBase64">图片Base64字符串</param>
        /// <param name="msg">提示消息</param>
        public void SetImage(string imgBase64, string msg)
        {
            try
            {
                NoteOperation.WriteNote("操作", "设置出场图片", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "设置出场图片:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Only the empty string selects Resources.DefaultCar; null goes to the decoder.
                // The image is set on the calling thread, outside the Invoke below.
                if (imgBase64 == string.Empty || imgBase64 == "")
                {
                    pnlOutCarImage.BackgroundImage = Resources.DefaultCar;
                }
                else
                {
                    pnlOutCarImage.BackgroundImage = FilesHelper.ImageMutualBase64.Base64StringToImage(imgBase64);
                }

                // Exceptions from Invoke, such as when the handle does not exist yet, are dropped
                // unlogged, so the image already set stays.
                try
                {
                    // Invoke runs the update on the UI thread and waits for it; an empty msg
                    // clears and hides the label, anything else shows it.
                    this.Invoke(new Action(() =>
                    {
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
                }
                catch { }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "设置出场图片：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("设置出场图片:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 清除出场图片
        /// </summary>
        public void ClearImage()
        {
            // lblMsg keeps its last text and visibility; SetImage with an empty msg hides it.
            pnlOutCarImage.BackgroundImage = Resources.DefaultCar;
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblMsg fills the panel above the 31-pixel white caption docked at the bottom; both are
        /// transparent over the image.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOutCarImage = new System.Windows.Forms.Label();
            this.pnlOutCarImage = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pnlOutCarImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOutCarImage
            // 
            this.lblOutCarImage.BackColor = System.Drawing.Color.Transparent;
            this.lblOutCarImage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOutCarImage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutCarImage.ForeColor = System.Drawing.Color.White;
            this.lblOutCarImage.Location = new System.Drawing.Point(0, 218);
            this.lblOutCarImage.Name = "lblOutCarImage";
            this.lblOutCarImage.Size = new System.Drawing.Size(402, 31);
            this.lblOutCarImage.TabIndex = 2;
            this.lblOutCarImage.Text = "出场截取图片";
            this.lblOutCarImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOutCarImage
            // 
            this.pnlOutCarImage.BackColor = System.Drawing.Color.Black;
            this.pnlOutCarImage.BackgroundImage = Resources.DefaultCar;
            this.pnlOutCarImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlOutCarImage.Controls.Add(this.lblMsg);
            this.pnlOutCarImage.Controls.Add(this.lblOutCarImage);
            this.pnlOutCarImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutCarImage.Location = new System.Drawing.Point(2, 2);
            this.pnlOutCarImage.Name = "pnlOutCarImage";
            this.pnlOutCarImage.Size = new System.Drawing.Size(402, 249);
            this.pnlOutCarImage.TabIndex = 4;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblMsg.ForeColor = System.Drawing.Color.LightGray;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(5);
            this.lblMsg.Size = new System.Drawing.Size(402, 218);
            this.lblMsg.TabIndex = 4;
            this.lblMsg.Text = "提示消息";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMsg.Visible = false;
            // 
            // UCOutCarImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlOutCarImage);
            this.DoubleBuffered = true;
            this.Name = "UCOutCarImage";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(406, 253);
            this.Load += new System.EventHandler(this.UCOutCarImage_Load);
            this.pnlOutCarImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblOutCarImage;
        private System.Windows.Forms.Panel pnlOutCarImage;
        private System.Windows.Forms.Label lblMsg;

        #endregion
    }
}
