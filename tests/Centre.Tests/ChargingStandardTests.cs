/*
 * Exercises the charging-standard and shift-handover business classes against the shared database,
 * with each test making its own rows whose names or ids carry a random six-digit Tag so they can
 * be picked out of tables that other tests also fill. Standards are saved through BaseDAL or the
 * BLL classes and read back through their lookup methods, which checks both the save and the
 * lookup rule. The shift test swaps the stored shift list for a given one. The handover test
 * builds exit records and meter rows for one user and checks the totals, counts and confirmation
 * read back for that user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceRecord;
using Framework.DBAccess;
using Framework.Global.Enviroment;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// Charging standards and shift handover (019), through the BLL classes on PostgreSQL.
    /// </summary>
    [Collection("Database")]
    public class ChargingStandardTests
    {
        /// <summary>
        /// Drawn once when the class loads, in 100000..999999; it is also parsed back to an int for
        /// ids, so it must stay a plain number inside int range.
        /// </summary>
        static readonly string Tag = new Random().Next(100000, 999999).ToString();

        /// <summary>
        /// Saves a car type with type 2 and code "02" whose id is the Tag value itself, so later
        /// filters can pick out standards by that id.
        /// </summary>
        static park_car_type NewCarType()
        {
            park_car_type t = new park_car_type { id = int.Parse(Tag), type = 2, name = "CS" + Tag, code = "02", enable_flag = true };
            new BaseDAL<park_car_type>().Create(t);
            return t;
        }

        /// <summary>
        /// One time slot of a temporary standard: slot n runs from midnight today to n hours later
        /// with PerStand n, e.g. Ex(2) covers 00:00 to 02:00 with PerStand 2.
        /// </summary>
        static ParkTempChargingStandardEx Ex(int seq) { return new ParkTempChargingStandardEx { Seq = seq, StartTime = DateTime.Today, EndTime = DateTime.Today.AddHours(seq), PerStand = seq }; }

        [Fact]
        public void TempStandardIsReplacedOnUpdateAndTheLatestIsFound()
        {
            park lot = new park { name = "Lot" + Tag };
            new BaseDAL<park>().Create(lot);
            park_car_type carType = NewCarType();
            TempChargingStandard biz = new TempChargingStandard();
            ParkTempChargingStandard std = new ParkTempChargingStandard { Name = "A" + Tag, Park = lot, ParkCarType = carType, Daytime = DateTime.Today, Nighttime = DateTime.Today };
            std.LstParkTempChargingStandardEx = new List<ParkTempChargingStandardEx> { Ex(1), Ex(2) };
            // Each slot is linked back to its parent before Update, since the slots are saved
            // along with the standard.
            foreach (var ex in std.LstParkTempChargingStandardEx) ex.ParkTempChargingStandard = std;
            Assert.True(biz.Update(std));

            // A second Update of the same object must change that standard rather than add one:
            // the filter below expects exactly one standard for this car type, named B, still with
            // its two slots.
            std.Name = "B" + Tag;
            Assert.True(biz.Update(std));
            List<ParkTempChargingStandard> mine = biz.GetAll().Where(s => s.ParkCarType != null && s.ParkCarType.id == carType.id).ToList();
            Assert.Single(mine);
            Assert.Equal("B" + Tag, biz.GetLogByCardTypeID(lot.id, carType.id).Name);
            Assert.Equal(2, mine[0].LstParkTempChargingStandardEx.Count);

            // A standard never saved, carrying only the car type, is expected to be refused with
            // false; the saved one is deleted, and the lookup then returns null.
            Assert.False(biz.Delete(new ParkTempChargingStandard { ParkCarType = carType }));
            Assert.True(biz.Delete(mine[0]));
            Assert.Null(biz.GetLogByCardTypeID(lot.id, carType.id));
        }

        [Fact]
        public void AreaStandardLookupTakesTheLatestOfTheArea()
        {
            park_car_type carType = NewCarType();
            park_parking_area area = new park_parking_area { name = "Area" + Tag, parking_lot = 10 };
            new BaseDAL<park_parking_area>().Create(area);
            BaseDAL<AreaTempChargingStandard> dal = new BaseDAL<AreaTempChargingStandard>();
            // Two standards for the same area and car type, created in this order; the lookup is
            // expected to return the later one, with 20 free minutes.
            dal.Create(new AreaTempChargingStandard { ParkArea = area, ParkCarType = carType, FreeMinutes = 10, Daytime = DateTime.Today, Nighttime = DateTime.Today });
            dal.Create(new AreaTempChargingStandard { ParkArea = area, ParkCarType = carType, FreeMinutes = 20, Daytime = DateTime.Today, Nighttime = DateTime.Today });
            AreaChargingStandard biz = new AreaChargingStandard();
            Assert.Equal(20, biz.GetLogByCardTypeID(area.id, carType.id).FreeMinutes);
            // An id no car type of this test has yields null rather than some other standard.
            Assert.Null(biz.GetLogByCardTypeID(area.id, carType.id + 100000));
        }

        [Fact]
        public void MonthOverTimeDiscountAndTicketStandardsAreKept()
        {
            park_car_type carType = NewCarType();
            MonthChargingStandard month = new MonthChargingStandard();
            ParkMonthChargingStandard m1 = new ParkMonthChargingStandard { Name = "M1" + Tag, ParkCarType = carType, Amount = 100 };
            ParkMonthChargingStandard m2 = new ParkMonthChargingStandard { Name = "M2" + Tag, ParkCarType = carType, Amount = 300 };
            // Add returns a positive value on success, so both monthly standards must save.
            Assert.True(month.Add(m1) > 0 && month.Add(m2) > 0);
            m2.Amount = 280;
            // Edit and Delete return the id of the standard they touched, e.g. Edit(m2) gives
            // m2.id.
            Assert.Equal(m2.id, month.Edit(m2));
            Assert.Equal(m1.id, month.Delete(m1));
            // Of the standards named with this Tag only M2 remains, with its edited amount 280
            // compared as a double.
            Assert.Equal(new[] { 280.0 }, month.GetAll().Where(m => m.Name != null && m.Name.EndsWith(Tag)).Select(m => m.Amount));

            park lot = new park { name = "OT" + Tag };
            new BaseDAL<park>().Create(lot);
            OverTimeChargingStandard overTime = new OverTimeChargingStandard();
            ParkOverTimeChargingStandard ot = new ParkOverTimeChargingStandard { name = "OT" + Tag, Park = lot, OverTimeExList = new List<ParkOverTimeChargingStandardEx>() };
            // Each overtime row points back at its standard; stay times 60 and 120 with amounts 5
            // and 8 must both come back from GetByParkID.
            ot.OverTimeExList.Add(new ParkOverTimeChargingStandardEx { ParkOverTimeChargingStandard = ot, ParkCarType = carType, StatyTime = 60, Amount = 5 });
            ot.OverTimeExList.Add(new ParkOverTimeChargingStandardEx { ParkOverTimeChargingStandard = ot, ParkCarType = carType, StatyTime = 120, Amount = 8 });
            Assert.True(overTime.Add(ot) > 0);
            Assert.Equal(2, overTime.GetByParkID(lot.id).OverTimeExList.Count);

            DiscountShopBLL shops = new DiscountShopBLL();
            park_shop shop = new park_shop { name = "Shop" + Tag };
            Assert.True(shops.Add(shop) > 0);
            DiscountPolicyBLL policies = new DiscountPolicyBLL();
            // The policy carries its shop, and reading it back by id must give exactly that one
            // shop.
            DiscountPolicy policy = new DiscountPolicy { name = "P" + Tag, deductible_hours = 2, ListPark_shop = new List<park_shop> { shop } };
            Assert.True(policies.Add(policy) > 0);
            Assert.Equal("Shop" + Tag, policies.GetByID(policy.id).ListPark_shop.Single().name);

            // An exit and a meter row tied to it are made first, because the ticket refers to the
            // meter by RecordMeterID and the report below is asked for by this exit's car number.
            park_recordout exit = new park_recordout { ParkID = 1, car_number = "TK" + Tag, check_out_time = DateTime.Now };
            new BaseDAL<park_recordout>().Create(exit);
            park_parking_meter meter = new park_parking_meter { check_out_id = exit.id, charge_time = DateTime.Now, receive_amount = 3 };
            new BaseDAL<park_parking_meter>().Create(meter);
            TicketRecordBLL tickets = new TicketRecordBLL();
            park_ticket_record ticket = new park_ticket_record { RecordMeterID = meter.id, ticket_number = "N1", DiscountPolicy = policy, Park_shop = shop };
            // Update both inserts the ticket and, on the second call, changes its number: the
            // report must then hold a single row with N2, not one per call.
            Assert.True(tickets.Update(ticket));
            ticket.ticket_number = "N2";
            Assert.True(tickets.Update(ticket));
            System.Data.DataTable report = tickets.GetReportData("", "TK" + Tag, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Tables[0];
            Assert.Equal("N2", report.Rows.Cast<System.Data.DataRow>().Single()["ticket_number"]);
            Assert.True(tickets.Delete(ticket));
        }

        /// <summary>
        /// BC whose shift list is given, so GetNameByTime's rule is checked without the shared table.
        /// </summary>
        class GivenShifts : ElsaFen.MC.BLL.ChargingStandard.BC
        {
            /// <summary>
            /// List returned by the overridden GetAll, so GetNameByTime sees exactly these shifts
            /// and the test can change them between calls.
            /// </summary>
            public List<ElsaFen.Common.Entities.BC> Shifts;
            public override List<ElsaFen.Common.Entities.BC> GetAll() { return Shifts; }
        }

        [Fact]
        public void ShiftIsFoundByTimeIncludingAfterMidnight()
        {
            // The shifts are dated in 2000 but looked up at times today, so only their time of day
            // can decide the match.
            DateTime day = new DateTime(2000, 1, 1);
            GivenShifts bc = new GivenShifts { Shifts = new List<ElsaFen.Common.Entities.BC> {
                new ElsaFen.Common.Entities.BC { name = "Day", BeginDate = day.AddHours(8), EndDate = day.AddHours(20) },
                new ElsaFen.Common.Entities.BC { name = "Night", BeginDate = day.AddHours(20), EndDate = day.AddHours(8) } } };
            Assert.Equal("Day", bc.GetNameByTime(DateTime.Today.AddHours(12)).name);
            Assert.Equal("Night", bc.GetNameByTime(DateTime.Today.AddHours(23)).name);
            Assert.Equal("Night", bc.GetNameByTime(DateTime.Today.AddHours(2)).name);
            // With Night removed, 21:00 lies in no shift and null is expected.
            bc.Shifts.RemoveAt(1);
            Assert.Null(bc.GetNameByTime(DateTime.Today.AddHours(21)));
        }

        [Fact]
        public void HandoverCountsTheShiftsChargesAndIsConfirmed()
        {
            // The user id is the Tag, so the charge totals below count only the exits made here.
            int userId = int.Parse(Tag);
            // The workstation name matches the shift record's WorkStationName and the exits'
            // WorkStationIP.
            EnvironmentInfo.CurrentWorkStationName = "127.0.0.1";
            UserWorkRecord records = new UserWorkRecord();
            ParkUserWorkRecord shift = new ParkUserWorkRecord { UserID = userId, UserName = "U" + Tag, WorkStationName = "127.0.0.1", StartDate = DateTime.Now.AddHours(-1), EndDate = new DateTime(1900, 1, 1), shift_definition_name = "D" + Tag };
            Assert.True(records.Update(shift));
            Assert.Equal("U" + Tag, records.GetByID(shift.id).UserName);

            BaseDAL<park_recordout> outs = new BaseDAL<park_recordout>();
            BaseDAL<park_parking_meter> meters = new BaseDAL<park_parking_meter>();
            // Two manual-open exits, each with a meter row: 10.5 + 2.0 gives the 12.5 expected
            // from GetUserCharge4, and both count as free exits and hand openings.
            foreach (double amount in new[] { 10.5, 2.0 })
            {
                park_recordout exit = new park_recordout { user_id = userId, WorkStationIP = "127.0.0.1", check_out_time = DateTime.Now, car_number = "SH" + Tag, event_type = (int)enumDeviceEntryType.ManualGateOpening };
                outs.Create(exit);
                meters.Create(new park_parking_meter { check_out_id = exit.id, charge_time = DateTime.Now, receive_amount = amount, charging_type = (int)enumDeviceEntryType.CarExitManualOpen });
            }
            RecordOut recordOut = new RecordOut();
            Assert.Equal(12.5m, recordOut.GetUserCharge4(userId));
            Assert.Equal(2, recordOut.GetFreeOutByUserID(userId));
            Assert.Equal(2, recordOut.GetOpenHandByUserID(userId));

            UserWork works = new UserWork();
            ParkUserWork work = new ParkUserWork { UserID = userId, UserName = "U" + Tag, turnover = 12.5, userWorkRecordID = shift.id };
            // The first Update saves the handover; the second, now with a confirmation, must add
            // it so GetConfirmList returns the work with its confirmed money and its shift record.
            Assert.Equal(ErrorCode.Success, works.Update(work));
            work.ListParkUserWorkConfirm = new List<ParkUserWorkConfirm> { new ParkUserWorkConfirm { confirm_money = 12.5, opttime = DateTime.Now, remark = "ok" } };
            Assert.Equal(ErrorCode.Success, works.Update(work));
            ParkUserWork confirmed = works.GetConfirmList().Single(w => w.id == work.id);
            Assert.Equal(12.5, confirmed.ParkUserWorkConfirm.confirm_money);
            Assert.Equal(shift.id, confirmed.ParkUserWorkRecord.id);
            // The report, asked for by user name and shift name within an hour of now, must hold
            // this one handover.
            Assert.Equal(1, works.NewGetReportData("U" + Tag, "D" + Tag, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Rows.Count);
        }
    }
}
