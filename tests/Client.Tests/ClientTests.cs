/*
 * Drives the one booth client that the Booth fixture has started and logged in. It sets controls
 * and clicks buttons on the client's UI thread, then checks the server's log lines and the camera
 * action file. In those lines "<-" marks a request the server received and "->" a reply it sent.
 * The ByName orderer runs the J tests in name order because they build on each other: cars that
 * enter are charged later, the shift passes from admin to bob, bob's password changes before
 * logout, and J11 closes the booth. Before each step the test takes a log mark, so WaitLog and
 * Logged only look at lines written after it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyriNex;
using FilesHelper;
using Model;
using Xunit;
using static Client.Tests.Booth;

namespace Client.Tests
{
    /// <summary>Each booth job from its screen, in the order an operator meets them (see Booth).</summary>
    [Collection("booth")]
    [TestCaseOrderer("Client.Tests.ByName", "Client.Tests")]
    public class ClientTests
    {
        /// <summary>
        /// The fixture shared by every test in the booth collection, holding the running client,
        /// the server and its log.
        /// </summary>
        private readonly Booth b;
        /// <summary>
        /// Printed tickets land in this directory; tests compare its file count before and after
        /// printing.
        /// </summary>
        private const string Tickets = "/var/spool/tickets";

        public ClientTests(Booth booth)
        {
            b = booth;
        }

        /// <summary>
        /// The main monitor view, where most of the car jobs happen.
        /// </summary>
        private UCMainView View { get { return b.Main.ucMainView; } }

        /// <summary>
        /// Runs a private instance event handler by name, with a null sender and empty event args,
        /// for handlers no public button reaches.
        /// </summary>
        private static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Gives 0 while the directory does not exist yet, so a count taken before the first print
        /// still works.
        /// </summary>
        private static int TicketCount()
        {
            return Directory.Exists(Tickets) ? Directory.GetFiles(Tickets).Length : 0;
        }

        // An exit car's charge, as the server replied, on the main view.
        private void ExitAndWaitCharge(string plate)
        {
            int mark = b.Mark();
            b.Feed("127.0.0.12", plate);
            b.WaitLog(mark, "-> checkinOut", plate);
            WaitFor(() => On(b.Main, () => View.btnSure.Enabled));
        }

        [Fact]
        public void J00_RefusedRegistrationLeavesLoginDisabled()
        {
            // The refused registration left the login panel disabled, showed a message with
            // "refused", and the server logged the registration number TEST-01 as refused.
            Assert.False(b.EnabledAfterRefusal);
            Assert.Contains("refused", b.RefusalShown);
            lock (b.Log) Assert.Contains(b.Log, line => line.Contains("TEST-01") && line.Contains("refused"));
        }

        [Fact]
        public void J01_LoginFillsManagerAndShiftAndRemembersTheUser()
        {
            // The click with an empty password sent no login request, while the wrong password got
            // the reply ret=2.
            Assert.False(b.EmptyPasswordSent);
            Assert.True(b.Logged(b.WrongPasswordMark, "-> csLogin ret=2"));
            // After login the manager is admin on the "Day" shift, with a note number filled in.
            Assert.Equal("admin", StaticHelper.m_Manager.m_ID);
            Assert.Equal("Day", StaticHelper.m_Manager.m_WorkMessage.m_CurWorkNum);
            Assert.NotEqual("", StaticHelper.m_Manager.m_WorkMessage.m_NoteNum);
            // The remember box was checked at login, so the password is stored in the login INI
            // file.
            Assert.Contains("Password=admin", File.ReadAllText(b.Bin + "ILoginUsersSetting.ini"));
            Assert.Equal("86", IniFileHelper.IniReadValue(b.Bin + "ILanguage.ini", "LanguageSetting", "Language"));
        }

        [Fact]
        public void J02_MenuSwitchesScreensAndTheTopBarShowsTheBooth()
        {
            Panel main = Field<Panel>(b.Main, "pnlMain");
            // All four clicks run in one Invoke so each screen is read right after its button, as
            // the first control of the main panel.
            Control[] screens = On(b.Main, () =>
            {
                Control[] shown = new Control[4];
                string[] buttons = { "btnInOutNote", "btnChangeManager", "btnWatchhouseSetting", "btnView" };
                for (int i = 0; i < 4; i++)
                {
                    Field<Button>(b.Main.ucMenu, buttons[i]).PerformClick();
                    shown[i] = main.Controls[0];
                }
                // Opening the login window over the main one shows the close control and disables
                // the main panel until it is closed again.
                b.Main.ForbiddenMainWinOpenOtherWin(E_WinType.Login, true, null);
                return shown;
            });
            Assert.Equal(new Control[] { b.Main.ucInOutNoteManage, b.Main.ucChangeManager, b.Main.ucSettings, View }, screens);
            Assert.True(On(b.Main, () => b.Main.ucClose.Visible && !main.Enabled));
            b.Ui(() => b.Main.ForbiddenMainWinCloseOtherWin(E_WinType.Login));
            Assert.True(On(b.Main, () => !b.Main.ucClose.Visible && main.Enabled));
            Assert.Equal("Booth TEST-01【100】", On(b.Main, () => b.Main.lblWatchhouseInfo.Text));
        }

        [Fact]
        public void J03_LanesConnectAndTheLayoutAndZoomFollowTheOperator()
        {
            Assert.All(StaticHelper.m_Devices, d => Assert.True(d.m_LineState));
            Panel grid = Field<Panel>(View, "pnlMainView");
            // The 3×3 layout fills the grid with nine cells; 1×1 moves a single view into the
            // small panel.
            b.Ui(() => Field<RadioButton>(View, "rb3_3").Checked = true);
            Assert.Equal(9, On(b.Main, () => grid.Controls.Count));
            b.Ui(() => Field<RadioButton>(View, "rb1_1").Checked = true);
            Assert.Equal(1, On(b.Main, () => Field<Panel>(View, "pnlMinView").Controls.Count));
            b.Ui(() => Field<RadioButton>(View, "rb2_2").Checked = true);
            // The enlarged in/out image is shown in the grid after the layout was switched.
            Assert.True(On(b.Main, () =>
            {
                View.MaxInOutImage_View(new System.Drawing.Bitmap(8, 8));
                bool inGrid = View.pnlInOutMax.Parent == grid;
                View.MaxInOutImage_Hidden();
                return inGrid;
            }));
            // A resized window lays the grid out again at its new size.
            b.Ui(() => b.Main.Width -= 200);
            // In the 2×2 layout a cell plus three intervals makes half the grid's width. For
            // example, a 1000-pixel grid with an interval of 4 gives cells 488 wide, since 488 +
            // 12 = 500.
            Assert.Equal(On(b.Main, () => grid.Width / 2), On(b.Main, () => grid.Controls.Cast<Control>().First(c => c.Name.StartsWith("maxView_")).Width + 3 * Field<int>(View, "viewInterval")));
            b.Ui(() => b.Main.Width += 200);
            LoginDeviceVO exit = StaticHelper.m_Devices[1];
            // Opening the device window for the exit lane plays it in the large view under handle
            // 1000 plus the device's control handle, e.g. 1002 for handle 2.
            Assert.True(On(b.Main, () => b.Main.ForbiddenMainWinOpenOtherWin(E_WinType.Device, true, exit)));
            Assert.Equal(1000 + exit.m_ControlHandle, b.Main.ucMaxView.playHandel);
            b.Ui(() => b.Main.ucMaxView.UCMax_Close());
            Assert.False(On(b.Main, () => b.Main.ucMaxView.Visible));
        }

        [Fact]
        public void J04a_CarsEnterAndOneLeavesPayingWithAMerchantDiscount()
        {
            int mark = b.Mark();
            // Two cars enter at the entrance camera; waiting for the second request means both
            // have been handled before the list must show two rows.
            b.Feed("127.0.0.11", "京A12345");
            b.Feed("127.0.0.11", "沪B67890");
            b.WaitLog(mark, "<- checkinOut", "沪B67890");
            WaitFor(() => On(b.Main, () => Field<ListView>(View, "lvCarInOutInfo").Items.Count) == 2);
            Assert.Contains("OpenGate 127.0.0.11", b.Actions());
            ExitAndWaitCharge("京A12345");
            Assert.Equal("5.00", On(b.Main, () => View.lblReceivableMoneyInfo.Text));
            // The voice module got the plate and the fee (京 A 1 2 3 4 5, please pay, 5, yuan).
            Assert.Contains("Transfer 127.0.0.12 33000B00010002000300040005007A0005002600", b.Actions());
            mark = b.Mark();
            // A confirm with no merchant or discount type chosen sends no checkoutOk within a
            // second.
            b.Ui(() => View.btnSure.PerformClick());
            Thread.Sleep(1000);
            Assert.False(b.Logged(mark, "<- checkoutOk"));
            // With the first merchant, the first discount type and free code T1 set, the checkout
            // goes out marked as discounted with 2.0 received, and the server answers with
            // openDoor for the exit camera.
            b.Ui(() =>
            {
                View.cmbSeller.SelectedIndex = 0;
                View.cmbAbatementType.SelectedIndex = 0;
                Field<TextBox>(View, "txtFreeCode").Text = "T1";
                View.btnSure.PerformClick();
            });
            b.WaitLog(mark, "<- checkoutOk", "\"isDiscount\":true", "\"receiveAmount\":2.0");
            b.WaitLog(mark, "-> openDoor", "127.0.0.12");
        }

        [Fact]
        public void J04b_FreeMinutesAndACarTypeChangeEndInAFreeRelease()
        {
            // The second car from J04a leaves now.
            ExitAndWaitCharge("沪B67890");
            int mark = b.Mark();
            // Discount type 1 asks for free minutes; the reply of 60 free minutes brings the
            // charge to 0.00.
            b.Ui(() => { View.cmbSeller.SelectedIndex = 0; View.cmbAbatementType.SelectedIndex = 1; });
            b.WaitLog(mark, "<- FreeTime", "\"freeTime\":60");
            WaitFor(() => On(b.Main, () => View.lblReceivableMoneyInfo.Text) == "0.00");
            // Car type 1 is sent as carTypeId "2", and the combo shows the monthly type once the
            // reply is applied.
            b.Ui(() => View.cmbCarType.SelectedIndex = 1);
            b.WaitLog(mark, "<- ChangeCarType", "\"carTypeId\":\"2\"");
            WaitFor(() => On(b.Main, () => View.cmbCarType.Text) == "Monthly car");
            b.Ui(() => View.btnFree.PerformClick());
            b.WaitLog(mark, "<- CheckouFree", "沪B67890");
        }

        [Fact]
        public void J04c_VoiceReplayCancelAndExceptionOpen()
        {
            // A third car enters, so it has a record to exit against.
            int mark = b.Mark();
            b.Feed("127.0.0.11", "苏C11111");
            b.WaitLog(mark, "-> checkinOut", "苏C11111");
            ExitAndWaitCharge("苏C11111");
            // Counts the voice Transfer lines before and after the replay icon; exactly one more
            // means the fee was spoken once again.
            int spoken = b.Actions().Split('\n').Count(l => l.Contains("Transfer"));
            b.Ui(() => Call(View, "picSong_Click"));
            Assert.Equal(spoken + 1, b.Actions().Split('\n').Count(l => l.Contains("Transfer")));
            // btnChannel cancels the pending charge, which reaches the server as checkoutCancel.
            b.Ui(() => View.btnChannel.PerformClick());
            b.WaitLog(mark, "<- checkoutCancel");
            ExitAndWaitCharge("苏C11111");
            int opened = b.Actions().Split('\n').Count(l => l.Contains("OpenGate 127.0.0.12"));
            // The exception open raises the exit gate once more and clears the current exit
            // record.
            b.Ui(() => Field<Button>(View, "btnExceptionOpen").PerformClick());
            Assert.Equal(opened + 1, b.Actions().Split('\n').Count(l => l.Contains("OpenGate 127.0.0.12")));
            Assert.Null(StaticHelper.m_CurOutPart);
        }

        [Fact]
        public void J04d_ManualOpenAtTheEntranceNeedsAPlate()
        {
            var manual = View.ucManualWorkThrough;
            b.Ui(() => manual.ShowDevice(StaticHelper.m_Devices[0]));
            int mark = b.Mark();
            // Confirming with no plate sends nothing and leaves the manual panel open.
            b.Ui(() => Call(manual, "btnSure_Click"));
            Assert.True(On(b.Main, () => manual.Visible));
            b.Ui(() =>
            {
                Field<TextBox>(manual, "txtCarNum").Text = "A88888";
                Field<ComboBox>(manual, "cmbReason").SelectedIndex = 0;
                Call(manual, "btnSure_Click");
            });
            b.WaitLog(mark, "-> checkinOut", "A88888");
            // The booth opened the gate itself: the server does not open it for a car let in by hand.
            Assert.False(b.Logged(mark, "-> openDoor"));
            Assert.Contains("OpenGate 127.0.0.11", b.Actions());
        }

        [Fact]
        public void J05_AnExitWithoutEntryIsMatchedByHandWithACorrectedPlate()
        {
            // The car enters as 浙D22222 but is read as 浙D22229 at the exit, so no entry matches
            // and the search panel for in-park cars opens.
            int mark = b.Mark();
            b.Feed("127.0.0.11", "浙D22222");
            b.WaitLog(mark, "-> checkinOut", "浙D22222");
            b.Feed("127.0.0.12", "浙D22229");
            UCInPartSearchCar search = View.ucInPartSearchCar;
            WaitFor(() => On(b.Main, () => search.Visible && search.Width > 1));
            // The fragment D2222 matches the one car that entered.
            b.Ui(() => { Field<TextBox>(search, "txtSearchCarNum").Text = "D2222"; Field<Button>(search, "btnSearch").PerformClick(); });
            ListView found = Field<ListView>(search, "lvInPartCars");
            WaitFor(() => On(b.Main, () => found.Items.Count) == 1);
            // The selected car's plate is overwritten with the short value D2, and selecting it
            // then sends no ManualCorrect within a second.
            b.Ui(() => { found.Items[0].Selected = true; Call(search, "lvInPartCars_Click"); Field<TextBox>(search, "txtCarNum").Text = "D2"; });
            b.Ui(() => search.btnSelect_Click(null, null));
            Thread.Sleep(1000);
            Assert.False(b.Logged(mark, "<- ManualCorrect"));
            // With the full plate the correction is sent, and the main view shows the car ready to
            // charge.
            b.Ui(() => { Field<TextBox>(search, "txtCarNum").Text = "D22222"; search.btnSelect_Click(null, null); });
            b.WaitLog(mark, "<- ManualCorrect", "浙D22222");
            WaitFor(() => On(b.Main, () => View.btnSure.Enabled && View.lblCarNumInfo.Text == "浙D22222"));
            // Cancels the charge so no exit stays pending for the next jobs.
            b.Ui(() => View.btnChannel.PerformClick());
        }

        [Fact]
        public void J06_RecordsAreListedWithDetailsAndPhotos()
        {
            UCInOutNoteManage notes = b.Main.ucInOutNoteManage;
            b.Ui(() => b.Main.InInOutNote());
            int mark = b.Mark();
            DateTimePicker end = Field<DateTimePicker>(notes, "dtpEndTime");
            // With the end date moved back a day, the search sends no getOnSiteVehiclePaging
            // within a second.
            b.Ui(() => { end.Value = end.Value.AddDays(-1); notes.btnSearch_Click(null, null); });
            Thread.Sleep(1000);
            Assert.False(b.Logged(mark, "<- getOnSiteVehiclePaging"));
            b.Ui(() => { end.Value = DateTime.Now; notes.btnSearch_Click(null, null); });
            // With the end set to now, the server's paging reply lists both cars from J04a.
            b.WaitLog(mark, "-> getCheckoutDataPaging", "京A12345", "沪B67890");
            ListView inPark = Field<ListView>(notes, "lvOnCarMessage");
            WaitFor(() => On(b.Main, () => inPark.Items.Count) >= 2);
            // Clicking the first in-park row asks the server for that car's entry and exit
            // details.
            b.Ui(() => { inPark.Items[0].Selected = true; Call(notes, "lvOnCarMessage_Click"); });
            b.WaitLog(mark, "-> getEntryAndExitDetails", "\"carNumber\"");
            b.Ui(() => b.Main.InView());
        }

        [Fact]
        public void J07_ShiftChangesToAnotherOperatorWithItsReceipt()
        {
            UCChangeManager shift = b.Main.ucChangeManager;
            int mark = b.Mark(), tickets = TicketCount();
            b.Ui(() => b.Main.InChangeManager());
            // The turnover of 2.0 matches the amount received in J04a.
            b.WaitLog(mark, "-> GetChangeShift", "\"turnover\":2.0");
            b.Ui(() => Field<TextBox>(shift, "txtAdvancePayment").Text = "10");
            // The total is business plus sale plus the advance of 10, formatted to two places;
            // tags of 2.0 and 0.0 would give "12.00".
            b.Ui(() => Assert.Equal(((double)Field<Label>(shift, "lblBusinessMoneyInfo").Tag + (double)Field<Label>(shift, "lblSaleMoneyInfo").Tag + 10).ToString("0.00"), Field<Label>(shift, "lblSumMoneyInfo").Text));
            Button sure = Field<Button>(shift, "btnChangeSure");
            // A wrong password for bob gets ret=2 from the server, so the shift stays with admin.
            b.Ui(() => { Field<ComboBox>(shift, "cmbLoginName").Text = "bob"; Field<TextBox>(shift, "txtLoginPassword").Text = "wrong"; sure.PerformClick(); });
            b.WaitLog(mark, "-> LoginVerification ret=2");
            // With bob's right password the shift is saved with admin as outgoing duty, admin is
            // logged out, bob becomes manager and a shift receipt is printed.
            b.Ui(() => { Field<TextBox>(shift, "txtLoginPassword").Text = "bob"; sure.PerformClick(); });
            b.WaitLog(mark, "<- SaveChangeShift", "\"dutyId\":\"admin\"");
            b.WaitLog(mark, "<- csLogout", "admin");
            WaitFor(() => StaticHelper.m_Manager.m_ID == "bob" && TicketCount() > tickets);
        }

        [Fact]
        public void J08_SettingsChangePasswordLimitALaneAndUploadFoundCameras()
        {
            b.Ui(() => b.Main.InSetting());
            UCPasswordEdit password = b.Main.ucSettings.ucPasswordEdit;
            int mark = b.Mark();
            b.Ui(() =>
            {
                // A wrong old password sends no password change within a second.
                Field<TextBox>(password, "txtOldPassword").Text = "wrong";
                Field<TextBox>(password, "txtNewPassword").Text = "bob2";
                Field<TextBox>(password, "txtSurePassword").Text = "bob2";
                password.UploadPassword();
            });
            Thread.Sleep(1000);
            Assert.False(b.Logged(mark, "<- sendPasswordEdit"));
            // With the right old password the change is accepted with ret=1 and the manager's
            // stored password becomes bob2, which J10 and J11 rely on.
            b.Ui(() => { Field<TextBox>(password, "txtOldPassword").Text = "bob"; password.UploadPassword(); });
            b.WaitLog(mark, "-> sendPasswordEdit ret=1");
            WaitFor(() => StaticHelper.m_Manager.m_Password == "bob2");

            b.Ui(() => b.Main.InSetting());
            b.Ui(() => Field<Button>(b.Main.ucSettings, "btnWebSocketSetting").PerformClick());
            // Checking the first lane's limit item sends LimitInMode with channel 1 and limited
            // channel 2.
            b.Ui(() => Field<CheckedListBox>(Field<UCSocketManage>(b.Main.ucSettings, "ucSocketManage"), "ckblimitInMode").SetItemChecked(0, true));
            b.WaitLog(mark, "<- LimitInMode", "\"channelIds\":\"1\"", "\"limitlnChannelIds\":\"2\"");

            b.Ui(() => b.Main.InSetting());
            b.Ui(() => Field<Button>(b.Main.ucSettings, "btnSearchDevicesSetting").PerformClick());
            UCSearchDevices devices = Field<UCSearchDevices>(b.Main.ucSettings, "ucSearchDevices");
            // The search finds the two cameras set up by the fixture, and uploading sends them
            // with the entrance camera's address.
            b.Ui(() => Field<Button>(devices, "btnSearch").PerformClick());
            WaitFor(() => On(b.Main, () => Field<ListView>(devices, "lvSearchDevices").Items.Count) == 2);
            b.Ui(() => Field<Button>(devices, "btnUpload").PerformClick());
            b.WaitLog(mark, "<- SearchDevUpload", "127.0.0.11");
            b.Ui(() => b.Main.InView());
        }

        [Fact]
        public void J09_BillsAndShiftReceiptsGoToTheDefaultPrinter()
        {
            int tickets = TicketCount();
            ParkNoteVO bill = new ParkNoteVO { m_Car = new CarVO { m_CarNo = "京A12345" }, m_InTime = DateTime.Now.AddHours(-1), m_OutTime = DateTime.Now, m_FullMoney = 5 };
            // A one-hour bill of 5 adds one ticket; the shift summary adds a second.
            DeviceOperation.PrintBill(bill);
            WaitFor(() => TicketCount() == tickets + 1);
            DeviceOperation.PrintCurWorkInfo();
            WaitFor(() => TicketCount() == tickets + 2);
        }

        [Fact]
        public void J10_NotesAreUploadedAndWhatTheServerMissedIsSentLater()
        {
            int mark = b.Mark();
            // While the server is up, an exception note reaches it at once.
            AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("note while online"), "ClientTests");
            b.WaitLog(mark, "<- ExceNoteUpLoad", "note while online");
            // With the server stopped, the operation note is kept in NotSendGather.ini instead.
            b.Server.Stop();
            AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "note while offline"), "ClientTests");
            WaitFor(() => File.Exists(b.Bin + "NotSendGather.ini") && File.ReadAllText(b.Bin + "NotSendGather.ini").Contains("note while offline"));
            // The new server on the same port knows only bob with his changed password.
            b.Server = new BoothServer.BoothServer(new[] { new System.Collections.Generic.KeyValuePair<string, string>("bob", "bob2") });
            b.Server.Start(b.Port);
            mark = b.Mark();
            // Calls the private static resend timer tick directly rather than waiting for it. The
            // kept note reaches the server and then shows up in NotSendedGather.ini.
            typeof(WebServiceSend).GetMethod("tmRemoved_Tick", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, EventArgs.Empty });
            b.WaitLog(mark, "<- OperNoteUpLoad", "note while offline");
            WaitFor(() => File.ReadAllText(b.Bin + "NotSendedGather.ini").Contains("note while offline"));
            Assert.True(Directory.GetFiles(b.Bin + "OperationNotes", "*.log", SearchOption.AllDirectories).Any());
        }

        [Fact]
        public void J11_LogoutNeedsTheOperatorsPasswordAndClosesTheBooth()
        {
            // Closing the main window shows the close control instead of closing at once.
            b.Ui(() => b.Main.Close());
            Assert.True(On(b.Main, () => b.Main.ucClose.Visible));
            int mark = b.Mark();
            TextBox password = Field<TextBox>(b.Main.ucClose, "txtLoginPassword");
            // bob's old password sends no logout within a second.
            b.Ui(() => { password.Text = "bob"; b.Main.ucClose.btnLogout_Click(null, null); });
            Thread.Sleep(1000);
            Assert.False(b.Logged(mark, "<- csLogout"));
            // BeginInvoke returns at once; the test then waits for the logout in the server log
            // and for the main form to be disposed.
            b.Main.BeginInvoke(new Action(() => { password.Text = "bob2"; b.Main.ucClose.btnLogout_Click(null, null); }));
            b.WaitLog(mark, "<- csLogout", "bob");
            WaitFor(() => b.Main.IsDisposed);
        }

        [Fact]
        public void PlateListReadsBackTheDatesThatWereSet()
        {
            // Dates set in the plate structs inside the list must read back unchanged, year and
            // day included.
            DeviceSDK.PLATE_INFO plate = new DeviceSDK.PLATE_INFO
            {
                szPlate = new byte[16],
                fromDate = new DeviceSDK.XDate { nYear = 2024, nMonth = 1, nDay = 2 },
                toDate = new DeviceSDK.XDate { nYear = 2025, nMonth = 12, nDay = 31 }
            };
            BlackWhiltMonthPlateJSon json = new BlackWhiltMonthPlateJSon { plateLists = new[] { plate } };
            DeviceSDK.PLATE_INFO back = json.plateLists[0];
            Assert.Equal(2024, back.fromDate.nYear);
            Assert.Equal(2025, back.toDate.nYear);
            Assert.Equal(31, back.toDate.nDay);
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBack()
        {
            // A unique temporary file, deleted in finally whatever the asserts do.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                IniFileHelper.IniWriteValue(path, "RegeditMessage", "RegeditNum", "A1");
                // The key written with a trailing space is read back under the trimmed name.
                IniFileHelper.IniWriteValue(path, "RegeditMessage", "RegeditVer ", "V1.4.0.1");
                IniFileHelper.IniWriteValue(path, "LinkWebSocket", "webAddress", "127.0.0.1");
                // Section and key names match regardless of case, so this write replaces A1 with
                // B2 and the section keeps the name it was first written with.
                IniFileHelper.IniWriteValue(path, "regeditmessage", "REGEDITNUM", "B2");

                Assert.Equal("B2", IniFileHelper.IniReadValue(path, "RegeditMessage", "RegeditNum"));
                Assert.Equal("V1.4.0.1", IniFileHelper.IniReadValue(path, "RegeditMessage", "RegeditVer"));
                Assert.Equal("127.0.0.1", IniFileHelper.IniReadValue(path, "LinkWebSocket", "webAddress"));
                // A key that was never written reads as an empty string.
                Assert.Equal("", IniFileHelper.IniReadValue(path, "LinkWebSocket", "interface"));
                // Section names come back in the order they were first written.
                Assert.Equal(new[] { "RegeditMessage", "LinkWebSocket" }, IniFileHelper.INIGetAllSectionNames(path));

                // Deleting one section removes its keys and leaves the other section as it was.
                IniFileHelper.INIDeleteSection(path, "RegeditMessage");
                Assert.Equal("", IniFileHelper.IniReadValue(path, "RegeditMessage", "RegeditNum"));
                Assert.Equal("127.0.0.1", IniFileHelper.IniReadValue(path, "LinkWebSocket", "webAddress"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
