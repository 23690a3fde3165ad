/*
 * Drives the program's settings, charging, issue, device and status screens the way a user would,
 * and checks what lands in the database and what a freshly built screen shows afterwards. Each
 * test first seeds data through the business and data-access classes, suffixed with a per-run tag
 * so that earlier runs' rows are ignored. It then hosts the screen in a real form via Show. It
 * sets fields and calls private handlers by reflection through F, Do and Click. A ScreenModals
 * instance answers any dialog or message box the handler opens modally, and Until pumps messages
 * while background work finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.Controls.ChargingStandar;
using ElsaFen.MC.Controls.DeviceManage;
using ElsaFen.MC.Controls.HR;
using ElsaFen.MC.Controls.IssueManage;
using ElsaFen.MC.Controls.SystemSetting;
using ElsaFen.UI.Controls.DeviceManage;
using Framework.DBAccess;
using Xunit;

namespace Screens.Tests
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// Answers the modal windows a 031 screen opens: message boxes are noted and closed; any other dialog
    /// goes once to OnDialog (posted, so a message box it raises is answered too; if it throws, the dialog is closed).
    /// </summary>
    sealed class ScreenModals : IDisposable
    {
        /// <summary>
        /// Ticks every 100 ms on the UI thread, including inside the message loop of a modal
        /// ShowDialog, so it can answer a window that blocks the handler under test.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Dialogs already handed to OnDialog, so a dialog still open on later ticks is not handled
        /// twice.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Text of every message box closed, plus the message of any exception OnDialog threw.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Set before the click that opens the dialog; null means only message boxes are answered.
        /// </summary>
        public Action<Form> OnDialog;

        public ScreenModals()
        {
            timer.Tick += (s, e) =>
            {
                // The list is copied with ToList because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // The message box type is matched by name and its text is read from a private
                    // field, since neither is public.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // A missing field makes GetField return null and this line throw inside
                        // the tick.
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        // Closing ends the box's modal loop, so the handler that raised it carries
                        // on.
                        form.Close();
                    }
                    else if (OnDialog != null && seen.Add(form))
                        form.BeginInvoke(new Action(() =>
                        {
                            // Posting the call lets this tick return; OnDialog may then click a
                            // button that opens a message box, and later ticks answer that box
                            // from within its modal loop. Closing on an exception, such as a
                            // failed assert, stops the test from hanging on an open dialog.
                            try { OnDialog(form); }
                            catch (Exception ex) { Messages.Add(ex.Message); form.Close(); }
                        }));
                }
            };
            // The timer starts ticking as soon as the object exists, so it must be created before
            // the screen shows anything modal.
            timer.Start();
        }

        /// <summary>
        /// Stops the ticking; the using blocks dispose the shown form first, then this.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>
    /// The 031 screens (options, departments, charging standards, monthly cards, renewals, temporary
    /// authorisation, devices, data sync, lane tile, picture box), each driven through its own handlers.
    /// </summary>
    [Collection("System")]
    public class ControlsScreenTests
    {
        /// <summary>
        /// Instance members of any visibility, so private handlers and designer fields can be
        /// reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A six-digit suffix, 100000 to 999999, appended to every name this test creates. For
        /// example, a hash of 1234567 gives 1234567 % 900000 = 334567, plus 100000 = 434567. xUnit
        /// builds a new instance for each test, so each test gets its own tag.
        /// </summary>
        readonly string tag = (Math.Abs(Guid.NewGuid().GetHashCode()) % 900000 + 100000).ToString();

        /// <summary>
        /// Loads the program environment (settings and lists that screens read) before each test.
        /// </summary>
        public ControlsScreenTests()
        {
            // Called again later in a test to make cached settings pick up what a screen saved.
            ElsaFen.Common.SetEnvironment.Enviroment.Set();
        }

        /// <summary>
        /// Reads a field by name and casts it; an unknown name makes GetField return null, and the
        /// call throws.
        /// </summary>
        static T F<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Any).GetValue(owner); }

        /// <summary>
        /// Calls the first method with this name and this parameter count, so overloads with the
        /// same count are not told apart. Exceptions thrown by the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Do(object owner, string name, params object[] args)
        {
            // Invoke runs synchronously on the test thread, which is the UI thread of the shown
            // form.
            owner.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        /// <summary>
        /// Calls an event handler as the designer wires it, with a null sender.
        /// </summary>
        static void Click(object owner, string handler) { Do(owner, handler, null, EventArgs.Empty); }

        /// <summary>
        /// Hosts a screen in a visible top-level form so Load handlers, layout and handles exist as
        /// they do in the program. Disposing the returned form also disposes the screen.
        /// </summary>
        static Form Show(Control module)
        {
            // Background work (the batch issue) reports back on this thread, as in the program.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // A large fixed size so docked child controls get real bounds.
            Form form = new Form { Size = new System.Drawing.Size(1500, 850) };
            module.Dock = DockStyle.Fill;
            form.Controls.Add(module);
            form.Show();
            // Pumps about 200 ms of messages so deferred loading started by the screen can run
            // before the test touches it.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return form;
        }

        /// <summary>Pumps messages until done() or 15 s.</summary>
        static void Until(Func<bool> done)
        {
            // A 15-second deadline; pumping keeps timers, posted callbacks and background
            // completions running while waiting.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // Checked once more so a timeout fails the test instead of passing silently.
            Assert.True(done());
        }

        /// <summary>
        /// Depth-first, parent before children, over every node at any depth; tests use it to find
        /// nodes by text or tag wherever they sit in a tree.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes)) yield return child;
            }
        }

        /// <summary>
        /// Searches all descendants; no match throws on the [0] index.
        /// </summary>
        static Control Find(Control parent, string name) { return parent.Controls.Find(name, true)[0]; }

        /// <summary>A named card type of the given kind, known to the environment the screens read.</summary>
        park_car_type CarType(int type)
        {
            // The types made by the default data have no names until someone gives them one.
            foreach (park_car_type unnamed in new CardTypeBLL().Get().Where(t => string.IsNullOrEmpty(t.name)))
            {
                // For example, a type with code "01" becomes "Type01"; combo boxes list types by
                // name, so a blank one cannot be picked.
                unnamed.name = "Type" + unnamed.code;
                new CardTypeBLL().UpdateConfig(unnamed);
            }
            // The id is the tag plus the kind, e.g. 434567 + 2 = 434569, so kinds made in one run
            // do not collide. The code is "9" followed by the kind.
            park_car_type carType = new park_car_type { id = int.Parse(tag) + type, type = type, name = "T" + type + tag, code = "9" + type, enable_flag = true };
            new BaseDAL<park_car_type>().Create(carType);
            // The environment holds cached card types; resetting lets screens built afterwards
            // list the new one.
            EnviromentSetting.Reset();
            return carType;
        }

        /// <summary>The lot, named so the standards' checks accept it.</summary>
        void NameLot()
        {
            // Only the first lot is renamed; tests then pick it in combo boxes as "Lot" + tag.
            park lot = new ParkBLL().Get()[0];
            lot.name = "Lot" + tag;
            new ParkBLL().Update(lot);
        }

        List<park_device_area> Areas()
        {
            // Update with a new entity adds an area; two areas, GateA and GateB with the tag.
            foreach (string n in new[] { "A", "B" }) new DeviceAreaBLL().Update(new park_device_area { name = "Gate" + n + tag });
            // Matching on the tag suffix returns only this run's two areas.
            return new DeviceAreaBLL().Get().FindAll(a => a.name.EndsWith(tag));
        }

        /// <summary>Two cars of one owner, with plates P1tag and P2tag.</summary>
        List<park_car_number> Cars()
        {
            // The tag is also the owner's pin.
            Employee owner = new Employee("Owner" + tag, "") { pin = tag };
            new BaseDAL<Employee>().Create(owner);
            // Each plate is created with a link to the same owner.
            return new[] { "1", "2" }.Select(n => { var car = new park_car_number("P" + n + tag) { employee = owner }; new BaseDAL<park_car_number>().Create(car); return car; }).ToList();
        }

        /// <summary>
        /// Checks company name, picture path, damaged-plate rules, the option flag and backup, then
        /// checks that a new screen instance shows the saved values.
        /// </summary>
        [Fact]
        public void SystemOptionsAndDamagedPlatesAreSavedAndShownAgain()
        {
            // Clearing the company name and saving must leave a non-empty stored name.
            var screen = new UCSysOptionSetModule();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                Control company = F<Control>(screen, "txt_CompanyName");
                company.Text = "";
                Click(screen, "btnSave_Click");
                // The save with an empty name is refused, so whatever name was stored before
                // remains.
                Assert.NotEqual("", new SystemSettingBLL().Get()[0].CompanyName);
                company.Text = "Park" + tag;
                // A valid picture directory so the second save is accepted.
                F<Control>(screen, "txt_PICPath").Text = Path.GetTempPath();
                Click(screen, "btnSave_Click");
                Assert.Equal("Park" + tag, new SystemSettingBLL().Get()[0].CompanyName);

                // Each handler call adds one rule from the two boxes: read plate R1/R2, real plate
                // M1/M2.
                foreach (string n in new[] { "1", "2" })
                {
                    F<Control>(screen, "Cardnum").Text = "R" + n + tag;
                    F<Control>(screen, "Carno1").Text = "M" + n + tag;
                    Click(screen, "labelControl3_Click");
                }
                F<CheckEdit>(screen, "ckbJun").Checked = true;
                // Rules are stored on this save, in the order they were added.
                Click(screen, "btnAdvance_Click");
                // Rules are matched by their read-plate side ending in the tag, and the real
                // plates are compared in order.
                Assert.Equal(new[] { "M1" + tag, "M2" + tag }, new SystemSettingBLL().getAllWuSun().Where(w => w.rCarno.EndsWith(tag)).Select(w => w.mCarno));

                // The backup goes through pg_dump to a path written the Windows way.
                string backup = Path.Combine(Path.GetTempPath(), "park" + tag + ".backup");
                // Backslashes are used even where the temp path uses forward slashes.
                F<Control>(screen, "txtDBbackPath").Text = backup.Replace('/', '\\');
                Click(screen, "pv_BackupDB_Click");
                // A missing file throws here, and an empty file fails the check.
                Assert.True(new FileInfo(backup).Length > 0);
                File.Delete(backup);
            }
            // A new instance re-reads everything from the database.
            screen = new UCSysOptionSetModule();
            using (Show(screen))
            {
                Assert.Equal("Park" + tag, F<Control>(screen, "txt_CompanyName").Text);
                Assert.True(F<CheckEdit>(screen, "ckbJun").Checked);
                // Both rules reappear in the grid, found by their rCarno cell.
                Assert.Equal(2, F<DataGridView>(screen, "zkDataGridViewWS").Rows.Cast<DataGridViewRow>().Count(r => r.Cells["rCarno"].Value.ToString().EndsWith(tag)));
            }
        }

        /// <summary>
        /// Checks the box and column layout against the rule the program applies to a recognised
        /// plate.
        /// </summary>
        [Fact]
        public void ADamagedPlateRuleTypedAsTheScreenShowsItTurnsTheReadPlateIntoTheRealOne()
        {
            // Boxes are chosen by position rather than name, so the test follows what the user
            // sees on screen.
            var screen = new UCSysOptionSetModule();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                // "识别车牌 → 实际车牌": the read plate goes in the left box, the real plate in the right one.
                Control[] boxes = new[] { "Cardnum", "Carno1" }.Select(n => F<Control>(screen, n)).OrderBy(b => b.Left).ToArray();
                // The leftmost box gets the read plate X…, the other gets the real plate A….
                boxes[0].Text = "X" + tag;
                boxes[1].Text = "A" + tag;
                Click(screen, "labelControl3_Click");
                Click(screen, "btnAdvance_Click");
                DataGridView grid = F<DataGridView>(screen, "zkDataGridViewWS");
                // The leftmost displayed column, whatever its index in Columns.
                DataGridViewColumn left = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).First();
                // Asserts the header of that column.
                Assert.Equal("识别车牌", left.HeaderText);
                // The read plate must appear under that header.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => ("X" + tag).Equals(r.Cells[left.Index].Value));
            }
            // Reloads the environment so the rule just saved is the one applied.
            ElsaFen.Common.SetEnvironment.Enviroment.Set();
            string plate = "X" + tag;
            // Passed by ref; the read plate is replaced with its real plate when a rule matches.
            new ElsaFen.MC.BLL.DeviceManage.ToolPolicy().CompareSendCarNO(ref plate);
            Assert.Equal("A" + tag, plate);
        }

        /// <summary>
        /// Backs up the database from the screen and restores it under a new name, then reads this
        /// run's cars from the copy.
        /// </summary>
        [Fact]
        public void TheDatabaseTabRestoresItsBackupIntoANewDatabase()
        {
            // Two plates that should be present in the restored copy.
            Cars();
            string name = "parking_copy" + tag;
            string backup = Path.Combine(Path.GetTempPath(), name + ".backup");
            var screen = new UCSysOptionSetModule();
            try
            {
                using (var modals = new ScreenModals())
                using (Show(screen))
                {
                    // The same file is written by backup and read by restore.
                    F<Control>(screen, "txtDBbackPath").Text = backup.Replace('/', '\\');
                    Click(screen, "pv_BackupDB_Click");
                    F<Control>(screen, "txtDBName").Text = name;
                    F<Control>(screen, "txtDBstore").Text = backup.Replace('/', '\\');
                    Click(screen, "pv_RestoreDB_Click");
                }
                // Same server and credentials as the test database, pointed at the restored copy.
                var copy = new Npgsql.NpgsqlConnectionStringBuilder(Postgres.connectionString) { Database = name };
                using (var conn = new Npgsql.NpgsqlConnection(copy.ConnectionString))
                {
                    conn.Open();
                    var cmd = new Npgsql.NpgsqlCommand("select count(*) from park_car_number where car_number like @p", conn);
                    // In LIKE, '_' matches one character, so P1<tag> and P2<tag> both count and
                    // the result is 2.
                    cmd.Parameters.AddWithValue("p", "P_" + tag);
                    Assert.Equal(2L, cmd.ExecuteScalar());
                }
            }
            finally
            {
                // Runs even when an assert fails; force closes any open connections to the copy
                // before it is dropped.
                Postgres.ExecuteNonQueryText("drop database if exists " + name + " with (force)");
                File.Delete(backup);
            }
        }

        /// <summary>
        /// Names the third card type in the options dialog; a blank name must be refused first.
        /// </summary>
        [Fact]
        public void CarTypesAreNamedThroughTheOptionsDialog()
        {
            var screen = new UCSysOptionSetModule();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                // Assigned before the click, because the dialog opens modally inside
                // btnSetCarType_Click.
                modals.OnDialog = dialog =>
                {
                    DataGridView grid = (DataGridView)Find(dialog, "dgCarType");
                    // Row index 2 assumes at least three card types exist.
                    grid.Rows[2].Cells[1].Value = "";
                    grid.Rows[2].Cells[2].Value = true;
                    ((Button)Find(dialog, "btnSave")).PerformClick();
                    // The dialog stays open after a blank name, which shows the save was refused.
                    Assert.True(dialog.Visible);
                    grid.Rows[2].Cells[1].Value = "Temp" + tag;
                    ((Button)Find(dialog, "btnSave")).PerformClick();
                };
                // Returns only after the dialog closes.
                Click(screen, "btnSetCarType_Click");
                Assert.Equal("Temp" + tag, new CardTypeBLL().Get()[2].name);
                // The cached list is checked too, so the environment must have been refreshed by
                // the save.
                Assert.True(EnvironmentInfo.ListCardTypeInfo[2].enable_flag);
            }
        }

        /// <summary>
        /// Adds two departments under the root, renames one and deletes the other, then reloads the
        /// tree.
        /// </summary>
        [Fact]
        public void DepartmentsAreAddedRenamedAndDeleted()
        {
            var screen = new ucDepartmentView();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                var tree = F<ElsaFen.UI.ControlBase.TreeListModule>(screen, "treeListModule");
                foreach (string name in new[] { "Sales" + tag, "Stores" + tag })
                {
                    // Replaced on each pass; the foreach variable is fresh each time, so each
                    // lambda uses its own name.
                    modals.OnDialog = dialog =>
                    {
                        Find(dialog, "txtCode").Text = "C" + name;
                        // A blank name must keep the dialog open, as the following assert checks.
                        Find(dialog, "txtName").Text = "";
                        ((Button)Find(dialog, "btnOK")).PerformClick();
                        Assert.True(dialog.Visible);
                        Find(dialog, "txtName").Text = name;
                        ((Button)Find(dialog, "btnOK")).PerformClick();
                    };
                    // New departments go under the first root node.
                    tree.treeView1.SelectedNode = tree.treeView1.Nodes[0];
                    Do(screen, "treeListModule_AddDepartmentClick", tree.treeView1.SelectedNode);
                }
                TreeNode stores = Nodes(tree.treeView1.Nodes).Single(n => n.Text == "Stores" + tag);
                // The new name is passed straight to the handler.
                Do(screen, "treeListModule_EditDepartmentClick", stores, "Depot" + tag);
                // The delete handler takes the department id as a string, read from the node's
                // Tag.
                Do(screen, "treeListModule_DeleteDepartmentClick", ((Department)Nodes(tree.treeView1.Nodes).Single(n => n.Text == "Sales" + tag).Tag).id.ToString());
            }
            screen = new ucDepartmentView();
            using (Show(screen))
            {
                // Only this run's names, taken from a fresh screen.
                var names = Nodes(F<ElsaFen.UI.ControlBase.TreeListModule>(screen, "treeListModule").treeView1.Nodes).Select(n => n.Text).Where(n => n.EndsWith(tag));
                // Expects Depot alone; Stores was renamed and Sales was deleted.
                Assert.Equal(new[] { "Depot" + tag }, names);
            }
        }

        /// <summary>
        /// Checks that a temporary-car standard which does not cover a day is refused, that a valid
        /// one is saved, and that a later save with an unreadable period keeps the stored values.
        /// </summary>
        [Fact]
        public void TempChargingStandardNeedsADayOfPeriodsAndIsShownAgain()
        {
            // Kind 2 card type, with its name selectable in cmbCarType.
            park_car_type carType = CarType(2);
            NameLot();
            var screen = new ucChargingStandar();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                F<ComboBoxEdit>(screen, "cmbCarType").SelectedItem = carType.name;
                F<ComboBoxEdit>(screen, "cmbPark").SelectedItem = "Lot" + tag;
                // Setting up periods this way and saving must store nothing for this card type.
                Click(screen, "pictureEdit1_Click");
                Click(screen, "btnSave_Click");
                Assert.Empty(new TempChargingStandard().GetAll().FindAll(s => s.ParkCarType != null && s.ParkCarType.id == carType.id));
                // Clears that setup before the second attempt, which is saved.
                Click(screen, "xtraTabControl1_CloseButtonClick");
                Click(screen, "pictureBox2_Click");
                Click(screen, "btnSave_Click");
            }
            screen = new ucChargingStandar();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                F<ComboBoxEdit>(screen, "cmbCarType").SelectedItem = carType.name;
                // Reopened, the type shows two period tabs and a daily maximum of 65.
                Assert.Equal(2, F<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1").TabPages.Count);
                Assert.Equal(65, F<SpinEdit>(screen, "txtParkAllDay").Value);
                // A period whose start time is cleared can't be read, so the standard is not saved
                // with that period's old values.
                F<TimeEdit>(F<Dictionary<int, ucChargingStandarEx>>(screen, "ucControls")[1], "txtBeginTime").EditValue = null;
                // This change must not be stored, because saving is refused with the period's
                // start cleared.
                F<SpinEdit>(screen, "txtParkAllDay").Value = 70;
                Click(screen, "btnSave_Click");
                // Still 65 after the failed save.
                Assert.Equal(65, new TempChargingStandard().GetAll().First(s => s.ParkCarType != null && s.ParkCarType.id == carType.id).MaxFeePerDay);
            }
        }

        /// <summary>
        /// Checks that the overtime amounts are stored only when a lot is selected, and that a new
        /// screen shows them again.
        /// </summary>
        [Fact]
        public void OverTimeStandardNeedsAParkAndIsShownAgain()
        {
            NameLot();
            // A value from 1 to 900 per run; tag 434567 gives 767 + 1 = 768.
            int amount = int.Parse(tag) % 900 + 1;
            // Amount stored for card type code "01" in the first standard; 0 when there is none.
            Func<double> stored = () => new OverTimeChargingStandard().GetAll().Take(1).SelectMany(o => o.OverTimeExList).Where(x => x.ParkCarType.code == "01").Select(x => x.Amount).FirstOrDefault();
            var screen = new ucOverTimeChargingStandard();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                var parks = F<ComboBoxEdit>(screen, "cmbPark");
                // Index -1 leaves no lot selected.
                parks.SelectedIndex = -1;
                F<SpinEdit>(screen, "txtUnit").Value = amount;
                F<SpinEdit>(screen, "txtUnit2").Value = amount + 1;
                Click(screen, "ucButtonList1_OnClickBtnUpdate");
                // Not stored, because no lot is selected.
                Assert.NotEqual(amount, stored());
                parks.SelectedItem = "Lot" + tag;
                Click(screen, "ucButtonList1_OnClickBtnUpdate");
                // Stored once the lot is selected.
                Assert.Equal(amount, stored());
            }
            screen = new ucOverTimeChargingStandard();
            using (Show(screen))
            {
                Assert.Equal(amount, F<SpinEdit>(screen, "txtUnit").Value);
                Assert.Equal(amount + 1, F<SpinEdit>(screen, "txtUnit2").Value);
            }
        }

        /// <summary>
        /// Issues month cards to both cars for one area, extends one issue, renews both on the
        /// renewal screen, then authorises this run's areas for temporary cars.
        /// </summary>
        [Fact]
        public void MonthCardsAreIssuedRenewedAndAreasAuthorisedForTempCars()
        {
            park_car_type month = CarType(1);
            List<park_device_area> areas = Areas();
            List<park_car_number> cars = Cars();
            var issue = new ucIssue();
            using (var modals = new ScreenModals())
            using (Show(issue))
            {
                // Update straight after Add, with no cars assigned, must leave an error on the
                // assign button.
                Click(issue, "ucButtonList1_OnClickBtnAdd");
                Click(issue, "ucButtonList1_OnClickBtnUpdate");
                Assert.NotEqual("", F<ErrorProvider>(issue, "errorProvider").GetError(F<Control>(issue, "btnAssing")));
                modals.OnDialog = dialog =>
                {
                    // Ticks this run's plates in the car picker; column 1 holds the plate and
                    // column 0 the check box.
                    foreach (DataGridViewRow row in ((DataGridView)Find(dialog, "dgCarNO")).Rows)
                        if (row.Cells[1].Value.ToString().EndsWith(tag)) row.Cells[0].Value = true;
                    ((Button)Find(dialog, "btnOK")).PerformClick();
                };
                Click(issue, "btnAssign_Click");
                foreach (TreeNode node in Nodes(F<TreeView>(issue, "tvDeviceTree").Nodes).Where(n => n.Text == areas[0].name)) node.Checked = true;
                // A fixed height with GroupBox1_Click, as on screen.
                F<Panel>(issue, "panelTree").Height = 180;
                Do(issue, "GroupBox1_Click", null, null);
                F<ComboBoxEdit>(issue, "cmbCarType").SelectedItem = month.name;
                Click(issue, "ucButtonList1_OnClickBtnUpdate");
                // Issuing finishes in the background and reports back through the sync context set
                // in Show, so the test waits until the second car has an issue.
                Until(() => new ElsaFen.MC.BLL.IssueManage.Issue().GetByCarNO("P2" + tag) != null);
            }
            issue = new ucIssue();
            using (var modals = new ScreenModals())
            using (Show(issue))
            {
                // The list is filled asynchronously and is null until then. The wait lasts until
                // both plates are listed with exactly the first area.
                Until(() => (F<List<IssueManage>>(issue, "listIssueInfo") ?? new List<IssueManage>()).Count(i => i.ParkCarNO.car_number.EndsWith(tag) && i.park_device_areaList.Single().id == areas[0].id) == 2);
                // Saving a shown issue with a later end keeps it, with the new end.
                Do(issue, "CtrlMonthCarIssue_OnSetModel", F<List<IssueManage>>(issue, "listIssueInfo").First(i => i.ParkCarNO.car_number == "P2" + tag));
                // Two months ahead, later than the issue's current end.
                F<DateEdit>(issue, "dtEndDate").DateTime = DateTime.Today.AddMonths(2);
                Click(issue, "ucButtonList1_OnClickBtnUpdate");
                // Saved in the background as well.
                Until(() => new ElsaFen.MC.BLL.IssueManage.Issue().GetByCarNO("P2" + tag)?.end_time == DateTime.Today.AddMonths(2));
                // The area must be kept on the extended issue.
                Assert.Equal(areas[0].id, new ElsaFen.MC.BLL.IssueManage.Issue().GetByCarNO("P2" + tag).park_device_areaList.Single().id);
            }

            var defer = new ucMonthDefer();
            using (var modals = new ScreenModals())
            using (Show(defer))
            {
                // Three months ahead, later than any earlier end.
                DateTime end = DateTime.Today.AddMonths(3);
                foreach (park_car_number car in cars)
                {
                    modals.OnDialog = dialog =>
                    {
                        DataGridView grid = (DataGridView)Find(dialog, "dgIssue");
                        // Picks the issue whose first column holds this car's plate.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == car.car_number).Cells[0];
                        ((Button)Find(dialog, "btnOK")).PerformClick();
                    };
                    Click(defer, "pictureBoxFindPerson_Click");
                    // A date a year in the past must be refused.
                    F<DateEdit>(defer, "dtEndDateNew").DateTime = DateTime.Today.AddYears(-1);
                    Click(defer, "ucButtonList1_OnClickBtnUpdate");
                    // Refused, so the end date is not the target yet.
                    Assert.NotEqual(end, new ElsaFen.MC.BLL.IssueManage.Issue().GetByCarNO(car.car_number).end_time);
                    F<DateEdit>(defer, "dtEndDateNew").DateTime = end;
                    Click(defer, "ucButtonList1_OnClickBtnUpdate");
                    Assert.Equal(end, new ElsaFen.MC.BLL.IssueManage.Issue().GetByCarNO(car.car_number).end_time);
                }
            }

            var temp = new ucTempIssue();
            using (var modals = new ScreenModals())
            using (Show(temp))
            {
                // Checks both of this run's areas for temporary cars.
                foreach (TreeNode node in Nodes(F<TreeView>(temp, "tvDeviceArea").Nodes).Where(n => n.Text.EndsWith(tag))) node.Checked = true;
                Click(temp, "btnSave_Click");
            }
            temp = new ucTempIssue();
            using (Show(temp))
                Until(() => Nodes(F<TreeView>(temp, "tvDeviceArea").Nodes).Count(n => n.Text.EndsWith(tag) && n.Checked) == 2);
        }

        [Fact]
        public void DesignerWhiteButtonsKeepTheGreenFaceOnATransparentBack()
        {
            var temp = new ucTempIssue();
            var overTime = new ucOverTimeChargingStandard();
            using (Show(temp))
            using (Show(overTime))
            {
                // Compared as ARGB values because Color equality also compares how a colour was
                // made, not only its value.
                Assert.Equal(System.Drawing.Color.FromArgb(112, 193, 67).ToArgb(), F<Button>(temp, "btnSave").BackColor.ToArgb());
                Assert.Equal(System.Drawing.Color.FromArgb(112, 193, 67).ToArgb(), F<Button>(overTime, "btnSave").BackColor.ToArgb());
            }
        }

        /// <summary>
        /// Adds devices with and without a name, edits one, uploads, then deletes one from a
        /// reloaded grid.
        /// </summary>
        [Fact]
        public void DevicesAreSavedThroughTheCameraAndDeleted()
        {
            // Addresses of this run alone: the device kept at the end must not clash with an earlier run's.
            string octets = "." + int.Parse(tag) / 250 % 250 + "." + int.Parse(tag) % 250;
            string[] ips = { "127.33" + octets, "127.34" + octets };
            var screen = new ucDeivceView();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                // Three passes: a new device with no name (refused, count 0); the same form record
                // saved as Lane (count 1); a new device with the second address (count 2).
                foreach (string name in new[] { "", "Lane" + tag, "+" })
                {
                    // No Add click on the named pass, so the record still in the form is saved.
                    if (name != "Lane" + tag) Click(screen, "btnAdd_Click");
                    F<ElsaFen.UI.ControlBase.IPAddress>(screen, "ipAddressName").IPValue = name == "+" ? ips[1] : ips[0];
                    F<Control>(screen, "txtName").Text = name == "" ? "" : "Lane" + tag;
                    Do(screen, "ucButtonList1_OnClickBtnUpdate", null, EventArgs.Empty);
                    Assert.Equal(name == "" ? 0 : name == "+" ? 2 : 1, new DeviceBLL().Get().Count(d => d.name == "Lane" + tag));
                }
                // Asserts that the upload raised the popup notification.
                Do(screen, "UcButtonList1_OnClickBtnUpload", null, EventArgs.Empty);
                Assert.True(Framework.Global.Enviroment.GlobaVaribles.FrmPopupNotifyShowed);
            }

            screen = new ucDeivceView();
            using (var modals = new ScreenModals())
            using (Show(screen))
            {
                var grid = F<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gridView1");
                // The list behind the grid; its index is used as the grid row handle.
                List<park_device> shown = F<List<park_device>>(screen, "currentListCarType");
                grid.ClearSelection();
                // Clearing the selection first makes the delete handler remove only this device.
                grid.SelectRow(shown.FindIndex(d => d.ip_address == ips[0]));
                Do(screen, "ucButtonList1_OnClickBtnDelete", null, EventArgs.Empty);
                // Only the second address remains among this run's devices.
                Assert.Equal(new[] { ips[1] }, new DeviceBLL().Get().Where(d => d.name == "Lane" + tag).Select(d => d.ip_address));
            }
        }

        /// <summary>
        /// Checks that time sync acts only on checked devices, then reads a car passing an
        /// entry-lane camera into an entry record.
        /// </summary>
        [Fact]
        public void DataSyncSetsTheTimeOfTheCheckedCameraAndGetsItsRecords()
        {
            // A recognition camera whose address ends in the tag, e.g. 127.32.67.1.
            var camera = new park_device { name = "Cam" + tag, ip_address = "127.32." + int.Parse(tag) % 250 + ".1", enumDevice_type = enumDeviceType.LPRecognise, DisplayScreenType = 1 };
            new DeviceBLL().UpdateWorkStation(camera);
            var sync = new ucDataSync();
            using (var modals = new ScreenModals())
            using (Show(sync))
            {
                TextBox log = F<TextBox>(sync, "txtMessage");
                Click(sync, "btnSetTime_Click");
                // Nothing is checked yet, so the log must not mention the camera.
                Assert.DoesNotContain(camera.ip_address, log.Text);
                Nodes(F<TreeView>(sync, "DeviceTree").Nodes).Single(n => n.Tag is park_device && ((park_device)n.Tag).id == camera.id).Checked = true;
                Click(sync, "btnSetTime_Click");
                Click(sync, "btnGetVer_Click");
                Assert.Contains("【" + camera.ip_address + "】同步时间成功", log.Text);
                Assert.Contains("【" + camera.ip_address + "】获取版本号成功", log.Text);

                // A car passes the camera while the lanes hold it; Get Records downloads the read in the background
                // and lets the camera go only when it has finished. The screen runs on a workstation, as after login,
                // where the camera is an entry lane's: the read becomes an entry at its time.
                var lane = new park_channel { name = "Lane" + tag, EntryName = enumDeviceEntryType.Entry, listParkDevice = new List<park_device> { camera } };
                // The camera belongs to an entry lane of the local workstation, so a downloaded
                // read becomes an entry.
                EnvironmentInfo.LocalInfo = new park_workStation { list_park_channel = new List<park_channel> { lane } };
                EnvironmentInfo.ListWorkStationInfo.Add(EnvironmentInfo.LocalInfo);
                // Creates the recognition object for the camera before any records are fetched.
                ElsaFen.TC.IBIZ.FactoryTC.CreateIRecognise(camera);
                // First five digits of the tag after the fixed prefix.
                string plate = "京S" + tag.Substring(0, 5);
                DateTime passed = DateTime.Now;
                // Appends a line, address then plate, to camera-feed.txt in the directory that
                // ALPRSDK_STUB_DIR names; it is this read that Get Records fetches.
                File.AppendAllText(Path.Combine(Environment.GetEnvironmentVariable("ALPRSDK_STUB_DIR") ?? "", "camera-feed.txt"), camera.ip_address + " " + plate + "\n");
                // Waits one second so the line is present before records are fetched.
                System.Threading.Thread.Sleep(1000);
                Click(sync, "btnGetRecord_Click");
                // Asserts the camera is registered while its records are being downloaded.
                Assert.True(ElsaFen.TC.IBIZ.FactoryTC.m_recogniseBiz.Contains(camera.ip_address));
                Until(() => log.Text.Contains(camera.ip_address + "出入记录数【1】"));
                Until(() => log.Text.Contains(camera.ip_address + "处理入场记录进度1/1"));
                park_recordin entry = new BaseDAL<park_recordin>().GetEntities("from park_recordin r where r.car_number = :p", new System.Collections.Hashtable { { "p", plate } }).Single();
                // Accepts two seconds before the pass and three after it.
                Assert.InRange(entry.check_in_time, passed.AddSeconds(-2), passed.AddSeconds(3));
                // Asserts the camera is released once processing finishes.
                Until(() => !ElsaFen.TC.IBIZ.FactoryTC.m_recogniseBiz.Contains(camera.ip_address));
            }
        }

        [Fact]
        public void LaneTileShowsTheStatusesItIsGiven()
        {
            // A tile for a device that exists only in memory.
            var tile = new DeviceStatusTC { DeviceInfo = new park_device { name = "Lane" + tag } };
            using (Show(tile))
            {
                // A normal device with an open gate and lblDG's car status shows both pictures.
                tile.SetDeviceStatus(new DeviceStatusInfo { DeviceStatus = enumDeviceStatus.enumNormal, GateStatus = enumGateStatus.enumOpen, DGStatus = enumDGStatus.enumHaveCar });
                Assert.True(F<PictureBox>(tile, "lblGates").Visible && F<PictureBox>(tile, "lblDG").Visible);
                // The same states with an error status hide both pictures.
                tile.SetDeviceStatus(new DeviceStatusInfo { DeviceStatus = enumDeviceStatus.enumError, GateStatus = enumGateStatus.enumOpen, DGStatus = enumDGStatus.enumHaveCar });
                Assert.False(F<PictureBox>(tile, "lblGates").Visible || F<PictureBox>(tile, "lblDG").Visible);
            }
        }

        [Fact]
        public void SnapshotShowsForItsDelayThenThePreviewReturns()
        {
            // Written under a per-run name so parallel runs do not share the file.
            string file = Path.Combine(Path.GetTempPath(), "snap" + tag + ".bmp");
            new System.Drawing.Bitmap(8, 8).Save(file);
            var box = new AVCapture();
            using (Show(box))
            {
                // SetImage is called only after AddAV.
                box.AddAV(new Panel());
                box.SetImage(file);
                PictureBox picture = F<PictureBox>(box, "pic");
                // About 500 ms of pumping so the image can appear.
                for (int i = 0; i < 25; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(picture.Visible && picture.Image != null);
                // After the Dealy value is set to 300, the picture must hide within Until's
                // 15-second deadline.
                box.Dealy = 300;
                Until(() => !picture.Visible);
            }
        }
    }
}
