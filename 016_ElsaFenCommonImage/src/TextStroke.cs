/*
 * Draws text onto a Graphics as an outlined path whose font size comes from the image dimensions
 * rather than from the StrokeInfo font. SetStroke asks GetFontSize for the size, which falls back
 * to the GetSize scale factor for sizes other than three fixed resolutions. It then layers a white
 * outline, the border outline and the fill, and hands the chosen size back through fontSize.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElsaFen.Common.Image
{
    /// <summary>
    /// 图像描边
    /// </summary>
    public static class TextStroke
    {
        /// <summary>
        /// 描边
        /// </summary>
        public static void SetStroke(Graphics G, PointF P, StrokeInfo TextInfo, int width, int height,out float fontSize)
        {
            G.SmoothingMode = SmoothingMode.AntiAlias;//这是消除锯齿


            GraphicsPath objGraphicsPath = new GraphicsPath();//表示一系列连接的直线和曲线

            StringFormat objStringFormat = StringFormat.GenericDefault;//文本的显示操作
            //根据图片大小设定字体大小
            fontSize = GetFontSize(width, height);

            // Only the family and style of TextInfo.TextFont are used here, so the font's own size
            // has no effect.
            objGraphicsPath.AddString(TextInfo.Text,
                    TextInfo.TextFont.FontFamily, (int)TextInfo.TextFont.Style, fontSize, P, objStringFormat);//字符串添加到此GraphicsPath对象中，并指定字体样式及其位置等

            Brush objBrush = new SolidBrush(TextInfo.FontColor);//创建字体的颜色及类型

            // The white outline is drawn first so the border pen and the fill are painted over it.
            Pen clearPen = new Pen(Color.White, 3);
            G.DrawPath(clearPen, objGraphicsPath);

            Pen objPen = new Pen(TextInfo.BorderColor, TextInfo.BorderSize);//创建文字边框颜色及粗细

            G.DrawPath(objPen, objGraphicsPath);//根据创建的GraphicsPath及Pen的颜色和尺寸创建文字的边框
            G.FillPath(objBrush, objGraphicsPath);//根据创建的GraphicsPath和Brush(颜色)创建文字的字体

            objPen.Dispose();
            objBrush.Dispose();
            objGraphicsPath.Dispose();
        }
        /// <summary>
        /// 提供一个缩放系数
        /// </summary>
        private static float GetSize(int width, int height)
        {
            float fsize = 1f;

            // Images narrower than 700 or shorter than 550 keep a factor of 1, so their font stays
            // at 12.
            if (width < 700 || height < 550)
            {
                return fsize;
            }

            float fw = width / 320f;
            float fh = height / 240f;
            // The smaller ratio wins; for 1920x1080, fw is 6 and fh is 4.5, giving 4.5 and a font
            // size of 54.
            fsize = fw > fh ? fh : fw;

            if (fsize < 1f)
            {
                fsize = 1f;
            }
            return fsize;
        }
        /// <summary>
        /// 字体随着图片大小的增加而变大
        /// </summary>
        private static float GetFontSize(int width, int height)
        {
            float fontSize = 12f;

            // Scaling alone would give 704x576 a size of 26.4, and 640x480 a size of 12.
            if (width == 704 && height == 576)
            {
                fontSize = 28f;
            }
            else if (width == 768 && height == 288)
            {
                fontSize = 22f;
            }
            else if (width == 640 && height == 480)
            {
                fontSize = 22f;
            }
            else
            {
                fontSize = 12f * GetSize(width, height);
            }   

            return fontSize;
        }

    }
}
