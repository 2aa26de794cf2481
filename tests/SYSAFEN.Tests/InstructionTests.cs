/*
 * Server instructions: a heartbeat tick against the school server stand-in (started in this
 * process) stores, executes and reports a queued instruction; then InstructinManager.Run per
 * instruction type, checked in its cc_instruction row or by what it did. frmHome is made as
 * Startup makes it (here with no Startup, which only its re-install uses) on a UI thread of its
 * own. Needs Xvfb.
 * IniFile.FileName is static and other classes point it elsewhere, so the assembly runs its tests
 * one at a time and each test points it (and the cached server token) back first.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SchoolServer;
using SYSAFEN;
using SYSAFEN.Business;
using SYSAFEN.Forms;
using SYSAFEN.Times;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InstructionFixture : HomeFixture
{
    public InstructionFixture() : base("ins")
    {
        CurrentTerminalInfo.SetTerminalInfo("t-" + Server.Port, School, ComputerTypeEnum.Fixed, Room, "", "00-11-22-33-44-55", "2153009999", RoomTypeEnum.ClassRoom);
        // The tests tick the heartbeat themselves: the home form's own one would race them for the instructions.
        StartHome(home => ((HeartbeatTimer)typeof(frmHome).GetField("heartbeatTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(home)).Stop());
    }
}

public class InstructionTests : IClassFixture<InstructionFixture>
{
    private readonly InstructionFixture fx;
    private readonly IInstructionService service = new InstructionService();

    public InstructionTests(InstructionFixture fixture)
    {
        fx = fixture;
        fx.Use();
    }

    private string Add(int type, string args)
    {
        return service.AddInstruction(null, null, new cc_instruction { instruction_id = Guid.NewGuid().ToString(), instruction_type = type, instruction_args = args, create_date = DateConvert.DateTimeNow });
    }

    private cc_instruction Run(int type, string args)
    {
        string id = Add(type, args);
        var helper = new SQLiteHelper();
        using (SQLiteConnection conn = helper.GetSQLiteConnection())
        {
            conn.Open();
            new InstructinManager(fx.Home).Run(service, helper, conn, type, args, id);
        }
        return service.GetInstruction(null, null, id);
    }

    /// <summary>Changes the stand-in's school.json, which it reads again on every request.</summary>
    private void EditSchool(Action<JObject> edit)
    {
        // The stand-in reads the file on every request; Mono's share checks refuse a write that meets such a read.
        for (int i = 0; ; i++)
        {
            try
            {
                JObject school = JObject.Parse(File.ReadAllText(Path.Combine(fx.Dir, "school.json")));
                edit(school);
                File.WriteAllText(Path.Combine(fx.Dir, "school.json"), school.ToString());
                return;
            }
            catch (IOException) when (i < 50)
            {
                Thread.Sleep(100);
            }
        }
    }

    private cc_instruction WaitDone(string id, int seconds)
    {
        for (int i = 0; i < seconds * 4; i++)
        {
            cc_instruction row = service.GetInstruction(null, null, id);
            if (row.is_exec == 1) return row;
            Thread.Sleep(250);
        }
        return service.GetInstruction(null, null, id);
    }

    [Fact]
    public void HeartbeatTickStoresExecutesAndReportsAQueuedInstruction()
    {
        new SQLiteHelper().ExecuteSql(null, "delete from cc_instruction");
        using (var web = new WebClient())
            web.DownloadString(fx.Server.BaseUrl + "/stub/queue?instruction=" + (int)INSTRUCTIN_CONFIG.INSTRUCTION_CLEANCACHE);
        var heartbeat = new HeartbeatTimer(fx.Home);
        MethodInfo tick = typeof(HeartbeatTimer).GetMethod("HeartbeatTimer_Elapsed", BindingFlags.Instance | BindingFlags.NonPublic);
        tick.Invoke(heartbeat, new object[] { null, null });
        Assert.Single(service.GetInstructionByExec(null, null));
        tick.Invoke(heartbeat, new object[] { null, null });
        Assert.Empty(service.GetInstructionByExec(null, null));
        JObject sent = fx.Server.WithState(st => st["instructions"].OfType<JObject>().Single(), false);
        Assert.Equal(1, (int)sent["State"]);
        Assert.Contains("Instruction/BatchUpdate", File.ReadAllText(fx.Server.LogFile));
    }

    [Fact]
    public void ScreenshotFailureUnderMonoIsTheResult()
    {
        cc_instruction row = Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_SCREENSHOT, "");
        Assert.Equal(1, row.is_exec);
        Assert.Equal(2, row.result_status);
        Assert.False(string.IsNullOrEmpty(row.result_message));
    }

    private void StoreSpeedTestUrl(int bytes)
    {
        var helper = new SQLiteHelper();
        new VelnoRo.LocalDB.Services.SpeedTestUrlService().Clear(helper, null);
        helper.ExecuteSql(null, "insert into cc_speed_test_url(id,name,url,create_date) values('s1','local',@url,'')",
            new SQLiteParameter("@url", fx.Server.BaseUrl + "/speedtest/download?bytes=" + bytes + "&r={0}"));
    }

    [Fact]
    public void SpeedTestOnTheStoredUrlsGivesTheSpeedAndSendsItToTheServer()
    {
        StoreSpeedTestUrl(65536);
        string speedTestId = Guid.NewGuid().ToString();
        cc_instruction row = WaitDone(Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_SPEEDTEST, speedTestId).id.ToString(), 60);
        Assert.Equal(1, row.result_status);
        Assert.StartsWith("0,", row.result_message);
        string log = File.ReadAllText(fx.Server.LogFile);
        Assert.Contains("SpeedTest/UpdateSpeedTestDetail", log);
        Assert.Contains("id=" + speedTestId + "&upload_speed=0&download_speed=" + row.result_message.Substring(2), log);
    }

    [Fact]
    public void SpeedTestOnAnEmptyAnswerEndsAsAFailure()
    {
        StoreSpeedTestUrl(0);
        cc_instruction row = WaitDone(Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_SPEEDTEST, "").id.ToString(), 60);
        Assert.Equal(1, row.is_exec);
        Assert.Equal(2, row.result_status);
        Assert.Equal("请求异常", row.result_message);
    }

    [Fact]
    public void UpgradeOnTheInstallDayAsksTheServerAndReportsTheRecord()
    {
        // The install's record of today; the stand-in's school.json offers 9.9.9.9, and there is no Updater.exe.
        Shared.Exec("delete from cc_upgrade_record");
        Shared.Exec("insert into cc_upgrade_record(current_version,status,message,create_date,is_current,is_upload) values(@p0,1,'install',@p1,1,0)",
            ApplicationInfo.AssemblyVersion.Replace(".", ""), DateConvert.DateTimeNow);
        cc_instruction row = WaitDone(Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_UPGRADE, "").id.ToString(), 60);
        Assert.Equal(2, row.result_status);
        Assert.Equal("9.9.9.9", Shared.Scalar("select current_version from cc_upgrade_record order by id desc limit 1"));
        Assert.Contains(Shared.Scalar("select message from cc_upgrade_record order by id desc limit 1"), row.result_message);
        Assert.Contains("Updater.exe", row.result_message);
    }

    [Fact]
    public void TwoServerClockSyncsInARowLeaveOneTimerMovingTheClock()
    {
        new ParamSetService().Save(null, null, BasicParam.SysTimerInterval_Field_Name, "1");
        try
        {
            foreach (int offset in new[] { 30, 0 })
            {
                EditSchool(school => school["clockOffsetMinutes"] = offset);
                fx.Home.Initialized(null);
                Shared.Until(() => DateConvert.IsEnableSysTimer && Math.Abs((DateConvert.CurrentTime - DateTime.Now).TotalMinutes - offset) < 1);
            }
            Thread.Sleep(6000);
            Assert.InRange((DateConvert.CurrentTime - DateTime.Now).TotalSeconds, -3, 2);
        }
        finally
        {
            DateConvert.IsEnableSysTimer = false;
            // The home's clock timer, started with a second's interval, outlives the home; left on, it would add the
            // default 60 s each second to the clock of the next class that turns it on.
            Shared.Field<SystemTimer>(Shared.Field<ApplicationInit>(fx.Home, "applicationInit"), "systempTimer")?.Stop();
            new ParamSetService().Save(null, null, BasicParam.SysTimerInterval_Field_Name, "");
        }
    }

    [Fact]
    public void MessageIsShownInANotice()
    {
        cc_instruction row = Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_MESSAGE, "e0000000-0000-4000-8000-000000000001");
        Assert.Equal(1, row.result_status);
        Assert.Equal("测试通知", row.result_message);
        bool shown = (bool)fx.Home.Invoke(new Func<bool>(() => Application.OpenForms.OfType<frmNotice>().Any(f => f.Visible)));
        Assert.True(shown);
    }

    [Fact]
    public void DataUpdateSyncBringsAParameterChangedOnTheServer()
    {
        string contact = "400-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        EditSchool(school => school["clientParams"].Single(p => (string)p["ParameterName"] == "contact_us")["ParameterValue"] = contact);
        Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_DATAUPDATE, "");
        Shared.Until(() => new ParamSetService().GetParamValueByName(null, null, "contact_us") == contact);
    }

    [Fact]
    public void ReloadClearsTheSyncDatesAndItsSyncFillsThemAgain()
    {
        // Process lists synced today: a sync alone keeps them, only a cleared date lets it fetch them again.
        new ParamSetService().Save(null, null, "ProcessList_UpdateDate", DateConvert.ShortDate());
        Shared.Exec("delete from cc_process_whitelist");
        Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_RELOAD, "");
        Shared.Until(() => Shared.Scalar("select count(*) from cc_process_whitelist") != "0"
            && new ParamSetService().GetParamValueByName(null, null, "ProcessList_UpdateDate") == DateConvert.ShortDate());
    }

    [Fact]
    public void CleanCacheClearsTheSyncDates()
    {
        var param = new ParamSetService();
        param.Save(null, null, "ClassTime_UpdateDate", "1");
        Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_CLEANCACHE, "");
        // A sync still running (the other data instructions start one) may write a new date, so only the marker "1" is checked gone.
        Assert.NotEqual("1", param.GetParamValueByName(null, null, "ClassTime_UpdateDate"));
    }

    [Fact]
    public void ServiceTypeIsLeftForTheServiceAndReportedOnceItWroteTheResult()
    {
        cc_instruction row = Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_SYSTEMBACKUP, "");
        Assert.Equal(0, row.is_exec);
        new BelreLix.SYSAFENService().ExecInstructions(null);
        Assert.Contains(service.GetInstructionByExec(null, null), i => i.ID == row.instruction_id);
        service.BatchInstructionByIDs(null, null, "'" + row.instruction_id + "'");
    }

    [Fact]
    public void TypeWithNoCodeIsRecordedAsNotCarriedOut()
    {
        cc_instruction row = Run((int)INSTRUCTIN_CONFIG.INSTRUCTION_SHUTDOWN, "");
        Assert.Equal(1, row.is_exec);
        Assert.Equal(2, row.result_status);
        Assert.Contains("没有执行该指令的代码", row.result_message);
        service.BatchInstructionByIDs(null, null, "'" + row.instruction_id + "'");
    }
}
