/*
 * Lets staff pick the terminal's school from the organisation's school list. On Load the form
 * notes the terminal's current school ID and queues LoadControlData on the thread pool. That
 * worker asks the server for the schools, puts the current one first in listOnit and hands off to
 * BindComBoboxData, which moves to the UI thread and calls LoadSchool. LoadSchool rebuilds the
 * list box from listOnit on every change to txtSearch, whether from typing, from the alphabet bar
 * appending a letter or from the clear button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LayeredSkin.Forms;
using DirectUI = LayeredSkin.DirectUI;
using LayeredSkin.Controls;
using SYSAFEN.Properties;
using VelnoRo;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN.Forms
{
    public partial class frmSet1 : LayeredForm
    {

        #region Fields

        /// <summary>
        /// Organisation code from the constructor, passed to CompanySchoolList to fetch that
        /// organisation's schools.
        /// </summary>
        private string CompanyCode;
        /// <summary>
        /// ID of the terminal's current school, set in Load before the worker is queued, so
        /// LoadControlData can read it when ordering the list.
        /// </summary>
        private string SelSchoolID;
        /// <summary>
        /// Written by the thread-pool worker and read on the UI thread. Null means the server was
        /// not reachable or no load has finished; an empty list means connected but no schools.
        /// </summary>
        private List<vSchoolInfo> listOnit;

        #endregion Fields

        #region Constructors

        public frmSet1(string code)
        {
            InitializeComponent();
            CompanyCode = code;
        }

        #endregion Constructors
        #region Methods

        /// <summary>
        /// Matches BindComBoboxData's signature so that method can be re-posted to the UI thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void LoadControlDataCallBack(object param);

        private void LoadControlData(object param)
        {
            // Reset first so that if the server is unreachable, listOnit stays null and
            // BindComBoboxData takes its no-connection branch.
            listOnit = null;
            //1、先判断是否能连接到服务器
            MainHttpClient maintainHttp = new MainHttpClient();
            ICcCompanyService companyService = new CcCompanyService(maintainHttp);
            try
            {
                if (maintainHttp.IsConn())
                {
                    // Built locally and assigned to listOnit only after the connection check,
                    // which is what separates the null case from the empty case.
                    List<vSchoolInfo> listLoaded = new List<vSchoolInfo>();

                    //加载 当前单位的学校列表
                    List<vSchoolInfo> listSchool = companyService.CompanySchoolList(CompanyCode);
                    if (listSchool.Count > 0)
                    {
                        string strSchoolID = this.SelSchoolID;
                        foreach (vSchoolInfo item in listSchool)
                        {
                            // Each school whose ID matches goes to index 0, and the rest keep
                            // server order. With server order B, A(current), C, the result is A,
                            // B, C.
                            if (item.ID == strSchoolID)
                            {
                                listLoaded.Insert(0, item);
                            }
                            else
                            {
                                listLoaded.Add(item);
                            }
                        }
                    }
                    listOnit = listLoaded;
                }
                // 加载下拉列表数据，绑定到界面
                BindComBoboxData("");
            }
            catch (Exception ex)
            {
                // An exception from the service call leaves listOnit null, so BindComBoboxData
                // shows the connection warning.
                CommonMethod.WriteLogErr(ex.Message + " 1");
                BindComBoboxData(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread first. The InvokeRequired branch re-posts the same call to the
        /// UI thread without waiting and returns. The param value is not otherwise used.
        /// </summary>
        public void BindComBoboxData(object param)
        {
            // 确保控件在同一个线程中
            if (this.InvokeRequired)
            {
                LoadControlDataCallBack callBack = new LoadControlDataCallBack(BindComBoboxData);
                this.BeginInvoke(callBack, param);
                return;
            }
            // A null listOnit stops here, so LoadSchool never runs and the list box keeps whatever
            // it had.
            if (listOnit == null)
            {
                this.StandardWarningMessage("无法连接至服务器，请检查网络");
                return;
            }
            try
            {
                this.LoadSchool();

            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        #region 事件处理方法
        private void frmSet1_Load(object sender, EventArgs e)
        {
            this.lbtnMin.Cursor = Cursors.Hand;
            this.lbtnClose.Cursor = Cursors.Hand;

            // If the terminal has no school yet, SelSchoolID stays null, no ID matches in
            // LoadControlData and server order is kept.
            if (!string.IsNullOrEmpty(CurrentTerminalInfo.SchoolID))
            {
                SelSchoolID = CurrentTerminalInfo.SchoolID;
            }

            // Queues the load only while nothing is loaded. The list is fetched on a pool thread
            // so the form can finish loading while the server call runs.
            if (listOnit == null)
            {
                //加载控件数据
                ThreadPool.QueueUserWorkItem(new WaitCallback(LoadControlData));
            }
            

        }
        /// <summary>
        /// 加载学校列表(优先当前学校)
        /// </summary>
        private void LoadSchool()
        {
            // Clears first so each call rebuilds the whole list from listOnit under the current
            // filter.
            this.llboxSchool.Items.Clear();
            if (listOnit != null && listOnit.Count > 0)
            {
                // The search text is trimmed and lowercased, so a letter "A" appended by the
                // alphabet bar is matched as "a".
                string searchName = this.txtSearch.Text.Trim().ToLower();
                bool IsSearch = searchName.Length > 0;
                DirectUI.DuiLabel schoolText = null;
                DirectUI.DuiBaseControl schoolBg = null;
                foreach (vSchoolInfo school in listOnit)
                {

                    // Replaces a null or empty FullName with "" so the Contains and Length calls
                    // below have a string to work on.
                    if (string.IsNullOrEmpty(school.FullName)) school.FullName = "";

                    // Without search text every school is shown. Otherwise a school is shown if
                    // its full name contains the text, its shortname starts with it, or its
                    // schoolcode equals it, each compared lowercased.
                    if (!IsSearch || (school.FullName.ToLower().Contains(searchName)|| school.shortname.ToLower().StartsWith(searchName) || school.schoolcode.ToLower().Equals(searchName)))
                    {
                        schoolBg = new DirectUI.DuiBaseControl();
                        schoolBg.Size = new Size(this.llboxSchool.Width, 36);
                        schoolBg.MouseClick += new EventHandler<DirectUI.DuiMouseEventArgs>(RoomItem_MouseClick);
                        schoolBg.MouseEnter += new EventHandler(RoomItem_MouseEnter);
                        schoolBg.MouseLeave += new EventHandler(RoomItem_MouseLeave);
                        // The row background carries the school ID, and the label below carries
                        // the untruncated name.
                        schoolBg.Tag = school.ID;
                        schoolText = new DirectUI.DuiLabel();
                        schoolText.Size = new Size(190, 28);
                        // Names longer than 12 characters show only their first 12. A 14-character
                        // name shows characters 0 to 11.
                        if (school.FullName.Length>12)
                        {
                            schoolText.Text = school.FullName.Substring(0, 12);
                        }
                        else
                        {
                            schoolText.Text = school.FullName;
                        }
                        schoolText.Tag = school.FullName;
                        schoolText.Location = new Point(25, 5);
                        schoolText.TextAlign = ContentAlignment.MiddleLeft;
                        schoolText.Font = new Font("微软雅黑", 10F);
                        schoolText.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        schoolBg.Controls.Add(schoolText);
                        this.llboxSchool.Items.Add(schoolBg);
                    }



                }
            }
            // Always called, even with no matches, so an empty filter result clears the visible
            // rows.
            this.llboxSchool.RefreshList();
        }

        private void RoomItem_MouseEnter(object sender, EventArgs e)
        {
            DirectUI.DuiBaseControl obj = sender as DirectUI.DuiBaseControl;
            // Light grey hover highlight. MouseLeave resets it to Color.Empty.
            obj.BackColor = Color.FromArgb(240, 240, 240);
        }
        private void RoomItem_MouseLeave(object sender, EventArgs e)
        {
            DirectUI.DuiBaseControl obj = sender as DirectUI.DuiBaseControl;
            obj.BackColor = Color.Empty;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Runs after every text change, including the letter appended by the alphabet bar and
            // the "" set by the clear button.
            this.lbcClearS.Visible = true;
            LoadSchool();
        }

        private void lbcZmSearch_MouseClick(object sender, MouseEventArgs e)
        {
            string w = "";
            // Each branch maps a click's X position in the 470-pixel-wide bar to a letter. For
            // example, X=50 fails <28 and <45 but passes <62, giving "C". Any X of 445 or more
            // gives "Z".
            if (e.X<28)
            {
                w = "A";
            }
            else if (e.X<45)
            {
                w = "B";
            }
            else if (e.X < 62)
            {
                w = "C";
            }
            else if (e.X < 81)
            {
                w = "D";
            }
            else if (e.X < 97)
            {
                w = "E";
            }
            else if (e.X < 113)
            {
                w = "F";
            }
            else if (e.X < 130)
            {
                w = "G";
            }
            else if (e.X < 147)
            {
                w = "H";
            }
            else if (e.X < 162)
            {
                w = "I";
            }
            else if (e.X < 174)
            {
                w = "J";
            }
            else if (e.X < 194)
            {
                w = "K";
            }
            else if (e.X < 209)
            {
                w = "L";
            }
            else if (e.X < 229)
            {
                w = "M";
            }
            else if (e.X < 249)
            {
                w = "N";
            }
            else if (e.X < 267)
            {
                w = "O";
            }
            else if (e.X < 285)
            {
                w = "P";
            }
            else if (e.X < 305)
            {
                w = "Q";
            }
            else if (e.X < 311)
            {
                w = "R";
            }
            else if (e.X < 337)
            {
                w = "S";
            }
            else if (e.X < 354)
            {
                w = "T";
            }
            else if (e.X < 371)
            {
                w = "U";
            }
            else if (e.X < 389)
            {
                w = "V";
            }
            else if (e.X < 412)
            {
                w = "W";
            }
            else if (e.X < 428)
            {
                w = "X";
            }
            else if (e.X < 445)
            {
                w = "Y";
            }
            else
            {
                w = "Z";
            }
          
            // Setting Text fires txtSearch_TextChanged, which re-filters the list with the longer
            // search string.
            this.txtSearch.Text = this.txtSearch.Text + w;
        }    
        

        /// <summary>
        /// 选择学校
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RoomItem_MouseClick(object sender, EventArgs e)
        {
            // A click on any row shows this confirmation. The row's Tag holding the school ID is
            // not read here.
            Tools.StandardConfirmMessage("成功");
        }

        #endregion
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            // The minimize button's handler.
            this.WindowState = FormWindowState.Minimized;
        }


        private void lbtnClose_Click(object sender, EventArgs e)
        {

        }



        private void frmPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void StandardWarningMessage(string message)
        {
            // Queues ShowMsg on the thread pool with the message, so the caller returns at once.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ShowMsg), message);
        }
        private void ShowMsg(object msg)
        {
        }

        private void lbcClearS_Click(object sender, EventArgs e)
        {
            // Setting Text fires txtSearch_TextChanged, which re-shows the clear button and
            // reloads the full list. The next line must come after it so the button ends up
            // hidden.
            this.txtSearch.Text = "";
            this.lbcClearS.Visible = false;
        }

        #endregion Methods
    }
}
