/*
 * Looks up a bitmap among the project's resource properties by name, using reflection.
 */
using System;
using System.Reflection;
using System.Drawing;

using ElsaFen.MC.UI.Report.Properties;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 加载资源项
    /// </summary>
    public class ResourceExtend
    {

        public static Bitmap GetImage(string fileName)
        {

            Resources comResource = new Resources();

            Type resType = comResource.GetType();

            // The name must match exactly, case included; an unknown name returns null, and so
            // does a property whose value is not a Bitmap.
            PropertyInfo picture = resType.GetProperty(fileName);

            if (picture == null)
                return null;

            return (picture.GetValue(comResource, null)) as Bitmap;
        }
    }
}
