/*
 * Lets the user pick a school from a server list, type its organization code, and pass clock
 * checks before the save step opens. School lists are fetched on thread-pool threads by
 * LoadControlData or LoadControlDataDemo, marshalled back to the UI and stored in listOnit by
 * ApplySchoolList, and shown by BindComBoboxData, which rebuilds the list through LoadSchool.
 * The chosen school's ID lives in lblSchooName.Tag, while SelSchoolID holds the last confirmed
 * or preloaded ID. lbtnNext_Click runs CheckSchoolCode, CheckHook and CheckTimeZone in that
 * order before hiding this form and showing frmSave modally. Warnings always go through
 * StandardWarningMessage, which updates lblMessage from a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Drawing.Text;
using LayeredSkin;
using LayeredSkin.Forms;
using LayeredSkin.DirectUI;
using VelnoRo;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using System.Management;
using VelnoRo.Model;
using SYSAFEN.Business;
using System.Net.Sockets;

namespace SYSAFEN.Forms
{
    public partial class frmPosition : LayeredForm
    {
        /// <summary>
        /// Save-step dialog, kept between clicks so it can be reused while the selected school
        /// stays the same.
        /// </summary>
        private frmSave FrmSave;
        /// <summary>
        /// Last fetched school list, written and read on the UI thread; null means
        /// no list has arrived or the service returned none.
        /// </summary>
        private List<vSchoolInfo> listOnit = null;
        private int fetchVersion = 0;
        private bool classAdjustMsgDisplay = false;
        /// <summary>
        /// School ID loaded from CurrentTerminalInfo or last passed to frmSave; LoadSchool and
        /// RoomItem_MouseClick compare against it.
        /// </summary>
        private string SelSchoolID;
        public frmPosition(bool classDisplay = false)
        {
            // When true, frmPosition_Load shows the lblMsg banner.
            classAdjustMsgDisplay = classDisplay;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a pool thread. A non-null param is a code queued by SearchSchoolListByCode and
        /// takes precedence; otherwise the trimmed search text is sent.
        /// </summary>
        private void LoadControlData(Object param)
        {
            // Only the most recently started fetch is applied; an exception from the service
            // leaves listOnit null, which lbtnNext_Click then reports as a connection problem.
            int version = Interlocked.Increment(ref fetchVersion);
            ISchoolInfoService mService = new SchoolInfoService(new MainHttpClient());
            string classcode = param != null ? param.ToString() : "";
            List<vSchoolInfo> list = null;
            try
            {
                string code = txtSearch.Text.Trim();
                list = mService.GetSchoolListByCode(classcode.Length > 0 ? classcode : code);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message + " 1");
            }
            ApplySchoolList(version, list);
        }

        /// <summary>
        /// Same flow as LoadControlData but asks for the demo list, used whenever the search box is
        /// empty.
        /// </summary>
        private void LoadControlDataDemo(Object param)
        {
            int version = Interlocked.Increment(ref fetchVersion);
            ISchoolInfoService mService = new SchoolInfoService(new MainHttpClient());
            List<vSchoolInfo> list = null;
            try
            {
                list = mService.GetSchoolDemoList();
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message + " 1");
            }
            ApplySchoolList(version, list);
        }

        /// <summary>
        /// Stores a fetched list on the UI thread unless a later fetch has started; a failed
        /// fetch (null) also clears the rows shown.
        /// </summary>
        private void ApplySchoolList(int version, List<vSchoolInfo> list)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new Action(() => ApplySchoolList(version, list)));
                }
                catch (InvalidOperationException) { }
                return;
            }
            if (version != Thread.VolatileRead(ref fetchVersion))
                return;
            listOnit = list;
            if (list == null)
            {
                llboxSchool.Items.Clear();
                llboxSchool.RefreshList();
            }
            BindComBoboxData("");
        }

        private delegate void LoadControlDataCallBack(Object param);
        /// <summary>
        /// Called from pool threads, so the first branch re-posts itself to the UI thread with
        /// BeginInvoke and returns without waiting.
        /// </summary>
        public void BindComBoboxData(Object param)
        {
            if (this.InvokeRequired)
            {
                LoadControlDataCallBack dFun = new LoadControlDataCallBack(BindComBoboxData);
                this.BeginInvoke(dFun, new object[] { param });
                return;
            }
            else
            {
                if (listOnit == null)
                {
                    StandardWarningMessage("无法连接至服务器，请检查网络");
                    return;
                }
                // An empty message still makes lblMessage visible, but with blank text, which
                // clears any earlier warning.
                StandardWarningMessage("");
                try
                {
                    LoadSchool();
                }
                catch (Exception ex)
                {
                    CommonMethod.WriteLogErr(ex.Message );
                }
            }
        }

        private void frmPosition_Load(object sender, EventArgs e)
        {
            lbtnMin.Cursor = Cursors.Hand;
            lbtnClose.Cursor = Cursors.Hand;
            lblMsg.Visible = this.classAdjustMsgDisplay;
            // A terminal that already has a school starts with it preselected and its stored code
            // filled in.
            if (!string.IsNullOrEmpty(CurrentTerminalInfo.SchoolID))
            {

                SelSchoolID = CurrentTerminalInfo.SchoolID;
                lblSchooName.Tag = SelSchoolID;
                // Setting the search text here also raises txtSearch_TextChanged.
                txtSearch.Text = CurrentTerminalInfo.SchoolCode;
                txtSchoolCode.Text = CurrentTerminalInfo.SchoolCode;

            }
            else
                lblSchooName.Tag = "";
            if (CurrentTerminalInfo.TerminalInfoExtend != null && !string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.SchoolName))
            {
                lblSchooName.Text = CurrentTerminalInfo.TerminalInfoExtend.SchoolName;
            }
            if (listOnit == null)
            {
                if (string.IsNullOrEmpty(CurrentTerminalInfo.SchoolID)) {
                    // Only when no school is stored is a code sought through
                    // LANMonitor.getSchoolCodeByLAN; an empty result leaves the search box
                    // untouched.
                    string schoolCode = SYSAFEN.Business.LANMonitor.getSchoolCodeByLAN();
                    if (!string.IsNullOrEmpty(schoolCode))
                    {
                        txtSearch.Text = schoolCode;
                    }
                }

                // With a search term the matching list is fetched, otherwise the demo list.
                if (txtSearch.Text.Trim().Length > 0)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlData));
                }
                else
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlDataDemo));
                }
            }
        }

        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            if (FrmSave != null)
            {
                FrmSave.DialogResult = DialogResult.Cancel;
                FrmSave.Close();
            }
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs only for closes that did not set a result, such as the system close command, so the
        /// caller sees Cancel and any open frmSave is cancelled too.
        /// </summary>
        private void frmPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭本界面
            if (this.DialogResult == DialogResult.None)
            {
                if (FrmSave != null)
                {
                    FrmSave.DialogResult = DialogResult.Cancel;
                    FrmSave.Close();
                }
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Rebuilds the list on the UI thread. The selection label is cleared first and restored
        /// only if SelSchoolID appears in the new list, so a search that drops the selected school
        /// also drops the selection.
        /// </summary>
        private void LoadSchool()
        {
            lblSchooName.Tag = "";
            lblSchooName.Text = "请选择学校";
            llboxSchool.Items.Clear();
            if (listOnit != null && listOnit.Count > 0)
            {
                lblNoList.Visible = false;
                string selschoolid = !String.IsNullOrEmpty(SelSchoolID) ? SelSchoolID : "";
                DuiLabel rLabel = null;
                DuiPictureBox rPict = null;
                DuiBaseControl rControl = null;
                foreach (var school in listOnit)
                {
                    if (string.IsNullOrEmpty(school.FullName))
                    {
                        school.FullName = "";
                    }
                    if (string.IsNullOrEmpty(school.shortname))
                    {
                        school.shortname = "";
                    }
                    // Each row keeps the school ID in its Tag, the marker picture as Controls[0]
                    // and the name label as Controls[1]; RoomItem_MouseClick depends on that
                    // order.
                    rControl = new DuiBaseControl();
                    rControl.Size = new Size(llboxSchool.Width, 38);
                    rControl.MouseClick += new EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);

                    rControl.MouseEnter += new EventHandler(RoomItem_MouseEnter);
                    rControl.MouseLeave += new EventHandler(RoomItem_MouseLeave);
                    rControl.Tag = school.ID;

                    rPict = new DuiPictureBox();
                    rPict.Size = new Size(14, 14);
                    rPict.Location = new Point(25, 12);
                    // Image n_b11 marks the selected school and n_b12 every other one.
                    if (school.ID == selschoolid)
                    {
                        rPict.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b11;
                    }
                    else
                    {
                        rPict.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b12;
                    }
                    rControl.Controls.Add(rPict);

                    rLabel = new DuiLabel();
                    rLabel.Size = new Size(190, 38);
                    rLabel.Text = school.FullName;
                    // The label's Tag holds the full name that RoomItem_MouseClick copies into
                    // lblSchooName.
                    rLabel.Tag = school.FullName;
                    rLabel.Location = new Point(50, 0);
                    rLabel.TextAlign = ContentAlignment.MiddleLeft;
                    rLabel.Font = new Font("微软雅黑", 10F);
                    rLabel.TextRenderMode = TextRenderingHint.AntiAliasGridFit;
                    rControl.Controls.Add(rLabel);


                    if (school.ID == selschoolid)
                    {
                        lblSchooName.Tag = selschoolid;
                        lblSchooName.Text = school.FullName;
                    }

                    llboxSchool.Items.Add(rControl);
                }
            }
            else
            {
                lblNoList.Visible = true;
            }

            // Called on both paths so that an empty result also clears the previously drawn rows.
            llboxSchool.RefreshList();

        }

        private void RoomItem_MouseEnter(object sender, EventArgs e)
        {
            ((DuiBaseControl)sender).BackColor = Color.FromArgb(240, 240, 240);
        }

        private void RoomItem_MouseLeave(object sender, EventArgs e)
        {
            ((DuiBaseControl)sender).BackColor = Color.Empty;
        }

        /// <summary>
        /// Clicking the row already selected does nothing. Otherwise the old row's marker is reset,
        /// the clicked row is marked, and its ID and name move into lblSchooName.
        /// </summary>
        private void RoomItem_MouseClick(object sender, EventArgs e)
        {
            string schoolid= ((DuiBaseControl)sender).Tag.ToString();
            if (lblSchooName.Tag != null && !string.IsNullOrEmpty(lblSchooName.Tag.ToString()))
            {
                string selschoolid = lblSchooName.Tag.ToString();
                if (selschoolid==schoolid)
                {
                    return;
                }
                for (int i = 0; i < llboxSchool.Items.Count; i++)
                {
                    if (llboxSchool.Items[i].Tag.ToString() == selschoolid)
                    {
                        ((DuiPictureBox)llboxSchool.Items[i].Controls[0]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b12;
                        break;
                    }
                }
                // Reselecting the school saved in SelSchoolID refills the code from the last five
                // characters of its ID, upper-cased; for an ID "abc1234xyz" that gives "34XYZ".
                string selschoolid_ = !String.IsNullOrEmpty(SelSchoolID) ? SelSchoolID : "";
                if (schoolid == selschoolid_)
                {
                    txtSchoolCode.Text =schoolid.Substring(schoolid.Length-5).ToUpper();
                }
            }

            ((DuiPictureBox)((DuiBaseControl)sender).Controls[0]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b11;
            lblSchooName.Tag= schoolid;
            lblSchooName.Text = ((DuiLabel)((DuiBaseControl)sender).Controls[1]).Tag.ToString();

            txtSchoolCode.BackColor = Color.White;
            txtSchoolCode.WaterColor = Color.DarkGray;
            txtSchoolCode.Enabled = true;
            // A non-empty search term overrides any code set above, since the term typed to find
            // the school is taken as its code.
            if (txtSearch.Text.Trim().Length>0)
            {
                txtSchoolCode.Text = txtSearch.Text.Trim();
            }
            txtSchoolCode.Focus();
            // An empty code field gets a hint to ask the school administrator for the code.
            if (txtSchoolCode.Text.Length==0)
            {
                lblMessage.Text = "请联系学校管理员获取“学校组织代码”";
                lblMessage.Visible = true;
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {

            // Every text change queues a fresh fetch, and each fetch replaces listOnit and
            // rebuilds the list.
            if (txtSearch.Text.Trim().Length > 0)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlData));
            }
            else
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlDataDemo));
            }
        }

        private void lbtnNext_Click(object sender, EventArgs e)
        {
            if (listOnit == null)
            {
                StandardWarningMessage("无法连接至服务器，请检查网络");
                return;
            }
            // With no school selected, a refetch is attempted using the typed code so that the
            // list can be filled.
            if (lblSchooName.Tag == null || string.IsNullOrEmpty(lblSchooName.Tag.ToString()))
            {
                StandardWarningMessage("请选择您所在的学校！"); 

                SearchSchoolListByCode();
                return;
            }
            try {
                string schoolid = lblSchooName.Tag.ToString();
                // The checks short-circuit left to right, so the time-zone check, which calls the
                // server, runs only after the code matches.
                if (!CheckSchoolCode(schoolid) 
                    || !CheckHook()
                    || !CheckTimeZone()) {
                    return;
                } 
                            
                this.Hide();
                string selschoolid_ = string.IsNullOrEmpty(SelSchoolID) ? "" : SelSchoolID;
                // A new frmSave is built when none exists, when the old one was disposed, or when
                // the school differs from SelSchoolID; otherwise the earlier instance is shown
                // again.
                if (FrmSave == null || FrmSave.IsDisposed)
                    FrmSave = new frmSave(schoolid, txtSchoolCode.Text, this);
                else if (schoolid != selschoolid_)
                    FrmSave = new frmSave(schoolid, txtSchoolCode.Text, this);

                // Recorded before ShowDialog, which blocks until frmSave closes.
                SelSchoolID = schoolid;
                FrmSave.ShowDialog();
            }
            catch (Exception ex) {
                CommonMethod.WriteLogErr(ex.Message);
                Tools.StandardErrorMessage("下一步失败，本次操作无效！", "错误");
            }
        }

        /// <summary>
        /// Compares the trimmed, upper-cased input with the selected school's code or schoolcode
        /// exactly, so " ab12 " becomes "AB12" and matches a stored "AB12" but not "ab12".
        /// </summary>
        private bool CheckSchoolCode(string schoolID) {
            string schoolCode = txtSchoolCode.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(schoolCode)) {
                StandardWarningMessage("学校组织代码不能为空！"); txtSchoolCode.Focus();
                SearchSchoolListByCode();
                return false;
            }

            //修改为取消数据库验证，改为客户端学校验证
            if (schoolID == CurrentTerminalInfo.SchoolID && schoolCode == CurrentTerminalInfo.SchoolCode) {
                // The ID and code already stored for the terminal are accepted without looking at
                // listOnit.
                return true;
            }
            // The selected ID must still be in the latest list; a newer search that left it out
            // fails here.
            vSchoolInfo school = listOnit.Find(t => t.ID == schoolID);
            if (school == null) {
                StandardWarningMessage("学校组织代码不正确，请检查！"); txtSchoolCode.Focus();

                SearchSchoolListByCode();
                return false;
            }
            if (school.code != schoolCode && school.schoolcode != schoolCode) {
                StandardWarningMessage("学校组织代码不正确，请检查！");
                txtSchoolCode.Focus();

                SearchSchoolListByCode();
                return false;
            }

            return true;

        }

        private bool CheckHook()
        {
            //禁用钩子
            return true;
        }

        /// <summary>
        /// Requires the local zone name to start with one of two fixed names, then requires the
        /// local clock to be within two minutes of the server clock.
        /// </summary>
        private bool CheckTimeZone() {
            string currentTimeZone = TimeZoneUtil.GetLocalTimeZone();
            if (!currentTimeZone.StartsWith(@"中国标准时间(-480)") && !currentTimeZone.StartsWith(@"China Standard Time(-480)"))
            {
                CommonMethod.WriteExecLog("当前系统时区：" + currentTimeZone);
                StandardWarningMessage("您电脑系统时区不是北京标准时区，请修改时区，电脑重启后记得再检查时区是否正确！");
                return false;
            }

            BasicService base_ = new BasicService(null);
            DateTime dateNow = base_.GetServerDateTime();
            // A server time of DateTime.MinValue skips the drift check, so the step passes on the
            // zone check alone.
            if (dateNow != DateTime.MinValue)
            {
                // Absolute difference in minutes: server 10:00:00 and local 10:02:30 give 2.5 and
                // fail, while local 10:01:59 gives about 1.98 and passes.
                if (Math.Abs((dateNow - DateTime.Now).TotalMinutes) > 2)
                {
                    CommonMethod.WriteExecLog("服务器时间：" + dateNow.ToString("yyyy-MM-dd HH:mm:ss.fff") + ",本地时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ",时间差(分钟)：" + Math.Abs((dateNow - DateTime.Now).TotalMinutes));
                    StandardWarningMessage("您电脑系统时间与实际时间(" + dateNow.ToString() + ")相差过大，请修改时间！");
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Acts only when no school is selected and the search box is blank; it then loads schools
        /// by the typed code, or the demo list if that is empty too.
        /// </summary>
        private void SearchSchoolListByCode() {
            if (lblSchooName.Tag == null || string.IsNullOrEmpty(lblSchooName.Tag.ToString()))
            {
                var classcode = txtSchoolCode.Text.Trim().ToUpper();
                if (txtSearch.Text.Trim().Length == 0)
                {
                    txtSearch.Text = "";
                    if (classcode.Length > 0)
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlData), classcode);
                    }
                    else
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlDataDemo));
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once; the message appears later, from a pool thread.
        /// </summary>
        private void StandardWarningMessage(string message) {
            ThreadPool.QueueUserWorkItem(new WaitCallback(ShowMsg), message);
        }

        /// <summary>
        /// Blanks the label, waits 400 ms and sets the new text, so a repeated identical warning
        /// still visibly flashes. Both updates go through Invoke, and the pause happens on the pool
        /// thread so the UI thread stays free.
        /// </summary>
        private void ShowMsg(object msg)
        {
          
            try
            {
                this.Invoke(new Action(() =>
                {
                    lblMessage.Text = "";
                }));
                Thread.Sleep(400);
                this.Invoke(new Action(() =>
                {
                    lblMessage.Text = msg.ToString();
                    lblMessage.Visible = true;
                }));
            }
            catch (InvalidOperationException) { }
            
        }
    }
}
