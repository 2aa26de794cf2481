/*
 * The client's start arguments through ReceivieParam.AgrHandle. The ones that return run in this
 * process on a fresh data folder (IniFile.FileName points at a config.ini there); the ones that end
 * the process (Environment.Exit) run the built Avatar.exe under mono and read its exit code.
 * -uninstall needs the school server stand-in and a bound terminal, so it is run by hand, not here.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Data.SQLite;
using SYSAFEN;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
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

    private static int RunClient(string arg)
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "Avatar.exe \"" + arg + "\"");
        info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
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
    public void ServiceArgumentExitsWithZeroWhereThereIsNoServiceManager()
    {
        // Not installed (no ServiceController here), so ProcessManager.ServiceInstall runs sc.exe,
        // which is not here: the exception is logged and OpenServices answers 0.
        Assert.Equal(0, RunClient("为正常运行提供支持。请选择是(Y)"));
    }
}
