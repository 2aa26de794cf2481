/*
 * LANMonitor on loopback only. The answer: a "schoolid"/"schoolcode" datagram sent by hand to
 * 127.0.0.1:8093 is answered on port 8092. The lookup sends to x.x.x.255 of CommonMethod.GetAddressIP,
 * so it runs in a child (csharp) inside a fresh network namespace (unshare -n) whose only interface
 * is lo: there GetAddressIP is 127.0.0.1 and the question goes to 127.0.0.255, never off this machine.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SYSAFEN;
using SYSAFEN.Business;
using VelnoRo.Model;
using Xunit;

public class LanTests
{
    [Theory]
    [InlineData("schoolid", "S-LAN-1")]
    [InlineData("schoolcode", "2153009999")]
    public void MonitorAnswersTheQuestionWithThisTerminalsSchool(string question, string expected)
    {
        CurrentTerminalInfo.SetTerminalInfo("T1", "S-LAN-1", default(ComputerTypeEnum), "", "", "", "2153009999", default(RoomTypeEnum));
        LANMonitor.Start();
        System.Threading.Thread.Sleep(300);
        using (UdpClient asker = new UdpClient(new IPEndPoint(IPAddress.Loopback, 8092)))
        {
            asker.Client.ReceiveTimeout = 3000;
            byte[] q = Encoding.Default.GetBytes(question);
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            asker.Send(q, q.Length, new IPEndPoint(IPAddress.Loopback, 8093));
            Assert.Equal(expected, Encoding.Default.GetString(asker.Receive(ref from)));
        }
    }

    [Fact]
    public void LookupReturnsTheAnswerOfAClientOnLoopback()
    {
        string script = Path.Combine(Path.GetTempPath(), "lan-lookup-" + Guid.NewGuid().ToString("N") + ".csx");
        string client = File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Avatar.exe")) ? "Avatar.exe" : "Avatar.dll";
        File.WriteAllText(script, "LoadAssembly(\"" + client + "\"); LoadAssembly(\"VelnoRo.dll\");\n" +
            "SYSAFEN.CurrentTerminalInfo.SetTerminalInfo(\"T1\",\"S-LAN-2\",default(VelnoRo.Model.ComputerTypeEnum),\"\",\"\",\"\",\"2153009998\",default(VelnoRo.Model.RoomTypeEnum));\n" +
            "SYSAFEN.Business.LANMonitor.Start(); System.Threading.Thread.Sleep(300);\n" +
            "print(VelnoRo.CommonMethod.GetAddressIP() + \"|\" + SYSAFEN.Business.LANMonitor.getSchoolIdByLAN() + \"|\" + SYSAFEN.Business.LANMonitor.getSchoolCodeByLAN());\n");
        ProcessStartInfo info = new ProcessStartInfo("unshare", "-n sh -c 'ip link set lo up && csharp " + script + "'");
        info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        using (Process p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            File.Delete(script);
            Assert.Equal("127.0.0.1|S-LAN-2|2153009998", output.Trim());
        }
    }
}
