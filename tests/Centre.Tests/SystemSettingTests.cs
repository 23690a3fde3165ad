/*
 * Exercises the centre's system-settings business layer against the shared database: the menu tree
 * and the admin's rights, roles and users with login, system and data-management settings reloaded
 * into the environment, a lot's layout from areas down to lanes, the blacklist and the event log.
 * Tests that write rows add a fresh random key to names so they don't meet rows left by earlier
 * runs, and they delete what they made with dependants first. The login steps read the static
 * LoginManagement.loginUser, which the Database collection keeps from being shared by tests
 * running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Global.Enviroment;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// Users, roles, login, menus and rights, settings, lot layout, blacklist and event log (026, 004).
    /// </summary>
    [Collection("Database")]
    public class SystemSettingTests
    {
        /// <summary>
        /// Takes the first eight characters of a new GUID in format N, which has no dashes, so
        /// names built from it differ from run to run.
        /// </summary>
        private static string Key() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void TheMenuFileGivesSixTabsOfKnownScreensAndTheAdminMayOpenEach()
        {
            // Assert.Equal compares sequences item by item, so the six tab numbers must come back
            // in this order, stepping by five from 100 to 125.
            Assert.Equal(new[] { "100", "105", "110", "115", "120", "125" }, MenuBLL.SystemMenuList.Select(m => m.MenuNo));
            List<Menu> screens = MenuBLL.SystemMenuList.SelectMany(m => m.childMenuList).ToList();
            // Each second-level screen needs a flag that is a member of EnumSecondMenu and a
            // non-empty model name; the flag is the failure message, so a bad entry names itself.
            Assert.All(screens, m => Assert.True(Enum.IsDefined(typeof(EnumSecondMenu), m.MenuFlag) && m.ModelName.Length > 0, m.MenuFlag));
            // GetSecondMenu finds children by their tab's flag; the issue tab holds exactly these
            // three screens in this order.
            Assert.Equal(new[] { "Issue", "TempIssue", "MonthDefer" }, MenuBLL.GetSecondMenu("IssueManage").Select(m => m.MenuFlag));

            // Single throws if the User screen is listed zero times or more than once.
            Menu user = MenuBLL.GetMenuPrivilegeDetail().Single(m => m.MenuFlag == "User");
            Assert.Equal(new[] { "Select", "Add", "Edit", "Delete" }, user.privilegeList.Select(p => p.privilege_name));
            // Creating LoginManagement performs the login and sets the static loginUser that the
            // rights checks below read.
            LoginManagement admin = new LoginManagement("admin", "admin");
            Assert.Equal(enumLoginType.SUCCESS, admin.LoginStatus);
            // admin must hold the right to every screen collected above and to the last tab, 125.
            Assert.All(screens, m => Assert.True(CheckAction.GetRightWithSecondMenu(LoginManagement.loginUser, m.MenuFlag), m.MenuFlag));
            Assert.True(CheckAction.GetRightWithFirstMenu(LoginManagement.loginUser, "125"));
        }

        [Fact]
        public void UsersAndRolesAreKeptAndLoginChecksNameAndPassword()
        {
            string k = Key();
            // The role gets only the Select right of the User screen. A user in it may therefore
            // open User but not use Delete, and has no right to the Role screen.
            Privilege seeUsers = MenuBLL.GetMenuPrivilegeDetail().Single(m => m.MenuFlag == "User").privilegeList.Single(p => p.privilege_name == "Select");
            RoleBLL roles = new RoleBLL();
            Role gate = new Role { role_name = "Gate" + k, role_rightsList = new List<Privilege> { seeUsers } };
            Role cash = new Role { role_name = "Cash" + k };
            Assert.Equal(ErrorCode.SUCCESS, roles.CreateRole(gate));
            Assert.Equal(ErrorCode.SUCCESS, roles.CreateRole(cash));
            // Role names are unique: a second role with the same name is refused with
            // ROLE_HAS_EXIST.
            Assert.Equal(ErrorCode.ROLE_HAS_EXIST, roles.CreateRole(new Role { role_name = gate.role_name }));
            cash.remark = "evening";
            Assert.Equal(ErrorCode.SUCCESS, roles.UpdateRole(cash));
            Assert.Equal("evening", roles.GetRoleByName(cash.role_name).remark);

            UserBLL users = new UserBLL();
            User op = new User { username = "op" + k, user_pwd = "pw" + k, roleList = new List<Role> { gate } };
            // User calls answer with ErrorCode.Success and UserIsExist, role calls with SUCCESS
            // and ROLE_HAS_EXIST, so each assert uses the member its call returns.
            Assert.Equal(ErrorCode.Success, users.CreateUser(op));
            Assert.Equal(ErrorCode.UserIsExist, users.CreateUser(new User { username = op.username, user_pwd = "x" }));

            // A wrong password gives PWDERROR and leaves no logged-in user.
            Assert.Equal(enumLoginType.PWDERROR, new LoginManagement(op.username, "wrong").LoginStatus);
            Assert.Null(LoginManagement.loginUser);
            // The password is right here, so only the unknown name can cause UIDERROR.
            Assert.Equal(enumLoginType.UIDERROR, new LoginManagement("nobody" + k, "pw" + k).LoginStatus);
            Assert.Equal(enumLoginType.SUCCESS, new LoginManagement(op.username, "pw" + k).LoginStatus);
            Assert.Equal(op.username, LoginManagement.CurrentLoginUserName);
            Assert.True(CheckAction.GetRightWithSecondMenu(LoginManagement.loginUser, "User"));
            Assert.False(CheckAction.GetRightWithActionButton(LoginManagement.loginUser, "User", "Delete"));
            Assert.False(CheckAction.GetRightWithSecondMenu(LoginManagement.loginUser, "Role"));

            // Deleting the same user twice gives UserNotFound the second time; the user is removed
            // before the roles it refers to.
            Assert.Equal(ErrorCode.Success, users.DeleteUser(op));
            Assert.Equal(ErrorCode.UserNotFound, users.DeleteUser(op));
            Assert.Equal(ErrorCode.SUCCESS, roles.DeleteRole(gate));
            Assert.Equal(ErrorCode.SUCCESS, roles.DeleteRole(cash));
            Assert.Null(roles.GetRoleByName(cash.role_name));
        }

        [Fact]
        public void SettingsAreReadChangedAndLoadedIntoTheEnvironment()
        {
            SystemSettingBLL bll = new SystemSettingBLL();
            SystemInfo info = bll.Get().Single();
            info.AlarmDays = 7;
            Assert.Equal(ErrorCode.SUCCESS, bll.UpdateConfig(info));
            // A setting without an id is inserted and its new id is set on the object, so the next
            // call with that id changes the same row; reading back then gives 30, not 90.
            DataManageSetting keep = new DataManageSetting { DataArchiveServerIP = "127.0.0.1", EventLogSaveDays = 90, RecordInSaveDays = 60 };
            Assert.True(bll.UpdateDataManageSetting(keep));
            Assert.True(keep.id > 0);
            keep.EventLogSaveDays = 30;
            Assert.True(bll.UpdateDataManageSetting(keep));
            Assert.Equal(30, bll.GetDataManageSetting().EventLogSaveDays);

            // Reset reloads the static environment from the database, so it shows the values
            // written above: AlarmDays 7 and EventLogSaveDays 30.
            Assert.True(ElsaFen.Common.SetEnvironment.Enviroment.Reset());
            Assert.Equal(7, EnvironmentInfo.CurrentSystemInfo.AlarmDays);
            Assert.Equal(30, EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.EventLogSaveDays);
            Assert.True(EnvironmentInfo.ListCardTypeInfo.Count >= 8);
        }

        [Fact]
        public void ALotIsLaidOutInAreasEntrancesStationsAndLanes()
        {
            string k = Key();
            park lot = new park { name = "Lot" + k };
            // Update inserts a record that has no id yet and edits it once it has one, as south's
            // capacity shows when it goes from 20 to 25.
            Assert.Equal(ErrorCode.Success, new ParkBLL().Update(lot));
            Assert.Contains(new ParkBLL().Get(), p => p.name == lot.name);
            ParkAreaBLL areas = new ParkAreaBLL();
            park_parking_area north = new park_parking_area { name = "North" + k, Park = lot, parking_lot = 50 };
            park_parking_area south = new park_parking_area { name = "South" + k, Park = lot, parking_lot = 20 };
            Assert.Equal(ErrorCode.Success, areas.Update(north));
            Assert.Equal(ErrorCode.Success, areas.Update(south));
            south.parking_lot = 25;
            Assert.Equal(ErrorCode.Success, areas.Update(south));
            Assert.Equal(25, areas.GetByID(south.id).parking_lot);

            park_device_area entrance = new park_device_area { name = "Gate" + k, park_parking_area = north };
            Assert.Equal(ErrorCode.Success, new DeviceAreaBLL().Update(entrance));
            // The station is saved together with its two lanes, and they are read back by the
            // station's id.
            park_workStation booth = new park_workStation
            {
                name = "Booth" + k, workStationIP = "198.51.100.7", parkDeviceArea = entrance,
                list_park_channel = new List<park_channel> { new park_channel { name = "In" + k }, new park_channel { name = "Out" + k } }
            };
            WorkStationBLL stations = new WorkStationBLL();
            Assert.Equal(ErrorCode.Success, stations.UpdateWorkStation(booth));
            List<park_channel> lanes = new ChannelBLL().GetByWorkStation(booth.id);
            // The read order is not relied on; sorted by name, "In…" comes before "Out…".
            Assert.Equal(new[] { "In" + k, "Out" + k }, lanes.Select(c => c.name).OrderBy(n => n));

            // Links north to whichever lane came back first.
            north.ListParkAreaChannel = new List<park_parking_area_channel> { new park_parking_area_channel { park_parking_area = north, park_channel = lanes[0] } };
            Assert.Equal(ErrorCode.Success, new ParkAreaChannelBLL().Update(north));
            // A failed replace keeps the area's links as they were.
            north.ListParkAreaChannel = null;
            // Replacing the links with a null list returns UnKnow.
            Assert.Equal(ErrorCode.UnKnow, new ParkAreaChannelBLL().Update(north));
            Assert.Contains(new ParkAreaChannelBLL().Get(), c => c.park_parking_area != null && c.park_parking_area.id == north.id);
            // North still has a lane link and an entrance, so deleting it fails; south has neither
            // and is deleted.
            Assert.False(areas.Delete(north));
            Assert.True(areas.Delete(south));

            // Teardown goes from the station, with its lanes, to the entrance, then the area, then
            // the lot.
            Assert.True(stations.Delete(stations.GetByID(booth.id)));
            Assert.Null(stations.GetByID(booth.id));
            Assert.True(new DeviceAreaBLL().Delete(entrance));
            Assert.True(areas.Delete(north));
            Assert.True(new ParkBLL().Delete(lot));
        }

        [Fact]
        public void TheBlacklistAddsEditsFindsAndDeletesByPlate()
        {
            string k = Key();
            BlackSheetBLL bll = new BlackSheetBLL();
            // Both plates start active (State 1); a is listed for 30 days and b for one.
            ParkBlackSheet a = new ParkBlackSheet { CarNO = "A" + k, StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(30), State = 1 };
            ParkBlackSheet b = new ParkBlackSheet { CarNO = "B" + k, StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1), State = 1 };
            Assert.True(bll.Update(a));
            Assert.True(bll.Update(b));
            a.State = 0;
            // The second Update of a, which now has an id, edits the row, so reading by plate
            // gives State 0.
            Assert.True(bll.Update(a));
            Assert.Equal(0, bll.GetBlackSheetByCarNO(a.CarNO).State);
            Assert.Equal(b.id, bll.GetBlackSheetByCarNO(b.CarNO).id);

            // A record that carries only the plate, with no id, is not deleted.
            Assert.False(bll.Delete(new ParkBlackSheet { CarNO = a.CarNO }));
            Assert.True(bll.Delete(a));
            Assert.True(bll.Delete(b));
            Assert.Null(bll.GetBlackSheetByCarNO(a.CarNO));
        }

        [Fact]
        public void EventsAreLoggedFoundByDateAndUserAndCleared()
        {
            string k = Key();
            // The range queries match on date, not on user, so a random day within about 3000 days
            // of a fixed start keeps this run's range apart from logs of earlier runs.
            DateTime day = new DateTime(2001, 1, 1).AddDays(new Random().Next(3000));
            EventLog first = new EventLog { user_name = "u" + k, type = "Add", remark = "one", opt_time = day.AddHours(9) };
            EventLog second = new EventLog { user_name = "v" + k, type = "Edit", remark = "two", opt_time = day.AddHours(10) };
            Assert.True(EventLogBLL.CreateLog(first));
            Assert.True(EventLogBLL.CreateLog(second));
            // This overload takes a table name, type and remark, and its log is looked for only
            // through GetAllLogs.
            Assert.True(EventLogBLL.CreateLog("park_blacklist", "Delete", "now " + k));

            // Both logs fall between the day's start and the next day, 9:00 and 10:00; sorting the
            // remarks makes the check independent of read order.
            Assert.Equal(new[] { "one", "two" }, EventLogBLL.GetLogsByDate(day, day.AddDays(1)).Select(l => l.remark).OrderBy(r => r));
            // The table query filters by user as well, so only v's log, "two", is in it.
            Assert.Equal("two", EventLogBLL.GetlogsTableByDate("v" + k, day, day.AddDays(1)).Rows.Cast<System.Data.DataRow>().Single()["remark"]);
            Assert.Contains(EventLogBLL.GetAllLogs(), l => l.remark == "now " + k);

            // Deleting the same log twice gives NOT_HAVE_DATA the second time.
            Assert.Equal(ErrorCode.SUCCESS, EventLogBLL.DeleteLog(first));
            Assert.Equal(ErrorCode.NOT_HAVE_DATA, EventLogBLL.DeleteLog(first));
            // Deleting by range returns the number of rows removed: 1, because only second is left
            // in that day.
            Assert.Equal(1, EventLogBLL.DeleteLog(day, day.AddDays(1)));
            Assert.Empty(EventLogBLL.GetLogsByDate(day, day.AddDays(1)));
        }
    }
}
