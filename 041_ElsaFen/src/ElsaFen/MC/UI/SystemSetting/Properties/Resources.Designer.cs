using System.ComponentModel;
using System.Resources;

namespace ElsaFen.MC.UI.SystemSetting.Properties
{
    /// <summary>
    /// 041 的图片资源（Properties/Resources.resx）。属性为 public，ucUserModule.GetImage 按名称反射取图。
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("ElsaFen.MC.UI.SystemSetting.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static System.Drawing.Bitmap Finger00
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger00", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger01
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger01", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger02
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger02", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger03
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger03", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger04
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger04", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger05
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger05", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger06
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger06", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger07
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger07", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger08
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger08", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger09
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger09", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger10
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger10", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger11
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger11", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger12
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger12", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger13
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger13", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger14
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger14", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger15
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger15", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger16", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger17
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger17", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger18
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger18", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger19
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger19", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger20
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger20", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger21
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger21", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger22
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger22", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger23
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger23", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger24", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger25
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger25", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger26
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger26", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger27
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger27", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger28
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger28", resourceCulture); }
        }

        public static System.Drawing.Bitmap Finger29
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Finger29", resourceCulture); }
        }

        public static System.Drawing.Bitmap FingerLeft
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FingerLeft", resourceCulture); }
        }

        public static System.Drawing.Bitmap FingerRight
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FingerRight", resourceCulture); }
        }
    }
}
