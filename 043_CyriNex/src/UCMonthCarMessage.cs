/*
 * Shows a car's owner, plate, validity date, space number and phone as caption/value label pairs,
 * with an owner photo beside them. Callers fill it through SetMessage and reset it through
 * ClearMessage; both write the same value labels and picture box and fall back to
 * Resources.manager. On Load it logs itself, turns on buffered painting and replaces caption texts
 * through Globalization. Apart from the constructor and designer code, each method catches its own
 * exceptions and reports them through NoteOperation.WriteNote and
 * AllWebSocketFunctions.ExceNoteUpLoad_JSon.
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
    /// 固定车信息
    /// </summary>
    public class UCMonthCarMessage : UserControl
    {
        #region 初始化
        public UCMonthCarMessage()
        {
            // Creates the labels, layout panels and picture box that SetMessage and ClearMessage
            // write to, and hooks UCMonthCarMessage_Load to Load.
            InitializeComponent();
        }

        /// <summary>
        /// Each caption takes the text Model.LangeHelper.GetText returns for the label's own name;
        /// value labels are untouched. If one lookup throws, the captions after it keep their
        /// designer text.
        /// </summary>
        public void Globalization()
        {
            try
            {
                lblCarPerson.Text = Model.LangeHelper.GetText("lblCarPerson");
                lblCarNum.Text = Model.LangeHelper.GetText("lblCarNum");
                lblPeriodOfValidity.Text = Model.LangeHelper.GetText("lblPeriodOfValidity");
                lblTruckSpaceNum.Text = Model.LangeHelper.GetText("lblTruckSpaceNum");
                lblTel.Text = Model.LangeHelper.GetText("lblTel");
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }


        /// <summary>
        /// DoubleRefresh and Globalization trap their own errors, so this catch mostly sees
        /// failures of the two logging calls.
        /// </summary>
        private void UCMonthCarMessage_Load(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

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
                // Painting background and content together into an off-screen buffer avoids
                // flicker on refresh.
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
            // Fonts scale with the main window width over StaticHelper.primevalWidth: a width of
            // 1536 over a base of 1024 gives 1.5, so 12-point labels become 18 point and the
            // validity value goes from 10 to 15.
            try
            {
                //获得比例                
                float currRunRatio = StaticHelper.m_FrmMain.Width * 1.0F / StaticHelper.primevalWidth;
                lblTruckSpaceNumInfo.Font = new Font("宋体", 12 * currRunRatio, FontStyle.Bold);
                lblPeriodOfValidityInfo.Font = new Font("宋体", 10 * currRunRatio, FontStyle.Bold);
                lblCarPersonInfo.Font = new Font("宋体", 12 * currRunRatio, FontStyle.Bold);


                lblCarPerson.Font = new Font("宋体", 12 * currRunRatio);
                lblTruckSpaceNum.Font = new Font("宋体", 12 * currRunRatio);
                lblPeriodOfValidity.Font = new Font("宋体", 12 * currRunRatio);
                lblCarNum.Font = new Font("宋体", 12 * currRunRatio);
                lblCarNumInfo.Font = new Font("宋体", 12 * currRunRatio, FontStyle.Bold);
                lblTelInfo.Font = new Font("宋体", 12 * currRunRatio, FontStyle.Bold);
                lblTel.Font = new Font("宋体", 12 * currRunRatio);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }


        /// <summary>
        /// 显示月租车信息
        /// </summary>
        /// <param name="carMaster"></param>
        /// <param name="carNum"></param>
        /// <param name="validTime"></param>
        /// <param name="carPart"></param>
        /// <param name="Tel"></param>
        /// <param name="photoBase64"></param>
        public void SetMessage(string carMaster, string carNum, DateTime validTime, string carPart, string Tel, string photoBase64)
        {
            try
            {
                // The display is logged before any label changes, so the entry exists even if a
                // later step throws.
                NoteOperation.WriteNote("操作", "固定车信息显示", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "固定车信息显示:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                lblCarPersonInfo.Text = carMaster;
                lblCarNumInfo.Text = carNum;
                // Only year, month and day are shown, hyphen-separated; the time of day is
                // dropped.
                lblPeriodOfValidityInfo.Text = validTime.ToString("yyyy-MM-dd");
                lblTruckSpaceNumInfo.Text = carPart;
                // lblTelInfo sits in a 0% row and starts hidden, so this text is stored but not
                // seen.
                lblTelInfo.Text = Tel;
                // Only the empty string selects Resources.manager; any other value, null included,
                // goes to Base64StringToImage. picPerson is hidden in a 0% column, so the photo
                // does not show with this layout.
                if ("".Equals(photoBase64))
                {
                    picPerson.BackgroundImage = Resources.manager;
                }
                else
                {
                    picPerson.BackgroundImage = FilesHelper.ImageMutualBase64.Base64StringToImage(photoBase64);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "固定车信息显示：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("固定车信息显示:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 清除月租车信息
        /// </summary>
        public void ClearMessage()
        {
            try
            {
                // Blanks every value label and restores the same default picture SetMessage uses
                // for an empty photo.
                lblCarPersonInfo.Text = "";
                lblCarNumInfo.Text = "";
                lblPeriodOfValidityInfo.Text = "";
                lblTruckSpaceNumInfo.Text = "";
                lblTelInfo.Text = "";
                picPerson.BackgroundImage = Resources.manager;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container on an explicit dispose, then lets the base class
        /// release child controls.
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
        /// tlpBack splits 100% text and 0% photo; tlpMessage has a 120-pixel caption column, a
        /// filling value column, and rows of 25% four times plus a 0% phone row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTruckSpaceNumInfo = new System.Windows.Forms.Label();
            this.lblPeriodOfValidityInfo = new System.Windows.Forms.Label();
            this.lblCarPersonInfo = new System.Windows.Forms.Label();
            this.lblCarPerson = new System.Windows.Forms.Label();
            this.lblTruckSpaceNum = new System.Windows.Forms.Label();
            this.lblPeriodOfValidity = new System.Windows.Forms.Label();
            this.lblCarNum = new System.Windows.Forms.Label();
            this.lblCarNumInfo = new System.Windows.Forms.Label();
            this.lblTelInfo = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.tlpBack = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMessage = new System.Windows.Forms.TableLayoutPanel();
            this.picPerson = new System.Windows.Forms.PictureBox();
            this.tlpBack.SuspendLayout();
            this.tlpMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPerson)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTruckSpaceNumInfo
            // 
            this.lblTruckSpaceNumInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTruckSpaceNumInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblTruckSpaceNumInfo.Location = new System.Drawing.Point(123, 111);
            this.lblTruckSpaceNumInfo.Name = "lblTruckSpaceNumInfo";
            this.lblTruckSpaceNumInfo.Size = new System.Drawing.Size(280, 37);
            this.lblTruckSpaceNumInfo.TabIndex = 86;
            this.lblTruckSpaceNumInfo.Text = "车位号";
            this.lblTruckSpaceNumInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPeriodOfValidityInfo
            // 
            this.lblPeriodOfValidityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPeriodOfValidityInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblPeriodOfValidityInfo.Location = new System.Drawing.Point(123, 74);
            this.lblPeriodOfValidityInfo.Name = "lblPeriodOfValidityInfo";
            this.lblPeriodOfValidityInfo.Size = new System.Drawing.Size(280, 37);
            this.lblPeriodOfValidityInfo.TabIndex = 83;
            this.lblPeriodOfValidityInfo.Text = "0000/00/00 00:00";
            this.lblPeriodOfValidityInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarPersonInfo
            // 
            this.lblCarPersonInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarPersonInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblCarPersonInfo.Location = new System.Drawing.Point(123, 0);
            this.lblCarPersonInfo.Name = "lblCarPersonInfo";
            this.lblCarPersonInfo.Size = new System.Drawing.Size(280, 37);
            this.lblCarPersonInfo.TabIndex = 82;
            this.lblCarPersonInfo.Text = "车主姓名";
            this.lblCarPersonInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarPerson
            // 
            this.lblCarPerson.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCarPerson.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCarPerson.Location = new System.Drawing.Point(17, 0);
            this.lblCarPerson.Name = "lblCarPerson";
            this.lblCarPerson.Size = new System.Drawing.Size(100, 37);
            this.lblCarPerson.TabIndex = 75;
            this.lblCarPerson.Text = "车主姓名：";
            this.lblCarPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTruckSpaceNum
            // 
            this.lblTruckSpaceNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTruckSpaceNum.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTruckSpaceNum.Location = new System.Drawing.Point(17, 111);
            this.lblTruckSpaceNum.Name = "lblTruckSpaceNum";
            this.lblTruckSpaceNum.Size = new System.Drawing.Size(100, 37);
            this.lblTruckSpaceNum.TabIndex = 79;
            this.lblTruckSpaceNum.Text = "车位号：";
            this.lblTruckSpaceNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPeriodOfValidity
            // 
            this.lblPeriodOfValidity.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPeriodOfValidity.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPeriodOfValidity.Location = new System.Drawing.Point(17, 74);
            this.lblPeriodOfValidity.Name = "lblPeriodOfValidity";
            this.lblPeriodOfValidity.Size = new System.Drawing.Size(100, 37);
            this.lblPeriodOfValidity.TabIndex = 77;
            this.lblPeriodOfValidity.Text = "有效期：";
            this.lblPeriodOfValidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarNum
            // 
            this.lblCarNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCarNum.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCarNum.Location = new System.Drawing.Point(17, 37);
            this.lblCarNum.Name = "lblCarNum";
            this.lblCarNum.Size = new System.Drawing.Size(100, 37);
            this.lblCarNum.TabIndex = 74;
            this.lblCarNum.Text = "车牌号码：";
            this.lblCarNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarNumInfo
            // 
            this.lblCarNumInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarNumInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblCarNumInfo.ForeColor = System.Drawing.Color.Red;
            this.lblCarNumInfo.Location = new System.Drawing.Point(123, 37);
            this.lblCarNumInfo.Name = "lblCarNumInfo";
            this.lblCarNumInfo.Size = new System.Drawing.Size(280, 37);
            this.lblCarNumInfo.TabIndex = 87;
            this.lblCarNumInfo.Text = "车牌号码";
            this.lblCarNumInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTelInfo
            // 
            this.lblTelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTelInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblTelInfo.Location = new System.Drawing.Point(123, 148);
            this.lblTelInfo.Name = "lblTelInfo";
            this.lblTelInfo.Size = new System.Drawing.Size(280, 2);
            this.lblTelInfo.TabIndex = 89;
            this.lblTelInfo.Text = "联系方式";
            this.lblTelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTelInfo.Visible = false;
            // 
            // lblTel
            // 
            this.lblTel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTel.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTel.Location = new System.Drawing.Point(3, 148);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(114, 2);
            this.lblTel.TabIndex = 88;
            this.lblTel.Text = "联系方式：";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTel.Visible = false;
            // 
            // tlpBack
            // 
            this.tlpBack.ColumnCount = 2;
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlpBack.Controls.Add(this.tlpMessage, 0, 0);
            this.tlpBack.Controls.Add(this.picPerson, 1, 0);
            this.tlpBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBack.Location = new System.Drawing.Point(0, 0);
            this.tlpBack.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBack.Name = "tlpBack";
            this.tlpBack.RowCount = 1;
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.Size = new System.Drawing.Size(406, 160);
            this.tlpBack.TabIndex = 90;
            // 
            // tlpMessage
            // 
            this.tlpMessage.ColumnCount = 2;
            this.tlpMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMessage.Controls.Add(this.lblCarPerson, 0, 0);
            this.tlpMessage.Controls.Add(this.lblTelInfo, 1, 4);
            this.tlpMessage.Controls.Add(this.lblCarPersonInfo, 1, 0);
            this.tlpMessage.Controls.Add(this.lblTel, 0, 4);
            this.tlpMessage.Controls.Add(this.lblCarNum, 0, 1);
            this.tlpMessage.Controls.Add(this.lblTruckSpaceNumInfo, 1, 3);
            this.tlpMessage.Controls.Add(this.lblCarNumInfo, 1, 1);
            this.tlpMessage.Controls.Add(this.lblTruckSpaceNum, 0, 3);
            this.tlpMessage.Controls.Add(this.lblPeriodOfValidityInfo, 1, 2);
            this.tlpMessage.Controls.Add(this.lblPeriodOfValidity, 0, 2);
            this.tlpMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMessage.Location = new System.Drawing.Point(0, 5);
            this.tlpMessage.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tlpMessage.Name = "tlpMessage";
            this.tlpMessage.RowCount = 5;
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlpMessage.Size = new System.Drawing.Size(406, 150);
            this.tlpMessage.TabIndex = 0;
            // 
            // picPerson
            // 
            this.picPerson.BackgroundImage = Resources.manager;
            this.picPerson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPerson.Location = new System.Drawing.Point(416, 10);
            this.picPerson.Margin = new System.Windows.Forms.Padding(10);
            this.picPerson.Name = "picPerson";
            this.picPerson.Size = new System.Drawing.Size(1, 140);
            this.picPerson.TabIndex = 1;
            this.picPerson.TabStop = false;
            this.picPerson.Visible = false;
            // 
            // UCMonthCarMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpBack);
            this.DoubleBuffered = true;
            this.Name = "UCMonthCarMessage";
            this.Size = new System.Drawing.Size(406, 160);
            this.Load += new System.EventHandler(this.UCMonthCarMessage_Load);
            this.tlpBack.ResumeLayout(false);
            this.tlpMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPerson)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names ending in Info hold values written by SetMessage and ClearMessage; the others are
        /// captions set by Globalization.
        /// </summary>
        private System.Windows.Forms.Label lblTruckSpaceNumInfo;
        private System.Windows.Forms.Label lblPeriodOfValidityInfo;
        private System.Windows.Forms.Label lblCarPersonInfo;
        private System.Windows.Forms.Label lblCarPerson;
        private System.Windows.Forms.Label lblTruckSpaceNum;
        private System.Windows.Forms.Label lblPeriodOfValidity;
        private System.Windows.Forms.Label lblCarNum;
        private System.Windows.Forms.Label lblCarNumInfo;
        private System.Windows.Forms.Label lblTelInfo;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.TableLayoutPanel tlpBack;
        private System.Windows.Forms.TableLayoutPanel tlpMessage;
        private System.Windows.Forms.PictureBox picPerson;

        #endregion
    }
}
