/*
 * The home panel's jobs against the school server stand-in (started in this process): the click on
 * the floating ball that opens it, the admin password that re-registering asks for, a repair report
 * and one with no reason, the device registration from its menu button, and a custom menu item.
 * Each screen is driven as a user would, by code on the home form's UI thread: text is typed into
 * its boxes, its click handlers are invoked, and the modal prompts are answered from a timer. The
 * admin is synced from the stand-in before frmHome is made; the custom menu comes with frmHome's
 * start-up sync. Needs Xvfb.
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
using static Shared;

public class HubFixture : HomeFixture
{
    public readonly string Terminal = Guid.NewGuid().ToString();

    public HubFixture() : base("hub")
    {
        new ParamSetService().Save(null, null, "RepairGuide", "1");
        CurrentTerminalInfo.SetTerminalInfo(Terminal, School, ComputerTypeEnum.Fixed, Room, "", "00-11-22-33-44-66", "2153009999", RoomTypeEnum.ClassRoom);
        CurrentTerminalInfo.SetTerminalInfoExtend(new TerminalInfoExtend { TerminalInfoID = Terminal, ClassRoomName = "101教室", SchoolName = "测试学校" });
        new SyncData().GetSchoolAdmin(School);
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
    public void ClickOnTheBallOpensThePanel()
    {
        bool opened = (bool)fx.Home.Invoke(new Func<bool>(() =>
        {
            frmRetract ball = Field<frmRetract>(fx.Home, "fmRetract");
            Control face = Field<Control>(ball, "llImg");
            var press = new MouseEventArgs(MouseButtons.Left, 1, 26, 26, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(face, new object[] { press });
            bool shown = fx.Home.Visible;
            ball.Show2(fx.Home.Right, fx.Home.Top);
            return shown;
        }));
        Assert.True(opened);
    }

    [Fact]
    public void ReRegisteringRefusesAWrongAdminPasswordAndOpensTheRegistrationWithTheRightOne()
    {
        bool infoBeforeRightPassword = true, infoOpened = false;
        List<string> prompts = fx.Drive(() => new frmConfirm5(fx.Home, fx.Terminal).ShowDialog(),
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
        List<string> prompts = fx.Drive(() => ClickMenu("报修"),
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
        List<string> prompts = fx.Drive(() => ClickMenu("报修"),
            WhenRepairReady(r => Click(Field<Control>(r, "btnSave"))),
            Answer,
            f => f is frmRepair && Later(f, () => Click(Field<Control>(f, "lbtnClose"))));
        Assert.Equal(new[] { "请填写故障说明！" }, prompts);
        Assert.Equal(before, RepairCount());
    }

    [Fact]
    public void RegistrationFromTheMenuIsSavedOnTheServerAndShownWhenTheScreenOpensAgain()
    {
        fx.Drive(() => ClickMenu("设备登记"), f => InfoReady(f) && Later(f, () =>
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
        fx.Drive(() => new frmInfo().ShowDialog(), f => InfoReady(f) && Later(f, () =>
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
