/*
 * Integration tests that drive the record, sync and device-command business classes against the
 * database and a plate camera, then check what they read back. The random Park value and the
 * lazily created car type are static, so every test in the class shares one park ID and one
 * car-type row for the run. Each test writes its own rows through the business classes and queries
 * them back through the same classes. DeviceCommonTests run in a non-parallel collection: the
 * static constructor fixes the camera feed folder first, and the records test writes a feed line
 * and waits before asking the camera for records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.DeviceMonitor;
using ElsaFen.MC.BLL.DeviceRecord;
using Framework.DBAccess;
using Framework.Global.Enviroment;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// In/out records (023) and device sync and download (022), on PostgreSQL.
    /// </summary>
    [Collection("Database")]
    public class DeviceRecordTests
    {
        /// <summary>
        /// Random six-digit number used as park ID, car-type ID and device ID, and as the suffix of
        /// plates, serials and citizen IDs, so each run works on its own keys.
        /// </summary>
        static readonly int Park = new Random().Next(100000, 999999);
        static readonly string Plate = "R" + Park;
        /// <summary>
        /// Fixed base time; every check-in, check-out and charge time below is an offset from it.
        /// </summary>
        static readonly DateTime T0 = new DateTime(2026, 5, 1, 8, 0, 0);

        /// <summary>
        /// Stays null until the first In call creates the row; later calls reuse it, across all
        /// tests in the process.
        /// </summary>
        static park_car_type carType;

        /// <summary>
        /// Builds an entry record that is not yet saved, with status 1 and channel state 3; the
        /// first call also inserts the shared car type with id Park.
        /// </summary>
        static park_recordin In(string plate, DateTime time, int offline = 0, string serial = null)
        {
            if (carType == null)
                new BaseDAL<park_car_type>().Create(carType = new park_car_type { id = Park, type = 2, name = "Temp" + Park, code = "02", enable_flag = true });
            return new park_recordin { ParkID = Park, car_number = plate, check_in_time = time, status = 1, channel_state = 3, offlineid = offline, Parkingserial = serial, CarType = carType };
        }

        [Fact]
        public void EntryRecordsReplaceTheSamePlateAndAreFoundByEveryKey()
        {
            RecordIn biz = new RecordIn();
            park_recordin first = In(Plate, T0, 7, "S1" + Park);
            park_recordin second = In(Plate, T0.AddHours(1), 8, "S2" + Park);
            Assert.True(biz.Update(first));
            Assert.True(biz.Update(second));
            // Saving a second entry for the same plate removes the first, so only one open entry
            // per plate remains.
            Assert.Null(biz.GetByID(first.id));
            Assert.Equal(second.id, biz.GetTCCarIn(Park, Plate).Single().id);

            park_recordin other = In("O" + Park, T0, 9);
            Assert.True(biz.Update(other));
            // An empty plate makes the offline-ID lookup match on park and offline ID alone; with
            // Plate it finds nothing, because offline ID 9 belongs to the "O" plate.
            Assert.Equal(other.id, biz.GetTCCarInByOfflineID(Park, "", 9).id);
            Assert.Null(biz.GetTCCarInByOfflineID(Park, Plate, 9));
            Assert.Equal(second.id, biz.GetTCCarInByID(second.id).id);
            // The second argument is a raw SQL condition on parkingserial, not a plain serial
            // value.
            Assert.Equal(second.id, biz.GetTCCarInByseric(Park, "parkingserial='S2" + Park + "'").Single().id);
            // At T0+2h the entry made at T0+1h is returned; at T0+30m it is not, because that
            // entry is later than the time given.
            Assert.Equal(second.id, biz.OfflineGetTCCarIn(Park, Plate, T0.AddHours(2)).id);
            Assert.Null(biz.OfflineGetTCCarIn(Park, Plate, T0.AddMinutes(30)));

            // Both plates are linked to one employee through park_car_number, so person-based
            // lookups see both entries.
            Employee owner = new Employee("F" + Park, "L");
            new BaseDAL<Employee>().Create(owner);
            foreach (string plate in new[] { Plate, "O" + Park })
                new BaseDAL<park_car_number>().Create(new park_car_number(plate) { employee = owner });
            // Expected order is the "O" entry (T0) before the Plate entry (T0+1h).
            Assert.Equal(new[] { other.id, second.id }, biz.GetRecordinListBypersonId(owner.id).Select(r => r.id));
            Assert.Equal(other.id, biz.OneLotMultiyCarFindRecordin(Park, owner.id).id);
            // Same owner in another park gives null, so the lookup is also filtered by park.
            Assert.Null(biz.OneLotMultiyCarFindRecordin(Park + 1, owner.id));

            Assert.Equal(1, biz.Delete(other));
            Assert.Null(biz.GetByID(other.id));
        }

        [Fact]
        public void AnEntryWithoutACarTypeStillShowsInTheMonitorReport()
        {
            // Sets the environment before the monitor report query runs.
            ElsaFen.Common.SetEnvironment.Enviroment.Set();
            RecordIn biz = new RecordIn();
            park_recordin entry = In("N" + Park, T0);
            entry.CarType = null;
            Assert.True(biz.Update(entry));
            // The report still returns one row for the plate inside the ±1h window; its CarType
            // comes back null instead of the row being dropped.
            Assert.Null(biz.GetReportDataMonitor(0, "N" + Park, T0.AddHours(-1), T0.AddHours(1)).Single().CarType);
        }

        [Fact]
        public void PaymentClosesTheWaitingEntryAndPendingOrdersAreReplaced()
        {
            string plate = "P" + Park;
            RecordIn ins = new RecordIn();
            park_recordin waiting = In(plate, T0);
            Assert.True(ins.Update(waiting));

            RecordOut biz = new RecordOut();
            // Exit marked as a payment entry, three hours after the entry.
            park_recordout exit = new park_recordout { ParkID = Park, car_number = plate, check_out_time = T0.AddHours(3), status = 1, DeviceEntryType = enumDeviceEntryType.Payment };
            Assert.True(biz.UpdateRecordOut(exit));
            Assert.Equal(exit.id, biz.GetRecordOutByCarNO(Park, plate).id);
            string serial = "SER" + Park;
            park_parking_meter paid = new park_parking_meter { ParkID = Park, check_in_id = waiting.id, check_out_id = exit.id, Park_recordout = exit, charge_time = T0.AddHours(3), receive_amount = 6, OutTradNo = serial, OrderState = 1 };
            // Saving a paid charge (OrderState 1) tied to the waiting entry removes that entry,
            // which the next line checks.
            Assert.True(biz.UpdateRecordMeter(paid));
            Assert.Null(ins.GetByID(waiting.id));

            // Pending order (OrderState 0) with the same trade serial; its exit record carries
            // only the plate.
            park_parking_meter pending = new park_parking_meter { ParkID = Park, check_in_id = waiting.id, Park_recordout = new park_recordout { car_number = plate }, OutTradNo = serial, OrderState = 0 };
            Assert.True(biz.UpdateRecordMeter(pending));
            List<park_parking_meter> orders = biz.GetParkRecordChargeByOutTradeSerial(serial);
            // Both orders share the serial, so the serial lookup returns two.
            Assert.Equal(2, orders.Count);
            foreach (park_parking_meter order in orders.Where(o => o.OrderState == 0))
                Assert.Equal(1, biz.DeleteParkRecordChargeByInidAndorderstate(order));
            Assert.Equal(paid.id, biz.GetParkRecordChargeByOutTradeSerial(serial).Single().id);

            // Saving the exit again with offline ID 5 updates it in place. The offline lookup with
            // an empty plate finds it; with a different plate it returns null.
            exit.offlineid = 5;
            Assert.True(biz.UpdateRecordOut(exit));
            Assert.Equal(exit.id, biz.GetTCCarOutByOfflineID(Park, "", 5).id);
            Assert.Null(biz.GetTCCarOutByOfflineID(Park, "X" + plate, 5));

            // Reloads data before the lookup by charge time and amount (6).
            biz.reLoadData();
            Assert.Equal(paid.id, biz.GetParkRecordChargeByTimeAndCarNo(T0.AddHours(3), 6).id);
            // Over T0..T0+4h the report has exactly one row for this plate.
            Assert.Equal(1, biz.GetReportData("", plate, T0, T0.AddHours(4)).Tables[0].Rows.Count);
        }

        [Fact]
        public void DeviceRecordsGiveTheNextIdToFetch()
        {
            // Address built from Park; its last part is Park mod 250, so it falls between 0 and
            // 249.
            string ip = "10.0.0." + (Park % 250);
            DeviceRecordInOutBLL inOut = new DeviceRecordInOutBLL();
            // With no records for this device and address, the maximum is 0.
            Assert.Equal(0, inOut.GetMaxDeviceInOrOutID(Park, ip));
            Func<int, DeviceRecordInOut> rec = n => new DeviceRecordInOut { DeviceID = Park, DeviceIP = ip, DeviceInOrOutID = n, CarNumber = "D" + n, TimeSecond = T0 };
            // The maximum is the highest DeviceInOrOutID stored, not a count: IDs 3 and 5 give 5,
            // and adding 6 then gives 6.
            Assert.True(inOut.AddBatchDeviceInOut(new List<object> { rec(3), rec(5) }));
            Assert.Equal(5, inOut.GetMaxDeviceInOrOutID(Park, ip));
            Assert.True(inOut.AddDeviceInOut(new List<object> { rec(6) }));
            Assert.Equal(6, inOut.GetMaxDeviceInOrOutID(Park, ip));
            Assert.Equal("D3", inOut.GetDeviceInOrOut(3, ip).CarNumber);

            DeviceChargeRecordBLL charges = new DeviceChargeRecordBLL();
            Assert.True(charges.AddBatchDeviceChargeRecord(new List<object> {
                new DeviceRecordCharge { DeviceID = Park, DeviceIP = ip, DeviceChargeID = 40, ChargeTime = T0 },
                new DeviceRecordCharge { DeviceID = Park, DeviceIP = ip, DeviceChargeID = 41, ChargeTime = T0 } }));
            Assert.Equal(41, charges.GetMaxDeviceChargeID(Park, ip));
            // Appending "9" changes the address, so nothing matches and 0 comes back: the maximum
            // is kept per device and address.
            Assert.Equal(0, charges.GetMaxDeviceChargeID(Park, ip + "9"));
        }

        [Fact]
        public void LatestVerifiedCitizenIsRead()
        {
            BaseDAL<T_Citizen> dal = new BaseDAL<T_Citizen>();
            // Three citizens with increasing verify times; only the unverified one is the latest.
            T_Citizen older = new T_Citizen { F_ID = "C1" + Park, F_Verified = 1, F_VerifyTime = "2090-01-01 10:00:00" };
            T_Citizen newer = new T_Citizen { F_ID = "C2" + Park, F_Verified = 1, F_VerifyTime = "2090-01-01 11:00:00" };
            T_Citizen unverified = new T_Citizen { F_ID = "C3" + Park, F_Verified = 0, F_VerifyTime = "2090-01-01 12:00:00" };
            dal.Create(older); dal.Create(newer); dal.Create(unverified);
            try
            {
                // Asked with a time before all three, GetInfo returns the verified citizen with
                // the latest verify time (11:00), skipping the unverified 12:00 row.
                Assert.Equal("C2" + Park, new RecordCitizen().GetInfo(new DateTime(2090, 1, 1, 9, 0, 0)).F_ID);
            }
            finally
            {
                // Runs even when the assertion fails, removing the three rows.
                dal.Delete(older); dal.Delete(newer); dal.Delete(unverified);
            }
        }

        [Fact]
        public void DownloadQueueKeepsOnlyUnconfirmedRowsAndSyncSkipsRepeatedExits()
        {
            DownLoadBLL queue = new DownLoadBLL();
            DownLoad a = new DownLoad { device_id = Park, app_name = "BlackWhite", command_type = 1, content = "a", commit_time = T0 };
            DownLoad b = new DownLoad { device_id = Park, app_name = "BlackWhite", command_type = 2, content = "b", commit_time = T0 };
            Assert.Equal(ErrorCode.OK, queue.Update(a));
            Assert.Equal(ErrorCode.OK, queue.Update(b));
            Assert.Equal(2, queue.GetByDeviceID(Park).Count);
            a.return_value = 1;
            a.return_time = T0.AddMinutes(1);
            // Setting a return value and return time marks "a" as confirmed. After this update
            // GetByDeviceID lists only "b".
            Assert.Equal(ErrorCode.OK, queue.Update(a));
            Assert.Equal("b", queue.GetByDeviceID(Park).Single().content);

            DeviceSyncData sync = new DeviceSyncData();
            park_recordout exit = new park_recordout { ParkID = Park, car_number = "Y" + Park, check_out_time = T0 };
            Assert.True(sync.UpdateOut(exit));
            // A second exit with the same park, plate and time still reports success, but the
            // query below finds a single row.
            Assert.True(sync.UpdateOut(new park_recordout { ParkID = Park, car_number = "Y" + Park, check_out_time = T0 }));
            Hashtable ht = new Hashtable();
            ht.Add("c", "Y" + Park);
            Assert.Single(new BaseDAL<park_recordout>().GetEntities(" from park_recordout r where r.car_number=:c", ht));
        }
    }

    /// <summary>
    /// Runs after the other collections: every DeviceCommon command ends in FactoryTC.ClearIrecognise, which
    /// would disconnect the lane tests' cameras.
    /// </summary>
    [CollectionDefinition("Device commands", DisableParallelization = true)]
    public class DeviceCommandsCollection { }

    /// <summary>
    /// Data sync's device commands (022 DeviceCommon) on a Vz plate camera stand-in: each reaches the camera's own
    /// handler in VZRecogniseBase.
    /// </summary>
    [Collection("Device commands")]
    public class DeviceCommonTests
    {
        /// <summary>
        /// Random loopback address, so each run's camera feed lines are matched to this camera
        /// only.
        /// </summary>
        static readonly string ip = "127.0.8." + new Random().Next(1, 250);
        /// <summary>
        /// Plate-recognition device of type 3; every DeviceCommon call below addresses it by IP.
        /// </summary>
        static readonly park_device camera = new park_device { id = 1, ip_address = ip, enumDevice_type = enumDeviceType.LPRecognise, lpr_dev_type = 3, DisplayScreenType = 1 };

        /// <summary>
        /// If ALPRSDK_STUB_DIR is already set, it is left as is so the feed written below goes to
        /// the same folder. Otherwise a fresh temp folder is created and set.
        /// </summary>
        static DeviceCommonTests()
        {
            // The camera stand-in follows the feed of the folder it was first started in (the lane tests').
            if (Environment.GetEnvironmentVariable("ALPRSDK_STUB_DIR") != null) return;
            string dir = Path.Combine(Path.GetTempPath(), "device-commands-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("ALPRSDK_STUB_DIR", dir);
        }

        /// <summary>
        /// Asserts the call succeeded and returns the card numbers from the first element of
        /// Params, which must be a List&lt;AddCardModel&gt;.
        /// </summary>
        static List<string> Plates(CResponse read)
        {
            Assert.Equal(enumResultType.OK, read.Result);
            return ((List<AddCardModel>)((object[])read.Params)[0]).Select(c => c.CardNumber).ToList();
        }

        [Fact]
        public void MonthlyCarsSentToTheCameraAreReadBackAndCleared()
        {
            DeviceCommon device = new DeviceCommon();
            // Two monthly cards with State 2, valid for one month from today.
            List<AddCardModel> cards = new[] { "京A12345", "京B67890" }.Select(p => new AddCardModel { CardNumber = p, StartDate = DateTime.Today, EndDate = DateTime.Today.AddMonths(1), State = 2 }).ToList();
            Assert.Equal(enumResultType.OK, device.AddCard(camera, cards).Result);
            Assert.Equal(new[] { "京A12345", "京B67890" }, Plates(device.GetCard(camera, 2)));
            // The second argument of GetCard selects the state: state 2 returns both cards, state
            // 0 returns none.
            Assert.Empty(Plates(device.GetCard(camera, 0)));
            Assert.Equal(enumResultType.OK, device.AddCard(camera, new List<AddCardModel> { new AddCardModel { CardNumber = "京W13579", StartDate = DateTime.Today, EndDate = DateTime.Today.AddMonths(1), State = 0 } }).Result);
            // ClearCard with 2 removes only state-2 cards; the state-0 card added just before is
            // still there afterwards.
            Assert.Equal(enumResultType.OK, device.ClearCard(camera, 2).Result);
            Assert.Empty(Plates(device.GetCard(camera, 2)));
            Assert.Equal(new[] { "京W13579" }, Plates(device.GetCard(camera, 0)));
        }

        [Fact]
        public void RecordsRequestReturnsTheCarsTheCameraRead()
        {
            DeviceCommon device = new DeviceCommon();
            Assert.Equal(enumResultType.OK, device.GetVer(camera).Result);
            // A feed line is the camera IP, a space, then the plate read.
            File.AppendAllText(Path.Combine(Environment.GetEnvironmentVariable("ALPRSDK_STUB_DIR"), "camera-feed.txt"), ip + " 京C24680\n");
            // Gives the camera one second to pick up the new feed line before records are
            // requested.
            System.Threading.Thread.Sleep(1000);
            CResponse records = device.GetRecordEx(camera, false, 1, 100);
            Assert.Equal(enumResultType.OK, records.Result);
            // The plate from the feed comes back as VZCarNumber of the only record.
            Assert.Equal("京C24680", ((List<DeviceRecordCharge>)((object[])records.Params)[0]).Single().VZCarNumber);
        }
    }
}
