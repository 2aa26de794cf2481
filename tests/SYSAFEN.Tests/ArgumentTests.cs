/*
 * The client's start arguments through ReceivieParam.AgrHandle. The ones that return run in this
 * process on a fresh data folder (IniFile.FileName points at a config.ini there); the ones that end
 * the process (Environment.Exit) run the built Avatar.exe under mono and read its exit code;
 * -uninstall runs a copy of it beside the config.ini of a bound terminal, against the stand-in
 * started in this process.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using SchoolServer;
using SYSAFEN;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB.Services;
using Xunit;

public class ArgumentTests
{
    private static SQLiteHelper FreshDatabase()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sysafen-args-" + Guid.NewGuid().ToString("N"))).FullName;
        IniFile.FileName = Path.Combine(dir, "config.ini");
        IniFile.WriteIniData("APPLICATION", "location", Path.Combine(dir, "data"));
        new SQLiteService().UpdateSQL();
        return new SQLiteHelper();
    }

    [Theory]
    [InlineData("-autostart", STARTUP_TYPE_ENUM.STARTUP_BOOT)]
    [InlineData("start", STARTUP_TYPE_ENUM.STARTUP_RESTORE)]
    [InlineData("something-else", STARTUP_TYPE_ENUM.STARTUP_Normal)]
    public void StartArgumentSetsTheStartTypeAndLetsStartupGoOn(string arg, STARTUP_TYPE_ENUM expected)
    {
        FreshDatabase();
        CommonAttribute.StartupType = STARTUP_TYPE_ENUM.STARTUP_Normal;
        Assert.True(new ReceivieParam().AgrHandle(new[] { arg }));
        Assert.Equal(expected, CommonAttribute.StartupType);
    }

    [Theory]
    [InlineData("SYSAFEN_YiShuOneKeyBackUp")]
    [InlineData("SYSAFEN_YiShuOneKeyRestore")]
    public void OneKeyArgumentWritesTheToolFailureIntoItsInstruction(string arg)
    {
        SQLiteHelper sh = FreshDatabase();
        sh.ExecuteSql(null, "insert into cc_instruction(instruction_id,instruction_type,instruction_args,is_exec,result_status,result_message,create_date,modify_date,category) values('t',@type,'',0,0,'','','',0)",
            new SQLiteParameter("@type", 3));
        string id = sh.ExecValue(null, "select max(id) from cc_instruction").ToString();
        Assert.True(new ReceivieParam().AgrHandle(new[] { arg, id }));
        DataRow row = sh.ExecDataSet(null, "select * from cc_instruction").Tables[0].Rows[0];
        Assert.Equal("1", row["is_exec"].ToString());
        Assert.Equal("2", row["result_status"].ToString());
        Assert.Equal("没有找到备份工具", row["result_message"].ToString());
    }

    private static int RunClient(string arg, string dir = null)
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "Avatar.exe \"" + arg + "\"");
        info.WorkingDirectory = dir ?? AppDomain.CurrentDomain.BaseDirectory;
        info.UseShellExecute = false;
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process p = Process.Start(info))
        {
            if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException("Avatar.exe " + arg + " did not end"); }
            return p.ExitCode;
        }
    }

    [Fact]
    public void ConnArgumentExitsWithOne()
    {
        Assert.Equal(1, RunClient("SYSAFEN_Conn"));
    }

    [Fact]
    public void ReadAccessArgumentExitsWithTheRegistryAnswer()
    {
        Assert.Equal(RegistryHelper.CheckReadAccess() ? 1 : 0, RunClient("SYSAFEN_ReadAccess"));
    }

    [Fact]
    public void UninstallDeletesTheTerminalOnTheServerAndHereAndExitsWithZero()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sysafen-args-" + Guid.NewGuid().ToString("N"))).FullName;
        Server server = Shared.StartStandIn(dir);
        try
        {
            var t = new TerminalInfo { ID = Guid.NewGuid().ToString(), SchoolID = "10000000-0000-4000-8000-000000000001", Name = "PC-U", Mac = "00-11-22-33-44-77",
                ClassRoomID = "40000000-0000-4000-8000-000000000001", EmployeeID = "", CreateDate = DateConvert.DateTimeNow };
            new TerminalService(null).AddTerminalInfo(t);
            new TerminalInfoService().AddTerminalInfo(null, null, t);
            // The client reads the config.ini beside it, which StartStandIn wrote in dir.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            Assert.Equal(0, RunClient("-uninstall", dir));
            Assert.Equal(0, server.WithState(st => st["terminals"].Count(), false));
            Assert.Equal("0", Shared.Scalar("select count(*) from cc_terminal_info"));
        }
        finally
        {
            server.Stop();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ServiceArgumentExitsWithZeroWhereThereIsNoServiceManager()
    {
        // Not installed (no ServiceController here), so ProcessManager.ServiceInstall runs sc.exe,
        // which is not here: the exception is logged and OpenServices answers 0.
        Assert.Equal(0, RunClient("为正常运行提供支持。请选择是(Y)"));
    }
}
