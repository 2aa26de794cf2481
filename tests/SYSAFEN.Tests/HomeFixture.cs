/*
 * What the client tests share: the school server stand-in started in this process on a free loopback
 * port with a data folder of its own, the client pointed at it (config.ini, schema), the local database
 * read and written by SQL, a wait; and the home panel fixture, which also stores the school's
 * parameters and makes frmHome on a UI thread of its own, as Startup makes it (here with no Startup,
 * which only its re-install uses), and drives the screens opened from it. Needs Xvfb.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SchoolServer;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.ServerDB.Services;
using Xunit;

public static class Shared
{
    /// <summary>Starts the stand-in in <paramref name="dir"/> with the repository's school.json changed by <paramref name="edit"/>,
    /// and points the client's INI, data folder and schema at it.</summary>
    public static Server StartStandIn(string dir, Action<JObject> edit = null)
    {
        string repo = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "stubs", "SchoolServer", "school.json")))
            repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
        JObject school = JObject.Parse(File.ReadAllText(Path.Combine(repo, "stubs", "SchoolServer", "school.json")));
        edit?.Invoke(school);
        File.WriteAllText(Path.Combine(dir, "school.json"), school.ToString());
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var server = new Server(port, dir);
        server.Start();
        Use(dir);
        IniFile.WriteIniData("CONNECTION", "serviceAddress", "http://127.0.0.1");
        IniFile.WriteIniData("CONNECTION", "servicePost", port.ToString());
        IniFile.WriteIniData("APPLICATION", "location", Path.Combine(dir, "data"));
        new SQLiteService().UpdateSQL();
        return server;
    }

    /// <summary>Points the client at the INI in <paramref name="dir"/>; the token, network state and packet address cached for another stand-in go.</summary>
    public static void Use(string dir)
    {
        IniFile.FileName = Path.Combine(dir, "config.ini");
        MemoryCacheHelper.Clear("Security_SYSAFENToken");
        MemoryCacheHelper.Clear("SYSAFENNetWorkStatus");
        MemoryCacheHelper.Clear("Security_PacketUrl");
    }

    public static void Until(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(60);
        while (!done() && DateTime.Now < end)
            Thread.Sleep(200);
        Assert.True(done());
    }

    public static string Scalar(string sql, params object[] values)
    {
        using (SQLiteConnection conn = new SQLiteHelper().GetSQLiteConnection())
        {
            conn.Open();
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }

    public static void Exec(string sql, params object[] values)
    {
        Scalar(sql, values);
    }

    public static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    public static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    public static void Click(Control c)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
    }

    /// <summary>Runs the action after the timer's tick returns, so a modal dialog it opens does not hold the tick.</summary>
    public static bool Later(Form f, Action action)
    {
        f.BeginInvoke(action);
        return true;
    }

    /// <summary>Answers a prompt (frmConfirm3 or frmConfirm4) with its yes/OK button.</summary>
    public static bool Answer(Form f)
    {
        return (f is frmConfirm3 || f is frmConfirm4) && Later(f, () => Click(f.Controls.Find("btnYes", true)[0]));
    }
}

public abstract class HomeFixture : IDisposable
{
    public const string School = "10000000-0000-4000-8000-000000000001", Room = "40000000-0000-4000-8000-000000000001";
    public readonly Server Server;
    public readonly string Dir;
    public frmHome Home;
    private Thread ui;

    protected HomeFixture(string name, Action<JObject> edit = null)
    {
        // Stand-in and client share this process's thread pool; the syncs' blocking calls would starve the stand-in's answers.
        ThreadPool.SetMinThreads(64, 64);
        Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sysafen-" + name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        Server = Shared.StartStandIn(Dir, edit);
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

    /// <summary>
    /// Runs open (which shows a screen modally) on the home form's thread while a timer offers the
    /// visible forms to the steps in turn: a step that takes a form is done. Returns the messages of
    /// the prompts the steps took. A minute without the steps done closes the forms left open.
    /// </summary>
    public List<string> Drive(Action open, params Func<Form, bool>[] steps)
    {
        var prompts = new List<string>();
        int next = 0;
        Exception error = null;
        var done = new ManualResetEvent(false);
        Home.BeginInvoke(new Action(() =>
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form[] shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && f != Home && !(f is frmRetract)).ToArray();
                if (DateTime.Now > deadline)
                    foreach (Form f in Enumerable.Reverse(shown)) f.Close();
                else if (next < steps.Length)
                    foreach (Form f in shown)
                        if (steps[next](f))
                        {
                            next++;
                            if (f is frmConfirm3 || f is frmConfirm4) prompts.Add(f.Controls.Find("lblMessage", true)[0].Text);
                            break;
                        }
            };
            timer.Start();
            try { open(); }
            catch (Exception ex) { error = ex; }
            timer.Dispose();
            done.Set();
        }));
        Assert.True(done.WaitOne(90000), "the screen did not close");
        Assert.Null(error);
        Assert.True(next == steps.Length, "stopped before step " + (next + 1));
        return prompts;
    }

    /// <summary>Points the client at this stand-in; the token, network state and packet address cached for another one go.</summary>
    public void Use()
    {
        Shared.Use(Dir);
    }

    /// <summary>Closing the home form stops its heartbeat and machine-load timers, which would go on into the next class's folder.</summary>
    public virtual void Dispose()
    {
        if (Home != null)
            Home.BeginInvoke(new Action(() => { Home.Close(); Application.ExitThread(); }));
        if (ui != null)
            ui.Join(10000);
        Server.Stop();
    }
}
