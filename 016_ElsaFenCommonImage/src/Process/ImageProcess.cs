/*
 * Stamps a text line onto a captured image and saves it as a JPEG under the picture root. Callers
 * get the one shared instance from GetInstance and pass an ImageProcessInfo. Process reads the
 * source, redraws it on a new bitmap, draws the text through TextStroke.SetStroke and writes the
 * file, all under one lock, so concurrent calls run one at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ElsaFen.Common.Model;

namespace ElsaFen.Common.Image.Process
{
    /// <summary>
    /// 抓拍图片加水印（车牌、设备、出入类型、操作员、时间）后转存为JPG
    /// </summary>
    public class ImageProcess
    {
        /// <summary>
        /// Created once with the type; GetInstance always returns this object, so the lock covers
        /// every caller.
        /// </summary>
        private static readonly ImageProcess instance = new ImageProcess();

        private readonly object obj = new object();

        public static ImageProcess GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 把 ImagePathBMP 加水印后存到 图片根目录 + ImagePathJPG；源图片不存在时不做处理
        /// </summary>
        public void Process(ImageProcessInfo info)
        {
            // A missing source or empty target simply returns, with no error or result for the
            // caller.
            if (string.IsNullOrEmpty(info.ImagePathBMP) || !File.Exists(info.ImagePathBMP) || string.IsNullOrEmpty(info.ImagePathJPG))
                return;
            // Plain concatenation, so the root must end with a separator; the default root from
            // ImageProcessFun.GetPictureSavePath does, and GetBMP2JPGSavePath yields a relative
            // path with a date folder.
            string savePath = ImageProcessFun.GetPictureSavePath() + info.ImagePathJPG;
            lock (obj)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(savePath));
                // The in-memory copy keeps the source file unlocked; GDI+ needs the stream alive
                // while the bitmap is in use, and the using block keeps it open until after
                // saving.
                using (var source = new MemoryStream(File.ReadAllBytes(info.ImagePathBMP)))
                using (var image = new Bitmap(source))
                using (var bmp = new Bitmap(image.Width, image.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Drawing onto a fresh bitmap lets Graphics work even when the source has an
                    // indexed pixel format, which Graphics.FromImage rejects.
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                    StrokeInfo text = new StrokeInfo();
                    // The timestamp is the processing time, not the capture time.
                    text.Text = string.Format("{0}  {1}  {2}  {3}  {4:yyyy-MM-dd HH:mm:ss}", info.CarNO, info.DeviceName, info.InOutType, info.UserName, DateTime.Now);
                    float fontSize;
                    TextStroke.SetStroke(g, new PointF(5, 5), text, image.Width, image.Height, out fontSize);
                    using (var target = File.Create(savePath))
                        bmp.Save(target, ImageFormat.Jpeg);
                }
            }
        }
    }
}
