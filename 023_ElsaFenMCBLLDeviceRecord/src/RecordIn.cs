/*
 * Business logic for vehicle entry records in a parking system, built on a data-access object that
 * comes from a factory. It adds fallback matching, report queries, hourly traffic figures and
 * free-space counting on top of that object. At construction and on reLoadData, the newest 10000
 * entry records are loaded into memory, and the GetRecordInModel lookups search only that
 * snapshot, so they miss anything written after the last load. Every other method queries the data
 * layer directly, using typed calls, HQL with named parameters, or raw SQL with "@" parameters
 * passed in a Hashtable. NewGetReportData feeds GetReportDataMonitor, GetCarInOut feeds
 * GetSalesGroupInOut, and GetDeviceQtyInfo feeds GetAreaFreePlaceInfo.
 */
using System.Linq;

namespace ElsaFen.MC.BLL.DeviceRecord
{
    /// <summary>
    /// 进场记录业务逻辑类
    /// </summary>
    public class RecordIn : Framework.IBIZBase.IBIZBasicBase<ElsaFen.Common.Entities.park_recordin>, Framework.IBIZBase.IBizBase
    {
        /// <summary>
        /// Each instance creates its own data-access object, and every database call in this class
        /// goes through it.
        /// </summary>
        private ElsaFen.MC.IDAL.IRecordIn tempDal = ElsaFen.MC.IDAL.FactoryTC.CreateRecordIn();

        ElsaFen.MC.BLL.SystemSetting.UserBLL userBiz = new ElsaFen.MC.BLL.SystemSetting.UserBLL();

        /// <summary>
        /// 入厂记录列表
        /// </summary>
        private System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> parkInModelList = new System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin>();

        /// <summary>
        /// 进场记录业务类构造函数
        /// </summary>
        public RecordIn()
        {
            // Each new instance runs this query. The list is ordered by id descending, so
            // List.Find in the lookups below returns the newest matching record.
            this.parkInModelList = this.tempDal.GetEntitiesTop(" from park_recordin order by id desc", 10000).ToList();
        }

        /// <summary>
        /// 重新获取最新的数据
        /// </summary>
        public void reLoadData()
        {
            // Replaces the list reference with a freshly loaded one rather than changing the old
            // list in place.
            this.parkInModelList = this.tempDal.GetEntitiesTop(" from park_recordin order by id desc", 10000).ToList();
        }
        /// <summary>
        /// 批量新增实体
        /// </summary>
        /// <param name="recordInList"></param>
        /// <returns></returns>
        public bool BatchAddEntity(System.Collections.Generic.List<object> recordInList)
        {
            // Passes the untyped list straight to the data layer and returns its success flag
            // unchanged.
            return this.tempDal.BatchAddEntity(recordInList);
        }

        /// <summary>
        /// Add
        /// </summary>
        ///<param name="Info"></param>
        ///<return></return>
        public int Add(ElsaFen.Common.Entities.park_recordin Info)
        {
            return 0;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public int Delete(ElsaFen.Common.Entities.park_recordin Info)
        {
            // Deletes by id alone; the other fields of Info are not used.
            return this.tempDal.Delete(Info.id);
        }

        /// <summary>
        /// Edit
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public int Edit(ElsaFen.Common.Entities.park_recordin Info)
        {
            // Maps Update's result to 1 or -1. Update inserts when id is 0, so calling Edit with a
            // new entity creates a record.
            return this.Update(Info) ? 1 : -1;
        }

        /// <summary>
        /// bz类
        /// </summary>
        /// <param name="Filter"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> GetAll(string Filter)
        {
            // Scopes the query to the park ID held in EnvironmentInfo; the parameterless overload
            // passes an empty filter.
            return this.tempDal.GetALL(ElsaFen.Common.Entities.EnvironmentInfo.ParkID, Filter);
        }

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> GetAll()
        {
            return this.tempDal.GetALL(ElsaFen.Common.Entities.EnvironmentInfo.ParkID, "");
        }

        /// <summary>
        /// Get By ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ElsaFen.Common.Entities.park_recordin GetByID(int ID)
        {
            // Returns the data layer's entity unchanged; GetTCCarInByID does the same.
            ElsaFen.Common.Entities.park_recordin model = this.tempDal.GetEntity(ID);
            return model;
        }

        /// <summary>
        /// Get First
        /// </summary>
        /// <param name="Filter"></param>
        /// <returns></returns>
        public ElsaFen.Common.Entities.park_recordin GetFirst(string Filter)
        {
            return new ElsaFen.Common.Entities.park_recordin();
        }

        public System.DateTime GetServerTime()
        {
            // The time comes from the database server through the data layer, not from the local
            // clock.
            return this.tempDal.GetServerTime();
        }

        /// <summary>
        /// 获取出入场车辆列表
        /// </summary>
        /// <param name="ParkID">当前园区ID</param>
        /// <param name="CarNO">检索条件</param>
        /// <param name="enumDeviceEntryType">枚举类型判断出入场</param>
        ///<param name="enumEventTypeTC">同时存在进场和离场时间</param>
        /// <returns>park_recordin</returns>
        public ElsaFen.Common.Entities.park_recordin GetTCCarIn(int ParkID, string CarNO, ElsaFen.Common.Model.Enum.enumDeviceEntryType enumDeviceEntryType, ElsaFen.Common.Model.Enum.enumEventTypeTC enumEventTypeTC = ElsaFen.Common.Model.Enum.enumEventTypeTC.eventExitFrist)
        {
            // Stays null if the first lookup throws, because the catch below only logs.
            ElsaFen.Common.Entities.park_recordin model = null;
            try
            {
                // Exact lookup first, without the accuracy setting.
                model = this.tempDal.GetTCCarIn(ParkID, CarNO, enumDeviceEntryType);
                // No match is signalled either by null or by an entity whose id is 0.
                if (model == null || model.id == 0)
                {
                    //只有离场时事件在进行
                    if (enumEventTypeTC == ElsaFen.Common.Model.Enum.enumEventTypeTC.eventExitOnly)
                        return model;
                    //按照匹配正确率来匹配
                    model = this.tempDal.GetTCCarIn(ParkID, CarNO, enumDeviceEntryType, ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.RecordRecognition_Accuracy);
                    return model;
                }
            }
            catch (System.Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }
            // Reached after an exact match, or after an exception. If the second lookup threw,
            // model still holds the first lookup's empty result.
            return model;
        }

        /// <summary>
        /// 获取出入场车辆列表
        /// </summary>
        /// <param name="ParkID">当前园区ID</param>
        /// <param name="CarNO">检索条件</param>
        /// <returns>List<park_recordin></returns>
        public System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> GetTCCarIn(int ParkID, string CarNO)
        {
            // Same two-step matching as the overload above, but with no try/catch, so exceptions
            // reach the caller.
            System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> carInList = new System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin>();
            ElsaFen.Common.Entities.park_recordin model = this.tempDal.GetTCCarIn(ParkID, CarNO);
            //如果能匹配，则直接返回结果
            if (model != null && model.id > 0)
            {
                carInList.Add(model);
            }
            else
            {
                // Replaces the list with whatever the accuracy-based lookup returns; an exact
                // match gives a single-element list instead.
                carInList = this.tempDal.GetTCCarIn(ParkID, CarNO, ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.RecordRecognition_Accuracy);
            }
            return carInList;
        }

        /// <summary>
        /// 查询该车是否有记录
        /// </summary>
        /// <param name="EmployID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public System.Data.DataTable NewGetReportData(string EmployID, string CarNO, string CarType, string Operator, System.DateTime BeginDate, System.DateTime EndDate)
        {
            // The base query keeps only rows with status 1 and a check-in time in the inclusive
            // range [@start, @end], joined to park, car type and user names. Filters are appended
            // after it.
            string sql = @" SELECT r.id, r.parkid, r.car_number, r.card_number, r.channel_in_name, r.check_in_time, 
                               r.photo_path_in, r.channel_in_id, r.channel_state, r.event_type, r.status, 
                               r.manual_process_id, r.workstationip, r.remark, r.has_march, r.register_type, 
                               r.auth_user_id,p.name as ParkName,t.name as CarTypeName,u.username,r.f_id,r.f_name,r.f_sex,r.f_addr,r.f_verified,r.f_photo
                          FROM park_park_recordin r 
                          left join park_parking_lot p on r.parkid=p.id
                          left join park_car_number c on c.car_number=r.car_number
                          left join park_car_type t on t.id=r.register_type
                          left join sys_user u on u.id=r.auth_user_id
                          where r.parkid is not null and r.status=1 and r.check_in_time>=@start and r.check_in_time <=@end ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            if (!string.IsNullOrEmpty(EmployID))
            {
                System.Collections.Generic.List<string> employParams = new System.Collections.Generic.List<string>();
                // Splits EmployID on commas, trims each token and skips tokens that do not parse
                // as int. Each valid number gets its own parameter: "12, x,7" gives @employ0=12,
                // @employ1=7 and "c.person_id in(@employ0,@employ1)".
                foreach (string employToken in EmployID.Split(','))
                {
                    int employValue;
                    if (int.TryParse(employToken.Trim(), out employValue))
                    {
                        string paramName = "@employ" + employParams.Count;
                        employParams.Add(paramName);
                        ht.Add(paramName, employValue);
                    }
                }
                if (employParams.Count > 0)
                {
                    sql += " and c.person_id in(" + string.Join(",", employParams) + ")";
                }
                else
                {
                    // A non-empty EmployID with no valid number adds an always-false condition, so
                    // the report comes back empty instead of unfiltered.
                    sql += " and 1=0";
                }
            }
            // CarNO, CarType and Operator are trimmed without a null check, so callers must pass
            // strings, possibly empty.
            if (!string.IsNullOrEmpty(CarNO.Trim()))
            {
                // The value gets % on both sides when it is bound below, so this is a substring
                // match on the plate.
                sql += " and r.car_number like @carNo";
            }
            if (!string.IsNullOrEmpty(CarType.Trim()))
            {
                sql += " and t.name=@carType";
            }
            if (!string.IsNullOrEmpty(Operator.Trim()))
            {
                sql += " and u.username=@operator";
            }
            sql += " order by r.check_in_time desc ";
            // An end date before 2000-01-01, such as DateTime.MinValue, is replaced with the
            // current time. BeginDate is used as given.
            if (EndDate < System.Convert.ToDateTime("2000-01-01")) EndDate = System.DateTime.Now;
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            // Each parameter is added under the same condition as its SQL clause, so every
            // placeholder in the text has exactly one entry.
            if (!string.IsNullOrEmpty(CarNO.Trim())) ht.Add("@carNo", "%" + CarNO.Trim() + "%");
            if (!string.IsNullOrEmpty(CarType.Trim())) ht.Add("@carType", CarType.Trim());
            if (!string.IsNullOrEmpty(Operator.Trim())) ht.Add("@operator", Operator.Trim());
            // Only the first table of the returned DataSet is used.
            return this.tempDal.ExecuteDataSet(sql, ht).Tables[0];
        }
        /// <summary>
        /// 获取进场记录列表新方法
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> GetReportDataMonitor(int userID, string CarNO, System.DateTime BeginDate, System.DateTime EndDate)
        {
            // Plates shorter than 3 characters are dropped, which removes the plate filter; "AB"
            // returns every car in the range.
            if (CarNO.Length < 3) CarNO = "";
            // No employee, car type or operator filter is applied here.
            System.Data.DataTable dataSource = this.NewGetReportData("", CarNO, "", "", BeginDate, EndDate);
            System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> tempList = new System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin>();
            foreach (System.Data.DataRow dr in dataSource.Rows)
            {
                ElsaFen.Common.Entities.park_recordin model = new ElsaFen.Common.Entities.park_recordin();
               model.ParkID = dr["parkid"] == null ? 0 : int.Parse(dr["parkid"].ToString());
                // id and check_in_time are parsed without guards, and register_type is guarded only
                // against a database null. A bad value in any of them throws out of the whole method.
                model.id = int.Parse(dr["id"].ToString());
                // DBNull in these integer columns becomes 0.
                model.channel_in_id = dr["channel_in_id"] == null || dr["channel_in_id"] == System.DBNull.Value ? 0 : int.Parse(dr["channel_in_id"].ToString());
                model.channel_state = dr["channel_state"] == null || dr["channel_state"] == System.DBNull.Value ? 0 : int.Parse(dr["channel_state"].ToString());
                model.event_type = dr["event_type"] == null || dr["event_type"] == System.DBNull.Value ? 0 : int.Parse(dr["event_type"].ToString());
                model.status = dr["status"] == null || dr["status"] == System.DBNull.Value ? 0 : int.Parse(dr["status"].ToString());
                model.manual_process_id = dr["manual_process_id"] == null || dr["manual_process_id"] == System.DBNull.Value ? 0 : int.Parse(dr["manual_process_id"].ToString());
                model.car_number = dr["car_number"].ToString();
                model.channel_in_Name = dr["channel_in_name"].ToString();
                model.check_in_time = System.DateTime.Parse(dr["check_in_time"].ToString());
                model.photo_path_in = dr["photo_path_in"].ToString();
                // DataRow column lookup by name ignores case when there is no exact match, so this
                // reads the workstationip column selected above.
                model.WorkStationIP = dr["WorkStationIP"].ToString();
                // Looks up the car type in the card-type list cached in EnvironmentInfo by
                // register_type. A null register_type makes the predicate false for every entry,
                // and both that case and no match leave CarType null.
                model.CarType = ElsaFen.Common.Entities.EnvironmentInfo.ListCardTypeInfo.FirstOrDefault(v => dr["register_type"] != System.DBNull.Value && v.id == int.Parse(dr["register_type"].ToString()));
                // Only the username is filled in on UserAuth.
                model.UserAuth = new ElsaFen.Common.Entities.User() { username = dr["username"].ToString() };
                // If any of these columns fails to convert, the error is logged and the row is
                // still added, keeping whatever fields were set before the failure.
                try
                {
                    model.F_Addr = dr["f_addr"].ToString();
                    model.F_ID = dr["f_id"].ToString();
                    model.F_Name = dr["f_name"].ToString();
                    model.F_Sex = dr["f_sex"].ToString();
                    model.F_Verified = dr["f_verified"] == null ? 0 : System.Convert.ToInt32(dr["f_verified"].ToString());
                    model.remark = dr["remark"].ToString();
                }
                catch (System.Exception ex)
                {
                    Framework.Utility.WriteException.Write(ex);
                }
                tempList.Add(model);
            }
            return tempList;
        }
        public bool Person_HasCarInPark(string CarNO)
        {
            // Straight pass-through to the data layer.
            return this.tempDal.Person_HasCarInPark(CarNO);
        }

        /// <summary>
        /// 更新入场记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Update(ElsaFen.Common.Entities.park_recordin info)
        {
            try
            {
                bool Result = false;
                // An id of 0 means an unsaved record, so it is created; a null return from Create
                // counts as failure.
                if (info.id == 0)
                {
                    Result= this.tempDal.Create(info) == null ? false : true;
                    // Logged only on the create path.
                    Framework.Utility.WriteException.PrintLog("add carNO:" + info.car_number);
                }
                else
                {
                    Result = this.tempDal.Edit(info);
                }
                // Records without a plate skip the duplicate cleanup.
                if (info.car_number == null || info.car_number == "") return Result;

                // Runs after the save. Its outcome does not change Result, which reflects only the
                // create or edit.
                this.tempDal.DeleteSameRecord(info);

                return Result;
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from DeleteSameRecord after a successful save,
                // returns false.
                Framework.Utility.WriteException.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取某一小时的车流量
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ElsaFen.Common.Model.CardInOutQtyInfo> GetCarInOut(System.DateTime date)
        {
            // Columns are read by position: 0 is the name, 1 is the count and 2 is the hour.
            System.Data.DataTable dt = this.tempDal.GetCarInOut(date);
            System.Collections.Generic.List<ElsaFen.Common.Model.CardInOutQtyInfo> tmpList = new System.Collections.Generic.List<ElsaFen.Common.Model.CardInOutQtyInfo>();
            if (dt != null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    tmpList.Add(new ElsaFen.Common.Model.CardInOutQtyInfo()
                    {
                        InOutName = dr[0].ToString(),
                        Qty = int.Parse(dr[1].ToString()),
                        StartTime = System.DateTime.Parse(dr[2].ToString() + ":00:00")
                    });
                }
            }
            return tmpList;
        }

        /// <summary>
        /// 获取分段时间的出入数量集合
        /// </summary>
        /// <param name="start"></param>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<ElsaFen.Common.Model.SalesGroup> GetSalesGroupInOut(System.DateTime start)
        {
            System.Collections.Generic.List<ElsaFen.Common.Model.CardInOutQtyInfo> tmpList = this.GetCarInOut(start);
            System.TimeSpan ts = new System.TimeSpan(1, 0, 0);
            System.Collections.Generic.List<ElsaFen.Common.Model.SalesGroup> ssList = new System.Collections.Generic.List<ElsaFen.Common.Model.SalesGroup>();
            foreach (ElsaFen.Common.Model.CardInOutQtyInfo tiInfo in tmpList)
            {
                // Each bucket runs from StartTime to one millisecond before the next hour, for
                // example 08:00:00 to 08:59:59.999.
                System.DateTime endTime = tiInfo.StartTime.AddHours(1.0);
                // The count is converted to decimal; the other values come from the same row.
                ElsaFen.Common.Model.SalesGroup ss = new ElsaFen.Common.Model.SalesGroup(tiInfo.InOutName, (decimal)tiInfo.Qty, 100, tiInfo.StartTime, endTime.AddMilliseconds(-1.0));
                ssList.Add(ss);
            }
            return ssList;
        }

        /// <summary>
        /// 获取已使用车位数，通道对应的是车位ID
        /// </summary>
        /// <param name="ParkID"></param>
        ///<param name="CountAllCardOnlyFlag">统计卡或车的数量，true：固定车的数量;false:统计所有的数量</param>
        /// <returns></returns>
        public System.Collections.Generic.List<ElsaFen.Common.Model.DeviceQtyInfo> GetDeviceQtyInfo(int ParkID, bool CountAllCardOnlyFlag)
        {
            System.Collections.Generic.List<ElsaFen.Common.Model.DeviceQtyInfo> tmpList = new System.Collections.Generic.List<ElsaFen.Common.Model.DeviceQtyInfo>();
            // The flag is passed through unchanged; the data layer decides what it counts.
            System.Data.DataTable dt = this.tempDal.GetDeviceQtyInfo(ParkID, CountAllCardOnlyFlag);
            if (dt != null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    tmpList.Add(new ElsaFen.Common.Model.DeviceQtyInfo()
                    {
                        DeviceID = int.Parse(dr[0].ToString()),
                        Qty = int.Parse(dr[1].ToString())
                    });
                }
            }
            return tmpList;
        }

        /// <summary>
        /// 获取现在区域的空闲车位数
        /// </summary>
        /// <param name="ParkID"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<object> GetAreaFreePlaceInfo(int ParkID)
        {
            //计算停车场业务类
            System.Collections.Generic.List<ElsaFen.Common.Model.DeviceQtyInfo> tmpList = this.GetDeviceQtyInfo(ParkID, ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.Fixed_Vehicle_Statistics == 1);
            System.Collections.Generic.List<object> returnList = new System.Collections.Generic.List<object>();
            //计算停车区域信息
            foreach (ElsaFen.Common.Entities.park_parking_area tmpParkArea in ElsaFen.Common.Entities.EnvironmentInfo.ListAllParkingArea)
            {
                // Both fields are reset to the area's capacity on every call, so repeated calls do
                // not add up. These area objects belong to the shared EnvironmentInfo list and are
                // changed in place, and the returned list holds the same objects.
                tmpParkArea.FreePlace = tmpParkArea.TotalFreePlace = tmpParkArea.parking_lot; //初始化
                foreach (ElsaFen.Common.Entities.park_parking_area_channel tmpPCInfo in tmpParkArea.ListParkAreaChannel)
                {
                    foreach (ElsaFen.Common.Model.DeviceQtyInfo tmpQtyInfo in tmpList)
                    {
                        // A channel is linked to a count when its park_channel id equals DeviceID.
                        if (tmpPCInfo.park_channel.id == tmpQtyInfo.DeviceID)
                        {
                            // Add-type channels raise free places and sub-type channels lower
                            // them; other guide types leave the value unchanged. Example: capacity
                            // 50, a sub channel with 30 and an add channel with 10 gives
                            // 50-30+10=30.
                            switch (tmpPCInfo.enumGuideType)
                            {
                                case ElsaFen.Common.Model.Enum.enumFreePlaceScreenAddType.addType:
                                    tmpParkArea.FreePlace += tmpQtyInfo.Qty;
                                    break;
                                case ElsaFen.Common.Model.Enum.enumFreePlaceScreenAddType.subType:
                                    tmpParkArea.FreePlace -= tmpQtyInfo.Qty;
                                    break;
                            }
                            // Stops at the first matching count for this channel.
                            break;
                        }
                    }
                }
                // Negative results are clamped to 0, while TotalFreePlace keeps the capacity.
                if (tmpParkArea.FreePlace < 0) tmpParkArea.FreePlace = 0;
                returnList.Add(tmpParkArea);
            }
            return returnList;
        }

        /// <summary>
        /// 获取进场记录模型通过进场时间和车牌号
        /// </summary>
        /// <param name="recordInTime">进场时间</param>
        /// <param name="carNo">车牌号</param>
        /// <returns></returns>
        public ElsaFen.Common.Entities.park_recordin GetRecordInModelByTimeAndCarNo(System.DateTime recordInTime, string carNo)
        {
            try
            {
                // Matches time and plate exactly within the in-memory snapshot, not the database,
                // and returns null when nothing matches.
                ElsaFen.Common.Entities.park_recordin result = this.parkInModelList.Find(r => r.check_in_time == recordInTime && r.car_number == carNo);

                return result;
            }
            catch (System.Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取进场记录模型通过车牌号
        /// </summary>
        /// <param name="carNo">车牌号</param>
        /// <returns></returns>
        public ElsaFen.Common.Entities.park_recordin GetRecordInModelByCarNo(string carNo)
        {
            try
            {
                // Only records with status 1 in the snapshot are considered; the newest match wins
                // because of the list order.
                ElsaFen.Common.Entities.park_recordin result = this.parkInModelList.Find(r => r.status == 1 && r.car_number == carNo);

                return result;
            }
            catch (System.Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return null;
            }
        }
        public ElsaFen.Common.Entities.park_recordin GetRecordInModelByCarNo(string carNo, string time)
        {
            try
            {
                // Searches exactly as the one-argument overload does.
                ElsaFen.Common.Entities.park_recordin result = this.parkInModelList.Find(r => r.status == 1 && r.car_number == carNo);

                return result;
            }
            catch (System.Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return null;
            }
        }
        /// <summary>
        ///更新进场记录表
        /// </summary>
        /// <param name="carNo">车牌号</param>
        /// <param name="parkId">停车场区域号</param>
        /// <returns></returns>
        public bool UpdateRecordInOffLineOut(string carNo, int parkId)
        {

            // parkId is formatted into the SQL text and carNo is bound as a parameter. Every
            // matching row for that plate in the park gets status 1 and has_march TRUE.
            string sql = @"UPDATE park_park_recordin  SET status = 1, has_march = TRUE WHERE car_number = @carNo AND parkid = {0}";
            sql = string.Format(sql, parkId);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("@carNo", carNo);
            // True when at least one row was changed.
            return this.tempDal.CreateResultSQLQuery(sql, ht) > 0 ? true : false;
        }
        /// <summary>
        /// 获取授权权限数据
        /// </summary>
        /// <returns></returns>
        public System.Data.DataSet FixedPermissionsData()
        {
            // Lists distinct authorizations with their plate, entrance area, pavilion and device
            // addresses. LEFT JOINs keep authorizations that lack an area or device, with nulls in
            // those columns, and rows without a plate are excluded.
            string sql = @" SELECT DISTINCT
	                            A . ID,
	                            A .register_time,
	                            A .strat_time,
	                            A .end_time,
	                            C .car_number,
	                            aa.entrance_area_id,
	                            P .ip_address,
	                            P . NAME AS pname,
	                            pd.ip_address AS PIp_address
                            FROM
	                            park_authorize A
                            LEFT JOIN park_car_number C ON A .car_number_id = C . ID
                            LEFT JOIN park_authorize_area aa ON A . ID = aa.authorize_id
                            LEFT JOIN park_pavilio P ON aa.entrance_area_id = P .entrance_area_id
                            LEFT JOIN park_channel pc ON pc.pavilio_id = P . ID
                            LEFT JOIN pard_device pd ON pd.channel_id = pc. ID
                            WHERE
	                            car_number IS NOT NULL
                            ORDER BY
	                            id ";
            // An empty map because the query has no parameters.
            System.Collections.Hashtable map = new System.Collections.Hashtable();
            return this.tempDal.ExecuteDataSet(sql, map);
        }

        /// <summary>
        /// 修改车辆的离场状态
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endtime"></param>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public bool UpdateOut(System.DateTime startTime, System.DateTime endtime, string carNumber)
        {
            try
            {
                bool iret = false;

                // Sets status 0 on every entry checked in within the inclusive range. The plate
                // filter is added only when the trimmed plate is longer than one character, so "A"
                // or "" updates all plates in the range.
                string sSql = "update park_park_recordin set status=0 where check_in_time>=@start and check_in_time <=@end ";
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                ht.Add("@start", startTime);
                ht.Add("@end", endtime);
                if (!string.IsNullOrEmpty(carNumber.Trim()))
                {
                    if (carNumber.Trim().Length > 1)
                    {
                        // No leading space is needed because the base statement ends with one.
                        sSql += "and car_number=@carNo";
                        ht.Add("@carNo", carNumber.Trim());
                    }
                }
                iret = this.tempDal.CreateSQLQuery(sSql, ht) > 0;
                // The log shows the SQL text and the result, not the parameter values.
                Framework.Utility.WriteException.PrintLog("update carNO:"+ sSql+",ret:" + iret.ToString());
                return iret;
            }
            catch(System.Exception ex)
            {
                // An exception returns false, the same result as zero updated rows.
                Framework.Utility.WriteException.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据脱机记录号获取进场记录，车牌为空时不按车牌过滤
        /// </summary>
        public ElsaFen.Common.Entities.park_recordin GetTCCarInByOfflineID(int ParkID, string CarNO, int OfflineID)
        {
            // HQL uses entity property names; the Hashtable keys are the parameter names without
            // the leading colon.
            string hql = " from park_recordin r where r.ParkID=:ParkID and r.offlineid=:OfflineID";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("ParkID", ParkID);
            ht.Add("OfflineID", OfflineID);
            if (!string.IsNullOrEmpty(CarNO))
            {
                hql += " and r.car_number=:CarNO";
                ht.Add("CarNO", CarNO);
            }
            // The newest record by id wins, and the result is null when none match.
            return this.tempDal.GetEntities(hql + " order by r.id desc", ht).FirstOrDefault();
        }

        /// <summary>
        /// 根据ID获取进场记录
        /// </summary>
        public ElsaFen.Common.Entities.park_recordin GetTCCarInByID(int ID)
        {
            return this.tempDal.GetEntity(ID);
        }

        /// <summary>
        /// 按条件（SQL条件语句，如 parkingserial='...'）获取在场的进场记录
        /// </summary>
        public System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> GetTCCarInByseric(int ParkID, string Filter)
        {
            // Uses the ParkID given by the caller, unlike GetAll, which takes it from
            // EnvironmentInfo.
            return this.tempDal.GetALL(ParkID, Filter);
        }

        /// <summary>
        /// 脱机出场时，按车牌取出场时间之前最近的一条进场记录
        /// </summary>
        public ElsaFen.Common.Entities.park_recordin OfflineGetTCCarIn(int ParkID, string CarNO, System.DateTime OutTime)
        {
            // Picks the latest entry at or before OutTime, with ties broken by highest id. Status
            // is not filtered.
            string hql = " from park_recordin r where r.ParkID=:ParkID and r.car_number=:CarNO and r.check_in_time<=:OutTime order by r.check_in_time desc, r.id desc";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("ParkID", ParkID);
            ht.Add("CarNO", CarNO);
            ht.Add("OutTime", OutTime);
            return this.tempDal.GetEntities(hql, ht).FirstOrDefault();
        }

        /// <summary>
        /// 一位多车：查找该人员在本车场内的最近一条在场记录
        /// </summary>
        public ElsaFen.Common.Entities.park_recordin OneLotMultiyCarFindRecordin(int ParkID, int PersonID)
        {
            // The list is already newest first, so the first record in the given park is the most
            // recent.
            return this.GetRecordinListBypersonId(PersonID).FirstOrDefault(r => r.ParkID == ParkID);
        }

        /// <summary>
        /// 查询该人员名下车辆的在场记录，最近进场的在前
        /// </summary>
        public System.Collections.Generic.List<ElsaFen.Common.Entities.park_recordin> GetRecordinListBypersonId(int PersonID)
        {
            // Links entries to the person through the plate in the car-number table, keeping only
            // status 1 records.
            string hql = "select r from park_recordin r, park_car_number c where c.car_number=r.car_number and c.employee.id=:PersonID and r.status=1 order by r.id desc";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("PersonID", PersonID);
            return this.tempDal.GetEntities(hql, ht).ToList();
        }
    }
}
