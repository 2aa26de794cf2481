using System;
using System.Data;
using System.IO;
using BelreLix;
using VelnoRo;
using VelnoRo.LocalDB;
using Xunit;

namespace BelreLix.Tests
{
    /// <summary>
    /// Each test gets its own data folder (IniFile.FileName points at a config.ini there) and runs
    /// the service's own LoadData, stopped at once, so the timer does not run beside the test.
    /// </summary>
    public class ServiceTests
    {
        private static SQLiteHelper FreshDatabase(string oldTables = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "belrelix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IniFile.FileName = Path.Combine(dir, "config.ini");
            IniFile.WriteIniData("APPLICATION", "location", Path.Combine(dir, "data"));
            if (oldTables != null)
                new SQLiteHelper().ExecuteSql(null, oldTables);
            SYSAFENService service = new SYSAFENService();
            service.LoadData();
            service.Stop();
            return new SQLiteHelper();
        }

        private static DataRow RunOne(int type)
        {
            SQLiteHelper sh = FreshDatabase();
            sh.ExecuteSql(null, "insert into cc_instruction(instruction_id,instruction_type,instruction_args,is_exec,result_status,result_message,create_date,modify_date,category) values('t',@type,'',0,0,'','','',0)",
                new System.Data.SQLite.SQLiteParameter("@type", type));
            new SYSAFENService().ExecInstructions(null);
            return sh.ExecDataSet(null, "select * from cc_instruction").Tables[0].Rows[0];
        }

        [Fact]
        public void LoadDataCreatesTheSchemaOnAFreshDatabase()
        {
            SQLiteHelper sh = FreshDatabase();
            Assert.True(File.Exists(sh.GetDBFileName().Replace('\\', Path.DirectorySeparatorChar)));
            string sql = sh.ExecDataSet(null, "select sql from sqlite_master where name='cc_instruction'").Tables[0].Rows[0][0].ToString();
            Assert.Contains("[category]", sql);
            Assert.Equal(1, sh.ExecValue(null, "select count(*) from sqlite_master where type='table' and name='cc_terminal_info'"));
            Assert.Equal(1, sh.ExecValue(null, "select count(*) from cc_param_set where param_name='SQLUpdateDate'"));
        }

        [Fact]
        public void LoadDataUpgradesAnOlderDatabaseAndKeepsItsRows()
        {
            SQLiteHelper sh = FreshDatabase("create table CourseRecord(ID,EDUnitID,AnnualID,ComputerID,ClassAdjustID,PublicCourseID,EmployeeID,WeekIndex,CourseIndex,UseDate,LogoutTime,LoginTime,Status);"
                + "insert into CourseRecord values('r1','s1','a1','c1','k1','p1','e1','1','2','2026-12-18','','',1);"
                + "create table cc_process_record([id],[school_id],[course_record_id],[whitelist_id],[use_date],[start_date],[end_date]);"
                + "insert into cc_process_record values('p1','s1','r1','w1','2026-12-18','08:00','08:45');");
            Assert.Equal("r1|2", sh.ExecDataSet(null, "select id||'|'||course_index from cc_course_record").Tables[0].Rows[0][0]);
            Assert.Equal("r1|", sh.ExecDataSet(null, "select course_record_id||'|'||ifnull(use_hours,'') from cc_process_record").Tables[0].Rows[0][0]);
            Assert.Equal(1, sh.ExecValue(null, "select count(*) from sqlite_master where type='table' and name='cc_terminal_info'"));
        }

        [Theory]
        [InlineData(3, "OneKeyGhost.exe")]
        [InlineData(6, "禁用USB存储失败")]
        [InlineData(18, "SetDynamicTimeZoneInformation")]
        public void EachServiceTypeEndsExecutedWithItsResult(int type, string message)
        {
            DataRow row = RunOne(type);
            Assert.Equal("1", row["is_exec"].ToString());
            Assert.Equal("2", row["result_status"].ToString());
            Assert.Contains(message, row["result_message"].ToString());
        }

        [Fact]
        public void ATypeWithNoCodeIsMarkedExecutedWithAFailure()
        {
            DataRow row = RunOne(5);
            Assert.Equal("1", row["is_exec"].ToString());
            Assert.Equal("2", row["result_status"].ToString());
            Assert.Equal("服务没有执行该指令的代码，指令类型：5", row["result_message"].ToString());
        }

        [Fact]
        public void ClientInstructionsAreLeftPending()
        {
            DataRow row = RunOne(1);
            Assert.Equal("0", row["is_exec"].ToString());
        }
    }
}
