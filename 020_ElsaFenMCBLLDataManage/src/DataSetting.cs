/*
 * Thin wrapper over the shared data-access factory's object: it forwards connection tests,
 * database creation, backup and restore calls and returns their success flags unchanged.
 */
using ElsaFen.MC.IDAL;
using Framework.Utility;
 

namespace ElsaFen.MC.BLL.DataManage
{
    public class DataSetting
    {

        private IDataManage idal = FactoryTC.CreateDataProcess();
        public bool TestConnection()
        {

            return idal.TestConnection();
            

        }
         
              
        public bool CreateDB(string DatabaseName)
        {
            return idal.CreateDataBase(DatabaseName);
        }

 
        public bool DatabaseBackUp(string DatabaseName, string strPath)
        {
           // Only the path is forwarded; the database name argument is not passed to
           // ExecuteBackUp.
           return idal.ExecuteBackUp(strPath);
        }

        public bool DatabaseRestor(string DatabaseName, string strPath)
        {
            // Passes two fixed strings ahead of the caller's database name and path.
            return idal.ExecuteRestore("5432", "Postgres", DatabaseName, strPath);
        }
    }
}
