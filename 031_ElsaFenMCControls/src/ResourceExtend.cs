/*
 * Finds a bitmap among the resource class's static properties by its exact property name, such as
 * "Finger05", returning null when nothing matches.
 */
using System;

namespace ElsaFen.MC.Controls
{
    public class ResourceExtend
    {
        public static System.Drawing.Bitmap GetImage(string fileName)
        {
            ElsaFen.MC.Controls.Properties.Resources resource = new ElsaFen.MC.Controls.Properties.Resources();
            Type type = resource.GetType();
            if (fileName == null) return null;
            // The name match is case-sensitive, and a property that is not a Bitmap, such as
            // Culture, also yields null through the as cast below.
            System.Reflection.PropertyInfo property = type.GetProperty(fileName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (property == null) return null;
            return (property.GetValue(resource, null) as System.Drawing.Bitmap);
        }
    }
}
