/*
 * Reads an image into memory so its file stays unlocked, returning null for an empty path or a
 * missing file.
 */
using System.IO;

namespace ElsaFen.Common.Image
{
    /// <summary>
    /// 图片公共方法
    /// </summary>
    public static class fun
    {
        /// <summary>
        /// 读取图片（不占用文件），文件不存在时返回 null
        /// </summary>
        public static System.Drawing.Image getImg(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            // The copy into a new Bitmap is needed because a GDI+ image must keep its stream open;
            // the copy outlives the disposed stream, and the caller owns it and disposes of it.
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (var image = System.Drawing.Image.FromStream(stream))
                return new System.Drawing.Bitmap(image);
        }
    }
}
