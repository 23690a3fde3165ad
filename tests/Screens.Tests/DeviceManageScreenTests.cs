/*
 * Drives the booth's gate, charge-lookup, plate-correction and shift-handover dialogs, the main
 * window's lane monitor and the big-picture form through their private controls and handlers, then
 * checks what they wrote through BaseDAL or handed to a RealTimeWatch. The constructor seeds a
 * lot, parking area, device area and a workstation with an entry and an exit lane the first time
 * it runs. It then points the static EnvironmentInfo settings at them before every test. The
 * helpers In, Exit and Card build the entry, exit-and-meter and issued-card data a lane would hand
 * to a dialog. GateMessages runs beside a dialog on a UI timer, noting and closing each message
 * box so that modal boxes don't block the test.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.Controls.DeviceManage;
using ElsaFen.MC.UI.DeviceManage;
using Framework.DBAccess;
using Xunit;

namespace Screens.Tests
{
    /// <summary>
    /// Notes the text of each message box that a gate dialog shows, and closes it.
    /// </summary>
    sealed class GateMessages : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it fires only while messages are pumped; a
        /// modal box opened by a dialog runs such a loop, which lets the tick find and close that
        /// very box.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Each entry is the box's caption, a colon, then its message text; the tests check the
        /// count or the caption prefix.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public GateMessages()
        {
            timer.Tick += (s, e) =>
            {
                // Boxes are matched by type name and visibility; ToList takes a snapshot because
                // closing a form changes Application.OpenForms while it is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    // The message text comes from the box's private msgbox_text field by
                    // reflection; if that field were absent, GetField gives null and the tick
                    // throws.
                    Texts.Add(box.Text + ":" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Once disposed, the timer no longer ticks, so boxes opened afterwards stay open.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>
    /// The booth's gate dialogs (042) on a booth of their own with an entry and an exit lane, over records made
    /// for each test; the lanes' processing (RealTimeWatch) is started only where the dialog hands work to it.
    /// </summary>
    [Collection("System")]
    public class DeviceManageScreenTests
    {
        /// <summary>
        /// A random five-digit suffix (10000 to 99999), fixed for the process and appended to every
        /// name and plate, so this run's records don't collide with rows left in the same database
        /// by earlier runs.
        /// </summary>
        static readonly string Tag = new Random().Next(10000, 99999).ToString();
        /// <summary>
        /// Static, so the seeded lot, booth, lanes and car types are shared by all tests of the
        /// class; the constructor fills them while booth is still null.
        /// </summary>
        static park lot;
        static park_workStation booth;
        static park_channel laneIn, laneOut;
        static park_car_type tempType, monthType;

        /// <summary>
        /// xunit makes a new instance for each test, so this runs before every test: the seeding
        /// branch only once, the EnvironmentInfo settings each time, because the shift and monitor
        /// tests change the workstation name and local info.
        /// </summary>
        public DeviceManageScreenTests()
        {
            if (booth == null)
            {
                lot = new park { name = "Lot" + Tag };
                new BaseDAL<park>().Create(lot);
                park_parking_area area = new park_parking_area { name = "Area" + Tag, parking_lot = 50, Park = lot };
                new BaseDAL<park_parking_area>().Create(area);
                park_device_area devArea = new park_device_area { name = "Gate" + Tag, park_parking_area = area };
                new BaseDAL<park_device_area>().Create(devArea);
                // Both lanes accept passes for the whole of today, e.g. from 00:00:00 today to
                // 00:00:00 tomorrow minus one second, which is 23:59:59.
                DateTime day = DateTime.Today;
                booth = new park_workStation { name = "Booth" + Tag, workStationIP = "booth" + Tag, parkDeviceArea = devArea, list_park_channel = new List<park_channel> {
                    new park_channel { name = "In" + Tag, EntryName = enumDeviceEntryType.RU, PassBeginTime = day, PassEndTime = day.AddDays(1).AddSeconds(-1) },
                    new park_channel { name = "Out" + Tag, EntryName = enumDeviceEntryType.Chu, PassBeginTime = day, PassEndTime = day.AddDays(1).AddSeconds(-1) } } };
                new BaseDAL<park_workStation>().Create(booth);
                // Read back through GetEntity so that laneIn and laneOut below are taken from the
                // stored workstation with their stored ids, picked by entry type.
                booth = new BaseDAL<park_workStation>().GetEntity(booth.id);
                laneIn = booth.list_park_channel.First(c => c.EntryName == enumDeviceEntryType.RU);
                laneOut = booth.list_park_channel.First(c => c.EntryName == enumDeviceEntryType.Chu);
                // Types with an id of 0 or less, or not enabled, are skipped; type 2 becomes
                // tempType and type 1 monthType, and First throws if the database has no matching
                // type.
                List<park_car_type> types = new CardTypeBLL().Get();
                tempType = types.First(t => t.id > 0 && t.enable_flag && t.type == 2);
                monthType = types.First(t => t.id > 0 && t.enable_flag && t.type == 1);
            }
            // Takes the first settings row; an empty settings table makes this index throw.
            EnvironmentInfo.CurrentSystemInfo = new SystemSettingBLL().Get()[0];
            EnvironmentInfo.ListCardTypeInfo = new CardTypeBLL().Get();
            EnvironmentInfo.LocalInfo = booth;
            EnvironmentInfo.ParkID = lot.id;
            EnvironmentInfo.CurrentWorkStationName = booth.workStationIP;
        }

        /// <summary>
        /// Reads a private instance field, where the forms keep their controls; a wrong name gives
        /// a null FieldInfo and a NullReferenceException, a wrong T an InvalidCastException.
        /// </summary>
        static T F<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// PerformClick runs the click handler at once; DoEvents then lets queued messages such as
        /// closing be handled before the test checks the form.
        /// </summary>
        static void Click(Form form, string button)
        {
            F<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Saves an entry through the entry lane, checked in two hours ago with status 1, and
        /// returns it with the id it was stored under.
        /// </summary>
        static park_recordin In(string plate, park_car_type type)
        {
            park_recordin r = new park_recordin { car_number = plate, check_in_time = DateTime.Now.AddHours(-2), channel_in_id = laneIn.id, channel_in_Name = laneIn.name, channel_state = laneIn.state, status = 1, ParkID = lot.id, CarType = type };
            new BaseDAL<park_recordin>().Create(r);
            return r;
        }

        /// <summary>
        /// A temporary car at the exit lane, with its fee worked out, as the lane hands it to the booth.
        /// </summary>
        static park_parking_meter Exit(string plate, double fee, int userID, string photo = "")
        {
            // The entry is saved first so the meter can link both records by id; the exit carries
            // the booth's workstation and the operator id, which the shift test uses to total one
            // user's takings.
            park_recordin rin = In(plate, tempType);
            park_recordout rout = new park_recordout { car_number = plate, check_out_time = DateTime.Now, channel_out_id = laneOut.id, channel_Out_Name = laneOut.name, channel_state = laneOut.state, status = 1, ParkID = lot.id, CarType = tempType, user_id = userID, WorkStationIP = booth.workStationIP, photo_path_out = photo };
            new BaseDAL<park_recordout>().Create(rout);
            // Receivable and received both equal fee, e.g. 12.5 for the first test, shown there as
            // "12.50".
            park_parking_meter meter = new park_parking_meter { Park_recordin = rin, Park_recordout = rout, check_in_id = rin.id, check_out_id = rout.id, ParkID = lot.id, charge_time = DateTime.Now, receivable_amount = fee, receive_amount = fee, car_type = tempType.id, payment_method = 1, WorkStationIP = booth.workStationIP };
            new BaseDAL<park_parking_meter>().Create(meter);
            return meter;
        }

        /// <summary>
        /// Not saved; the card is only handed to a dialog as the car's issued card, ending 30 days
        /// from today.
        /// </summary>
        static IssueManage Card(string plate, park_car_type type)
        {
            return new IssueManage { park_car_type = type, ParkCarNO = new park_car_number { car_number = plate }, end_time = DateTime.Today.AddDays(30) };
        }

        [Fact]
        public void TempCarPaysTheShownFeeAndLeavesWhileWeChatPayStaysUnpaid()
        {
            park_parking_meter meter = Exit("京T" + Tag, 12.5, 1);
            // The RealTimeWatch is created but not started here.
            frmTempCarOpenGate form = new frmTempCarOpenGate(new RealTimeWatch(), meter, Card("京T" + Tag, tempType));
            using (GateMessages messages = new GateMessages())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("12.50", F<Control>(form, "lblCharge4_").Text);
                // Setting Text raises no key event, so the KeyDown handler is invoked by
                // reflection with Enter to submit the typed code.
                F<Control>(form, "textEdit1").Text = "134567890123456789";
                typeof(frmTempCarOpenGate).GetMethod("textEdit1_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new KeyEventArgs(Keys.Enter) });
                // GateMessages must already be running here: the failure box is modal and would
                // otherwise block Invoke until closed.
                Assert.Contains(messages.Texts, t => t.StartsWith("支付未成功:"));
                F<Control>(form, "txtRemark").Text = "cash";
                // Cash payment with a remark; the disposed form afterwards shows the dialog closed
                // itself.
                Click(form, "btnOpenGate");
            }
            Assert.True(form.IsDisposed);
            park_parking_meter saved = new BaseDAL<park_parking_meter>().GetEntity(meter.id);
            // Expected OrderState 1, payment_method 1 and received 12.5; the elements are compared
            // boxed, so the stored types must be int, int and double.
            Assert.Equal(new object[] { 1, 1, 12.5 }, new object[] { saved.OrderState, saved.payment_method, saved.receive_amount });
            Assert.Equal("cash", new BaseDAL<park_recordout>().GetEntity(meter.check_out_id).remark);
            // The entry's status goes from 1 to 0 once the car has been let out.
            Assert.Equal(0, new BaseDAL<park_recordin>().GetEntity(meter.check_in_id).status);
        }

        [Fact]
        public void ChargeLookupListsTheExitsOfAPlateWithTheirPhoto()
        {
            // A per-run folder in the temp path, with a trailing separator because file paths are
            // built below by plain concatenation such as root + "q1.jpg".
            string root = Path.Combine(Path.GetTempPath(), "gate" + Tag) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(root);
            // A 4 by 3 bitmap saved as JPEG; only its bytes matter, compared later with the grid's
            // BytePhoto cell.
            using (System.Drawing.Bitmap photo = new System.Drawing.Bitmap(4, 3)) photo.Save(root + "q1.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            EnvironmentInfo.CurrentSystemInfo.Pic_Save_Path = root;
            Exit("京Q" + Tag + "1", 8, 1, "q1.jpg");
            Exit("京Q" + Tag + "2", 4.5, 1);
            frmQueryCarCharge form = new frmQueryCarCharge();
            form.Show();
            // The search text is the prefix shared by both plates, so both exits are expected.
            F<Control>(form, "txtCarNO1").Text = "京Q" + Tag;
            Click(form, "btnSerch");
            DataTable rows = (DataTable)F<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource;
            form.Close();
            // Sorted first so the query's row order doesn't matter: 4.5 then 8.
            Assert.Equal(new[] { 4.5, 8 }, rows.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["receive_amount"])).OrderBy(v => v));
            // Only the plate ending in "1" was given a photo; its BytePhoto cell must equal the
            // file's bytes exactly.
            Assert.Equal(File.ReadAllBytes(root + "q1.jpg"), rows.Rows.Cast<DataRow>().Single(r => r["car_number"].ToString().EndsWith("1"))["BytePhoto"]);
        }

        [Fact]
        public void MonthCarGateKeepsTheEntryOnOkAndDropsItWhenClosedUnconfirmed()
        {
            park_recordin confirmed = In("京M" + Tag + "1", monthType);
            park_recordin dropped = In("京M" + Tag + "2", monthType);
            foreach (park_recordin rin in new[] { confirmed, dropped })
            {
                frmMonthCarOpenGate form = new frmMonthCarOpenGate(new RealTimeWatch(), rin, Card(rin.car_number, monthType));
                form.Show();
                Application.DoEvents();
                Assert.Equal(rin.car_number, F<Control>(form, "lblCarNO").Text);
                // OK on the first entry, a plain close on the second; either way the form must end
                // disposed.
                if (rin == confirmed) Click(form, "btnOK"); else form.Close();
                Assert.True(form.IsDisposed);
            }
            Assert.NotNull(new BaseDAL<park_recordin>().GetEntity(confirmed.id));
            // Closing without confirming deletes the entry, so GetEntity gives null for it.
            Assert.Null(new BaseDAL<park_recordin>().GetEntity(dropped.id));
        }

        [Fact]
        public void ManualOpenRefusesAnEmptyPlateAndHandsPlateRemarkAndLaneToTheLane()
        {
            EnvironmentInfo.NDisplayRefreshInterval = "5";
            EnvironmentInfo.NSyncTimeFromMaster = "0";
            RealTimeWatch watch = new RealTimeWatch();
            // The callback can come from a lane worker thread, so results go into a
            // BlockingCollection the test thread waits on.
            BlockingCollection<RecogniseResultInfo> handed = new BlockingCollection<RecogniseResultInfo>();
            // Only RecogniseResultInfo payloads are kept; other callback records are ignored.
            watch.OnRecordCallback += (ev, record, card, message) => { if (record is RecogniseResultInfo) handed.Add((RecogniseResultInfo)record); };
            try
            {
                using (GateMessages messages = new GateMessages())
                {
                    frmOpenGateVisitTC form = new frmOpenGateVisitTC(watch);
                    form.Show();
                    // OK with an empty plate: exactly one message and the form stays open.
                    Click(form, "btnOK");
                    Assert.Single(messages.Texts);
                    Assert.True(form.Visible);
                    // The lanes' workers run on past the test; they are started outside xunit's context, which would wait for them.
                    System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    watch.Start();
                    // The original context is restored right after Start, so the rest of the test
                    // runs under xunit's context.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                    F<Control>(form, "txtCarNO1").Text = "京V" + Tag;
                    F<Control>(form, "txtRemark").Text = "visitor";
                    Click(form, "btnOK");
                    Assert.True(form.IsDisposed);
                }
                RecogniseResultInfo opened;
                // Waits up to 10000 ms for the lane's callback; TryTake returns false on timeout
                // and the assertion fails.
                Assert.True(handed.TryTake(out opened, 10000));
                // The dialog must hand on the plate, the remark as Message, and the booth's entry
                // lane.
                Assert.Equal(new object[] { "京V" + Tag, "visitor", laneIn.id }, new object[] { opened.CarNo, opened.Message, opened.ParkChannel.id });
            }
            finally
            {
                // Runs even when an assertion fails, so the lane workers started above are
                // stopped.
                watch.Stop();
            }
        }

        [Fact]
        public void PlateCorrectionRefusesAnEmptyPlateAndWritesTheRightOneIntoTheRecord()
        {
            // Not saved; the dialog is expected to write the corrected plate into this same
            // object, which the last assertion reads.
            park_recordin read = new park_recordin { car_number = "京X" + Tag, channel_in_id = laneIn.id, check_in_time = DateTime.Now, CarType = tempType };
            frmResviseCarNO form = new frmResviseCarNO(new RealTimeWatch(), read, true, Card(read.car_number, tempType));
            using (GateMessages messages = new GateMessages())
            {
                form.Show();
                Assert.Equal("京X" + Tag, F<Control>(form, "txtCarNO").Text);
                F<Control>(form, "txtCarNO").Text = "";
                // An empty plate gives one message and keeps the dialog open.
                Click(form, "btnOK");
                Assert.Single(messages.Texts);
                Assert.True(form.Visible);
                F<Control>(form, "txtCarNO").Text = "京R" + Tag;
                Click(form, "btnOK");
            }
            Assert.True(form.IsDisposed);
            Assert.Equal("京R" + Tag, read.car_number);
        }

        [Fact]
        public void ShiftHandoverAsksBeforeAZeroHandoverAndThenClosesTheShiftWithItsTakings()
        {
            // A random user id from 100000 to 999999, so only the two exits below count toward
            // this shift's takings.
            int userID = new Random().Next(100000, 999999);
            // An EndDate of 1900-01-01 is the value the assertions below read as not yet handed
            // over.
            ParkUserWorkRecord shift = new ParkUserWorkRecord { UserID = userID, UserName = "U" + Tag, WorkStationName = booth.workStationIP, StartDate = DateTime.Now.AddHours(-1), EndDate = new DateTime(1900, 1, 1), shift_definition_name = "Day" };
            new BaseDAL<ParkUserWorkRecord>().Create(shift);
            using (GateMessages messages = new GateMessages())
            {
                // This user has no exits yet, so an advance of 0 makes a zero handover; OK must
                // ask with one message box.
                frmUserWork empty = new frmUserWork(false);
                empty.Show();
                F<Control>(empty, "txtAdvanceAmount").Text = "0";
                Click(empty, "btnOK");
                Assert.Single(messages.Texts);
                empty.Close();
                // A station with no open shift: the handover fails with a message.
                EnvironmentInfo.CurrentWorkStationName = "none" + Tag;
                frmUserWork nobody = new frmUserWork(false);
                nobody.Show();
                Click(nobody, "btnOK");
                Assert.Equal(2, messages.Texts.Count);
                nobody.Close();
                // Restored so the handover below finds the open shift again.
                EnvironmentInfo.CurrentWorkStationName = booth.workStationIP;
            }
            // Neither attempt above ended the shift.
            Assert.Equal(new DateTime(1900, 1, 1), new BaseDAL<ParkUserWorkRecord>().GetEntity(shift.id).EndDate);

            Exit("京W" + Tag + "1", 10, userID);
            Exit("京W" + Tag + "2", 20.5, userID);
            frmUserWork form = new frmUserWork(false);
            form.Show();
            // The two exits total 10 + 20.5 = 30.50.
            Assert.Equal("30.50", F<Control>(form, "txtCharge4").Text);
            // An emptied advance box waits to be filled in.
            F<Control>(form, "txtAdvanceAmount").Text = "";
            // An amount that can't be read stops the handover before the shift is ended.
            F<Control>(form, "txtReceiveAmount").Text = "";
            // The FormatException escapes PerformClick into the test; the EndDate check after it
            // shows the shift wasn't ended.
            Assert.Throws<FormatException>(() => Click(form, "btnOK"));
            Assert.Equal(new DateTime(1900, 1, 1), new BaseDAL<ParkUserWorkRecord>().GetEntity(shift.id).EndDate);
            F<Control>(form, "txtAdvanceAmount").Text = "20";
            Click(form, "btnOK");
            Assert.True(form.IsDisposed);
            Assert.NotEqual(new DateTime(1900, 1, 1), new BaseDAL<ParkUserWorkRecord>().GetEntity(shift.id).EndDate);
            // Single also checks that exactly one handover row was written for the shift.
            ParkUserWork handover = new BaseDAL<ParkUserWork>().GetEntities("from ParkUserWork w where w.userWorkRecordID=" + shift.id, null).Single();
            // Turnover 30.5 plus advance 20 gives a total of 50.5, and the actual amount equals
            // it.
            Assert.Equal(new[] { 30.5, 20, 50.5, 50.5 }, new[] { handover.turnover, handover.advance_amount, handover.total_amount, handover.actual_amount });
        }

        /// <summary>
        /// The lane monitor of the main window: a camera's view gets its video and the plate read there, opens large
        /// on a double-click and comes back when the big picture closes; closing the window asks for the handover of
        /// the shift that the monitor opened.
        /// </summary>
        [Fact]
        public void LaneMonitorShowsThePlateInTheCamerasViewOpensItLargeAndAsksForTheHandoverOnClosing()
        {
            // The camera's IP is the one written to the feed file below, which ties the read plate
            // to this camera.
            park_device camera = new park_device { name = "Cam" + Tag, ip_address = "127.0.7.1", enumDevice_type = enumDeviceType.LPRecognise, lpr_dev_type = 3, avoption = 1, DisplayScreenType = 1, MainPriorities = 1 };
            new BaseDAL<park_device>().Create(camera);
            // A second workstation in the booth's device area with one entry lane that uses the
            // camera as main camera and gate device, open from 00:00 for 86399 seconds, i.e. to
            // 23:59:59.
            park_workStation station = new park_workStation { name = "Monitor" + Tag, workStationIP = "monitor" + Tag, parkDeviceArea = booth.parkDeviceArea, list_park_channel = new List<park_channel> {
                new park_channel { name = "Lane" + Tag, EntryName = enumDeviceEntryType.RU, MianIPC = camera, OpenGateDevice = camera, listParkDevice = new List<park_device> { camera }, PassBeginTime = DateTime.Today, PassEndTime = DateTime.Today.AddSeconds(86399) } } };
            new BaseDAL<park_workStation>().Create(station);
            // The main window is built for this station instead of the booth.
            EnvironmentInfo.LocalInfo = station;
            EnvironmentInfo.CurrentWorkStationName = station.workStationIP;
            EnvironmentInfo.LocalDeviceInfoList.Add(camera);
            // Closing the window shows the handover dialog, which is cancelled here.
            string handover = null;
            Timer timer = new Timer { Interval = 100 };
            // Each 100 ms the timer finds the handover dialog, records its user name and cancels
            // it.
            timer.Tick += (s, e) => { foreach (frmUserWork form in Application.OpenForms.OfType<frmUserWork>().ToList()) { handover = F<Control>(form, "txtUserName").Text; F<Button>(form, "btnCancel").PerformClick(); } };
            timer.Start();
            // Created before try so that finally can close it.
            Form main = new ElsaFen.UI.Main.FrmMain();
            try
            {
                // The lanes' workers run on past the test; they are started outside xunit's context, which would wait for them.
                System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                main.Show();
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                // The view stored under key 1 in the window's private avCaptures dictionary.
                AVCapture view = F<Dictionary<int, AVCapture>>(main, "avCaptures")[1];
                // Appends a line with the camera's IP and a plate to camera-feed.txt in the folder
                // named by ALPRSDK_STUB_DIR, or a relative path when the variable is unset; the
                // loop below waits for the view to show that plate.
                File.AppendAllText(Path.Combine(Environment.GetEnvironmentVariable("ALPRSDK_STUB_DIR") ?? "", "camera-feed.txt"), "127.0.7.1 京L" + Tag + "\n");
                // At most 100 rounds of 100 ms, about 10 seconds, pumping messages so the view can
                // update.
                for (int i = 0; i < 100 && view.CarNO != "京L" + Tag; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                Assert.Equal("京L" + Tag, view.CarNO);
                // The view's last child control is taken as the video surface.
                Control video = view.Controls.Cast<Control>().Last();
                // OnMouseDoubleClick is protected, so it is invoked by reflection with a two-click
                // left-button event at (5, 5).
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(video, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                // FindForm tells which form holds the view now: the big picture after the
                // double-click, main after that closes.
                Form big = view.FindForm();
                Assert.IsType<frmBigPic>(big);
                big.Close();
                Assert.Same(main, view.FindForm());
                main.Close();
                // Closing main asks for the handover of "admin"'s shift; cancelling the dialog
                // still lets main close and be disposed.
                Assert.Equal("admin", handover);
                Assert.True(main.IsDisposed);
            }
            finally
            {
                if (!main.IsDisposed) main.Close();
                timer.Dispose();
                // LocalDeviceInfoList is static, so the camera is removed for later tests.
                EnvironmentInfo.LocalDeviceInfoList.Clear();
            }
        }

        [Fact]
        public void BigPictureShowsTheLaneViewAndHandsItBackOnClosing()
        {
            PictureBox view = new PictureBox();
            // The option 2 and the view are both expected back through OnAVCallBack when the form
            // closes.
            frmBigPic form = new frmBigPic(2, view);
            object back = null;
            // Records the option and whether the control handed back is the same view, e.g.
            // "2:True".
            form.OnAVCallBack += (option, control) => back = option + ":" + (control == view);
            form.Show();
            // Showing the form moves the view into it.
            Assert.Same(form, view.FindForm());
            form.Close();
            Assert.Equal("2:True", back);
        }
    }
}
