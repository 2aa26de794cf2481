/*
 * Install and re-install against the school server stand-in (in this process, a fresh folder and
 * local database per test): the first install without a company through frmPosition and frmSave,
 * run as the program runs it (new Startup); the company install through frmSet3, schoolForm and classForm; 重新设置
 * from the home panel, binding anew; the take-over question frmConfirm; and the three outcomes of Startup's InstallStatus, run as the
 * program runs them (new Startup). The screens are answered by a timer on their own UI thread.
 * Needs Xvfb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using Newtonsoft.Json.Linq;
using SchoolServer;
using SYSAFEN;
using SYSAFEN.Business;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;
using Xunit;
using static Shared;

public class InstallTests : IDisposable
{
    private const string SchoolID = "10000000-0000-4000-8000-000000000001";
    private const string Room101 = "40000000-0000-4000-8000-000000000001";
    private const string MultiRoom = "40000000-0000-4000-8000-000000000011";
    private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sysafen-inst-" + Guid.NewGuid().ToString("N"))).FullName;
    private readonly List<string> seen = new List<string>();
    private readonly HashSet<object> done = new HashSet<object>();
    private Server server;

    public void Dispose()
    {
        if (server != null) server.Stop();
    }

    [Fact]
    public void CompanyInstallBindsTheClassOnTheStandInAndLocally()
    {
        Start(s => s["site"]["site_type"] = "2");
        new ParamSetService().Save(null, null, BasicParam.AliyunUrl_Field_Name, server.BaseUrl);
        new CloudHttpClient().SyncServiceUrl(SchoolID);
        Assert.Equal("CO1001", AppConfigHelper.Company);

        DialogResult result = DialogResult.None;
        RunUi(() =>
        {
            var fm = new frmSet3(AppConfigHelper.Company);
            fm.ShowDialog();
            result = fm.DialogResult;
        }, f =>
        {
            if (f is frmConfirm3) Once(f.Controls.Find("btnYes", true)[0]);
            ChooseClass(f, "(1)班");
        });

        Assert.Equal(DialogResult.OK, result);
        Assert.Contains("frmSuccess", seen);
        JObject terminal = (JObject)server.WithState(st => st["terminals"].Single(), false);
        Assert.Equal(Room101, (string)terminal["class_room_id"]);
        Assert.Equal((string)terminal["id"] + "|" + Room101 + "|0", Scalar("select id||'|'||class_room_id||'|'||room_type from cc_terminal_info"));
        Assert.Equal("CO1001", Scalar("select company_code from cc_terminal_company"));
    }

    [Fact]
    public void FirstInstallRefusesAWrongSchoolCodeThenBindsTheChosenRoomOnTheStandInAndLocally()
    {
        Start();
        Directory.Delete(Path.Combine(dir, "data"), true);
        string refused = null, zone = Environment.GetEnvironmentVariable("TZ");
        // frmPosition takes only the Beijing time zone, the one the program is run in.
        Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
        TimeZoneInfo.ClearCachedData();
        try
        {
            RunUi(() => new Startup(new string[0]), f =>
            {
                if (f is frmPosition)
                {
                    Control search = Field<Control>(f, "txtSearch"), code = Field<Control>(f, "txtSchoolCode"), message = Field<Control>(f, "lblMessage");
                    DuiBaseControl school = Field<LayeredListBox>(f, "llboxSchool").Items.FirstOrDefault(i => SchoolID.Equals(i.Tag));
                    if (search.Text == "")
                        search.Text = "2153009999";
                    else if (Once(school) && done.Add(code))
                    {
                        code.Text = "2153000000";
                        Later(f, () => Click(Field<Control>(f, "lbtnNext")));
                    }
                    else if (done.Contains(code) && refused == null && message.Text != "")
                    {
                        refused = message.Text;
                        code.Text = "2153009999";
                        Later(f, () => Click(Field<Control>(f, "lbtnNext")));
                    }
                }
                if (f is frmSave && Once(Field<LayeredListBox>(f, "llboxClassRoom").Items.FirstOrDefault(i => Room101.Equals(i.Tag))))
                    Once(Field<Control>(f, "btnSave"));
                if (f is frmConfirm3) Once(f.Controls.Find("btnYes", true)[0]);
            });
            Settle();
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }
        Assert.Equal("学校组织代码不正确，请检查！", refused);
        JObject terminal = (JObject)server.WithState(st => st["terminals"].Single(), false);
        Assert.Equal(Room101, (string)terminal["class_room_id"]);
        Assert.Equal((string)terminal["id"] + "|" + Room101 + "|0", Scalar("select id||'|'||class_room_id||'|'||room_type from cc_terminal_info"));
    }

    [Fact]
    public void ResetRefusesAWrongAdminPasswordThenBindsAnewAndThePanelAndTimetableFollowTheNewRoom()
    {
        Start(s => s["site"]["site_type"] = "2");
        string id = Bind(Room101, RoomTypeEnum.ClassRoom, true);
        var prompts = new List<string>();
        string title = null;
        RunUi(() =>
        {
            frmHome home = Field<frmHome>(new Startup(new string[0]), "fmHome");
            Settle();
            new frmConfirm2(home, id).ShowDialog();
            Control label = Field<Control>(home, "lblTitle");
            for (DateTime end = DateTime.Now.AddSeconds(60); !label.Text.Contains("102教室") && DateTime.Now < end; Thread.Sleep(100))
                Application.DoEvents();
            title = label.Text;
        }, f =>
        {
            if (f is frmConfirm2 && done.Add(prompts.Count))
                f.BeginInvoke(new Action(() =>
                {
                    Field<Control>(f, "txtPassWord").Text = prompts.Count == 0 ? "admin123" : "Admin@123";
                    Click(Field<Control>(f, "lblSave1"));
                }));
            if ((f is frmConfirm3 || f is frmConfirm4) && Once(f.Controls.Find("btnYes", true)[0]))
                prompts.Add(f.Controls.Find("lblMessage", true)[0].Text);
            ChooseClass(f, "(2)班");
        });
        Settle();
        Assert.Equal("密码有误，请重新输入！", prompts[0]);
        Assert.EndsWith("102教室", title);
        Assert.Equal("0", Scalar("select count(*) from cc_class_course where class_adjust_id='30000000-0000-4000-8000-000000000001'"));
        Assert.NotEqual("0", Scalar("select count(*) from cc_class_course where class_adjust_id='30000000-0000-4000-8000-000000000002'"));
    }

    [Fact]
    public void TakingOverABoundRoomAsksAndThenUnbindsTheOtherTerminal()
    {
        Start();
        new TerminalService(null).AddTerminalInfo(new TerminalInfo { ID = Guid.NewGuid().ToString(), SchoolID = SchoolID, Name = "OTHER", Mac = "AA-BB-CC-00-00-02", ClassRoomID = MultiRoom, EmployeeID = "", CreateDate = DateConvert.DateTimeNow });
        vSchoolInfo school = new CcCompanyService(null).CompanySchoolList("CO1001").Single();

        bool taken = false;
        RunUi(() => taken = new classForm(new Form(), "CO1001", school).ConfirmUnbound(0, "", MultiRoom), f =>
        {
            if (f is frmConfirm) Once(f.Controls.Find("btnYes", true)[0]);
        });

        Assert.True(taken);
        Assert.Contains("frmConfirm", seen);
        Assert.Equal(0, server.WithState(st => st["terminals"].Count(), false));
    }

    [Fact]
    public void BoundTerminalStartsToTheBall()
    {
        Start();
        string id = Bind(Room101, RoomTypeEnum.ClassRoom, true);
        RunUi(() => new Startup(new string[0]), f => { });
        Settle();
        Assert.Equal(id, CurrentTerminalInfo.TerminalInfoID);
        Assert.Contains("frmRetract", seen);
        Assert.DoesNotContain("frmPosition", seen);
    }

    [Fact]
    public void ClassGoneClearsTheTerminalAndReopensFrmPositionWithItsNotice()
    {
        Start(s => s["classes"] = new JArray(s["classes"].Where(c => (string)c["RoomID"] != Room101)));
        Bind(Room101, RoomTypeEnum.ClassRoom, true);
        string idWhileShown = null;
        bool notice = false;
        RunUi(() => new Startup(new string[0]), f =>
        {
            if (!(f is frmPosition) || !done.Add(f)) return;
            idWhileShown = CurrentTerminalInfo.TerminalInfoID;
            notice = f.Controls.Find("lblMsg", true)[0].Visible;
            f.DialogResult = DialogResult.OK;
        });
        Settle();
        Assert.Equal("", idWhileShown);
        Assert.True(notice);
    }

    [Fact]
    public void UnknownTerminalOfACompanyClearsTheTerminalAndReopensFrmSet3()
    {
        Start(s => s["site"]["site_type"] = "2");
        Bind(MultiRoom, RoomTypeEnum.MultiFunctionRoom, false);
        string idWhileShown = null;
        RunUi(() => new Startup(new string[0]), f =>
        {
            if (!(f is frmSet3) || !done.Add(f)) return;
            idWhileShown = CurrentTerminalInfo.TerminalInfoID;
            f.DialogResult = DialogResult.OK;
        });
        Settle();
        Assert.Equal("", idWhileShown);
        Assert.Equal("CO1001", AppConfigHelper.Company);
    }

    /// <summary>Starts the stand-in with its school.json changed by <paramref name="edit"/> and points the INI and the data folder at it.</summary>
    private void Start(Action<JObject> edit = null)
    {
        server = StartStandIn(dir, edit);
        CurrentTerminalInfo.Clear();
    }

    /// <summary>A terminal bound before this start: its local row, its row on the stand-in when <paramref name="known"/>, and the parameters its first sync stored.</summary>
    private string Bind(string room, RoomTypeEnum type, bool known)
    {
        var t = new TerminalInfo
        {
            ID = Guid.NewGuid().ToString(), SchoolID = SchoolID, Name = "PC-I", Mac = CommonMethod.GetMacAddressBySendARP(), IP = "127.0.0.1", Version = "1.7.1.8",
            EmployeeID = "", Categroy = 0, ClassRoomID = room, CreateDate = DateConvert.DateTimeNow, ModifyDate = "", RoomType = (int)type, SchoolCode = "2153009999",
        };
        if (known) new TerminalService(null).AddTerminalInfo(t);
        new TerminalInfoService().AddTerminalInfo(null, null, t);
        foreach (DataRow row in new ParameSetService(null).GetParameterSetBySchool(SchoolID).Rows)
            new ParamSetService().Save(null, null, row["ParameterName"].ToString(), row["ParameterValue"].ToString());
        return t.ID;
    }

    /// <summary>Runs <paramref name="body"/> on a UI thread whose timer hands each visible form to <paramref name="answer"/>, then closes what is left open (the ball is hidden).</summary>
    private void RunUi(Action body, Action<Form> answer)
    {
        Exception error = null;
        var ui = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            DateTime deadline = DateTime.Now.AddSeconds(100);
            timer.Tick += (s, e) =>
            {
                List<Form> shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // Screens left open that long are closed, the last first (not the ball: that ends the process), so the thread ends.
                if (DateTime.Now > deadline)
                    foreach (Form f in Enumerable.Reverse(shown).Where(f => !(f is frmRetract))) f.Close();
                else
                    foreach (Form f in shown)
                    {
                        if (!seen.Contains(f.GetType().Name)) seen.Add(f.GetType().Name);
                        answer(f);
                    }
            };
            timer.Start();
            try { body(); }
            catch (Exception ex) { error = ex; }
            timer.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f.GetType().Name)))
                seen.Add(f.GetType().Name);
            // Closing the ball would end the process (frmRetract_FormClosed); the hidden home behind it is
            // disposed, which stops its heartbeat.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f is frmRetract)
                {
                    f.Hide();
                    ((Form)typeof(frmRetract).GetField("FrmMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Dispose();
                }
                else f.Close();
        });
        ui.SetApartmentState(ApartmentState.STA);
        // frmPosition and frmSet3 ask the LAN for the school (LANMonitor: a broadcast whose answer comes to port 8092);
        // with that port held here they cannot ask, so nothing is sent off 127.0.0.1.
        using (var lan = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
        {
            lan.Bind(new IPEndPoint(IPAddress.Loopback, 8092));
            ui.Start();
            Assert.True(ui.Join(120000), "the screens were not answered");
        }
        Assert.Null(error);
    }

    /// <summary>Clicks a control or DUI control once (later calls with it do nothing); false when there is none.</summary>
    private bool Once(object control)
    {
        if (control == null) return false;
        if (!done.Add(control)) return true;
        Control c = control as Control;
        if (c != null)
            c.BeginInvoke(new Action(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty })));
        else
            control.GetType().GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new DuiMouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        return true;
    }

    /// <summary>On frmSet3: the school of the list, then the class named <paramref name="name"/>, then save.</summary>
    private void ChooseClass(Form f, string name)
    {
        if (!(f is frmSet3)) return;
        LayeredListBox classes = (LayeredListBox)f.Controls.Find("llboxClass", true).FirstOrDefault();
        if (classes == null)
            Once(Lists(f).SelectMany(l => l.Items).FirstOrDefault(i => i.Tag is vSchoolInfo));
        else if (Once(classes.Items.Select(i => i.Controls[0]).FirstOrDefault(c => c.Text == name)))
            Once(f.Controls.Find("btnSave", true)[0]);
    }

    private static IEnumerable<LayeredListBox> Lists(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(x => (x is LayeredListBox ? new[] { (LayeredListBox)x } : new LayeredListBox[0]).Concat(Lists(x)));
    }

    /// <summary>Waits for the start-up sync that the home form queued, so that it does not run into the next test's folder.</summary>
    private static void Settle()
    {
        var paramSet = new ParamSetService();
        DateTime end = DateTime.Now.AddSeconds(60);
        while (DateTime.Now < end && new[] { "SchoolAdmin_UpdateDate", "SchoolCourse_UpdateDate", "SpeedTestUrl_UpdateDate" }
            .Any(p => { try { return paramSet.GetParamValueByName(null, null, p) != DateConvert.ShortDate(); } catch (SQLiteException) { return true; } }))
            Thread.Sleep(200);
        Thread.Sleep(1000);
    }
}
