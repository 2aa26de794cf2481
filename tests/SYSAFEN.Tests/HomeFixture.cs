/*
 * What the home panel and instruction tests share: the school server stand-in started in this process
 * on a free loopback port with a data folder of its own, the client pointed at both (config.ini, schema,
 * the school's parameters), and frmHome made on a UI thread of its own, as Startup makes it (here with
 * no Startup, which only its re-install uses). Needs Xvfb.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SchoolServer;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.ServerDB.Services;

public abstract class HomeFixture : IDisposable
{
    public const string School = "10000000-0000-4000-8000-000000000001", Room = "40000000-0000-4000-8000-000000000001";
    public readonly Server Server;
    public readonly string Dir;
    protected readonly int Port;
    public frmHome Home;
    private Thread ui;

    protected HomeFixture(string name)
    {
        // Stand-in and client share this process's thread pool; the syncs' blocking calls would starve the stand-in's answers.
        ThreadPool.SetMinThreads(64, 64);
        Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sysafen-" + name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        string repo = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(repo, "stubs", "SchoolServer")))
            repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
        File.Copy(Path.Combine(repo, "stubs", "SchoolServer", "school.json"), Path.Combine(Dir, "school.json"));
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Server = new Server(Port, Dir);
        Server.Start();
        Use();
        IniFile.WriteIniData("CONNECTION", "serviceAddress", "http://127.0.0.1");
        IniFile.WriteIniData("CONNECTION", "servicePost", Port.ToString());
        IniFile.WriteIniData("APPLICATION", "location", Path.Combine(Dir, "data"));
        new SQLiteService().UpdateSQL();
        var param = new ParamSetService();
        foreach (System.Data.DataRow row in new ParameSetService(null).GetParameterSetBySchool(School).Rows)
            param.Save(null, null, row["ParameterName"].ToString(), row["ParameterValue"].ToString());
    }

    /// <summary>Makes frmHome on its UI thread (<paramref name="made"/> runs there first), then waits for its
    /// start-up sync and upgrade check to end, so they neither race the tests nor run on into the next class's folder.</summary>
    protected void StartHome(Action<frmHome> made)
    {
        int busy = Busy();
        var ready = new ManualResetEvent(false);
        ui = new Thread(() =>
        {
            Home = new frmHome(null);
            if (made != null) made(Home);
            IntPtr handle = Home.Handle;
            ready.Set();
            Application.Run();
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ready.WaitOne(60000);
        DateTime deadline = DateTime.Now.AddSeconds(60);
        for (int quiet = 0; quiet < 5 && DateTime.Now < deadline; Thread.Sleep(100))
            quiet = Busy() <= busy ? quiet + 1 : 0;
    }

    private static int Busy()
    {
        int max, free, io;
        ThreadPool.GetMaxThreads(out max, out io);
        ThreadPool.GetAvailableThreads(out free, out io);
        return max - free;
    }

    /// <summary>Points the client at this stand-in; the token, network state and packet address cached for another one go.</summary>
    public void Use()
    {
        IniFile.FileName = Path.Combine(Dir, "config.ini");
        MemoryCacheHelper.Clear("Security_SYSAFENToken");
        MemoryCacheHelper.Clear("SYSAFENNetWorkStatus");
        MemoryCacheHelper.Clear("Security_PacketUrl");
    }

    /// <summary>Closing the home form stops its heartbeat and machine-load timers, which would go on into the next class's folder.</summary>
    public void Dispose()
    {
        if (Home != null)
            Home.BeginInvoke(new Action(() => { Home.Close(); Application.ExitThread(); }));
        if (ui != null)
            ui.Join(10000);
        Server.Stop();
    }
}
