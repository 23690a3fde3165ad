/*
 * Shows a red message in a white label shaped as a box with cut corners and a small triangle on
 * its top edge, inside a dark control that shows through as a thin outline. ShowMessage does the
 * work: it pads the label to leave room for the triangle and sizes the control from the label. It
 * then clips the label and the control to two matching polygons, the control's one shifted by the
 * label's location and grown by the line width. The Load handler brings the control to the front
 * and sets its first height. Exceptions in ShowMessage are logged and uploaded, not thrown.
 */
using Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace CyriNex
{
    /// <summary>
    /// 弹出提示框，上方有个小三角形指向上一点
    /// </summary>
    public class UCException : UserControl
    {
        /// <summary>
        /// Docked to the top and auto-sized, so its height follows its text and padding; every size
        /// and outline below is measured from it.
        /// </summary>
        private Label lblExceptionInfo;
        /// <summary>
        /// 小三角边的点
        /// 如小三角指向最上面点(x, y - cornerHeigth)，则小三角底边的两个点为（x - cornerWidth / 2, y） , （x + cornerWidth / 2, y） 
        /// 正小三角的底边的两个点距离上面点的横向距离
        /// </summary>
        int cornerSize = 2;
        /// <summary>
        /// 框的线宽
        /// </summary>
        int lineWidth = 1;
        /// <summary>
        /// 小三角高度
        /// 该点距离左上点的纵向距离
        /// </summary>
        int cornerHeigth = 10;
        /// <summary>
        /// 小三角宽度
        /// 该点距离左上点的横向距离
        /// </summary>
        int cornerWidth = 10;
        /// <summary>
        /// 小三角的初始点横向点
        /// </summary>
        int cornerInitPoint = 5;
        /// <summary>
        /// 里面文字的上下间距
        /// </summary>
        int paddingUpBottom = 5;
        /// <summary>
        /// 里面文字的左右间距
        /// </summary>
        int paddingLeftRight = 8;
        private IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCException()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示信息
        /// </summary>
        /// <param name="exceptionMessage"></param>
        public void ShowMessage(string exceptionMessage)
        {
            try
            {
                // The top padding adds the triangle height to the normal gap, so the text starts
                // below the triangle: with the fields as set, the padding is 8 left and right, 15
                // top and 5 bottom.
                lblExceptionInfo.Padding = new Padding(paddingLeftRight, paddingUpBottom + cornerHeigth, paddingLeftRight, paddingUpBottom);
                // An empty message keeps the previous label text and gives a fixed 100 px width;
                // height and both outlines are still recomputed below.
                if ("".Equals(exceptionMessage))
                {
                    this.Width = 100;
                }
                else
                {
                    lblExceptionInfo.Text = exceptionMessage;
                    // Label width plus its left offset plus one line width per side leaves room
                    // for the outline.
                    this.Width = lblExceptionInfo.Width + lblExceptionInfo.Location.X + lineWidth * 2;
                }
                this.Height = lblExceptionInfo.Height + lineWidth * 2;
                //画Label
                GraphicsPath gPath = new GraphicsPath();
                // Label outline in label coordinates, clockwise from the left: each corner is cut
                // by a cornerSize diagonal and the top edge rises to a triangle. With
                // cornerInitPoint 5 and cornerWidth 10, the base runs from x 5 to x 15 at y 10 and
                // the tip is at (10, 0).
                PointF[] pointFList = new PointF[]{
                        new PointF(0, cornerSize + cornerHeigth),                               //左上
                        new PointF(cornerSize, cornerHeigth),                                   //左上
                        new PointF(cornerInitPoint, cornerHeigth),                              //区域计算开始
                        new PointF(cornerInitPoint + cornerWidth / 2, 0),                       //小三角点
                        new PointF(cornerInitPoint + cornerWidth, cornerHeigth),                //区域计算结束
                        new PointF(lblExceptionInfo.Width - cornerSize, cornerHeigth),          //右上
                        new PointF(lblExceptionInfo.Width, cornerSize + cornerHeigth),          //右上
                        new PointF(lblExceptionInfo.Width, lblExceptionInfo.Height - cornerSize),           //右下
                        new PointF(lblExceptionInfo.Width - cornerSize, lblExceptionInfo.Height),             //右下
                        new PointF(cornerSize, lblExceptionInfo.Height),                                      //左下
                        new PointF(0, lblExceptionInfo.Height - cornerSize)                                   //左下
                   };
                gPath.AddLines(pointFList);
                // A Region keeps only the inside of the path, closing it from the last point back
                // to the first, so the white label shows only within this shape.
                lblExceptionInfo.Region = new Region(gPath);

                //画边框
                GraphicsPath pathBorder = new GraphicsPath();
                // The control's outline is the label's one moved by the label location, (1, 1)
                // from the designer, and pushed out by lineWidth, so a band of the dark control
                // background stays visible around the label.
                int locationX = lblExceptionInfo.Location.X;
                int locationY = lblExceptionInfo.Location.Y;
                // With location (1, 1) and lineWidth 1, the triangle tip lands at (11, 0), the top
                // edge at y 10 and the left edge at x 0.
                PointF[] pointBorder = new PointF[]{
                        new PointF(locationX- lineWidth, locationY + cornerSize + cornerHeigth - lineWidth),    //左上
                        new PointF(locationX + cornerSize, locationY +cornerHeigth - lineWidth),                //左上
                        new PointF(locationX + cornerInitPoint, locationY +cornerHeigth - lineWidth),           //区域计算开始
                        new PointF(locationX + cornerInitPoint + cornerWidth / 2, locationY - lineWidth),                    //小三角点
                        new PointF(locationX + cornerInitPoint + cornerWidth, locationY +cornerHeigth - lineWidth),         //区域计算结束
                        new PointF(locationX + lblExceptionInfo.Width - cornerSize + lineWidth, locationY +cornerHeigth - lineWidth),      //右上
                        new PointF(locationX +lblExceptionInfo.Width + lineWidth, cornerSize + locationY+cornerHeigth + lineWidth),      //右上
                        new PointF(locationX +lblExceptionInfo.Width, locationY +lblExceptionInfo.Height - cornerSize + lineWidth),       //右下
                        new PointF(locationX +lblExceptionInfo.Width - cornerSize, locationY +lblExceptionInfo.Height + lineWidth),      //右下
                        new PointF(locationX +cornerSize, locationY +lblExceptionInfo.Height + lineWidth),      //左下
                        new PointF(locationX - lineWidth, locationY +lblExceptionInfo.Height - cornerSize + lineWidth)       //左下
                   };
                pathBorder.AddLines(pointBorder);
                // Clipping the control hides everything outside this outline, so the parent shows
                // through beside the triangle and at the cut corners.
                this.Region = new Region(pathBorder);
            }
            catch (Exception ex)
            {
                // After a failure the control keeps whatever size and regions were set before the
                // exception; the error goes to the local note log with its stack trace, and a
                // short form is uploaded.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Height is set here on first load and again by each ShowMessage call, which also changes
        /// the width and shape. With the designer label of 14 px, the control is 16 px tall.
        /// </summary>
        private void UCException_Load(object sender, EventArgs e)
        {
            // Puts the box above sibling controls it overlaps.
            this.BringToFront();
            // This padding is the band between the control edge and the label where the dark
            // outline shows.
            this.Padding = new Padding(lineWidth);
            this.Height = lblExceptionInfo.Height + lineWidth * 2;
        }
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
            base.Dispose(disposing);
        }
        /// <summary>
        /// 所有控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            lblExceptionInfo = new Label();
            SuspendLayout();
            // 
            // lblExceptionInfo
            // 
            lblExceptionInfo.AutoSize = true;
            lblExceptionInfo.BackColor = Color.White;
            lblExceptionInfo.Dock = DockStyle.Top;
            lblExceptionInfo.Font = new Font("黑体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            lblExceptionInfo.ForeColor = Color.Red;
            lblExceptionInfo.Location = new Point(1, 1);
            lblExceptionInfo.Name = "lblExceptionInfo";
            lblExceptionInfo.Size = new Size(67, 14);
            lblExceptionInfo.TabIndex = 0;
            lblExceptionInfo.Text = "问题描述";
            // 
            // UCException
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            Controls.Add(lblExceptionInfo);
            Margin = new Padding(0);
            Name = "UCException";
            Padding = new Padding(1);
            Size = new Size(104, 24);
            Load += UCException_Load;
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
