/*
 * Small static helpers with no shared state: JPEG and Base64 image conversion, local machine
 * identifiers (MAC, IPv4 and machine ID), directory zipping with DotNetZip, and JSON through
 * Newtonsoft.Json.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Ionic.Zip;
using Newtonsoft.Json;

namespace FilesHelper
{
    /// <summary>
    /// 图片与 Base64 字符串互转
    /// </summary>
    public class ImageMutualBase64
    {
        public static string ImgToBase64String(Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Always encodes as JPEG, whatever the source format was, so transparency is not
                // kept.
                img.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Invalid Base64 text makes Convert.FromBase64String throw a FormatException, which is not
        /// caught here.
        /// </summary>
        public static Image Base64StringToImage(string base64)
        {
            // Image.FromStream 需要流在图片使用期间保持打开，所以复制成独立的 Bitmap
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }
    }

    /// <summary>
    /// 本机信息：MAC 地址、本机 IPv4 地址、磁盘（机器）标识
    /// </summary>
    public class LocalMessageHelper
    {
        public static string GetMacAddress()
        {
            // Takes the first non-loopback interface with a 6-byte address in the order the system
            // lists them, whether or not it is up; the bytes print as uppercase hex joined by '-',
            // e.g. "00-1A-2B-3C-4D-5E", and "" is returned if none matches.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
            return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        public static string GetClientLocalIPv4Address()
        {
            // Picks the first non-loopback IPv4 address resolved for the host name.
            IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a =>
                a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
            return ip == null ? "127.0.0.1" : ip.ToString();
        }

        public static string GetDiskID()
        {
            // Linux 上以系统的机器标识代替磁盘序列号
            string idFile = "/etc/machine-id";
            return File.Exists(idFile) ? File.ReadAllText(idFile).Trim() : Environment.MachineName;
        }
    }

    /// <summary>
    /// 压缩整个目录，密码为空时不加密
    /// </summary>
    public class ZipClass
    {
        public static bool ZipAllFile(string dirPath, string zipFile, string password)
        {
            // Any exception while adding or saving is swallowed and reported as false.
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        zip.Password = password;
                    }
                    zip.AddDirectory(dirPath);
                    zip.Save(zipFile);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// JSON 序列化与反序列化
    /// </summary>
    public class JsonHelper
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 反序列化，文本不是该类型的 JSON 时返回默认值
        /// </summary>
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            try
            {
                // Only JsonException is caught, so malformed or mismatched JSON gives null while
                // other exceptions still propagate; the JSON literal null also yields null.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
