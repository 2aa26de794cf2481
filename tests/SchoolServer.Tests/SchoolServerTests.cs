using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;
using Xunit;

namespace SchoolServer.Tests
{
    /// <summary>
    /// Starts the school server stand-in on a free loopback port with a copy of school.json, points
    /// the client's INI at it, and runs the client's own 002 services against it.
    /// </summary>
    public class SchoolServerTests
    {
        private const string SchoolID = "10000000-0000-4000-8000-000000000001";
        private const string Room101 = "40000000-0000-4000-8000-000000000001";

        [Fact]
        public void ClientServicesGetAnswersFromTheStandIn()
        {
            string dir = Path.Combine(Path.GetTempPath(), "schoolserver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(FindDataFile(), Path.Combine(dir, "school.json"));
            int port = FreePort();
            var server = new Server(port, dir);
            server.Start();
            try
            {
                IniFile.FileName = Path.Combine(dir, "config.ini");
                IniFile.WriteIniData("CONNECTION", "serviceAddress", "http://127.0.0.1");
                IniFile.WriteIniData("CONNECTION", "servicePost", port.ToString());
                IniFile.WriteIniData("APPLICATION", "location", Path.Combine(dir, "data"));
                new SQLiteService().UpdateSQL();

                var client = new MainHttpClient();
                Assert.True(client.IsConnLatest());

                // School by code, as at install.
                List<vSchoolInfo> schools = new SchoolInfoService(client).GetSchoolListByCode("2153009999");
                Assert.Single(schools);
                Assert.Equal(SchoolID, schools[0].ID);
                Assert.Equal("示例实验小学", schools[0].FullName);

                // Terminal insert, then read back; the room's TCount and the class binding follow.
                var terminals = new TerminalService(client);
                string id = Guid.NewGuid().ToString();
                var info = new TerminalInfo
                {
                    ID = id, SchoolID = SchoolID, Name = "PC-101", Mac = "00-11-22-33-44-55", IP = "127.0.0.1", Version = "1.0.0.0",
                    EmployeeID = "", Categroy = 0, ClassRoomID = Room101, CreateDate = "2025-09-01 08:00:00",
                };
                Assert.Equal("1", terminals.AddTerminalInfo(info));
                TerminalInfo back = terminals.GetTerminalByID(id);
                Assert.NotNull(back);
                Assert.Equal("PC-101", back.Name);
                Assert.Equal(Room101, back.ClassRoomID);
                Assert.True(terminals.GetTerminalInfoByOnly(SchoolID, 0, Room101, ""));
                Assert.True(terminals.IsExistClassAdjust(id));
                Assert.Equal(1, new ClassAdjustService(client).GetClassList(SchoolID).Single(c => c.RoomID == Room101).TCount);
                Assert.Equal("一年级(1)班", terminals.GetTerminalInfoExtend(id).ClassName);

                // Client parameters point the packet API and the cloud lookup at the stand-in.
                System.Data.DataTable param = new ParameSetService(client).GetParameterSetBySchool(SchoolID);
                foreach (System.Data.DataRow row in param.Rows)
                    new ParamSetService().Save(null, null, row["ParameterName"].ToString(), row["ParameterValue"].ToString());
                Assert.Equal(server.BaseUrl, SystemParam.PacketApiUrl);
                new CloudHttpClient().SyncServiceUrl(SchoolID);
                Assert.Equal("http://127.0.0.1", AppConfigHelper.ServiceUrl);
                Assert.Equal(port.ToString(), AppConfigHelper.ServicePost);

                // A queued instruction is answered once by the heartbeat; its result is recorded.
                using (var web = new WebClient())
                    web.DownloadString(server.BaseUrl + "/stub/queue?instruction=1&remark=test&terminal=" + id);
                var packets = new CCPacketService();
                var packet = new vPacketInfo
                {
                    TerminalID = id, SchoolID = SchoolID, SchoolName = "示例实验小学", ClassRoomID = Room101, ClassRoomName = "101教室",
                    EmployeeName = "", OnlineTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Mac = info.Mac, GradeID = "", PlaceName = "",
                    ClassAdjustID = "", ClassAdjustName = "", EmployeeID = "", CourseID = "", CourseName = "", Province = "", City = "", County = "",
                };
                AbpResult<vTerminalInstruction> first = packets.Save(packet);
                Assert.True(first.success);
                Assert.Equal(1, first.result.Single().Instruction);
                Assert.Empty(packets.Save(packet).result);
                var done = new vTerminalInstructionUpdate { ID = first.result[0].ID, Instruction = 1, State = 1, Remark = "ok", ModifyDate = "2025-09-01 08:01:00" };
                Assert.Equal("1", packets.UpdateTerminalInstructionState(new List<vTerminalInstructionUpdate> { done }));
                JObject recorded = server.WithState(st => st["instructions"].OfType<JObject>().Single(i => (string)i["ID"] == done.ID), false);
                Assert.Equal(1, (int)recorded["State"]);
                Assert.Contains("Packet/AsyncSave", File.ReadAllText(server.LogFile));
            }
            finally
            {
                server.Stop();
            }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string FindDataFile()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "SchoolServer", "school.json")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            Assert.NotNull(dir);
            return Path.Combine(dir, "stubs", "SchoolServer", "school.json");
        }
    }
}
