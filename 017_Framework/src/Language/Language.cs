/*
 * Chooses a .resx string table from the executable's config section and the thread's UI culture,
 * loads it into a cached ResourcesManagement, and applies its strings to forms and their controls.
 * The static constructor reads the section first and then builds the main table, because choosing
 * the file name depends on that section. Text lookups and form updates go through the cached
 * table, which ReGetLanguageRes rebuilds. A separate report-preview table is loaded lazily and
 * cached the same way. When a load fails, the error is logged and an empty table takes its place,
 * so lookups return their defaults instead of throwing.
 */
using System;

using System.Configuration;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Framework.Utility;

namespace Framework.Language
{
    /// <summary>
    /// 语言类，读取当前语言及返回相关资源文件
    /// </summary>
    public static class Language
    {
        private static string LanguageSectionName;
        /// <summary>
        /// Stays null when the section is missing or unreadable. GetResourceFileString and
        /// GetCultureInfo both treat null as "use the US defaults".
        /// </summary>
        private static LanguageSection language;
        private static ResourcesManagement crm;
        private static ResourcesManagement reportPriviewcrm;

        //资源管理器
        static Language()
        {
            LanguageSectionName = "ElsaFenTCLanguage";
            language = new LanguageSection();
            crm = null;
            reportPriviewcrm = null;

            // The section must be read before the table is built, because GetResourceFileString
            // reads language to pick the file.
            language = GetLanguageSetting();
            crm = GetLanguageRes();
        }

        /// <summary>
        /// 从配置文件中获取当前语言设置信息，并存入language
        /// </summary>
        private static LanguageSection GetLanguageSetting()
        {
            // Opens the running executable's config file. If the section is missing, GetSection
            // returns null, and a section of another type also becomes null through the as cast.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            LanguageSection section = null;

            try
            {
                section = config.GetSection(Language.LanguageSectionName) as LanguageSection;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                section = null;
            }
            return section;
        }

        /// <summary>
        /// 获取当前语言键和值
        /// </summary>
        /// <returns></returns>
        public static ResourcesManagement GetLanguageRes()
        {
            // The first call, made by the static constructor, fills crm. Later calls return that
            // same table until ReGetLanguageRes replaces it.
            if (crm != null)
            {
                return crm;
            }

            crm = ReGetLanguageRes();
            return crm;
        }


        /// <summary>
        /// 获取当前资源文件
        /// 如当前看配置文件里的值为en
        /// 返回值为"...\\Resource.resx"
        /// </summary>
        /// <param name="additionString">附加文件名,针对不同窗口加载不同的窗体语言</param>
        /// <returns>返回相应resx资源文件</returns>
        private static string GetResourceFileString(string additionString)
        {
            #region 根据传入的参数，加载相应的资源文件，（默认是加载Resource.resx，如果传入ReportPreviewResource,则加载ReportPreviewResource.resx）
            string filepath = additionString;
            // The culture name is compared exactly with each Settings key. For example, with key
            // "fr-FR", value "FR" and prefix "Resource", the result is "ResourceFR".
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            if (language == null)
            {
                // With no config section, the prefix is joined to "US", so "Resource" becomes
                // "ResourceUS".
                return filepath + "US";
            }
            foreach (KeyValueConfigurationElement element in language.Settings)
            {
                if (culture == element.Key)
                {
                    filepath += element.Value;
                    break;
                }
            }
            // When no key matched, filepath still equals the prefix, so the section's default
            // suffix is appended instead.
            if (filepath == additionString)
            {
                filepath += language.DefaultLan;
            }
            return filepath;
            #endregion
        }

        /// <summary>
        /// 按代码取当前语言的文字
        /// </summary>
        public static string GetTextByCode(string code)
        {
            // A code that is not in the table returns an empty string, which is the default of
            // GetString.
            return GetLanguageRes().GetString(code);
        }

        /// <summary>
        /// 根据参数获取相应的语言
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static string GetCultureInfo(string label)
        {
            // This is the reverse of the file lookup: it returns the key whose value, lower-cased,
            // equals label. Since label itself is not lower-cased, "fr" finds "fr-FR" for the
            // value "FR", but "FR" falls back to en-US.
            string culture = "en-US";
            if (language == null)
            {
                return culture;
            }
            foreach (KeyValueConfigurationElement element in language.Settings)
            {
                if (label == element.Value.ToLower())
                {
                    culture = element.Key;
                    break;
                }
            }
            return culture;
        }

        /// <summary>
        /// 读取ReportPreview的语言资源资料
        /// </summary>
        /// <returns></returns>
        public static ResourcesManagement GetReportPreviewLanguageRes()
        {
            if (reportPriviewcrm != null)
            {
                return reportPriviewcrm;
            }

            try
            {
                string culture = Thread.CurrentThread.CurrentUICulture.IetfLanguageTag;
                string filepath = GetResourceFileString("ReportPreviewResource");

                // The file is read from the Resources folder under the application's startup path,
                // for example Resources\ReportPreviewResourceFR.resx.
                reportPriviewcrm = new ResourcesManagement(string.Format("{0}\\Resources\\{1}.resx", Application.StartupPath, filepath));
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);

                // An empty table is cached here too, so later calls skip the load and return
                // strings that fall back to their defaults.
                reportPriviewcrm = new ResourcesManagement();
            }
            return reportPriviewcrm;
        }


        /// <summary>
        /// 在当前窗体上应用语言
        /// </summary>
        /// <param name="cc">Application form control property</param>
        private static void SetLanguage(Control.ControlCollection cc)
        {
            if (crm == null)
            {
                return;
            }
            foreach (Control c in cc)
            {
                // These checks compare exact full type names. Each matched control is skipped
                // together with all of its children, and a subclass under another name is not
                // skipped.
                if (c.GetType().ToString() == "DevExpress.XtraGrid.GridControl")
                { //如果控件类型为DevExpress.XtraGrid.GridControl,因语言风格不一样，所以不刷此控件
                    continue;
                }

                if (c.GetType().ToString() == "DevExpress.XtraEditors.TextEdit")
                {  //如果控件类型为DevExpress.XtraEditors.TextEdit,因语言风格不一样，所以不刷此控件
                    continue;
                }

                if (c.GetType().ToString() == "DevExpress.XtraEditors.PictureEdit")
                {  //如果控件类型为DevExpress.XtraEditors.PictureEdit,因语言风格不一样，所以不刷此控件
                    continue;
                }

                if (c.GetType().ToString() == "DevExpress.XtraEditors.TextBoxMaskBox")
                {    //如果控件类型为DevExpress.XtraEditors.TextBoxMaskBox,因语言风格不一样，所以不刷此控件
                    continue;
                }
                if (c.GetType().ToString() == "DevExpress.XtraEditors.DateEdit")
                {    //如果控件类型为DevExpress.XtraEditors.DateEdit,因语言风格不一样，所以不刷此控件
                    continue;
                }

                // Children are updated before their parent, and the recursion reaches every depth
                // of nesting.
                if (c.HasChildren == true)
                {
                    SetLanguage(c.Controls);
                }
                // ApplyResources looks up "<Name>.Text", or "<Name>.Caption" when the control has
                // no Text property, and leaves the control unchanged when the key is absent. For
                // example, a button named butAdd reads the key butAdd.Text.
                crm.ApplyResources(c, c.Name);
            }
        }

        /// <summary>
        /// 设置当前窗口的语言
        /// </summary>
        /// <param name="frm">当前窗口</param>
        public static void SetFormLanguage(Form frm)
        {
            // The form's own caption is set first from the key "<form name>.Text", and then the
            // method walks its controls.
            crm.ApplyResources(frm, frm.Name);
            SetLanguage(frm.Controls);
        }

        /// <summary>
        /// 获得资源管理对象
        /// </summary>
        /// <returns>资源管理对象</returns> 
        public static ResourcesManagement ReGetLanguageRes()
        {
            try
            {
                string filepath = GetResourceFileString("Resource");

                // This replaces the cache every time it is called, so after a change to
                // CurrentUICulture it loads the matching file. Forms already on screen keep their
                // old text until SetFormLanguage runs on them again.
                crm = new ResourcesManagement(string.Format("{0}\\Resources\\{1}.resx", Application.StartupPath, filepath));
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                // After a failure, the UI culture is forced to en-US, but only for the calling
                // thread.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                crm = new ResourcesManagement();
            }

            return crm;
        }
    }
}
