using System;
using System.IO;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Global.Enviroment;
using NHibernate.Cfg;

namespace DbSetup
{
    /// <summary>
    /// Makes a database ready for the management centre through its own code: the tables of the entity
    /// mappings by DBManager (hbm2ddl update), then, when the database holds no settings row yet, the
    /// default data by SystemInitialization (menus from Menu.xml, settings, admin user and role, car types).
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            string connection = new Configuration().Configure().Properties["connection.connection_string"];
            if (DBManager.BackupDatabase(connection, false, DatabaseKind.PostgreSQL) == null)
            {
                Console.Error.WriteLine("DBManager could not make the tables");
                return 1;
            }
            MenuBLL.LoadMenuFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Menu.xml"));
            MenuBLL.GetFirstMenu();
            if (new SystemSettingBLL().Get().Count == 0)
            {
                SystemInitialization.InitializeSystem();
            }
            int settings = new SystemSettingBLL().Get().Count;
            Console.WriteLine("settings rows: {0}, users: {1}, menus: {2}", settings, new UserBLL().GetUsersCount(), MenuBLL.GetAllMenu().Count);
            return settings == 1 ? 0 : 1;
        }
    }
}
