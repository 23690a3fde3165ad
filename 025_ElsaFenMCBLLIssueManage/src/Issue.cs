/*
 * Business logic for parking authorizations. Report methods build SQL over park_authorize or
 * park_level_record, append optional filters, and pass named values in a Hashtable to the data
 * object's ExecuteDataSet. Lookups run entity queries through GetEntities and return IssueManage
 * or park_car_number objects. Add, Edit, Delete and Defer write an event log entry through
 * EventLogBLL and then persist through the IIssue data object. Add and Defer also create an
 * IssueManageRecord history row after the main write succeeds. Exceptions in Add, Edit and
 * GetByCarNO are written with WriteException.Write and become -1 or a default entity instead of
 * being rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IBIZ;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.BLL.IssueManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    ///<summary>
    ///智能化管理系统：停车管理(授权管理） 业务实现方法库 Issue
    ///</summary>
    public class Issue : IIssueManage
    {
        /// <summary>
        /// FactoryTC creates these data objects once per instance. dalIssueManage serves
        /// authorizations and raw SQL, dalIssueManageRec stores history records, and idal looks up
        /// car numbers.
        /// </summary>
        private IIssue dalIssueManage = FactoryTC.CreateIssue();
        private IIssueRecord dalIssueManageRec = FactoryTC.CreateIssueRecord();
        private IParkCarNumber idal = FactoryTC.CreateParkCarNumber();
        /// <summary>
        /// GetAll(string) overwrites this with its unsorted query result on each call.
        /// </summary>
        private List<IssueManage> lst = new List<IssueManage>();

        /// <summary>
        /// Reduces a comma-separated id string to integers joined by commas so they can be placed
        /// inside an IN(...) clause. Each part is trimmed of spaces and single quotes and kept only
        /// if int.TryParse succeeds. For example "'12', 7,abc" yields "12,7". If no part parses,
        /// the result is an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<string> list = new List<string>();
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                    list.Add(id.ToString());
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// Reports authorizations whose register_time lies between BeginDate and EndDate, both ends
        /// included. Left joins keep a row even when its car type, person or department is missing,
        /// while only rows with a car_number_id are returned. CarNO must not be null because Trim
        /// is called on it.
        /// </summary>
        public DataSet GetReportData(string EmployID
            , string CarNO
            , DateTime BeginDate
            , DateTime EndDate)
        {
            string sql = @" select a.id, a.register_time,a.strat_time,a.end_time,a.debt 
                            ,e.name as first_name,e.last_name,d.name as deptname,b.car_number
                            ,t.name as cartypename 
                            from park_authorize a 
                            left join park_car_number b on a.car_number_id=b.id 
                            left join park_car_type t on a.car_type_id=t.id
                            left join pers_person e on b.person_id=e.id
                            left join pers_department d on e.dept_id=d.id
                            where a.car_number_id is not null  and a.register_time>=@start and a.register_time <=@end ";
            // Each key carries the @ prefix exactly as it appears in the SQL text.
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            
            if (!string.IsNullOrEmpty(EmployID))
            {
                // The ids are written into the text rather than bound as parameters, after
                // ToIdList has cut them down to integers.
                sql += " and e.id in(" + ToIdList(EmployID) + ")";
            }
            if (!string.IsNullOrEmpty(CarNO.Trim()))
            {
                sql += " and b.car_number like @carNo";
                // The % on both sides makes this a substring match on the plate, so "A12" also
                // finds "XA123".
                ht.Add("@carNo", "%" + CarNO.Trim() + "%");
            }
           
            // ORDER BY has to follow every WHERE condition, so it is appended only after all
            // optional filters. The date values can be added afterwards because the Hashtable is
            // keyed by name, not position.
            sql+= " order by a.id,a.register_time ";

            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return dalIssueManage.ExecuteDataSet(sql, ht);
        }

        /// <summary>
        /// Runs the same query as GetReportData, adds parking_lot, and returns only the first
        /// table. symbol is inserted by string.Format between e.name and e.last_name to form one
        /// name column, so it must be an SQL operator or fragment. With "+" the column becomes
        /// e.name + e.last_name. It goes into the text unbound.
        /// </summary>
        public DataTable NewGetReportData(string EmployID
            , string CarNO
            , DateTime BeginDate
            , DateTime EndDate, string CarName, string CarType, string symbol)
        {
            string sql = string.Format(@" select a.id, a.register_time,a.strat_time,a.end_time,a.debt 
                            ,e.name {0} e.last_name as name,d.name as deptname,b.car_number,b.parking_lot
                            ,t.name as cartypename 
                            from park_authorize a 
                            left join park_car_number b on a.car_number_id=b.id 
                            left join park_car_type t on a.car_type_id=t.id
                            left join pers_person e on b.person_id=e.id
                            left join pers_department d on e.dept_id=d.id
                            where a.car_number_id is not null  and a.register_time>=@start and a.register_time <=@end ", symbol);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            if (!string.IsNullOrEmpty(EmployID))
            {
                sql += " and e.id in(" + ToIdList(EmployID) + ")";
            }
            if (!string.IsNullOrEmpty(CarNO.Trim()))
            {
                sql += " and b.car_number like @carNo";
                ht.Add("@carNo", "%" + CarNO.Trim() + "%");
            }

            if (!string.IsNullOrEmpty(CarType.Trim()))
            {
                // The car type must equal t.name exactly; no wildcards are added here.
                sql += " and t.name=@carType";
                ht.Add("@carType", CarType);
            }
            if (!string.IsNullOrEmpty(CarName.Trim()))
            {
                // The filter uses the same combined expression as the selected name column, so
                // CarName must be the whole combined name as symbol builds it, not just a first or
                // last name.
                sql += string.Format(@" and (e.name {0} e.last_name)=@carName", symbol);
                ht.Add("@carName", CarName);
            }
            sql += " order by a.id,a.register_time ";

            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            // Tables[0] is the single result set of the one SELECT.
            return dalIssueManage.ExecuteDataSet(sql, ht).Tables[0];
        }

        /// <summary>
        /// Reports history rows from park_level_record by create_time instead of authorizations by
        /// register_time. The authorization is joined by car_number_id only to reach the car type.
        /// The person is joined from l.person_id directly, so the person and plate filters test the
        /// history row's own columns.
        /// </summary>
        public DataSet GetReportDataDefer(string EmployID
            , string CarNO
            , DateTime BeginDate
            , DateTime EndDate)
        {
            string sql = @" SELECT l.id, l.create_operator, l.create_time, l.person_name, 
                            l.car_number, l.card_number, l.operate_type, l.debt, l.start_time, 
                            l.end_time,e.name as first_name,e.last_name,d.name as deptname
                            ,t.name as cartypename 
                        FROM park_level_record l
			                left join  park_authorize a on a.car_number_id=l.car_number_id
                            left join park_car_number b on a.car_number_id=b.id 
                            left join park_car_type t on a.car_type_id=t.id
                            left join pers_person e on l.person_id=e.id
                            left join pers_department d on e.dept_id=d.id 
                            where l.car_number_id is not null  and l.create_time>=@start and l.create_time <=@end ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            
            if (!string.IsNullOrEmpty(EmployID))
            {
                sql += " and l.person_id in(" + ToIdList(EmployID) + ")";
            }
            if (!string.IsNullOrEmpty(CarNO.Trim()))
            {
                sql += " and l.car_number like @carNo";
                ht.Add("@carNo", "%" + CarNO.Trim() + "%");
            }
            sql += " order by l.id,l.create_time ";

            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return dalIssueManage.ExecuteDataSet(sql, ht);
        }

        /// <summary>
        /// Extends GetReportDataDefer with a combined name column named fullname (built with symbol
        /// as in NewGetReportData). It adds exact-match filters for car type, department name and
        /// operator, and returns only the first table.
        /// </summary>
        public DataTable NewGetReportDataDefer(string EmployID
            , string CarNO
            , DateTime BeginDate
            , DateTime EndDate, string CarName, string CarType, string Department, string Operator, string symbol)
        {
            string sql = string.Format(@" SELECT l.id, l.create_operator, l.create_time, l.person_name, 
                            l.car_number, l.card_number, l.operate_type, l.debt, l.start_time, 
                            l.end_time,e.name {0} e.last_name as fullname,d.name as deptname
                            ,t.name as cartypename 
                        FROM park_level_record l
			                left join  park_authorize a on a.car_number_id=l.car_number_id
                            left join park_car_number b on a.car_number_id=b.id 
                            left join park_car_type t on a.car_type_id=t.id
                            left join pers_person e on l.person_id=e.id
                            left join pers_department d on e.dept_id=d.id 
                            where l.car_number_id is not null  and l.create_time>=@start and l.create_time <=@end ", symbol);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            if (!string.IsNullOrEmpty(EmployID))
            {
                sql += " and l.person_id in(" + ToIdList(EmployID) + ")";
            }
            if (!string.IsNullOrEmpty(CarNO.Trim()))
            {
                sql += " and l.car_number like @carNo";
                ht.Add("@carNo", "%" + CarNO.Trim() + "%");
            }

            if (!string.IsNullOrEmpty(CarType.Trim()))
            {
                sql += " and t.name=@carType";
                ht.Add("@carType", CarType);
            }
            if (!string.IsNullOrEmpty(CarName.Trim()))
            {
                sql += string.Format(" and e.name {0} e.last_name=@carName", symbol);
                ht.Add("@carName", CarName);
            }
            if (!string.IsNullOrEmpty(Department.Trim()))
            {
                // Matches the department by its exact name through the person's dept_id.
                sql += " and d.name=@department";
                ht.Add("@department", Department);
            }

            if (!string.IsNullOrEmpty(Operator.Trim()))
            {
                // Compared with create_operator as stored in the record. Records created by Add
                // store CurrentLoginUserName there.
                sql += " and l.create_operator=@operator";
                ht.Add("@operator", Operator);
            }
            sql += " order by l.id,l.create_time ";

            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return dalIssueManage.ExecuteDataSet(sql, ht).Tables[0];
        }

        /// <summary>
        /// 通过车牌号码获取授权信息
        /// </summary>
        /// <returns>IssueManage对象</returns>
        public IssueManage GetByCarNO(string CarNO)
        {
            // Example: GetByCarNO("") takes the null-car branch below and returns the first
            // authorization without a car, or null if there is none.
            string sql;
            try
            {
                // The fetch join loads park_device_areaList in the same query, and distinct drops
                // the duplicate roots that join produces. CarNO is bound unchanged, so without %
                // in it the LIKE acts as an exact match.
                sql = "select  distinct r from  IssueManage r  left join fetch r.park_device_areaList where r.ParkCarNO.car_number like :CarNO ";
                Hashtable ht = new Hashtable();
                ht.Add("CarNO", CarNO);

                // An empty plate switches to the authorization that has no car attached. Add, Edit
                // and Delete log such an entry as 临时车. The parameters become null because that
                // query has none.
                if (CarNO == "")
                {
                    sql = "select  distinct r from  IssueManage r left join fetch r.park_device_areaList  where r.ParkCarNO is null ";
                    ht = null;
                }
                // FirstOrDefault gives null when no row matches. Only an exception leads to the
                // empty entity below.
                IssueManage info = dalIssueManage.GetEntities(sql, ht).FirstOrDefault();
                return info;
            }
            catch (Exception ex)
            {
                // After the error is written, the method falls through and returns a new, empty
                // IssueManage instead of null.
                WriteException.Write(ex);
            }
            return new IssueManage();
        }
        /// <summary>
        /// 返回所有在卡的所有车（在卡有效期内）
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllCarNOMonth()
        {
            return dalIssueManage.GetAllCarNOMonth();
        }
        /// <summary>
        /// 按车号进行查询
        /// </summary>
        /// <param name="Name_NO_CarNO">车号</param>
        /// <returns>IssueManage对象</returns>
        public List<IssueManage> GetByFilter(string Name_NO_CarNO)
        {
            // Uses the same LIKE semantics as GetByCarNO, so callers add their own wildcards.
            // Unlike GetByCarNO, it does not fetch the device areas eagerly and it returns every
            // match.
            string sql = "select  distinct r from  IssueManage r   where r.ParkCarNO.car_number like :CarNO ";
            Hashtable ht = new Hashtable();
            ht.Add("CarNO", Name_NO_CarNO);
            return dalIssueManage.GetEntities(sql, ht).ToList();
        }

        //根据endtime 返回park_authorize的相应数据
        public DataSet GetParkAuthorize(string endtime)
        {
            // Matches end_time exactly, so only authorizations ending at that instant are
            // returned.
            string sql = @"select m.end_time as endtime ,p.car_number as number,per.name as name,per.id as perid from park_authorize m left join park_car_number p on p.id=m.car_number_id left join pers_person per on p.person_id=per.id  where m.end_time=@endtime";
            Hashtable ht = new Hashtable();
            // Convert.ToDateTime parses using the current culture and throws FormatException for
            // text it cannot read.
            ht.Add("@endtime", Convert.ToDateTime(endtime));
            return dalIssueManage.ExecuteDataSet(sql, ht);
        }
        

        /// <summary>
        /// 根据车牌号返回延期的信息
        /// </summary>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public DataTable GetDefer(string CarNO)
        {
            return new DataTable();
        }

        /// <summary>
        /// 根据车牌号码判断车牌是否存在
        /// </summary>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public park_car_number GetPersonCarNO(string CarNO)
        {
            // SingleOrDefault returns null when no car has this plate and throws
            // InvalidOperationException when more than one does.
            string hql = @"from park_car_number where car_number=:CarNO";
            Hashtable ht = new Hashtable();
            ht.Add("CarNO", CarNO);
            return idal.GetEntities(hql, ht).SingleOrDefault();
        }

        /// <summary>
        /// 返回所有车辆车牌
        /// </summary>
        /// <returns></returns>
        public List<park_car_number> GetPersonCarNOALL()
        {
            return dalIssueManage.GetPersonCarNOALL();
        }
        #region 基类方法
        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="ListCarInfo"></param>
        /// <param name="IssueRecord"></param>
        /// <returns></returns>
        public bool AddBach(List<IssueManage> ListCarInfo, IssueManageRecord IssueRecord)
        {
            // Adds each entry through Add in list order and returns false at the first entry that
            // does not return a positive result. Entries saved before it are not undone here. An
            // empty list returns true.
            foreach (var info in ListCarInfo)
            {
                int result = Add(info);
                if (result <= 0)
                    return result > 0;
            }
            return true;
        }
        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <returns>是否删除成功</returns>
        public int Delete(IssueManage Info)
        {
            // A null or unsaved entity (id <= 0) gets -1 without reaching the data layer.
            if (Info == null || Info.id <= 0)
                return -1;
            bool result = dalIssueManage.Delete(Info);
            // The log entry is written only after a successful delete. It names the plate, or 临时车
            // when no car is linked.
            if (result)
                ElsaFen.MC.BLL.SystemSetting.EventLogBLL.CreateLog(Info.GetType().ToString(), "删除", string.Format("删除授权信息 (车主姓名:{0})操作员:{1}", Info.ParkCarNO == null ? "临时车" : Info.ParkCarNO.car_number, ElsaFen.MC.BLL.SystemSetting.LoginManagement.CurrentLoginUserName));
            return result ? 1 : -1;
        }

        /// <summary>
        /// 返回所有实体
        /// </summary>
        /// <returns>实体列表</returns>
        public List<IssueManage> GetAll(string Filter)
        {
            // Loads every authorization that has a car, together with its device areas, then sorts
            // in memory by the employee pin and then by plate. The sort dereferences
            // ParkCarNO.employee, so every returned car needs an employee.
            string sql = @" select  distinct i from  IssueManage i left join fetch i.park_device_areaList  
                                where  i.ParkCarNO is not null";
            lst = dalIssueManage.GetEntities(sql, null).ToList();
            List<IssueManage> lst1 = lst.OrderBy(a => a.ParkCarNO.employee.pin).ThenBy(a => a.ParkCarNO.car_number).ToList();
            return lst1;
        }

        /// <summary>
        /// 返回所有实体
        /// </summary>
        /// <returns>实体列表</returns>
        public List<IssueManage> GetAll()
        {
            // Returns FindAll's result with no eager fetch, no car filter and no sorting, unlike
            // GetAll(string).
            return dalIssueManage.FindAll().ToList();
        }

        /// <summary>
        /// 返回ID指定的实体
        /// </summary>
        /// <returns>实体对象</returns>
        public IssueManage GetByID(int ID)
        {
            // ID is an int, so the concatenation adds only digits and a sign. The result is null
            // when nothing matches or the data layer returns null.
            string hql = " select  distinct i from  IssueManage i left join fetch i.park_device_areaList  where  i.id=" + ID;
            IList<IssueManage> lst = dalIssueManage.GetEntities(hql, null);
            if (lst != null)
            {
                return lst.FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 单个返回，条件成立，返回第一个对象，否则，返回null
        /// </summary>
        /// <returns>第一个实体对象</returns>
        public IssueManage GetFirst(string Filter)
        {
            return new IssueManage();
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public int Add(IssueManage Info)
        {
            try
            {
                // The log entry is written before the save, so it is recorded even when the save
                // later fails.
                ElsaFen.MC.BLL.SystemSetting.EventLogBLL.CreateLog(Info.GetType().ToString(), "增加", string.Format("增加授权信息 (车主姓名:{0}) 操作员:{1}", Info.ParkCarNO == null ? "临时车" : Info.ParkCarNO.car_number, ElsaFen.MC.BLL.SystemSetting.LoginManagement.CurrentLoginUserName));
                int result = -1;
                // Builds the history row before branching. It is null when the authorization has
                // no car, and then only the authorization itself is saved.
                IssueManageRecord IssueModel = getIssueRecordModel(Info);
                // An id of 0 marks a new entity. Any other id goes to Edit, which writes its own
                // 修改 log entry after this 增加 entry.
                if (Info.id == 0)//新增
                {
                    // The record is created only when the authorization create returned non-null.
                    // obj is reused for it, so the result is 1 only when the last attempted create
                    // returned non-null.
                    object obj = dalIssueManage.Create(Info);
                    if (obj != null && IssueModel != null)
                    {
                        obj = dalIssueManageRec.Create(IssueModel);
                    }
                    if (obj != null)
                    {
                        result = 1;
                    }
                    return result;
                }
                return Edit(Info);
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return -1;
            }
        }

        /// <summary>
        /// Builds a history row with operate_type 1 from the authorization: debt comes from Money,
        /// and the start and end are cut to their date parts. Person fields are read from
        /// ParkCarNO.employee, so a car without an employee throws here, and Add catches that and
        /// returns -1.
        /// </summary>
        private IssueManageRecord getIssueRecordModel(IssueManage infoIssue)
        {
            IssueManageRecord recordIssueModel = new IssueManageRecord();
            if (infoIssue.ParkCarNO == null)
                return null;
            recordIssueModel.car_number = infoIssue.ParkCarNO.car_number;
            recordIssueModel.create_operator = ElsaFen.MC.BLL.SystemSetting.LoginManagement.CurrentLoginUserName;
            // The operation time is the current local time converted by
            // ReportDateTimeFormat.convertToWDSDateTime.
            recordIssueModel.OptTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordIssueModel.debt = infoIssue.Money;
            recordIssueModel.end_time = infoIssue.end_time.Date;
            recordIssueModel.start_time = infoIssue.strat_time.Date;
            recordIssueModel.person_id = infoIssue.ParkCarNO.employee.id;
            recordIssueModel.person_name = infoIssue.ParkCarNO.employee.name.Fullname;
            recordIssueModel.operate_type = 1;
            recordIssueModel.car_number = infoIssue.ParkCarNO.car_number;
            recordIssueModel.car_number_id = infoIssue.ParkCarNO.id;
            return recordIssueModel;
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public int Edit(IssueManage Info)
        {
            try
            {
                ElsaFen.MC.BLL.SystemSetting.EventLogBLL.CreateLog(Info.GetType().ToString(), "修改", string.Format("修改授权信息 (车主姓名:{0}) 操作员:{1}", Info.ParkCarNO == null ? "临时车" : Info.ParkCarNO.car_number, ElsaFen.MC.BLL.SystemSetting.LoginManagement.CurrentLoginUserName));
                
                // Update returning true gives 1. false or an exception gives -1.
                bool result = dalIssueManage.Update(Info);
                if (result)
                    return 1;
                return -1;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return -1;
            }
        }
        #endregion

        #region 停车管理端的业务方法
        /// <summary>
        /// 延期
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool Defer(IssueManage Info, IssueManageRecord CardMoneyInfo)
        {
            // Only saved authorizations (id > 0) can be deferred. Otherwise the method returns
            // false without logging.
            if (Info.id > 0)
            {
                // Edit writes its own 修改 entry after this 延期 entry, so one deferral leaves two log
                // entries.
                ElsaFen.MC.BLL.SystemSetting.EventLogBLL.CreateLog(Info.GetType().ToString(), "延期", string.Format("延期授权信息 (车主姓名:{0}) 操作员:{1}", Info.ParkCarNO == null ? "临时车" : Info.ParkCarNO.car_number, ElsaFen.MC.BLL.SystemSetting.LoginManagement.CurrentLoginUserName));
                int editResult = Edit(Info);
                // When a history record is supplied, the result depends on creating it. If Edit
                // succeeded but the record create returns null, the method returns false while the
                // authorization stays updated.
                if (editResult > 0&&CardMoneyInfo!=null)
                {
                        object obj = dalIssueManageRec.Create(CardMoneyInfo);
                        bool result = (obj != null) ? true : false;
                        return result;
                }
                return editResult > 0;
            }
            else
                return false;
        }

        /// <summary>
        /// 挂失
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool Lost(IssueManage Info, bool IsLostNOIssueCard = false)
        {
            return true;
        }

        /// <summary>
        /// 挂失
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool Lost_(IssueManage Info)
        {
            return true;
        }

        /// <summary>
        /// 补办
        /// </summary>
        /// <param name="Info"></param>
        /// <param name="OldIDNO">旧身份证号码</param>
        /// <param name="OldICNO">旧IC卡号</param>
        /// <returns></returns>
        public bool Exchange(IssueManage Info, string OldIDNO, string OldICNO)
        {
            return true;
        }

        /// <summary>
        /// 补办
        /// </summary>
        /// <param name="Info"></param>
        /// <param name="OldIDNO">旧身份证号码</param>
        /// <param name="OldICNO">旧IC卡号</param>
        /// <returns></returns>
        public bool Reissue(IssueManage Info, string OldIDNO, string OldICNO)
        {
            return true;
        }

        /// <summary>
        /// 按身份证号进行查询
        /// </summary>
        /// <param name="IDNO">身份证号</param>
        /// <returns>IssueManage对象</returns>
        public IssueManage GetByIDNO(string IDNO)
        {
            return new IssueManage();
        }

        /// <summary>
        /// 按IC卡号进行查询
        /// </summary>
        /// <param name="ICNO">IC卡号</param>
        /// <returns>IssueManage对象</returns>
        public IssueManage GetByICNO(string ICNO)
        {
            return new IssueManage();
        }
        #endregion
    }
}
