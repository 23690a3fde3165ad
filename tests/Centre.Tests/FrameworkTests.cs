/*
 * Tests for the Framework helpers: creating objects by reflection, INI files, Crypt, report date
 * formatting, the hour-span check and the Postgres text helper. Each test stands alone. Only the
 * last one needs a database connection.
 */
using System;
using System.Data;
using System.IO;
using Framework.DBAccess;
using Framework.Utility;
using Npgsql;
using Xunit;

namespace Centre.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void CreateObjLoadsTheNamedAssemblyAndType()
        {
            // Given a full type name and an assembly name, CreateObj returns an instance of that
            // type.
            Assert.IsType<DataTable>(fun.CreateObj("System.Data.DataTable", "System.Data"));
        }

        [Fact]
        public void IniWritesThenReadsKeysInSections()
        {
            // A unique temp file, so the line count below sees only this test's writes.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            INI ini = new INI(path);
            ini.Write("Options", "Debug", "1");
            ini.Write("Net", "Port", "7397");
            ini.Write("Options", "Debug", "0");
            // Section and key lookups ignore case, and the second write to Debug has replaced the
            // first value.
            Assert.Equal("0", ini.Read("options", "DEBUG"));
            Assert.Equal("7397", ini.Read("Net", "Port"));
            Assert.Equal("x", ini.Read("Net", "Missing", "x"));
            // Four lines, two section headers and two keys, show the overwrite replaced the Debug
            // line rather than adding one.
            Assert.Equal(4, File.ReadAllLines(path).Length);
            File.Delete(path);
        }

        [Fact]
        public void CryptDecryptsWhatItEncrypted()
        {
            Crypt crypt = new Crypt();
            string secret = crypt.Encrypt("Server=127.0.0.1;Port=5432;");
            Assert.NotEqual("Server=127.0.0.1;Port=5432;", secret);
            Assert.Equal("Server=127.0.0.1;Port=5432;", crypt.Decrypt(secret));
            // Empty input decrypts to an empty string.
            Assert.Equal("", crypt.Decrypt(""));
        }

        [Fact]
        public void ReportDateTimeFormatConverts()
        {
            DateTime dt = new DateTime(2026, 12, 14, 8, 5, 9, 450);
            // Milliseconds are dropped: 08:05:09.450 becomes 08:05:09.
            Assert.Equal(new DateTime(2026, 12, 14, 8, 5, 9), ReportDateTimeFormat.convertToWDSDateTime(dt));
            Assert.Equal(dt, ReportDateTimeFormat.convertToDateTime(dt));
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), ReportDateTimeFormat.convertToDateTime("2026-01-02 03:04:05"));
            // A string that does not parse gives DateTime.MinValue instead of throwing.
            Assert.Equal(DateTime.MinValue, ReportDateTimeFormat.convertToDateTime("not a date"));
            Assert.Equal("2026-12-14", ReportDateTimeFormat.GetReportDateString(dt));
            Assert.Equal("2026-12-14 08:05:09", ReportDateTimeFormat.GetReportDateTimeString(dt));
        }

        [Fact]
        public void TimeSpanCheckHandlesSpansOverMidnight()
        {
            DateTime day = new DateTime(2026, 12, 14);
            Assert.True(fun.CompareCurHourInTimeSpan(day.AddHours(8), day.AddHours(20), day.AddHours(12)));
            Assert.False(fun.CompareCurHourInTimeSpan(day.AddHours(8), day.AddHours(20), day.AddHours(21)));
            // A start later than the end wraps past midnight: 20:00–06:00 contains 23:00 but not
            // 12:00.
            Assert.True(fun.CompareCurHourInTimeSpan(day.AddHours(20), day.AddHours(6), day.AddHours(23)));
            Assert.False(fun.CompareCurHourInTimeSpan(day.AddHours(20), day.AddHours(6), day.AddHours(12)));
        }

        [Fact]
        public void PostgresHelperRunsTextCommandsWithParameters()
        {
            Postgres.ExecuteNonQueryText("create temp table if not exists t_fw(id int)");
            Assert.True(Postgres.TestConnection());
            // The @a parameter (41) is bound, giving 42; the bracketed [name] alias is read back
            // as the column "name".
            DataTable dt = Postgres.GetDataTableText("select @a::int + 1 as v, 'x' as [name]", new NpgsqlParameter("@a", 41));
            Assert.Equal(42, Convert.ToInt32(dt.Rows[0]["v"]));
            Assert.Equal("x", dt.Rows[0]["name"]);
            // Text inside quotes reaches the server as written; [v] outside them is still an identifier.
            Assert.Equal("it's a@b.example?[1]", Postgres.ExecuteScalarText("select 'it''s a@b.example?[1]' as [v]"));
            // count(*) returns a bigint, hence the Int64 comparison.
            Assert.Equal(3L, Convert.ToInt64(Postgres.ExecuteScalarText("select count(*) from generate_series(1, 3)")));
            // Pages of 3 in id order; a later page skips the rows of the pages before it.
            Func<int, string, string> page = (index, condition) =>
            {
                string ids = "";
                // Reads a page of three rows from the inline 1..7 series, ordered by id, with an
                // optional filter.
                using (System.Data.Common.DbDataReader r = new Postgres().GetPageList(null, "(select generate_series(1, 7) as id) s", "id", 3, index, "id", false, condition))
                    while (r.Read()) ids += r.GetInt32(0);
                return ids;
            };
            Assert.Equal("123", page(1, null));
            Assert.Equal("456", page(2, null));
            // The filter applies before paging: ids 2..7 remain, page 1 is 2,3,4 and page 2 is
            // 5,6,7.
            Assert.Equal("567", page(2, "id > 1"));
        }
    }
}
