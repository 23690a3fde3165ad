/*
 * Opens the help file at the topic for the current menu and reads the stored database version.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using System.Windows.Forms;
    using ElsaFen.Common.Entities;
    using ElsaFen.MC.IDAL;

    public class HelperManagement
    {

        private static IParkVer idalVer = FactoryTC.CreateParkVer();

        public static void ShowHelp()
        {
            // Nothing is shown when no menu is current. Only the en-US UI culture selects the _us
            // file; every other culture gets the _cn file, opened at the menu's HelpURL topic,
            // with the path relative to the working directory.
            if (MenuBLL.CurrentMenu != null)
            {
                string lan = System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag;
                switch (lan)
                {
                    case "en-US":
                        Help.ShowHelp(null, "CHM\\ZKParking停车场管理软件用户手册_us.chm", HelpNavigator.Topic, MenuBLL.CurrentMenu.HelpURL);
                        break;

                    default:
                        Help.ShowHelp(null, "CHM\\ZKParking停车场管理软件用户手册_cn.chm", HelpNavigator.Topic, MenuBLL.CurrentMenu.HelpURL);
                        break;
                }

            }
        }

        public static ParkVer GetDataBaseVer()
        {
            return idalVer.Get();
        }
    }
}
