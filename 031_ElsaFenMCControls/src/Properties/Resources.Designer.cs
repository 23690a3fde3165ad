using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace ElsaFen.MC.Controls.Properties
{
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap add
        {
            get
            {
                object obj2 = ResourceManager.GetObject("add", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap bg_notExist
        {
            get
            {
                object obj2 = ResourceManager.GetObject("bg_notExist", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap cameraLogin
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cameraLogin", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap cameraLoginOut
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cameraLoginOut", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap delete
        {
            get
            {
                object obj2 = ResourceManager.GetObject("delete", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap delete_template
        {
            get
            {
                object obj2 = ResourceManager.GetObject("delete_template", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap excel
        {
            get
            {
                object obj2 = ResourceManager.GetObject("excel", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Find
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Find", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Find1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Find1", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger00
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger00", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger01
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger01", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger02
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger02", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger03
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger03", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger04
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger04", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger05
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger05", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger06
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger06", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger07
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger07", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger08
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger08", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger09
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger09", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger10
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger10", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger11
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger11", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger12
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger12", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger13
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger13", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger14
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger14", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger15
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger15", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger16", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger17
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger17", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger18
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger18", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger19
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger19", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger20
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger20", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger21
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger21", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger22
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger22", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger23
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger23", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger24
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger24", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger25
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger25", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger26
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger26", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger27
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger27", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger28
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger28", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Finger29
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Finger29", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap FingerLeft
        {
            get
            {
                object obj2 = ResourceManager.GetObject("FingerLeft", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap FingerRight
        {
            get
            {
                object obj2 = ResourceManager.GetObject("FingerRight", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap HintPic
        {
            get
            {
                object obj2 = ResourceManager.GetObject("HintPic", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap loadfrom_32x32
        {
            get
            {
                object obj2 = ResourceManager.GetObject("loadfrom_32x32", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap QuestionPic
        {
            get
            {
                object obj2 = ResourceManager.GetObject("QuestionPic", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("ElsaFen.MC.Controls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap save
        {
            get
            {
                object obj2 = ResourceManager.GetObject("save", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCCarCome
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCCarCome", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCCardError
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCCardError", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCCardLittle
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCCardLittle", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCCardNormal
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCCardNormal", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCCardWarn
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCCardWarn", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCDeviceBrushCard
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCDeviceBrushCard", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCDeviceError
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCDeviceError", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCDeviceInvalidCard
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCDeviceInvalidCard", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCDeviceNormal
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCDeviceNormal", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCDeviceUnKnown
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCDeviceUnKnown", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCDeviceWarn
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCDeviceWarn", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCGateClose
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCGateClose", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCGateOpen
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCGateOpen", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCGateUnKnown
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCGateUnKnown", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCPrinterError
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCPrinterError", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCPrinterNormal
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCPrinterNormal", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap TCPrinterWarn
        {
            get
            {
                object obj2 = ResourceManager.GetObject("TCPrinterWarn", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap wait
        {
            get
            {
                object obj2 = ResourceManager.GetObject("wait", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap waitinfo
        {
            get
            {
                object obj2 = ResourceManager.GetObject("waitinfo", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static System.Drawing.Bitmap Warning
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Warning", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }
    }
}
