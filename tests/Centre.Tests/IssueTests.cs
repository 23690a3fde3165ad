/*
 * Runs one monthly-card lifecycle for four plates of one employee, all tagged with a random
 * six-digit number. Two cards are issued one at a time and two as a batch; one card is then edited
 * and renewed and another deleted, with the issue and renewal reports checked in between. The
 * business object comes from FactoryTC as an IIssueManage and is cast to Issue, so the factory
 * must return that class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.IBIZ;
using Framework.DBAccess;
using Xunit;

namespace Centre.Tests
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// Monthly cards (025 Issue): issue, edit, renew, batch issue, delete and the reports, on PostgreSQL.
    /// </summary>
    [Collection("Database")]
    public class IssueTests
    {
        [Fact]
        public void MonthCardsAreIssuedRenewedAndReported()
        {
            string tag = new Random().Next(100000, 999999).ToString();
            Employee owner = new Employee("F" + tag, "L") { pin = tag };
            new BaseDAL<Employee>().Create(owner);
            park_car_type carType = new park_car_type { id = int.Parse(tag), type = 1, name = "Month" + tag, code = "11", enable_flag = true };
            new BaseDAL<park_car_type>().Create(carType);
            List<park_car_number> cars = new List<park_car_number>();
            foreach (string n in new[] { "1", "2", "3", "4" })
            {
                park_car_number car = new park_car_number("M" + n + tag) { employee = owner };
                new BaseDAL<park_car_number>().Create(car);
                cars.Add(car);
            }
            DateTime start = DateTime.Today;
            // Each call builds a new card starting today and ending one month later, so
            // card(cars[0]) below is an unsaved object for a plate that already has a card.
            Func<park_car_number, IssueManage> card = c => new IssueManage { ParkCarNO = c, park_car_type = carType, register_time = DateTime.Now, strat_time = start, end_time = start.AddMonths(1), Money = 100, park_device_areaList = new List<park_device_area>() };

            IIssueManage biz = ElsaFen.TC.IBIZ.FactoryTC.CreateIIssueManage();
            Issue issue = (Issue)biz;
            Assert.Equal(1, issue.Add(card(cars[0])));
            Assert.Equal(1, issue.Add(card(cars[1])));
            // Plates 3 and 4 are issued as one batch, with null as the second argument.
            Assert.True(issue.AddBach(cars.Skip(2).Select(card).ToList(), null));
            Assert.Equal("M3" + tag, issue.GetPersonCarNO("M3" + tag).car_number);
            // The filter "M_" + tag is expected to match all four plates, M1 to M4.
            Assert.Equal(4, issue.GetByFilter("M_" + tag).Count);

            IssueManage first = issue.GetByCarNO("M1" + tag);
            Assert.Equal(start.AddMonths(1), first.end_time);
            first.end_time = start.AddMonths(2);
            Assert.Equal(1, issue.Edit(first));
            Assert.Equal(start.AddMonths(2), issue.GetByID(first.id).end_time);

            // A renewal with operate_type 2 and debt 50 that moves the end date to three months;
            // the card is given the same end date before Defer.
            IssueManageRecord renewal = new IssueManageRecord { car_number = "M1" + tag, car_number_id = cars[0].id, person_id = owner.id, operate_type = 2, debt = 50, start_time = start, end_time = start.AddMonths(3) };
            first.end_time = start.AddMonths(3);
            Assert.True(issue.Defer(first, renewal));
            // Defer on a card that was never saved is refused, and the stored end date stays at
            // three months.
            Assert.False(issue.Defer(card(cars[0]), renewal));
            Assert.Equal(start.AddMonths(3), issue.GetByCarNO("M1" + tag).end_time);

            DataTable issued = issue.GetReportData(owner.id.ToString(), "", DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Tables[0];
            Assert.Equal(4, issued.Rows.Count);
            DataTable renewed = issue.GetReportDataDefer("", "M1" + tag, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Tables[0];
            // The renewal report for M1 holds two rows, of types 1 and 2, the 2 being the renewal
            // passed to Defer.
            Assert.Equal(new[] { 1, 2 }, renewed.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["operate_type"])).OrderBy(t => t));

            IssueManage second = issue.GetByCarNO("M2" + tag);
            Assert.Equal(1, issue.Delete(second));
            Assert.Null(issue.GetByCarNO("M2" + tag));
            // Deleting an unsaved card returns -1, and the filter then finds three plates.
            Assert.Equal(-1, issue.Delete(card(cars[1])));
            Assert.Equal(3, issue.GetByFilter("M_" + tag).Count);
        }
    }
}
