/*
 * The client's start arguments that return through ReceivieParam.AgrHandle, in this process on a
 * fresh data folder (IniFile.FileName points at a config.ini there). The ones that end the process
 * (Environment.Exit) are not here.
 */
using System;
using System.Data;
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
    [InlineData("SYSAFEN_UpdateSql", STARTUP_TYPE_ENUM.SQLCMD)]
    [InlineData("-restart", STARTUP_TYPE_ENUM.STARTUP_Normal)]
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
}
