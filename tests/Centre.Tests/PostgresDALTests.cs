/*
 * Exercises the PostgreSQL data-access classes that FactoryTC hands out, with the DAL type set to
 * PostgresDAL before every test. Most tests create rows with their own park ids, plates and names,
 * check the lookups, counters and edits over them, and delete them again. The checks use either
 * the DAL's own reads or raw SQL through Count. Tables that hold single settings rows are emptied
 * with OnEmptyTable for the test and refilled afterwards. The last test also backs the database up
 * and restores it into a throwaway database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using Framework.IDALBase;
using Framework.ModelBase;
using Npgsql;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// The PostgreSQL data-access parts, created through FactoryTC as the program creates them.
    /// Each test keeps to its own parks, plates and names, and removes what it made.
    /// </summary>
    [Collection("Database")]
    public class PostgresDALTests
    {
        public PostgresDALTests()
        {
            // Set per instance, since xUnit constructs one for each test; it selects which DAL
            // implementation the factory calls give.
            EnvironmentInfo.DALType = "PostgresDAL";
        }

        private static long Count(string sql)
        {
            // Runs a scalar query, such as count(*), and widens the result to long whatever
            // numeric type comes back.
            return Convert.ToInt64(Postgres.ExecuteScalarText(sql));
        }

        /// <summary>
        /// Runs body on the table emptied, then puts its rows back.
        /// </summary>
        private static void OnEmptyTable(string table, Action body)
        {
            // Copies the rows into {table}_kept and empties the table. The finally below restores
            // the rows and drops the copy even if the body fails, so the shared database keeps its
            // settings.
            Postgres.ExecuteNonQueryText(string.Format("create table {0}_kept as select * from {0}; delete from {0}", table));
            try { body(); }
            finally { Postgres.ExecuteNonQueryText(string.Format("delete from {0}; insert into {0} select * from {0}_kept; drop table {0}_kept", table)); }
        }

        [Fact]
        public void EveryFactoryMethodFindsItsPostgresStore()
        {
            // Every public static method on FactoryTC counts, so adding or removing a creator
            // changes the expected 45.
            MethodInfo[] creators = typeof(FactoryTC).GetMethods(BindingFlags.Public | BindingFlags.Static);
            Assert.Equal(45, creators.Length);
            // Each creator is called with no arguments and must return an instance of its declared
            // type; a null result fails the check. The method name is the failure message.
            foreach (MethodInfo create in creators)
                Assert.True(create.ReturnType.IsInstanceOfType(create.Invoke(null, null)), create.Name);
        }

        [Fact]
        public void EachAreaCreatesReadsUpdatesAndDeletesOneEntity()
        {
            Crud(FactoryTC.CreateParkBlackSheet(), new ParkBlackSheet { CarNO = "DALBS1" }, e => e.CarNO = "DALBS2", e => e.CarNO);
            Crud(FactoryTC.CreateWorkStation(), new park_workStation { name = "DAL-WS1" }, e => e.name = "DAL-WS2", e => e.name);
            Crud(FactoryTC.CreateDepartment(), new Department { name = "DAL-Dept1" }, e => e.name = "DAL-Dept2", e => e.name);
            Crud(FactoryTC.CreateReportTemplate(), new ReportTemplate { Name = "DAL-Rpt1", Template = new byte[] { 1 } }, e => e.Name = "DAL-Rpt2", e => e.Name);
            Crud(FactoryTC.CreateDiscountPolicy(), new DiscountPolicy { name = "DAL-DP1" }, e => e.name = "DAL-DP2", e => e.name);
            Crud(FactoryTC.CreateRecordOut(), new park_recordout { car_number = "DALRO1" }, e => e.car_number = "DALRO2", e => e.car_number);
            Crud(FactoryTC.CreateDownLoad(), new DownLoad { app_name = "DAL-DL1" }, e => e.app_name = "DAL-DL2", e => e.app_name);
            Crud(FactoryTC.CreateIssueRecord(), new IssueManageRecord { car_number = "DALIR1" }, e => e.car_number = "DALIR2", e => e.car_number);

            IReportTemplate reports = FactoryTC.CreateReportTemplate();
            ReportTemplate[] made = { new ReportTemplate { Name = "DAL-RptA", Template = new byte[] { 2 } }, new ReportTemplate { Name = "DAL-RptB", Template = new byte[] { 3 } } };
            // No report template from an earlier run may remain, or the exact name list below
            // would not match.
            Assert.DoesNotContain(reports.GetAll(), r => r.Name.StartsWith("DAL-Rpt"));
            foreach (ReportTemplate r in made) reports.Create(r);
            Assert.Equal(new[] { "DAL-RptA", "DAL-RptB" }, reports.GetAll().Where(r => r.Name.StartsWith("DAL-Rpt")).Select(r => r.Name).OrderBy(n => n));
            foreach (ReportTemplate r in made) reports.Delete(r);
        }

        /// <summary>
        /// One round trip: Create returns the new id, which must be an int. The loaded copy is
        /// changed and updated, then read again to compare the changed property. After Delete,
        /// GetEntity must return null.
        /// </summary>
        private static void Crud<T>(IDALBasicBase<T> dal, T entity, Action<T> change, Func<T, string> read) where T : BasicInfo
        {
            int id = (int)dal.Create(entity);
            T loaded = dal.GetEntity(id);
            change(loaded);
            Assert.True(dal.Update(loaded));
            Assert.Equal(read(loaded), read(dal.GetEntity(id)));
            Assert.True(dal.Delete(loaded));
            Assert.Null(dal.GetEntity(id));
        }

        /// <summary>
        /// Every entry is made with status 1, channel 31 and car type id 1; the user may be null.
        /// </summary>
        private static park_recordin NewIn(int park, string car, DateTime time, enumDeviceEntryType state, User user)
        {
            return new park_recordin { ParkID = park, car_number = car, check_in_time = time, status = 1, channel_in_id = 31, channel_state = (int)state, UserAuth = user, CarType = new park_car_type { id = 1 } };
        }

        [Fact]
        public void RecordInQueriesAndCountersFindTheCarsOfOnePark()
        {
            const int park = 9301, emptyPark = 9302;
            IRecordIn dal = FactoryTC.CreateRecordIn();
            User user = new User { username = "dal-recordin" };
            FactoryTC.CreateUser().Create(user);
            DateTime t0 = new DateTime(2031, 5, 7, 8, 30, 0);
            park_recordin a = NewIn(park, "DAL1A", t0, enumDeviceEntryType.BigIn, user);
            park_recordin b = NewIn(park, "DAL1B", t0.AddHours(1), enumDeviceEntryType.LongCardOut, null);
            dal.Create(a);
            dal.Create(b);

            // b, entered an hour after a, comes first, and its null user comes through as a null
            // UserAuth.
            Assert.Equal(new[] { b.id, a.id }, dal.GetTCCarIn(park).Select(r => r.id));
            Assert.Equal(new[] { null, "dal-recordin" }, dal.GetTCCarIn(park).Select(r => r.UserAuth?.username));
            Assert.Empty(dal.GetTCCarIn(emptyPark));
            Assert.Equal(2, dal.GetALL(park, "").Count);
            Assert.Equal(a.id, dal.GetALL(park, "car_number='DAL1A'").Single().id);
            Assert.Empty(dal.GetALL(emptyPark, ""));
            // The single-record lookup returns an entity with id 0, not null, when the park has no
            // such car.
            Assert.Equal(a.id, dal.GetTCCarIn(park, "DAL1A").id);
            Assert.Equal(0, dal.GetTCCarIn(emptyPark, "DAL1A").id);
            // A time two seconds off still finds the entry, while one a minute off does not.
            Assert.Equal(a.id, dal.GetTCCarIn(park, "DAL1A", t0.AddSeconds(2)).id);
            Assert.Equal(0, dal.GetTCCarIn(park, "DAL1A", t0.AddMinutes(1)).id);
            // b was stored as LongCardOut and is found by a CardOut query, but not by a BigIn one,
            // which returns null.
            Assert.Equal(b.id, dal.GetTCCarIn(park, "DAL1B", enumDeviceEntryType.CardOut).id);
            Assert.Null(dal.GetTCCarIn(park, "DAL1B", enumDeviceEntryType.BigIn));
            // With 4, both plates sharing DAL1 are returned; with 99, only the exact plate. With 4
            // and CardOut, DAL1X finds b.
            Assert.Equal(2, dal.GetTCCarIn(park, "DAL1A", 4).Count);
            Assert.Equal(a.id, dal.GetTCCarIn(park, "DAL1A", 99).Single().id);
            Assert.Equal(b.id, dal.GetTCCarIn(park, "DAL1X", enumDeviceEntryType.CardOut, 4).id);
            Assert.Null(dal.GetTCCarIn(emptyPark, "DAL1X", enumDeviceEntryType.CardOut, 4));
            Assert.Equal(2L, Convert.ToInt64(dal.GetDeviceQtyInfo(park, true).Rows.Cast<DataRow>().Single()["qty"]));
            Assert.Equal(0, dal.GetDeviceQtyInfo(emptyPark, true).Rows.Count);
            // Sums qty over all rows for t0's day, which here are just the two entries.
            Assert.Equal(2L, dal.GetCarInOut(t0).Rows.Cast<DataRow>().Sum(r => Convert.ToInt64(r["qty"])));
            Assert.Equal(0, dal.GetCarInOut(t0.AddDays(1)).Rows.Count);

            Assert.False(dal.HasSameRecord(park, "DAL1C", t0));
            a.car_number = "DAL1C";
            a.status = 0;
            a.CarType = new park_car_type { code = "0" };
            Assert.True(dal.Edit(a));
            // The renamed entry has status 0 and is not counted as the same record. Once its
            // status is 1 again it is.
            Assert.False(dal.HasSameRecord(park, "DAL1C", t0));
            a.status = 1;
            Assert.True(dal.Edit(a));
            Assert.True(dal.HasSameRecord(park, "DAL1C", t0));

            park_recordin c = NewIn(park, "DAL1B", t0.AddHours(2), enumDeviceEntryType.LongCardOut, user);
            dal.Create(c);
            // Deleting same records for c removes b, the older entry with the same park and plate;
            // the next call, with a later time, removes c itself.
            dal.DeleteSameRecord(c);
            Assert.Null(dal.GetEntity(b.id));
            dal.DeleteSameRecord(park, "DAL1B", t0.AddHours(3));
            Assert.Null(dal.GetEntity(c.id));
            // Delete by id returns rows removed: 1, then 0 once the row is gone.
            Assert.Equal(1, dal.Delete(a.id));
            Assert.Equal(0, dal.Delete(a.id));
            FactoryTC.CreateUser().Delete(user);
        }

        [Fact]
        public void RecordOutCountersCountTheShiftOfOneUser()
        {
            const int user = 93201, nobody = 93202;
            string ip = EnvironmentInfo.CurrentWorkStationName;
            DateTime start = new DateTime(2033, 4, 5, 8, 0, 0);
            IUserWorkRecord shifts = FactoryTC.CreateUserWorkRecord();
            // A shift for user on this workstation starting at start. Its EndDate lies before its
            // start.
            ParkUserWorkRecord shift = new ParkUserWorkRecord { UserID = user, WorkStationName = ip, StartDate = start, EndDate = new DateTime(1900, 1, 1) };
            shifts.Create(shift);
            IRecordOut outs = FactoryTC.CreateRecordOut();
            IRecordMeter meters = FactoryTC.CreateRecordMeter();
            List<BasicInfo> made = new List<BasicInfo>();
            // Two exits at start plus one and two hours with fees 5 and 10, both with event type 3
            // and charging type 3. The counters below expect 15 and a count of 2 for the user and
            // nothing for nobody.
            for (int i = 1; i <= 2; i++)
            {
                park_recordout o = new park_recordout { ParkID = 9321, car_number = "DALRO" + i, check_out_time = start.AddHours(i), user_id = user, WorkStationIP = ip, event_type = 3 };
                outs.Create(o);
                park_parking_meter m = new park_parking_meter { ParkID = 9321, check_out_id = o.id, charge_time = start.AddHours(i), receive_amount = 5 * i, charging_type = 3 };
                meters.Create(m);
                made.Add(o);
                made.Add(m);
            }

            Assert.Equal(15m, outs.GetUserCharge4(user));
            Assert.Equal(0m, outs.GetUserCharge4(nobody));
            Assert.Equal(2, outs.GetFreeOutByUserID(user, ip, 3));
            Assert.Equal(0, outs.GetFreeOutByUserID(nobody, ip, 3));
            Assert.Equal(2, outs.GetOpenHandByUserID(user, ip, 3));
            Assert.Equal(0, outs.GetOpenHandByUserID(nobody, ip, 3));
            // Matches on park, plate and exit time: the second exit's time finds it, while the
            // shift start does not.
            Assert.True(outs.HasSameRecord(9321, "DALRO2", start.AddHours(2)));
            Assert.False(outs.HasSameRecord(9321, "DALRO2", start));

            made.ForEach(e => { if (e is park_parking_meter) meters.Delete((park_parking_meter)e); else outs.Delete((park_recordout)e); });
            shifts.Delete(shift);
        }

        [Fact]
        public void DiscountShopAddsAShopWithItsPoliciesAndDeletesItWithItsLinksAndTickets()
        {
            IDiscountShop shops = FactoryTC.CreateDiscountShop();
            IDiscountPolicy policies = FactoryTC.CreateDiscountPolicy();
            DiscountPolicy p1 = new DiscountPolicy { name = "DAL-P1" }, p2 = new DiscountPolicy { name = "DAL-P2" };
            policies.Create(p1);
            policies.Create(p2);
            // One shop is linked to both policies and one to none; the lists read back after
            // FindAll show what was stored.
            Assert.True(shops.AddShop(new park_shop { name = "DAL-Shop1", ListParkPolicy = new List<DiscountPolicy> { p1, p2 } }));
            Assert.True(shops.AddShop(new park_shop { name = "DAL-Shop2", ListParkPolicy = new List<DiscountPolicy>() }));
            park_shop shop1 = shops.FindAll().Single(s => s.name == "DAL-Shop1"), shop2 = shops.FindAll().Single(s => s.name == "DAL-Shop2");
            Assert.Equal(new[] { p1.id, p2.id }, shop1.ListParkPolicy.Select(p => p.id).OrderBy(i => i));
            Assert.Empty(shop2.ListParkPolicy);
            ITicketRecord tickets = FactoryTC.CreateTicketRecord();
            tickets.Create(new park_ticket_record { Park_shop = shop1, ticket_number = "DAL-T1" });
            tickets.Create(new park_ticket_record { Park_shop = shop1, ticket_number = "DAL-T2" });

            // The argument is an id string; one that is not a shop id makes DeleteShop return
            // false.
            Assert.False(shops.DeleteShop("DAL"));
            Assert.True(shops.DeleteShop(shop1.id.ToString()));
            Assert.True(shops.DeleteShop(shop2.id.ToString()));
            string ids = shop1.id + "," + shop2.id;
            // The shops, their policy links and shop1's two tickets must all be gone, so the three
            // counts sum to 0.
            Assert.Equal(0, Count("select count(*) from park_shop where id in (" + ids + ")") + Count("select count(*) from park_shop_discount where shop_id in (" + ids + ")")
                + Count("select count(*) from park_ticket_record where shop_id in (" + ids + ")"));
            policies.Delete(p1);
            policies.Delete(p2);
        }

        [Fact]
        public void DeleteCarIssueRemovesEveryAuthorizationOfThePlateOnly()
        {
            IIssue issues = FactoryTC.CreateIssue();
            IParkCarNumber cars = FactoryTC.CreateParkCarNumber();
            IDeviceArea areas = FactoryTC.CreateDeviceArea();
            park_device_area area = new park_device_area { name = "DAL-Area" };
            areas.Create(area);
            park_car_number gone = new park_car_number { car_number = "DALIS1" }, kept = new park_car_number { car_number = "DALIS2" };
            cars.Create(gone);
            cars.Create(kept);
            // Two authorisations for gone and one for kept, all in the same area.
            IssueManage[] auths = new[] { gone, gone, kept }.Select(car => new IssueManage { ParkCarNO = car, park_device_areaList = new List<park_device_area> { area } }).ToArray();
            foreach (IssueManage auth in auths) issues.Create(auth);
            // The monthly plate list has one entry per authorisation, so DALIS1 appears twice.
            Assert.Equal(2, issues.GetAllCarNOMonth().Count(c => c == "DALIS1"));

            Assert.True(issues.DeleteCarIssue("DALIS1"));
            // Deleting a plate with no authorisations also returns true.
            Assert.True(issues.DeleteCarIssue("DALIS-NONE"));
            Assert.Equal(new[] { false, false, true }, auths.Select(a => issues.GetEntity(a.id) != null));
            // Only kept's authorisation still has an area link.
            Assert.Equal(1, Count("select count(*) from park_authorize_area where entrance_area_id=" + area.id));
            Assert.DoesNotContain("DALIS1", issues.GetAllCarNOMonth());

            issues.Delete(auths[2]);
            cars.Delete(gone);
            cars.Delete(kept);
            areas.Delete(area);
        }

        [Fact]
        public void SystemSettingKeepsWuSunFreeOutAndDataManageSettings()
        {
            ISystemSetting dal = FactoryTC.CreateSystemSetting();
            OnEmptyTable("parkwusun", () =>
            {
                Assert.Empty(dal.GetWuSun());
                // Deleting from the empty table returns false, and after two additions returns
                // true and removes both rows.
                Assert.False(dal.DeleteWuSun());
                Assert.True(dal.AddWuSun(new ParkWuSun { rCarno = "DAL8", mCarno = "DALB" }));
                Assert.True(dal.AddWuSun(new ParkWuSun { rCarno = "DAL0", mCarno = "DALD" }));
                Assert.Equal(new[] { "DAL0>DALD", "DAL8>DALB" }, dal.GetWuSun().Select(w => w.rCarno + ">" + w.mCarno).OrderBy(s => s));
                Assert.True(dal.DeleteWuSun());
                Assert.Empty(dal.GetWuSun());
            });
            OnEmptyTable("freeoutcarno", () =>
            {
                // On an empty table an object with id 0 comes back instead of null.
                Assert.Equal(0, dal.GetFreeOut().id);
                Assert.True(dal.AddFreeOut(new FreeOutCarNO { AccuracyCarNO = "5", Jing = true }));
                Assert.True(dal.AddFreeOut(new FreeOutCarNO { AccuracyCarNO = "6", Jun = true }));
                FreeOutCarNO last = dal.GetFreeOut();
                // With two rows, the one added last is read: only Jun set, Jing and XNY false.
                Assert.Equal(new object[] { "6", true, false, false }, new object[] { last.AccuracyCarNO, last.Jun, last.Jing, last.XNY });
                last.XNY = true;
                Assert.True(dal.EditFreeOut(last));
                Assert.True(dal.GetFreeOut().XNY);
                // An edit of a row that does not exist returns false.
                Assert.False(dal.EditFreeOut(new FreeOutCarNO { id = -1 }));
            });
            OnEmptyTable("datamanagesetting", () =>
            {
                // As with the free-pass settings, the empty table gives id 0 and the row added
                // last is the one read and edited.
                Assert.Equal(0, dal.GetDataManageSetting().id);
                Assert.True(dal.AddDataManageSetting(new DataManageSetting { DataArchiveServerIP = "127.0.0.1", PicSaveDays = 7 }));
                Assert.True(dal.AddDataManageSetting(new DataManageSetting { DataArchiveServerIP = "127.0.0.2", PicSaveDays = 30, ActiveFlag = true }));
                DataManageSetting last = dal.GetDataManageSetting();
                Assert.Equal(new object[] { "127.0.0.2", 30, true }, new object[] { last.DataArchiveServerIP, last.PicSaveDays, last.ActiveFlag });
                last.EventLogSaveDays = 90;
                Assert.True(dal.EditDataManageSetting(last));
                Assert.Equal(90, dal.GetDataManageSetting().EventLogSaveDays);
                Assert.False(dal.EditDataManageSetting(new DataManageSetting { id = -1 }));
            });
        }

        [Fact]
        public void ParkVerGivesTheNewestVersion()
        {
            IParkVer dal = FactoryTC.CreateParkVer();
            DateTime t = new DateTime(2030, 1, 2, 3, 4, 5);
            OnEmptyTable("park_ver", () =>
            {
                // Empty table: Get returns a version with id 0.
                Assert.Equal(0, dal.Get().id);
                dal.Set(new ParkVer { Ver = "1.0", VerTime = t, DataBaseCreateTime = t, LastUpdateTime = t });
                dal.Set(new ParkVer { id = 100, Ver = "1.1", VerTime = t.AddDays(1), DataBaseCreateTime = t, LastUpdateTime = t });
                ParkVer newest = dal.Get();
                // The second row, with the larger id and the later VerTime, is returned.
                Assert.Equal(new object[] { 100, "1.1", t.AddDays(1) }, new object[] { newest.id, newest.Ver, newest.VerTime });
            });
        }

        [Fact]
        public void DataProcessVoidsEntriesAndBacksUpAndRestoresTheDatabase()
        {
            IDataManage dp = FactoryTC.CreateDataProcess();
            IRecordIn records = FactoryTC.CreateRecordIn();
            DateTime t0 = new DateTime(2032, 2, 3, 10, 0, 0);
            park_recordin a = new park_recordin { ParkID = 9311, car_number = "DAL2A", check_in_time = t0, status = 1 };
            park_recordin b = new park_recordin { ParkID = 9311, car_number = "DAL2B", check_in_time = t0.AddMinutes(5), status = 1 };
            records.Create(a);
            records.Create(b);
            // Renames the entry's plate in place; an unknown id returns false.
            Assert.True(dp.UpdateRecordIn(a.id, "DAL2C"));
            Assert.Equal("DAL2C", records.GetEntity(a.id).car_number);
            Assert.False(dp.UpdateRecordIn(-1, "DAL2C"));
            // Deleting entries by time range and plate only sets b's status to 0; the row stays
            // and a is untouched. A range without entries returns false.
            Assert.True(dp.DeleteRecordIn(t0, t0.AddMinutes(5), "DAL2B"));
            Assert.Equal(new[] { 1, 0 }, new[] { records.GetEntity(a.id).status, records.GetEntity(b.id).status });
            Assert.False(dp.DeleteRecordIn(t0.AddDays(1), t0.AddDays(2)));
            Assert.True(dp.DeleteRecordIn(a.id));
            Assert.Equal(0, records.GetEntity(a.id).status);

            // psql and pg_dump read the password from the environment, as .ci/run sets it.
            if (Environment.GetEnvironmentVariable("PGPASSWORD") == null) Environment.SetEnvironmentVariable("PGPASSWORD", "postgres");
            // First backup: both rows still exist, renamed a as DAL2C and voided b as DAL2B, so
            // the restore holds 2. Before the second backup both are removed outright, so the
            // restore holds 0, showing each backup reflects the current data.
            foreach (int expected in new[] { 2, 0 })
            {
                if (expected == 0) { records.Delete(a.id); records.Delete(b.id); }
                // Unique file and database names, so runs never reuse a backup or a restore
                // target.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".backup");
                string db = "dal_restore_" + Guid.NewGuid().ToString("N");
                dp.ExecuteBackUp(file);
                dp.CreateDataBase(db);
                try
                {
                    dp.ExecuteRestore("5432", "postgres", db, file);
                    // Pooling is off, so closing the connection ends it. PostgreSQL refuses to
                    // drop a database that still has open connections.
                    using (NpgsqlConnection conn = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Postgres.connectionString) { Database = db, Pooling = false }.ConnectionString))
                    {
                        conn.Open();
                        Assert.Equal((long)expected, new NpgsqlCommand("select count(*) from park_park_recordin where car_number in ('DAL2B','DAL2C')", conn).ExecuteScalar());
                    }
                }
                finally
                {
                    // Runs even when the restore or the count fails, so neither the database nor
                    // the backup file is left behind.
                    Postgres.ExecuteNonQueryText("drop database if exists " + db);
                    File.Delete(file);
                }
            }
        }
    }
}
