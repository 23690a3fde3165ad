/*
 * Reads and writes the per-trade WeChat statement table through a factory-made DAL. It returns
 * rows in a time range, tests for an existing trade number, and inserts a new statement. IsExit
 * keyed on tradoutno lets a caller skip trades it has already stored before calling
 * InsertParkWxStatement.
 */
using System;
using ElsaFen.MC.IDAL;
using System.Data;
using ElsaFen.Common.Entities;
using System.Collections;
using ElsaFen.MC.BLL.SystemSetting;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    public class ParkWxStatement
    {
        private IParkWxStatement tempDal = FactoryTC.CreateParkWxStatement();
        public DataSet GetBillData(DateTime BeginDate, DateTime EndDate)
        {
            // The Time range includes both ends.
            string strSql = "  select * from park_wx_statement where  Time>=@start and Time <=@end ";
            System.Collections.Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return tempDal.ExecuteDataSet(strSql, ht);
        }
        public bool IsExit(string outtradeno)//判断此记录是否已经存在
        {
            string strSql = "  select * from park_wx_statement where  tradoutno =@outtradeno ";
            System.Collections.Hashtable ht = new Hashtable();
            ht.Add("@outtradeno", outtradeno);
            // True as soon as one row carries this trade number, whether or not there are more.
            if (tempDal.ExecuteDataSet(strSql, ht).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        public bool InsertParkWxStatement(parkwxstatement info)//插入微信账单信息
        {
            try
            {
                // Returns false both when Create yields null and when it throws.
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
