/*
 * Shapes a form or control to its background bitmap. Each pixel that doesn't match a key color is
 * added as a 1×1 rectangle to a GraphicsPath, and the Region built from that path becomes the
 * window's shape, so key-colored pixels turn into holes that neither paint nor take clicks. The
 * key is either passed in or read from the pixel at (0, 0). The form overloads also size the form
 * to the image and remove its border, while the control overloads only resize. The four region
 * methods catch any exception and log and upload it instead of rethrowing. LocationOnClient
 * separately sums Location offsets up a control's parent chain.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using Model;

namespace CyriNex
{
    public class BitmapRegion
    {
        /// <summary>
        /// 根据窗体背景色创建区域
        /// </summary>
        /// <param name="form">窗口</param>
        /// <param name="clearControl">透明颜色【必须与背景色一致】</param>
        public static void CreateFormRegion(Form form,Color clearControl)
        {
            try
            {
                // The background image has to be a Bitmap; any other Image type makes this cast
                // throw, which lands in the catch below before the form has been changed at all.
                Bitmap image = (Bitmap)form.BackgroundImage;
                if (form == null || image == null) return;

                form.Width = image.Width;
                form.Height = image.Height;

                form.Width = form.Width;
                form.Height = form.Height;

                // With no border the client area starts at the window's top-left corner, so pixel
                // (j, i) of the background lines up with point (j, i) of the region, which is
                // measured from that corner.
                form.FormBorderStyle = FormBorderStyle.None;

                form.BackgroundImage = (Image)image;   //转换图片背景 

                if (form == null || image == null) return;

                GraphicsPath gp = new GraphicsPath();
                // Rows are the outer loop (i is y) and columns the inner one (j is x), matching
                // GetPixel(x, y). Every pixel is read once, so a 400×300 image costs 120,000
                // GetPixel calls and up to as many rectangles.
                for (int i = 0; i < image.Height; i++)
                {
                    for (int j = 0; j < image.Width; j++)
                    {
                        Color color = image.GetPixel(j, i);
                        // Only red, green and blue are compared in this overload and alpha is
                        // ignored, so a pixel equal to the key in RGB is cut out whatever its
                        // transparency. For key (255, 0, 255), a pixel (255, 0, 254) is kept as a
                        // 1×1 square.
                        if (!(color.B == clearControl.B && color.G == clearControl.G && color.R == clearControl.R))
                        {
                            gp.AddRectangle(new Rectangle(j, i, 1, 1));
                        }
                    }
                }

                // Assigning the region clips painting and hit-testing to the kept pixels; clicks
                // on cut-out pixels go to whatever window lies underneath.
                form.Region = new Region(gp);
            }
            catch (Exception exp)
            {                
                // The failure is logged with class name, method name and stack trace, then
                // reported through the websocket exception upload; the caller sees no exception.
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 根据窗体背景色创建区域
        /// </summary>
        /// <param name="form">窗口</param>
        public static void CreateFormRegion(Form form)
        {
            try
            {
                Bitmap image = (Bitmap)form.BackgroundImage;
                if (form == null || image == null) return;

                form.Width = image.Width;
                form.Height = image.Height;

                // The key is whatever the top-left pixel holds, so that corner has to be
                // background; every other pixel of exactly that color, including ones inside the
                // picture, is cut out too.
                Color colorAtpoint = image.GetPixel(0, 0);//透明颜色

                form.Width = form.Width;
                form.Height = form.Height;

                form.FormBorderStyle = FormBorderStyle.None;

                form.BackgroundImage = (Image)image;   //转换图片背景 

                if (form == null || image == null) return;

                GraphicsPath gp = new GraphicsPath();
                for (int i = 0; i < image.Height; i++)
                {
                    for (int j = 0; j < image.Width; j++)
                    {
                        Color color = image.GetPixel(j, i);
                        // Unlike the overload that takes a color, this one requires all four
                        // channels, alpha included, to match the key before a pixel is cut out.
                        if (!(color.A == colorAtpoint.A && color.B == colorAtpoint.B && color.G == colorAtpoint.G && color.R == colorAtpoint.R))
                        {
                            gp.AddRectangle(new Rectangle(j, i, 1, 1));
                        }
                    }
                }

                form.Region = new Region(gp);
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"  + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 根据控件背景色创建区域
        /// </summary>
        /// <param name="ctl">控件</param>
        /// <param name="clearControl">透明颜色【必须与背景色一致】</param>
        public static void CreateControlRegion(Control ctl, Color clearControl)
        {
            try
            {
                Bitmap image = (Bitmap)ctl.BackgroundImage;
                if (ctl == null || image == null) return;

                // Controls keep their own border style; only their size is set to the image.
                ctl.Width = image.Width;
                ctl.Height = image.Height;
                ctl.Width = ctl.Width;
                ctl.Height = ctl.Height;

                ctl.BackgroundImage = (Image)image;   //转换图片背景 

                if (ctl == null || image == null) return;

                GraphicsPath gp = new GraphicsPath();
                for (int i = 0; i < image.Height; i++)
                {
                    for (int j = 0; j < image.Width; j++)
                    {
                        Color color = image.GetPixel(j, i);
                        // All four ARGB channels must match the passed key. A key built with
                        // Color.FromArgb(255, 0, 255) has alpha 255, so it matches only fully
                        // opaque magenta pixels.
                        if (!(color.A == clearControl.A && color.B == clearControl.B && color.G == clearControl.G && color.R == clearControl.R))
                        {
                            gp.AddRectangle(new Rectangle(j, i, 1, 1));
                        }
                    }
                }

                ctl.Region = new Region(gp);
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 根据控件背景色创建区域
        /// </summary>
        /// <param name="ctl">控件</param>
        public static void CreateControlRegion(Control ctl)
        {
            try
            {
                Bitmap image = (Bitmap)ctl.BackgroundImage;
                if (image == null) { return; }
                // The key is read only after the null check above, because GetPixel on a missing
                // image would throw.
                Color colorAtpoint = image.GetPixel(0, 0);//透明颜色
                if (ctl == null || image == null) return;

                ctl.Width = image.Width;
                ctl.Height = image.Height;
                ctl.Width = ctl.Width;
                ctl.Height = ctl.Height;

                ctl.BackgroundImage = (Image)image;   //转换图片背景 

                if (ctl == null || image == null) return;

                GraphicsPath gp = new GraphicsPath();
                for (int i = 0; i < image.Height; i++)
                {
                    for (int j = 0; j < image.Width; j++)
                    {
                        Color color = image.GetPixel(j, i);
                        if (!(color.A == colorAtpoint.A && color.B == colorAtpoint.B && color.G == colorAtpoint.G && color.R == colorAtpoint.R))
                        {
                            gp.AddRectangle(new Rectangle(j, i, 1, 1));
                        }
                    }
                }

                ctl.Region = new Region(gp);
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 获取控件在顶层窗体中的位置
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static System.Drawing.Point LocationOnClient(Control c)
        {
            // Adds each control's Location, which is relative to its parent's client area, and
            // stops before the top-level control, so the result is a point in the top-level form's
            // client coordinates. A button at (10, 5) inside a panel at (100, 50) on a form gives
            // (110, 55); a control with no parent gives (0, 0).
            System.Drawing.Point p = new System.Drawing.Point(0, 0);

            while (c.Parent != null)
            {
                p.Offset(c.Location);
                c = c.Parent; // move up
            }
            return p;
        }
    }
}
