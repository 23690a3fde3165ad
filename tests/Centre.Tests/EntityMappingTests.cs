/*
 * Builds the database once for every test class in the Database collection, then checks that
 * entity mappings and INI settings sections round-trip. SchemaFixture is the collection fixture,
 * so xUnit constructs it before the first test of any class marked [Collection("Database")], and
 * classes in that collection do not run in parallel with each other. The mapping test saves a car
 * type, an entry record and a meter row, then reloads the meter and follows its links.
 */
using System;
using System.IO;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using Framework.DBAccess;
using Framework.Utility;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// Makes the test database as the program does: the tables of the entity mappings through DBManager
    /// (hbm2ddl update), the menus from Menu.xml, and in an empty database the default data through
    /// SystemInitialization (settings row, admin user and role, menus and rights, car types, park).
    /// </summary>
    public class SchemaFixture
    {
        public SchemaFixture()
        {
            // The connection string is read from the NHibernate configuration, the same source the
            // data layer uses.
            string connection = new Configuration().Configure().Properties["connection.connection_string"];
            ElsaFen.MC.BLL.SystemSetting.DBManager.BackupDatabase(connection, false, Framework.Global.Enviroment.DatabaseKind.PostgreSQL);
            // Menu.xml is taken from the test output folder, so it has to be copied there with the
            // build.
            ElsaFen.MC.BLL.SystemSetting.MenuBLL.LoadMenuFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Menu.xml"));
            ElsaFen.MC.BLL.SystemSetting.MenuBLL.GetFirstMenu();
            // Defaults are written only when there is no settings row, so a database kept from an
            // earlier run is not initialised twice.
            if (new ElsaFen.MC.BLL.SystemSetting.SystemSettingBLL().Get().Count == 0)
            {
                ElsaFen.MC.BLL.SystemSetting.SystemInitialization.InitializeSystem();
            }
        }
    }

    /// <summary>
    /// The name "Database" ties this fixture to the [Collection] attribute on the test classes and
    /// must match it exactly.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<SchemaFixture>
    {
    }

    [Collection("Database")]
    public class EntityMappingTests
    {
        [Fact]
        public void RecordInAndItsMeterAreSavedAndReloaded()
        {
            // A seven-digit id, 1000000..9999999, cannot meet the six-digit Tag ids other tests
            // give their car types.
            park_car_type carType = new park_car_type { id = new Random().Next(1000000, 9999999), type = 2, name = "TempA", code = "01", enable_flag = true };
            Assert.NotNull(new BaseDAL<park_car_type>().Create(carType));
            DateTime inTime = new DateTime(2026, 3, 1, 8, 30, 0);
            park_recordin recordIn = new park_recordin
            {
                ParkID = 1, car_number = "B12345", check_in_time = inTime, status = 1, CarType = carType,
                enumEventType = enumEventTypeTC.FixCard2TempCard, Parkingserial = "20260301083000000001"
            };
            Assert.NotNull(new BaseDAL<park_recordin>().Create(recordIn));

            park_parking_meter meter = new park_parking_meter
            {
                ParkID = 1, Park_recordin = recordIn, charge_time = inTime.AddHours(2), receivable_amount = 10,
                receive_amount = 8, discount_amount = 2, enumChargingType = enumChargingType.ManualCollection
            };
            // check_in_id is copied from the entry's id, which Create assigned above.
            meter.check_in_id = meter.Park_recordin.id;
            Assert.NotNull(new BaseDAL<park_parking_meter>().Create(meter));

            park_parking_meter loaded = new BaseDAL<park_parking_meter>().GetEntity(meter.id);
            Assert.Equal(enumChargingType.Normal, loaded.enumChargingType);
            Assert.Equal(8, loaded.receive_amount);
            Assert.Equal(recordIn.id, loaded.Park_recordin.id);
            Assert.Equal("B12345", loaded.Park_recordin.car_number);
            Assert.Equal(inTime, loaded.Park_recordin.check_in_time);
            // event_type is expected to hold the number stored for FixCard2TempCard set through
            // enumEventType.
            Assert.Equal(2, loaded.Park_recordin.event_type);
            Assert.Equal("01", loaded.Park_recordin.CarType.code);
            // No exit was linked to this meter, so none comes back.
            Assert.Null(loaded.Park_recordout);
        }

        [Fact]
        public void SettingsSectionsAreTheOnesTheOptionScreenWrites()
        {
            // A unique file in the temp folder, deleted at the end.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            INI ini = new INI(path);
            ini.Write("Options", "Debug", "1");
            ini.Write("Setting", "DAL", "MSSQLDAL");
            // Keys written under Options and Setting must read back through SoftConfig and DB; a
            // key the MSMQ section does not hold reads as an empty string.
            Assert.Equal("1", ini.Read(enumSystemConfig.SoftConfig, "Debug"));
            Assert.Equal("MSSQLDAL", ini.Read(enumSystemConfig.DB, "DAL"));
            Assert.Equal("", ini.Read(enumSystemConfig.MSMQ, "Debug"));
            File.Delete(path);
        }
    }
}
