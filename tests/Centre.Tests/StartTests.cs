/*
 * Checks the management centre's start: settings read from the INI file, the environment built
 * from the database, the admin login and menu rights, and the demo licence rule when no key can be
 * read. The first test saves the shared EnvironmentInfo values it overwrites and restores them in
 * finally, whatever the assertions do.
 */
using System;
using System.IO;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.Common.SetEnvironment;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.DBAccess;
using Framework.Global.Enviroment;
using Framework.Premission;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// The management centre's start (011 UIMain) as it joins the parts: the licence check through the refusing
    /// checkzklic stand-in; the environment from the shipped Common.Ini and the database, the login and the menu by rights.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        [Fact]
        public void TheEnvironmentComesFromCommonIniAndTheDatabaseAndTheAdminSeesEveryMenu()
        {
            // The lane tests share these; they get them back afterwards.
            SystemInfo lanes = EnvironmentInfo.CurrentSystemInfo;
            // The INI load is checked to set the refresh interval, so both strings are saved here
            // to be put back afterwards.
            string refresh = EnvironmentInfo.NDisplayRefreshInterval, sync = EnvironmentInfo.NSyncTimeFromMaster;
            try
            {
                Enviroment.GetFromINIFile();
                Assert.Equal("15", EnvironmentInfo.NDisplayRefreshInterval);
                // Set runs after the INI load and is checked to fill CurrentSystemInfo, the card
                // types and the parking areas from the database.
                Assert.True(Enviroment.Set());
                Assert.Equal(new BaseDAL<SystemInfo>().FindAll().Single().id, EnvironmentInfo.CurrentSystemInfo.id);
                Assert.Contains(EnvironmentInfo.ListCardTypeInfo, t => t.code == "01");
                // Only car types with an id of 8 or less must have a name; the type's code is the
                // failure message.
                Assert.All(new BaseDAL<park_car_type>().FindAll().Where(t => t.id <= 8), t => Assert.False(string.IsNullOrEmpty(t.name), t.code));
                Assert.Equal(new BaseDAL<park_parking_area>().FindAll().Count, EnvironmentInfo.ListAllParkingArea.Count);
                Assert.Equal(enumLoginType.SUCCESS, new LoginManagement("admin", "admin").LoginStatus);
                // Every top-level menu must be allowed for the logged-in admin; MenuFlag names any
                // menu that fails.
                Assert.All(MenuBLL.SystemMenuList, m => Assert.True(CheckAction.GetRightWithFirstMenu(LoginManagement.loginUser, m.MenuNo), m.MenuFlag));
            }
            finally
            {
                EnvironmentInfo.CurrentSystemInfo = lanes;
                EnvironmentInfo.NDisplayRefreshInterval = refresh;
                EnvironmentInfo.NSyncTimeFromMaster = sync;
            }
        }

        [Fact]
        public void WithNoKeyTheProgramIsADemoThatExpiresThirtyDaysAfterInstalling()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "ABCDEF-123456-ABCDEF");
            // The text written to the file gives no usable key, which the next assertion checks.
            string upk = ZKLicense.GetUPK(file);
            Assert.Equal("", upk);
            // Installed exactly 30 days ago, the program is DEMO and ExpiredDate is still zero or
            // more.
            Assert.Equal(LicenseType.DEMO, ZKLicense.GetLicenseType(upk, DateTime.Today.AddDays(-30)));
            Assert.True(ZKLicense.ExpiredDate >= 0);
            // One more day gives the same DEMO type, but ExpiredDate drops to -1.
            Assert.Equal(LicenseType.DEMO, ZKLicense.GetLicenseType(upk, DateTime.Today.AddDays(-31)));
            Assert.Equal(-1, ZKLicense.ExpiredDate);
            File.Delete(file);
        }
    }
}
