using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using SYSAFEN;
using SYSAFEN.Business;
using SYSAFEN.Times;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB.Services;
using Xunit;
using static Shared;

namespace SYSAFEN.Tests
{
    /// <summary>
    /// The start-up sync, the uploads, the upgrade, the server clock and the machine load, each run
    /// by the client's own classes against the school server stand-in (in-process, loopback, a
    /// fresh folder and local database per test).
    /// </summary>
    [Collection("client statics")]
    public class SyncUploadTests : IDisposable
    {
        private const string SchoolID = "10000000-0000-4000-8000-000000000001";
        private const string Room101 = "40000000-0000-4000-8000-000000000001";
        private const string MultiRoom = "40000000-0000-4000-8000-000000000011";
        private readonly string dir;
        private SchoolServer.Server server;

        public SyncUploadTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "sysafen-sync-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (server != null) server.Stop();
            DateConvert.IsEnableSysTimer = false;
        }

        /// <summary>Starts the stand-in, points the INI and the data folder at it, binds a terminal in the room.</summary>
        private string Start(string room, RoomTypeEnum roomType, int clockOffsetMinutes = 0)
        {
            server = StartStandIn(dir, school =>
            {
                school["clockOffsetMinutes"] = clockOffsetMinutes;
                // A booking of the multi-purpose room, which has timetable entries too.
                JObject booking = (JObject)school["multipurposeApplies"][0].DeepClone();
                booking["RoomID"] = MultiRoom;
                ((JArray)school["multipurposeApplies"]).Add(booking);
            });
            string id = Guid.NewGuid().ToString();
            string mac = CommonMethod.GetMacAddressBySendARP();
            new TerminalService(null).AddTerminalInfo(new TerminalInfo
            {
                ID = id, SchoolID = SchoolID, Name = "PC-T", Mac = mac, IP = "127.0.0.1", Version = "1.7.1.8",
                EmployeeID = "", Categroy = 0, ClassRoomID = room, CreateDate = DateConvert.DateTimeNow,
            });
            Exec("insert into cc_terminal_info(id,school_id,computer_name,computer_type,mac_address,ip_address,class_room_id,room_type) values(@p0,@p1,'PC-T',0,@p2,'127.0.0.1',@p3,@p4)",
                id, SchoolID, mac, room, (int)roomType);
            CurrentTerminalInfo.SetTerminalInfo(id, SchoolID, ComputerTypeEnum.Fixed, room, "", mac, "2153009999", roomType);
            CurrentTerminalInfo.SetTerminalInfoExtend(new TerminalService(null).GetTerminalInfoExtend(id));
            return id;
        }

        [Fact]
        public void StartSyncFillsTheLocalTables()
        {
            Start(MultiRoom, RoomTypeEnum.MultiFunctionRoom);
            new ApplicationInit().Run();
            Assert.False(CommonAttribute.IsSyncData);
            WaitForQueuedJobs();

            Assert.Equal(server.BaseUrl, Scalar("select param_value from cc_param_set where param_name='SYSAFENPacketApi'"));
            foreach (string table in new[] { "cc_class_time", "cc_class_course", "eas_school_schedule", "cc_multiroom_apply", "cc_process_whitelist",
                "cc_process_blacklist", "cc_custom_menu", "cc_admin_info", "cc_employee", "cc_public_course", "cc_speed_test_url" })
                Assert.True(Convert.ToInt32(Scalar("select count(*) from " + table)) > 0, table + " is empty");
            Assert.Equal(DateConvert.ShortDate(), new ParamSetService().GetParamValueByName(null, null, "ClassCourse_UpdateDate"));
        }

        [Fact]
        public void DailyPullRunsOnlyWhenNotYetSyncedToday()
        {
            Start(Room101, RoomTypeEnum.ClassRoom);
            var paramSet = new ParamSetService();
            paramSet.Save(null, null, "ProcessList_UpdateDate", DateConvert.ShortDate());
            new SyncData().GetProcessList();
            Assert.Equal("0", Scalar("select count(*) from cc_process_whitelist"));

            paramSet.Save(null, null, "ProcessList_UpdateDate", DateConvert.ShortDate(DateTime.Now.AddDays(-1)));
            new SyncData().GetProcessList();
            Assert.NotEqual("0", Scalar("select count(*) from cc_process_whitelist"));
            Assert.Equal(DateConvert.ShortDate(), paramSet.GetParamValueByName(null, null, "ProcessList_UpdateDate"));
        }

        [Fact]
        public void UploadSendsTheRecordsAndClearsThem()
        {
            string termID = Start(Room101, RoomTypeEnum.ClassRoom);
            DateTime yesterday = DateTime.Now.AddDays(-1);
            string y = DateConvert.ShortDate(yesterday);
            string shot = Path.Combine(dir, "shot.png");
            File.WriteAllBytes(shot, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 4 });
            Exec("insert into cc_upgrade_record(current_version,status,message,create_date,is_current,is_upload,school_id,terminal_info_id) values('1718',1,'upgrade',@p0,1,0,@p1,@p2)", y + " 08:00:00", SchoolID, termID);
            Exec("insert into cc_course_change_record(terminal_info_id,change_type,course_id,employee_id,create_date) values(@p0,0,'c1','e1',@p1)", termID, y + " 08:00:00");
            Exec("insert into cc_office_record(id,school_id,computer_id,employee_id,week_index,use_date,create_date,modify_date,status,int_date,boot_time) values('o1',@p0,@p1,'e1',9,@p2,@p3,@p3,0,@p4,@p3)", SchoolID, termID, y, y + " 08:00:00", DateConvert.ToIntDate(yesterday));
            Exec("insert into cc_course_record(id,school_id,annual_id,computer_id,week_index,course_index,use_date,create_date,modify_date,status,class_room_id,is_current) values('r1',@p0,'a1',@p1,9,1,@p2,@p3,@p3,1,@p4,1)", SchoolID, termID, y, y + " 08:00:00", Room101);
            Exec("insert into cc_screenshot_record(id,course_record_id,file_name,file_path,create_date,category) values('s1','r1','shot.png',@p0,@p1,0)", shot, y + " 08:10:00");
            Exec("insert into cc_process_record(id,school_id,course_record_id,use_date,process_name,use_hours) values('70000000-0000-4000-8000-00000000000a',@p0,'r1',@p1,'lessonapp','0.5')", SchoolID, y);
            Exec("insert into cc_office_process_record(id,school_id,course_record_id,use_date,process_name,use_count,use_hours) values('op1',@p0,'o1',@p1,'officeapp',1,'2.27')", SchoolID, y);
            Exec("insert into cc_err_log(class_name,method_name,message,create_date,err_date) values('C','M','boom',@p0,@p1)", y + " 09:00:00", DateConvert.ToIntDate(yesterday));

            new SyncData().UpLoadData(null);
            Until(() => Scalar("select count(*) from cc_process_record") == "0");

            string log = File.ReadAllText(server.LogFile);
            foreach (string path in new[] { "cc_terminal_network/SaveTerminalNetwork", "TerminalHardwareInfo/Insert", "cc_upgrade_record/BatchAdd",
                "cc_course_change_record/BatchInsertRecord", "CourseRecord/BatchAddRecordsAsync_New", "OfficeRecord/BatchAddRecordsAsync",
                "CourseRecord/AddTerminalRecordCnt", "SystemBasic/SaveSYSAFENErrorLogs", "ProcessRecord/BatchInsertNew" })
                Assert.Contains(path, log);
            Assert.Contains("\"process_name\":\"lessonapp\"", log);
            Assert.Contains("\"process_name\":\"officeapp\",\"use_count\":1,\"use_hours\":2}", log);
            Assert.Contains("\"FileName\":\"shot.png\",\"DeflateImage\":\"", log);
            Assert.Equal("1", Scalar("select is_upload from cc_upgrade_record"));
            foreach (string table in new[] { "cc_course_record", "cc_course_change_record", "cc_office_record", "cc_screenshot_record", "cc_err_log" })
                Assert.Equal("0", Scalar("select count(*) from " + table));
        }

        [Fact]
        public void UpgradeIsDownloadedRecordedAndCompleted()
        {
            Start(Room101, RoomTypeEnum.ClassRoom);
            string package = Path.Combine(ApplicationInfo.BaseDirectory, "update", "package.zip");
            new ParamSetService().Save(null, null, "AutoUpgrade", "1");
            new UpgradeManager().CheckUpgrade((object)true);
            Assert.True(File.Exists(package));
            Assert.Equal("9.9.9.9", Scalar("select upgrade_version from cc_upgrade"));
            Assert.Equal("2", Scalar("select count(*) from cc_upgrade_detail"));
            Assert.True(File.Exists(UpgradeManager.VersionDat));
            Assert.Equal("2", Scalar("select status from cc_upgrade_record"));
            Assert.Contains("Updater.exe", Scalar("select message from cc_upgrade_record"));

            // What the updater leaves after a good upgrade; the "start" argument then finishes it.
            UpgradeManager.UpgradeSerialize(UpgradeManager.VersionDat, new Upgrade
            {
                upgrade_version = ApplicationInfo.AssemblyVersion.Replace(".", ""), status = 1, modify_date = DateConvert.DateTimeNow,
            });
            new UpgradeManager().UpgradeCompleted();
            Assert.False(File.Exists(UpgradeManager.VersionDat));
            Assert.Equal("1", Scalar("select status from cc_upgrade_record"));
            Assert.Equal("upgrade", Scalar("select message from cc_upgrade_record"));
            Directory.Delete(Path.GetDirectoryName(package), true);
        }

        [Fact]
        public void ClientClockFollowsAServerClockOffByMoreThanFiveMinutes()
        {
            Start(Room101, RoomTypeEnum.ClassRoom, 30);
            new ApplicationInit().Run();
            Until(() => DateConvert.IsEnableSysTimer);
            WaitForQueuedJobs();
            Assert.InRange((DateConvert.CurrentTime - DateTime.Now).TotalMinutes, 29, 31);
        }

        [Fact]
        public void MachineLoadTickAddsARowAndKeepsOneHour()
        {
            Start(Room101, RoomTypeEnum.ClassRoom);
            Exec("insert into cc_client_info(cpu_load,memory_load,cpu_temperature,harddisk_temperature,upload_speed,download_speed,harddisk_info,create_date) values(1,1,0,0,0,0,'[]',@p0)",
                DateConvert.ToDataTimeString(DateTime.Now.AddHours(-2)));
            MethodInfo tick = typeof(ClientInfoTimer).GetMethod("clientInfoTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance);
            tick.Invoke(new ClientInfoTimer(), new object[] { null, null });
            Assert.Equal("1", Scalar("select count(*) from cc_client_info"));
            Assert.True(Convert.ToDouble(Scalar("select memory_load from cc_client_info")) > 0);
            Assert.StartsWith("[{\"name\":", Scalar("select harddisk_info from cc_client_info"));
        }

        /// <summary>The sync's pool jobs (admins, courses, speed-test URLs, uploads, upgrade check) end by stamping.</summary>
        private void WaitForQueuedJobs()
        {
            var paramSet = new ParamSetService();
            foreach (string stamp in new[] { "SchoolAdmin_UpdateDate", "SchoolCourse_UpdateDate", "SpeedTestUrl_UpdateDate", "TerminalHardwareInfo_UpdateDate" })
                Until(() => paramSet.GetParamValueByName(null, null, stamp) == DateConvert.ShortDate());
            Until(() => Scalar("select count(*) from cc_upgrade_record") != "0");
            Thread.Sleep(1000);
        }
    }
}
