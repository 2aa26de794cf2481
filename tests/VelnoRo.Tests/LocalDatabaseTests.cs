using System;
using System.IO;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using Xunit;

namespace VelnoRo.Tests
{
    /// <summary>
    /// A fresh data folder named by the INI: the schema comes from SQLiteService, then the library's
    /// own local services write and read it back.
    /// </summary>
    public class LocalDatabaseTests
    {
        public LocalDatabaseTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "velnoro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IniFile.FileName = Path.Combine(dir, "config.ini");
            IniFile.WriteIniData("APPLICATION", "location", Path.Combine(dir, "data"));
        }

        [Fact]
        public void FreshDatabaseGetsSchemaOnce()
        {
            SQLiteService service = new SQLiteService();
            Assert.True(service.IsUpdateSql());
            service.UpdateSQL();
            Assert.False(service.IsUpdateSql());
            Assert.True(File.Exists(new SQLiteHelper().GetDBFileName().Replace('\\', Path.DirectorySeparatorChar)));
            foreach (string table in new[] { "cc_terminal_info", "cc_instruction", "cc_class_course", "cc_course_record", "cc_admin_info" })
                Assert.True(service.TableExists(null, null, table), table);
        }

        [Fact]
        public void LocalServicesRoundTrip()
        {
            new SQLiteService().UpdateSQL();

            ParamSetService paramSet = new ParamSetService();
            paramSet.Save(null, null, "service_interval", "30");
            paramSet.Save(null, null, "service_interval", "45");
            Assert.Equal("45", paramSet.GetParamValueByName(null, null, "service_interval"));

            TerminalInfoService terminals = new TerminalInfoService();
            terminals.AddTerminalInfo(null, null, new TerminalInfo { ID = "t-1", SchoolID = "s-1", Name = "PC01", Categroy = 1, ClassRoomID = "r-1", SchoolCode = "S001" });
            TerminalInfo terminal = terminals.GetTerminalInfoByID(null, null, "t-1");
            Assert.Equal("PC01", terminal.Name);
            Assert.Equal("S001", terminal.SchoolCode);

            InstructionService instructions = new InstructionService();
            instructions.AddInstruction(null, null, new cc_instruction { instruction_id = "i-1", instruction_type = (int)INSTRUCTIN_CONFIG.INSTRUCTION_SPEEDTEST, create_date = DateConvert.DateTimeNow });
            cc_instruction pending = instructions.GetInstructionByTypeID(null, null, (int)INSTRUCTIN_CONFIG.INSTRUCTION_SPEEDTEST);
            Assert.Equal("i-1", pending.instruction_id);
            Assert.Equal(1, instructions.UpdateSpeedTestResult(null, null, 1.5m, 20m));
            pending = instructions.GetInstruction(null, null, pending.id.ToString());
            Assert.Equal("1.5,20", pending.result_message);
            pending.is_exec = 1;
            instructions.UpdateInstruction(null, null, pending);
            Assert.Equal("i-1", Assert.Single(instructions.GetInstructionByExec(null, null)).ID);
        }
    }
}
