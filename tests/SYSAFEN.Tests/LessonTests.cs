/*
 * Lessons as frmHome joins them (frmHome.Lessons.cs): the lesson timer, the course of a slot,
 * the course record, the teacher choice, swap and substitute in the break (through their screens),
 * the break and the day's end, and
 * program use. The fixture syncs a fresh data folder from the school server stand-in (in-process,
 * a timetable of its own), stops the stand-in so that frmHome's own start sync leaves the tables
 * alone, and makes frmHome on a UI thread. Each tick sets the program's clock (DateConvert) and
 * runs the form's lesson timer once (Stop, Start). Needs Xvfb.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LayeredSkin.DirectUI;
using LayeredSkin.Controls;
using Newtonsoft.Json.Linq;
using SYSAFEN;
using SYSAFEN.Business;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB.Services;
using Xunit;
using static Shared;

public class LessonFixture : HomeFixture
{
    public readonly string TermID = Guid.NewGuid().ToString();
    public DateTime TermStart;
    public LessonChangeTimer Timer;

    public LessonFixture() : base("lesson", school =>
        {
            school["classTimes"] = JArray.Parse("[{CourseIndex:1,StartTime:'08:00:00',EndTime:'08:40:00'},{CourseIndex:2,StartTime:'08:50:00',EndTime:'09:30:00'}]");
            // Class (1) of room 101: Monday two courses in slot 1 and one in slot 2, Tuesday and
            // Wednesday one, Saturday music in weeks 1 to 5 only (a week number of 6 finds none).
            string c = "ClassID:'30000000-0000-4000-8000-000000000001',StartWeek:1,EndWeek:30,RoomID:''";
            school["timetable"] = JArray.Parse("[{" + c + ",WeekIndex:1,CourseIndex:1,CourseID:'60000000-0000-4000-8000-000000000002',EmployeeID:'50000000-0000-4000-8000-000000000002'},"
                + "{" + c + ",WeekIndex:1,CourseIndex:1,CourseID:'60000000-0000-4000-8000-000000000001',EmployeeID:'50000000-0000-4000-8000-000000000001'},"
                + "{" + c + ",WeekIndex:1,CourseIndex:2,CourseID:'60000000-0000-4000-8000-000000000003',EmployeeID:'50000000-0000-4000-8000-000000000003'},"
                + "{" + c + ",WeekIndex:2,CourseIndex:1,CourseID:'60000000-0000-4000-8000-000000000001',EmployeeID:'50000000-0000-4000-8000-000000000001'},"
                + "{" + c + ",WeekIndex:3,CourseIndex:1,CourseID:'60000000-0000-4000-8000-000000000002',EmployeeID:'50000000-0000-4000-8000-000000000002'},"
                + "{" + c.Replace("EndWeek:30", "EndWeek:5") + ",WeekIndex:6,CourseIndex:1,CourseID:'60000000-0000-4000-8000-000000000004',EmployeeID:'50000000-0000-4000-8000-000000000004'}]");
            // Week 3: Wednesday takes Saturday's timetable; week 4: Monday is a holiday, Tuesday's
            // slot 1 of the room is booked for English.
            school["semesters"] = JArray.Parse("[{gradeId:'',start:'{term-start+19}',start_half:3,end:'{term-start+19}',end_half:3,change_course:'1',change_date:'{term-start+16}',change_half:3,remark:'swap'},"
                + "{gradeId:'',start:'{term-start+21}',start_half:1,end:'{term-start+21}',end_half:2,change_course:'',change_date:'',change_half:null,remark:'holiday'}]");
            school["multipurposeApplies"] = JArray.Parse("[{RoomID:'" + Room + "',Date:'{term-start+22}',CourseIndex:1,CourseID:'60000000-0000-4000-8000-000000000003',EmployeeID:'50000000-0000-4000-8000-000000000003',ClassID:'30000000-0000-4000-8000-000000000002'}]");
        })
    {
        DateConvert.IsEnableSysTimer = false;
        new TerminalService(null).AddTerminalInfo(new TerminalInfo
        {
            ID = TermID, SchoolID = School, Name = "PC-L", Mac = "00-11-22-33-44-66", IP = "127.0.0.1", Version = "1.7.1.8",
            EmployeeID = "", Categroy = 0, ClassRoomID = Room, CreateDate = DateConvert.DateTimeNow,
        });
        // Synced as a multi-purpose room, so that the room bookings come down too.
        Bind(ComputerTypeEnum.Fixed, RoomTypeEnum.MultiFunctionRoom);
        new ApplicationInit().Run();
        var paramSet = new ParamSetService();
        foreach (string stamp in new[] { "SchoolAdmin_UpdateDate", "SchoolCourse_UpdateDate", "SpeedTestUrl_UpdateDate" })
            Until(() => { try { return paramSet.GetParamValueByName(null, null, stamp) == DateConvert.ShortDate(); } catch (SQLiteException) { return false; } });
        Thread.Sleep(1000);
        Server.Stop();
        MemoryCacheHelper.Clear("SYSAFENNetWorkStatus");
        TermStart = CurrentTerminalInfo.TerminalInfoExtend.StartDate.Date;

        Bind(ComputerTypeEnum.Fixed, RoomTypeEnum.ClassRoom);
        LessonTests.Clock(TermStart.AddDays(13).AddHours(7));
        StartHome(null);
        Timer = (LessonChangeTimer)typeof(frmHome).GetField("lessonTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Home);
    }

    public void Bind(ComputerTypeEnum category, RoomTypeEnum roomType)
    {
        CurrentTerminalInfo.SetTerminalInfo(TermID, School, category, Room, category == ComputerTypeEnum.Move ? "50000000-0000-4000-8000-000000000001" : "",
            "00-11-22-33-44-66", "2153009999", roomType);
        CurrentTerminalInfo.SetTerminalInfoExtend(new TerminalInfoExtendService().GetTerminalInfoExtend(null, null, TermID));
    }

    public override void Dispose()
    {
        Timer.Stop();
        base.Dispose();
        DateConvert.IsEnableSysTimer = false;
    }
}

public class LessonTests : IClassFixture<LessonFixture>, IDisposable
{
    private const string Maths = "60000000-0000-4000-8000-000000000002";
    private const string Chinese = "60000000-0000-4000-8000-000000000001";
    private const string English = "60000000-0000-4000-8000-000000000003";
    private const string Music = "60000000-0000-4000-8000-000000000004";
    private readonly LessonFixture fx;

    public LessonTests(LessonFixture fixture)
    {
        fx = fixture;
        fx.Use();
        fx.Bind(ComputerTypeEnum.Fixed, RoomTypeEnum.ClassRoom);
        foreach (string table in new[] { "cc_course_record", "cc_course_change_record", "cc_process_record", "cc_office_record", "cc_office_process_record" })
            Exec("delete from " + table);
        CommonAttribute.ClassDay = true;
    }

    public void Dispose()
    {
        fx.Timer.Stop();
        fx.Home.Invoke(new Action(() =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frmSelTeacher || f is frmExchange || f is frmGuide1).ToList())
                f.Close();
        }));
    }

    internal static void Clock(DateTime time)
    {
        DateConvert.SysDate = time;
        DateConvert.IsEnableSysTimer = true;
    }

    /// <summary>Sets the clock and runs one tick of frmHome's lesson timer.</summary>
    private void Tick(DateTime time)
    {
        Clock(time);
        fx.Timer.Stop();
        fx.Timer.Start();
        fx.Home.Invoke(new Action(() => { }));
    }

    private DateTime Day(int termDay, int hour, int minute)
    {
        return fx.TermStart.AddDays(termDay).AddHours(hour).AddMinutes(minute);
    }

    private string Record(string column, int courseIndex)
    {
        return Scalar("select " + column + " from cc_course_record where course_index=@p0", courseIndex.ToString());
    }

    private bool Open<T>() where T : Form
    {
        bool open = false;
        fx.Home.Invoke(new Action(() => open = Application.OpenForms.OfType<T>().Any()));
        return open;
    }

    [Fact]
    public void LessonStartWritesTheRecordAndAsksWhichOfTwoCourses()
    {
        Tick(Day(14, 7, 30));
        Assert.Equal(ClassNodeStatus.课前, CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus);
        Assert.False(Open<frmSelTeacher>());

        Tick(Day(14, 8, 5));
        AttendClassInfo attend = CurrentTerminalInfo.AttendClassInfo;
        Assert.Equal(ClassNodeStatus.上课, attend.ClassNodeStatus);
        Assert.Equal(1, attend.CourseIndex);
        Assert.Equal(Record("id", 1), attend.CourseRecordID);
        Assert.Equal(Maths, Record("public_course_id", 1));
        Assert.Equal("1", Record("is_current", 1));
        Assert.Equal(DateConvert.ShortDate(Day(14, 0, 0)), Record("use_date", 1));
        Assert.True(Open<frmSelTeacher>());

        // The tile of the second course, as frmSelTeacher hands it on.
        ClassCourse chosen = new ClassCourseService().GetClassCourseByIndex(null, null, CommonAttribute.AnnualWeek, 1, 1, 0, "", LessonFixture.Room, CommonAttribute.PeriodIndex)
            .Single(x => x.PublicCourseID == Chinese);
        Assert.True(fx.Home.AdjustCourseRecord(-1, chosen, attend.CourseRecordID));
        Assert.Equal(Chinese, Record("public_course_id", 1));
        Assert.Equal("王语文", CurrentTerminalInfo.AttendClassInfo.EmployeeName);
        Assert.Equal("0", Scalar("select count(*) from cc_course_change_record"));
    }

    [Fact]
    public void ChoosingTheSameTileAgainAfterAFailedSaveSavesIt()
    {
        Tick(Day(14, 8, 5));
        string recordID = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;
        Form sel = null;
        fx.Home.Invoke(new Action(() => sel = Application.OpenForms.OfType<frmSelTeacher>().Single()));
        Action choose = () => Call(sel, "CourseItem_MouseClick", Field<LayeredListBox>(sel, "llboxCourse").Items[Field<List<ClassCourse>>(sel, "AllClassCourse").FindIndex(c => c.PublicCourseID == Chinese)], null);
        // A record that is not found fails the save: the question, then the error.
        CurrentTerminalInfo.AttendClassInfo.CourseRecordID = "missing";
        Assert.Equal(2, fx.Drive(choose, Answer, Answer).Count);
        CurrentTerminalInfo.AttendClassInfo.CourseRecordID = recordID;
        Assert.Single(fx.Drive(choose, Answer));
        Assert.Equal(Chinese, Record("public_course_id", 1));
        Assert.False(Open<frmSelTeacher>());
    }

    [Fact]
    public void SwapInTheBreakListsEachCourseOnceAndTheLessonTakesIt()
    {
        new ParamSetService().Save(null, null, "ExchangeGuide", "1");
        Tick(Day(14, 8, 45));
        List<ClassCourse> listed = null;
        List<string> prompts = fx.Drive(() => new frmExchange(fx.Home).ShowDialog(),
            f => f is frmExchange && !Field<Control>(f, "lbcLoading").Visible && Later(f, () =>
            {
                listed = Field<List<ClassCourse>>(f, "AllClassCourse");
                Call(f, "CourseItem_MouseClick", Field<LayeredListBox>(f, "llboxCourse").Items[listed.FindIndex(c => c.PublicCourseID == Music)], null);
            }),
            Answer);
        Assert.Single(prompts);
        Assert.Equal(4, listed.Select(c => c.PublicCourseID + c.EmployeeID).Distinct().Count());
        Assert.Equal(4, listed.Count);
        Assert.Equal("0|" + English + "|" + Music, Scalar("select change_type||'|'||before_course_id||'|'||course_id from cc_course_change_record"));

        Tick(Day(14, 8, 55));
        Assert.Equal(Music, CurrentTerminalInfo.AttendClassInfo.CourseID);
        Assert.Equal(Music + "|1", Scalar("select public_course_id||'|'||count(*) from cc_course_record where course_index=2"));
    }

    [Fact]
    public void SubstituteInTheBreakTeachesTheComingLesson()
    {
        new ParamSetService().Save(null, null, "ReplaceGuide", "1");
        Tick(Day(14, 8, 45));
        Func<Form, string, string, DuiBaseControl> row = (f, list, text) => Field<LayeredListBox>(f, list).Items.First(i => i.Controls[1].Text == text);
        fx.Drive(() => new frmReplace(fx.Home).ShowDialog(),
            f => f is frmReplace && Field<List<Employee>>(f, "AllTeacherList") != null && Field<List<PublicCourse>>(f, "AllCourseList") != null && Later(f, () =>
            {
                Call(f, "TeacherItem_MouseClick", row(f, "llboxTeacher", "陈音乐"), null);
                Call(f, "CourseItem_MouseClick", row(f, "llboxCourse", "音乐"), null);
                Click(Field<Control>(f, "btnSave"));
            }),
            Answer);
        Assert.Equal("1|50000000-0000-4000-8000-000000000003|50000000-0000-4000-8000-000000000004",
            Scalar("select change_type||'|'||before_employee_id||'|'||employee_id from cc_course_change_record"));

        Tick(Day(14, 8, 55));
        Assert.Equal("陈音乐", CurrentTerminalInfo.AttendClassInfo.EmployeeName);
        Assert.Equal("陈音乐|音乐|30000000-0000-4000-8000-000000000001", Scalar("select employee_name||'|'||course_name||'|'||class_adjust_id from cc_course_record where course_index=2"));
    }

    [Fact]
    public void BreakClosesTheRecordAndTheDayEndsAfterTheLastSlot()
    {
        Tick(Day(14, 8, 10));
        Tick(Day(14, 8, 45));
        Assert.Equal("0", Record("is_current", 1));
        Assert.Equal(ClassNodeStatus.课间休息, CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus);
        Assert.Equal(2, CurrentTerminalInfo.AttendClassInfo.CourseIndex);
        Assert.True(string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.CourseRecordID));

        Tick(Day(14, 8, 55));
        Assert.Equal("1", Record("is_current", 2));
        Tick(Day(14, 9, 35));
        Assert.Equal("0", Record("is_current", 2));
        Assert.Equal(ClassNodeStatus.下课, CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus);
        Assert.True(string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.CourseRecordID));
        Assert.Equal(0, fx.Timer.CourseIndex);
    }

    [Fact]
    public void ProgramsInClassAreRecordedCutBlockedOrTagged()
    {
        string longName = new string('q', 60);
        string exe = Path.Combine(fx.Dir, longName);
        File.Copy("/bin/sleep", exe, true);
        File.Copy("/bin/sleep", Path.Combine(fx.Dir, "blockedsleep"), true);
        string self = Process.GetCurrentProcess().ProcessName;
        Exec("insert into cc_process_blacklist(id,process_name) values('b-l','blockedsleep')");
        Exec("insert into cc_process_whitelist(id,process_name) values('w-l',@p0)", self);
        Process.Start("chmod", "+x " + exe + " " + Path.Combine(fx.Dir, "blockedsleep")).WaitForExit();
        Process p1 = Process.Start(exe, "30");
        Process p2 = Process.Start(Path.Combine(fx.Dir, "blockedsleep"), "30");
        try
        {
            Until(() => Process.GetProcesses().Count(x => x.Id == p1.Id || x.Id == p2.Id) == 2);
            Tick(Day(14, 8, 5));
            string recordID = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;
            Assert.Equal("1", Scalar("select count(*) from cc_process_record where process_name=@p0 and course_record_id=@p1", longName.Substring(0, 50), recordID));
            Assert.Equal("0", Scalar("select count(*) from cc_process_record where process_name='blockedsleep'"));
            Assert.Equal("w-l", Scalar("select whitelist_id from cc_process_record where process_name=@p0", self));
        }
        finally
        {
            p1.Kill();
            p2.Kill();
            Exec("delete from cc_process_blacklist where id='b-l'");
            Exec("delete from cc_process_whitelist where id='w-l'");
        }
    }

    [Fact]
    public void OfficeComputerOutsideLessonsRecordsOfficeUse()
    {
        fx.Bind(ComputerTypeEnum.Move, RoomTypeEnum.TeachingAndOffice);
        Tick(Day(15, 12, 0));
        string officeID = Scalar("select id from cc_office_record where use_date=@p0", DateConvert.ShortDate(Day(15, 0, 0)));
        Assert.Equal(officeID, CurrentTerminalInfo.OfficeCourseID);
        Assert.Equal(Scalar("select count(*) from cc_office_process_record"), Scalar("select count(*) from cc_office_process_record where course_record_id=@p0", officeID));
        Assert.NotEqual("0", Scalar("select count(*) from cc_office_process_record"));
        Assert.Equal("0", Scalar("select count(*) from cc_process_record"));
    }

    [Fact]
    public void SwappedDayTakesTheOtherDaysTimetable()
    {
        Tick(Day(16, 8, 5));
        Assert.Equal(Music, Record("public_course_id", 1));
    }

    [Fact]
    public void HolidayHasNoCourseAndNoClassDay()
    {
        Tick(Day(21, 8, 5));
        Assert.Equal("", Record("public_course_id", 1));
        Assert.False(CommonAttribute.ClassDay);
    }

    [Fact]
    public void MultiPurposeRoomTakesItsBooking()
    {
        fx.Bind(ComputerTypeEnum.Fixed, RoomTypeEnum.MultiFunctionRoom);
        Tick(Day(22, 8, 5));
        Assert.Equal(English + "|赵英语", Scalar("select public_course_id||'|'||employee_name from cc_course_record"));
    }
}
