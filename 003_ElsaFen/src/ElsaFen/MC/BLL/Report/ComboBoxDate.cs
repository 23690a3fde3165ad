/*
 * Supplies DataSets for combo boxes by running fixed SQL text through data access objects that
 * FactoryTC creates when each instance is built. Every query passes an empty Hashtable, so none
 * takes parameters. Only the car type query filters, keeping rows with enable_flag '1' and type
 * '1' and returning code and name. The department, shift and user queries each return one column
 * from every row of their table.
 */
using System.Collections;
using ElsaFen.MC.IDAL;
using System.Data;

namespace ElsaFen.MC.BLL.Report
{
    /// <summary>
    /// 调用 comboboxDate 控件获取数据集
    /// </summary>
    public class ComboBoxDate
    {
        private ICardType idalCarType = FactoryTC.CreateCardType();
        private IUser idalUser = FactoryTC.CreateUser();
        private IDepartment idalDepart = FactoryTC.CreateDepartment();
        private   IBC idalBC  = FactoryTC.CreateBC();
      
        /// <summary>
        /// 获取车辆类型数据集
        /// </summary>
        /// <returns></returns>
        public DataSet CarType()
        {
            string sql = @"SELECT code,name  FROM park_car_type where enable_flag='1' and type ='1'";
            Hashtable ht = new Hashtable();
            return idalCarType.ExecuteDataSet(sql, ht);
        }

        public DataSet Department()
        {
            string sql = @"SELECT name FROM pers_department";
            Hashtable ht = new Hashtable();
            return idalDepart.ExecuteDataSet(sql,ht);
        }
        /// <summary>
        /// 获取班次数据集
        /// </summary>
        /// <returns></returns>
        public DataSet Squad()
        {
            string sql = @"SELECT name
                          FROM park_shift_definition";
            Hashtable ht = new Hashtable();
            return idalBC.ExecuteDataSet(sql, ht);
        }
        /// <summary>
        /// 获取系统操作员数据集
        /// </summary>
        /// <returns></returns>
        public DataSet UserData()
        {
            string sql = @"SELECT username
                          FROM sys_user ";
            Hashtable ht = new Hashtable();
             return idalUser.ExecuteDataSet(sql, ht);
        }
 
      
    }
}
