/*
 * The home panel. Startup creates it hidden after the terminal is bound; its visible face is the
 * floating ball frmRetract, which it creates and shows at the bottom right of the screen. A click
 * on the ball opens this panel beside it (Show2), the panel's retract button hands back to the ball
 * (frmRetract.Show2). The panel is the hub that opens the screens nothing else opens: repair,
 * device registration, resetting the binding, the timetable page, swapping a lesson, a substitute
 * teacher and the school's custom menu items. It runs the start-up sync (Initialized, which the
 * heartbeat queues again on reconnect and ReInitSet after a new binding; the menu and the panel are
 * read again after it) before the lesson timer's first tick, starts the heartbeat, keeps the
 * machine-load timers going and takes the course record changes of frmSelTeacher (-1),
 * frmExchange (0) and frmReplace (1) in AdjustCourseRecord.
 */
using LayeredSkin.Controls;
using LayeredSkin.Forms;
using SYSAFEN.Business;
using SYSAFEN.Times;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.Model.Local;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN.Forms
{
    public partial class frmHome : LayeredForm
    {
        private readonly Startup startup;
        private frmRetract fmRetract;
        private LayeredLabel lblTitle;
        private LayeredLabel lblStatus;
        private FlowLayoutPanel pnlMenu;
        private HeartbeatTimer heartbeatTimer;
        private NetTimer netTimer = new NetTimer();
        private ClientInfoTimer clientInfoTimer = new ClientInfoTimer();
        private readonly ApplicationInit applicationInit = new ApplicationInit();
        private readonly List<LayeredButton> customMenu = new List<LayeredButton>();

        public frmHome(Startup startup)
        {
            this.startup = startup;
            InitializeComponent();
            AddMenu("报修", (s, e) => new frmRepair().ShowDialog());
            AddMenu("设备登记", lbRegister_Click);
            AddMenu("课表", (s, e) => new frmCourseSet().Show());
            AddMenu("调课", (s, e) => new frmExchange(this).ShowDialog());
            AddMenu("代课", (s, e) => new frmReplace(this).ShowDialog());
            AddMenu("切换", (s, e) => new frmSwitch(this, CurrentTerminalInfo.TerminalInfoID).ShowDialog());
            AddMenu("重新设置", (s, e) => new frmConfirm2(this, CurrentTerminalInfo.TerminalInfoID).ShowDialog());
            LoadCustomMenu();

            fmRetract = new frmRetract(this);
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            fmRetract.Show2(workingArea.Right - 20, workingArea.Bottom - 120);
            StartLessons();
            // The lesson timer's first tick comes after the start-up sync has filled the class times, the term and the whitelist.
            ThreadPool.QueueUserWorkItem(state =>
            {
                Initialized(state);
                if (!IsDisposed)
                    lessonTimer.Start();
            });
            heartbeatTimer = new HeartbeatTimer(this);
            heartbeatTimer.Start();
            netTimer.Start();
            clientInfoTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                heartbeatTimer.Stop();
                lessonTimer.Stop();
                clientInfoTimer.Stop();
                netTimer.Stop();
            }
            base.Dispose(disposing);
        }

        #region 公开方法
        /// <summary>
        /// 在右边缘 locationX 处打开主面板，悬浮球隐藏
        /// </summary>
        public void Show2(int locationX, int locationY)
        {
            fmRetract.Hide2();
            Rectangle workingArea = Screen.GetWorkingArea(new Point(locationX, locationY));
            Location = new Point(Math.Max(workingArea.Left, locationX - Width), Math.Min(locationY, workingArea.Bottom - Height));
            Show();
            Activate();
        }

        public void Hide2()
        {
            Hide();
        }

        /// <summary>
        /// 刷新面板上的终端与课程状态
        /// </summary>
        public void NotifyStatus()
        {
            TerminalInfoExtend extend = CurrentTerminalInfo.TerminalInfoExtend;
            AttendClassInfo attend = CurrentTerminalInfo.AttendClassInfo;
            string place = extend == null ? "" : (string.IsNullOrEmpty(extend.ClassRoomName) ? extend.EmployeeName : extend.ClassRoomName);
            string lesson = attend == null || string.IsNullOrEmpty(attend.CourseName) ? "当前无课" : "第" + attend.CourseIndex + "节 " + attend.CourseName + " " + attend.EmployeeName;
            lblTitle.Text = (extend == null ? "" : extend.SchoolName + " ") + place;
            lblStatus.Text = lesson;
        }

        /// <summary>
        /// 启动时（及心跳重连、重新绑定时）同步数据，再刷新自定义菜单和面板
        /// </summary>
        public void Initialized(object state)
        {
            try
            {
                // One ApplicationInit for every sync, so that each server time sync stops the clock timer of the last.
                applicationInit.Run();
                BeginInvoke(new Action(() =>
                {
                    LoadCustomMenu();
                    NotifyStatus();
                }));
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        /// <summary>
        /// 管理员确认后重新设置：清除绑定，重新安装，再回到悬浮球
        /// </summary>
        public void ReInitSet()
        {
            new TerminalInfoService().ClearTerminalInfo(null, null);
            CurrentTerminalInfo.Clear();
            fmRetract.Hide();
            Hide();
            startup.Install();
            startup.InitConfig();
            // The new binding syncs as a start does, its sync dates cleared so that the new room's data replaces the old.
            new ParamSetService().CleanCacheAll(null, null);
            ThreadPool.QueueUserWorkItem(Initialized);
            NotifyStatus();
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            fmRetract.Show2(workingArea.Right - 20, workingArea.Bottom - 120);
        }

        /// <summary>
        /// 管理员确认后重新登记设备
        /// </summary>
        public void ReInfo()
        {
            new frmInfo().ShowDialog();
        }

        /// <summary>
        /// 修改当前课程记录：-1 选择教师，0 调课，1 代课（后两者记换课记录）。
        /// 课间休息时没有课程记录（courseRecordID 为空）：写今天下一节（classCourse.CourseIndex）的记录，上课时沿用它
        /// </summary>
        public bool AdjustCourseRecord(int changeType, ClassCourse classCourse, string courseRecordID)
        {
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                ICourseRecordService recordService = new CourseRecordService();
                CourseRecord record;
                if (string.IsNullOrEmpty(courseRecordID) && classCourse != null)
                {
                    DateTime now = DateConvert.CurrentTime;
                    record = recordService.GetCourseRecord(sqliteHelper, conn, DateConvert.ShortDate(now), classCourse.CourseIndex);
                    if (record == null)
                    {
                        List<ClassCourse> planned = new CourseInfoManager().GetClassCourseList(CommonAttribute.AnnualWeek, now, classCourse.CourseIndex, ClassNodeStatus.课间休息);
                        record = NewCourseRecord(now, classCourse.CourseIndex, planned.Count > 0 ? planned[0] : new ClassCourse());
                        recordService.AddCourseRecord(sqliteHelper, conn, record);
                    }
                    TerminalInfoExtend extend = CurrentTerminalInfo.TerminalInfoExtend;
                    if (string.IsNullOrEmpty(classCourse.ClassAdjustID) && extend != null)
                    {
                        classCourse.ClassAdjustID = extend.ClassAdjustID;
                        classCourse.ClassName = extend.ClassName;
                        classCourse.GradeID = extend.GradeID;
                    }
                }
                else
                    record = recordService.GetCourseRecordByID(sqliteHelper, conn, courseRecordID);
                if (record == null || classCourse == null)
                    return false;
                if (changeType >= 0)
                {
                    new CourseChangeRecordService().AddCourseChangeRecord(sqliteHelper, conn, new CourseChangeRecord
                    {
                        TerminalInfoID = CurrentTerminalInfo.TerminalInfoID,
                        ChangeType = changeType,
                        BeforeCourseID = record.PublicCourseID,
                        BeforeEmployeeID = record.EmployeeID,
                        CourseID = classCourse.PublicCourseID,
                        EmployeeID = classCourse.EmployeeID,
                        CreateDate = DateConvert.CurrentTime
                    });
                }
                record.PublicCourseID = classCourse.PublicCourseID;
                record.CourseName = classCourse.CourseName;
                record.EmployeeID = classCourse.EmployeeID;
                record.EmployeeName = classCourse.EmployeeName;
                record.ClassAdjustID = classCourse.ClassAdjustID;
                record.ClassName = classCourse.ClassName;
                record.ModifyDate = DateConvert.DateTimeNow;
                recordService.UpdateCourseRecord(sqliteHelper, conn, record);

                AttendClassInfo attend = CurrentTerminalInfo.AttendClassInfo;
                if (attend != null)
                {
                    attend.CourseID = classCourse.PublicCourseID;
                    attend.CourseName = classCourse.CourseName;
                    attend.EmployeeID = classCourse.EmployeeID;
                    attend.EmployeeName = classCourse.EmployeeName;
                    attend.ClassAdjustID = classCourse.ClassAdjustID;
                    attend.ClassName = classCourse.ClassName;
                    attend.GradeID = classCourse.GradeID;
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion

        #region 菜单
        private LayeredButton AddMenu(string text, EventHandler click)
        {
            LayeredButton button = new LayeredButton();
            button.Size = new Size(100, 36);
            button.Margin = new Padding(8);
            button.Text = text;
            button.Font = new Font("微软雅黑", 10F);
            button.BackgroundImage = Properties.Resources.n_b1;
            button.Cursor = Cursors.Hand;
            button.Click += click;
            pnlMenu.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 学校的自定义菜单（每次同步后重新读取）：网址在内置网页中打开，其它按文件启动
        /// </summary>
        private void LoadCustomMenu()
        {
            foreach (LayeredButton button in customMenu)
                button.Dispose();
            customMenu.Clear();
            List<CustomMenu> menus = new List<CustomMenu>();
            try
            {
                menus = new CustomMenuService().GetCustomMenuList(null, null);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            foreach (CustomMenu menu in menus)
            {
                string startFile = menu.start_file;
                customMenu.Add(AddMenu(menu.name, (s, e) =>
                {
                    if (startFile.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || startFile.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                        new frmWebpage(startFile).Show();
                    else
                    {
                        try { Process.Start(startFile); }
                        catch (Exception ex) { Tools.StandardErrorMessage("无法打开：" + ex.Message, "错误"); }
                    }
                }));
            }
        }

        /// <summary>
        /// 已登记过的设备须管理员确认后重新登记
        /// </summary>
        private void lbRegister_Click(object sender, EventArgs e)
        {
            BaseResult<VelnoRo.Model.Server.vCcRegisterInfo> registered = new CcRegisterInfoService().GetInfo(CurrentTerminalInfo.Mac, CurrentTerminalInfo.TerminalInfoID);
            if (registered != null && registered.Data != null)
                new frmConfirm5(this, CurrentTerminalInfo.TerminalInfoID).ShowDialog();
            else
                new frmInfo().ShowDialog();
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblTitle = new LayeredLabel();
            this.lblStatus = new LayeredLabel();
            this.pnlMenu = new FlowLayoutPanel();
            LayeredButton btnRetract = new LayeredButton();
            this.SuspendLayout();
            this.lblTitle.Font = new Font("微软雅黑", 11F);
            this.lblTitle.Location = new Point(12, 10);
            this.lblTitle.Size = new Size(300, 26);
            this.lblStatus.Font = new Font("微软雅黑", 10F);
            this.lblStatus.Location = new Point(12, 40);
            this.lblStatus.Size = new Size(340, 24);
            btnRetract.Location = new Point(352, 8);
            btnRetract.Size = new Size(28, 28);
            btnRetract.Text = "—";
            btnRetract.Cursor = Cursors.Hand;
            btnRetract.Click += (s, e) => fmRetract.Show2(Location.X + Width, Location.Y);
            this.pnlMenu.Location = new Point(8, 72);
            this.pnlMenu.Size = new Size(376, 240);
            this.pnlMenu.BackColor = Color.Transparent;
            this.BackColor = Color.White;
            this.ClientSize = new Size(392, 320);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(btnRetract);
            this.Controls.Add(this.pnlMenu);
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "小助教";
            this.ResumeLayout(false);
        }
    }
}
