/*
 * Reads and writes the WeChat total statement table through a factory-made DAL. It queries totals
 * in a time range, checks whether a row already exists for an exact time, and inserts new rows. A
 * caller can use IsExit before calling InsertParkWxAllStatement to avoid duplicates.
 */
using System;
using ElsaFen.MC.IDAL;
using System.Data;
using ElsaFen.Common.Entities;
using System.Collections;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    public class ParkWxAllStatement
    {
        private IParkWxAllStatement tempDal = FactoryTC.CreateParkWxAllStatement();
        public DataSet GetTotalBillData(DateTime BeginDate, DateTime EndDate)
        {
            // Both bounds are inclusive, so rows stamped exactly at BeginDate or EndDate are
            // included.
            string strSql = "  select * from park_wx_totalstatement where  alltime>=@start and alltime <=@end ";
            System.Collections.Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return tempDal.ExecuteDataSet(strSql, ht);
        }
        public bool IsExit(DateTime dateTime)//判断此记录是否已经存在
        {
            string strSql = "  select * from park_wx_totalstatement where  alltime =@dateTime ";
            System.Collections.Hashtable ht = new Hashtable();
            ht.Add("@dateTime", dateTime);
            // Any row with exactly this alltime counts as existing; the check relies on the first
            // result table.
            if (tempDal.ExecuteDataSet(strSql, ht).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        public bool InsertParkWxAllStatement(parkwxallstatement info)//插入所有微信账单信息
        {
            try
            {
                // A null result from Create and any exception are both reported as false, so the
                // caller cannot tell them apart.
                if (tempDal.Create(info) != null) return true;
                else return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
