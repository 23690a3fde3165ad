/*
 * Drives two screen controllers as a window would, but with no synchronization context, so their
 * background work reports back on the thread pool. Each test waits up to ten seconds on a
 * ManualResetEvent set from a controller event. The entry-record test seeds a row through the
 * business class, loads it into the controller by a filter string, then edits and deletes it
 * through the controller. The issue test issues cards for two plates of one employee as one batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.Controlor.IssueManage;
using Framework.DBAccess;
using Xunit;

namespace Centre.Tests
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// The screen controllers on ControlBase (027): the entry-record screen (029) and the monthly card issue (030).
    /// </summary>
    [Collection("Database")]
    public class ControllerTests
    {
        static readonly string Tag = new Random().Next(100000, 999999).ToString();

        public ControllerTests()
        {
            // A LaneTests instance is built before each test, ahead of the LaneTests.Type calls
            // that supply car types by code.
            new LaneTests();
        }

        [Fact]
        public void TheEntryRecordScreenLoadsEditsAndDeletesTheSelectedRecord()
        {
            ElsaFen.MC.BLL.DeviceRecord.RecordIn biz = new ElsaFen.MC.BLL.DeviceRecord.RecordIn();
            park_recordin entry = new park_recordin { ParkID = EnvironmentInfo.ParkID, car_number = "E" + Tag, check_in_time = DateTime.Now, status = 1, channel_state = 1, CarType = LaneTests.Type("01") };
            Assert.True(biz.Update(entry));

            ElsaFen.MC.Controlor.DeviceRecord.RecordIn ctrl = new ElsaFen.MC.Controlor.DeviceRecord.RecordIn();
            ManualResetEvent loaded = new ManualResetEvent(false);
            ctrl.OnAfterLoad += () => loaded.Set();
            // Without a window the loading worker reports back on the thread pool.
            SynchronizationContext.SetSynchronizationContext(null);
            // The filter is a condition on car_number; OnAfterLoad fires once ListT is filled,
            // which ends the wait.
            ctrl.GetAll(0, "car_number = 'E" + Tag + "'");
            Assert.True(loaded.WaitOne(10000));
            Assert.Equal(entry.id, ctrl.ListT.Single().id);

            park_recordin edited = ctrl.ListT[0];
            edited.car_number = "F" + Tag;
            Assert.True(ctrl.Edit(edited));
            Assert.Equal("F" + Tag, biz.GetByID(entry.id).car_number);
            // Delete takes no argument and acts on the controller's current record, here the one
            // just edited; both the list and the stored row must be gone.
            Assert.True(ctrl.Delete());
            Assert.Empty(ctrl.ListT);
            Assert.Null(biz.GetByID(entry.id));
        }

        [Fact]
        public void TheIssueScreenIssuesABatchOfMonthlyCards()
        {
            Employee owner = new Employee("I" + Tag, "L");
            new BaseDAL<Employee>().Create(owner);
            List<IssueManage> cards = new List<IssueManage>();
            foreach (string n in new[] { "1", "2" })
            {
                park_car_number car = new park_car_number("I" + n + Tag) { employee = owner };
                new BaseDAL<park_car_number>().Create(car);
                cards.Add(new IssueManage { ParkCarNO = car, park_car_type = LaneTests.Type("05"), register_time = DateTime.Now, strat_time = DateTime.Today, end_time = DateTime.Today.AddMonths(1), park_device_areaList = new List<park_device_area>() });
            }

            MonthCarIssue ctrl = new MonthCarIssue();
            ManualResetEvent done = new ManualResetEvent(false);
            string error = null;
            // Either message ends the wait; an error text is kept so a failed batch shows up as a
            // non-null error.
            ctrl.OnShowMessage += m => done.Set();
            ctrl.OnShowErrorMessage += m => { error = m; done.Set(); };
            SynchronizationContext.SetSynchronizationContext(null);
            ctrl.BatchAdd(cards);
            Assert.True(done.WaitOne(10000));
            Assert.Null(error);
            Issue issue = new Issue();
            // The first card keeps the one-month end date it was issued with; the second only has
            // to exist.
            Assert.Equal(DateTime.Today.AddMonths(1), issue.GetByCarNO("I1" + Tag).end_time);
            Assert.NotNull(issue.GetByCarNO("I2" + Tag));
        }
    }
}
