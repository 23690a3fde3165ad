/*
 * Input for image stamping and path building: source and target paths, plate and vehicle
 * attributes, device, direction and user names, bAlarmPlate and bFakePlate, and a rectangle.
 * ImageProcess.Process reads the two paths, CarNO, DeviceName, InOutType and UserName, and
 * GetBMP2JPGSavePath reads InOutType and CarNO.
 */
using System;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 抓拍图片加水印、转存所需的信息
    /// </summary>
    [Serializable]
    public class ImageProcessInfo
    {
        public string ImagePathBMP { get; set; }
        public string ImagePathJPG { get; set; }
        public string CarNO { get; set; }
        public string Color { get; set; }
        public string AutoLogos { get; set; }
        public string VehicleType { get; set; }
        public string DeviceName { get; set; }
        public string InOutType { get; set; }
        public string UserName { get; set; }
        public bool bAlarmPlate { get; set; }
        public bool bFakePlate { get; set; }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }
}
