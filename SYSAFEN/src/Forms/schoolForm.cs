/*
 * Builds a school-picker screen inside a form supplied by the caller and fills it with the schools
 * of one company. Load creates the controls, checks the server, and starts LoadControlData on a
 * pool thread. That thread fetches the schools into listOnit with the current school first, then
 * BindComBoboxData moves back to the form's UI thread and LoadSchool draws the rows. Typing in the
 * search box, or clicking a letter on the strip, which appends that letter to the box, redraws the
 * rows through LoadSchool. Clicking a row passes the form, the company code and that school to
 * classForm and calls its Load.
 */
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using VelnoRo;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using VelnoRo.Model;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// 选择学校窗体
    /// </summary>
    public class schoolForm
    {
        /// <summary>
        /// 当前操作的窗体
        /// </summary>
        private Form form;

        /// <summary>
        /// Company whose schools are fetched; it is also passed on to classForm when a row is
        /// clicked.
        /// </summary>
        private string CompanyCode;
        /// <summary>
        /// ID of the current school; LoadSchool moves it to the top of the list and shades its row.
        /// </summary>
        private string SelSchoolID;

        /// <summary>
        /// 默认构造方法。
        /// </summary>
        public schoolForm(Form form, string code,string schoolId)
        {
            this.form = form;
            CompanyCode = code;
            SelSchoolID = schoolId;
        }
        #region 私有成按钮变量
         /// <summary>
         /// These controls are only created by InitializeComponent, so they stay null until Load
         /// has been called.
         /// </summary>
         LayeredPanel lpnlAutoUp;
         LayeredButton lbtnMin;
         LayeredButton lbtnClose;
         LayeredTextBox txtSearch;
         LayeredBaseControl layeredBaseControl1;
         LayeredBaseControl lbcZmSearch;
         LayeredBaseControl layeredBaseControl3; 
        LayeredListBox llboxSchool;
        LayeredBaseControl lbcClearS;
        LayeredLabel lblNoConnect;
        #endregion 
        /// <summary>
        /// Holds null when the server could not be reached, otherwise the fetched schools in
        /// display order; it is written on a pool thread and read on the UI thread.
        /// </summary>
        List<vSchoolInfo> listOnit;
        /// <summary>
        /// Load must be called before any other member, because it creates the controls that every
        /// handler uses.
        /// </summary>
        public void Load() {
            InitializeComponent();
            // This check runs on the calling thread; when it fails, only the notice is shown and
            // no school load is ever queued.
            if (!new MainHttpClient().IsConn())
            {
                lblNoConnect.Visible = true;
            }
            else
            {
                // The fetch runs on a pool thread so the form stays responsive while the server
                // answers.
                lblNoConnect.Visible = false;

                // 初始化控件的数据
                ThreadPool.QueueUserWorkItem(LoadControlData);
            }
        }
        /// <summary>
        /// Its signature matches BindComBoboxData, so that method can queue itself onto the UI
        /// thread.
        /// </summary>
        private delegate void LoadControlDataCallBack(object param);
        /// <summary>
        /// 加载控件的数据。
        /// </summary>
        private void LoadControlData(object param)
        {
            // Reset first so that a failed connection check below leaves null, which
            // BindComBoboxData treats as "no connection".
            listOnit = null;
            MainHttpClient m = new MainHttpClient();
            ICcCompanyService CompanyService = new CcCompanyService(m);
            try
            {
                // The connection is checked again because it may have dropped since Load checked
                // it.
                if (m.IsConn())
                {
                    List<vSchoolInfo> listNew = new List<vSchoolInfo>();
                    List<vSchoolInfo> listSR = CompanyService.CompanySchoolList(CompanyCode);
                    // Example: the server returns [A, B, C] and SelSchoolID is B's ID, so listOnit
                    // becomes [B, A, C]; every other school keeps its server order.
                    if (listSR.Count > 0) {
                        string SelSchID = this.SelSchoolID;
                        foreach (var item in listSR) {
                            if (item.ID == SelSchID)
                            {
                                listNew.Insert(0,item);
                            }
                            else {
                                listNew.Add(item);
                            }
                        }
                    }
                    listOnit = listNew;
                }

                // 绑定学校数据
                BindComBoboxData("");

            }
            catch (Exception ex)
            {
                // If the fetch throws, the error is logged and the no-connection notice is shown
                // on the form's thread.
                CommonMethod.WriteLogErr(ex.Message + " 1");
                this.form.BeginInvoke(new MethodInvoker(delegate { lblNoConnect.Visible = true; }));
            }
        }
        /// <summary>
        /// 绑定学校数据
        /// </summary>
        public void BindComBoboxData(object param)
        {

            // 跨线程控件赋值
            if (this.form.InvokeRequired == true)
            {
                // When called from the pool thread, this queues a second call of itself on the
                // form's thread and returns; the second call then finds InvokeRequired false and
                // goes on.
                LoadControlDataCallBack callback = new LoadControlDataCallBack(BindComBoboxData);
                this.form.BeginInvoke(callback, new object[] { param });
                return;
            }
            // Null here means LoadControlData did not reach the server.
            if (listOnit == null)
            {
                StandardWarningMessage("无法连接至服务器，请检查网络");
                return;
            }
            try
            {
                LoadSchool();
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        #region 私有方法
       /// <summary>
        /// 初始化窗体
       /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSet1));
            lpnlAutoUp = new LayeredPanel();
            lbtnMin = new LayeredButton();
            lbtnClose = new LayeredButton();
            txtSearch = new LayeredTextBox();
            layeredBaseControl1 = new LayeredBaseControl();
            lbcZmSearch = new LayeredBaseControl();
            layeredBaseControl3 = new LayeredBaseControl();
            llboxSchool = new LayeredListBox();
            lbcClearS = new LayeredBaseControl();
            lblNoConnect = new LayeredLabel();
            this.lpnlAutoUp.SuspendLayout();
            this.form.SuspendLayout();
            this.form.Controls.Clear();

            #region layeredAutomaticUpdatePanel1


            // layeredAutomaticUpdatePanel1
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
            this.lpnlAutoUp.Controls.Add(this.lbtnMin);
            this.lpnlAutoUp.Controls.Add(this.lbtnClose);
            this.lpnlAutoUp.Location = new System.Drawing.Point(621, 50);
            this.lpnlAutoUp.Name = "lpnlAutoUp";
            this.lpnlAutoUp.Size = new System.Drawing.Size(82, 37);
            this.lpnlAutoUp.TabIndex = 104;
            this.lpnlAutoUp.Tag = "1";
            // 
            // lblMin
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
            this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.Auto;
            this.lbtnMin.Click += new System.EventHandler(this.lbtnMin_Click);
            // 
            // lblClose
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Auto;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            #endregion
            #region txtSearch
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.txtSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtSearch.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtSearch.Borders.BottomWidth = 1;
            this.txtSearch.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtSearch.Borders.LeftWidth = 1;
            this.txtSearch.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtSearch.Borders.RightWidth = 1;
            this.txtSearch.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtSearch.Borders.TopWidth = 1;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtSearch.Canvas")));
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtSearch.ForeColor = System.Drawing.Color.Black;
            this.txtSearch.Location = new System.Drawing.Point(40, 133);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Multiline = true;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(120, 22);
            this.txtSearch.TabIndex = 106;
            this.txtSearch.TransparencyKey = System.Drawing.Color.Empty;
            this.txtSearch.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtSearch.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtSearch.WaterText = "请输入学校名称";
            this.txtSearch.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            #endregion
            #region layeredBaseControl1
            // 
            // layeredBaseControl1
            // 
            this.layeredBaseControl1.BackgroundImage = global::SYSAFEN.Properties.Resources.searchSc;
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
            this.layeredBaseControl1.Location = new System.Drawing.Point(27, 128);
            this.layeredBaseControl1.Name = "layeredBaseControl1";
            this.layeredBaseControl1.Size = new System.Drawing.Size(180, 32);
            this.layeredBaseControl1.TabIndex = 107;
            this.layeredBaseControl1.Text = "报修原因";
            #endregion
            #region lbcZmSearch
            // 
            // lbcZmSearch
            // 
            this.lbcZmSearch.BackgroundImage = global::SYSAFEN.Properties.Resources.searchZm;
            this.lbcZmSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcZmSearch.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcZmSearch.Borders.BottomWidth = 1;
            this.lbcZmSearch.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcZmSearch.Borders.LeftWidth = 1;
            this.lbcZmSearch.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcZmSearch.Borders.RightWidth = 1;
            this.lbcZmSearch.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcZmSearch.Borders.TopWidth = 1;
            this.lbcZmSearch.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcZmSearch.Canvas")));
            this.lbcZmSearch.Location = new System.Drawing.Point(214, 128);
            this.lbcZmSearch.Name = "lbcZmSearch";
            this.lbcZmSearch.Size = new System.Drawing.Size(470, 32);
            this.lbcZmSearch.TabIndex = 108;
            this.lbcZmSearch.Text = "报修原因";
            this.lbcZmSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbcZmSearch_MouseClick);
            #endregion
            #region layeredBaseControl3
            // 
            // layeredBaseControl3
            // 
            this.layeredBaseControl3.BackgroundImage = global::SYSAFEN.Properties.Resources.setK;
            this.layeredBaseControl3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredBaseControl3.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredBaseControl3.Borders.BottomWidth = 1;
            this.layeredBaseControl3.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredBaseControl3.Borders.LeftWidth = 1;
            this.layeredBaseControl3.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredBaseControl3.Borders.RightWidth = 1;
            this.layeredBaseControl3.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredBaseControl3.Borders.TopWidth = 1;
            this.layeredBaseControl3.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredBaseControl3.Canvas")));
            this.layeredBaseControl3.Location = new System.Drawing.Point(24, 170);
            this.layeredBaseControl3.Name = "layeredBaseControl3";
            this.layeredBaseControl3.Size = new System.Drawing.Size(667, 415);
            this.layeredBaseControl3.TabIndex = 109;
            this.layeredBaseControl3.Text = "报修原因";

            //列表
            // 
            //llboxSchool
            // 
            this.llboxSchool.AutoFocus = false;
            this.llboxSchool.BackColor = System.Drawing.Color.Transparent;
            this.llboxSchool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxSchool.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxSchool.Borders.BottomWidth = 1;
            this.llboxSchool.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxSchool.Borders.LeftWidth = 1;
            this.llboxSchool.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxSchool.Borders.RightWidth = 1;
            this.llboxSchool.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxSchool.Borders.TopWidth = 1;
            this.llboxSchool.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxSchool.Canvas")));
            this.llboxSchool.EnabledMouseWheel = true;
            this.llboxSchool.ForeColor = System.Drawing.Color.White;
            this.llboxSchool.ItemSize = new System.Drawing.Size(60, 32);
            this.llboxSchool.ListTop = 0;
            this.llboxSchool.Location = new System.Drawing.Point(41, 184);
            this.llboxSchool.Name = "llboxSchool";
            this.llboxSchool.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxSchool.RollSize = 30;
            this.llboxSchool.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxSchool.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxSchool.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxSchool.ScrollBarWidth = 15;
            this.llboxSchool.ShowScrollBar = true;
            this.llboxSchool.Size = new System.Drawing.Size(647, 392);
            this.llboxSchool.SmoothScroll = true;
            this.llboxSchool.TabIndex = 110;
            this.llboxSchool.Ulmul = false;
            this.llboxSchool.Value = 0D;
            // 
            // lbcClearS
            // 
            this.lbcClearS.BackgroundImage = global::SYSAFEN.Properties.Resources.clearS;
            this.lbcClearS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcClearS.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcClearS.Borders.BottomWidth = 1;
            this.lbcClearS.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcClearS.Borders.LeftWidth = 1;
            this.lbcClearS.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcClearS.Borders.RightWidth = 1;
            this.lbcClearS.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcClearS.Borders.TopWidth = 1;
            this.lbcClearS.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcClearS.Canvas")));
            this.lbcClearS.Location = new System.Drawing.Point(176, 138);
            this.lbcClearS.Name = "lbcClearS";
            this.lbcClearS.Size = new System.Drawing.Size(12, 12);
            this.lbcClearS.TabIndex = 111;
            this.lbcClearS.Text = "";
            this.lbcClearS.Click += new System.EventHandler(this.lbcClearS_Click);
            this.lbcClearS.Visible = false;
            #endregion
            #region lblNoConnect
            this.lblNoConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblNoConnect.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblNoConnect.Borders.BottomWidth = 1;
            this.lblNoConnect.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblNoConnect.Borders.LeftWidth = 1;
            this.lblNoConnect.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblNoConnect.Borders.RightWidth = 1;
            this.lblNoConnect.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblNoConnect.Borders.TopWidth = 1;
            this.lblNoConnect.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblNoConnect.Canvas")));
            this.lblNoConnect.Font = new System.Drawing.Font("微软雅黑", 17F);
            this.lblNoConnect.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblNoConnect.HaloSize = 5;
            this.lblNoConnect.Location = new System.Drawing.Point(181, 287);
            this.lblNoConnect.Name = "lblNoConnect";
            this.lblNoConnect.Size = new System.Drawing.Size(353, 50);
            this.lblNoConnect.TabIndex = 113;
            this.lblNoConnect.Text = "无法连接至服务器，请检查网络";
            this.lblNoConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoConnect.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            #endregion
            #region 窗体设定
            // 
            // frm_set
            // 
            this.form.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.form.BackColor = System.Drawing.Color.Transparent;
            this.form.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_04;
            this.form.ClientSize = new System.Drawing.Size(715, 611);
            this.form.Controls.Add(this.lblNoConnect);
            this.form.Controls.Add(this.lbcClearS);
            this.form.Controls.Add(this.llboxSchool );
            this.form.Controls.Add(this.layeredBaseControl3);
            this.form.Controls.Add(this.lbcZmSearch);
            this.form.Controls.Add(this.txtSearch);
            this.form.Controls.Add(this.layeredBaseControl1);
            this.form.Controls.Add(this.lpnlAutoUp);
            this.form.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.form.Name = "frmSet1";
            this.form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.form.Text = "选择学校";
            this.form.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPosition_FormClosing);
            this.lpnlAutoUp.ResumeLayout(false);
            this.form.ResumeLayout(false);
            this.form.PerformLayout();
            #endregion 
        }
        /// <summary>
        /// 加载学校
        /// </summary>
        private void LoadSchool()
        {
            // Every call rebuilds all rows from listOnit and the current search text, so it serves
            // for the first load and for each filter change alike.
            this.llboxSchool.Items.Clear();
            if (listOnit != null && listOnit.Count > 0)
            {
                // A null current ID is turned into an empty string for the highlight comparison
                // below.
                string SelShoolID = !string.IsNullOrEmpty(SelSchoolID) ? SelSchoolID : "";
                // The search text is trimmed and lowercased. Example: a click on letter B makes
                // the box read "B", so the search string is "b", and a school whose shortname
                // starts with "b" is kept.
                string SeacrhStr = this.txtSearch.Text.Trim().ToLower();
                bool isSeacrch = SeacrhStr.Length > 0;
                DuiLabel dbl = null;
                DuiBaseControl BaseCon = null;
                foreach (var on in listOnit)
                {
                    //验证数据是否存在对应的数据
                    if (string.IsNullOrEmpty(on.FullName))
                    {
                        // An empty FullName is set on the shared item itself so that the Contains
                        // test below does not run on null.
                        on.FullName = "";
                    }
                    // With no search text every school is shown; otherwise a school is kept if its
                    // full name contains the text, its shortname starts with it, or its schoolcode
                    // equals it, each compared lowercased.
                    if (!isSeacrch || on.FullName.ToLower().Contains(SeacrhStr)
                        || (on.shortname != null && on.shortname.ToLower().StartsWith(SeacrhStr))
                        || (on.schoolcode != null && on.schoolcode.ToLower().Equals(SeacrhStr)))
                    {
                        BaseCon = new DuiBaseControl();
                        // Each row spans the whole width of the list and is 36 pixels tall.
                        BaseCon.Size = new System.Drawing.Size(this.llboxSchool.Width, 36);
                        BaseCon.MouseClick += new System.EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);
                        BaseCon.MouseEnter += new System.EventHandler(RoomItem_MouseEnter);
                        BaseCon.MouseLeave += new System.EventHandler(RoomItem_MouseLeave);
                        // RoomItem_MouseClick reads the school back from this Tag.
                        BaseCon.Tag = on;
                        if (on.ID.Equals(SelShoolID))
                        {
                            BaseCon.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                        }
                        dbl = new DuiLabel();
                        dbl.Size = new System.Drawing.Size(450, 28);
                        dbl.Text = on.FullName;
                        dbl.Location = new System.Drawing.Point(25, 5);
                        dbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        dbl.Font = new System.Drawing.Font("微软雅黑", 10F);
                        dbl.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        BaseCon.Controls.Add(dbl);
                        this.llboxSchool.Items.Add(BaseCon);
                    }
                }
            }
            else
            {
                // The placeholder appears only when there are no schools at all; a search that
                // matches nothing leaves the list empty.
                DuiLabel n = new DuiLabel();
                n.Size = new System.Drawing.Size(this.llboxSchool.Width, this.llboxSchool.Height);
                n.Text = "没有找到学校";
                n.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                n.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                n.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                n.ForeColor = System.Drawing.Color.Silver;
                this.llboxSchool.Items.Add(n);
            }
            // Rows added to Items are only shown after this refresh.
            this.llboxSchool.RefreshList();
        }
        /// <summary>
        /// 学校项鼠标划入
        /// </summary>
        private void RoomItem_MouseEnter(object sender, System.EventArgs e)
        {
            DuiBaseControl item = sender as DuiBaseControl;
            item.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        }
        /// <summary>
        /// 学校项鼠标离开
        /// </summary>
        private void RoomItem_MouseLeave(object sender, System.EventArgs e)
        {
            DuiBaseControl item = sender as DuiBaseControl;
            // Moving the pointer off a row clears its background, including the shading LoadSchool
            // gave the current school.
            item.BackColor = System.Drawing.Color.Empty;
        }

        /// <summary>
        /// 搜索文本内容变化
        /// </summary>
        private void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            // Any change shows the clear button, even one that empties the box, so lbcClearS_Click
            // hides it again afterwards.
            this.lbcClearS.Visible = true;
            LoadSchool();
        }
        //字母搜索
        private void lbcZmSearch_MouseClick(object sender, MouseEventArgs e)
        {
            string zm = "";
            // The click's X position is matched against ascending limits, and the first limit it
            // falls under picks the letter. Example: X = 50 is not under 28 or 45 but is under 62,
            // so the letter is "C"; any X from 445 up gives "Z".
            if (e.X < 28)
            {
                //A
                zm = "A";
            }
            else if (e.X < 45)
            {
                //B
                zm = "B";
            }
            else if (e.X < 62)
            {
                //C
                zm = "C";
            }
            else if (e.X < 81)
            {
                //D
                zm = "D";
            }
            else if (e.X < 97)
            {
                //E
                zm = "E";
            }
            else if (e.X < 113)
            {
                //F
                zm = "F";
            }
            else if (e.X < 130)
            {
                //G
                zm = "G";
            }
            else if (e.X < 147)
            {
                //H
                zm = "H";
            }
            else if (e.X < 162)
            {
                //I
                zm = "I";
            }
            else if (e.X < 174)
            {
                //J
                zm = "J";
            }
            else if (e.X < 194)
            {
                //K
                zm = "K";
            }
            else if (e.X < 209)
            {
                //L
                zm = "L";
            }
            else if (e.X < 229)
            {
                //M
                zm = "M";
            }
            else if (e.X < 249)
            {
                //N
                zm = "N";
            }
            else if (e.X < 267)
            {
                //O
                zm = "O";
            }
            else if (e.X < 285)
            {
                //P
                zm = "P";
            }
            else if (e.X < 305)
            {
                //Q
                zm = "Q";
            }
            else if (e.X < 311)
            {
                //R
                zm = "R";
            }
            else if (e.X < 337)
            {
                //S
                zm = "S";
            }
            else if (e.X < 354)
            {
                //T
                zm = "T";
            }
            else if (e.X < 371)
            {
                //U
                zm = "U";
            }
            else if (e.X < 389)
            {
                //V
                zm = "V";
            }
            else if (e.X < 412)
            {
                //W
                zm = "W";
            }
            else if (e.X < 428)
            {
                //X
                zm = "X";
            }
            else if (e.X < 445)
            {
                //Y
                zm = "Y";
            }
            else
            {
                //Z
                zm = "Z";
            }
            // Setting Text raises TextChanged, which refilters the list; letters pile up, so two
            // clicks on A and B search for "ab".
            this.txtSearch.Text = this.txtSearch.Text + zm;
        }
        private void RoomItem_MouseClick(object sender, System.EventArgs e)
        {
            // Every row built by LoadSchool carries its vSchoolInfo in Tag, which gives the school
            // that was clicked.
            vSchoolInfo info = (sender as DuiBaseControl).Tag as vSchoolInfo;
            classForm frm = new classForm(form,this.CompanyCode, info);
            frm.Load();
        }
        private void lbcClearS_Click(object sender, System.EventArgs e)
        {
            // Clearing the text raises TextChanged first, which shows the button and rebuilds the
            // full list, so the button must be hidden after this line.
            this.txtSearch.Text = "";
            this.lbcClearS.Visible = false;
        }
        /// <summary>
        /// 最小化按钮被单击
        /// </summary>
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.form.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
        /// <summary>
        /// 窗口关闭按钮被单击
        /// </summary>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // The result is set before Close so that the closing handler keeps this value.
            this.form.DialogResult = DialogResult.Cancel;
            this.form.Close();
        }
        /// <summary>
        /// 窗体关闭的时候
        /// </summary>
        private void frmPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close that did not set a result, such as one from the system menu, also reports
            // Cancel to the form's caller.
            if (this.form.DialogResult == System.Windows.Forms.DialogResult.None)
            {
                this.form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        private void StandardWarningMessage(string message)
        {
            // The message is handed to ShowMsg on a pool thread, so the caller returns at once.
            ThreadPool.QueueUserWorkItem(ShowMsg, message);
        }
        //显示提示信息 
        private void ShowMsg(object msg)
        {
        }
        #endregion
    }
}
