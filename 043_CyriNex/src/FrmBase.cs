/*
 * Base form that clips itself to a rounded rectangle and switches on double-buffered painting when
 * it loads. OnPaint rebuilds the clipping region on every paint from four corner pies and five
 * rectangles. DoubleRefresh logs any failure locally and uploads it.
 */
using Controls_ZHW;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using CyriNex.Properties;

namespace CyriNex
{
	public class FrmBase : Form
	{
		/// <summary>
		/// Corner radius in pixels; each corner pie's bounds are 2 * radian square, so 10 gives
		/// 20x20.
		/// </summary>
		private int radian = 10;

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			GraphicsPath path = new GraphicsPath();
			// Top-left quarter circle sweeps 180 to 270 degrees; the other pies cover the
			// remaining corners, and the rectangles fill the edges and centre.
			path.AddPie(0, 0, this.radian * 2, this.radian * 2, 180, 90);
			path.AddPie(0, this.Height - 2 * this.radian, this.radian * 2, this.radian * 2, 90, 90);
			path.AddPie(this.Width - 2 * this.radian, 0, this.radian * 2, this.radian * 2, 270, 90);
			path.AddPie(this.Width - 2 * this.radian, this.Height - 2 * this.radian, this.radian * 2, this.radian * 2, 0, 90);
			path.AddRectangle(new Rectangle(this.radian, 0, this.Width - 2 * this.radian, this.radian));
			path.AddRectangle(new Rectangle(this.radian, this.Height - this.radian, this.Width - 2 * this.radian, this.radian));
			path.AddRectangle(new Rectangle(0, this.radian, this.radian, this.Height - 2 * this.radian));
			path.AddRectangle(new Rectangle(this.Width - this.radian, this.radian, this.radian, this.Height - 2 * this.radian));
			path.AddRectangle(new Rectangle(this.radian, this.radian, this.Width - 2 * this.radian, this.Height - 2 * this.radian));
			// Recomputed on each paint, so the rounded outline follows the current Width and
			// Height.
			base.Region = new Region(path);
		}


		public FrmBase()
		{
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyriNex.FrmBase));
			this.SuspendLayout();
			// 
			// FrmBase
			// 
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmBase";
			this.Load += new System.EventHandler(this.FrmBase_Load);
			this.ResumeLayout(false);

		}

		private void FrmBase_Load(object sender, EventArgs e)
		{
			this.DoubleRefresh();
		}


		/// <summary>
		/// 双缓冲刷新
		/// </summary>
		private void DoubleRefresh()
		{
			try
			{
				// Paints only in WM_PAINT through an off-screen buffer, which reduces flicker.
				this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			}
			catch (Exception fdg)
			{
				// Logs the message, class, method and stack trace before the upload below.
				NoteOperation.WriteNote("异常", "问题说明：" + fdg.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, fdg.StackTrace);
				//socket上传异常记录.
				AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + fdg.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
			}
		}
	}
}
