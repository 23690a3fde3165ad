/*
 * Resets the database to a starting state by deleting rows from a fixed list of tables and then
 * writing defaults: menus, park, system options, department, report templates, an admin user and
 * role, car types and a version record. A static constructor fills the table list and the
 * report-template dictionaries and loads localized hint strings before any member runs.
 * InitializeSystem calls ClearAllData and then SaveDefaultData. Both report progress through the
 * static onIncrement event, and Finished fires once at the end whether or not a step threw. The
 * helpers share the static resource manager and the data-access object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Framework.Language;
using NHibernate;
using Framework.DBAccess;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using Framework.Global.Utilities;
using Framework.Global.Enviroment;
using Framework.Global;
using ElsaFen.Common.Entities;
using System.Resources;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.Report;
namespace ElsaFen.MC.BLL.SystemSetting
{
    /// <summary>
    /// Define Operating System Init Class
    /// </summary>
    public class SystemInitialization
    {
        //Progress In Hint Description, Clear Data In System
        static string HintDefault = string.Empty;
        /// <summary>
        /// Filled by the static constructor; ClearAllData puts it before each table name in its
        /// progress messages.
        /// </summary>
        static string HintClear = string.Empty;

        /// <summary>
        /// Language Management Content
        /// </summary>
        static ResourcesManagement crm;
        /// <summary>
        /// Created once when the type initializes and shared by ClearAllData (when no session
        /// factory is passed), SaveDefaultMenu and alterIDColumn.
        /// </summary>
        static ISystemSetting configDal = FactoryTC.CreateSystemSetting();
      

        /// <summary>
        /// Define A Custom List For Storing The System Default Data, The Value To Stores The Apart Addition Sql Not To '=' To Negation
        /// </summary>
        public static Dictionary<string, string> tableList = new Dictionary<string, string>();
        /// <summary>
        /// Maps report ID to title. SaveDefaultReportTemplate stores one attendance template per
        /// entry and derives the short name from the text before "Report".
        /// </summary>
        static Dictionary<string, string> attendanceReportDictionary = new Dictionary<string, string>();
        static Dictionary<string, string> employeeReportDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Progress Event
        /// Use To Increase Position
        /// </summary>
        public static event IncrementEvent onIncrement;
        /// <summary>
        /// Finish Event
        /// Use To Finished Current Condition
        /// </summary>
        public static event FinishedEvent Finished;

        /// <summary>
        /// Signatures for Finished and onIncrement. Both events are static, so handlers stay
        /// attached across calls until they are removed.
        /// </summary>
        public delegate void FinishedEvent();
        public delegate void IncrementEvent(string message);

        //Build Default Data Into System
        static SystemInitialization()
        {

            // Runs once, before first use of any static member, so the table list and dictionaries
            // are filled before ClearAllData or SaveDefaultData read them. Add throws on a
            // duplicate key, so these collections must be filled only once.
            BuildTableList();
            BuildReportTemplateDictionary();

            // Loaded here so every later GetString call in this class uses the same resource set.
            crm = Language.GetLanguageRes();
            HintDefault = crm.GetString("Default", "Default");
            HintClear = crm.GetString("HintClear", "Clear");
        }

        /// <summary>
        /// Initialize the platform, clear all data and save default data
        /// </summary>
        public static void InitializeSystem()
        {
            // Clearing comes before saving so the defaults go into emptied tables. An exception in
            // either step is logged and stops the remaining steps, but Finished is still raised so
            // subscribers always get the end signal.
            try
            {
                //Clear Current Data In Database
				ClearAllData(null);
                //Save Default Data
				SaveDefaultData();

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            finally
            {
                if (Finished != null)
                {
                    Finished();
                }
            }
        }

        /// <summary>
        /// Store Default Table List
        /// </summary>
        private static void BuildTableList()
        {
            // Each value is an optional SQL suffix appended after "delete from <table> "; null
            // empties the whole table. Deletes run in the dictionary's enumeration order, e.g.
            // sys_user_role before sys_user.
            tableList.Add("hr_delete_employee", null);
            tableList.Add("hr_template", null);
            tableList.Add("hr_employee", null);
            tableList.Add("hr_department", null);
            tableList.Add("park_function_set", null);
            tableList.Add("event_log", null);
            tableList.Add("sys_user_role", null);
            tableList.Add("sys_user", null);
            tableList.Add("sys_role_rights", null);
            tableList.Add("sys_role_datafilter", null);
            tableList.Add("sys_role", null);
            tableList.Add("sys_privilege", null);
            tableList.Add("sys_menu", null);
        }

        private static void BuildReportTemplateDictionary()
        {

            // Every title must contain "Report", because the template name is cut at its first
            // occurrence; a title without it makes Substring throw.
            attendanceReportDictionary.Add("AttendanceReport_01", "Car Issue Report");
            attendanceReportDictionary.Add("AttendanceReport_02", "Car Defer Report");
            attendanceReportDictionary.Add("AttendanceReport_03", "Car In Report");
            attendanceReportDictionary.Add("AttendanceReport_04", "Car Charge Report");
            attendanceReportDictionary.Add("AttendanceReport_05", "Financial Statements Report");
            attendanceReportDictionary.Add("AttendanceReport_06", "User Work Report");
            attendanceReportDictionary.Add("AttendanceReport_07", "Discount Report");
            attendanceReportDictionary.Add("AttendanceReport_08", "Car Charge TJ Report");
            attendanceReportDictionary.Add("AttendanceReport_10", "Car InOut TJ Report");
            
            // Employee templates are kept in their own dictionary because they are serialized from
            // EmployeeReportTemplateEntity rather than the attendance entity.
            employeeReportDictionary.Add("EmployeeReport_01", "Employee Report");
          
        }

        /// <summary>
        /// Data Progress Schedule
        /// </summary>
        /// <param name="msg"></param>
        private static void Increment(string msg)
        {
            // The event is null when nothing is subscribed, and this check avoids a
            // NullReferenceException.
            if (onIncrement != null)
                onIncrement(msg);
        }

        /// <summary>
        /// Get Tables List And Clear All Data, This Can Be Use To Init System Or Test 
        /// </summary>
        public static void ClearAllData(ISessionFactory _isession = null)
        {
            string sql = string.Empty;

            foreach (KeyValuePair<string, string> item in tableList)
            {
                // E.g. key "hr_template" with a null value gives "delete from hr_template ", which
                // removes every row. A non-null value is appended verbatim, so it must continue
                // valid SQL, such as a where clause.
                sql = string.Format("delete from {0} ", item.Key);

                //If It Has Addition Sql, Concat Additional Sql
                if (item.Value != null) sql += item.Value;

                // Failures are swallowed per table, so a missing table or a failed delete neither
                // stops the remaining tables nor reports an error.
                try
                {
                    Increment(string.Format("{0} {1}", HintClear, item.Key));
                    // A passed session factory sends the delete through DBHelper on that factory;
                    // otherwise the shared configDal runs it.
                    if (_isession != null)
                        DBHelper.CreateSQLQuery(_isession, sql, null);
                    else
                        configDal.CreateSQLQuery(sql, null);

                }
                catch { }//If System Has No The Table, Has No Solve
            }
        }

        /// <summary>
        /// Save System Default Data
        /// </summary>
        public static void SaveDefaultData()
        {
            // Progress is raised with an empty message before each of the nine steps, so a
            // listener can count steps. Steps without their own try block stop the sequence on
            // exception and leave later defaults unsaved.
            Increment("");
            SaveDefaultMenu();
            Increment("");
            SaveDefaultPark();
            Increment("");
            bool isSysSuccess = SaveDefaultSystemOption();
            Increment("");
            // The default department is created only after the system options were stored without
            // an exception.
            if (isSysSuccess)
            {
                SaveDefaultDepartment();
            }
            Increment("");
            SaveDefaultReportTemplate();
            Increment("");
            // Runs after the menu step; the admin role receives whatever privileges are stored at
            // that moment.
            SaveDefaultRole();
            Increment("");
            SaveDefaultCarType();
            Increment("");
            alterIDColumn();
            Increment("");
            AddSystemVer();


        }

        /// <summary>
        /// Save Default Car Type
        /// </summary>
        /// <returns></returns>
        private static bool SaveDefaultCarType()
        {
            // Creates eight car types with ids 1–8 and codes "01"–"08". Ids 1–4 have type 2 and
            // ids 5–8 have type 1, and in each group the first two are enabled and the last two
            // disabled. Name and remark come from the same resource key, and the method always
            // returns true.
            CardTypeBLL db = new CardTypeBLL();
            park_car_type entity = new park_car_type();
            entity.id = 1;
            entity.type = 2;
            entity.name = crm.GetString("TempareryCarA", "");
            entity.code = "01";
            entity.enable_flag = true;
            entity.remark = crm.GetString("TempareryCarA", "");
            db.AddInfo(entity);
            //用户汽车类型B
            park_car_type entity2 = new park_car_type();
            entity2.id = 2;
            entity2.type = 2;
            entity2.name = crm.GetString("TempareryCarB", "");
            entity2.code = "02";
            entity2.enable_flag = true;
            entity2.remark = crm.GetString("TempareryCarB", "");
            db.AddInfo(entity2);
            //用户汽车类型C
            park_car_type entity3 = new park_car_type();
            entity3.id = 3;
            entity3.type = 2;
            entity3.name = crm.GetString("TempareryCarC", "");
            entity3.code = "03";
            entity3.enable_flag = false;
            entity3.remark = crm.GetString("TempareryCarC", "");
            db.AddInfo(entity3);
            //用户汽车类型D
            park_car_type entity4 = new park_car_type();
            entity4.id = 4;
            entity4.type = 2;
            entity4.name = crm.GetString("TempareryCarD", "");
            entity4.code = "04";
            entity4.enable_flag = false;
            entity4.remark = crm.GetString("TempareryCarD", "");
            db.AddInfo(entity4);
            //月卡车A
            park_car_type entity5 = new park_car_type();
            entity5.id = 5;
            entity5.type = 1;
            entity5.name = crm.GetString("MonthCarA", "");
            entity5.code = "05";
            entity5.enable_flag = true;
            entity5.remark = crm.GetString("MonthCarA", "");
            db.AddInfo(entity5);
            //月卡车B
            park_car_type entity6 = new park_car_type();
            entity6.id = 6;
            entity6.type = 1;
            entity6.name = crm.GetString("MonthCarB", "");
            entity6.code = "06";
            entity6.enable_flag = true;
            entity6.remark = crm.GetString("MonthCarB", "");
            db.AddInfo(entity6);
            //月卡车C
            park_car_type entity7 = new park_car_type();
            entity7.id = 7;
            entity7.type = 1;
            entity7.name = crm.GetString("MonthCarC", "");
            entity7.code = "07";
            entity7.enable_flag = false;
            entity7.remark = crm.GetString("MonthCarC", "");
            db.AddInfo(entity7);
            //月卡车D
            park_car_type entity8 = new park_car_type();
            entity8.id = 8;
            entity8.type = 1;
            entity8.name = crm.GetString("MonthCarD", "");
            entity8.code = "08";
            entity8.enable_flag = false;
            entity8.remark = crm.GetString("MonthCarD", "");
            db.AddInfo(entity8);
            return true;
        }

       

        /// <summary>
        ///  Save Default Park
        /// </summary>
        /// <returns></returns>
        private static bool SaveDefaultPark()
        {
            ParkBLL db = new ParkBLL();
            park entity = new park();
            entity.name = crm.GetString("TipParkName", "");

            // A fresh park with only its name set is passed to Update. The result is not checked,
            // and the method always returns true.
            db.Update(entity);
            return true;
        }

        /// <summary>
        /// Save Default Department
        /// </summary>
        /// <returns></returns>
        private static bool SaveDefaultDepartment()
        {
            try
            {
                Department entity = new Department();
                entity.id = 1;
                entity.code = "10000001";
                entity.name = crm.GetString("DefaultDepartment", "DefaultDepartment");
                entity.parent_id = 0;
                // DateTime.Now is read three times, so the three stamps can differ slightly.
                entity.create_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                entity.OptTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                entity.update_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                DepartmentBLL db = new DepartmentBLL();
                // Returns true only when CreateDepartment reports Success; any exception returns
                // false.
                return db.CreateDepartment(entity, true) == ErrorCode.Success;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Save Default Setting Option
        /// </summary>
        private static bool SaveDefaultSystemOption()
        {
            try
            {
                SystemInfo info = new SystemInfo();
                info.AlarmDays = 0;
                info.ChangeBCFlag = 0;
                info.CompanyName = "ElsaFen";
                info.Default_Car_Code = "";
                info.DiscountFlag = 0;
                info.Fixed_Vehicle_Statistics = 1;
                info.Monthcar_Defer_Chargestand_Flag = 0;
                info.Monthcar_To_Tempcar_Flag = 1;
                info.MultiMonthInOut = 1;
                info.MultiTempInOut = 0;
                info.Parkfull_Allowin_Car_Type = "00001111";
                info.Pic_Save_Path = @"C:\Image\";
                info.Print_Ticket_Flag = 0;
                info.UnMarchChargeFlag= false;
                info.UnMarchChargeMoney = 0.00;
                info.Recognition_Accuracy = 99;
                info.RecordRecognition_Accuracy = 99;
                info.DeviceChargeOffine = 0;
                info.RecordCover = true;
                SystemSettingBLL db = new SystemSettingBLL();
                // The result of CreateConfig is not checked, so the method returns false only when
                // an exception is thrown.
                db.CreateConfig(info);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save Default Report
        /// </summary>
        /// <returns></returns>
        private static bool SaveDefaultReportTemplate()
        {
            try
            {
                // One entity and one ReportTemplate instance are reused for every iteration, and
                // each field is overwritten before every CreateReport call.
                ReportTemplateBLL bll = new ReportTemplateBLL();
                AttendanceReportTemplateEntity entity = new AttendanceReportTemplateEntity();
                ReportTemplate reportTemplate = new ReportTemplate();

                byte[] bytes;
                foreach (var pair in attendanceReportDictionary)
                {
                    entity.Title = pair.Value;
                    entity.SelectAllEmployeeChecked = true;
                    bytes = SerializationHelper.SerializeToBytes(entity);
                    reportTemplate.ReportID = pair.Key;
                    reportTemplate.Template = bytes;
                    reportTemplate.Title = pair.Value;
                    // Name is the title up to the first "Report", trimmed. For "Car Issue Report",
                    // "Report" is at index 10, Substring(0, 10) is "Car Issue " and Trim gives
                    // "Car Issue".
                    reportTemplate.Name = pair.Value.Substring(0, pair.Value.IndexOf("Report")).Trim();
                    bll.CreateReport(reportTemplate);
                }


                // The employee loop reuses the reportTemplate object from the attendance loop and
                // sets all four of its fields again.
                EmployeeReportTemplateEntity employeeEntity = new EmployeeReportTemplateEntity();
                foreach (var pair in employeeReportDictionary)
                {
                    employeeEntity.Title = pair.Value;
                    employeeEntity.SelectAllEmployeeChecked = true;
                    bytes = SerializationHelper.SerializeToBytes(employeeEntity);
                    reportTemplate.Title = pair.Value;
                    reportTemplate.ReportID = pair.Key;
                    reportTemplate.Template = bytes;
                    reportTemplate.Name = pair.Value.Substring(0, pair.Value.IndexOf("Report")).Trim();
                    bll.CreateReport(reportTemplate);
                }

            }
            catch
            {
                // Any exception, such as a title without "Report", ends the method and skips the
                // templates not yet created.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save Default Role
        /// </summary>
        /// <returns></returns>
        private static int SaveDefaultRole()
        {
            // The admin user is given every role that exists at this point; after ClearAllData has
            // emptied sys_role, this list can be empty. The ErrorCode from CreateUser is ignored.
            User entity = new User();
            entity.user_email = "admin@company.example";
            entity.user_pwd = "admin";
            entity.username = "admin";
            entity.roleList = new List<Role>(new RoleBLL().GetAll());
            new UserBLL().CreateUser(entity);
            int id = 0;

            Role role = new Role();
            role.role_name = crm.GetString("Administrator", "Administrator");
            role.defaultRole = 1;
            role.role_type = 1;
            // The administrator role gets every privilege returned by FindAll and has the admin
            // user as its only member, with no data filters.
            List<Privilege> privileges = new List<Privilege>(FactoryTC.CreatePrivilege().FindAll());
            role.role_rightsList = privileges;
            List<User> users = new List<User>() { entity };
            role.users = users;
            role.remark = "";
            role.role_datafilterList = new List<Datafilter>();
            // Returns the role id read after CreateRole succeeds, otherwise 0; SaveDefaultData
            // ignores the value.
            if (new RoleBLL().CreateRole(role) == ErrorCode.Success)
            {
                id = role.id;
            }
            return id;
        }

        /// <summary>
        /// Save Default Menu
        /// </summary>
        /// <returns></returns>
        private static void SaveDefaultMenu()
        {
            List<object> parentMenuList = new List<object>();

            // Only second-level menus are collected, and their ids and their privileges' ids are
            // set to 0 before the batch insert. The objects in MenuBLL.SystemMenuList are changed
            // in place, since t2 and t3 refer to them.
            foreach (Menu t1 in MenuBLL.SystemMenuList)
            {
                foreach (Menu t2 in t1.childMenuList)
                {
                    t2.id = 0;
                    foreach (Privilege t3 in t2.privilegeList)
                    {
                        t3.id = 0;
                    }
                    parentMenuList.Add(t2);

                }

            }
            configDal.BatchAddEntity(parentMenuList);
        }


        public static void alterIDColumn()
        {
            // Delegates to the data-access layer; nothing else in this class uses a result from
            // it.
            configDal.AlterT_citizenIDIndex();
        }

        public static void AddSystemVer()
        {
            ParkVer entity = new ParkVer();
            entity.VerName = crm.GetString("BelviFenVersion", "");
            // VerTime and Ver are fixed values; only the two timestamps come from the clock.
            entity.VerTime = Convert.ToDateTime("2018-5-04");
            entity.Ver = " V2.4.1.1";
            // Formatting and reparsing drops fractions of a second, e.g. 12:30:45.678 becomes
            // 12:30:45.
            entity.LastUpdateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            entity.DataBaseCreateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            IParkVer parkVer = FactoryTC.CreateParkVer();
            parkVer.Set(entity);

        }


    }
    


}
