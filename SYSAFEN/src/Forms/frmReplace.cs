/*
 * Lets staff put another teacher and subject on the lesson that is running now. On load it works
 * out the current lesson index. If there is none, it hides the inputs and shows a notice;
 * otherwise it queues two thread pool items. Those items marshal back to the UI thread and build
 * the teacher and course lists from the local SQLite data. The full lists are cached in
 * AllTeacherList and AllCourseList, so typing in a search box only refilters them. Each list box's
 * Tag holds the row index of the chosen row, or an empty string when nothing is chosen. The row
 * click handlers keep that index current, and btnSave reads it back to find the chosen label's ID
 * and name, checks that the lesson is still current, asks for confirmation and hands an edited
 * ClassCourse to FrmMenu.AdjustCourseRecord.
 */
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using LayeredSkin;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using LayeredSkin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// 代课
    /// </summary>
    public partial class frmReplace : LayeredForm
    {
        /// <summary>
        /// Owning home form; its AdjustCourseRecord is what btnSave_Click relies on to store the
        /// substitution, and the dialog closes only when that call returns true.
        /// </summary>
        private frmHome FrmMenu;

        /// <summary>
        /// 当前上课节次(为0时无课)
        /// </summary>
        private int CourseIndex;

        /// <summary>
        /// 日期
        /// </summary>
        public string UseDate;

        /// <summary>
        /// Created only by NoCourseIndex, so it stays null whenever a lesson is running.
        /// </summary>
        private LayeredBaseControl lbcNoData;

        /// <summary>
        /// 教师列表
        /// </summary>
        private List<Employee> AllTeacherList;

        /// <summary>
        /// 课程列表
        /// </summary>
        private List<PublicCourse> AllCourseList;

        /// <summary>
        /// Matches the WaitCallback signature, so BindTeacherView and BindCourseView can be queued
        /// on the thread pool and also re-posted to the UI thread through BeginInvoke with the same
        /// param.
        /// </summary>
        private delegate void LoadControlDataCallBack(object param);

        /// <summary>
        /// Runs before the Load event, so the guide check and the guide form happen before the
        /// lesson data and lists are loaded.
        /// </summary>
        public frmReplace(frmHome frmMenu)
        {
            FrmMenu = frmMenu;
            InitializeComponent();
            // The guide is shown from the constructor, so it can appear while this form is still
            // being set up and before Load has run.
            ShowGuide();
        }

        /// <summary>
        /// 是否要显示指引
        /// </summary>
        private void ShowGuide()
        {
            // CheckGuide returns true only when the ReplaceGuide setting holds a non-empty value;
            // in that case the guide is skipped.
            if (CheckGuide())
            {
                return;
            }
            // Setting Owner ties the guide to this dialog, so Windows Forms keeps it above the
            // dialog and hides or closes it together with the dialog.
            LayeredForm form = new frmGuide2();
            form.Owner = this;
            form.Show();
        }

        /// <summary>
        /// 检查本地数据库是否需要显示指引
        /// </summary>
        private bool CheckGuide()
        {
            // Each call builds its own helper and connection; the finally block closes the
            // connection on every path, including the early return true.
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = helper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                conn.Open();
                // Any non-empty value suppresses the guide. A missing or empty value, or a failure
                // while opening or reading, falls through to false, so the guide is shown.
                if (!string.IsNullOrEmpty(service.GetParamValueByName(helper, conn, "ReplaceGuide")))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, and the method then reports false.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return false;
        }

        private void frmReplace_Load(object sender, EventArgs e)
        {
            // Only the cursor of the two title-bar buttons changes here; their click handlers are
            // wired in the designer.
            lbtnClose.Cursor = Cursors.Hand;
            lbtnMin.Cursor = Cursors.Hand;
            // CourseIndex has to be set before GetTitle, because GetTitle reads it to decide
            // between the lesson text and the rest text.
            CourseIndex = GetCourseIndex();
            // UseDate must also be set before GetTitle, which uses it with CourseIndex to look up
            // today's course record.
            UseDate = DateConvert.ShortDate();
            lblTitle.Text = GetTitle();
            // GetTitle always appends text unless an exception stops it before the first Append,
            // so an empty title means the lookup failed; the icon and hint label are then hidden.
            if (lblTitle.Text.Length == 0)
            {
                lbcBook.Visible = false;
                llblPop.Visible = false;
            }
            // A CourseIndex of 0 means GetCourseIndex found no lesson for the current time.
            if (CourseIndex > 0)
            {
                // Both callbacks see InvokeRequired on the pool thread and post themselves back
                // through BeginInvoke. As a result, the database reads and list building run on
                // the UI thread after Load returns, in queue order.
                ThreadPool.QueueUserWorkItem(new WaitCallback(BindTeacherView));
                ThreadPool.QueueUserWorkItem(new WaitCallback(BindCourseView));
            }
            else
            {
                // With no lesson, the lists are never built, so the Tags and cached lists stay
                // unset and no save button is visible.
                NoCourseIndex();
            }
        }

        /// <summary>
        /// 获取标题
        /// </summary>
        private string GetTitle()
        {
            // The title is built as the class or room name, then for a running lesson " 第",
            // ConvertToChineseInt of the index and "节 ", then teacher name and "·", then course
            // name. For index 3 the middle part is " 第", whatever ConvertToChineseInt returns for
            // 3, and "节 ".
            StringBuilder result = new StringBuilder();
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = helper.GetSQLiteConnection();
            ICourseRecordService service = new CourseRecordService();
            try
            {
                conn.Open();
                // The attending class name is preferred, and the terminal's classroom name is used
                // only when the class name is empty.
                if (CurrentTerminalInfo.AttendClassInfo.ClassName != null && !string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.ClassName))
                {
                    result.Append(CurrentTerminalInfo.AttendClassInfo.ClassName);
                }
                else if (CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName != null && !string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName))
                {
                    result.Append(CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName);
                }
                // Lesson details are added only when a lesson is running and
                // CommonAttribute.ClassDay is true; otherwise the else branch produces the rest
                // text.
                if (this.CourseIndex > 0 && CommonAttribute.ClassDay)
                {
                    result.Append(" 第");
                    result.Append(CommonMethod.ConvertToChineseInt(this.CourseIndex));
                    result.Append("节 ");
                    // The record is looked up by today's date and the lesson index. If none is
                    // found, the title ends after the lesson number.
                    CourseRecord model = service.GetCourseRecord(helper, conn, this.UseDate, CourseIndex);
                    if (model != null)
                    {
                        // The "·" separator is added only together with a teacher name. A missing
                        // course name becomes "未知课程", so a record with neither field still shows
                        // "未知课程".
                        if (!string.IsNullOrEmpty(model.EmployeeName))
                        {
                            result.Append(model.EmployeeName);
                            result.Append("·");
                        }
                        if (!string.IsNullOrEmpty(model.CourseName))
                        {
                            result.Append(model.CourseName);
                        }
                        else
                        {
                            result.Append("未知课程");
                        }
                    }
                    // In 课间休息 status "休息中" is appended right after the lesson part, with no extra
                    // space.
                    if (CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus == ClassNodeStatus.课间休息)
                    {
                        result.Append("休息中");
                    }
                }
                else
                {
                    // On a Move category terminal the terminal's own employee name leads the
                    // rest text. Otherwise the title is the class or room name, or nothing,
                    // followed by " 休息中".
                    if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move && !string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.EmployeeName))
                    {
                        result.Append(CurrentTerminalInfo.TerminalInfoExtend.EmployeeName);
                    }
                    result.Append(" 休息中");
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // On an exception the text built up to that point is returned and the error is logged.
            return result.ToString();
        }

        /// <summary>
        /// 获取当前上课节次
        /// </summary>
        private int GetCourseIndex()
        {
            // Returns 0 when ClassTimeManager has no lesson info for DateConvert.CurrentTime; the
            // rest of the form treats 0 as "no lesson".
            ClassTimeManager manager = new ClassTimeManager();
            CourseIndexInfo model = manager.GetCourseIndexInfo(DateConvert.CurrentTime);
            if (model != null)
            {
                return model.CourseIndex;
            }
            return 0;
        }

        /// <summary>
        /// 今天没课
        /// </summary>
        private void NoCourseIndex()
        {
            // Every search box, its background, both lists and the save button are hidden, so no
            // selection or save can be made.
            txtCourseName.Visible = false;
            txtTeacherName.Visible = false;
            layeredBaseControl1.Visible = false;
            layeredBaseControl2.Visible = false;
            llboxTeacher.Visible = false;
            llboxCourse.Visible = false;
            btnSave.Visible = false;
            // The 674×353 panel at y=150 covers the area where the search boxes and lists would
            // be.
            lbcNoData = new LayeredBaseControl();
            lbcNoData.Size = new Size(674, 353);
            lbcNoData.Location = new Point(0, 150);
            DuiLabel lbl = null;
            lbl = new DuiLabel();
            lbl.Size = lbcNoData.Size;
            lbl.Text = "今天没有课了";
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = Color.Silver;
            lbl.Font = new Font("隶书", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            lbcNoData.DUIControls.Add(lbl);
            this.Controls.Add(lbcNoData);
            // Child index 0 brings the panel to the front of the z-order, so it draws above the
            // remaining controls.
            this.Controls.SetChildIndex(lbcNoData, 0);
        }

        /// <summary>
        /// 绑定教师列表
        /// </summary>
        private void BindTeacherView(object param)
        {
            // When called from the pool thread, this re-posts the same call to the form's UI
            // thread and returns; calls from txtTeacherName_TextChanged are already on that thread
            // and fall through.
            if (llboxTeacher.InvokeRequired)
            {
                LoadControlDataCallBack d = new LoadControlDataCallBack(BindTeacherView);
                this.BeginInvoke(d, new object[] { param });
                return;
            }
            // Every call rebuilds all rows and resets the Tag below. Changing the filter therefore
            // drops a manual pick and reselects the current lesson's teacher only if that
            // teacher's row is still shown.
            llboxTeacher.Items.Clear();
            // The list is loaded from the database once; later filter changes reuse the cached
            // objects.
            if (AllTeacherList == null)
            {
                AllTeacherList = GetEmpList();
            }
            // The preselected teacher is the current lesson's teacher. A Move category terminal
            // with no lesson teacher falls back to its own EmployeeID.
            string value = CurrentTerminalInfo.AttendClassInfo.EmployeeID;
            if (string.IsNullOrEmpty(value) && CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move)
            {
                value = CurrentTerminalInfo.EmployeeID;
            }
            string filterContent = txtTeacherName.Text.Trim();
            // Any non-blank text filters the list. A row matches when the text is a case-sensitive
            // substring of its name or mobile, so "138" keeps every teacher whose mobile contains
            // 138.
            bool isFilter = filterContent.Length > 0;
            DuiLabel lbl = null;
            DuiPictureBox pic = null;
            DuiBaseControl item = null;
            llboxTeacher.Tag = "";
            int s = 0;
            foreach (Employee model in AllTeacherList)
            {
                // Null names and mobiles are replaced with "" on the cached objects themselves, so
                // the Contains calls never see null.
                if (string.IsNullOrEmpty(model.Name))
                {
                    model.Name = "";
                }
                if (string.IsNullOrEmpty(model.Mobile))
                {
                    model.Mobile = "";
                }
                if (!isFilter || model.Name.Contains(filterContent) || model.Mobile.Contains(filterContent))
                {
                    //子项
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxTeacher.Width, 36);
                    item.MouseClick += new EventHandler<DuiMouseEventArgs>(TeacherItem_MouseClick);
                    item.MouseEnter += new EventHandler(TeacherItem_MouseEnter);
                    item.MouseLeave += new EventHandler(TeacherItem_MouseLeave);
                    // The row Tag is its position among the rows shown, not in AllTeacherList. s
                    // advances only for matching rows, so filtered indexes stay 0..n-1 and line up
                    // with llboxTeacher.Items.
                    item.Tag = s;
                    //选中图标
                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    pic.Location = new Point(25, 12);
                    // The row whose ID equals the preselected teacher gets n_b11 and has its index
                    // stored in the list's Tag; every other row gets n_b12. The click handler uses
                    // the same two images to move the mark.
                    if (value == model.ID)
                    {
                        pic.BackgroundImage = Properties.Resources.n_b11;
                        llboxTeacher.Tag = s;
                    }
                    else
                    {
                        pic.BackgroundImage = Properties.Resources.n_b12;
                    }
                    // The picture must be Controls[0] and the label Controls[1].
                    // TeacherItem_MouseClick casts Controls[0] to the picture, and
                    // GetTeacherByIndex casts Controls[1] to the label.
                    item.Controls.Add(pic);
                    //名称
                    lbl = new DuiLabel();
                    lbl.Size = new Size(180, 28);
                    lbl.Text = model.Name;
                    // The label carries the employee ID in its Tag and the name in its Text; save
                    // reads both back from here rather than from AllTeacherList.
                    lbl.Tag = model.ID;
                    lbl.Location = new Point(50, 5);
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    lbl.Font = new Font("微软雅黑", 10F);
                    lbl.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(lbl);
                    llboxTeacher.Items.Add(item);
                    s++;
                }
            }
            // Rows are added to Items first and then shown in one RefreshList call.
            llboxTeacher.RefreshList();
        }

        /// <summary>
        /// 获取教师列表
        /// </summary>
        private List<Employee> GetEmpList()
        {
            // The list order is: the current lesson's teacher, then teachers scheduled for the
            // current course, then teachers tied to the class adjustment, then teachers scheduled
            // in the grade, then all remaining employees. Each step removes the schedule rows and
            // the employee entry it has used, so later steps do not add that teacher again.
            string courseID = CurrentTerminalInfo.AttendClassInfo.CourseID;
            List<Employee> returnValue = new List<Employee>();
            string empID = CurrentTerminalInfo.AttendClassInfo.EmployeeID;
            //防止没课找不到老师
            if (string.IsNullOrEmpty(empID) && CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move)
            {
                // Same fallback as in BindTeacherView, so the preselected teacher and the first
                // entry of this list agree.
                empID = CurrentTerminalInfo.EmployeeID;
            }
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = helper.GetSQLiteConnection();
            IClassCourseService classCourseService = new ClassCourseService();
            IEmployeeService empService = new EmployeeService();
            try
            {
                conn.Open();
                List<Employee> listEmp = empService.GetAllList(helper, conn);
                List<ClassCourse> listClassCourse = classCourseService.GetAllList(helper, conn);
                // When both tables are empty the method returns an empty list and the teacher box
                // shows no rows.
                if (listClassCourse.Count > 0 || listEmp.Count > 0)
                {
                    Employee itemEmp = null;
                    //按设置排列-EmployeeID
                    if (!string.IsNullOrEmpty(empID))
                    {
                        //教师课表
                        var listTemp = listClassCourse.Where((p) => { return p.EmployeeID == empID; })
                                            .Select((p) => { return new { EmployeeID = p.EmployeeID, EmployeeName = p.EmployeeName }; })
                                            .Distinct().ToList();
                        //临时代课信息补足
                        if (listTemp.Count > 0)
                        {
                            // A teacher found in the schedule is built from the schedule row's
                            // EmployeeID and EmployeeName, not from the employee table.
                            itemEmp = new Employee();
                            itemEmp.ID = listTemp[0].EmployeeID;
                            itemEmp.Name = listTemp[0].EmployeeName;
                            returnValue.Add(itemEmp);
                            //删除已存在的记录
                            foreach (ClassCourse item in listClassCourse.Where((p) => { return p.EmployeeID == empID; }).ToList())
                            {
                                // All of this teacher's schedule rows are dropped so the course,
                                // class and grade steps cannot list them again.
                                listClassCourse.Remove(item);
                            }
                            var listItem = listEmp.Where((p) => { return p.ID == empID; }).ToList();
                            if (listItem.Count > 0)
                            {
                                // Removing the employee entry keeps the final AddRange from adding
                                // the teacher a second time.
                                listEmp.Remove(listItem[0]);
                            }
                        }
                        else
                        {
                            //教师信息
                            listTemp = listEmp.Where((p) => { return p.ID == empID; })
                                                .Select((p) => { return new { EmployeeID = p.ID, EmployeeName = p.Name }; })
                                                .ToList();
                            if (listTemp.Count > 0)
                            {
                                // With no schedule row, the teacher comes from the employee table.
                                // If the ID matches neither table, nothing is added for the
                                // current teacher.
                                itemEmp = new Employee();
                                itemEmp.ID = listTemp[0].EmployeeID;
                                itemEmp.Name = listTemp[0].EmployeeName;
                                returnValue.Add(itemEmp);
                                var listItem = listEmp.Where((p) => { return p.ID == empID; }).ToList();
                                if (listItem.Count > 0)
                                {
                                    listEmp.Remove(listItem[0]);
                                }
                            }
                        }
                    }
                    //按设置排列-PublicCourseID
                    if (!string.IsNullOrEmpty(courseID))
                    {
                        //班级课表：班级对应的教师列表
                        List<Employee> listItemEmp = null;
                        // Distinct on the anonymous type compares ID and name by value, so several
                        // schedule rows for one teacher collapse into one entry.
                        var listTemp = listClassCourse.Where((p) => { return p.PublicCourseID == courseID; })
                                            .Select((p) => { return new { EmployeeID = p.EmployeeID, EmployeeName = p.EmployeeName }; })
                                            .Distinct().ToList();
                        foreach (var item in listTemp)
                        {
                            itemEmp = new Employee();
                            itemEmp.ID = item.EmployeeID;
                            itemEmp.Name = item.EmployeeName;
                            // Each teacher of the current course is appended in schedule order;
                            // their other rows are removed below so the next steps skip them.
                            returnValue.Add(itemEmp);
                            //删除已存在的记录
                            foreach (ClassCourse ctItem in listClassCourse.Where((p) => { return p.EmployeeID == item.EmployeeID; }).ToList())
                            {
                                listClassCourse.Remove(ctItem);
                            }
                            listItemEmp = listEmp.Where((p) => { return p.ID == item.EmployeeID; }).ToList();
                            if (listItemEmp.Count > 0)
                            {
                                listEmp.Remove(listItemEmp[0]);
                            }
                        }
                    }
                    // Teachers linked to ClassAdjustID are handled the same way as course teachers
                    // and come after them.
                    string classID = CurrentTerminalInfo.AttendClassInfo.ClassAdjustID;
                    if (!string.IsNullOrEmpty(classID))
                    {
                        //班级课表：班级临时上课的教师
                        List<Employee> listItemEmp = null;
                        var listTemp = listClassCourse.Where((p) => { return p.ClassAdjustID == classID; })
                                            .Select((p) => { return new { EmployeeID = p.EmployeeID, EmployeeName = p.EmployeeName }; })
                                            .Distinct().ToList();
                        foreach (var item in listTemp)
                        {
                            itemEmp = new Employee();
                            itemEmp.ID = item.EmployeeID;
                            itemEmp.Name = item.EmployeeName;
                            returnValue.Add(itemEmp);
                            //删除已存在的记录
                            foreach (ClassCourse ctItem in listClassCourse.Where((p) => { return p.EmployeeID == item.EmployeeID; }).ToList())
                            {
                                listClassCourse.Remove(ctItem);
                            }
                            listItemEmp = listEmp.Where((p) => { return p.ID == item.EmployeeID; }).ToList();
                            if (listItemEmp.Count > 0)
                            {
                                listEmp.Remove(listItemEmp[0]);
                            }
                        }
                    }
                    //按设置排列-GradeID 用于科目
                    string gradeID = CurrentTerminalInfo.AttendClassInfo.GradeID;
                    // Grade rows are walked one by one. FindAll skips teachers already in the
                    // result, so a teacher with several rows in the grade is added only once.
                    if (!string.IsNullOrEmpty(gradeID))
                    {
                        //班级课表
                        List<Employee> listItemEmp = null;
                        foreach (ClassCourse item in listClassCourse.Where((p) => { return p.GradeID == gradeID; }).ToList())
                        {
                            if (returnValue.FindAll((x) => { return x.ID == item.EmployeeID; }).Count == 0)
                            {
                                itemEmp = new Employee();
                                itemEmp.ID = item.EmployeeID;
                                itemEmp.Name = item.EmployeeName;
                                returnValue.Add(itemEmp);
                            }
                            //删除已存在的记录
                            listClassCourse.Remove(item);
                            listItemEmp = listEmp.Where((p) => { return p.ID == item.EmployeeID; }).ToList();
                            if (listItemEmp.Count > 0)
                            {
                                listEmp.Remove(listItemEmp[0]);
                            }
                        }
                    }
                    //按设置排列-EmployeeID 补足其他教师信息
                    returnValue.AddRange(listEmp);
                }
            }
            catch (Exception ex)
            {
                // If a step throws, the teachers collected so far are still returned and shown.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// The previous mark is cleared through the index in the list Tag, where "" means no
        /// selection. The clicked row is then marked and its index becomes the new selection.
        /// </summary>
        private void TeacherItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (llboxTeacher.Tag != null && !string.IsNullOrEmpty(llboxTeacher.Tag.ToString()))
            {
                ((llboxTeacher.Items[(Convert.ToInt32(llboxTeacher.Tag.ToString()))]).Controls[0] as DuiPictureBox).BackgroundImage = Properties.Resources.n_b12;
            }
            ((sender as DuiBaseControl).Controls[0] as DuiPictureBox).BackgroundImage = Properties.Resources.n_b11;
            llboxTeacher.Tag = (sender as DuiBaseControl).Tag;
        }

        /// <summary>
        /// Gives a light grey hover background; the course rows use this handler too.
        /// </summary>
        private void TeacherItem_MouseEnter(object sender, EventArgs e)
        {
            (sender as DuiBaseControl).BackColor = Color.FromArgb(240, 240, 240);
        }

        private void TeacherItem_MouseLeave(object sender, EventArgs e)
        {
            (sender as DuiBaseControl).BackColor = Color.Empty;
        }

        /// <summary>
        /// Runs on the UI thread and rebuilds the teacher rows from the cache with the new filter.
        /// The "" argument is ignored.
        /// </summary>
        private void txtTeacherName_TextChanged(object sender, EventArgs e)
        {
            BindTeacherView("");
        }

        /// <summary>
        /// 绑定课程列表
        /// </summary>
        private void BindCourseView(object param)
        {
            // Same marshalling as BindTeacherView: pool-thread calls re-post to the UI thread and
            // return.
            if (llboxCourse.InvokeRequired)
            {
                LoadControlDataCallBack d = new LoadControlDataCallBack(BindCourseView);
                this.BeginInvoke(d, new object[] { param });
                return;
            }
            llboxCourse.Items.Clear();
            // The current lesson's CourseID is preselected. Unlike the teacher list, there is no
            // fallback, so a rest period with no CourseID starts with no course chosen.
            string value = CurrentTerminalInfo.AttendClassInfo.CourseID;
            string filterContent = txtCourseName.Text.Trim();
            bool isFilter = filterContent.Length > 0;
            if (AllCourseList == null)
            {
                // Loaded once; the course rows are rebuilt from this cache on every filter change.
                AllCourseList = GetCourseList();
            }
            DuiLabel lbl = null;
            DuiPictureBox pic = null;
            DuiBaseControl item = null;
            llboxCourse.Tag = "";
            int s = 0;
            foreach (PublicCourse model in AllCourseList)
            {
                if (string.IsNullOrEmpty(model.CourseName))
                {
                    model.CourseName = "";
                }
                // The course filter checks only CourseName, with the same case-sensitive substring
                // match.
                if (!isFilter || model.CourseName.Contains(filterContent))
                {
                    //子项
                    item = new DuiBaseControl();
                    item.Size = new Size(llboxCourse.Width, 36);
                    item.MouseClick += new EventHandler<DuiMouseEventArgs>(CourseItem_MouseClick);
                    // The course rows reuse the teacher hover handlers because they only change
                    // the row colour.
                    item.MouseEnter += new EventHandler(TeacherItem_MouseEnter);
                    item.MouseLeave += new EventHandler(TeacherItem_MouseLeave);
                    item.Tag = s;
                    //选中图标
                    pic = new DuiPictureBox();
                    pic.Size = new Size(14, 14);
                    pic.Location = new Point(25, 12);
                    // Marks the preselected course and stores its shown-row index in the list Tag,
                    // the same way as for teachers.
                    if (value == model.ID)
                    {
                        pic.BackgroundImage = Properties.Resources.n_b11;
                        llboxCourse.Tag = s;
                    }
                    else
                    {
                        pic.BackgroundImage = Properties.Resources.n_b12;
                    }
                    // As with teachers, picture then label: CourseItem_MouseClick uses Controls[0]
                    // and GetCourseByIndex uses Controls[1].
                    item.Controls.Add(pic);
                    //名称
                    lbl = new DuiLabel();
                    lbl.Size = new Size(180, 28);
                    lbl.Text = model.CourseName;
                    lbl.Tag = model.ID;
                    lbl.Location = new Point(50, 5);
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    lbl.Font = new Font("微软雅黑", 10F);
                    lbl.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(lbl);
                    llboxCourse.Items.Add(item);
                    s++;
                }
            }
            llboxCourse.RefreshList();
        }

        /// <summary>
        /// 获取有排课的课程
        /// </summary>
        private List<PublicCourse> GetCourseList()
        {
            // Returns all courses with the current one moved to the front and the rest in their
            // original order; for example, [A, B, C] with current B gives [B, A, C].
            List<PublicCourse> returnValue = new List<PublicCourse>();
            string courseID = CurrentTerminalInfo.AttendClassInfo.CourseID;
            IPublicCourseService service = new PublicCourseService();
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = helper.GetSQLiteConnection();
            try
            {
                conn.Open();
                returnValue = service.GetAllList(helper, conn);
                //指定课程
                if (!string.IsNullOrEmpty(courseID))
                {
                    // If the current course ID is not in the list, the order is left unchanged.
                    List<PublicCourse> listCourse = returnValue.Where((p) => { return p.ID == courseID; }).ToList();
                    if (listCourse.Count > 0)
                    {
                        returnValue.Remove(listCourse[0]);
                        returnValue.Insert(0, listCourse[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // If GetAllList throws, the initial empty list is returned and the course box
                // stays empty.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Same selection logic as TeacherItem_MouseClick, applied to the course rows and their
        /// Tag.
        /// </summary>
        private void CourseItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (llboxCourse.Tag != null && !string.IsNullOrEmpty(llboxCourse.Tag.ToString()))
            {
                ((llboxCourse.Items[(Convert.ToInt32(llboxCourse.Tag.ToString()))]).Controls[0] as DuiPictureBox).BackgroundImage = Properties.Resources.n_b12;
            }
            ((sender as DuiBaseControl).Controls[0] as DuiPictureBox).BackgroundImage = Properties.Resources.n_b11;
            llboxCourse.Tag = (sender as DuiBaseControl).Tag;
        }

        /// <summary>
        /// Refilters the course rows from the cache. As with teachers, this resets the pick to the
        /// current course or to nothing.
        /// </summary>
        private void txtCourseName_TextChanged(object sender, EventArgs e)
        {
            BindCourseView("");
        }

        #region 按钮

        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // Closing discards any selection; nothing is saved.
            this.Close();
        }

        /// <summary>
        /// Checks run in this order: the lesson is unchanged since opening, a course record exists
        /// unless in 课间休息, a teacher is chosen, and a course is chosen. Only then are the rows read
        /// and the change confirmed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //上课节次判断
            if (CourseIndex != CurrentTerminalInfo.AttendClassInfo.CourseIndex)
            {
                // CourseIndex was captured at load, so if the lesson changes while the dialog is
                // open, the save is refused and the dialog must be reopened.
                Tools.StandardWarningMessage("上课信息已过期，请重新打开！", "提示");
                return;
            }
            // The course record ID is handed on to AdjustCourseRecord. It may be empty only while
            // the class is in 课间休息 status.
            string value = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;
            //课间休息(没有上课记录)
            if (string.IsNullOrEmpty(value) && CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus != ClassNodeStatus.课间休息)
            {
                Tools.StandardWarningMessage("上课信息已过期，请重新打开！", "提示");
                return;
            }
            //选择教师
            if (llboxTeacher.Tag == null || string.IsNullOrEmpty(llboxTeacher.Tag.ToString()))
            {
                Tools.StandardWarningMessage("请选择代课老师！", "提示");
                return;
            }
            //选择课程
            if (llboxCourse.Tag == null || string.IsNullOrEmpty(llboxCourse.Tag.ToString()))
            {
                Tools.StandardWarningMessage("请选择代课课程！", "提示");
                return;
            }
            try
            {
                //保存数据
                int teacher = Convert.ToInt32(llboxTeacher.Tag.ToString());
                int course = Convert.ToInt32(llboxCourse.Tag.ToString());
                // A null from either lookup makes the ID comparison below throw, and the catch
                // turns that into the save-failed message.
                Employee teacherModel = GetTeacherByIndex(teacher);
                PublicCourse courseModel = GetCourseByIndex(course);
                //判断选择的信息是否没改
                if (CurrentTerminalInfo.AttendClassInfo.EmployeeID == teacherModel.ID && CurrentTerminalInfo.AttendClassInfo.CourseID == courseModel.ID)
                {
                    this.Close();
                    return;
                }
                //提示
                if (!Tools.StandardConfirmMessage("确定第" + CourseIndex + "节由" + teacherModel.Name + "老师代课" + courseModel.CourseName + "吗？"))
                {
                    return;
                }
                // The current ClassCourse gets the live lesson index and the chosen teacher and
                // course before being passed on.
                ClassCourse modelCC = CurrentTerminalInfo.GetCurrentClassCourse();
                modelCC.CourseIndex = CurrentTerminalInfo.AttendClassInfo.CourseIndex;
                modelCC.EmployeeID = teacherModel.ID;
                modelCC.EmployeeName = teacherModel.Name;
                modelCC.PublicCourseID = courseModel.ID;
                modelCC.CourseName = courseModel.CourseName;
                // AdjustCourseRecord is called with 1, the edited record and the course record ID.
                // The dialog closes only when it returns true; false shows the error and stays
                // open.
                if (FrmMenu.AdjustCourseRecord(1, modelCC, value))
                {
                    this.Close();
                }
                else
                {
                    Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from index parsing, row lookup, or AdjustCourseRecord end here: they
                // are logged and reported as a failed save.
                CommonMethod.WriteLogErr(ex.Message);
                Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
            }
        }

        /// <summary>
        /// 获取当前教师信息
        /// </summary>
        private Employee GetTeacherByIndex(int index)
        {
            // Builds a new Employee holding only ID and Name, taken from the row's label. An
            // out-of-range index or an unexpected control layout is logged and gives null.
            Employee returnValue = null;
            try
            {
                DuiLabel lbl = llboxTeacher.Items[index].Controls[1] as DuiLabel;
                returnValue = new Employee();
                returnValue.ID = (lbl.Tag).ToString();
                returnValue.Name = lbl.Text;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 获取当前课程信息
        /// </summary>
        private PublicCourse GetCourseByIndex(int index)
        {
            // Same as GetTeacherByIndex for courses: a new PublicCourse with only ID and
            // CourseName, or null on any failure.
            PublicCourse returnValue = null;
            try
            {
                DuiLabel lbl = (llboxCourse.Items[index].Controls[1] as DuiLabel);
                returnValue = new PublicCourse();
                returnValue.ID = (lbl.Tag).ToString();
                returnValue.CourseName = lbl.Text;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return returnValue;
        }
        #endregion
    }
}
