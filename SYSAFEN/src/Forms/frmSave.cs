/*
 * Binds this computer to one classroom (tab 0) or one teacher (tab 1) and records that binding on
 * the server and in the local SQLite database. On load, worker threads read the auto-upgrade
 * setting and the terminal's current binding, then the UI thread builds the list for the chosen
 * tab. Room and teacher lists are fetched once, cached in AllRoomList and AllTeacherList, and
 * filtered by search text. The chosen row's ID lives in btnSave.Tag, which list building, clicks,
 * validation and GetSaveInfo all read or reset. Saving validates on the UI thread, then a pool
 * thread writes the server record, the local record, parameters and upgrade record, moves the data
 * files, and closes this form and FrmSchool with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SYSAFEN.Properties;
using LayeredSkin;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using LayeredSkin.Forms;
using VelnoRo;
using VelnoRo.Model;
using ICSharpCode.SharpZipLib.Zip;
using VelnoRo.ServerDB;
using VelnoRo.LocalDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// Installer step whose DialogResult, mirrored onto FrmSchool, reports the outcome: OK after a
    /// completed binding, Retry after going back, Cancel when abandoned.
    /// </summary>
    public class frmSave : LayeredForm
    {
        /// <summary>
        /// Previous step form. It is shown again on back, and it is closed with this form's result
        /// when this form saves or cancels. Every close path checks it for null.
        /// </summary>
        frmPosition FrmSchool;
        /// <summary>
        /// Lets methods that take one object argument re-post themselves onto the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void InstallDelegate(object param);
        private string SchoolID;
        /// <summary>
        /// Local terminal record ID, copied from CurrentTerminalInfo at load and empty when none
        /// exists. It decides whether the current binding is looked up and whether the server
        /// record is updated or replaced.
        /// </summary>
        private string TermID;
        /// <summary>
        /// Room the server reports as this terminal's current binding, or empty. Used to mark and
        /// front the current row and to decide whether course records are invalidated on save.
        /// </summary>
        private string SelRoomID;
        /// <summary>
        /// Teacher counterpart of SelRoomID. When it is non-empty, the form opens on the teacher
        /// tab.
        /// </summary>
        private string SelEmployeeID;
        private string SchoolCode;
        /// <summary>
        /// Null means the server call failed, which shows the cannot-connect text; an empty list
        /// means the school has no rooms. Entries are changed in place when marked current or
        /// unbound.
        /// </summary>
        private List<InstallInfo> AllRoomList;
        /// <summary>
        /// Same null and empty meaning as AllRoomList. It may be filled by the background prefetch
        /// in BindTeacherList or by BindTeacher, whichever runs first.
        /// </summary>
        private List<InstallInfo> AllTeacherList;
        /// <summary>
        /// Set just before SaveInstall is queued and cleared in its finally block, so clicks on the
        /// save button during a running save are ignored.
        /// </summary>
        private bool IsSubmit = false;

        /// <summary>
        /// Only stores values. Nothing is loaded until the Load event queues the background work.
        /// </summary>
        public frmSave(string paramSchoolID, string paramSchoolCode, frmPosition myFrmPosition)
        {
            SchoolID = paramSchoolID;
            SchoolCode = paramSchoolCode;
            FrmSchool = myFrmPosition;
            InitializeComponent();
        }

        /// <summary>
        /// 初始化该窗口显示的数据
        /// </summary>
        public void LoadControlData(object param)
        {
            // Runs on a thread-pool worker queued by frmSave_Load, so the server lookup does not
            // block the form.
            try
            {
                MainHttpClient mainClient = new MainHttpClient();
                // Must finish before the tab is chosen, because the choice depends on
                // SelEmployeeID, which this call sets.
                GetTermInfoByID(mainClient);  
                // Invoke blocks this worker until the UI thread has picked the tab and built its
                // list.
                this.Invoke(new Action(() =>
                {
                    if (!string.IsNullOrEmpty(SelEmployeeID))
                    {
                        this.ltabControl.SelectedIndex = 1;
                    }
                    else
                    {
                        this.ltabControl.SelectedIndex = 0;
                    }
                    // Called directly so the chosen tab's list is always built, whether or not the
                    // assignment above raised the change event.
                    ltabControl_SelectedIndexChanged(this.ltabControl, EventArgs.Empty);
                }));

                //加载教师数据
                ThreadPool.QueueUserWorkItem(BindTeacherList);
            }
            catch (Exception ex)
            {
                // Failures are only logged. The form stays usable with whatever lists were built.
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        /// <summary>
        /// 根据当前终端任课ID，获取相关信息
        /// </summary>
        private void GetTermInfoByID(MainHttpClient mainClient)
        {
            // Both values are reset first, so a failed, empty or foreign-school lookup leaves no
            // row marked as current.
            SelRoomID = "";
            SelEmployeeID = "";

            // Only a terminal that already has a local record can have a current binding to look
            // up.
            if (!string.IsNullOrEmpty(TermID))
            {
                ITerminalService termService = new TerminalService(mainClient);
                List<vGradeClass> termList = termService.GetGradeAndClassByTermID(TermID);
                // Only the first row is used, and only when it belongs to this school. A terminal
                // registered under another school therefore starts with nothing preselected.
                if (termList != null && termList.Count > 0 && termList[0].SchoolID==SchoolID)
                {
                    SelRoomID = string.IsNullOrEmpty(termList[0].ClassRoomID) ? "" : termList[0].ClassRoomID;
                    SelEmployeeID = string.IsNullOrEmpty(termList[0].EmployeeID) ? "" : termList[0].EmployeeID;
                }
            }
        }

        /// <summary>
        /// 加载安装配置信息
        /// </summary>
        private void LoadParamSetDelegate(object param)
        {
            // First runs on a worker thread. There InvokeRequired is true, so it re-posts itself
            // to the UI thread, which reads the value again with its own connection and then sets
            // the toggle.
            IParamSetService paramSetService = new ParamSetService();
            SQLiteHelper sqlHelper = new SQLiteHelper();
            SQLiteConnection conn = sqlHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                string autoUpgrade = paramSetService.GetParamValueByName(sqlHelper, conn, BasicParam.AutoUpgrade_Field_Name);

                // The value read above is discarded on the worker pass; only the UI-thread pass
                // applies it.
                if (this.InvokeRequired)
                {
                    InstallDelegate update = new InstallDelegate(LoadParamSetDelegate);
                    this.BeginInvoke(update, new object[] { param });
                }
                else
                {
                    // Any value other than "0", including a missing one, turns auto-upgrade on.
                    // The Tag "1" or "0" set here is what GetSaveInfo reads later.
                    if (autoUpgrade != "0")
                    {
                        lpnlAutoUp.DUIControls[0].BackgroundImage = Resources.n_b29;
                        lpnlAutoUp.Tag = "1";
                    }
                    else
                    {
                        lpnlAutoUp.DUIControls[0].BackgroundImage = Resources.n_b28;
                        lpnlAutoUp.Tag = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                // Runs on both passes. On the worker pass, BeginInvoke has only queued the UI
                // pass, so the connection closes before that pass opens its own.
                conn.Close();
                conn = null;
            }
        }
        /// <summary>
        /// 绑定教室列表
        /// </summary>
        private void BindClass(object param)
        {
            // Called from the UI thread on tab change and search, and from LoadControlData through
            // Invoke. This re-post covers any other thread.
            if (this.llboxClassRoom.InvokeRequired)
            {
                InstallDelegate install = new InstallDelegate(BindClass);
                this.BeginInvoke(install, new object[] { param });
            }
            else
            {
                // Refetched when null or empty, so a school with no rooms triggers another server
                // call on every rebuild and every search keystroke.
                if (AllRoomList == null || AllRoomList.Count == 0)
                {
                    AllRoomList = GetRoomList();
                }

                // Clears any earlier selection, so a user's pick is lost whenever the list is
                // rebuilt. Only the current-binding row, if shown, sets it again below.
                this.btnSave.Tag = "";
                llboxClassRoom.Items.Clear();
                if (AllRoomList != null && AllRoomList.Count > 0)
                {
                    string classRoomId = string.IsNullOrEmpty(SelRoomID) ? "" : SelRoomID;
                    // An empty keyword shows every room; any other keyword filters rows.
                    string keyWord = param.ToString();
                    bool isSearch = keyWord.Length > 0;

                    DuiLabel label = null;
                    DuiPictureBox pictBox = null;
                    DuiBaseControl duiControl = null;
                    foreach (InstallInfo info in AllRoomList)
                    {
                        // A row must contain the keyword in both Text and Name; the match is
                        // case-sensitive. Text differs from Name only on the current row, where it
                        // carries a suffix. For example, keyword "3" keeps "3班" and drops "4班".
                        if (isSearch && !info.Text.Contains(keyWord))
                        {
                            continue;
                        }
                        // A null name becomes empty, so the Contains check below cannot throw.
                        // Such rows then drop out of any non-empty search.
                        if (string.IsNullOrEmpty(info.Name))
                            info.Name = "";
                        if (isSearch && !info.Name.Contains(keyWord))
                        {
                            continue;
                        }

                        duiControl = new DuiBaseControl();
                        duiControl.Size = new Size(llboxClassRoom.Width, 36);
                        duiControl.MouseClick += new EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);
                        duiControl.MouseEnter += new EventHandler(RoomItem_MouseEnter);
                        duiControl.MouseLeave += new EventHandler(RoomItem_MouseLeave);
                        // The room ID carried in Tag is what RoomItem_MouseClick copies into
                        // btnSave.Tag and what ConfirmUnbound matches rows against.
                        duiControl.Tag = info.ID;

                        pictBox = new DuiPictureBox();
                        pictBox.Size = new Size(14, 14);
                        pictBox.Location = new Point(25, 12);
                        // On the bound room, the text gets a "(current)" suffix. TCount is set to
                        // -1 so CheckSave never asks to unbind the device's own binding, and
                        // btnSave.Tag preselects the row. These changes stay in the cached list.
                        if (info.ID == classRoomId)
                        {
                            info.Text = info.Name + "(当前)";
                            info.TCount = -1;
                            pictBox.BackgroundImage = Resources.n_b11;
                            btnSave.Tag = info.ID;
                        }
                        else
                        {
                            pictBox.BackgroundImage = Resources.n_b12;
                        }
                        // The picture must stay Controls[0] and the label Controls[1].
                        // RoomItem_MouseClick and ConfirmUnbound reach them by those indexes.
                        duiControl.Controls.Add(pictBox);

                        label = new DuiLabel();
                        label.Size = new Size(180, 28);
                        label.Text = info.Text;
                        label.Location = new Point(50, 5);
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        label.Font = new Font("微软雅黑", 10);
                        label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        duiControl.Controls.Add(label);

                        llboxClassRoom.Items.Add(duiControl);
                    }
                }
                else
                {
                    // Placeholder row with no Tag and no click handler, shown when there is
                    // nothing to select.
                    DuiLabel label = new DuiLabel();
                    label.Size = new Size(180, 200);
                    // A null list means the request failed ("cannot connect to server"); an empty
                    // one means no rooms were found.
                    label.Text = AllRoomList == null ? "无法连接至服务器" : "没有找到学校教室";
                    label.Location = new Point(60, 120);
                    label.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    label.ForeColor = Color.Silver;
                    llboxClassRoom.Items.Add(label);
                }
                llboxClassRoom.RefreshList();
            }
        }

        /// <summary>
        /// 获取该学校所有教室
        /// </summary>
        private List<InstallInfo> GetRoomList()
        {
            // Stays null when the server returns null, which BindClass shows as a connection
            // failure rather than an empty school.
            List<InstallInfo> myList = null;

            ClassAdjustService classService = new ClassAdjustService(new MainHttpClient());
            List<vClassList> roomList = classService.GetSchoolRoomList(SchoolID); //获取有进行中课程的教室信息

            if (roomList != null)
            {
                myList = new List<InstallInfo>();
                InstallInfo info;
                foreach (vClassList info2 in roomList)
                {
                    // Name and Text both start as the room name. TCount feeds the unbind prompt in
                    // CheckSave, and Type picks the room type in GetSaveInfo.
                    info = new InstallInfo(info2.RoomID, info2.ClassRoomName, info2.ClassRoomName, info2.TCount, info2.Type);

                    // Moves the currently bound room to the top. For example, rooms A, B, C with
                    // SelRoomID = C are listed C, A, B.
                    if (info2.RoomID == SelRoomID)
                    {
                        myList.Insert(0, info);
                    }
                    else
                    {
                        myList.Add(info);
                    }
                }
            }
            return myList;
        }

        /// <summary>
        /// Hover highlight, shared by room and teacher rows.
        /// </summary>
        private void RoomItem_MouseEnter(object sender, EventArgs e)
        {
            DuiBaseControl control = (DuiBaseControl)sender;
            control.BackColor = Color.FromArgb(240, 240, 240);
        }
        /// <summary>
        /// Clears the hover colour back to the list's own background.
        /// </summary>
        private void RoomItem_MouseLeave(object sender, EventArgs e)
        {
            DuiBaseControl control = (DuiBaseControl)sender;
            control.BackColor = Color.Empty;
        }
        /// <summary>
        /// Shared click handler for room and teacher rows, so exactly one row in the visible tab
        /// carries the selected marker.
        /// </summary>
        private void RoomItem_MouseClick(object sender, EventArgs e)
        {
            // Un-marks the previously selected row by matching its Tag against btnSave.Tag,
            // searching only the list of the active tab.
            if (this.btnSave.Tag != null && !string.IsNullOrEmpty(this.btnSave.Tag.ToString()))
            {
                string tag = this.btnSave.Tag.ToString();
                if (this.ltabControl.SelectedIndex == 0)
                {
                    for (int i = 0; i < llboxClassRoom.Items.Count; i++)
                    {
                        if (llboxClassRoom.Items[i].Tag.ToString() == tag)
                        {
                            ((DuiPictureBox)llboxClassRoom.Items[i].Controls[0]).BackgroundImage = Resources.n_b12;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < llboxTeacher.Items.Count; i++)
                    {
                        if (llboxTeacher.Items[i].Tag.ToString() == tag)
                        {
                            ((DuiPictureBox)llboxTeacher.Items[i].Controls[0]).BackgroundImage = Resources.n_b12;
                            break;
                        }
                    }
                }
            }

            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = Resources.n_b11;
            // The selection is kept only as an ID string in btnSave.Tag. CheckSave and GetSaveInfo
            // resolve it back through GetInfoByID.
            this.btnSave.Tag = ((DuiBaseControl)sender).Tag;
        }

        /// <summary>
        /// 绑定教师列表
        /// </summary>
        private void BindTeacher(object param)
        {
            // Mirrors BindClass for teachers, with the same Controls order and the same
            // current-row marking.
            if (this.llboxTeacher.InvokeRequired)
            {
                InstallDelegate update = new InstallDelegate(BindTeacher);
                this.BeginInvoke(update, new object[] { param });
            }
            else
            {
                // The list is cleared before the selection reset, so a rebuild after search or tab
                // change drops any earlier pick.
                llboxTeacher.Items.Clear();
                this.btnSave.Tag = "";
                // Unlike rooms, only a null list is refetched, so an empty teacher list is kept
                // until the form closes.
                if (AllTeacherList == null)
                {
                    AllTeacherList = GetTeacherList();
                }
                if (AllTeacherList != null && AllTeacherList.Count > 0)
                {
                    string employeeId = string.IsNullOrEmpty(SelEmployeeID) ? "" : SelEmployeeID;
                    // An empty keyword shows every teacher.
                    string keyWord = param.ToString();
                    bool isSearch = keyWord.Length > 0;

                    DuiLabel label = null;
                    DuiPictureBox pictBox = null;
                    DuiBaseControl duiControl = null;
                    foreach (InstallInfo info in AllTeacherList)
                    {
                        // Both Text and Name must contain the keyword, the same rule used for
                        // rooms.
                        if (isSearch && !info.Text.Contains(keyWord))
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(info.Name))
                            info.Name = "";
                        if (isSearch && !info.Name.Contains(keyWord))
                        {
                            continue;
                        }

                        duiControl = new DuiBaseControl();
                        duiControl.Size = new Size(llboxTeacher.Width, 36);
                        duiControl.MouseClick += new EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);
                        duiControl.MouseEnter += new EventHandler(RoomItem_MouseEnter);
                        duiControl.MouseLeave += new EventHandler(RoomItem_MouseLeave);
                        duiControl.Tag = info.ID;

                        pictBox = new DuiPictureBox();
                        pictBox.Size = new Size(14, 14);
                        pictBox.Location = new Point(25, 12);
                        // The currently bound teacher gets the "(current)" suffix, TCount -1 and
                        // the preselection, exactly as the bound room does.
                        if (info.ID == employeeId)
                        {
                            info.Text = info.Name + "(当前)";
                            info.TCount = -1;
                            pictBox.BackgroundImage = Resources.n_b11;
                            btnSave.Tag = info.ID;
                        }
                        else
                        {
                            pictBox.BackgroundImage = Resources.n_b12;
                        }
                        duiControl.Controls.Add(pictBox);

                        label = new DuiLabel();
                        label.Size = new Size(180, 28);
                        label.Text = info.Text;
                        label.Location = new Point(50, 5);
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        label.Font = new Font("微软雅黑", 10);
                        label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        duiControl.Controls.Add(label);

                        llboxTeacher.Items.Add(duiControl);
                    }
                }
                else
                {
                    DuiLabel label = new DuiLabel();
                    label.Size = new Size(180, 200);
                    // A null list shows "cannot connect to server"; an empty one shows "no
                    // teachers found".
                    label.Text = AllTeacherList == null ? "无法连接至服务器" : "没有找到学校教师";
                    label.Location = new Point(60, 120);
                    label.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    label.ForeColor = Color.Silver;
                    llboxTeacher.Items.Add(label);
                } 
                llboxTeacher.RefreshList();
            }
        }
        /// <summary>
        /// 获取该学校所有教师
        /// </summary>
        private List<InstallInfo> GetTeacherList()
        {
            // Null is returned when the server returns null, so callers can tell a failed request
            // from an empty school.
            List<InstallInfo> myList = null;

            CourseViewService courseViewService = new CourseViewService(new MainHttpClient());

            // The second argument is passed as an empty string. The result rows carry employee ID,
            // name and TCount.
            List<vEmpInstall> teacherList = courseViewService.GetTeacherListBySchoolID(SchoolID, "");  //获取有进行中课程的教师信息
            if (teacherList != null)
            {
                myList = new List<InstallInfo>();
                InstallInfo info;
                foreach (vEmpInstall info2 in teacherList)
                {
                    // Teacher entries always get Type 0, because only rooms use Type.
                    info = new InstallInfo(info2.EmployeeID, info2.Name, info2.Name, info2.TCount, 0);
                    // The bound teacher is placed first, the same way the bound room is.
                    if (info2.EmployeeID == SelEmployeeID)
                    {
                        myList.Insert(0, info);
                    }
                    else
                    {
                        myList.Add(info);
                    }
                }
            }
            return myList;
        }

        /// <summary>
        /// Pool-thread prefetch. It only fills the shared field, which BindTeacher later reads on
        /// the UI thread.
        /// </summary>
        private void BindTeacherList(object param)
        {
            if (AllTeacherList == null)
            {
                Interlocked.CompareExchange(ref AllTeacherList, GetTeacherList(), null);
            }
        }
        #region 窗体事件
        private void frmSave_Load(object sender, EventArgs e)
        {
            lbtnClose.Cursor = Cursors.Hand;
            lbtnMin.Cursor = Cursors.Hand;
            // These button positions match the collapsed custom-install state, which is the 460
            // branch of lpnlCustom_Click.
            btnPrev.Location = new Point(207, 460);
            btnSave.Location = new Point(401, 460);

            // An empty TermID marks a first-time install. It skips the binding lookup and makes
            // the server save create a new record.
            if (!string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoID))
            {
                TermID = CurrentTerminalInfo.TerminalInfoID;
            }
            else
            {
                TermID = "";
            }

            // The settings read is queued before the list load. Both run on pool threads and touch
            // the UI only through Invoke or BeginInvoke.
            ThreadPool.QueueUserWorkItem(LoadParamSetDelegate);

            // For a terminal already of this room type, the teaching toggle starts at "0", which
            // GetSaveInfo maps back to the same room type.
            if (CurrentTerminalInfo.RoomType == RoomTypeEnum.TeachingAndOffice)  //备课机
            {
                lpnlTeach.DUIControls[0].BackgroundImage = Resources.n_b28;
                lpnlTeach.Tag = "0";
            }

            // The current storage location is the default. If the user keeps it, UpateSaveDataPath
            // sees the same folder and copies nothing.
            this.txtFilePath.Text = AppConfigHelper.Location;

            //加载窗口数据
            ThreadPool.QueueUserWorkItem(LoadControlData);
        }
        
        /// <summary>
        /// Hides this form instead of closing it and sets Retry, which frmSave_FormClosing leaves
        /// untouched.
        /// </summary>
        private void lbtnBack_Click(object sender, EventArgs e)
        {
            FrmSchool.Show();
            this.DialogResult = DialogResult.Retry;
            this.Hide();
        }

        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Cancels both forms. FormClosing then sees a result already set and does nothing more.
        /// </summary>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            if (FrmSchool != null)
            {
                FrmSchool.DialogResult = DialogResult.Cancel;
                FrmSchool.Close();
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A result of None means the form was closed without any of this form's buttons, for
        /// example from the system menu. That case is treated as cancel, and the previous step
        /// closes too.
        /// </summary>
        private void frmSave_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.None)
            {
                this.DialogResult = DialogResult.Cancel;
                if (FrmSchool != null)
                {
                    FrmSchool.DialogResult = DialogResult.Cancel;
                    FrmSchool.Close();
                }
            }
        }

        /// <summary>
        /// Bolds the active tab's font and shows the teaching toggle only on the teacher tab. It
        /// rebuilds the list with an empty keyword, which also clears btnSave.Tag, so a pick never
        /// carries across tabs.
        /// </summary>
        private void ltabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as LayeredTabControl).SelectedIndex == 0)
            {
                this.tabPage1.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
                this.tabPage2.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                this.lpnlTeach.Visible = false;
                BindClass("");
            }
            else
            {
                this.tabPage1.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                this.tabPage2.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
                this.lpnlTeach.Visible = true;
                BindTeacher("");
            }
        }
        #endregion

        #region 教室列表  

        /// <summary>
        /// Steps run in order: re-entry guard, validation (which may show the unbind dialog), MAC
        /// lookup, user confirmation, server reachability, building the save info, occupancy check,
        /// then background save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsSubmit)
                return;
            if (CheckSave() == false)
            {
                return;
            }
            
            // An empty MAC result is replaced with a fixed text, so both records always receive a
            // non-empty MAC value.
            var macAddress = CommonMethod.GetMacAddressBySendARP();
            if (string.IsNullOrEmpty(macAddress))
                macAddress = "no mac";

            // Confirms that after binding only the school administrator can change it. Declining
            // stops before any server call.
            if (!Tools.StandardConfirmMessage1("绑定后仅学校管理员可更改，     确定绑定？"))
            {
                return;
            }

            MainHttpClient mainClient = new MainHttpClient();
            // Connectivity is tested before any record is built, so an offline machine gets a
            // warning and nothing is written.
            if (!mainClient.IsConnLatest())
            {
                Tools.StandardWarningMessage("无法连接至服务器，请检查网络！", "提示");
                return;
            }

            InstallSaveInfo installInfo = GetSaveInfo();
            installInfo.MacAddress = macAddress;

            // For a terminal without TermID, the server is asked whether the chosen room or
            // teacher is already taken, and a true answer blocks the save. Existing terminals skip
            // this check.
            ITerminalService termService = new TerminalService(mainClient);

            //检查其他设备是否已占用
            if (string.IsNullOrEmpty(installInfo.TermID) && termService.GetTerminalInfoByOnly(installInfo.SchoolID, (int)installInfo.Categroy, installInfo.ClassRoomID,
                 installInfo.EmployeeID))
            {
                Tools.StandardWarningMessage("该设备已被占用，请刷新后重新选择！", "提示");
                return;
            }

            // Set on the UI thread before queueing, so a second click that arrives while
            // SaveInstall runs returns at the guard above.
            IsSubmit = true;
            ThreadPool.QueueUserWorkItem(SaveInstall, installInfo);
        }

        /// <summary>
        /// 保存验证
        /// </summary>
        private bool CheckSave()
        {
            // A null Tag counts as no selection.
            string tag = this.btnSave.Tag == null ? "" : this.btnSave.Tag.ToString();

            // Tab 1 validates a teacher and tab 0 a room. Each needs a non-empty Tag that resolves
            // to an entry in the cached list.
            if (this.ltabControl.SelectedIndex == 1)
            {
                if (string.IsNullOrEmpty(tag))
                {
                    Tools.StandardWarningMessage("请选择绑定教师！", "提示");
                    return false;
                }
                else
                {
                    InstallInfo info = GetInfoByID(tag, 1);
                    if (info == null)
                    {
                        Tools.StandardWarningMessage("请选择绑定教师！", "提示");
                        return false;
                    }
                    else
                    {
                        // A positive TCount from the server requires confirming through
                        // ConfirmUnbound. The current binding carries -1 and skips this step.
                        if (info.TCount > 0)
                        {
                            bool result = ConfirmUnbound(1, info.ID, "");
                            if (result == false)
                            {
                                return result;
                            }
                        }
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(tag))
                {
                    Tools.StandardWarningMessage("请选择绑定教室！", "提示");
                    return false;
                }
                else
                {
                    InstallInfo info = GetInfoByID(tag, 0);
                    if (info == null)
                    {
                        Tools.StandardWarningMessage("请选择绑定教室！", "提示");
                        return false;
                    }
                    else
                    {
                        // Room counterpart of the teacher check. If the dialog is declined,
                        // validation stops here.
                        if (info.TCount > 0)
                        {
                            bool result = ConfirmUnbound(0, "", info.ID);
                            if (result == false)
                            {
                                return result;
                            }
                        }
                    }
                } 
            }

            // When the path is empty and the folder panel is hidden, lpnlCustom_Click is called to
            // expand the custom section. While the panel is hidden its Tag is "0", so that call
            // always expands it and reveals the path box.
            if (this.txtFilePath.Text.Length == 0)
            {
                Tools.StandardWarningMessage("请选择文件保存路径！", "提示");
                if (lpnlFloder.Visible)
                {
                    this.txtFilePath.SelectionStart = this.txtFilePath.Text.Length;
                    this.txtFilePath.Focus();
                }
                else
                {
                    lpnlCustom_Click(this.lpnlCustom, EventArgs.Empty);
                }
                return false;
            }

            // Only the drive root is checked; the folder itself is created later by
            // UpateSaveDataPath. For example, "E:/SYSAFEN" becomes "E:\SYSAFEN" and "E:\" is checked,
            // while a bare "D" becomes "D:\". A rooted path without a drive (Mono's "/tmp/data")
            // gets no ":\": it becomes "\tmp\data" and its leading "\" is checked.
            var destFileName = txtFilePath.Text.Replace("/", "\\");
            destFileName = destFileName.IndexOf(":\\") == -1 && !Path.IsPathRooted(txtFilePath.Text) ? destFileName + ":\\" : destFileName;

            // The substring keeps everything up to and including ":\" (only the leading "\" when
            // there is none), so the existence check covers the root only.
            if (!Directory.Exists(destFileName.Substring(0, destFileName.IndexOf(":\\") + 2)))
            {
                Tools.StandardWarningMessage("文件路径无法保存，请检查！", "提示");
                if (lpnlFloder.Visible)
                {
                    this.txtFilePath.SelectionStart = this.txtFilePath.Text.Length;
                    this.txtFilePath.Focus();
                }
                else
                {
                    lpnlCustom_Click(this.lpnlCustom, EventArgs.Empty);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据id(type=0 是教室, type=1 是教师),获取教师或是教师信息
        /// </summary>
        private InstallInfo GetInfoByID(string id,int type)
        {
            // Type 0 searches rooms and any other value searches teachers. Returns the first entry
            // with that ID, or null when there is none.
            InstallInfo info = null;
            if (type == 0) 
            {
                List<InstallInfo> list = AllRoomList.Where(p => p.ID == id).ToList();
                if (list.Count > 0)
                {
                    info = list[0];
                }
            }
            else
            {
                List<InstallInfo> list = AllTeacherList.Where(p => p.ID == id).ToList();
                if (list.Count > 0)
                {
                    info = list[0];
                }
            }
            return info;
        }

        /// <summary>
        /// Converts the form state into the record SaveInstall uses. It repeats CheckSave's path
        /// normalisation, so the saved path matches the one that was validated.
        /// </summary>
        private InstallSaveInfo GetSaveInfo()
        {
            InstallSaveInfo info = new InstallSaveInfo();
            info.TermID = TermID;
            info.SchoolID = SchoolID;
            info.SchoolCode = SchoolCode;

            //文件存放路径
            var destFileName = txtFilePath.Text.Replace("/", "\\");
            destFileName = destFileName.IndexOf(":\\") == -1 && !Path.IsPathRooted(txtFilePath.Text) ? destFileName + ":\\" : destFileName;
            info.SavePath = destFileName;

            // Teacher binding: a teaching toggle of "0" gives 备课机, and anything else gives 文件传递机.
            // The room ID is cleared so only the employee ID identifies the binding.
            if (this.ltabControl.SelectedIndex == 1)
            {
                //任课老师
                if (lpnlTeach.Tag != null && lpnlTeach.Tag.ToString() == "0")  //绑定备课机
                {
                    info.RoomType = RoomTypeEnum.TeachingAndOffice;
                }
                else
                {
                    info.RoomType = RoomTypeEnum.Office;  //文件传递机
                }

                info.Categroy = ComputerTypeEnum.Move;
                info.EmployeeID = this.btnSave.Tag.ToString();
                info.ClassRoomID = "";
            }
            else
            {
                //绑定教室
                if (GetInfoByID(this.btnSave.Tag.ToString(), 0).Type == 1)  //教室类型
                {
                    // Type 1 from the server's room list maps to 小教室, and any other value to 大教室.
                    info.RoomType = RoomTypeEnum.MultiFunctionRoom;  //小教室
                }
                else
                {
                    info.RoomType = RoomTypeEnum.ClassRoom;
                }

                // Room binding clears the employee ID, mirroring the teacher branch.
                info.Categroy = ComputerTypeEnum.Fixed;
                info.ClassRoomID = this.btnSave.Tag.ToString();
                info.EmployeeID = "";
            }

            // The auto-upgrade Tag, set by LoadParamSetDelegate or lpnlAutoUp_Click, becomes 1 or
            // 0 for the parameter store.
            if (lpnlAutoUp.Tag.ToString() == "1")  //自动升级
            {
                info.AutoUpgrade = 1;
            }
            else
            {
                info.AutoUpgrade = 0;
            }
            return info;
        }

        /// <summary>
        /// 绑定时的确认信息
        /// </summary>
        public bool ConfirmUnbound(int category, string employeeID, string classRoomID)
        {
            // Only an OK result from frmConfirm counts as consent. On OK, the cached entry's
            // TCount is reset to 0 so a repeated save does not ask again, and the visible label is
            // updated in place without a list rebuild.
            frmConfirm install = new frmConfirm(SchoolID, category, employeeID, classRoomID);
            if (install.ShowDialog() == DialogResult.OK)
            {
                if (category==0)
                {
                    // The ID comes from CheckSave, which has already found it in this list.
                    InstallInfo info = AllRoomList.Find(p => p.ID == classRoomID);
                    info.TCount = 0;
                    info.Text = info.Name;

                    for (int i = 0; i < this.llboxClassRoom.Items.Count; i++)
                    {
                        if (this.llboxClassRoom.Items[i].Tag.ToString() == classRoomID)
                        {
                            ((DuiLabel)llboxClassRoom.Items[i].Controls[1]).Text = info.Name;
                            break;
                        }
                    }
                }
                else 
                {
                    // Teacher counterpart: resets the cached entry and then updates the matching
                    // row's label.
                    InstallInfo info = AllTeacherList.Find(p => p.ID == employeeID);
                    info.TCount = 0;
                    info.Text = info.Name;
                    for (int i = 0; i < this.llboxTeacher.Items.Count; i++)
                    {
                        if (this.llboxTeacher.Items[i].Tag.ToString() == employeeID)
                        {
                            ((DuiLabel)llboxTeacher.Items[i].Controls[1]).Text = info.Name;
                            break;
                        }
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void SaveInstall(object param)
        {
            // Runs on a pool thread with the info built on the UI thread. Until the final Invoke,
            // it touches the UI only through StandardErrorMessage.
            InstallSaveInfo installInfo = param as InstallSaveInfo;

            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            SQLiteService sqliteService = new SQLiteService();
            SystemParam syParam = new SystemParam();
            MainHttpClient mainClient = new MainHttpClient();
            try
            {
                // One connection serves the course-record update, the local terminal record and
                // the parameters; it is closed before the file moves.
                conn.Open();

                //如果做了更换班级或是教室就，先把当天在该设备上未补传的课程变为无效
                if (sqliteService.IsTerminalInstall(sqliteHelper, conn))
                { 
                    // For an installed terminal, unsent course records are invalidated when the
                    // binding changes. For example, moving from room R1 to R2 triggers it, and so
                    // does switching from a room to any teacher, because SelEmployeeID is then
                    // empty.
                    if ((installInfo.Categroy == ComputerTypeEnum.Move && SelEmployeeID != installInfo.EmployeeID) ||
                        (installInfo.Categroy != ComputerTypeEnum.Move && SelRoomID != installInfo.ClassRoomID))
                    {
                        CourseRecordService recordSev = new CourseRecordService();
                        recordSev.CourseRecordInvalid(sqliteHelper, conn);
                    }
                }

                // The host name, the client IP as reported by the server, and the program version
                // go into both the server and the local record.
                string hostName = CommonMethod.Get_HostName();
                BasicService basicService = new BasicService(mainClient);
                string ip = basicService.GetClientIPAddress();//获取连接的客户端IP

                string ver = CommonMethod.GetVersion();

                vTerminalResult result = SaveTerminalInfoByService(installInfo.TermID, installInfo.Categroy, installInfo.SchoolID, hostName, installInfo.MacAddress,
                    ip, ver, installInfo.ClassRoomID, installInfo.EmployeeID);
                // An empty ID means the server save failed; result.Message then holds any server
                // text.
                string id = result.ID;

                if (id.Length > 0)
                {
                    // The local record reuses the server's ID, so both stores name the terminal
                    // the same way.
                    id = SaveTerminalInfoByLocal(sqliteHelper, conn, id, installInfo.Categroy, installInfo.RoomType, installInfo.SchoolID, hostName, installInfo.MacAddress, ip, ver, installInfo.ClassRoomID, installInfo.EmployeeID, installInfo.SchoolCode);

                    if (id.Length > 0)
                    {
                        // Global terminal state is updated before parameters are saved and before
                        // the forms close, so later code sees the new binding.
                        CurrentTerminalInfo.SetTerminalInfo(id, installInfo.SchoolID, installInfo.Categroy, installInfo.ClassRoomID,
                            installInfo.EmployeeID, installInfo.MacAddress, installInfo.SchoolCode, installInfo.RoomType);
                        //保存参数设置
                        SaveParamSet(sqliteHelper, conn, installInfo.SchoolID, id, installInfo.AutoUpgrade.ToString());

                        // Closed and set to null here, so the finally block skips it and the
                        // database file is copied after this method's writes are done.
                        conn.Close();
                        conn = null;

                        UpateSaveDataPath(sqliteHelper, installInfo.SavePath);

                        // Invoke runs on the UI thread and sets OK on both forms before closing
                        // them, which frmSave_FormClosing then leaves alone.
                        this.Invoke(new Action(() =>
                        {
                            this.DialogResult = DialogResult.OK;

                            if (FrmSchool != null)
                            {
                                FrmSchool.DialogResult = DialogResult.OK;
                                FrmSchool.Close();
                            }
                            this.Close();
                        }));
                    }
                    else
                    {
                        CommonMethod.WriteLogErr("保存本地设备信息失败");
                        StandardErrorMessage("保存失败，本次操作无效！");
                    }
                }
                else
                {

                    // On server failure, the support phone number from local settings is appended,
                    // but only when the server returned a reason.
                    IParamSetService paramSetService = new ParamSetService();
                    string contactNo = syParam.GetContactUS(sqliteHelper, conn, paramSetService);
                    CommonMethod.WriteLogErr("保存服务器设备信息失败" + (result.Message.Length > 0 ? ",原因：" + result.Message : ""));

                    StandardErrorMessage("保存失败，本次操作无效！\n" + (result.Message.Length > 0 ? (result.Message + "\n客服电话:" + contactNo) : ""));
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown only as a generic failure message.
                CommonMethod.WriteLogErr(ex.Message);
                StandardErrorMessage("保存失败，本次操作无效！");
            }
            finally
            {
                // Null here means the success path has already closed the connection.
                if (conn != null)
                {
                    conn.Close();
                }
                // Cleared on every path, so the save button works again after a failure.
                IsSubmit = false;
            }
        }

        /// <summary>
        /// 错误提示窗体
        /// </summary>
        private void StandardErrorMessage(object message)
        {

            // Called from the save worker. BeginInvoke does not wait, so the worker's finally
            // block runs while the message box is still open.
            if (this.InvokeRequired)
            {
                InstallDelegate install = new InstallDelegate(StandardErrorMessage);
                this.BeginInvoke(install, new object[] { message });
            }
            else
            {
                Tools.StandardErrorMessage(message.ToString(), "错误");
                
            }
        }

        /// <summary>
        /// 保存本地的设备信息
        /// </summary>
        private string SaveTerminalInfoByLocal(SQLiteHelper sqliteHelper, SQLiteConnection conn, string termID,
            ComputerTypeEnum categroy, RoomTypeEnum roomType, string schoolID, string hostName, string mac, string ip, string version, string classRoomID,
            string employeeID, string schoolCode)
        {
            // Returns the saved terminal ID, or an empty string when the insert or the transaction
            // fails.
            string id = string.Empty;
            SQLiteTransaction tran = null;
            try
            {
                ITerminalInfoService service = new TerminalInfoService();
                ITerminalHardwareInfoService hardService = new TerminalHardwareInfoService();
                TerminalInfo termInfo = null;
                CommonMethod.WriteExecLog("old TerminalInfoID:" + termID);
                // If a local row with the server's ID exists, it keeps its creation data and gets
                // a modify date; otherwise a new row is created with that ID.
                if (!string.IsNullOrEmpty(termID))
                {
                    id = termID;
                    termInfo = service.GetTerminalInfoByID(sqliteHelper, conn, termID);
                    if (termInfo != null && termInfo.ID.Length > 0)
                    {
                        termInfo.ModifyDate = DateConvert.DateTimeNow;
                    }
                    else
                    {
                        termInfo = new TerminalInfo();
                        termInfo.ID = id;
                        termInfo.CreateDate = DateConvert.DateTimeNow;
                    }
                }
                else
                {
                    // Without an ID, a new GUID is used.
                    id = Guid.NewGuid().ToString();
                    termInfo = new TerminalInfo();
                    termInfo.ID = id;
                    termInfo.CreateDate = DateConvert.DateTimeNow;
                }
                termInfo.SchoolID = schoolID;
                termInfo.Name = hostName;
                termInfo.Mac = mac;
                termInfo.IP = ip;
                termInfo.Version = version;
                termInfo.Categroy =(int)categroy;
                termInfo.RoomType = (int)roomType;
                termInfo.ClassRoomID = classRoomID;
                termInfo.EmployeeID = employeeID;
                termInfo.SchoolCode = schoolCode;

                CommonMethod.WriteExecLog("SchoolID:" + SchoolID + ",Get_HostName:" + hostName + ",GetNetCardMAC:" + mac +
                    ",ClientIPAddress:" + ip + ",Version:" + version);


                // Clearing all terminal rows before adding one inside a transaction keeps a single
                // terminal row once the commit succeeds.
                tran = conn.BeginTransaction();

                service.ClearTerminalInfo(sqliteHelper, conn);

                // An empty result from AddTerminalInfo makes the method return an empty ID.
                if (service.AddTerminalInfo(sqliteHelper, conn, termInfo).Length == 0)
                {
                    id = string.Empty;
                }

                tran.Commit();
            }
            catch (Exception ex)
            {
                // Rolling back restores the rows that ClearTerminalInfo removed.
                id = string.Empty;
                CommonMethod.WriteLogErr(ex.Message);
                if (tran != null)
                {
                    tran.Rollback();
                }
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();
                }
            }
            return id;
        }

        /// <summary>
        /// 保存服务器的终端信息
        /// </summary>
        private vTerminalResult SaveTerminalInfoByService(string termID, ComputerTypeEnum category, string schoolID, string hostName, string mac, string ip, string version, string classRoomID, string employeeID)
        {
            string id = string.Empty;
            vTerminalResult result = new vTerminalResult();

            ITerminalService terminalService = new TerminalService((MainHttpClient)null);
            try
            {
                // Has three outcomes. It updates the server record when school, category, room and
                // employee all match. It deletes and re-adds under a new GUID when the record
                // exists but any of those differ. It adds under a new GUID when there is no TermID
                // or the server has no such record.
                bool isUpdate = false, isAdd = false;

                TerminalInfo termInfo = new TerminalInfo();
                if (!string.IsNullOrEmpty(termID)) //对于本地存在的终端，如果服务器换了机房或类型，就得直接新增
                {
                    id = termID;
                    termInfo = terminalService.GetTerminalByID(id);
                    if (termInfo != null && termInfo.ID.Length > 0)
                    {
                        // For example, terminal T bound to room R1 that is now saved for R2 fails
                        // this test. T is deleted and a new ID replaces it.
                        if (termInfo.SchoolID == schoolID && termInfo.Categroy == (int)category && termInfo.ClassRoomID == classRoomID && termInfo.EmployeeID == employeeID)
                        {
                            isUpdate = true;

                            termInfo.ModifyDate = DateConvert.DateTimeNow;
                        }
                        else  
                        {
                            isAdd = true;
                            id = Guid.NewGuid().ToString();
                            termInfo = new TerminalInfo();
                            termInfo.ID = id;
                            termInfo.CreateDate = DateConvert.DateTimeNow;
                        }
                    }
                    else
                    {
                        id = Guid.NewGuid().ToString();
                        termInfo = new TerminalInfo();
                        termInfo.ID = id;
                        termInfo.CreateDate = DateConvert.DateTimeNow;
                    }
                }
                else
                {
                    id = Guid.NewGuid().ToString();
                    termInfo = new TerminalInfo();
                    termInfo.ID = id;
                    termInfo.CreateDate = DateConvert.DateTimeNow;
                }
                termInfo.SchoolID = schoolID;
                termInfo.Categroy = (int)category;
                termInfo.Name = hostName;
                termInfo.Mac = mac;
                termInfo.IP = ip;
                termInfo.Version = version;
                termInfo.ClassRoomID = classRoomID;
                termInfo.EmployeeID = employeeID;

                string statu = string.Empty;
                string message = string.Empty;
                if (isAdd)  //先删除老的终端
                {
                    // The delete must return 1. Otherwise nothing is added, message stays empty,
                    // and the result has an empty ID and message.
                    statu = terminalService.DeleteTerminalInfo(termID) == 1 ? "" : "error";
                }
                if (statu.Length == 0)
                {
                    if (isUpdate)
                    {
                        CommonMethod.WriteExecLog("修改");
                        message = terminalService.UpdateTerminalInfo(termInfo);
                    }
                    else
                    {
                        CommonMethod.WriteExecLog("新增");
                        message= terminalService.AddTerminalInfo(termInfo);
                    }
                }

                result.ID = id;
                result.Message = "";
                // Only the exact reply "1" counts as success. Any other reply clears the ID and
                // becomes result.Message for the caller's error text.
                if (message.Length == 0 || message!="1")
                {
                    result.ID = "";
                    result.Message = message;
                }
            }
            catch (Exception ex)
            {
                // On an exception only the ID is cleared; the message keeps whatever value it
                // already had.
                id = string.Empty;
                result.ID = "";
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 保存参数设置
        /// </summary>
        private void SaveParamSet(SQLiteHelper sqliteHelper, SQLiteConnection conn, string schoolID, string terminalInfo, string autoUpgrade)
        {
            // Uses the caller's open connection. The auto-upgrade value is written before the
            // upgrade record.
            IParamSetService paramService = new ParamSetService();

            paramService.Save(sqliteHelper, conn, BasicParam.AutoUpgrade_Field_Name, autoUpgrade);

            SaveUpgradeRecord(sqliteHelper, conn, schoolID, terminalInfo);
        }

        /// <summary>
        /// 保存升级记录
        /// </summary>
        private void SaveUpgradeRecord(SQLiteHelper sqlietHelper, SQLiteConnection conn, string schoolID, string terminalInfo)
        {
            string ver = ApplicationInfo.AssemblyVersion.Replace(".", "");

            IUpgradeRecordService recordSev = new UpgradeRecordService();
            UpgradeRecord recordInfo = recordSev.GetNewUpgradeRecord(sqlietHelper, conn);

            // A new "install" record is written unless the latest one already has status 1, the
            // same version and this terminal. UpgradeRecordCurrent is called first, and the new
            // row is added with is_current 1 and is_upload 0.
            if (recordInfo == null || recordInfo.status != 1 || recordInfo.current_version != ver || recordInfo.terminalinfo_id != terminalInfo)
            {
                recordSev.UpgradeRecordCurrent(sqlietHelper, conn);
                recordInfo = new UpgradeRecord();
                recordInfo.school_id = schoolID;
                recordInfo.terminalinfo_id = terminalInfo;
                recordInfo.current_version = ver;
                recordInfo.status = 1;
                recordInfo.message = "install";
                recordInfo.is_current = 1;
                recordInfo.is_upload = 0;
                recordInfo.create_date = DateConvert.DateTimeNow;
                recordSev.AddUpgradeRecord(sqlietHelper, conn, recordInfo);
            }
        }

        /// <summary>
        /// 更新存储文件路径   临时增加数据库的移动
        /// </summary>
        private void UpateSaveDataPath(SQLiteHelper sqliteHelper, string destPath)
        {
            // The current location, compared below against the destination to skip a no-op move.
            string srcPath = AppConfigHelper.Location;

            DirectoryInfo folder = new DirectoryInfo(destPath);
            // A new folder is created and filled. The destination is normalised with a trailing
            // backslash and, if an existing folder matches the current location case-insensitively,
            // nothing is copied.
            if (!folder.Exists)
            {
                Directory.CreateDirectory(folder.FullName);
                destPath = folder.FullName.EndsWith("\\") ? folder.FullName : folder.FullName.TrimEnd('/') + "\\";
            }
            else
            {
                destPath = folder.FullName.EndsWith("\\") ? folder.FullName : folder.FullName.TrimEnd('/') + "\\";
                if (srcPath.ToLower().Equals(destPath.ToLower())) //采用了默认的路径，实际上传的文件夹没有到Avatar文件夹
                {
                    return;
                }
            }

            // Grants "Users" the "RW" access on the destination before files are copied into it.
            InstallManager.AddDirectorySecurity(destPath, @"Users", @"RW"); 

            //把原先文件复制后再移动
            var dbFileName = sqliteHelper.GetDBFileName();
            if (File.Exists(dbFileName))
            {
                // Keeps the leading backslash, so "C:\app\x.db" yields "\x.db" for joining onto
                // destPath. An existing copy is overwritten.
                string fileName = dbFileName.Substring(dbFileName.LastIndexOf("\\"), dbFileName.Length - dbFileName.LastIndexOf("\\"));
                File.Copy(dbFileName, destPath + fileName, true);
            }

            // Copies the pictures folder when it exists, passing the destination without its
            // trailing backslash.
            if (Directory.Exists(srcPath + "pictures"))
            {
                FolderHelper.CopyDirectory(srcPath + "pictures", destPath.TrimEnd('\\'));
            }

            // Runs after the copies, so the old pictures are removed only once they have been
            // copied.
            DeleteOldFile(sqliteHelper, destPath);
        }

        /// <summary>
        /// 删除老文件
        /// </summary>
        public void DeleteOldFile(SQLiteHelper sqliteHelper, string destPath)
        {
            // Deletes the files in the old location's pictures folder, then records destPath as
            // the new location in the INI file. The old database file is left in place.
            FolderHelper.DeleteFiles(Path.Combine(AppConfigHelper.Location, "pictures"));

            //设置应用程序保存路径配置 
            IniFile.WriteIniData("APPLICATION", "location", destPath);
        }

        #endregion


        /// <summary>
        /// 属性输入框
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Both search boxes share this handler. The text filters the list of the active tab,
            // and every keystroke rebuilds that list and clears the selection.
            string keyWord = ((LayeredTextBox)sender).Text;
            if (this.ltabControl.SelectedIndex == 0)
            {
                BindClass(keyWord);
            }
            else
                BindTeacher(keyWord);
        }

        /// <summary>
        /// 自定义安装的点击事件
        /// </summary>
        private void lpnlCustom_Click(object sender, EventArgs e)
        {
            // The Tag holds the expanded state: "0" is collapsed and "1" is expanded. Expanding
            // shows the folder and auto-upgrade panels and moves the two buttons from y=460 up to
            // 425.
            LayeredPanel pnl = sender as LayeredPanel;
            pnl.Visible = false;
            if (pnl.Tag.ToString() == "0")
            {
                this.btnPrev.Location = new Point(207, 425);
                this.btnSave.Location = new Point(401, 425);
                lpnlFloder.Visible = true;
                lpnlAutoUp.Visible = true;
                pnl.DUIControls[1].BackgroundImage = Resources.n_b35;
                pnl.Tag = "1";
            }
            else
            {
                this.btnPrev.Location = new Point(207, 460);
                this.btnSave.Location = new Point(401, 460);
                lpnlFloder.Visible = false;
                lpnlAutoUp.Visible = false;
                pnl.DUIControls[1].BackgroundImage = Resources.n_b36;
                pnl.Tag = "0";
            }
            pnl.Visible = true;
        }
        /// <summary>
        /// The hover image depends on the Tag state. MouseLeave restores the image that
        /// lpnlCustom_Click sets for that state.
        /// </summary>
        private void lpnlCustom_MouseEnter(object sender, EventArgs e)
        {
            LayeredPanel pnl = sender as LayeredPanel;
            if (pnl.Tag.ToString() == "0")
            {
                pnl.DUIControls[1].BackgroundImage = Resources.n_b38;
            }
            else
            {
                pnl.DUIControls[1].BackgroundImage = Resources.n_b37;
            }
        }
        private void lpnlCustom_MouseLeave(object sender, EventArgs e)
        {
            LayeredPanel pnl = sender as LayeredPanel;
            if (pnl.Tag.ToString() == "0")
            {
                pnl.DUIControls[1].BackgroundImage = Resources.n_b36;
            }
            else
            {
                pnl.DUIControls[1].BackgroundImage = Resources.n_b35;
            }
        }

        /// <summary>
        /// 资源路径按钮
        /// </summary>
        private void lbtnFilePath_Click(object sender, EventArgs e)
        {
            // Opens at the current path. The chosen folder ends in a SYSAFEN subfolder unless its last
            // segment already contains "SYSAFEN".
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.SelectedPath = this.txtFilePath.Text.Trim();
            fileDialog.Description = "请选择保存路径";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = fileDialog.SelectedPath;
                // A trailing backslash is trimmed, so a drive root such as "D:\" becomes "D:".
                if (fileDialog.SelectedPath.EndsWith("\\"))
                {
                    path = fileDialog.SelectedPath.TrimEnd('\\');
                }

                if (path.Length > 0)
                {
                    // For example, "D:\Data" becomes "D:\Data\SYSAFEN" and "D:" becomes "D:\SYSAFEN",
                    // while "D:\MySYSAFEN" is kept as it is.
                    if (path.LastIndexOf("\\") > -1 && path.Substring(path.LastIndexOf("\\")).IndexOf("SYSAFEN") > -1)
                    {
                        this.txtFilePath.Text = path;
                    }
                    else
                    {
                        this.txtFilePath.Text = path + "\\SYSAFEN";
                    }
                }
            }
        }
        /// <summary>
        /// Toggles the Tag between "1" and "0", the value GetSaveInfo turns into the AutoUpgrade
        /// setting.
        /// </summary>
        private void lpnlAutoUp_Click(object sender, EventArgs e)
        {
            LayeredPanel pnl = sender as LayeredPanel;
            if (pnl.Tag.ToString() == "1")
            {
                pnl.DUIControls[0].BackgroundImage = Resources.n_b28;
                pnl.Tag = "0";
            }
            else
            {
                pnl.DUIControls[0].BackgroundImage = Resources.n_b29;
                pnl.Tag = "1";
            }
        }

        /// <summary>
        /// Toggles the teaching flag. A Tag of "0" makes a teacher binding save as 备课机.
        /// </summary>
        private void lpnlTeach_Click(object sender, EventArgs e)
        {
            LayeredPanel pnl = sender as LayeredPanel;
            if (pnl.Tag.ToString() == "1")
            {
                pnl.DUIControls[0].BackgroundImage = Resources.n_b28;
                pnl.Tag = "0";
            }
            else
            {
                pnl.DUIControls[0].BackgroundImage = Resources.n_b29;
                pnl.Tag = "1";
            }
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Initial states the code relies on: lpnlAutoUp Tag "1", lpnlCustom Tag
        /// "0", lpnlTeach Tag "1" and hidden, lpnlFloder hidden, tab 0 selected. DUIControls order
        /// also matters: index 0 is the image on lpnlAutoUp and lpnlTeach, and index 1 is the image
        /// on lpnlCustom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSave));
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox1 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiLabel duiLabel1 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            LayeredSkin.DirectUI.DuiLabel duiLabel2 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox2 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox3 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiLabel duiLabel3 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            this.lpnlFloder = new LayeredSkin.Controls.LayeredPanel();
            this.txtFilePath = new LayeredSkin.Controls.LayeredTextBox();
            this.lbtnFilePath = new LayeredSkin.Controls.LayeredButton();
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lpnlCustom = new LayeredSkin.Controls.LayeredPanel();
            this.layeredPanel1 = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.btnSave = new LayeredSkin.Controls.LayeredButton();
            this.btnPrev = new LayeredSkin.Controls.LayeredButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtSearch2 = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredBaseControl2 = new LayeredSkin.Controls.LayeredBaseControl();
            this.llboxTeacher = new LayeredSkin.Controls.LayeredListBox();
            this.lpnlTeach = new LayeredSkin.Controls.LayeredPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.llboxClassRoom = new LayeredSkin.Controls.LayeredListBox();
            this.txtSearch1 = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredBaseControl1 = new LayeredSkin.Controls.LayeredBaseControl();
            this.ltabControl = new LayeredSkin.Controls.LayeredTabControl();
            this.lpnlFloder.SuspendLayout();
            this.layeredPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.ltabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lpnlFloder
            // 
            this.lpnlFloder.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b33;
            this.lpnlFloder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lpnlFloder.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lpnlFloder.Borders.BottomWidth = 0;
            this.lpnlFloder.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lpnlFloder.Borders.LeftWidth = 0;
            this.lpnlFloder.Borders.RightColor = System.Drawing.Color.Empty;
            this.lpnlFloder.Borders.RightWidth = 0;
            this.lpnlFloder.Borders.TopColor = System.Drawing.Color.Empty;
            this.lpnlFloder.Borders.TopWidth = 0;
            this.lpnlFloder.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lpnlFloder.Canvas")));
            this.lpnlFloder.Controls.Add(this.txtFilePath);
            this.lpnlFloder.Controls.Add(this.lbtnFilePath);
            this.lpnlFloder.Location = new System.Drawing.Point(150, 476);
            this.lpnlFloder.Name = "lpnlFloder";
            this.lpnlFloder.Size = new System.Drawing.Size(424, 34);
            this.lpnlFloder.TabIndex = 24;
            this.lpnlFloder.Visible = false;
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = System.Drawing.Color.White;
            this.txtFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtFilePath.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.BottomWidth = 1;
            this.txtFilePath.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.LeftWidth = 1;
            this.txtFilePath.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.RightWidth = 1;
            this.txtFilePath.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.TopWidth = 1;
            this.txtFilePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFilePath.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtFilePath.Canvas")));
            this.txtFilePath.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFilePath.ForeColor = System.Drawing.Color.Black;
            this.txtFilePath.Location = new System.Drawing.Point(5, 5);
            this.txtFilePath.MaxLength = 500;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(330, 18);
            this.txtFilePath.TabIndex = 27;
            this.txtFilePath.TransparencyKey = System.Drawing.Color.Empty;
            this.txtFilePath.WaterFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFilePath.WaterText = "资源存储路径";
            this.txtFilePath.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // lbtnFilePath
            // 
            this.lbtnFilePath.AdaptImage = true;
            this.lbtnFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbtnFilePath.BaseColor = System.Drawing.Color.Transparent;
            this.lbtnFilePath.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbtnFilePath.Borders.BottomWidth = 1;
            this.lbtnFilePath.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbtnFilePath.Borders.LeftWidth = 1;
            this.lbtnFilePath.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbtnFilePath.Borders.RightWidth = 1;
            this.lbtnFilePath.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbtnFilePath.Borders.TopWidth = 1;
            this.lbtnFilePath.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbtnFilePath.Canvas")));
            this.lbtnFilePath.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.lbtnFilePath.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbtnFilePath.HaloColor = System.Drawing.Color.White;
            this.lbtnFilePath.HaloSize = 5;
            this.lbtnFilePath.HoverImage = global::SYSAFEN.Properties.Resources.n_b34;
            this.lbtnFilePath.IsPureColor = false;
            this.lbtnFilePath.Location = new System.Drawing.Point(347, 0);
            this.lbtnFilePath.Name = "lbtnFilePath";
            this.lbtnFilePath.NormalImage = global::SYSAFEN.Properties.Resources.n_b30;
            this.lbtnFilePath.PressedImage = global::SYSAFEN.Properties.Resources.n_b34;
            this.lbtnFilePath.Radius = 0;
            this.lbtnFilePath.ShowBorder = false;
            this.lbtnFilePath.Size = new System.Drawing.Size(68, 32);
            this.lbtnFilePath.TabIndex = 1;
            this.lbtnFilePath.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lbtnFilePath.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbtnFilePath.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.lbtnFilePath.Click += new System.EventHandler(this.lbtnFilePath_Click);
            // 
            // lpnlAutoUp
            // 
            this.lpnlAutoUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lpnlAutoUp.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lpnlAutoUp.Borders.BottomWidth = 1;
            this.lpnlAutoUp.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lpnlAutoUp.Borders.LeftWidth = 1;
            this.lpnlAutoUp.Borders.RightColor = System.Drawing.Color.Empty;
            this.lpnlAutoUp.Borders.RightWidth = 1;
            this.lpnlAutoUp.Borders.TopColor = System.Drawing.Color.Empty;
            this.lpnlAutoUp.Borders.TopWidth = 1;
            this.lpnlAutoUp.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lpnlAutoUp.Canvas")));
            duiPictureBox1.AutoPlay = true;
            duiPictureBox1.AutoSize = false;
            duiPictureBox1.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
            duiPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiPictureBox1.BackgroundRender = null;
            duiPictureBox1.BitmapCache = false;
            duiPictureBox1.BorderPath = null;
            duiPictureBox1.BorderRender = null;
            duiPictureBox1.Borders.BottomColor = System.Drawing.Color.Empty;
            duiPictureBox1.Borders.BottomWidth = 1;
            duiPictureBox1.Borders.LeftColor = System.Drawing.Color.Empty;
            duiPictureBox1.Borders.LeftWidth = 1;
            duiPictureBox1.Borders.RightColor = System.Drawing.Color.Empty;
            duiPictureBox1.Borders.RightWidth = 1;
            duiPictureBox1.Borders.TopColor = System.Drawing.Color.Empty;
            duiPictureBox1.Borders.TopWidth = 1;
            duiPictureBox1.CanFocus = true;
            duiPictureBox1.ClientRectangle = new System.Drawing.Rectangle(0, 0, 18, 14);
            duiPictureBox1.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox1.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox1.Enabled = true;
            duiPictureBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            duiPictureBox1.Height = 14;
            duiPictureBox1.Image = null;
            duiPictureBox1.Images = null;
            duiPictureBox1.Interval = 100;
            duiPictureBox1.IsMoveParentPaint = true;
            duiPictureBox1.Left = 0;
            duiPictureBox1.Location = new System.Drawing.Point(0, 0);
            duiPictureBox1.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox1.MultiImageAnimation = false;
            duiPictureBox1.Name = null;
            duiPictureBox1.ParentInvalidate = true;
            duiPictureBox1.ShowBorder = true;
            duiPictureBox1.Size = new System.Drawing.Size(18, 14);
            duiPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox1.SuspendInvalidate = false;
            duiPictureBox1.Tag = null;
            duiPictureBox1.Top = 0;
            duiPictureBox1.Visible = true;
            duiPictureBox1.Width = 18;
            duiLabel1.AutoSize = true;
            duiLabel1.BackColor = System.Drawing.Color.Transparent;
            duiLabel1.BackgroundImage = null;
            duiLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiLabel1.BackgroundRender = null;
            duiLabel1.BitmapCache = false;
            duiLabel1.BorderPath = null;
            duiLabel1.BorderRender = null;
            duiLabel1.Borders.BottomColor = System.Drawing.Color.Empty;
            duiLabel1.Borders.BottomWidth = 1;
            duiLabel1.Borders.LeftColor = System.Drawing.Color.Empty;
            duiLabel1.Borders.LeftWidth = 1;
            duiLabel1.Borders.RightColor = System.Drawing.Color.Empty;
            duiLabel1.Borders.RightWidth = 1;
            duiLabel1.Borders.TopColor = System.Drawing.Color.Empty;
            duiLabel1.Borders.TopWidth = 1;
            duiLabel1.CanFocus = true;
            duiLabel1.ClientRectangle = new System.Drawing.Rectangle(18, 0, 57, 18);
            duiLabel1.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel1.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel1.Enabled = true;
            duiLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel1.ForeColor = System.Drawing.Color.Gray;
            duiLabel1.Height = 18;
            duiLabel1.IsMoveParentPaint = true;
            duiLabel1.Left = 18;
            duiLabel1.Location = new System.Drawing.Point(18, 0);
            duiLabel1.Margin = new System.Windows.Forms.Padding(0);
            duiLabel1.Name = null;
            duiLabel1.ParentInvalidate = true;
            duiLabel1.ShowBorder = true;
            duiLabel1.Size = new System.Drawing.Size(57, 18);
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel1.StringFormat = stringFormat1;
            duiLabel1.SuspendInvalidate = false;
            duiLabel1.Tag = null;
            duiLabel1.Text = "自动升级";
            duiLabel1.TextPadding = 0;
            duiLabel1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel1.Top = 0;
            duiLabel1.Visible = true;
            duiLabel1.Width = 57;
            this.lpnlAutoUp.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiPictureBox1,
            duiLabel1});
            this.lpnlAutoUp.Location = new System.Drawing.Point(69, 486);
            this.lpnlAutoUp.Name = "lpnlAutoUp";
            this.lpnlAutoUp.Size = new System.Drawing.Size(71, 26);
            this.lpnlAutoUp.TabIndex = 25;
            this.lpnlAutoUp.Tag = "1";
            this.lpnlAutoUp.Visible = false;
            this.lpnlAutoUp.Click += new System.EventHandler(this.lpnlAutoUp_Click);
            // 
            // lpnlCustom
            // 
            this.lpnlCustom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lpnlCustom.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lpnlCustom.Borders.BottomWidth = 1;
            this.lpnlCustom.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lpnlCustom.Borders.LeftWidth = 1;
            this.lpnlCustom.Borders.RightColor = System.Drawing.Color.Empty;
            this.lpnlCustom.Borders.RightWidth = 1;
            this.lpnlCustom.Borders.TopColor = System.Drawing.Color.Empty;
            this.lpnlCustom.Borders.TopWidth = 1;
            this.lpnlCustom.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lpnlCustom.Canvas")));
            duiLabel2.AutoSize = true;
            duiLabel2.BackColor = System.Drawing.Color.Transparent;
            duiLabel2.BackgroundImage = null;
            duiLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiLabel2.BackgroundRender = null;
            duiLabel2.BitmapCache = false;
            duiLabel2.BorderPath = null;
            duiLabel2.BorderRender = null;
            duiLabel2.Borders.BottomColor = System.Drawing.Color.Empty;
            duiLabel2.Borders.BottomWidth = 1;
            duiLabel2.Borders.LeftColor = System.Drawing.Color.Empty;
            duiLabel2.Borders.LeftWidth = 1;
            duiLabel2.Borders.RightColor = System.Drawing.Color.Empty;
            duiLabel2.Borders.RightWidth = 1;
            duiLabel2.Borders.TopColor = System.Drawing.Color.Empty;
            duiLabel2.Borders.TopWidth = 1;
            duiLabel2.CanFocus = true;
            duiLabel2.ClientRectangle = new System.Drawing.Rectangle(0, 0, 75, 18);
            duiLabel2.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel2.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel2.Enabled = true;
            duiLabel2.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel2.ForeColor = System.Drawing.Color.Gray;
            duiLabel2.Height = 18;
            duiLabel2.IsMoveParentPaint = true;
            duiLabel2.Left = 0;
            duiLabel2.Location = new System.Drawing.Point(0, 0);
            duiLabel2.Margin = new System.Windows.Forms.Padding(0);
            duiLabel2.Name = null;
            duiLabel2.ParentInvalidate = true;
            duiLabel2.ShowBorder = true;
            duiLabel2.Size = new System.Drawing.Size(75, 18);
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel2.StringFormat = stringFormat2;
            duiLabel2.SuspendInvalidate = false;
            duiLabel2.Tag = null;
            duiLabel2.Text = "自定义安装";
            duiLabel2.TextPadding = 0;
            duiLabel2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel2.Top = 0;
            duiLabel2.Visible = true;
            duiLabel2.Width = 75;
            duiPictureBox2.AutoPlay = true;
            duiPictureBox2.AutoSize = false;
            duiPictureBox2.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox2.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b36;
            duiPictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiPictureBox2.BackgroundRender = null;
            duiPictureBox2.BitmapCache = false;
            duiPictureBox2.BorderPath = null;
            duiPictureBox2.BorderRender = null;
            duiPictureBox2.Borders.BottomColor = System.Drawing.Color.Empty;
            duiPictureBox2.Borders.BottomWidth = 1;
            duiPictureBox2.Borders.LeftColor = System.Drawing.Color.Empty;
            duiPictureBox2.Borders.LeftWidth = 1;
            duiPictureBox2.Borders.RightColor = System.Drawing.Color.Empty;
            duiPictureBox2.Borders.RightWidth = 1;
            duiPictureBox2.Borders.TopColor = System.Drawing.Color.Empty;
            duiPictureBox2.Borders.TopWidth = 1;
            duiPictureBox2.CanFocus = true;
            duiPictureBox2.ClientRectangle = new System.Drawing.Rectangle(78, 4, 13, 8);
            duiPictureBox2.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox2.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox2.Enabled = true;
            duiPictureBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox2.ForeColor = System.Drawing.SystemColors.Control;
            duiPictureBox2.Height = 8;
            duiPictureBox2.Image = null;
            duiPictureBox2.Images = null;
            duiPictureBox2.Interval = 100;
            duiPictureBox2.IsMoveParentPaint = true;
            duiPictureBox2.Left = 78;
            duiPictureBox2.Location = new System.Drawing.Point(78, 4);
            duiPictureBox2.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox2.MultiImageAnimation = false;
            duiPictureBox2.Name = null;
            duiPictureBox2.ParentInvalidate = true;
            duiPictureBox2.ShowBorder = true;
            duiPictureBox2.Size = new System.Drawing.Size(13, 8);
            duiPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox2.SuspendInvalidate = false;
            duiPictureBox2.Tag = null;
            duiPictureBox2.Top = 4;
            duiPictureBox2.Visible = true;
            duiPictureBox2.Width = 13;
            this.lpnlCustom.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiLabel2,
            duiPictureBox2});
            this.lpnlCustom.Location = new System.Drawing.Point(591, 486);
            this.lpnlCustom.Name = "lpnlCustom";
            this.lpnlCustom.Size = new System.Drawing.Size(95, 23);
            this.lpnlCustom.TabIndex = 26;
            this.lpnlCustom.Tag = "0";
            this.lpnlCustom.Click += new System.EventHandler(this.lpnlCustom_Click);
            this.lpnlCustom.MouseEnter += new System.EventHandler(this.lpnlCustom_MouseEnter);
            this.lpnlCustom.MouseLeave += new System.EventHandler(this.lpnlCustom_MouseLeave);
            // 
            // layeredPanel1
            // 
            this.layeredPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredPanel1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredPanel1.Borders.BottomWidth = 1;
            this.layeredPanel1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredPanel1.Borders.LeftWidth = 1;
            this.layeredPanel1.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredPanel1.Borders.RightWidth = 1;
            this.layeredPanel1.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredPanel1.Borders.TopWidth = 1;
            this.layeredPanel1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredPanel1.Canvas")));
            this.layeredPanel1.Controls.Add(this.lbtnMin);
            this.layeredPanel1.Controls.Add(this.lbtnClose);
            this.layeredPanel1.Location = new System.Drawing.Point(621, 50);
            this.layeredPanel1.Name = "layeredPanel1";
            this.layeredPanel1.Size = new System.Drawing.Size(82, 37);
            this.layeredPanel1.TabIndex = 105;
            this.layeredPanel1.Tag = "1";
            // 
            // lbtnMin
            // 
            this.lbtnMin.AdaptImage = true;
            this.lbtnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbtnMin.BaseColor = System.Drawing.Color.Transparent;
            this.lbtnMin.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbtnMin.Borders.BottomWidth = 1;
            this.lbtnMin.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbtnMin.Borders.LeftWidth = 1;
            this.lbtnMin.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbtnMin.Borders.RightWidth = 1;
            this.lbtnMin.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbtnMin.Borders.TopWidth = 1;
            this.lbtnMin.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbtnMin.Canvas")));
            this.lbtnMin.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.lbtnMin.HaloColor = System.Drawing.Color.White;
            this.lbtnMin.HaloSize = 5;
            this.lbtnMin.HoverImage = global::SYSAFEN.Properties.Resources.minMouse;
            this.lbtnMin.IsPureColor = false;
            this.lbtnMin.Location = new System.Drawing.Point(12, 3);
            this.lbtnMin.Name = "lbtnMin";
            this.lbtnMin.NormalImage = global::SYSAFEN.Properties.Resources.min;
            this.lbtnMin.PressedImage = global::SYSAFEN.Properties.Resources.minMouse;
            this.lbtnMin.Radius = 10;
            this.lbtnMin.ShowBorder = true;
            this.lbtnMin.Size = new System.Drawing.Size(24, 24);
            this.lbtnMin.TabIndex = 28;
            this.lbtnMin.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lbtnMin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.lbtnMin.Click += new System.EventHandler(this.lbtnMin_Click);
            // 
            // lbtnClose
            // 
            this.lbtnClose.AdaptImage = true;
            this.lbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbtnClose.BaseColor = System.Drawing.Color.Transparent;
            this.lbtnClose.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbtnClose.Borders.BottomWidth = 1;
            this.lbtnClose.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbtnClose.Borders.LeftWidth = 1;
            this.lbtnClose.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbtnClose.Borders.RightWidth = 1;
            this.lbtnClose.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbtnClose.Borders.TopWidth = 1;
            this.lbtnClose.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbtnClose.Canvas")));
            this.lbtnClose.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.lbtnClose.HaloColor = System.Drawing.Color.White;
            this.lbtnClose.HaloSize = 5;
            this.lbtnClose.HoverImage = global::SYSAFEN.Properties.Resources.closeMouse;
            this.lbtnClose.IsPureColor = false;
            this.lbtnClose.Location = new System.Drawing.Point(48, 3);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.NormalImage = global::SYSAFEN.Properties.Resources.close;
            this.lbtnClose.PressedImage = global::SYSAFEN.Properties.Resources.closeMouse;
            this.lbtnClose.Radius = 10;
            this.lbtnClose.ShowBorder = true;
            this.lbtnClose.Size = new System.Drawing.Size(24, 24);
            this.lbtnClose.TabIndex = 27;
            this.lbtnClose.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lbtnClose.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.AdaptImage = true;
            this.btnSave.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSave.BaseColor = System.Drawing.Color.Transparent;
            this.btnSave.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnSave.Borders.BottomWidth = 1;
            this.btnSave.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnSave.Borders.LeftWidth = 1;
            this.btnSave.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnSave.Borders.RightWidth = 1;
            this.btnSave.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnSave.Borders.TopWidth = 1;
            this.btnSave.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnSave.Canvas")));
            this.btnSave.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HaloColor = System.Drawing.Color.White;
            this.btnSave.HaloSize = 5;
            this.btnSave.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.IsPureColor = true;
            this.btnSave.Location = new System.Drawing.Point(387, 425);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.Radius = 0;
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.TabIndex = 109;
            this.btnSave.Text = "绑  定";
            this.btnSave.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnSave.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.AdaptImage = true;
            this.btnPrev.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrev.BaseColor = System.Drawing.Color.Transparent;
            this.btnPrev.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnPrev.Borders.BottomWidth = 1;
            this.btnPrev.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnPrev.Borders.LeftWidth = 1;
            this.btnPrev.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnPrev.Borders.RightWidth = 1;
            this.btnPrev.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnPrev.Borders.TopWidth = 1;
            this.btnPrev.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnPrev.Canvas")));
            this.btnPrev.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.HaloColor = System.Drawing.Color.White;
            this.btnPrev.HaloSize = 5;
            this.btnPrev.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnPrev.IsPureColor = true;
            this.btnPrev.Location = new System.Drawing.Point(207, 425);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnPrev.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnPrev.Radius = 0;
            this.btnPrev.ShowBorder = false;
            this.btnPrev.Size = new System.Drawing.Size(120, 40);
            this.btnPrev.TabIndex = 110;
            this.btnPrev.Text = "上一步";
            this.btnPrev.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnPrev.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnPrev.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnPrev.Click += new System.EventHandler(this.lbtnBack_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b10_1;
            this.tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage2.Controls.Add(this.txtSearch2);
            this.tabPage2.Controls.Add(this.layeredBaseControl2);
            this.tabPage2.Controls.Add(this.llboxTeacher);
            this.tabPage2.Controls.Add(this.lpnlTeach);
            this.tabPage2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage2.ForeColor = System.Drawing.Color.White;
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(0, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(660, 277);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "教师笔记本";
            // 
            // txtSearch2
            // 
            this.txtSearch2.BackColor = System.Drawing.Color.White;
            this.txtSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtSearch2.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtSearch2.Borders.BottomWidth = 1;
            this.txtSearch2.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtSearch2.Borders.LeftWidth = 1;
            this.txtSearch2.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtSearch2.Borders.RightWidth = 1;
            this.txtSearch2.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtSearch2.Borders.TopWidth = 1;
            this.txtSearch2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch2.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtSearch2.Canvas")));
            this.txtSearch2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSearch2.ForeColor = System.Drawing.Color.Black;
            this.txtSearch2.Location = new System.Drawing.Point(47, 10);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(238, 22);
            this.txtSearch2.TabIndex = 113;
            this.txtSearch2.TransparencyKey = System.Drawing.Color.Empty;
            this.txtSearch2.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtSearch2.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtSearch2.WaterText = "请输入搜索内容";
            this.txtSearch2.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtSearch2.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // layeredBaseControl2
            // 
            this.layeredBaseControl2.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b9_1;
            this.layeredBaseControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredBaseControl2.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredBaseControl2.Borders.BottomWidth = 1;
            this.layeredBaseControl2.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredBaseControl2.Borders.LeftWidth = 1;
            this.layeredBaseControl2.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredBaseControl2.Borders.RightWidth = 1;
            this.layeredBaseControl2.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredBaseControl2.Borders.TopWidth = 1;
            this.layeredBaseControl2.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredBaseControl2.Canvas")));
            this.layeredBaseControl2.Location = new System.Drawing.Point(20, 12);
            this.layeredBaseControl2.Name = "layeredBaseControl2";
            this.layeredBaseControl2.Size = new System.Drawing.Size(268, 23);
            this.layeredBaseControl2.TabIndex = 112;
            this.layeredBaseControl2.Text = "报修原因";
            // 
            // llboxTeacher
            // 
            this.llboxTeacher.AutoFocus = false;
            this.llboxTeacher.BackColor = System.Drawing.Color.Transparent;
            this.llboxTeacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxTeacher.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxTeacher.Borders.BottomWidth = 1;
            this.llboxTeacher.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxTeacher.Borders.LeftWidth = 1;
            this.llboxTeacher.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxTeacher.Borders.RightWidth = 1;
            this.llboxTeacher.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxTeacher.Borders.TopWidth = 1;
            this.llboxTeacher.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxTeacher.Canvas")));
            this.llboxTeacher.EnabledMouseWheel = true;
            this.llboxTeacher.ForeColor = System.Drawing.Color.White;
            this.llboxTeacher.ItemSize = new System.Drawing.Size(60, 32);
            this.llboxTeacher.ListTop = 0;
            this.llboxTeacher.Location = new System.Drawing.Point(1, 38);
            this.llboxTeacher.Name = "llboxTeacher";
            this.llboxTeacher.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxTeacher.RollSize = 30;
            this.llboxTeacher.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxTeacher.ScrollBarWidth = 15;
            this.llboxTeacher.ShowScrollBar = true;
            this.llboxTeacher.Size = new System.Drawing.Size(658, 236);
            this.llboxTeacher.SmoothScroll = true;
            this.llboxTeacher.TabIndex = 9;
            this.llboxTeacher.Ulmul = false;
            this.llboxTeacher.Value = 0D;
            // 
            // lpnlTeach
            // 
            this.lpnlTeach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lpnlTeach.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lpnlTeach.Borders.BottomWidth = 1;
            this.lpnlTeach.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lpnlTeach.Borders.LeftWidth = 1;
            this.lpnlTeach.Borders.RightColor = System.Drawing.Color.Empty;
            this.lpnlTeach.Borders.RightWidth = 1;
            this.lpnlTeach.Borders.TopColor = System.Drawing.Color.Empty;
            this.lpnlTeach.Borders.TopWidth = 1;
            this.lpnlTeach.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lpnlTeach.Canvas")));
            duiPictureBox3.AutoPlay = true;
            duiPictureBox3.AutoSize = false;
            duiPictureBox3.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox3.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
            duiPictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiPictureBox3.BackgroundRender = null;
            duiPictureBox3.BitmapCache = false;
            duiPictureBox3.BorderPath = null;
            duiPictureBox3.BorderRender = null;
            duiPictureBox3.Borders.BottomColor = System.Drawing.Color.Empty;
            duiPictureBox3.Borders.BottomWidth = 1;
            duiPictureBox3.Borders.LeftColor = System.Drawing.Color.Empty;
            duiPictureBox3.Borders.LeftWidth = 1;
            duiPictureBox3.Borders.RightColor = System.Drawing.Color.Empty;
            duiPictureBox3.Borders.RightWidth = 1;
            duiPictureBox3.Borders.TopColor = System.Drawing.Color.Empty;
            duiPictureBox3.Borders.TopWidth = 1;
            duiPictureBox3.CanFocus = true;
            duiPictureBox3.ClientRectangle = new System.Drawing.Rectangle(0, 0, 18, 14);
            duiPictureBox3.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox3.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox3.Enabled = true;
            duiPictureBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            duiPictureBox3.Height = 14;
            duiPictureBox3.Image = null;
            duiPictureBox3.Images = null;
            duiPictureBox3.Interval = 100;
            duiPictureBox3.IsMoveParentPaint = true;
            duiPictureBox3.Left = 0;
            duiPictureBox3.Location = new System.Drawing.Point(0, 0);
            duiPictureBox3.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox3.MultiImageAnimation = false;
            duiPictureBox3.Name = null;
            duiPictureBox3.ParentInvalidate = true;
            duiPictureBox3.ShowBorder = true;
            duiPictureBox3.Size = new System.Drawing.Size(18, 14);
            duiPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox3.SuspendInvalidate = false;
            duiPictureBox3.Tag = null;
            duiPictureBox3.Top = 0;
            duiPictureBox3.Visible = true;
            duiPictureBox3.Width = 18;
            duiLabel3.AutoSize = false;
            duiLabel3.BackColor = System.Drawing.Color.Transparent;
            duiLabel3.BackgroundImage = null;
            duiLabel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiLabel3.BackgroundRender = null;
            duiLabel3.BitmapCache = false;
            duiLabel3.BorderPath = null;
            duiLabel3.BorderRender = null;
            duiLabel3.Borders.BottomColor = System.Drawing.Color.Empty;
            duiLabel3.Borders.BottomWidth = 1;
            duiLabel3.Borders.LeftColor = System.Drawing.Color.Empty;
            duiLabel3.Borders.LeftWidth = 1;
            duiLabel3.Borders.RightColor = System.Drawing.Color.Empty;
            duiLabel3.Borders.RightWidth = 1;
            duiLabel3.Borders.TopColor = System.Drawing.Color.Empty;
            duiLabel3.Borders.TopWidth = 1;
            duiLabel3.CanFocus = true;
            duiLabel3.ClientRectangle = new System.Drawing.Rectangle(18, 0, 100, 100);
            duiLabel3.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel3.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel3.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel3.Enabled = true;
            duiLabel3.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel3.ForeColor = System.Drawing.Color.Gray;
            duiLabel3.Height = 100;
            duiLabel3.IsMoveParentPaint = true;
            duiLabel3.Left = 18;
            duiLabel3.Location = new System.Drawing.Point(18, 0);
            duiLabel3.Margin = new System.Windows.Forms.Padding(0);
            duiLabel3.Name = null;
            duiLabel3.ParentInvalidate = true;
            duiLabel3.ShowBorder = true;
            duiLabel3.Size = new System.Drawing.Size(100, 100);
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel3.StringFormat = stringFormat3;
            duiLabel3.SuspendInvalidate = false;
            duiLabel3.Tag = null;
            duiLabel3.Text = "用于课堂教学";
            duiLabel3.TextPadding = 0;
            duiLabel3.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel3.Top = 0;
            duiLabel3.Visible = true;
            duiLabel3.Width = 100;
            this.lpnlTeach.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiPictureBox3,
            duiLabel3});
            this.lpnlTeach.Location = new System.Drawing.Point(382, 18);
            this.lpnlTeach.Name = "lpnlTeach";
            this.lpnlTeach.Size = new System.Drawing.Size(98, 17);
            this.lpnlTeach.TabIndex = 26;
            this.lpnlTeach.Tag = "1";
            this.lpnlTeach.Visible = false;
            this.lpnlTeach.Click += new System.EventHandler(this.lpnlTeach_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b10_1;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage1.Controls.Add(this.llboxClassRoom);
            this.tabPage1.Controls.Add(this.txtSearch1);
            this.tabPage1.Controls.Add(this.layeredBaseControl1);
            this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.tabPage1.ForeColor = System.Drawing.Color.White;
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(0, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(660, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "教室/功能室";
            // 
            // llboxClassRoom
            // 
            this.llboxClassRoom.AutoFocus = false;
            this.llboxClassRoom.BackColor = System.Drawing.Color.Transparent;
            this.llboxClassRoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxClassRoom.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxClassRoom.Borders.BottomWidth = 1;
            this.llboxClassRoom.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxClassRoom.Borders.LeftWidth = 1;
            this.llboxClassRoom.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxClassRoom.Borders.RightWidth = 1;
            this.llboxClassRoom.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxClassRoom.Borders.TopWidth = 1;
            this.llboxClassRoom.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxClassRoom.Canvas")));
            this.llboxClassRoom.EnabledMouseWheel = true;
            this.llboxClassRoom.ItemSize = new System.Drawing.Size(100, 100);
            this.llboxClassRoom.ListTop = 0;
            this.llboxClassRoom.Location = new System.Drawing.Point(1, 38);
            this.llboxClassRoom.Name = "llboxClassRoom";
            this.llboxClassRoom.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxClassRoom.RollSize = 30;
            this.llboxClassRoom.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxClassRoom.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxClassRoom.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxClassRoom.ScrollBarWidth = 15;
            this.llboxClassRoom.ShowScrollBar = true;
            this.llboxClassRoom.Size = new System.Drawing.Size(658, 236);
            this.llboxClassRoom.SmoothScroll = true;
            this.llboxClassRoom.TabIndex = 8;
            this.llboxClassRoom.Text = "layeredListBox1";
            this.llboxClassRoom.Ulmul = false;
            this.llboxClassRoom.Value = 0D;
            // 
            // txtSearch1
            // 
            this.txtSearch1.BackColor = System.Drawing.Color.White;
            this.txtSearch1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtSearch1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtSearch1.Borders.BottomWidth = 1;
            this.txtSearch1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtSearch1.Borders.LeftWidth = 1;
            this.txtSearch1.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtSearch1.Borders.RightWidth = 1;
            this.txtSearch1.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtSearch1.Borders.TopWidth = 1;
            this.txtSearch1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtSearch1.Canvas")));
            this.txtSearch1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSearch1.ForeColor = System.Drawing.Color.Black;
            this.txtSearch1.Location = new System.Drawing.Point(47, 10);
            this.txtSearch1.Name = "txtSearch1";
            this.txtSearch1.Size = new System.Drawing.Size(238, 22);
            this.txtSearch1.TabIndex = 111;
            this.txtSearch1.TransparencyKey = System.Drawing.Color.Empty;
            this.txtSearch1.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtSearch1.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtSearch1.WaterText = "请输入搜索内容";
            this.txtSearch1.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtSearch1.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // layeredBaseControl1
            // 
            this.layeredBaseControl1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b9_1;
            this.layeredBaseControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredBaseControl1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredBaseControl1.Borders.BottomWidth = 1;
            this.layeredBaseControl1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredBaseControl1.Borders.LeftWidth = 1;
            this.layeredBaseControl1.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredBaseControl1.Borders.RightWidth = 1;
            this.layeredBaseControl1.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredBaseControl1.Borders.TopWidth = 1;
            this.layeredBaseControl1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredBaseControl1.Canvas")));
            this.layeredBaseControl1.Location = new System.Drawing.Point(20, 12);
            this.layeredBaseControl1.Name = "layeredBaseControl1";
            this.layeredBaseControl1.Size = new System.Drawing.Size(268, 23);
            this.layeredBaseControl1.TabIndex = 107;
            this.layeredBaseControl1.Text = "报修原因";
            // 
            // ltabControl
            // 
            this.ltabControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ltabControl.Borders.BottomColor = System.Drawing.Color.Empty;
            this.ltabControl.Borders.BottomWidth = 1;
            this.ltabControl.Borders.LeftColor = System.Drawing.Color.Empty;
            this.ltabControl.Borders.LeftWidth = 1;
            this.ltabControl.Borders.RightColor = System.Drawing.Color.Empty;
            this.ltabControl.Borders.RightWidth = 1;
            this.ltabControl.Borders.TopColor = System.Drawing.Color.Empty;
            this.ltabControl.Borders.TopWidth = 1;
            this.ltabControl.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("ltabControl.Canvas")));
            this.ltabControl.Controls.Add(this.tabPage1);
            this.ltabControl.Controls.Add(this.tabPage2);
            this.ltabControl.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent,
        System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))};
            this.ltabControl.ItemBackgroundImage = null;
            this.ltabControl.ItemBackgroundImageHover = null;
            this.ltabControl.ItemBackgroundImageSelected = global::SYSAFEN.Properties.Resources.n_b31;
            this.ltabControl.ItemSize = new System.Drawing.Size(128, 38);
            this.ltabControl.Location = new System.Drawing.Point(27, 98);
            this.ltabControl.Name = "ltabControl";
            this.ltabControl.NormalBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent};
            this.ltabControl.SelectedBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent};
            this.ltabControl.SelectedIndex = 0;
            this.ltabControl.Size = new System.Drawing.Size(660, 315);
            this.ltabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ltabControl.TabIndex = 20;
            this.ltabControl.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ltabControl.SelectedIndexChanged += new System.EventHandler(this.ltabControl_SelectedIndexChanged);
            // 
            // frmSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
            this.CaptionShowMode = LayeredSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.layeredPanel1);
            this.Controls.Add(this.lpnlCustom);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.lpnlFloder);
            this.Controls.Add(this.ltabControl);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "安装";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSave_FormClosing);
            this.Load += new System.EventHandler(this.frmSave_Load);
            this.lpnlFloder.ResumeLayout(false);
            this.lpnlFloder.PerformLayout();
            this.layeredPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ltabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hidden until lpnlCustom_Click expands the custom section. CheckSave uses its visibility
        /// to choose between focusing the path box and expanding the section.
        /// </summary>
        private LayeredSkin.Controls.LayeredPanel lpnlFloder;
        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredPanel lpnlCustom;
        private LayeredSkin.Controls.LayeredButton lbtnFilePath;
        private LayeredSkin.Controls.LayeredTextBox txtFilePath;
        private LayeredSkin.Controls.LayeredPanel layeredPanel1;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        /// <summary>
        /// Besides saving, its Tag holds the ID of the selected room or teacher, shared by list
        /// building, clicks and validation.
        /// </summary>
        private LayeredSkin.Controls.LayeredButton btnSave;
        private LayeredSkin.Controls.LayeredButton btnPrev;
        private System.Windows.Forms.TabPage tabPage2;
        private LayeredSkin.Controls.LayeredTextBox txtSearch2;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl2;
        private LayeredSkin.Controls.LayeredListBox llboxTeacher;
        private LayeredSkin.Controls.LayeredPanel lpnlTeach;
        private System.Windows.Forms.TabPage tabPage1;
        private LayeredSkin.Controls.LayeredListBox llboxClassRoom;
        private LayeredSkin.Controls.LayeredTextBox txtSearch1;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl1;
        /// <summary>
        /// SelectedIndex 0 means rooms and 1 means teachers. Many methods branch on this index.
        /// </summary>
        private LayeredSkin.Controls.LayeredTabControl ltabControl;

        #endregion
    }
}
