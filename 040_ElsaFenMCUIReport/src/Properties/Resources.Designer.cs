namespace ElsaFen.MC.UI.Report.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElsaFen.MC.UI.Report.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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

        public static global::System.Drawing.Bitmap btnConventModel
        {
            get
            {
                object obj = ResourceManager.GetObject("btnConventModel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap btnExport
        {
            get
            {
                object obj = ResourceManager.GetObject("btnExport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap btnPicTool
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPicTool", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Charge_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Charge_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Charge_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Charge_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Charge_TJ_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Charge_TJ_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Charge_TJ_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Charge_TJ_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Defer_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Defer_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Defer_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Defer_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_In_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_In_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_In_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_In_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_InOut_TJ_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_InOut_TJ_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_InOut_TJ_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_InOut_TJ_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Issue_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Issue_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Car_Issue_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Car_Issue_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Discount_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Discount_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Discount_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Discount_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Discount_TJ_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Discount_TJ_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Discount_TJ_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Discount_TJ_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Employee_Information_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Employee_Information_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Employee_Information_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Employee_Information_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Employee_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Employee_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Employee_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Employee_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Financial_Statements_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("Financial_Statements_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Financial_Statements_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("Financial_Statements_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap User_Work_Report
        {
            get
            {
                object obj = ResourceManager.GetObject("User_Work_Report", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap User_Work_Report_b
        {
            get
            {
                object obj = ResourceManager.GetObject("User_Work_Report_b", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
