/*
 * Screen tests for the system settings modules, run one at a time in a collection that shares a
 * single SystemFixture. The fixture prepares the database and logs in once. Each test then opens a
 * module or the main window in a real form, sets private controls through the Field and Call
 * reflection helpers, and checks the stored result through the business classes. Tests that change
 * shared state, such as the local workstation or the connection string, restore it in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.UI.SystemSetting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.UI.SystemSetting;
using Framework.DBAccess;
using Framework.Language;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using Xunit;

// The screens share one display and one database: their tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Screens.Tests
{
    /// <summary>
    /// The screen tests' own database: created if missing, its tables made from the entity mappings, then
    /// initialized by the program's SystemInitialization from the menu file, and logged in as the default admin.
    /// </summary>
    public class SystemFixture
    {
        /// <summary>
        /// Runs once for the whole collection; the menu file is loaded before GetFirstMenu and
        /// InitializeSystem use the menus, and the login comes last.
        /// </summary>
        public SystemFixture()
        {
            // The language file sits beside the program; under the test host that is this folder.
            typeof(Language).GetField("crm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null,
                new ResourcesManagement(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ResourceUS.resx")));
            // The shared connection string is parsed so that its database, server, user and
            // password can be passed to CreateDB one by one.
            var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = Postgres.connectionString };
            Postgres.CreateDB(builder["Database"].ToString(), builder["Server"].ToString(), builder["User Id"].ToString(), builder["Password"].ToString());
            // Execute(false, true) applies the schema changes to the database without printing the
            // script.
            new SchemaUpdate(new Configuration().Configure()).Execute(false, true);
            EnvironmentInfo.DALType = "PostgresDAL";
            MenuBLL.LoadMenuFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Menu.xml"));
            MenuBLL.GetFirstMenu();
            SystemInitialization.InitializeSystem();
            // The object is thrown away; creating it performs the admin login that the screens
            // rely on.
            new LoginManagement("admin", "admin");
        }
    }

    /// <summary>
    /// Every class marked Collection("System") gets this same fixture instance, created before the
    /// first of them runs.
    /// </summary>
    [CollectionDefinition("System")]
    public class SystemCollection : ICollectionFixture<SystemFixture>
    {
    }

    [Collection("System")]
    public class SystemSettingScreenTests
    {
        /// <summary>
        /// Reads a field of any visibility by name; a wrong name makes GetField return null, and
        /// the call then fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            // Finds only non-public instance methods; the arguments must match the method's
            // parameters.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Shows the module in a form, so its Load runs as in the program.
        /// </summary>
        private static Form Show(Control module)
        {
            Form form = new Form { Size = new System.Drawing.Size(900, 650) };
            module.Dock = DockStyle.Fill;
            form.Controls.Add(module);
            // Show raises Load, and DoEvents then handles the queued messages so the module is
            // laid out before the test uses it.
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void FillUser(ucUserModule screen, string name, string password, string confirm)
        {
            Field<Control>(screen, "txt_UserName").Text = name;
            Field<Control>(screen, "txt_Password").Text = password;
            Field<Control>(screen, "txtConfirmPwd").Text = confirm;
            // The e-mail is built from the name, so each user gets a different one.
            Field<Control>(screen, "edtEmail").Text = name + "@company.example";
        }

        /// <summary>
        /// The main window's record frame: a record screen opened after another lists its own records and loads the
        /// one chosen there, and the screen closed before is no longer fed.
        /// </summary>
        [Fact]
        public void TheMainWindowsRecordListFeedsOnlyTheScreenOpenedLast()
        {
            // The lane tests share LocalInfo; it is cleared while the main window is open and
            // restored in finally.
            park_workStation lanes = EnvironmentInfo.LocalInfo;
            EnvironmentInfo.LocalInfo = null;
            Form main = new ElsaFen.UI.Main.FrmMain();
            try
            {
                main.Show();
                foreach (string flag in new[] { "User", "Role" })
                    Call(main, "OpenModule", MenuBLL.SystemMenuList.SelectMany(m => m.childMenuList).First(m => m.MenuFlag == flag));
                Application.DoEvents();
                DataGridView list = Field<DataGridView>(main, "gridRecord");
                Assert.IsType<ucRoleModule>(Field<Control>(main, "currentModule"));
                // Assert.All also passes on an empty grid; any row bound to something other than a
                // Role fails the test.
                Assert.All(list.Rows.Cast<DataGridViewRow>(), r => Assert.IsType<Role>(r.DataBoundItem));
            }
            finally
            {
                main.Close();
                EnvironmentInfo.LocalInfo = lanes;
            }
        }

        [Fact]
        public void UsersAreAddedWithARoleEditedAndDeleted()
        {
            // The tick count modulo one million keeps the user names short and different from one
            // run to the next.
            string run = (DateTime.Now.Ticks % 1000000).ToString();
            var screen = new ucUserModule();
            using (Show(screen))
            {
                bool isNew;
                screen.AppendNewData();
                FillUser(screen, "clerk1" + run, "pw1", "pw2");
                // With the two passwords different, SaveData returns null and puts the mismatch
                // error on the confirm field.
                Assert.Null(screen.SaveData(out isNew));
                Assert.Equal("确认密码不一致", Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(screen, "dxErrorProvider1").GetError(Field<Control>(screen, "txtConfirmPwd")));

                Field<Control>(screen, "txtConfirmPwd").Text = "pw1";
                // After the fix, SaveData returns the saved User and sets isNew to true for an
                // insert.
                User first = (User)screen.SaveData(out isNew);
                Assert.True(isNew);
                screen.AppendNewData();
                FillUser(screen, "clerk2" + run, "pw2", "pw2");
                Assert.NotNull(screen.SaveData(out isNew));

                Assert.True(screen.LoadData(new UserBLL().GetUserByName("clerk1" + run)));
                // The chained assignment gives both password boxes the same new value.
                Field<Control>(screen, "txt_Password").Text = Field<Control>(screen, "txtConfirmPwd").Text = "pw9";
                Assert.NotNull(screen.SaveData(out isNew));
                Assert.False(isNew);
                // GetUserRole reloads the user with its roles: the user, added without a role
                // being chosen, must have exactly one, Administrator.
                User stored = new UserBLL().GetUserRole(first.id);
                Assert.Equal("pw9", stored.user_pwd);
                Assert.Equal("Administrator", stored.roleList.Single().role_name);

                Assert.True(screen.LoadData(new UserBLL().GetUserByName("clerk2" + run)));
                Assert.True(screen.DeleteData());
                Assert.Null(new UserBLL().GetUserByName("clerk2" + run));
                // The admin user cannot be loaded into the screen or deleted from it; the row is
                // checked to be still there.
                Assert.False(screen.LoadData(new UserBLL().GetUserByName("admin")));
                Assert.False(screen.DeleteData());
                Assert.NotNull(new UserBLL().GetUserByName("admin"));
            }
        }

        [Fact]
        public void RoleKeepsItsCheckedRightsAndDepartmentScope()
        {
            // The department is found by its code and created only if missing, so later runs reuse
            // it.
            Department sales = new DepartmentBLL().GetDepartmentByCode("20000001");
            if (sales == null)
            {
                sales = new Department { code = "20000001", name = "Sales", create_time = DateTime.Now, update_time = DateTime.Now, OptTime = DateTime.Now };
                new DepartmentBLL().CreateDepartment(sales, false);
            }
            var screen = new ucRoleModule();
            using (Show(screen))
            {
                screen.AppendNewData();
                Field<Control>(screen, "txt_RoleName").Text = "Cashier" + DateTime.Now.Ticks;
                TreeList system = Field<TreeList>(screen, "roleTreeList1");
                // The second child of the first root; its first two children are checked, and the
                // third is checked below to stay unchecked.
                TreeListNode userMenu = system.Nodes[0].Nodes[1];
                userMenu.Nodes[0].CheckState = CheckState.Checked;
                userMenu.Nodes[1].CheckState = CheckState.Checked;
                var departments = Field<ElsaFen.UI.ControlBase.TreeListModule>(screen, "treeList");
                departments.SetCheckedDepartments(new List<Department> { sales });
                bool isNew;
                Role saved = (Role)screen.SaveData(out isNew);
                Assert.True(isNew);

                screen.LoadData(new RoleBLL().GetRoleByName(saved.role_name));
                // Ordering by n == "Select" puts Select first, so the comparison does not depend
                // on the order in which the privileges are stored.
                Assert.Equal(new[] { "Select", "Add" }, new RoleBLL().GetRolePrivilege(saved.id).role_rightsList.Select(p => p.privilege_name).OrderByDescending(n => n == "Select"));
                Assert.Equal(CheckState.Checked, userMenu.Nodes[1].CheckState);
                Assert.Equal(CheckState.Unchecked, userMenu.Nodes[2].CheckState);
                // Only the department set before saving comes back checked.
                Assert.Equal(new[] { sales.id }, departments.CheckedDepartment.Select(d => d.id));
                // Removes the role afterwards; the tick suffix on the name already keeps runs
                // apart.
                new RoleBLL().DeleteRole(saved);
            }
        }

        [Fact]
        public void DatabaseIsBackedUpAndRestored()
        {
            // Restoring replaces the whole database, so it runs on a database of its own; the dump tools
            // take the password from the environment, as the program's machine has it.
            string main = Postgres.connectionString;
            var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = main };
            // The process id names both the database and the dump file, so runs in other processes
            // do not share them.
            string name = "parking_restore_" + System.Diagnostics.Process.GetCurrentProcess().Id;
            System.Environment.SetEnvironmentVariable("PGPASSWORD", builder["Password"].ToString());
            Postgres.CreateDB(name, builder["Server"].ToString(), builder["User Id"].ToString(), builder["Password"].ToString());
            builder["Database"] = name;
            // The program's connection is switched to the new database for the screen's backup and
            // restore, and the original is put back in finally before the drop.
            Postgres.SetConnection(builder.ConnectionString);
            string file = Path.Combine(Path.GetTempPath(), name + ".db");
            var screen = new DatabaseManagerModule();
            try
            {
                using (Form form = Show(screen))
                using (Dialogs dialogs = new Dialogs(form))
                {
                    // Only the admin row exists at backup time; the afterBackup row added next
                    // should be gone once the restore has run.
                    Postgres.ExecuteNonQueryText("create table sys_user (id int primary key, username text); insert into sys_user values (1, 'admin')");
                    Call(screen, "BackupDatabase", file);
                    Postgres.ExecuteNonQueryText("insert into sys_user values (2, 'afterBackup')");
                    Call(screen, "RestoreDatabase", file);
                    // Each finish is reported on the screen's thread.
                    for (int i = 0; i < 100 && dialogs.Messages.Distinct().Count() < 2; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    Assert.Equal(new[] { "Information:Backup succeeded", "Information:Restore succeeded" }, dialogs.Messages.Distinct());
                    // string_agg over the restored table gives only admin, so the row added after
                    // the backup was removed by the restore.
                    Assert.Equal("admin", Postgres.ExecuteScalarText("select string_agg(username, ',') from sys_user"));
                }
            }
            finally
            {
                Postgres.SetConnection(main);
                // The force option ends any sessions still open on the database so the drop can go
                // ahead.
                Postgres.ExecuteNonQueryText("drop database if exists " + name + " with (force)");
                File.Delete(file);
            }
        }
    }
}
