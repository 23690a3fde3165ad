/*
 * Business layer for vehicle exit records and their charge rows in park_parking_meter. It builds
 * report SQL for daily charge totals, daily entry and exit flow, and charge detail, choosing
 * between an MSSQL dialect and a to_char-based dialect by ServerType, and passes named parameters
 * to the data-access objects in a Hashtable. It also saves and cancels exits: saving an existing
 * charge saves its exit record first and may then delete matching entry records. Cancelling
 * deletes the charge, then the exit and a paired entry row, and then restores the car's backed-up
 * fee. The constructor loads the newest 10000 exit and charge rows into lists that two lookup
 * methods search in memory, and reLoadData refreshes those lists.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.Common;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Model.Enum;
using Framework.ModelBase;
using Framework.DBAccess;
using ElsaFen.MC.BLL.SystemSetting;
using System.Linq;
namespace ElsaFen.MC.BLL.DeviceRecord
{
    using ServerType = Framework.ModelBase.ServerType;

    /// <summary>
    /// 出场记录
    /// </summary>
    public class RecordOut
    {
        /// <summary>
        /// Data access for exit records, created by FactoryTC; it also runs the raw report SQL and
        /// the delete statements aimed at other tables.
        /// </summary>
        IRecordOut tempDal = FactoryTC.CreateRecordOut();
        /// <summary>
        /// Data access for charge rows in park_parking_meter.
        /// </summary>
        IRecordMeter tempMeter = FactoryTC.CreateRecordMeter();
        /// <summary>
        /// In-memory list of the newest exit records, highest id first; only
        /// GetParkRecordOutByTimeAndCarNo reads it.
        /// </summary>
        List<park_recordout> park_RecordOut = null;
        /// <summary>
        /// Matching in-memory list of charge rows, read only by GetParkRecordChargeByTimeAndCarNo.
        /// </summary>
        List<park_parking_meter> park_RecordMeter = null;
        /// <summary>
        /// Used by UpdateDefault to find a car's fee entry and restore it.
        /// </summary>
        private Framework.DBAccess.BaseDAL<ParkCarNOInfo> idalCarno = new Framework.DBAccess.BaseDAL<ParkCarNOInfo>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public RecordOut()
        {
            //脱机数据加载进来
            park_RecordOut = tempDal.GetEntitiesTop(" from park_recordout order by id desc ", 10000).ToList();
            // Ordering by id desc before taking 10000 keeps the newest rows, so an older record
            // beyond that count is never found by the in-memory lookups.
            park_RecordMeter = tempMeter.GetEntitiesTop(" from park_parking_meter order by id desc ", 10000).ToList();
        }

        #region
        /// <summary>
        /// 重新加载数据;刷表
        /// </summary>
        public void reLoadData()
        {
            // Replaces both lists with fresh queries under the same limits as the constructor;
            // batch adds and saves do not touch the lists, so only this refresh makes their rows
            // visible to the in-memory lookups.
            park_RecordOut = tempDal.GetEntitiesTop(" from park_recordout order by id desc ", 10000).ToList();
            park_RecordMeter = tempMeter.GetEntitiesTop(" from park_parking_meter order by id desc ", 10000).ToList();
        }
        #endregion 

        #region 批量添加脱机车辆
        /// <summary>
        /// 批量添加Entity
        /// </summary>
        /// <param name="listRecordOut">对象集合</param>
        /// <returns>true Or flase</returns>
        public bool BatchAddEntity(List<object> listRecordOut)
        {
            // Passes the list straight to the exit-record data access and returns its result.
            return tempDal.BatchAddEntity(listRecordOut);
        }
        #endregion

        #region 批量添加脱机计费数据
        /// <summary>
        /// 批量添加脱机计费数据
        /// </summary>
        /// <param name="listParkMeter">脱机计费数据集</param>
        public bool BatchAddParkMeter(List<object> listParkMeter)
        {
            // Same as BatchAddEntity, but for charge rows.
            return tempMeter.BatchAddEntity(listParkMeter);
        }
        #endregion

        #region 车辆收费统计
        /// <summary>
        /// 车辆收费统计
        /// </summary>
        /// <param name="BeginDate">按天统计 开始日期</param>
        /// <param name="EndDate">按天统计 结束日期</param>
        public DataTable GetReportChargeTJ(string Operator, DateTime BeginDate, DateTime EndDate, ServerType serverType)
        {
            string sql = string.Empty;
            // MSSQL builds the day key with CONVERT style 23 (yyyy-mm-dd); the other branch uses
            // to_char with the same shape, so both compare against the yyyy-MM-dd strings bound
            // below.
            if (serverType == ServerType.MSSQL)
            {
                // The aliases are not in column order: charge1 is receivable, charge2 relief,
                // charge3 discount and charge4 received. The where test on r.parkid drops charge
                // rows with no joined exit record, because their parkid is null.
                sql = @"SELECT r.parkid, CONVERT(varchar(20), check_out_time, 23) as tjdate,   
                               r.user_id,p.name as parkname,u.username ,
                               sum( m.receivable_amount) as charge1,sum(m.discount_amount) as charge3,
                               sum(m.relief_amount) as charge2,sum(m.receive_amount) as charge4 
                          FROM park_parking_meter m
                              left join park_recordout r on r.id=m.check_out_id
                              left join park_parking_lot p on r.parkid=p.id
                              left join sys_user u on u.id=r.user_id
                          where r.parkid>0 and  CONVERT(varchar(20), r.check_out_time, 23)>= @start and  CONVERT(varchar(20), r.check_out_time, 23) <= @end";
                // A blank or whitespace-only operator means all users; the same test guards the
                // parameter add below, so the SQL text and the Hashtable stay in step.
                if (!String.IsNullOrEmpty(Operator.Trim()))
                {
                    sql = sql + " and u.username=@operator";
                }

                sql += " group by CONVERT(varchar(20), r.check_out_time, 23),r.parkid,r.user_id,p.name,u.username order by tjdate ";
            }
            else
            {
                sql = @"SELECT r.parkid,  to_char(r.check_out_time,'yyyy-MM-dd') as TJDate,   
                               r.user_id,p.name as ParkName,u.username ,
                               sum( m.receivable_amount) as charge1,sum(m.discount_amount) as charge3,
                               sum(m.relief_amount) as charge2,sum(m.receive_amount) as charge4 
                          FROM park_parking_meter m
                              left join park_recordout r on r.id=m.check_out_id
                              left join park_parking_lot p on r.parkid=p.id
                              left join sys_user u on u.id=r.user_id
                          where r.parkid>0 and to_char(r.check_out_time,'yyyy-MM-dd')>= @start and to_char(r.check_out_time,'yyyy-MM-dd') <= @end  ";
                if (!String.IsNullOrEmpty(Operator.Trim()))
                {
                    // The base text ends in spaces, so the appended "and" needs no leading space
                    // here.
                    sql = sql + "and u.username=@operator";
                }

                sql += " group by to_char(r.check_out_time,'yyyy-MM-dd'),r.parkid,r.user_id,p.name,u.username order by TJDate ";

            }
            Hashtable ht = new Hashtable();
            // Bounds are bound as yyyy-MM-dd strings, which sort in day order, so the comparison
            // keeps every day from start through end, both inclusive, whatever the time parts of
            // the arguments.
            ht.Add("@start", BeginDate.ToString("yyyy-MM-dd"));
            ht.Add("@end", EndDate.ToString("yyyy-MM-dd"));
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                ht.Add("@operator", Operator);
            }

            // Only the first table of the result is returned.
            return tempDal.ExecuteDataSet(sql, ht).Tables[0];
        }

        /// <summary>
        /// 车辆收费统计(按车场名称过滤)
        /// </summary>
        public DataSet NewGetReportChargeTJ(string Operator, DateTime BeginDate, DateTime EndDate)
        {
            // Same aggregation as GetReportChargeTJ, but always in the to_char form, and the
            // Operator argument filters on park name rather than user name.
            string sql = @"SELECT r.parkid,  to_char(r.check_out_time,'yyyy-MM-dd') as TJDate,   
                               r.user_id,p.name as ParkName,u.username ,
                               sum( m.receivable_amount) as charge1,sum(m.discount_amount) as charge3,
                               sum(m.relief_amount) as charge2,sum(m.receive_amount) as charge4 
                          FROM park_parking_meter m
                              left join park_recordout r on r.id=m.check_out_id
                              left join park_parking_lot p on r.parkid=p.id
                              left join sys_user u on u.id=r.user_id
                          where r.parkid>0 and to_char(r.check_out_time,'yyyy-MM-dd')>=@start and to_char(r.check_out_time,'yyyy-MM-dd') <=@end  ";
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                sql = sql + " and p.name =@operator";
            }

            sql += " group by to_char(r.check_out_time,'yyyy-MM-dd'),r.parkid,r.user_id,p.name,u.username order by TJDate ";
            Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate.ToString("yyyy-MM-dd"));
            ht.Add("@end", EndDate.ToString("yyyy-MM-dd"));
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                ht.Add("@operator", Operator);
            }

            // Returns the whole DataSet, unlike GetReportChargeTJ.
            return tempDal.ExecuteDataSet(sql, ht);
        }
        #endregion

        #region 按天统计进场/出场车流量

        /// <summary>
        /// 按天统计进场/出场车流量
        /// </summary>
        /// <param name="BeginDate">按天统计 开始日期</param>
        /// <param name="EndDate">按天统计 结束日期</param>
        public DataSet GetReportInOut(DateTime BeginDate, DateTime EndDate, ServerType servertype)
        {
            string sql = string.Empty;
            if (servertype == ServerType.MSSQL)
            {
                // Outflow is counted from charge rows by charge day and inflow from entry records
                // by entry day. The charge side drives the left join, so a day with entries but no
                // charges is absent, and a day with charges but no entries has a null inflow.
                sql = @"   select b.tjdate,a.inflow,b.outflow from  

                          (select CONVERT(varchar(20), charge_time, 23) as tjdate, count(1) as outflow from park_parking_meter group by CONVERT(varchar(20), charge_time, 23)) b
                          left join
                          (select CONVERT(varchar(20), check_in_time, 23) as tjdate, count(1) as inflow from park_park_recordin group by CONVERT(varchar(20), check_in_time, 23)) a
                          on a.tjdate=b.tjdate
                          where  b.tjdate>=@start and b.tjdate <=@end ";
            }
            else {
                sql = @"   select b.TJDate,a.InFlow,b.OutFlow from  

                              (select to_char(charge_time,'yyyy-MM-dd') as TJDate, count(1) as OutFlow from park_parking_meter group by TJDate) b
                              left join
                              (select to_char(check_in_time,'yyyy-MM-dd') as TJDate, count(1) as InFlow from park_park_recordin group by TJDate) a
                              on a.TJDate=b.TJDate
                              where  b.TJDate>=@start and b.TJDate <=@end ";
            
            }


            // Both branches alias the outer day column through b, so one order clause serves both.
            sql += " order by b.TJDate ";


            Hashtable ht = new Hashtable();
            // Same string bounds as the charge report, compared with the grouped day keys.
            ht.Add("@start", BeginDate.ToString("yyyy-MM-dd"));
            ht.Add("@end", EndDate.ToString("yyyy-MM-dd"));

            return tempDal.ExecuteDataSet(sql, ht);
        }
        #endregion

        #region 出场记录查询
        public DataSet GetReportData(string EmployID, string CarNO, DateTime BeginDate, DateTime EndDate)
        {
            // Returns one row per charge row, with its exit record, park, car type, operator,
            // registered plate and entry record joined in; the left joins keep charges whose
            // related rows are missing.
            string sql = @" SELECT m.id, r.parkid, r.car_number, r.card_number, r.channel_out_name, m.charge_time, 
                               r.photo_path_out, r.channel_out_id, r.channel_state, r.event_type, 
                               r.workstationip, r.remark,  r.register_type,i.check_in_time, i.channel_in_name,
                               r.user_id,p.name as ParkName,t.name as CarTypeName,u.username ,m.charging_type,m.payment_method,
                               m.receivable_amount,m.discount_amount,m.relief_amount,m.receive_amount
                          FROM park_parking_meter m
                              left join park_recordout r on r.id=m.check_out_id
                              left join park_parking_lot p on r.parkid=p.id
                              left join park_car_type t on t.id=r.register_type
                              left join sys_user u on u.id=r.user_id
                              left join park_car_number c on c.car_number=r.car_number
                             left join park_park_recordin i on i.id=m.check_in_id
                          where m.charge_time>=@start and m.charge_time <=@end ";

            // The Hashtable is created before the person filter so that BuildInParameters can add
            // its parameters to it.
            Hashtable ht = new Hashtable();
            if (!String.IsNullOrEmpty(EmployID))
            {
                // EmployID is a comma-separated list of person ids, matched through
                // park_car_number by plate; a list with no non-blank item yields in(NULL), which
                // matches no row.
                sql = sql + " and c.person_id in(" + BuildInParameters(EmployID, "@pid", ht) + ")";
            }

            if (!String.IsNullOrEmpty(CarNO.Trim()))
            {
                // Plate filter as a contains-match: the bound value below wraps the trimmed text
                // in % signs, so "123" matches any plate holding those characters in a row.
                sql = sql + " and r.car_number like @carno";
            }

            sql += " order by m.charge_time, m.id ";


            // Bounds are bound as DateTime values, so unlike the daily reports they compare exact
            // instants of charge_time.
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            if (!String.IsNullOrEmpty(CarNO.Trim()))
            {
                ht.Add("@carno", "%" + CarNO.Trim() + "%");
            }

            return tempDal.ExecuteDataSet(sql, ht);
        }

        /// <summary>
        /// 按固定车查询出场收费及会员信息
        /// </summary>
        public DataTable ManyCarGetReportData(string Name, string Number, string CarTypecom, string Operator, DateTime BeginDate, DateTime EndDate, ServerType serverType)
        {
            // Returns charge rows for vehicles whose car type id is outside 1 to 4, with the
            // owning person's pin and names joined through the registered plate. Because t.id is
            // tested in the where clause, rows without a matching car type drop out too, since NOT
            // IN on a null id is not true.
            string sql = @" SELECT
	M . ID,
	r.parkid,
	r.car_number,
	r.card_number,
	r.channel_out_name,
	M .charge_time,
	r.photo_path_out,
	r.channel_out_id,
	r.channel_state,
	r.event_type,
	r.workstationip,
	r.remark,
	r.register_type,
	i.check_in_time,
	i.channel_in_name,
	r.user_id,
	P . NAME AS ParkName,
	T . NAME AS CarTypeName,
	u.username,
	M .charging_type,
	M .payment_method,
	M .receivable_amount,
	M .discount_amount,
	M .relief_amount,
	M .receive_amount,
  pp.pin,
  pp.name,
  pp.last_name
FROM
	park_parking_meter M
LEFT JOIN PUBLIC .park_recordout r ON r. ID = M .check_out_id
LEFT JOIN park_parking_lot P ON r.parkid = P . ID
LEFT JOIN park_car_type T ON T . ID = r.register_type
LEFT JOIN sys_user u ON u. ID = r.user_id
LEFT JOIN park_car_number C ON C .car_number = r.car_number
LEFT JOIN pers_person pp on pp.id=c.person_id
LEFT JOIN park_park_recordin i ON i. ID = M .check_in_id

WHERE
	m.charge_time>=@start and m.charge_time <=@end  and t.id not in(1,2,3,4) ";

            // Each optional filter is appended only for non-blank input, and the matching
            // parameter is added further down under the same test.
            if (!String.IsNullOrEmpty(Number.Trim()))
            {
                sql = sql + " and r.car_number like @carno";
            }

            if (!String.IsNullOrEmpty(Name.Trim()))
            {
                // The person name must match exactly, unlike the plate, which is a contains-match.
                sql = sql + " and  pp.name=@name";
            }
            if (!String.IsNullOrEmpty(CarTypecom.Trim()))
            {
                sql = sql + " and t.name=@cartype";
            }
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                sql = sql + " and u.username=@operator";
            }

            sql += " order by m.charge_time, m.id ";
            Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            if (!String.IsNullOrEmpty(Number.Trim()))
            {
                ht.Add("@carno", "%" + Number.Trim() + "%");
            }
            if (!String.IsNullOrEmpty(Name.Trim()))
            {
                ht.Add("@name", Name);
            }
            if (!String.IsNullOrEmpty(CarTypecom.Trim()))
            {
                ht.Add("@cartype", CarTypecom);
            }
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                ht.Add("@operator", Operator);
            }
            // The query qualifies park_recordout with the PUBLIC schema; for MSSQL the text
            // "PUBLIC ." is stripped, so the table name stands alone.
            if (serverType == ServerType.MSSQL)
                sql = sql.Replace("PUBLIC .", "");

            return tempDal.ExecuteDataSet(sql, ht).Tables[0];
        }

        /// <summary>
        /// 出场记录查询
        /// </summary>
        /// <param name="EmployID">员工ID</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        public DataTable NewGetReportData(string EmployID, string Number, string CarTypecom, string Operator, DateTime BeginDate, DateTime EndDate)
        {
            

            // Same query as GetReportData, with car type and operator filters added, and only the
            // first table returned.
            string sql = @" SELECT m.id, r.parkid, r.car_number, r.card_number, r.channel_out_name, m.charge_time, 
                               r.photo_path_out, r.channel_out_id, r.channel_state, r.event_type, 
                               r.workstationip, r.remark,  r.register_type,i.check_in_time, i.channel_in_name,
                               r.user_id,p.name as parkname,t.name as cartypename,u.username ,m.charging_type,m.payment_method,
                               m.receivable_amount,m.discount_amount,m.relief_amount,m.receive_amount
                          FROM park_parking_meter m
                              left join park_recordout r on r.id=m.check_out_id
                              left join park_parking_lot p on r.parkid=p.id
                              left join park_car_type t on t.id=r.register_type
                              left join sys_user u on u.id=r.user_id
                              left join park_car_number c on c.car_number=r.car_number
                             left join park_park_recordin i on i.id=m.check_in_id
                          where m.charge_time>=@start and m.charge_time <=@end ";

            Hashtable ht = new Hashtable();
            if (!String.IsNullOrEmpty(EmployID))
            {
                sql = sql + " and c.person_id in(" + BuildInParameters(EmployID, "@pid", ht) + ")";
            }

            if (!String.IsNullOrEmpty(Number.Trim()))
            {
                sql = sql + " and r.car_number like @carno";
            }

            if (!String.IsNullOrEmpty(CarTypecom.Trim()))
            {
                sql = sql + " and t.name=@cartype";
            }
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                sql = sql + " and u.username=@operator";
            }

            sql += " order by m.charge_time, m.id ";
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            if (!String.IsNullOrEmpty(Number.Trim()))
            {
                ht.Add("@carno", "%" + Number.Trim() + "%");
            }
            if (!String.IsNullOrEmpty(CarTypecom.Trim()))
            {
                ht.Add("@cartype", CarTypecom);
            }
            if (!String.IsNullOrEmpty(Operator.Trim()))
            {
                ht.Add("@operator", Operator);
            }

            return tempDal.ExecuteDataSet(sql, ht).Tables[0];
        }

        private static string BuildInParameters(string values, string prefix, Hashtable ht)
        {
            List<string> names = new List<string>();
            foreach (string item in values.Split(','))
            {
                string value = item.Trim();
                if (value.Length == 0) continue;
                // Names come from the count already added, so skipped blanks leave no gaps in the
                // numbering.
                string name = prefix + names.Count;
                long number;
                // Numeric items are bound as long so they compare as numbers; anything else is
                // bound as a string.
                if (long.TryParse(value, out number)) ht.Add(name, number); else ht.Add(name, value);
                names.Add(name);
            }
            // With no usable item, "NULL" keeps the IN clause valid while matching nothing.
            return names.Count == 0 ? "NULL" : string.Join(",", names);
        }
        #endregion

        #region 查询车场监控数据记录
        public DataSet GetReportDataMonitor(int UserID, string CarNO, DateTime BeginDate, DateTime EndDate)
        {
            // The monitor view adds exit time, entry photo and the r.f_* columns, and excludes
            // rows without an exit park.
            string sql = @" SELECT m.id, r.parkid, r.car_number, r.card_number, r.channel_out_name, m.charge_time, 
                               r.photo_path_out, r.channel_out_id, r.channel_state, r.event_type, r.check_out_time,
                               r.workstationip, r.remark,  r.register_type, i.photo_path_in,
                               r.user_id,p.name as ParkName,t.name as CarTypeName,u.username ,m.charging_type,
                               m.receivable_amount,m.discount_amount,m.relief_amount,m.receive_amount,r.f_id,r.f_name,r.f_sex,r.f_addr,r.f_verified,r.f_photo
                          FROM park_parking_meter m
                              left join park_recordout r on r.id=m.check_out_id
                              left join park_parking_lot p on r.parkid=p.id
                              left join park_car_type t on t.id=r.register_type
                              left join sys_user u on u.id=r.user_id
                              left join park_car_number c on c.car_number=r.car_number
                              left join park_park_recordin i on i.id=m.check_in_id
                          where r.parkid is not null and  m.charge_time>=@start and m.charge_time <=@end ";
            // A UserID of 0 or less means all operators; the int is written into the SQL text
            // directly.
            if (UserID > 0)
            {
                sql = sql + " and r.user_id= " + UserID;
            }

            // The plate filter applies only when the raw text is longer than three characters:
            // "AB1" is ignored and "AB12" filters. The length test uses the untrimmed text, while
            // the bound pattern uses the trimmed one.
            bool filterCarNO = !String.IsNullOrEmpty(CarNO.Trim()) && CarNO.Length > 3;
            if (filterCarNO)
            {
                sql = sql + " and r.car_number like @carno";
            }

            // Sorts newest exits first, unlike the other detail queries, which sort by charge
            // time.
            sql += " order by r.check_out_time desc ";
            Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            if (filterCarNO)
            {
                ht.Add("@carno", "%" + CarNO.Trim() + "%");
            }

            return tempDal.ExecuteDataSet(sql, ht);
        }
        #endregion

        #region 根据车牌号码获取出场记录信息
        /// <summary>
        /// 根据车牌号码获取出场记录信息
        /// </summary>
        public park_recordout GetRecordOutByCarNO(int ParkID, string CarNO)
        {
            try
            {
                
                // Object query with :name parameters; it matches only exit records with status 1
                // in the given park and with exactly this plate.
                string sql = " from park_recordout r where r.ParkID=:ParkID and  r.status=1 and r.car_number=:Carno";
                Hashtable ht = new Hashtable();
                ht.Add("ParkID", ParkID);
                ht.Add("Carno", CarNO);
                // Returns the first match, or null when there is none; any exception is logged and
                // also gives null.
                return tempDal.GetEntities(sql,ht).FirstOrDefault();
            }
            catch (Exception ex) { Framework.Utility.WriteException.Write (ex); return null; }
        }
        #endregion

        #region 查询用户本日已收费金额
        /// <summary>
        /// 获取用户本日已收费金额（统计）
        /// </summary>
        /// <param name="UserID">User ID</param>
        public decimal GetUserCharge4(int UserID)
        {
            // Delegates to the data layer, where the day's total is computed.
            return tempDal.GetUserCharge4(UserID);
        }
        #endregion

        #region 查询本日免费放行车辆数(按用户)
        /// <summary>
        /// 获取本日免费放行车数
        /// </summary>
        /// <param name="UserID">User ID</param>
        public int GetFreeOutByUserID(int UserID)
        {
            // Passes the current workstation name and the CarExitManualOpen entry type, so the
            // data layer counts that kind of exit for this station.
            return tempDal.GetFreeOutByUserID(UserID, EnvironmentInfo.CurrentWorkStationName, (int)enumDeviceEntryType.CarExitManualOpen);
        }
        #endregion

        #region 查询本日手动开门次数(按用户)
        /// <summary>
        /// 本日手动开门次数
        /// </summary>
        public int GetOpenHandByUserID(int UserID)
        {
            // Same pattern as GetFreeOutByUserID, using the ManualGateOpening entry type.
            return tempDal.GetOpenHandByUserID(UserID, EnvironmentInfo.CurrentWorkStationName, (int)enumDeviceEntryType.ManualGateOpening);
        }
        #endregion

        #region 修改park_recordout数据
        public bool UpdateRecordOut(park_recordout info)
        {
            // Creates or updates an exit record by id: a missing row, or one whose id is 0, is
            // created, otherwise the row is updated. Exceptions are logged and give false.
            try
            {
                park_recordout model = tempDal.GetEntity(info.id);
                if (model == null || model.id == 0)
                {
                    // A create counts as success when the data layer returns a non-null object.
                    return (tempDal.Create(info) != null);
                }
                else
                {
                    return tempDal.Update(info);
                }
            }
            catch (Exception ex) { Framework.Utility.WriteException.Write (ex); return false; }
        }
        #endregion

        #region 保存计费数据
        /// <summary>
        /// 保存计费数据
        /// </summary>
        public bool UpdateRecordMeter(park_parking_meter info)
        {
            try
            {
                bool result = false;
                // A charge with id 0 is created as new; in this branch its exit record is not
                // saved here.
                if (info == null || info.id == 0)
                {
                    result= (tempMeter.Create(info) != null);
                }
                else
                {
                    // For an existing charge, the exit record is saved first through
                    // UpdateRecordOut; the value kept is the result of the charge update.
                    result = UpdateRecordOut(info.Park_recordout);
                    result = tempMeter.Update(info);
                }

                // Only Payment and CarChargingManualRelease exits clear entry records; other entry
                // types leave park_park_recordin untouched.
                if (info.Park_recordout.DeviceEntryType == enumDeviceEntryType.Payment || info.Park_recordout.DeviceEntryType == enumDeviceEntryType.CarChargingManualRelease)
                {
                    //缴费后，删掉入场数据
                    //parkid,carno;
                    //收费是付款后进记录，但是脱机收费是进场后记录

                    try
                    {
                        // A null or empty plate skips the delete, since the pattern would
                        // otherwise be just "%%" and match every plate in the park.
                        if (info.Park_recordout.car_number == null || info.Park_recordout.car_number == "") return result;
                        // Removes entry rows of this park with status 1 and channel_state 3 whose
                        // plate contains the exit plate; the park id comes from the charge row.
                        string sql = @"delete  from park_park_recordin where parkid=:parkid 
                                            and car_number like :carno and status=1 and channel_state=3";
                        Hashtable ht = new Hashtable();
                        ht.Add("parkid", info.ParkID);
                        ht.Add("carno", "%" + info.Park_recordout.car_number + "%");
                        // Failures here are logged by the inner catch and do not change the
                        // returned result.
                        tempDal.CreateSQLQuery(sql, ht);
                    }
                    catch (Exception ex) { Framework.Utility.WriteException.Write (ex); }
                }
                return result;
            }
            catch
            {
                // Any other exception gives false without logging.
                return false;
            }
        }
        #endregion

        #region 取消开门 按收费打折后金额显示
        /// <summary>
        /// 取消开门 
        /// </summary>
        public bool CancelOpenGate(park_parking_meter info)
        {
            // Cancelling undoes an exit in order: the charge row is deleted first, and only if
            // that succeeds are the exit record removed, its paired entry row removed and the
            // car's fee restored.
            try
            {
                bool result = tempMeter.Delete(info);
                if (result) 
                {
                    tempDal.Delete(info.Park_recordout);
                    // The paired entry row is the one written at the exit moment on the exit
                    // channel: its check-in time equals the exit's check-out time, its entry
                    // channel id equals the exit channel id, and its channel_state is 5.
                    string sql = @"delete from park_park_recordin where car_number=:carno and check_in_time=:intime and channel_state=5 and channel_in_id=:channelid";
                    Hashtable ht = new Hashtable();
                    ht.Add("carno", info.Park_recordout.car_number);
                    ht.Add("intime", info.Park_recordout.check_out_time);
                    ht.Add("channelid", info.Park_recordout.channel_out_id);
                    tempDal.CreateSQLQuery(sql, ht);
                    
                    // Restores the backed-up fee and period for the same exit time and plate; the
                    // returned object is not used.
                    UpdateDefault(info.Park_recordout .check_out_time,info.Park_recordout.car_number );
                }
                return result;
            }
            catch
            {
                // Any exception, including one raised after the charge was deleted, returns false.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 取消收费后 按收费打折后金额显示
        /// </summary>
        public ParkCarNOInfo UpdateDefault(DateTime Outtime, string CarNO)
        {
            try
            {
                // Formatting and reparsing drops fractions of a second, so a time ending in 30.750
                // seconds becomes 30 seconds and can then equal the stored OutTime.
                Outtime = Convert.ToDateTime(Outtime.ToString("yyyy-MM-dd HH:mm:ss"));
                // FindAll loads every row, and the filter then runs in memory; a match needs the
                // plate and the truncated exit time to be equal.
                var PCI = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO && v.OutTime == Outtime);
                if (PCI != null && PCI.CarNo != "")
                {
                    // Copies the backup fields back over the current fee and period, then writes
                    // the row.
                    PCI.ChargeFee = PCI.ChargeFeeBak;
                    PCI.PeriodTime = PCI.PeriodTimeBak;
                    idalCarno.Update(PCI);
                }
                // Returns null when nothing matched; an exception instead returns a new empty
                // object after logging.
                return PCI;
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return new ParkCarNOInfo();
            }
          
        }


        /// <summary>
        /// 根据车牌 ，出场时间过滤
        /// </summary>
        /// <param name="outTime">出场时间</param>
        /// <param name="carNo">车牌号码</param>
        public park_recordout GetParkRecordOutByTimeAndCarNo(DateTime outTime, string carNo)
        {
            try
            {
                // Searches only the in-memory list, with exact equality on exit time and plate;
                // List.Find gives null when nothing matches.
                park_recordout parkRecord = park_RecordOut.Find(r => r.check_out_time == outTime && r.car_number == carNo);
                   
                return parkRecord;
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return new park_recordout();
            }
        }


        /// <summary>
        /// 根据收费时间 ，收费金额过滤
        /// </summary>
        /// <param name="ChargeTime">收费时间</param>
        /// <param name="Money">收费金额</param>
        public park_parking_meter GetParkRecordChargeByTimeAndCarNo(DateTime ChargeTime, double Money)
        {
            try
            {
                // Same in-memory search over charge rows, keyed on exact charge time and received
                // amount rather than on a plate.
                park_parking_meter parkRecord = park_RecordMeter.Find(r => r.charge_time == ChargeTime && r.receive_amount==Money);
                   
                return parkRecord;
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return new park_parking_meter();
            }
        }

        /// <summary>
        /// 根据订单号（停车流水号）获取计费记录
        /// </summary>
        /// <param name="Parkingserial">停车流水号</param>
        public List<park_parking_meter> GetParkRecordChargeByOutTradeSerial(string Parkingserial)
        {
            Hashtable ht = new Hashtable();
            // A null serial is bound as an empty string, and results are ordered by id ascending.
            ht.Add("OutTradNo", Parkingserial ?? "");
            return tempMeter.GetEntities(" from park_parking_meter m where m.OutTradNo=:OutTradNo order by m.id", ht).ToList();
        }

        /// <summary>
        /// 删除同一入场记录下同一订单状态的计费记录
        /// </summary>
        public int DeleteParkRecordChargeByInidAndorderstate(park_parking_meter info)
        {
            // Deletes every charge row that shares this row's entry id and order state, the stored
            // copy of this row included; the returned count comes from CreateSQLQuery.
            string sql = "delete from park_parking_meter where check_in_id=:inid and orderstate=:orderstate";
            Hashtable ht = new Hashtable();
            ht.Add("inid", info.check_in_id);
            ht.Add("orderstate", info.OrderState);
            return tempMeter.CreateSQLQuery(sql, ht);
        }

        /// <summary>
        /// 根据脱机记录号获取出场记录，车牌为空时不按车牌过滤
        /// </summary>
        public park_recordout GetTCCarOutByOfflineID(int ParkID, string CarNO, int OfflineID)
        {
            string hql = " from park_recordout r where r.ParkID=:ParkID and r.offlineid=:OfflineID";
            Hashtable ht = new Hashtable();
            ht.Add("ParkID", ParkID);
            ht.Add("OfflineID", OfflineID);
            // The plate condition is added only for a non-empty plate, so an empty one matches any
            // plate.
            if (!string.IsNullOrEmpty(CarNO))
            {
                hql += " and r.car_number=:CarNO";
                ht.Add("CarNO", CarNO);
            }
            // With several matches, the record with the highest id is returned; null when there is
            // none.
            return tempDal.GetEntities(hql + " order by r.id desc", ht).FirstOrDefault();
        }
    }
}
