/*
 * Builds the paths used for captured images: the picture root, temporary capture files in its Temp
 * folder, and dated relative paths for converted JPEGs, which ImageProcess.Process joins onto the
 * root.
 */
using System;
using System.IO;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;

namespace ElsaFen.Common.Image.Process
{
    /// <summary>
    /// 抓拍图片的保存路径
    /// 记录里保存的图片路径是相对于图片根目录（系统设置的图片保存路径）的相对路径，按日期分目录
    /// </summary>
    public static class ImageProcessFun
    {
        /// <summary>
        /// 图片根目录：系统设置的图片保存路径，未设置时为程序目录下的 Image
        /// </summary>
        public static string GetPictureSavePath()
        {
            // Falls back both when no system settings are loaded and when the path is blank; the
            // fallback ends with a separator, so relative paths can be appended directly.
            string path = EnvironmentInfo.CurrentSystemInfo == null ? null : EnvironmentInfo.CurrentSystemInfo.Pic_Save_Path;
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Image") + Path.DirectorySeparatorChar;
            return path;
        }

        /// <summary>
        /// 比对图片（出入场记录图片）的根目录
        /// </summary>
        public static string GetPictureComparePath()
        {
            // Returns the same root as GetPictureSavePath.
            return GetPictureSavePath();
        }

        /// <summary>
        /// 设备抓拍的缓存图片路径（随机生成，不重名）
        /// </summary>
        public static string GetTempPictureSavePath(string ip, int channel, string name = "")
        {
            // Path.Combine works whether or not the root ends with a separator; the folder is
            // created on every call, which does nothing if it already exists.
            string dir = Path.Combine(GetPictureSavePath(), "Temp");
            Directory.CreateDirectory(dir);
            // The name is ip, channel and name, then a millisecond timestamp and six hex
            // characters of a new GUID. With an empty name, the timestamp follows the channel's
            // underscore directly: {ip}_{channel}_{timestamp}_{6 hex}.jpg.
            return Path.Combine(dir, string.Format("{0}_{1}_{2}{3:yyyyMMddHHmmssfff}_{4}.jpg", ip, channel, name, DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6)));
        }

        /// <summary>
        /// Uses the device ID in place of the address, with an empty name.
        /// </summary>
        public static string GetTempPictureSavePath(int deviceID, int channel)
        {
            return GetTempPictureSavePath(deviceID.ToString(), channel);
        }

        /// <summary>
        /// 转存后的JPG图片路径（相对图片根目录）
        /// </summary>
        public static string GetBMP2JPGSavePath(ImageProcessInfo info)
        {
            // Relative result: a yyyyMMdd folder, then InOutType and CarNO run together, an
            // underscore and the time to the millisecond, as <InOutType><CarNO>_<HHmmssfff>.jpg.
            return Path.Combine(DateTime.Now.ToString("yyyyMMdd"), string.Format("{0}{1}_{2:HHmmssfff}.jpg", info.InOutType, info.CarNO, DateTime.Now));
        }
    }
}
