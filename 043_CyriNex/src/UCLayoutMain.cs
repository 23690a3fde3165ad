/*
 * Implements a round panel that the user drags with the left mouse button inside its parent, with
 * a right-click menu that picks a 1*1, 2*2 or 3*3 grid. A left press records the screen cursor
 * position and sets isMouseDown. Each move with the button held shifts the panel by the cursor
 * delta, clamps it to the parent and records the position again. A left release clears the flag.
 * Each menu handler logs and uploads an operation note, then calls
 * StaticHelper.m_FrmMain.ucMainView.ConstantLayout with the matching size; every handler catches
 * exceptions, reports them through the same two calls and returns normally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Model;

namespace CyriNex
{
    public class UCLayoutMain : Panel
    {
        public UCLayoutMain()
        {
            // Sets the background to the LayoutMain resource and resizes the panel to that image,
            // replacing the designer's 30x30. The ellipse for Region is built only after that
            // resize, so the visible and clickable area is the ellipse inscribed in the final
            // size. The menu entries 1*1, 2*2 and 3*3 are wired to toolStripMenuItem2_Click,
            // toolStripMenuItem3_Click and toolStripMenuItem4_Click, and the tooltip text comes
            // from LangeHelper under the rightKeyLayout key.
            InitializeComponent();
        }

        #region// 设置UC可拖动

        #region// 组件

        /// <summary>
        /// Assigned as this panel's ContextMenuStrip, so a right click inside the Region opens it;
        /// it is owned by components.
        /// </summary>
        private ContextMenuStrip cmsLayout;
        private ToolStripMenuItem tsmi1_1;
        private ToolStripMenuItem tsmi2_2;
        private ToolStripMenuItem tsmi3_3;
        private ToolTip toolTip1;
        /// <summary>
        /// Owns cmsLayout and toolTip1, and Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region//字段

        /// <summary>
        /// Holds the cursor in screen coordinates at the last drag step. It is replaced after every
        /// move, so each step applies only the movement since the previous one rather than the
        /// total since the press.
        /// </summary>
        private Point mouseDownPosition;
        private bool isMouseDown = false;

        #endregion

        #region//设计代码

        /// <summary>
        /// 设计代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsLayout = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi1_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi2_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsLayout
            // 
            this.cmsLayout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1_1,
            this.tsmi2_2,
            this.tsmi3_3});
            this.cmsLayout.Name = "cmsLayout";
            this.cmsLayout.Size = new System.Drawing.Size(96, 70);
            // 
            // tsmi1_1
            // 
            this.tsmi1_1.Image = global::CyriNex.Properties.Resources.Small_1_1;
            this.tsmi1_1.Name = "tsmi1_1";
            this.tsmi1_1.Size = new System.Drawing.Size(95, 22);
            this.tsmi1_1.Text = "1*1";
            this.tsmi1_1.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // tsmi2_2
            // 
            this.tsmi2_2.Image = global::CyriNex.Properties.Resources.Small_2_2;
            this.tsmi2_2.Name = "tsmi2_2";
            this.tsmi2_2.Size = new System.Drawing.Size(95, 22);
            this.tsmi2_2.Text = "2*2";
            this.tsmi2_2.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // tsmi3_3
            // 
            this.tsmi3_3.Image = global::CyriNex.Properties.Resources.Small_3_3;
            this.tsmi3_3.Name = "tsmi3_3";
            this.tsmi3_3.Size = new System.Drawing.Size(95, 22);
            this.tsmi3_3.Text = "3*3";
            this.tsmi3_3.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // UCLayoutMain
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ContextMenuStrip = this.cmsLayout;
            this.DoubleBuffered = true;
            this.Name = "UCLayoutMain";
            this.Size = new System.Drawing.Size(30, 30);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseUp);
            this.cmsLayout.ResumeLayout(false);
            this.ResumeLayout(false);

            this.BackgroundImage = Properties.Resources.LayoutMain;
            this.Size = Properties.Resources.LayoutMain.Size;
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(new Rectangle(0, 0, this.Width, this.Height));
            this.Region = new Region(gp);
            this.toolTip1.SetToolTip(this, LangeHelper.GetText("rightKeyLayout"));
        }

        #endregion

        #region // 鼠标移动事件

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // 鼠标开始拖动
                    this.isMouseDown = true;
                    this.Cursor = System.Windows.Forms.Cursors.NoMove2D; // 更改鼠标样式
                    // Control.MousePosition is in screen coordinates, whereas e.Location is
                    // relative to this panel, which itself moves during the drag; screen positions
                    // keep the delta independent of that movement.
                    this.mouseDownPosition = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with class name, method name and stack trace, then
                // uploaded, and it is not rethrown.
                NoteOperation
                    .WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions
                    .ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button ends a drag, matching MouseDown; releasing another button
                // leaves isMouseDown set.
                if (e.Button == MouseButtons.Left)
                {
                    // 鼠标结束拖动
                    this.isMouseDown = false;
                    this.Cursor = System.Windows.Forms.Cursors.Default; // 还原鼠标样式
                }
            }
            catch (Exception ex)
            {
                NoteOperation
                    .WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions
                    .ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag confirms the drag began with a left press on this panel, and e.Button
                // confirms the button is still held.
                if (this.isMouseDown && e.Button == MouseButtons.Left)
                {
                    // 计算鼠标坐标偏移量
                    int xNow = Control.MousePosition.X;
                    int yNow = Control.MousePosition.Y;
                    // Gives the delta since the previous step; for example, the cursor moving from
                    // (500,300) to (512,295) gives an offset of (12,-5).
                    int xOffset = xNow - mouseDownPosition.X;
                    int yOffset = yNow - mouseDownPosition.Y;

                    // 偏移量加上自己坐标=新的坐标
                    int x = this.Location.X + xOffset;
                    // 范围 x>=0 && x<=窗体的宽度-自己的宽度
                    x = x < 0 ? 0 : x;
                    // Keeps the panel between 0 and Parent.Width - Width. For example, with a
                    // parent 800 wide and a panel 60 wide, a Location.X of 730 plus 12 gives 742,
                    // which is clamped to 740.
                    x = x > this.Parent.Width - this.Width ? this.Parent.Width - this.Width : x;
                    int y = this.Location.Y + yOffset;
                    y = y < 0 ? 0 : y;
                    y = y > this.Parent.Height - this.Height ? this.Parent.Height - this.Height : y;
                    this.Location = new Point(x, y); // 最后在改变坐标位置

                    // 每次移动完毕后将鼠标坐标还原到初始状态
                    mouseDownPosition = new Point(xNow, yNow);
                }
            }
            catch (Exception ex)
            {
                NoteOperation
                    .WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions
                    .ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion

        #endregion

        #region// 右键菜单点击

        /// <summary>
        /// 右键菜单点击-1*1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // Logging and upload happen before the layout call, so the note is recorded even
                // when ConstantLayout throws.
                NoteOperation
                    .WriteNote("操作", "监测1*1", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions
                   .OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "监测1*1:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Passes the grid size shown in the menu text, here 1 by 1. StaticHelper.m_FrmMain
                // and its ucMainView must already exist; otherwise the call throws and ends in the
                // catch below.
                StaticHelper.m_FrmMain.ucMainView.ConstantLayout(1, 1);
            }
            catch (Exception ex)
            {
                NoteOperation
                    .WriteNote("异常", "监测1*1：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions
                    .ExceNoteUpLoad_JSon(new ExceptionNoteVO("监测1*1:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 右键菜单点击-2*2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Does the same as the 1*1 handler except for the label text and the 2 by 2 size
            // passed to ConstantLayout.
            try
            {
                NoteOperation
                    .WriteNote("操作", "监测2*2", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions
                   .OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "监测2*2:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                StaticHelper.m_FrmMain.ucMainView.ConstantLayout(2, 2);
            }
            catch (Exception ex)
            {
                NoteOperation
                    .WriteNote("异常", "监测2*2：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions
                    .ExceNoteUpLoad_JSon(new ExceptionNoteVO("监测2*2:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 右键菜单点击-3*3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation
                    .WriteNote("操作", "监测3*3", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions
                   .OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "监测3*3:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                StaticHelper.m_FrmMain.ucMainView.ConstantLayout(3, 3);
            }
            catch (Exception ex)
            {
                NoteOperation
                    .WriteNote("异常", "监测3*3：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions
                    .ExceNoteUpLoad_JSon(new ExceptionNoteVO("监测3*3:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #region// 使用非托管资源

        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which covers cmsLayout and toolTip1; base.Dispose
            // then handles the panel itself and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
