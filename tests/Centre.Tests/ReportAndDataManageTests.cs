/*
 * Exercises report-template storage, the report filter lists, the archive worker's start check and
 * database creation against the shared database collection. Each test builds its names from Key,
 * so rows and databases left by earlier runs do not clash with new ones. Tests that change global
 * state, such as the environment, the log4net root or a new database, put it back or remove it in
 * finally blocks. Scalar runs one SQL statement on a connection of its own, and Column flattens
 * one column of a DataSet's first table into strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.DataManage;
using ElsaFen.MC.BLL.Report;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.DBAccess;
using Framework.Global.Enviroment;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// Report helpers (003), data archive and data settings (020), database set-up (026).
    /// </summary>
    [Collection("Database")]
    public class ReportAndDataManageTests
    {
        /// <summary>
        /// Eight characters from a fresh GUID; the "N" format drops the hyphens, so the result
        /// holds only hex digits and can go into report IDs and PostgreSQL database names.
        /// </summary>
        private static string Key() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void ReportTemplatesAreFoundByExactIdOrPrefix()
        {
            string k = Key();
            ReportTemplateBLL bll = new ReportTemplateBLL();
            ReportTemplate first = new ReportTemplate { ReportID = "R" + k + "_01", Title = "In Report", Name = "In", Template = new byte[] { 1 } };
            ReportTemplate second = new ReportTemplate { ReportID = "R" + k + "_02", Title = "Out Report", Name = "Out", Template = new byte[] { 2 } };
            Assert.True(bll.CreateReport(first));
            Assert.True(bll.CreateReport(second));
            Assert.False(bll.CreateReport(null));
            first.Title = "Car In Report";
            Assert.Equal(ErrorCode.Success, bll.UpdateReport(first));

            // Both templates start with "R"+k, so a lookup by that prefix alone is expected to
            // find exactly the two made here.
            Assert.Equal(2, bll.GetReportTemplateByType("R" + k).Count);
            // A lookup by the full ID returns the one row, and its title shows that UpdateReport
            // stored the change.
            Assert.Equal("Car In Report", bll.GetMainFields(first.ReportID).Single().Title);
            Assert.Equal(ErrorCode.Success, bll.DeleteReport(first));
            // Deleting the same template a second time reports DataNotExist instead of Success.
            Assert.Equal(ErrorCode.DataNotExist, bll.DeleteReport(first));
            Assert.Equal(ErrorCode.Success, bll.DeleteReport(second));
            // GetAll is expected to include a template already in the database, not one created by
            // this test.
            Assert.Contains(bll.GetAll(), r => r.ReportID == "AttendanceReport_01");
        }

        [Fact]
        public void ReportFiltersListMonthCarTypesDepartmentsAndOperators()
        {
            ComboBoxDate lists = new ComboBoxDate();
            // Subset checks that 05 and 06 are among the car type codes; other codes may be
            // present as well.
            Assert.Subset(new HashSet<string>(Column(lists.CarType(), "code")), new HashSet<string> { "05", "06" });
            Assert.Contains("admin", Column(lists.UserData(), "username"));
            Assert.Contains("DefaultDepartment", Column(lists.Department(), "name"));
            Assert.NotNull(lists.Squad().Tables[0]);
        }

        [Fact]
        public void TheArchiveWorkerStopsAtOnceOffTheArchiveServer()
        {
            // The log agent is set up first; an in-memory log4net appender then captures the
            // worker's messages so they can be read back.
            Framework.Utility.LogAgent.Instance();
            log4net.Appender.MemoryAppender log = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log);
            SystemInfo before = EnvironmentInfo.CurrentSystemInfo;
            // The test expects this archive server address to be reported by the worker as beyond
            // the local IP; the earlier SystemInfo is kept in before.
            EnvironmentInfo.CurrentSystemInfo = new SystemInfo { DataManageSettingInfo = new DataManageSetting { DataArchiveServerIP = "203.0.113.9" } };
            try
            {
                DataArchive.GetInstance().Start();
                // Polls at most 50 times at 100 ms, about five seconds, and ends early once the
                // message has appeared.
                for (int i = 0; i < 50 && !log.GetEvents().Any(e => e.RenderedMessage.Contains("beyond local IP")); i++)
                    Thread.Sleep(100);
                Assert.Contains(log.GetEvents(), e => e.RenderedMessage.Contains("beyond local IP"));
            }
            finally
            {
                // These steps run even when the assertion fails, so the worker is stopped and the
                // environment and log root are left as they were for later tests.
                DataArchive.GetInstance().Stop();
                EnvironmentInfo.CurrentSystemInfo = before;
                ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository()).Root.RemoveAppender(log);
            }
        }

        [Fact]
        public void ANewDatabaseIsCreatedAndGetsItsTablesFromTheMappings()
        {
            string name = "parking_new_" + Key();
            DataSetting setting = new DataSetting();
            Assert.True(setting.TestConnection());
            setting.CreateDB(name);
            // Copies the shared connection string and changes only the database, so the checks
            // below run against the new database.
            Npgsql.NpgsqlConnectionStringBuilder conn = new Npgsql.NpgsqlConnectionStringBuilder(Postgres.connectionString) { Database = name };
            try
            {
                Assert.NotNull(DBManager.BackupDatabase(conn.ConnectionString, true, DatabaseKind.PostgreSQL));
                // PostgreSQL count(*) is a bigint that Npgsql returns as a long, hence 3L; all
                // three tables must exist in the new database.
                Assert.Equal(3L, Scalar(conn.ConnectionString, "select count(*) from information_schema.tables where table_name in ('sys_user', 'park_function_set', 'pers_person')"));
            }
            finally
            {
                // Pooled connections to the new database would keep it open and block the drop
                // below.
                Npgsql.NpgsqlConnection.ClearAllPools();
                Scalar(Postgres.connectionString, "drop database if exists " + name);
            }
        }

        /// <summary>
        /// Opens a connection for this one statement and returns ExecuteScalar's first column of
        /// the first row; the using block closes the connection.
        /// </summary>
        private static object Scalar(string connection, string sql)
        {
            using (Npgsql.NpgsqlConnection c = new Npgsql.NpgsqlConnection(connection))
            {
                c.Open();
                return new Npgsql.NpgsqlCommand(sql, c).ExecuteScalar();
            }
        }

        private static string[] Column(DataSet ds, string name)
        {
            // Reads the named column from the first table only, converting each value with
            // ToString.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }
    }
}
