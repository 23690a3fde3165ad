/*
 * Starts the management centre. It first runs a licence or trial check, then loads settings from
 * Common.Ini and the database, then shows the login dialog. After a successful login it loads the
 * system object, runs the main window, and quits that object when the window's message loop ends.
 * A failed check, failed settings load or cancelled login ends the program before anything else is
 * loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ElsaFen.Common.SetEnvironment;
using ElsaFen.UI.ControlsHelp;
using Framework.Global.Enviroment;
using Framework.Language;
using Framework.Premission;
using Framework.Utility;

namespace ElsaFen.UI.Main
{
    /// <summary>
    /// 管理中心程序入口：语言、序列号、环境设置、登录、主窗体
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //语言资源（Resources\Resource{默认语言}.resx）
            ResourcesManagement crm = Language.GetLanguageRes();
            if (!CheckLicense())
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgTrialExpired", "The trial period is over."));
                return;
            }
            //从Common.Ini及数据库加载环境设置
            Enviroment.GetFromINIFile();
            if (!Enviroment.Set())
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgLoadSettingFailed", "The settings could not be read from the database."));
                return;
            }
            using (FrmLogin login = new FrmLogin())
            {
                // Any dialog result other than OK ends the program.
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            //加载系统（数据归档），退出时停止
            ElsaFen.MC.Controlor.Main.main system = new ElsaFen.MC.Controlor.Main.main();
            system.Load();
            try
            {
                Application.Run(new FrmMain());
            }
            finally
            {
                // This runs in finally, so the system object is quit even if the message loop
                // throws.
                system.Quit();
            }
        }

        /// <summary>
        /// 序列号：程序目录下License.lic经checkzklic.dll校验；没有有效序列号时为试用版，试用期从安装日（首次启动日，记于Common.Ini）算起
        /// </summary>
        /// <returns>未过期时为true</returns>
        static bool CheckLicense()
        {
            INI ini = new INI();
            DateTime installDate;
            // A missing or unparsable install date is replaced with today's date and written back,
            // so the trial counts from the first start.
            if (!DateTime.TryParse(ini.Read("Setting", "InstallDate"), out installDate))
            {
                installDate = DateTime.Now.Date;
                ini.Write("Setting", "InstallDate", installDate.ToString("yyyy-MM-dd"));
            }
            GlobaVaribles.LicenseStr = ZKLicense.GetUPK(Path.Combine(INI.AppStartupPath, CommonString.LicenseFile));
            GlobaVaribles.licenseType = ZKLicense.GetLicenseType(GlobaVaribles.LicenseStr, installDate);
            // An ExpiredDate of 0 still passes; only a negative value fails the check.
            return ZKLicense.ExpiredDate >= 0;
        }
    }
}
