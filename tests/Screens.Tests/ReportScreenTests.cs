/*
 * Drives the report screens through their private fields: the report hub's query screens, the
 * report cards, the employee dialog, the template modules and the punch export. Seed writes once
 * per process two of each record, on Day and the day after, tagged by a suffix taken from Day.
 * Each query over those two days then expects two rows, and a query from Empty none. Show docks a
 * screen into a plain host form; Dialogs polls the open forms on a UI timer, answering the save
 * dialog with a chosen path and noting and closing message boxes and previews. Wait pumps messages
 * until an expected preview or message appears. Exports are read back from .xlsx with MiniExcel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.Report;
using ElsaFen.MC.UI.Report;
using ElsaFen.UI.ControlsHelp;
using Framework.DBAccess;
using Xunit;

namespace Screens.Tests
{
    /// <summary>
    /// Answers what a report screen opens while a test drives it: the save dialog gets SaveAs, message boxes
    /// and previews are noted and closed.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it acts only while messages are pumped by a
        /// modal loop, DoEvents or Wait.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 200 };
        /// <summary>
        /// The file name typed into the save dialog; the test sets it before starting an export.
        /// </summary>
        public string SaveAs;
        public readonly List<string> Messages = new List<string>();
        /// <summary>The row count of each preview's grid.</summary>
        public readonly List<int> Previews = new List<int>();
        /// <summary>The cell texts of each preview row.</summary>
        public readonly List<string[]> Rows = new List<string[]>();

        public Dialogs(Form host)
        {
            timer.Tick += (s, e) =>
            {
                // Every visible form except the host is handled; ToList snapshots OpenForms
                // because closing forms changes it.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != host && f.Visible).ToList())
                {
                    // All descendants are collected, since dialog controls sit inside nested
                    // containers.
                    List<Control> controls = All(form).ToList();
                    if (form.GetType().Name == "DialogForm")
                    {
                        // The save dialog's file box is taken as its first editable drop-down
                        // combo; after its "Save" button is clicked, continue skips the Close
                        // below.
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = SaveAs;
                        controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        continue;
                    }
                    if (form.GetType().Name == "MessageBoxForm")
                        Messages.Add(form.Text + ":" + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    else
                    {
                        // Any other form is treated as a preview: each DataGridView adds its row
                        // count, and each row its cell values as strings, null cells becoming "".
                        Previews.AddRange(controls.OfType<DataGridView>().Select(g => g.Rows.Count));
                        Rows.AddRange(controls.OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()));
                    }
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Depth first, each control before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>
    /// The reports (040) on records inserted for a day of their own: each hub screen queries, previews and
    /// exports to .xlsx; each report card previews; the punch export writes its file.
    /// </summary>
    [Collection("System")]
    public class ReportScreenTests
    {
        /// <summary>
        /// A random day from 2040-01-01 up to 2999 days later, at 09:00, so the seeded records fall
        /// on days no other data uses.
        /// </summary>
        static readonly DateTime Day = new DateTime(2040, 1, 1).AddDays(new Random().Next(3000)).AddHours(9);
        /// <summary>
        /// A day with no seeded records; queries from it expect no rows.
        /// </summary>
        static readonly DateTime Empty = new DateTime(2005, 1, 1);
        /// <summary>
        /// Day as yyMMdd, e.g. 2041-03-05 gives "410305", used as name suffix and, parsed, as the
        /// car type id.
        /// </summary>
        static readonly string Tag = Day.ToString("yyMMdd");
        /// <summary>
        /// Set before seeding, so later tests skip Seed even if an earlier call threw partway.
        /// </summary>
        static bool seeded;
        static park_car_type carType;

        /// <summary>
        /// Walks the base types because GetField with Instance doesn't return private fields
        /// declared on a base class; public fields are searched too.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// A 1200 by 800 host with the screen filling it; DoEvents lets loading and layout run
        /// before the test reads its controls.
        /// </summary>
        static Form Show(Control screen)
        {
            Form form = new Form { Size = new System.Drawing.Size(1200, 800) };
            screen.Dock = DockStyle.Fill;
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// At most 50 rounds of 50 ms, about 2.5 seconds; on timeout it returns quietly and the
        /// next assertion fails.
        /// </summary>
        static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Two of each record on two days from Day, through the entities.
        /// </summary>
        static void Seed()
        {
            if (seeded) return;
            seeded = true;
            Department dept = new Department { code = Tag, name = "Dept" + Tag, create_time = Day, update_time = Day };
            new BaseDAL<Department>().Create(dept);
            // The id is Tag parsed, e.g. "410305" becomes 410305, so each Day gets its own car
            // type.
            carType = new park_car_type { id = int.Parse(Tag), type = 1, name = "Month" + Tag, code = "05", enable_flag = true };
            new BaseDAL<park_car_type>().Create(carType);
            park_shop shop = new park_shop { name = "Shop" + Tag };
            new BaseDAL<park_shop>().Create(shop);
            DiscountPolicy policy = new DiscountPolicy { name = "P" + Tag, deductible_amount = 2 };
            new BaseDAL<DiscountPolicy>().Create(policy);
            // Round i uses at = Day plus i days, so i = 0 and 1 give the two rows each two-day
            // query expects.
            for (int i = 0; i < 2; i++)
            {
                DateTime at = Day.AddDays(i);
                Employee owner = new Employee("F" + i, "L" + Tag) { pin = Tag + i, department = dept, birthday = new DateTime(1990, 5, 3), create_time = at };
                new BaseDAL<Employee>().Create(owner);
                park_car_number car = new park_car_number("R" + i + Tag) { employee = owner };
                new BaseDAL<park_car_number>().Create(car);
                new BaseDAL<IssueManage>().Create(new IssueManage { ParkCarNO = car, park_car_type = carType, register_time = at, strat_time = at, end_time = at.AddMonths(1), debt = 100 });
                new BaseDAL<IssueManageRecord>().Create(new IssueManageRecord { car_number = car.car_number, car_number_id = car.id, person_id = owner.id, operate_type = 2, debt = 50, OptTime = at, start_time = at, end_time = at.AddMonths(2) });
                park_recordin recordIn = new park_recordin { ParkID = 1, car_number = car.car_number, check_in_time = at, status = 1, channel_state = 1, event_type = 1, CarType = carType };
                new BaseDAL<park_recordin>().Create(recordIn);
                park_recordout exit = new park_recordout { ParkID = 1, car_number = car.car_number, check_out_time = at.AddHours(2), user_id = 1, CarType = carType };
                new BaseDAL<park_recordout>().Create(exit);
                // Receivable 10 minus discount 2 gives the 8 received, which is also the shift's
                // turnover below.
                park_parking_meter meter = new park_parking_meter { ParkID = 1, check_in_id = recordIn.id, check_out_id = exit.id, charge_time = at.AddHours(2), receivable_amount = 10, discount_amount = 2, receive_amount = 8, charging_type = 1, payment_method = 1 };
                new BaseDAL<park_parking_meter>().Create(meter);
                new BaseDAL<park_ticket_record>().Create(new park_ticket_record { RecordMeterID = meter.id, ticket_number = "T" + i + Tag, DiscountPolicy = policy, Park_shop = shop });
                ParkUserWorkRecord shift = new ParkUserWorkRecord { UserID = 1, UserName = "admin", WorkStationName = "Booth" + Tag, shift_definition_name = "Day", StartDate = at, EndDate = at.AddHours(8) };
                // Shifts and handovers are saved through UserWorkRecord and UserWork; the handover
                // is updated a second time with one confirmation of 8 attached.
                new UserWorkRecord().Update(shift);
                ParkUserWork work = new ParkUserWork { UserID = 1, UserName = "admin", turnover = 8, userWorkRecordID = shift.id };
                new UserWork().Update(work);
                work.ListParkUserWorkConfirm = new List<ParkUserWorkConfirm> { new ParkUserWorkConfirm { confirm_money = 8, confirm_userid = 1, opttime = at.AddHours(8), remark = "ok" } };
                new UserWork().Update(work);
                new BaseDAL<EventLog>().Create(new EventLog { user_name = "admin", type = "report", opt_time = at, remark = "Log" + Tag });
                // InOutState is i, so the punch export expects 0 on Day and 1 the next day.
                new BaseDAL<DeviceRecordInOut>().Create(new DeviceRecordInOut { DeviceID = 7, EventAddr = "Gate", CarNumber = car.car_number, TimeSecond = at, InOutState = i, DeviceIP = "127.0.0.1" });
            }
            // The two templates are created only when absent, each holding a serialized empty
            // EmployeeReportTemplateEntity, so reruns don't add copies.
            ReportTemplateBLL templates = new ReportTemplateBLL();
            foreach (string id in new[] { "AttendanceReport_09", "EmployeeReport_02" })
                if (!templates.GetAll().Any(t => t.ReportID == id))
                    templates.CreateReport(new ReportTemplate { ReportID = id, Title = id, Template = Framework.Utility.SerializationHelper.SerializeToBytes(new EmployeeReportTemplateEntity()) });
        }

        /// <summary>
        /// Sets the screen's range (UserReport: its department) and runs its query; the grid's row count.
        /// </summary>
        static int Query(Control screen, GridView view, DateTime from)
        {
            // UserReport has no date range: the seeded department selects the rows, and the name
            // "Nobody" stands in for the empty query when from isn't Day.
            if (screen is UserReport)
            {
                Field<Control>(screen, "DepartmentComboBox").Text = "Dept" + Tag;
                Field<Control>(screen, "NameTextEdit").Text = from == Day ? "" : "Nobody";
            }
            else
            {
                // Two days from from's midnight, e.g. Day 2041-03-05 gives 05 00:00:00 to 06
                // 23:59:59, covering both seeded days.
                Field<DevExpress.XtraEditors.DateEdit>(screen, "StarttimeDateEdit").DateTime = from.Date;
                Field<DevExpress.XtraEditors.DateEdit>(screen, "EndTimeDateEdit").DateTime = from.Date.AddDays(2).AddSeconds(-1);
            }
            Field<Button>(screen, "SelectBtn").PerformClick();
            // RowCount is read right after the click, so the query must fill the grid
            // synchronously.
            return view.RowCount;
        }

        [Theory]
        [InlineData("UserReportButton")]
        [InlineData("CarIssueReportButton")]
        [InlineData("CarDeferReportButton")]
        [InlineData("CarInReportButton")]
        [InlineData("CarChargeReportButton")]
        [InlineData("FinancialReportButton")]
        [InlineData("UserWorkReportButton")]
        [InlineData("CarInOutTJReportButton")]
        [InlineData("CarChargeTJReportButton")]
        [InlineData("MultiCarMultipleChargesReportButton")]
        [InlineData("UserLogReportButton")]
        public void HubScreenQueriesPreviewsAndExports(string button)
        {
            Seed();
            ReportCardList hub = new ReportCardList();
            using (Form host = Show(hub))
            using (Dialogs dialogs = new Dialogs(host))
            {
                // The button opens its screen in a tab of the hub; the screen is the selected tab
                // page's first control.
                Field<Button>(hub, button).PerformClick();
                Control screen = Field<DevExpress.XtraTab.XtraTabControl>(hub, "Report_xtraTabControl").SelectedTabPage.Controls[0];
                Application.DoEvents();
                // The screen's one GridControl among its private fields; Single throws if it has
                // none or several.
                GridView view = (GridView)screen.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(screen)).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                Assert.Equal(0, Query(screen, view, Empty));
                Assert.Equal(2, Query(screen, view, Day));
                Assert.Empty(dialogs.Messages);

                // The Print button is hidden; its handler opens the print preview of the selected grid.
                view.SelectRow(0);
                // Invoked by reflection with a null sender, since the button can't be clicked.
                screen.GetType().GetMethod("PrintBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });
                Wait(() => dialogs.Previews.Count > 0);
                // Single also checks that exactly one preview opened; its grid holds the two rows.
                Assert.Equal(2, dialogs.Previews.Single());

                // A unique name in the temp folder, so repeated runs don't find an old file.
                dialogs.SaveAs = Path.Combine(Path.GetTempPath(), button + Guid.NewGuid() + ".xlsx");
                Field<Button>(screen, "ExportBtn").PerformClick();
                // Without a header option MiniExcel returns the header row as data too, so three
                // rows are the caption row plus two data rows.
                List<IDictionary<string, object>> sheet = MiniExcelLibs.MiniExcel.Query(dialogs.SaveAs).Cast<IDictionary<string, object>>().ToList();
                Assert.Equal(3, sheet.Count);
                // The sheet's first row must list the grid's visible column captions in order.
                Assert.Equal(view.Columns.Where(c => c.Visible).Select(c => c.Caption), sheet[0].Values.Select(v => Convert.ToString(v)));
                // The last sheet row's first cell must match grid row 1's first visible column, so
                // row order is kept.
                Assert.Equal(Convert.ToString(view.GetRowCellValue(1, view.Columns.First(c => c.Visible))), Convert.ToString(sheet[2].Values.First()));
                File.Delete(dialogs.SaveAs);
            }
        }

        /// <summary>
        /// The report cards of ReportCardList1: each previews its report for the chosen days, with no data it says so.
        /// </summary>
        [Theory]
        [InlineData("AttendanceReport_01")]
        [InlineData("AttendanceReport_02")]
        [InlineData("AttendanceReport_03")]
        [InlineData("AttendanceReport_04")]
        [InlineData("AttendanceReport_05")]
        [InlineData("AttendanceReport_06")]
        [InlineData("AttendanceReport_07")]
        [InlineData("AttendanceReport_08")]
        [InlineData("AttendanceReport_09")]
        [InlineData("AttendanceReport_10")]
        public void ReportCardPreviewsItsReport(string reportId)
        {
            Seed();
            ReportCardList1 list = new ReportCardList1();
            using (Form host = Show(list))
            using (Dialogs dialogs = new Dialogs(host))
            {
                // Cards in panel6 are matched by the ReportID of their private template.
                ReportCard card = list.Controls.Find("panel6", true)[0].Controls.OfType<ReportCard>().First(c => Field<ReportTemplate>(c, "template").ReportID == reportId);
                // Empty first, which must give one message, then Day, which must give one preview
                // of two rows.
                foreach (DateTime from in new[] { Empty, Day.Date })
                {
                    Field<DevExpress.XtraEditors.DateEdit>(list, "dtReportDateFrom").DateTime = from;
                    Field<DevExpress.XtraEditors.DateEdit>(list, "dtReportDateTo").DateTime = from.AddDays(1);
                    Field<Button>(card, "btnView").PerformClick();
                    // Waits for either outcome so that the next date isn't set while a preview is
                    // pending.
                    Wait(() => dialogs.Previews.Count + dialogs.Messages.Count > 0);
                }
                Assert.Equal(1, dialogs.Messages.Count);
                Assert.Equal(2, dialogs.Previews.Single());
            }
        }

        [Fact]
        public void EmployeeListCardPreviewsEveryEmployee()
        {
            Seed();
            ReportCardList1 list = new ReportCardList1();
            using (Form host = Show(list))
            using (Dialogs dialogs = new Dialogs(host))
            {
                // Cards in panel4 hold the employee reports.
                ReportCard card = list.Controls.Find("panel4", true)[0].Controls.OfType<ReportCard>().First(c => Field<ReportTemplate>(c, "template").ReportID == "EmployeeReport_01");
                Field<Button>(card, "btnView").PerformClick();
                Wait(() => dialogs.Previews.Count > 0);
                // GetSelectedEmployees with an empty id list gives the reference count of every
                // employee.
                Assert.Equal(new EmployeeBLL().GetSelectedEmployees(new List<int>()).Count, dialogs.Previews.Single());
            }
        }

        /// <summary>
        /// The employee dialog of the report cards: with no ids every employee is checked, with ids only those.
        /// </summary>
        [Fact]
        public void EmployeeDialogChecksTheGivenEmployees()
        {
            Seed();
            // Ids of every employee in the tree, sorted for comparison.
            List<int> all = new EmployeeBLL().GetEmployeeForTree().Select(emp => emp.id).OrderBy(id => id).ToList();
            // null must check every employee, a one-id list only that one.
            foreach (List<int> given in new[] { null, all.Take(1).ToList() })
            using (SelectedEmployeeForm form = new SelectedEmployeeForm(given))
            {
                form.Show();
                Application.DoEvents();
                // Sorted, so the dialog's order doesn't matter.
                Assert.Equal(given ?? all, form.GetSelectedEmployeeID().OrderBy(id => id));
                form.Close();
            }
        }

        /// <summary>
        /// Two cars of an owner get monthly cards as the Issue screen makes them (no registration time given) and
        /// saves them (Issue.Add), and the owner a gender in the database: the car issue report lists the cards for
        /// this week with owner, car type and dates and not for the week before, the Att report's car issue report
        /// shows them, and the employee report shows the owner's gender and both plates.
        /// </summary>
        [Fact]
        public void CardsIssuedTodayAreReportedWithTheirOwner()
        {
            Seed();
            Employee owner = new Employee("Wang", "Li" + Tag) { pin = "W" + Tag, birthday = new DateTime(1980, 1, 1), create_time = DateTime.Now };
            new BaseDAL<Employee>().Create(owner);
            // The gender is set with a parameterised update on pers_person; the assertion checks
            // that exactly one row changed.
            Assert.Equal(1, new BaseDAL<Employee>().CreateSQLQuery("update pers_person set gender = :gender where id = :id", new Hashtable { { "gender", "男" }, { "id", owner.id } }));
            string[] plates = { "JA" + Tag, "JB" + Tag };
            foreach (string plate in plates)
            {
                park_car_number car = new park_car_number(plate) { employee = owner };
                new BaseDAL<park_car_number>().Create(car);
                // Each card is added with no registration time, as the Issue screen does; Add must
                // return 1 for each.
                Assert.Equal(1, new ElsaFen.MC.BLL.IssueManage.Issue().Add(new IssueManage { ParkCarNO = car, park_car_type = carType, strat_time = DateTime.Today, end_time = DateTime.Today.AddMonths(1), debt = 100, Money = 100, park_device_areaList = new List<park_device_area>() }));
            }
            // The Monday of this week: Sunday (0) goes back (0+6)%7 = 6 days, Monday 0 days,
            // Wednesday (3) 2 days.
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));

            ReportCardList hub = new ReportCardList();
            using (Form host = Show(hub))
            {
                Field<Button>(hub, "CarIssueReportButton").PerformClick();
                Control screen = Field<DevExpress.XtraTab.XtraTabControl>(hub, "Report_xtraTabControl").SelectedTabPage.Controls[0];
                Application.DoEvents();
                GridView view = (GridView)Field<DevExpress.XtraGrid.GridControl>(screen, "SharewareGridControl").MainView;
                // The previous week first, where neither plate may appear, then this week, where
                // both must.
                foreach (DateTime week in new[] { monday.AddDays(-7), monday })
                {
                    Field<DevExpress.XtraEditors.DateEdit>(screen, "StarttimeDateEdit").DateTime = week;
                    Field<DevExpress.XtraEditors.DateEdit>(screen, "EndTimeDateEdit").DateTime = week.AddDays(7).AddSeconds(-1);
                    Field<Button>(screen, "SelectBtn").PerformClick();
                    // Each row's five columns joined with "|", kept only if it starts with one of
                    // the plates, so other cards of the week are ignored.
                    IEnumerable<string> rows = Enumerable.Range(0, view.RowCount)
                        .Select(i => string.Join("|", new[] { "car_number", "name", "cartypename", "strat_time", "end_time" }.Select(f => view.GetRowCellValue(i, f))))
                        .Where(r => plates.Any(r.StartsWith));
                    // The owner's name must read first and last name joined without a space, and
                    // the dates as DateTime strings.
                    Assert.Equal(week == monday ? plates.Select(p => string.Join("|", p, "WangLi" + Tag, carType.name, DateTime.Today, DateTime.Today.AddMonths(1))) : new string[0], rows);
                }
            }

            ReportCardList1 list = new ReportCardList1();
            using (Form host = Show(list))
            using (Dialogs dialogs = new Dialogs(host))
            {
                ReportCard issues = list.Controls.Find("panel6", true)[0].Controls.OfType<ReportCard>().First(c => Field<ReportTemplate>(c, "template").ReportID == "AttendanceReport_01");
                Field<DevExpress.XtraEditors.DateEdit>(list, "dtReportDateFrom").DateTime = monday;
                Field<DevExpress.XtraEditors.DateEdit>(list, "dtReportDateTo").DateTime = monday.AddDays(6);
                Field<Button>(issues, "btnView").PerformClick();
                Wait(() => dialogs.Previews.Count > 0);
                // Across all preview cells, each plate appears once and in order.
                Assert.Equal(plates, dialogs.Rows.SelectMany(r => r).Where(plates.Contains));
                // In the Att report every row with a plate names the owner as "Wang.Li" plus Tag.
                Assert.All(dialogs.Rows.Where(r => r.Intersect(plates).Any()), r => Assert.Contains("Wang.Li" + Tag, r));

                // Only Rows is cleared; Previews keeps the first preview, so the wait below looks
                // for a second one.
                dialogs.Rows.Clear();
                ReportCard employees = list.Controls.Find("panel4", true)[0].Controls.OfType<ReportCard>().First(c => Field<ReportTemplate>(c, "template").ReportID == "EmployeeReport_01");
                Field<Button>(employees, "btnView").PerformClick();
                Wait(() => dialogs.Previews.Count > 1);
                string[] wang = dialogs.Rows.Single(r => r.Contains("W" + Tag));
                Assert.Contains("Gender boy", wang);
                // One cell of the owner's row must be both plates separated by a comma, in either
                // order.
                Assert.Contains(wang, c => c.Split(',').OrderBy(p => p).SequenceEqual(plates));
            }
        }

        /// <summary>
        /// The template modules: a saved template, selected in the tree, previews its report.
        /// </summary>
        [Fact]
        public void TemplateModulesPreviewTheSelectedTemplate()
        {
            Seed();
            foreach (ReportBaseModule module in new ReportBaseModule[] { new AttendanceReportModule(), new EmployeeReportModule() })
            using (Form host = Show(module))
            using (Dialogs dialogs = new Dialogs(host))
            {
                bool attendance = module is AttendanceReportModule;
                TreeView tree = Field<TreeView>(module, "treeView1");
                // The template nodes are the tree's second level, picked by name.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Name == (attendance ? "AttendanceReport_03" : "EmployeeReport_01"));
                if (attendance)
                {
                    Field<DevExpress.XtraEditors.DateEdit>(module, "deFromDate").DateTime = Day.Date;
                    Field<DevExpress.XtraEditors.DateEdit>(module, "deToDate").DateTime = Day.Date.AddDays(1);
                }
                Field<Button>(module, "btnViewReport").PerformClick();
                Wait(() => dialogs.Previews.Count > 0);
                // The attendance template expects the two seeded rows, the employee template one
                // row per employee.
                Assert.Equal(attendance ? 2 : new EmployeeBLL().GetSelectedEmployees(new List<int>()).Count, dialogs.Previews.Single());
            }
        }

        /// <summary>
        /// The punch export: the device in/out records of the chosen days, one column per chosen field, as .xlsx.
        /// </summary>
        [Fact]
        public void PunchesAreExportedInTheChosenFields()
        {
            Seed();
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // The form is its own host here, so Dialogs skips it and handles only what it opens.
            ExportLogsInCustomFormatForm form = new ExportLogsInCustomFormatForm { TemplateEntity = new AttendanceReportTemplateEntity() };
            form.Show();
            Application.DoEvents();
            using (Dialogs dialogs = new Dialogs(form))
            {
                Field<DevExpress.XtraEditors.DateEdit>(form, "dtFrom").DateTime = Day.Date;
                Field<DevExpress.XtraEditors.DateEdit>(form, "dtTo").DateTime = Day.Date.AddDays(1);
                Field<Control>(form, "edtFilePath").Text = folder;
                Field<Control>(form, "cmbFilenameFormat").Text = "yyyyMMdd";
                Field<ComboBox>(form, "cmbExtension").SelectedIndex = 4;
                // The assertions below expect the three chosen columns to hold the punch time, the
                // InOutState and the plate, in that order.
                int[] fields = { 5, 6, 3 };
                for (int i = 0; i < fields.Length; i++)
                    Field<ComboBox>(Field<Control>(form, "dataFieldFormat" + (i + 1)), "cmbFields").SelectedIndex = fields[i];
                Field<Button>(form, "btnGenerate").PerformClick();
                // Single also checks that exactly one file was written to the fresh folder.
                List<IDictionary<string, object>> sheet = MiniExcelLibs.MiniExcel.Query(Directory.GetFiles(folder).Single()).Cast<IDictionary<string, object>>().ToList();
                // Row 0 is the header; row 1 is Day's punch, e.g. time "05-Mar-2041 09:00", state
                // "0", plate "R0" plus Tag.
                Assert.Equal(new[] { Day.ToString("dd-MMM-yyyy HH:mm"), "0", "R0" + Tag }, sheet[1].Values.Select(v => Convert.ToString(v)));
                Assert.Equal(new[] { Day.AddDays(1).ToString("dd-MMM-yyyy HH:mm"), "1", "R1" + Tag }, sheet[2].Values.Select(v => Convert.ToString(v)));
                Assert.Equal(3, sheet.Count);
            }
            form.Close();
            // The folder is deleted together with the exported file.
            Directory.Delete(folder, true);
        }
    }
}
