/*
 * Drives the lane processing of a running RealTimeWatch from plate to gate, and checks the
 * temporary-parking fees that ToolGetCharge.GetChargeInfo computes. LaneTests builds its shared
 * data once per process: a parking area with two device areas, a workstation with an entry and an
 * exit channel, a temporary card template and a charging standard. Only then does it start the
 * watch. Tests write plate lines into a feed file, poll the database for entry, exit and meter
 * rows, and read gate and screen commands from an action log, looking only at lines written after
 * a mark. FeeTests reuses that setup through the LaneTests constructor and prices meters built in
 * memory on a park of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.MC.BLL.DeviceMonitor;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.Controlor.DeviceManage;
using Framework.DBAccess;
using Xunit;

namespace Centre.Tests
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// Lane processing (021) as RealTimeWatch runs it for a workstation with an entry and an exit lane, each
    /// with a plate camera stand-in: plates are fed to the cameras, the records are read back from the
    /// database and the gate and screen commands from the cameras' action log.
    /// </summary>
    [Collection("Database")]
    public class LaneTests
    {
        /// <summary>
        /// A fresh temporary directory per run; the camera layer's feed file, its action log and
        /// the saved pictures all live in it.
        /// </summary>
        static readonly string dir = Path.Combine(Path.GetTempPath(), "lane-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// K is at most 249, so 127.0.4.K and 127.0.5.K stay valid addresses. The same K is used in
        /// every name and plate this class creates, so rows from different runs against one
        /// database do not share names.
        /// </summary>
        static readonly int K = new Random().Next(100, 250);
        static readonly string ipIn = "127.0.4." + K, ipOut = "127.0.5." + K;
        static park_channel chIn, chOut;
        static park_device_area gate, otherGate;
        static park_workStation ws;
        static RealTimeWatch watch;
        /// <summary>
        /// Counts plates handed out by Plate and makes each one unique within the run.
        /// </summary>
        static int n;

        /// <summary>
        /// xUnit makes a new instance for every test, but the static watch is non-null after the
        /// first, so the full setup runs once. Later instances only put back the local workstation
        /// and park id, which every lane call reads.
        /// </summary>
        public LaneTests()
        {
            if (watch != null) { EnvironmentInfo.LocalInfo = ws; EnvironmentInfo.ParkID = ws.parkDeviceArea.park_parking_area.Park.id; return; }
            Directory.CreateDirectory(dir);
            // Must be set before RealTimeWatch starts, because the cameras read plates from this
            // directory and write their actions to it.
            Environment.SetEnvironmentVariable("ALPRSDK_STUB_DIR", dir);
            // Logs in first; the settings and data calls below, and LoginManagement.loginUser used
            // in a later test, depend on a logged-in user.
            new LoginManagement("admin", "admin");
            SystemSettingBLL settings = new SystemSettingBLL();
            EnvironmentInfo.CurrentSystemInfo = settings.Get()[0];
            EnvironmentInfo.CurrentSystemInfo.FreeOutCarNO = settings.getFreeOut();
            // Pictures taken at the lanes go into the temporary directory; the trailing slash lets
            // a file name be appended directly.
            EnvironmentInfo.CurrentSystemInfo.Pic_Save_Path = dir + "/";
            EnvironmentInfo.NDisplayRefreshInterval = "5";
            EnvironmentInfo.NSyncTimeFromMaster = "0";
            EnvironmentInfo.ListCardTypeInfo = new CardTypeBLL().Get();
            park p = new BaseDAL<park>().FindAll().First();
            park_parking_area area = new park_parking_area { name = "A" + K, parking_lot = 50, Park = p };
            new BaseDAL<park_parking_area>().Create(area);
            new BaseDAL<park_device_area>().Create(gate = new park_device_area { name = "G" + K, park_parking_area = area });
            new BaseDAL<park_device_area>().Create(otherGate = new park_device_area { name = "O" + K, park_parking_area = area });
            // Each channel gets its own camera, which is both the main camera and the gate device,
            // so each lane's gate commands appear in the log under that lane's address.
            chIn = Channel("In", ipIn, enumDeviceEntryType.BigIn, true);
            // At the exit temporary cars stop for the booth; monthly cars pass.
            chOut = Channel("Out", ipOut, enumDeviceEntryType.BigOut, false);
            // The workstation carries both channels, so RealTimeWatch.Start makes a process for
            // each of them.
            ws = new park_workStation { name = "W" + K, workStationIP = "127.0.0.1", parkDeviceArea = gate, list_park_channel = new List<park_channel> { chIn, chOut } };
            new BaseDAL<park_workStation>().Create(ws);
            // Set only after the workstation row exists, so both channels point at the saved
            // workstation.
            chIn.park_workStation = chOut.park_workStation = ws;
            EnvironmentInfo.LocalInfo = ws;
            EnvironmentInfo.ParkID = p.id;
            // A type "01" card valid from one year back to one year ahead for gate. It becomes
            // Env.TempCardInfo, the card that unknown plates are handled with, and the booth
            // dialog also gets it in a later test.
            IssueManage template = new IssueManage { park_car_type = Type("01"), strat_time = DateTime.Today.AddYears(-1), end_time = DateTime.Today.AddYears(1), park_device_areaList = new List<park_device_area> { gate } };
            new BaseDAL<IssueManage>().Create(template);
            Env.TempCardInfo = template;
            // Standard for car type 1 with 15 free minutes under charge model 3; the fee in
            // ATempCarIsChargedAndLetOutWhenTheBoothTakesTheFee follows from it.
            Standard(p, 1, 15, 3, new ParkTempChargingStandardEx { FirstChargeMiniute = 60, FirstChargeMoney = 5, UnitTime = 30, PerStand = 2 });
            // Started last, so the watch finds the channels, cards and standard already in the
            // database.
            watch = new RealTimeWatch();
            watch.Start();
        }

        /// <summary>
        /// Looks a card type up by code in the list loaded at setup; First throws if the code is
        /// missing.
        /// </summary>
        internal static park_car_type Type(string code)
        {
            return EnvironmentInfo.ListCardTypeInfo.First(v => v.code == code);
        }

        /// <summary>
        /// Saves a charging standard for a park and car type id, capped at 50 a day. Each period
        /// gets its back reference and a 1-based Seq in the order given, so callers pass periods in
        /// the order they are to be applied.
        /// </summary>
        internal static ParkTempChargingStandard Standard(park p, int carTypeId, int freeMinutes, int model, params ParkTempChargingStandardEx[] periods)
        {
            ParkTempChargingStandard std = new ParkTempChargingStandard { Name = "S" + K, Park = p, ParkCarType = new park_car_type { id = carTypeId }, ChargeModel = model, FreeMinutes = freeMinutes, MaxFeePerDay = 50, LstParkTempChargingStandardEx = periods.ToList() };
            for (int i = 0; i < periods.Length; i++) { periods[i].ParkTempChargingStandard = std; periods[i].Seq = i + 1; }
            new BaseDAL<ParkTempChargingStandard>().Create(std);
            return std;
        }

        /// <summary>
        /// Creates the camera row at once, but returns the channel unsaved; it is stored through
        /// the workstation's channel list. Passing is allowed from midnight for 86399 seconds, to
        /// 23:59:59 today, and temporary cars may always be opened for.
        /// </summary>
        static park_channel Channel(string name, string ip, enumDeviceEntryType type, bool monthcarOpen)
        {
            park_device camera = new park_device { name = name + K, ip_address = ip, enumDevice_type = enumDeviceType.LPRecognise, lpr_dev_type = 3, DisplayScreenType = 1, MainPriorities = 1 };
            new BaseDAL<park_device>().Create(camera);
            return new park_channel { name = name + K, EntryName = type, MianIPC = camera, OpenGateDevice = camera, listParkDevice = new List<park_device> { camera }, PassBeginTime = DateTime.Today, PassEndTime = DateTime.Today.AddSeconds(86399), tempcar_open_type = true, monthcar_open_type = monthcarOpen };
        }

        /// <summary>
        /// For example, with K = 123 the first call with "M" gives the fixed prefix character, then
        /// M12301; the counter is padded to two digits.
        /// </summary>
        static string Plate(string letter)
        {
            return "京" + letter + K + (++n).ToString("00");
        }

        /// <summary>
        /// Creates an owner, a plate and a type "05" card that started ten days ago, ends at end
        /// and is authorised only in area. The lane compares that area with the channel's device
        /// area.
        /// </summary>
        static IssueManage MonthCard(string plate, park_device_area area, DateTime end)
        {
            Employee owner = new Employee("O" + plate, "L");
            new BaseDAL<Employee>().Create(owner);
            park_car_number car = new park_car_number(plate) { employee = owner };
            new BaseDAL<park_car_number>().Create(car);
            IssueManage card = new IssueManage { ParkCarNO = car, park_car_type = Type("05"), strat_time = DateTime.Today.AddDays(-10), end_time = end, park_device_areaList = new List<park_device_area> { area } };
            new BaseDAL<IssueManage>().Create(card);
            return card;
        }

        /// <summary>
        /// The current line count of the action log, or 0 before any line exists. ActionsSince
        /// skips that many lines, so earlier tests' actions are ignored.
        /// </summary>
        static int Mark()
        {
            string log = Path.Combine(dir, "camera-actions.log");
            return File.Exists(log) ? File.ReadAllLines(log).Length : 0;
        }

        /// <summary>
        /// The address is matched only with a space on each side, so only lines naming that whole
        /// address count.
        /// </summary>
        static string[] ActionsSince(int mark, string ip)
        {
            return File.ReadAllLines(Path.Combine(dir, "camera-actions.log")).Skip(mark).Where(l => l.Contains(" " + ip + " ")).ToArray();
        }

        /// <summary>
        /// One line per plate, "address plate"; the camera with that address reports the plate as
        /// read.
        /// </summary>
        static void Feed(string ip, string plate)
        {
            File.AppendAllText(Path.Combine(dir, "camera-feed.txt"), ip + " " + plate + "\n");
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about ten seconds, and returns null on timeout. A later
        /// assertion then fails, or the member read throws, instead of the test hanging.
        /// </summary>
        static T Wait<T>(Func<T> found) where T : class
        {
            for (int i = 0; i < 100; i++)
            {
                T t = found();
                if (t != null) return t;
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// Status 1 finds a car that is still in the park; the tests ask for status 0 once the car
        /// has left.
        /// </summary>
        static park_recordin In(string plate, int status = 1)
        {
            return Wait(() => new BaseDAL<park_recordin>().GetEntities("from park_recordin r where r.car_number = :p and r.status = :s", new Hashtable { { "p", plate }, { "s", status } }).FirstOrDefault());
        }

        /// <summary>
        /// Finds the meter with OrderState 1 whose exit record carries the plate, so it appears
        /// only after the exit has been processed.
        /// </summary>
        static park_parking_meter Charge(string plate)
        {
            return Wait(() => new BaseDAL<park_parking_meter>().GetEntities("from park_parking_meter m where m.OrderState = 1 and m.check_out_id in (select o.id from park_recordout o where o.car_number = :p)", new Hashtable { { "p", plate } }).FirstOrDefault());
        }

        [Fact]
        public void AMonthlyCarEntersAndLeavesFreeThroughOpenedGates()
        {
            string plate = Plate("M");
            MonthCard(plate, gate, DateTime.Today.AddDays(30));
            int mark = Mark();
            Feed(ipIn, plate);
            // Waits for the entry row and checks that it was written by the entry channel.
            Assert.Equal(chIn.id, In(plate).channel_in_id);
            Assert.NotNull(Wait(() => ActionsSince(mark, ipIn).FirstOrDefault(l => l.Contains(" OpenGate "))));
            Assert.NotNull(Wait(() => ActionsSince(mark, ipIn).FirstOrDefault(l => l.Contains(" AA420100B1")))); // the welcome is spoken

            Feed(ipOut, plate);
            // The exit produced a meter with nothing received; a valid monthly card pays no fee.
            Assert.Equal(0, Charge(plate).receive_amount);
            // After the exit the entry row is found with status 0.
            Assert.NotNull(In(plate, 0));
            Assert.NotNull(Wait(() => ActionsSince(mark, ipOut).FirstOrDefault(l => l.Contains(" OpenGate "))));
        }

        [Fact]
        public void ATempCarIsChargedAndLetOutWhenTheBoothTakesTheFee()
        {
            string plate = Plate("T");
            Feed(ipIn, plate);
            park_recordin entry = In(plate);
            // Two hours in the park: 15 free minutes, 5 for the first hour, 2 for each of the two started half hours.
            entry.check_in_time = DateTime.Now.AddHours(-2);
            Env.bizRecord.Update(entry);
            // Marked after the entry time is moved back, so only the exit's commands count.
            int mark = Mark();
            bool openedBeforePaying = true;
            // Plays the booth. On the fee-display event it first notes whether the gate has
            // already been opened. It then builds the temporary-card dialog for the meter and
            // card, calls Init before NormalOut, and so takes the fee.
            Action<enumRecordCallbackEvent, object, IssueManage, string> booth = (e, record, card, message) =>
            {
                if (e != enumRecordCallbackEvent.出场收费显示) return;
                openedBeforePaying = ActionsSince(mark, ipOut).Any(l => l.Contains(" OpenGate "));
                OpenGateTempCard ctrl = new OpenGateTempCard(watch, (park_parking_meter)record, card);
                ctrl.Init();
                ctrl.NormalOut();
            };
            watch.OnRecordCallback += booth;
            Feed(ipOut, plate);
            Assert.NotNull(In(plate, 0));
            // Unhooked once the entry shows status 0, so the handler does not act on exits in
            // other tests.
            watch.OnRecordCallback -= booth;
            park_parking_meter charge = Charge(plate);
            Assert.Equal(9, charge.receivable_amount);
            Assert.Equal(9, charge.receive_amount);
            Assert.False(openedBeforePaying);
            Assert.NotNull(Wait(() => ActionsSince(mark, ipOut).FirstOrDefault(l => l.Contains(" OpenGate "))));
            // The booth dialog also handles an exit on a lane that this workstation does not serve (id not in its list).
            park_parking_meter elsewhere = new park_parking_meter { Park_recordin = new park_recordin { check_in_time = DateTime.Now.AddHours(-1) }, Park_recordout = new park_recordout { car_number = Plate("E"), channel_out_id = -1, check_out_time = DateTime.Now, CarType = Type("01") } };
            // Channel id -1 is not in the workstation's list; Cancel must not throw for such a
            // meter.
            new OpenGateTempCard(watch, elsewhere, Env.TempCardInfo).Cancel();
        }

        [Fact]
        public void ACloudExitBillCarriesTheCarsPlate()
        {
            // The exit lane's own process, as RealTimeWatch.Start made and initialised it.
            ProcessBigOut exit = (ProcessBigOut)((IDictionary)typeof(RealTimeWatch)
                .GetField("processes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(watch))[chOut.id];
            // Only an entry is made for this plate; the exit meter below is built by hand and
            // handed straight to the process.
            string plate = Plate("Y");
            Feed(ipIn, plate);
            park_recordin entry = In(plate);
            park_parking_meter meter = new park_parking_meter
            {
                Park_recordin = entry,
                Park_recordout = new park_recordout { car_number = plate, PICCarNO = plate, CarType = Type("01"), check_out_time = DateTime.Now, channel_out_id = chOut.id, ParkID = EnvironmentInfo.ParkID, Parkingserial = entry.Parkingserial }
            };
            // The expected result code and the plate on the billing payload show what was sent;
            // the two checks after it show that the meter and entry kept their plates.
            PYun.API.APIReply<object> reply = exit.PyunSaveRecordInfo(meter, ToolCardInfo.getDefaultCardInfo(plate), chOut);
            Assert.Equal("1001", reply.ResultCode);
            Assert.Equal(plate, ((PYun.API.Reply.ParkingBilling)reply.Payload).Plate);
            Assert.Equal(plate, meter.Park_recordout.car_number);
            Assert.Equal(plate, entry.car_number);
        }

        [Fact]
        public void ManualOpenLetsACarInAndACorrectedPlateIsJudgedAgain()
        {
            string plate = Plate("H");
            int mark = Mark();
            // Opening by hand makes an entry row with the given plate and event type
            // RecognitionError, and opens the entry gate.
            watch.ProcessOpenByHand(new RecogniseResultInfo { CarNo = plate, ParkChannel = chIn, Message = "visitor" });
            Assert.Equal(enumEventTypeTC.RecognitionError, In(plate).enumEventType);
            Assert.Contains(ActionsSince(mark, ipIn), l => l.Contains(" OpenGate "));

            // The booth corrects a misread plate of a monthly car; the entry is processed for the corrected plate.
            string corrected = Plate("C");
            MonthCard(corrected, gate, DateTime.Today.AddDays(30));
            park_recordin read = new park_recordin { car_number = corrected, check_in_time = DateTime.Now, channel_in_id = chIn.id, channel_state = chIn.state, ParkID = EnvironmentInfo.ParkID, enumEventType = enumEventTypeTC.normalCarway, UserAuth = LoginManagement.loginUser.First() };
            // The corrected record goes back through the entry channel's processing. The monthly
            // card is created first, so the stored entry is judged as type "05" and not as a
            // temporary car.
            watch.processSetThread(chIn.id, read, 3, null);
            Assert.Equal(Type("05").id, In(corrected).CarType.id);
        }

        [Fact]
        public void AnEntryStoredByTheDeviceWhileOfflineIsRecorded()
        {
            string plate = Plate("D");
            DateTime at = DateTime.Now.AddMinutes(-30);
            // Handled directly by a new ProcessBigIn and not through a camera. The device's record
            // id 77 and its own time end up on the entry row.
            new ProcessBigIn().ProcessOfflineRecord(new RecogniseResultInfo
            {
                IsOfflingRecord = true,
                Logtype = 0,
                DeviceRecordCharge = new DeviceRecordCharge { DeviceRecordInOut = new DeviceRecordInOut { CarNumber = plate, TimeSecond = at, DeviceInOrOutID = 77, EventAddr = ipIn, EventType = 103 } }
            });
            park_recordin entry = In(plate);
            Assert.Equal(1, entry.isoffline);
            Assert.Equal(77, entry.offlineid);
            // Compared in the "g" format, so only the date, hours and minutes must match.
            Assert.Equal(at.ToString("g"), entry.check_in_time.ToString("g"));
        }

        [Fact]
        public void ABlacklistedCarIsRefusedAndAFreePassPlateIsLetIn()
        {
            string black = Plate("B");
            // Blacklisted from today to tomorrow with state Forever.
            new BaseDAL<ParkBlackSheet>().Create(new ParkBlackSheet { CarNO = black, StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1), enumState = enumBlackSheetType.Forever });
            string police = Plate("P") + "警";
            // This flag stays set on the shared settings for the rest of the run.
            EnvironmentInfo.CurrentSystemInfo.FreeOutCarNO.Jing = true;
            int mark = Mark();
            Feed(ipIn, black);
            // Fed after the blacklisted plate. Once the second plate's entry row exists, the first
            // plate's absence in the check below is meaningful.
            Feed(ipIn, police);
            Assert.Equal(enumEventTypeTC.PersonOpenTempcar, In(police).enumEventType);
            Assert.Null(new BaseDAL<park_recordin>().GetEntities("from park_recordin r where r.car_number = :p", new Hashtable { { "p", black } }).FirstOrDefault());
            Assert.NotNull(Wait(() => ActionsSince(mark, ipIn).FirstOrDefault(l => l.Contains(" OpenGate "))));
            // Exactly one gate opening since the mark: the free-pass plate's. The blacklisted car
            // got none.
            Assert.Single(ActionsSince(mark, ipIn), l => l.Contains(" OpenGate "));
        }

        [Fact]
        public void ALaneTakesPlatesAgainAfterADataSyncCommandReleasedItsCamera()
        {
            // A version query to the entry camera must succeed while the lane is running.
            Assert.Equal(enumResultType.OK, new DeviceCommon().GetVer(chIn.MianIPC).Result);
            int mark = Mark();
            // Any new log line for the entry address shows the lane has the camera again; the
            // plate fed next must then be processed.
            Assert.NotNull(Wait(() => ActionsSince(mark, ipIn).FirstOrDefault())); // the lane talks to its camera again
            string plate = Plate("V");
            Feed(ipIn, plate);
            Assert.Equal(chIn.id, In(plate).channel_in_id);
        }

        [Fact]
        public void AMonthlyCardIsRefusedAtALaneOutsideItsAreas()
        {
            string plate = Plate("O");
            // The card covers only otherGate, while the entry channel belongs to the workstation
            // in gate.
            MonthCard(plate, otherGate, DateTime.Today.AddDays(30));
            int mark = Mark();
            bool refused = false;
            Action<enumRecordCallbackEvent, object, IssueManage, string> ui = (e, r, c, m) => { if (e == enumRecordCallbackEvent.CarNotAuth) refused = true; };
            watch.OnRecordCallback += ui;
            Feed(ipIn, plate);
            // Wait needs a reference type, so the flag is turned into "" or null. Its result is
            // ignored because the assertion checks the flag itself.
            Wait(() => refused ? "" : null);
            watch.OnRecordCallback -= ui;
            Assert.True(refused);
            Assert.Empty(ActionsSince(mark, ipIn).Where(l => l.Contains(" OpenGate ")));
        }
    }
}

namespace Centre.Tests
{
    /// <summary>
    /// The fee of a stay (021 ToolGetCharge.GetChargeInfo) on the temporary standard of car type 1, in the cases
    /// its comments give.
    /// </summary>
    [Collection("Database")]
    public class FeeTests
    {
        static readonly DateTime D = new DateTime(2026, 6, 10);
        readonly park p = new park { name = "Fee" + Guid.NewGuid().ToString("N").Substring(0, 8) };

        /// <summary>
        /// Constructing a LaneTests runs, or reuses, the one-time setup. That loads the login,
        /// settings and card types GetChargeInfo reads, before this test's own park is saved.
        /// </summary>
        public FeeTests()
        {
            new LaneTests();
            new BaseDAL<park>().Create(p);
        }

        /// <summary>
        /// Prices a stay on this test's park with a meter and card built in memory. Without cardEnd
        /// the card never expires, and the method returns the amount to receive.
        /// </summary>
        double Fee(DateTime inTime, DateTime outTime, enumEventTypeTC eventType = enumEventTypeTC.正常出场, DateTime? cardEnd = null)
        {
            park_parking_meter meter = new park_parking_meter
            {
                Park_recordin = new park_recordin { id = 1, check_in_time = inTime },
                Park_recordout = new park_recordout { CarType = LaneTests.Type("01"), check_out_time = outTime, car_number = "X", enumEventType = eventType }
            };
            IssueManage card = new IssueManage { end_time = cardEnd ?? DateTime.MaxValue.Date };
            return ToolGetCharge.GetChargeInfo(false, p.id, meter, card, null).receive_amount;
        }

        void HalfHourly()
        {
            // 30 free minutes, then 5 for the first hour and 2 for each started half hour, at most 50 a day.
            LaneTests.Standard(p, 1, 30, 3, new ParkTempChargingStandardEx { FirstChargeMiniute = 60, FirstChargeMoney = 5, UnitTime = 30, PerStand = 2 });
        }

        [Fact]
        public void StaysWithinTheFreeMinutesCostNothingAndLongerOnesArePricedAfterThem()
        {
            HalfHourly();
            // 20 minutes lies within the 30 free minutes. For 100 minutes, 70 are priced: 5 for
            // the first hour, then 2 for the one started half hour of the last 10 minutes, giving
            // 7.
            Assert.Equal(0, Fee(D.AddHours(9), D.AddHours(9).AddMinutes(20)));
            Assert.Equal(7, Fee(D.AddHours(9), D.AddHours(9).AddMinutes(100)));
        }

        [Fact]
        public void ADayIsCappedAtTheDailyMaximumAndWholeDaysCostTheMaximum()
        {
            HalfHourly();
            // 23 hours are capped at 50. The 29-hour stay costs 69, more than one day's maximum,
            // so the cap holds per day and not per stay.
            Assert.Equal(50, Fee(D.AddHours(1), D.AddHours(24)));
            Assert.Equal(69, Fee(D.AddHours(1), D.AddDays(1).AddHours(6)));
        }

        [Fact]
        public void DayAndNightPeriodsAreChargedByTheirOwnRates()
        {
            // Day 08:00-20:00: 2 for the first hour, then 2 an hour; night 20:00-08:00: 5 once.
            LaneTests.Standard(p, 1, 0, 1,
                new ParkTempChargingStandardEx { StartTime = D.AddHours(8), EndTime = D.AddHours(20), PayPerOnce = 1, FirstChargeMiniute = 60, FirstChargeMoney = 2, UnitTime = 60, PerStand = 2, PeriodMoneySum = 20 },
                new ParkTempChargingStandardEx { StartTime = D.AddHours(20), EndTime = D.AddHours(8), PayPerOnce = 0, PeriodMoneySum = 5 });
            // 18:00 to 20:00 falls in the day period, 2 for the first hour and 2 for the second.
            // 20:00 to 22:00 is night, 5 once. That makes 4 + 5 = 9.
            Assert.Equal(9, Fee(D.AddHours(18), D.AddHours(22)));
        }

        [Fact]
        public void AnExpiredMonthlyCardIsChargedFromTheDayAfterItEnds()
        {
            HalfHourly();
            // Charged from midnight after the card's end to 02:00, 120 minutes. After 30 free
            // minutes, 90 remain: 5 for the first hour and 2 for one started half hour, 7 in all.
            Assert.Equal(7, Fee(D.AddHours(10), D.AddDays(1).AddHours(2), enumEventTypeTC.过期, D));
        }

        [Fact]
        public void AStayLongerThanAllSegmentsIsChargedTheSegmentsAndEnds()
        {
            LaneTests.Standard(p, 1, 0, 2, new ParkTempChargingStandardEx { PayPerOnce = 0, PeriodMoneySum = 5, UnitTimeAll = 60 });
            // Run on a task with a 30-second limit, so a calculation that does not end fails the
            // assertion instead of stopping the run.
            System.Threading.Tasks.Task<double> fee = System.Threading.Tasks.Task.Run(() => Fee(D.AddHours(9), D.AddHours(12)));
            Assert.True(fee.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(5, fee.Result);
        }
    }
}
