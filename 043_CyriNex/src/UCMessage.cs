/*
 * A message box that sizes itself to its wrapped text, centres itself in its parent, and hides
 * when its text is clicked or, unless kept, after showTime. One instance is reused, and each
 * SetMessageInfo call restarts the timer. When the constructor flag is false, auto-hide is off for
 * that instance whatever isKeep says.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyriNex
{
    /// <summary>
    /// 提示信息框：居中显示在所在窗体上，点击或到时后隐藏
    /// </summary>
    public class UCMessage : UserControl
    {
        private Label lblMessage;
        private Timer tmHide;
        //是否到时自动隐藏
        private bool isAutoHide = true;
        //显示时长（毫秒）
        private int showTime = 3000;

        public UCMessage(bool isAutoHide)
        {
            this.isAutoHide = isAutoHide;
            lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblMessage.ForeColor = Color.White;
            lblMessage.Click += (s, e) => HideMessage();
            tmHide = new Timer();
            // The interval is read from showTime once, here, so changing showTime later does not
            // affect the timer.
            tmHide.Interval = showTime;
            tmHide.Tick += (s, e) => HideMessage();
            BackColor = Color.FromArgb(122, 193, 67);
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(300, 60);
            Name = "UCMessage";
            Controls.Add(lblMessage);
        }

        /// <summary>
        /// 显示信息，isKeep 为 true 时一直显示到点击为止
        /// </summary>
        public void SetMessageInfo(string message, bool isKeep)
        {
            lblMessage.Text = message;
            //宽度不超过所在窗体，放不下时折行
            int maxWidth = Parent == null ? 600 : Parent.ClientSize.Width - 20;
            Size textSize = TextRenderer.MeasureText(message, lblMessage.Font, new Size(maxWidth - 20, 0), TextFormatFlags.WordBreak);
            // Width is clamped between 300 and maxWidth and height is at least 60, each with 20
            // pixels of padding. For example, text measured at 150 by 20 gives a 300 by 60 box. In
            // an 800-wide parent, maxWidth is 780 and text wraps within 760.
            Size = new Size(Math.Min(maxWidth, Math.Max(300, textSize.Width + 20)), Math.Max(60, textSize.Height + 20));
            if (Parent != null)
            {
                Location = new Point((Parent.ClientSize.Width - Width) / 2, (Parent.ClientSize.Height - Height) / 2);
            }
            Visible = true;
            BringToFront();
            // Stopped first so a new message gets the full showTime rather than what was left for
            // the previous one.
            tmHide.Stop();
            if (isAutoHide && !isKeep)
            {
                tmHide.Start();
            }
        }

        private void HideMessage()
        {
            tmHide.Stop();
            Visible = false;
        }
    }
}
