/*
 * Shows a vehicle's entry and exit images in two stacked panels, each with an overlay message
 * label. TheView_Out asks for the entry image by storing a generated request id in pnlInImage.Tag
 * and sending it through AllWebSocketFunctions. ImageView later takes the reply and fills only the
 * panel whose Tag still equals that id. The exit image is decoded at once from base64 held in
 * StaticHelper.m_CurOutPart. Each panel's Tag is shared state: null means the default picture is
 * shown, and non-null lets hovering send an enlarged copy to the main view. ClearData returns both
 * panels to that null, default state.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FilesHelper;
using Model;

namespace CyriNex
{
    public partial class UCInOutImage : UserControl
    {
        public UCInOutImage()
        {
            // InitializeComponent builds a three-column, five-row table with 2-pixel strips around
            // two 50% rows: the entry panel sits in row 1 and the exit panel in row 3. Both panels
            // start with the DefaultCar resource and a hidden message label.
            InitializeComponent();
        }

        /// <summary>
        /// 界面绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                // Most methods here handle errors the same way: the exception is written locally
                // through NoteOperation, then a summary is uploaded through AllWebSocketFunctions.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #region 控件自身方法

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCInOutImage_Load(object sender, EventArgs e)
        {
            try
            {
                // Records the load both locally and as an operation note uploaded under
                // StaticHelper.m_Manager.
                NoteOperation.WriteNote("操作", "加载界面", MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodInfo.GetCurrentMethod().DeclaringType.Name), MethodInfo.GetCurrentMethod().DeclaringType.Name);
                DoubleRefresh();
                // oldSize is the baseline that Control_AutoSize multiplies. It is captured at
                // load, before any scaling, so scaling does not compound on an already resized
                // control.
                oldSize = this.Size;
                Globalization();
            }
            catch (Exception ex)
            {
                // Load failures are only written locally and are not uploaded.
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
            }
        }

        /// <summary>
        /// 防止刷新
        /// </summary>
        private void DoubleRefresh()
        {
            try
            {
                // With these three styles together, the control paints off-screen and skips
                // separate background erasing, which reduces flicker when images change.
                this.SetStyle(ControlStyles.UserPaint |
                                  ControlStyles.AllPaintingInWmPaint |
                                  ControlStyles.DoubleBuffer, true);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 设置控件自动
        /// </summary>
        private void Control_AutoSize()
        {
            try
            {
                // Multiplying by 1f forces floating-point division, so the fraction is kept. For
                // example, a 1920-wide main form with primevalWidth 1280 gives 1.5, where integer
                // division would give 1.
                float Multiple = StaticHelper.m_FrmMain.Width * 1f / StaticHelper.primevalWidth;
                // Both dimensions use the width factor, so the aspect ratio is kept. With 1.5,
                // 259×393 becomes 388×590, because Convert.ToInt32 rounds halves to the even
                // integer (388.5→388, 589.5→590).
                this.Width = Convert.ToInt32(oldSize.Width * Multiple);
                this.Height = Convert.ToInt32(oldSize.Height * Multiple);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        /// <summary>
        /// 详单显示场内车图片
        /// </summary>
        public void TheView_Out()
        {
            try
            {
                //入场图片
                if (!"".Equals(StaticHelper.m_CurOutPart.m_InPic))
                {
                    // The id is the class name plus the current time to the millisecond. A newer
                    // request overwrites Tag, so replies to older requests no longer match and are
                    // ignored.
                    string uuid = MethodInfo.GetCurrentMethod().DeclaringType.Name + "_" + StaticHelper.getCurTime().ToString(@"yyyyMMddHHmmssfff");
                    pnlInImage.Tag = uuid;
                    AllWebSocketFunctions.getPhotoData_JSon(StaticHelper.m_CurOutPart.m_InPic, uuid);
                }

                //出场图片
                if (StaticHelper.m_CurOutPart.m_OutImgBase64 != null)
                {
                    // The exit image is already held as base64, so it is shown right away. Storing
                    // it in Tag makes the panel count as showing a real image for hover
                    // enlargement.
                    pnlOutImage.BackgroundImage = ImageMutualBase64.Base64StringToImage(StaticHelper.m_CurOutPart.m_OutImgBase64);
                    pnlOutImage.Tag = StaticHelper.m_CurOutPart.m_OutImgBase64;
                }

                BasicSetting.Get_MonitoringViewInOutImage();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 显示入出场图片
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="imgBase64"></param>
        /// <param name="msg"></param>
        public void ImageView(string uuid, string imgBase64, string msg)
        {
            try
            {
                // A reply is applied only to a panel whose Tag equals its uuid. Once an image is
                // set, Tag becomes the base64 text, so a repeated reply with the same uuid no
                // longer matches.
                if (pnlInImage.Tag != null && pnlInImage.Tag.Equals(uuid))
                {
                    // An empty imgBase64 leaves the current image and the pending uuid in place,
                    // but the message below is still applied.
                    if (imgBase64 != "")
                    {
                        pnlInImage.BackgroundImage = ImageMutualBase64.Base64StringToImage(imgBase64);
                        pnlInImage.Tag = imgBase64;
                    }
                    try
                    {
                        // The label is updated through Invoke on the control's own thread. An
                        // Invoke failure, such as the window handle not existing yet, is swallowed
                        // so that the image already assigned stays.
                        this.Invoke(new Action(() =>
                            {
                                // An empty message hides the label. Any other text is shown at the
                                // top centre over the image.
                                if ("".Equals(msg))
                                {
                                    lblInMsg.Text = "";
                                    lblInMsg.Visible = false;
                                }
                                else
                                {
                                    lblInMsg.Text = msg;
                                    lblInMsg.Visible = true;
                                }
                            }));
                    }
                    catch { }
                }

                // This check is separate rather than an else-branch, so a uuid matching both
                // panels updates both.
                if (pnlOutImage.Tag != null && pnlOutImage.Tag.Equals(uuid))
                {
                    if (imgBase64 != "")
                    {
                        pnlOutImage.BackgroundImage = ImageMutualBase64.Base64StringToImage(imgBase64);
                        pnlOutImage.Tag = imgBase64;
                    }
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            if ("".Equals(msg))
                            {
                                lblOutMsg.Text = "";
                                lblOutMsg.Visible = false;
                            }
                            else
                            {
                                lblOutMsg.Text = msg;
                                lblOutMsg.Visible = true;
                            }
                        }));
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 控件名称国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            try
            {
                if (pnlInImage.BackgroundImage != null)
                {
                    // The current image is disposed before the panel lets go of it, which frees
                    // its memory now instead of waiting for collection.
                    pnlInImage.BackgroundImage.Dispose();
                    pnlInImage.BackgroundImage = null;
                }

                if (pnlOutImage.BackgroundImage != null)
                {
                    pnlOutImage.BackgroundImage.Dispose();
                    pnlOutImage.BackgroundImage = null;
                }

                pnlInImage.Tag = null;
                // Tag null marks the panel as having no real image, which turns off hover
                // enlargement and makes late replies for an old uuid miss. The generated resource
                // property returns a new Bitmap on each read, so disposing a previous default does
                // not affect this one.
                pnlInImage.BackgroundImage = CyriNex.Properties.Resources.DefaultCar;

                pnlOutImage.Tag = null;
                pnlOutImage.BackgroundImage = CyriNex.Properties.Resources.DefaultCar;

                try
                {
                    // Both labels are cleared on the control's thread, and any Invoke failure is
                    // ignored as in ImageView.
                    this.Invoke(new Action(() =>
                        {
                            lblInMsg.Text = "";
                            lblInMsg.Visible = false;

                            lblOutMsg.Text = "";
                            lblOutMsg.Visible = false;
                        }));
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodInfo.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodInfo.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #region 最大化图片

        private void pnlInImage_MouseEnter(object sender, EventArgs e)
        {
            if (pnlInImage.Tag == null)
            {
                return;
            }
            // A clone is passed so the main view holds its own bitmap. Disposing or replacing the
            // panel's image in ClearData or ImageView then leaves the enlarged view intact.
            StaticHelper.m_FrmMain.ucMainView.MaxInOutImage_View((Bitmap)pnlInImage.BackgroundImage.Clone());
        }

        private void pnlInImage_MouseLeave(object sender, EventArgs e)
        {
            // Hides the enlarged view on every leave, even when entering showed nothing because
            // Tag was null.
            StaticHelper.m_FrmMain.ucMainView.MaxInOutImage_Hidden();
        }

        private void pnlOutImage_MouseEnter(object sender, EventArgs e)
        {
            if (pnlOutImage.Tag == null)
            {
                return;
            }
            else
            {
                // Same as the entry panel: skipped when Tag is null, otherwise a separate copy is
                // enlarged.
                StaticHelper.m_FrmMain.ucMainView.MaxInOutImage_View((Bitmap)pnlOutImage.BackgroundImage.Clone());
            }
        }

        private void pnlOutImage_MouseLeave(object sender, EventArgs e)
        {
            StaticHelper.m_FrmMain.ucMainView.MaxInOutImage_Hidden();
        }
        #endregion
    }
}
