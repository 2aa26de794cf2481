/*
 * Shows the teachers and courses scheduled for one lesson period as clickable tiles, and saves the
 * tile the user confirms through the home form. The constructor records the opening time and the
 * period. Load then calls InitData, which sets the title, fills AllClassCourse through
 * GetClassCourseList and builds one tile per entry with BindCourseView. Each tile's Tag is its
 * position in AllClassCourse, and llboxCourse.Tag holds the position of the selected tile. The
 * hover and click handlers both read llboxCourse.Tag, so the tile order must stay the same as the
 * list order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SYSAFEN.Properties;
using LayeredSkin.Forms;
using LayeredSkin.DirectUI;
using LayeredSkin;
using System.Text;
using System.Windows.Forms;
using VelnoRo;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.LocalDB;

namespace SYSAFEN.Forms
{
    public partial class frmSelTeacher : LayeredForm
    {
        /// <summary>
        /// Home form whose AdjustCourseRecord saves the chosen course; the dialog does not write
        /// the record itself.
        /// </summary>
        private frmHome FrmMenu; 
         /// <summary>
         /// Period number used for the title, for both data queries and for the confirmation text,
         /// and written onto the chosen course before saving.
         /// </summary>
         private int CourseIndex;        //选择课节
        private int HideHeight;
        private bool isCheck;
        /// <summary>
        /// Set only in the constructor, so the queried date and weekday and the age checked by
        /// CanClose all count from when the dialog opened, not from the last click.
        /// </summary>
        private DateTime NewDateTime;     //最新信息时间
        /// <summary>
        /// Tile i stands for AllClassCourse[i]; the click handler indexes this list with the tile's
        /// Tag.
        /// </summary>
        private List<ClassCourse> AllClassCourse;
        #region 属性
        /// <summary>
        /// 窗体是否可以关闭
        /// </summary>
        public bool CanClose
        {
            // Compares the current time with the opening time. For example, a dialog opened at
            // 08:00 returns true from 08:05 onward, even if the user is still clicking.
            get
            {
                //如果选择界面超过5分钟自动关闭，防止在调课体温检测未认证的问题。
                if ((DateConvert.CurrentTime - this.NewDateTime).TotalMinutes >= 5)
                    return true;
                else
                    return false;

            }
        }
        /// <summary>
        /// 打开日期
        /// </summary>
        public string OpenDate
        {
            // Uses the same yyyy-MM-dd form that GetClassCourseList passes to the local
            // MultiFunctionRoom query.
            get { return this.NewDateTime.ToString("yyyy-MM-dd"); }
        }
        /// <summary>
        /// 打开节次
        /// </summary>
        public int OpenCourseIndex
        {
            get { return CourseIndex; }
        }
        #endregion

        public frmSelTeacher(frmHome frmMenu, int courseIndex)
        {
            // Captured before InitializeComponent, so the time is already fixed when Load runs
            // InitData.
            this.NewDateTime = DateConvert.CurrentTime;
                        this.FrmMenu = frmMenu;
            this.CourseIndex = courseIndex;
            InitializeComponent();
        }

        private void frmSelTeacher_Load(object sender, EventArgs e)
        {
            this.lbtnClose.Cursor = Cursors.Hand;
            this.lbtnMin.Cursor = Cursors.Hand;

            // Runs on Load, after the designer controls exist, because InitData writes to lblTitle
            // and llboxCourse.
            InitData();
        }

        #region 数据初始化
        /// <summary>
        /// 数据初始化
        /// </summary>
        public void InitData()
        {
            // The title prefers the room name and falls back to the class name. If both are empty,
            // the title starts directly with " 第". The period is added through
            // CommonMethod.ConvertToChineseInt, followed by "节".
            StringBuilder sRoomName = new StringBuilder();
            if (CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName != null && !string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName))
                sRoomName.Append(CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName);
            else if (CurrentTerminalInfo.AttendClassInfo.ClassName != null && !string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.ClassName))
                sRoomName.Append(CurrentTerminalInfo.AttendClassInfo.ClassName);
            sRoomName.Append(" 第");

            sRoomName.Append(CommonMethod.ConvertToChineseInt(CourseIndex));
            sRoomName.Append("节 ");

             this.lblTitle.Text = sRoomName.ToString();
            AllClassCourse = GetClassCourseList();
            bool isSel = false;
            // Other rooms preselect the first tile. A MultiFunctionRoom starts with no selection, so the
            // first click on any tile goes straight to confirmation.
            if (CurrentTerminalInfo.RoomType != RoomTypeEnum.MultiFunctionRoom)
            {
                isSel = true;
            }
            //加载当前选择教室的课程数量
            string classAdjustID = "";
            // A non-empty adjustment ID only changes the tile layout in BindCourseView; it does
            // not filter the list.
            if (CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID != null && CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID.Length > 0)
                classAdjustID = CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID;
            BindCourseView(AllClassCourse, isSel, classAdjustID);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private List<ClassCourse> GetClassCourseList()
        {
            List<ClassCourse> retList = new List<ClassCourse>();
            // A MultiFunctionRoom queries the server first when it is reachable, then falls back to the
            // local apply records.
            if (CurrentTerminalInfo.RoomType == RoomTypeEnum.MultiFunctionRoom)
            {
                MainHttpClient mainClient = new MainHttpClient();
                bool isConn = mainClient.IsConn();
                if (isConn)
                {
                    retList = this.GetMutiClassRoomCourse(CommonAttribute.AnnualWeek, this.NewDateTime, this.CourseIndex);
                }
                // The fallback runs when the server is unreachable, and also when it answers with
                // no rows. GetMutiClassRoomCourse also returns an empty list after an exception,
                // so a server error ends up here too.
                if (retList.Count == 0 || !isConn)
                {
                    MultiRoomApplyService mService = new MultiRoomApplyService();
                    // Date, period and weekday are passed as strings. The weekday is the DayOfWeek
                    // number, where Sunday is 0.
                    retList = mService.GetCurrentApply(null, null, this.NewDateTime.ToString("yyyy-MM-dd"), this.CourseIndex.ToString(), ((int)this.NewDateTime.DayOfWeek).ToString());
                }
            }
            else
            {
                // Regular rooms use only the local ClassCourseService, filtered by week, weekday,
                // period, this terminal's employee and classroom, and CommonAttribute.PeriodIndex.
                ClassCourseService mService = new ClassCourseService();
                retList = mService.GetClassCourseByIndex(null, null, CommonAttribute.AnnualWeek, (int)this.NewDateTime.DayOfWeek, CourseIndex, 0, CurrentTerminalInfo.EmployeeID, CurrentTerminalInfo.ClassRoomID, CommonAttribute.PeriodIndex);
            }
            return retList;
        }

        /// <summary>
        /// 取共用教室的课表
        /// </summary>
        /// <param name="annualWeek"></param>
        /// <param name="useDateTime"></param>
        /// <param name="courseIndex"></param>
        /// <returns></returns>
        private List<ClassCourse> GetMutiClassRoomCourse(int annualWeek, DateTime useDateTime, int courseIndex)
        {
            // Never returns null: on any exception it logs the message and returns the empty list
            // created here.
            List<ClassCourse> retList = new List<ClassCourse>();
            ClassCourseService mService = new ClassCourseService();
            try
            {
                VelnoRo.ServerDB.Services.MultipurposeService service = new VelnoRo.ServerDB.Services.MultipurposeService(null);
                retList = service.GetCourseListByMutiClassRoom(CurrentTerminalInfo.SchoolID, CurrentTerminalInfo.TerminalInfoExtend.AnnualID, annualWeek, (int)useDateTime.DayOfWeek, CurrentTerminalInfo.ClassRoomID, useDateTime, courseIndex);
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }
            return retList;
        }
        #endregion

        #region 单击时切换到对应班级
        /// <summary>
        /// 绑定班级节次界面
        /// </summary>
        /// <param name="lsCourse"></param>
        private void BindCourseView(List<ClassCourse> lsCourse, bool isSel, string classAdjustID)
        {
            // Clearing first means calling InitData again rebuilds the tiles instead of appending
            // duplicates.
            this.llboxCourse.Items.Clear();
            // An empty list leaves the box empty and shows no message.
            if (lsCourse.Count > 0)
            {
                int icount = 0;
                DuiLabel duiLabel = null;
                DuiPictureBox duiPicBox = null;
                DuiBaseControl baseCtrl = null;
                string courseID = CurrentTerminalInfo.AttendClassInfo.CourseID;
                string employeeID = CurrentTerminalInfo.AttendClassInfo.EmployeeID;
                foreach (ClassCourse clsInfo in lsCourse)
                {
                    baseCtrl = new DuiBaseControl();
                    baseCtrl.Size = new Size(154, 64);
                    baseCtrl.BackgroundImage = Resources.n_b1;
                    baseCtrl.MouseClick += new EventHandler<DuiMouseEventArgs>(this.CourseItem_MouseClick);
                    baseCtrl.MouseEnter += new System.EventHandler(this.CourseItem_MouseEnter);
                    baseCtrl.MouseLeave += new System.EventHandler(this.CourseItem_MouseLeave);
                    // The index stored here is what CourseItem_MouseClick uses to find the course
                    // in AllClassCourse, so lsCourse must be that same list.
                    baseCtrl.Tag = icount;
                    if (isSel && icount == 0)
                    {
                        baseCtrl.BackgroundImage = Resources.n_b8;
                        // Marks tile 0 as selected. Clicking it again then closes the dialog
                        // without saving.
                        this.llboxCourse.Tag = icount;
                    }

                    duiPicBox = new DuiPictureBox();
                    duiPicBox.Size = new Size(40, 64);
                    duiPicBox.Location = new Point(28, 12);
                    duiPicBox.Image = Resources.n_b3;
                    baseCtrl.Controls.Add(duiPicBox);

                    duiLabel = new DuiLabel();
                    duiLabel.Size = new Size(114, 32);
                    duiLabel.Text = clsInfo.EmployeeName;
                    duiLabel.Tag = clsInfo.ID;
                    duiLabel.Location = new Point(55, 4);
                    duiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    duiLabel.Font = new Font("微软雅黑", 10f);
                    baseCtrl.Controls.Add(duiLabel);
                    duiLabel = new DuiLabel();
                    duiLabel.Size = new Size(114, 32);
                    // With no adjustment ID, the second line shows class and course starting at
                    // x=20. With one, only the course is shown, at x=55 under the teacher name.
                    if (classAdjustID.Length == 0)
                    {
                        duiLabel.Text = clsInfo.ClassName + " " + clsInfo.CourseName;
                        duiLabel.Location = new Point(20, 30);
                    }
                    else
                    {
                        duiLabel.Text = clsInfo.CourseName;
                        duiLabel.Location = new Point(55, 30);
                    }
                    duiLabel.Tag = clsInfo.ID;
                    duiLabel.Font = new Font("微软雅黑", 10f);
                    duiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    baseCtrl.Controls.Add(duiLabel);
                    this.llboxCourse.Items.Add(baseCtrl);
                    icount++;
                }
                // Called once after all tiles are added, so the list redraws once.
                this.llboxCourse.RefreshList();
            }
        }
        /// <summary>
        /// 进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CourseItem_MouseEnter(object sender, System.EventArgs e)
        {
            // Both Tags hold boxed ints, so they are compared as strings. The selected tile shows
            // n_b8 on hover, and other tiles show n_b7.
            if (this.llboxCourse.Tag != null && this.llboxCourse.Tag.ToString() == ((DuiBaseControl)sender).Tag.ToString())
            {
                ((DuiBaseControl)sender).BackgroundImage = Resources.n_b8;
            }
            else
            {
                ((DuiBaseControl)sender).BackgroundImage = Resources.n_b7;
            }
        }
        /// <summary>
        /// 离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CourseItem_MouseLeave(object sender, System.EventArgs e)
        {
            // On leave, the selected tile shows n_b2 and other tiles show n_b1.
            if (this.llboxCourse.Tag != null && this.llboxCourse.Tag.ToString() == ((DuiBaseControl)sender).Tag.ToString())
            {
                ((DuiBaseControl)sender).BackgroundImage = Resources.n_b2;
            }
            else
            {
                ((DuiBaseControl)sender).BackgroundImage = Resources.n_b1;
            }
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CourseItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Refuses the change when there is no course record ID, unless the class node status
            // is 下课.
            if (string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.CourseRecordID) && CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus != ClassNodeStatus.下课)
            {
                Tools.StandardWarningMessage("上课信息已过期，请重新打开！", "提示");
                return;
            }
            DuiBaseControl clickedLabel = (DuiBaseControl)sender;
            try
            {
                // oldIndex stays -1 when nothing has been selected yet, as in a MultiFunctionRoom.
                int selNewIndex = Convert.ToInt32(clickedLabel.Tag.ToString());
                int oldIndex = -1;
                if (llboxCourse.Tag != null && !string.IsNullOrEmpty(llboxCourse.Tag.ToString()))
                    oldIndex = Convert.ToInt32(llboxCourse.Tag.ToString());
                // Clicking the already selected tile closes the dialog without asking and without
                // saving.
                if (oldIndex == selNewIndex)
                {
                    this.Close();
                    return;
                }
                ClassCourse selClassCourse = this.AllClassCourse[selNewIndex];
                // This assignment changes the shared list entry before confirmation, so it stays
                // in place even if the user cancels.
                selClassCourse.CourseIndex = CourseIndex;

                // The question shows the period as digits, while the title uses
                // CommonMethod.ConvertToChineseInt.
                if (!Tools.StandardConfirmMessage("确定第" + CourseIndex.ToString() + "节是" + selClassCourse.EmployeeName + "老师" + selClassCourse.CourseName + "课吗？"))
                {
                    return;
                }
                // Closes only when AdjustCourseRecord returns true; on false the dialog stays open
                // with an error, and the selection and tile images stay as they were, so clicking
                // the same tile again asks and saves again.
                if (this.FrmMenu.AdjustCourseRecord(-1, selClassCourse, CurrentTerminalInfo.AttendClassInfo.CourseRecordID))
                {
                    llboxCourse.Tag = selNewIndex;

                    ((DuiBaseControl)sender).BackgroundImage = ((DuiBaseControl)sender).BackgroundImage = Resources.n_b2;
                    // Resets the previously selected tile to the normal image.
                    if (oldIndex > -1)
                        this.llboxCourse.Items[oldIndex].BackgroundImage = Resources.n_b1;
                    this.Close();
                }
                else
                {
                    Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed Tag conversion or an index outside
                // AllClassCourse, is logged and reported with the same message as a failed save.
                CommonMethod.WriteLogErr(ex.Message);
                Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
            }

        }
        #endregion
        #region 最小化，关闭事件

        private void lbtnMin_Click(object sender, EventArgs e)
        {
            // Minimizing keeps the form and its opening time, so CanClose keeps counting.
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


    }
}
