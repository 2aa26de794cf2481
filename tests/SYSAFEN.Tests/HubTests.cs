/*
 * The home panel's jobs against the school server stand-in (started in this process): the admin
 * password that re-registering asks for, a repair report and one with no reason, the device
 * registration, and a custom menu item. Each screen is driven as a user would, by code on the home
 * form's UI thread: text is typed into its boxes, its click handlers are invoked, and the modal
 * prompts are answered from a timer. The admin and the custom menu are synced from the stand-in
 * before frmHome is made, as frmHome reads its menu once. Needs Xvfb.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using Newtonsoft.Json.Linq;
using SYSAFEN;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB.Services;
using Xunit;

public class HubFixture : HomeFixture
{
    public readonly string Terminal = Guid.NewGuid().ToString();

    public HubFixture() : base("hub")
    {
        new ParamSetService().Save(null, null, "RepairGuide", "1");
        CurrentTerminalInfo.SetTerminalInfo(Terminal, School, ComputerTypeEnum.Fixed, Room, "", "00-11-22-33-44-66", "2153009999", RoomTypeEnum.ClassRoom);
        CurrentTerminalInfo.SetTerminalInfoExtend(new TerminalInfoExtend { TerminalInfoID = Terminal, ClassRoomName = "101教室", SchoolName = "测试学校" });
        new SyncData().GetSchoolAdmin(School);
        new SyncData().SyncCustomMenu(School);
        StartHome(null);
    }
}

public class HubTests : IClassFixture<HubFixture>
{
    private readonly HubFixture fx;

    public HubTests(HubFixture fixture)
    {
        fx = fixture;
        fx.Use();
        CurrentTerminalInfo.SetTerminalInfo(fx.Terminal, HubFixture.School, ComputerTypeEnum.Fixed, HubFixture.Room, "", "00-11-22-33-44-66", "2153009999", RoomTypeEnum.ClassRoom);
    }

    #region driving the screens
    private static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    private static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    private static void Click(Control c)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
    }

    /// <summary>Runs the action after the timer's tick returns, so a modal dialog it opens does not hold the tick.</summary>
    private static bool Later(Form f, Action action)
    {
        f.BeginInvoke(action);
        return true;
    }

    /// <summary>Answers a prompt (frmConfirm3 or frmConfirm4) with its yes/OK button.</summary>
    private static bool Answer(Form f)
    {
        return (f is frmConfirm3 || f is frmConfirm4) && Later(f, () => Click(f.Controls.Find("btnYes", true)[0]));
    }

    /// <summary>
    /// Runs open (which shows a screen modally) on the home form's thread while a timer offers the
    /// visible forms to the steps in turn: a step that takes a form is done. Returns the messages of
    /// the prompts the steps took. A minute without the steps done closes the forms left open.
    /// </summary>
    private List<string> Drive(Action open, params Func<Form, bool>[] steps)
    {
        var prompts = new List<string>();
        int next = 0;
        Exception error = null;
        var done = new ManualResetEvent(false);
        fx.Home.BeginInvoke(new Action(() =>
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form[] shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && f != fx.Home && !(f is frmRetract)).ToArray();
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

    /// <summary>frmInfo is ready once its five code lists (each with its "other" row) are bound.</summary>
    private static bool InfoReady(Form f)
    {
        return f is frmInfo && new[] { "llboxCategory", "llboxBrand", "llboxSource", "llboxYear", "llboxProject" }.All(n => Field<LayeredListBox>(f, n).Items.Count > 0);
    }

    /// <summary>
    /// frmRepair loads the fault types twice (from Load and from its default location) and their
    /// phrases after each; the step acts once location, types and phrases stayed loaded for a second.
    /// </summary>
    private static Func<Form, bool> WhenRepairReady(Action<frmRepair> act)
    {
        DateTime since = DateTime.MaxValue;
        return f =>
        {
            var r = f as frmRepair;
            if (r == null) return false;
            bool loaded = Field<Control>(r, "lbcRoom").Tag != null && Field<Control>(r, "llboxRepairType").Tag != null
                && Field<LayeredListBox>(r, "llboxReson").Items.Count > 0 && !Field<bool>(r, "_Click");
            if (!loaded) since = DateTime.MaxValue;
            else if (since == DateTime.MaxValue) since = DateTime.Now;
            return loaded && DateTime.Now - since > TimeSpan.FromSeconds(1) && Later(r, () => act(r));
        };
    }

    private void ClickMenu(string text)
    {
        Click(Field<FlowLayoutPanel>(fx.Home, "pnlMenu").Controls.Cast<Control>().Single(c => c.Text == text));
    }

    private int RepairCount()
    {
        return fx.Server.WithState(st => st["repairs"].Count(), false);
    }
    #endregion

    [Fact]
    public void ReRegisteringRefusesAWrongAdminPasswordAndOpensTheRegistrationWithTheRightOne()
    {
        bool infoBeforeRightPassword = true, infoOpened = false;
        List<string> prompts = Drive(() => new frmConfirm5(fx.Home, fx.Terminal).ShowDialog(),
            f => f is frmConfirm5 && Later(f, () => { Field<Control>(f, "txtPassWord").Text = "admin123"; Click(Field<Control>(f, "lblSave1")); }),
            Answer,
            f => f is frmConfirm5 && Later(f, () =>
            {
                infoBeforeRightPassword = Application.OpenForms.OfType<frmInfo>().Any();
                Field<Control>(f, "txtPassWord").Text = "Admin@123";
                Click(Field<Control>(f, "lblSave1"));
            }),
            f => InfoReady(f) && Later(f, () => { infoOpened = true; Click(Field<Control>(f, "lbtnClose")); }));
        Assert.Equal(new[] { "密码有误，请重新输入！" }, prompts);
        Assert.False(infoBeforeRightPassword);
        Assert.True(infoOpened);
    }

    [Fact]
    public void RepairWithAFaultTypeAndAQuickPhraseReachesTheServer()
    {
        int before = RepairCount();
        List<string> prompts = Drive(() => ClickMenu("报修"),
            WhenRepairReady(r => Call(r, "RepairTypeItem_MouseClick", Field<LayeredListBox>(r, "llboxRepairType").Items[1], null)),
            f => f is frmRepair && Field<LayeredListBox>(f, "llboxReson").Items.Count > 0
                && Field<LayeredListBox>(f, "llboxReson").Items[0].Controls[0].Text == "不显示画面"
                && Later(f, () =>
                {
                    Call(f, "ReasonItem_MouseClick", Field<LayeredListBox>(f, "llboxReson").Items[0], null);
                    Click(Field<Control>(f, "btnSave"));
                }),
            Answer);
        Assert.Equal(new[] { "您确定提交报修吗?" }, prompts);
        Assert.Equal(before + 1, RepairCount());
        JToken repair = fx.Server.WithState(st => st["repairs"].Last(), false);
        Assert.Equal("80000000-0000-4000-8000-000000000002", (string)repair["repair_type_id"]);
        Assert.Equal("PJ-0001", (string)repair["equipment_code"]);
        Assert.Equal("不显示画面", (string)repair["breakdown_reason"]);
        Assert.Equal(HubFixture.Room, (string)repair["storage_id"]);
        Assert.Contains("Repair/Insert", File.ReadAllText(fx.Server.LogFile));
    }

    [Fact]
    public void RepairWithNoReasonIsRefusedByTheScreen()
    {
        int before = RepairCount();
        List<string> prompts = Drive(() => ClickMenu("报修"),
            WhenRepairReady(r => Click(Field<Control>(r, "btnSave"))),
            Answer,
            f => f is frmRepair && Later(f, () => Click(Field<Control>(f, "lbtnClose"))));
        Assert.Equal(new[] { "请填写故障说明！" }, prompts);
        Assert.Equal(before, RepairCount());
    }

    [Fact]
    public void RegistrationIsSavedOnTheServerAndShownWhenTheScreenOpensAgain()
    {
        Drive(() => new frmInfo().ShowDialog(), f => InfoReady(f) && Later(f, () =>
        {
            Func<string, DuiBaseControl> last = n => Field<LayeredListBox>(f, n).Items.Last();
            Call(f, "RoomItem_MouseClick", last("llboxCategory"), null);
            Field<Control>(f, "txtCategory").Text = "电子白板";
            Call(f, "Brand_MouseClick", Field<LayeredListBox>(f, "llboxBrand").Items[1], null);
            Call(f, "Source_MouseClick", Field<LayeredListBox>(f, "llboxSource").Items[0], null);
            Call(f, "Year_MouseClick", Field<LayeredListBox>(f, "llboxYear").Items[2], null);
            Call(f, "Project_MouseClick", Field<LayeredListBox>(f, "llboxProject").Items[0], null);
            Click(Field<Control>(f, "btnSave"));
        }));
        JToken saved = fx.Server.WithState(st => st["registrations"][fx.Terminal], false);
        Assert.NotNull(saved);
        Assert.Equal(JTokenType.Null, saved["category_id"].Type);
        Assert.Equal("电子白板", (string)saved["category"]);
        Assert.Equal("90000000-0000-4000-8000-000000000202", (string)saved["brand_id"]);
        Assert.Equal("90000000-0000-4000-8000-000000000403", (string)saved["year_id"]);

        string category = null;
        bool categoryEditable = false;
        Guid? brand = null;
        Drive(() => new frmInfo().ShowDialog(), f => InfoReady(f) && Later(f, () =>
        {
            category = Field<Control>(f, "txtCategory").Text;
            categoryEditable = Field<Control>(f, "txtCategory").Enabled;
            brand = Field<Guid?>(f, "brandId");
            Click(Field<Control>(f, "lbtnClose"));
        }));
        Assert.Equal("电子白板", category);
        Assert.True(categoryEditable);
        Assert.Equal(Guid.Parse("90000000-0000-4000-8000-000000000202"), brand);
    }

    [Fact]
    public void CustomWebMenuItemOpensTheWebPageOnItsUrl()
    {
        string url = (string)fx.Home.Invoke(new Func<string>(() =>
        {
            ClickMenu("学校网站");
            frmWebpage page = Application.OpenForms.OfType<frmWebpage>().Single(f => f.Visible);
            string shown = Field<MiniBlinkPinvoke.BlinkBrowser>(page, "wbb").Url;
            page.Close();
            return shown;
        }));
        Assert.Equal(fx.Server.BaseUrl + "/Web/ClassRoomCourse", url);
    }

    [Fact]
    public void TimetablePageSyncRewritesTheTimetableFromTheServer()
    {
        // What the timetable page's script calls through window.external (frmCourseSet's ObjectForScriptingHelper).
        Assert.Equal("1", new TerminalService(null).AddTerminalInfo(new TerminalInfo { ID = fx.Terminal, SchoolID = HubFixture.School, Name = "PC-HUB",
            Mac = "00-11-22-33-44-66", IP = "127.0.0.1", Version = "1.7.1.8", EmployeeID = "", ClassRoomID = HubFixture.Room, CreateDate = DateConvert.DateTimeNow }));
        CurrentTerminalInfo.SetTerminalInfoExtend(new TerminalInfoExtend { TerminalInfoID = fx.Terminal, ClassRoomName = "101教室", SchoolName = "测试学校",
            ClassAdjustID = "30000000-0000-4000-8000-000000000001" });
        var helper = new SQLiteHelper();
        helper.ExecuteSql(null, "insert into cc_class_course(id,category) values('stale',0)");
        new ObjectForScriptingHelper(null).DoSyncData();
        Assert.Equal(0, helper.ExecValue(null, "select count(*) from cc_class_course where id='stale'"));
        Assert.True(helper.ExecValue(null, "select count(*) from cc_class_course where class_adjust_id='30000000-0000-4000-8000-000000000001'") > 0);
    }
}
