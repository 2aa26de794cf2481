/*
 * Lays a binding screen onto a host Form. From it the operator ties this terminal to one of three
 * things for one school: a class (chosen by grade and then class), a special-purpose room, or a
 * teacher. Load builds the controls and reads the current binding from CurrentTerminalInfo to pick
 * a tab and item. It then fills the three lists from server services, and each list's Tag holds
 * whatever is selected in it. BtnSave_Click validates the choice, asks for confirmation and may
 * move the data folder. It then runs SaveInstall on a thread-pool thread, which checks the target
 * is free, registers with the server, writes the local SQLite tables and closes the form with OK.
 * The shared IsSubmit flag keeps a second save from starting while one is running.
 */
using SYSAFEN.Business.Dto;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// Not a Form itself: it creates controls and places them into the Form handed to the
    /// constructor. Load must run before any of the handlers below can fire, because they all
    /// assume the controls exist.
    /// </summary>
    public class classForm
    {
        #region 变量定义

        /// <summary>
        /// Host window whose controls are replaced in InitializeComponent. Its DialogResult is OK
        /// only when SaveInstall finishes, and Cancel for every other way the window closes.
        /// </summary>
        private Form form;
        /// <summary>
        /// Passed into the install DTO, and on to schoolForm when the school label is clicked.
        /// SaveTerm adds it to the local company table if it is not already there.
        /// </summary>
        private string CompanyCode;
        /// <summary>
        /// School being bound. Its FullName is compared with the current binding in getCurrentBind,
        /// and its ID keys every server lookup for grades, classes, rooms and teachers.
        /// </summary>
        private vSchoolInfo SelSchool;
        private LayeredPanel lpnlTop;
        private LayeredButton lbtnMin;
        private LayeredButton lbtnClose;
        private LayeredBaseControl lbcBg;

        /// <summary>
        /// Class name of the current binding, or empty. BindGrade preselects the grade whose name
        /// is a prefix of it, and BindClass marks classes whose ClassName it contains.
        /// </summary>
        private string SelClass = "";
        /// <summary>
        /// Employee ID of the current teacher binding. BindTeacher marks the teacher whose
        /// EmployeeID equals this string.
        /// </summary>
        private string SelEmployeeID = "";
        /// <summary>
        /// Room ID of the current class or room binding. BindRoom marks the room whose id this
        /// string contains.
        /// </summary>
        private string SelRoomID = "";

        /// <summary>
        /// Rooms fetched once by BindRoom and reused on every search keystroke. If the fetch
        /// returns null it is replaced by an empty list, so the server is not asked again while
        /// this screen is open.
        /// </summary>
        private List<vClassRoom> LsClassRoom;
        /// <summary>
        /// Teachers fetched by BindTeacher. Unlike the room list, a null result stays null. That
        /// lets the empty-list message say the server could not be reached, and the fetch is tried
        /// again on the next rebuild.
        /// </summary>
        private List<vEmpInstall> LsEmployee;
        private LayeredBaseControl lbcViewSchool;
        private LayeredTabControl ltabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private LayeredLabel lblSelName;
        private LayeredBaseControl lbxXX1;
        private LayeredBaseControl layeredBaseControl1;
        private LayeredBaseControl layeredBaseControl2;
        private LayeredListBox llboxGrade;
        private LayeredListBox llboxClass;
        private LayeredBaseControl lbcGradeD;
        private LayeredListBox llboxRoom;
        private LayeredListBox llboxTeacher;
        private LayeredButton btnSave;
        private LayeredPanel lpnlCustom;
        private LayeredPanel lpAuto;
        private LayeredTextBox txtFilePath;
        private LayeredButton lbtnFilePath;
        private LayeredPanel lpnlFloder;
        private LayeredBaseControl lbcSearchBg;
        private LayeredTextBox txtSearRoom;
        private LayeredBaseControl lbcRoomD;
        private LayeredBaseControl lbcTeacherD;
        private LayeredBaseControl layeredBaseControl5;
        private LayeredBaseControl lbcClassD;
        private LayeredPanel lpnlTeach;
        /// <summary>
        /// Set true just before the save worker is queued and cleared in SaveInstall's finally
        /// block. While it is true, BtnSave_Click returns at once, so repeated clicks cannot start
        /// a second registration.
        /// </summary>
        private bool IsSubmit = false;
        #endregion

        /// <summary>
        /// Only stores its arguments; no control exists until Load calls InitializeComponent.
        /// </summary>
        public classForm(Form form, string code, vSchoolInfo school)
        {
            this.form = form;
            CompanyCode = code;
            SelSchool = school;
        }

        /// <summary>
        /// Shared signature that lets LoadParamSetDelegate and StandardErrorMessage post themselves
        /// to the UI thread through BeginInvoke with a single object argument.
        /// </summary>
        private delegate void InstallDelegate(object param);

        #region 界面初始化

        /// <summary>
        /// Clears the host form's controls and builds this screen in their place, using images from
        /// the frmSet2 resource set. There are three tabs: 0 for classes (grade list plus class
        /// list), 1 for rooms and 2 for teachers. A shared search box floats over tabs 1 and 2, and
        /// a collapsed custom panel can reveal the auto-upgrade toggle and the folder box. Tag
        /// strings "0"/"1" on lpnlCustom, lpAuto and lpnlTeach hold toggle state. The form's
        /// FormClosing handler is wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSet2));
            LayeredSkin.DirectUI.DuiLabel duiLabel1 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox1 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox2 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiLabel duiLabel2 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox3 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiLabel duiLabel3 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            this.lpnlTop = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.lbcBg = new LayeredSkin.Controls.LayeredBaseControl();
            this.lbcViewSchool = new LayeredSkin.Controls.LayeredBaseControl();
            this.ltabControl = new LayeredSkin.Controls.LayeredTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbcClassD = new LayeredSkin.Controls.LayeredBaseControl();
            this.layeredBaseControl5 = new LayeredSkin.Controls.LayeredBaseControl();
            this.lbcGradeD = new LayeredSkin.Controls.LayeredBaseControl();
            this.llboxClass = new LayeredSkin.Controls.LayeredListBox();
            this.llboxGrade = new LayeredSkin.Controls.LayeredListBox();
            this.lbxXX1 = new LayeredSkin.Controls.LayeredBaseControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbcRoomD = new LayeredSkin.Controls.LayeredBaseControl();
            this.llboxRoom = new LayeredSkin.Controls.LayeredListBox();
            this.layeredBaseControl1 = new LayeredSkin.Controls.LayeredBaseControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lbcTeacherD = new LayeredSkin.Controls.LayeredBaseControl();
            this.llboxTeacher = new LayeredSkin.Controls.LayeredListBox();
            this.layeredBaseControl2 = new LayeredSkin.Controls.LayeredBaseControl();
            this.lblSelName = new LayeredSkin.Controls.LayeredLabel();
            this.btnSave = new LayeredSkin.Controls.LayeredButton();
            this.lpnlCustom = new LayeredSkin.Controls.LayeredPanel();
            this.lpAuto = new LayeredSkin.Controls.LayeredPanel();
            this.txtFilePath = new LayeredSkin.Controls.LayeredTextBox();
            this.lbtnFilePath = new LayeredSkin.Controls.LayeredButton();
            this.lpnlFloder = new LayeredSkin.Controls.LayeredPanel();
            this.lbcSearchBg = new LayeredSkin.Controls.LayeredBaseControl();
            this.txtSearRoom = new LayeredSkin.Controls.LayeredTextBox();
            this.lpnlTeach = new LayeredSkin.Controls.LayeredPanel();
            this.lpnlTop.SuspendLayout();
            this.ltabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.lpnlFloder.SuspendLayout();
            this.form.SuspendLayout();
            // 
            // form
            // 
            this.form.Controls.Clear();
            // 
            // lpnlTop
            // 
            this.lpnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lpnlTop.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lpnlTop.Borders.BottomWidth = 1;
            this.lpnlTop.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lpnlTop.Borders.LeftWidth = 1;
            this.lpnlTop.Borders.RightColor = System.Drawing.Color.Empty;
            this.lpnlTop.Borders.RightWidth = 1;
            this.lpnlTop.Borders.TopColor = System.Drawing.Color.Empty;
            this.lpnlTop.Borders.TopWidth = 1;
            this.lpnlTop.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lpnlAutoUp.Canvas")));
            this.lpnlTop.Controls.Add(this.lbtnMin);
            this.lpnlTop.Controls.Add(this.lbtnClose);
            this.lpnlTop.Location = new System.Drawing.Point(621, 50);
            this.lpnlTop.Name = "lpnlTop";
            this.lpnlTop.Size = new System.Drawing.Size(82, 37);
            this.lpnlTop.TabIndex = 104;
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
            this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.TextAndImage;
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.TextAndImage;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // lbcBg
            // 
            this.lbcBg.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg;
            this.lbcBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcBg.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcBg.Borders.BottomWidth = 1;
            this.lbcBg.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcBg.Borders.LeftWidth = 1;
            this.lbcBg.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcBg.Borders.RightWidth = 1;
            this.lbcBg.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcBg.Borders.TopWidth = 1;
            this.lbcBg.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcBg.Canvas")));
            this.lbcBg.Location = new System.Drawing.Point(24, 170);
            this.lbcBg.Name = "lbcBg";
            this.lbcBg.Size = new System.Drawing.Size(667, 369);
            this.lbcBg.TabIndex = 109;
            // 
            // lbcViewSchool
            // 
            this.lbcViewSchool.BackgroundImage = global::SYSAFEN.Properties.Resources.schoolSel;
            this.lbcViewSchool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcViewSchool.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcViewSchool.Borders.BottomWidth = 1;
            this.lbcViewSchool.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcViewSchool.Borders.LeftWidth = 1;
            this.lbcViewSchool.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcViewSchool.Borders.RightWidth = 1;
            this.lbcViewSchool.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcViewSchool.Borders.TopWidth = 1;
            this.lbcViewSchool.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcViewSchool.Canvas")));
            this.lbcViewSchool.Location = new System.Drawing.Point(24, 126);
            this.lbcViewSchool.Name = "lbcViewSchool";
            this.lbcViewSchool.Size = new System.Drawing.Size(667, 41);
            this.lbcViewSchool.TabIndex = 108;
            this.lbcViewSchool.Text = "报修原因";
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
            this.ltabControl.Controls.Add(this.tabPage3);
            this.ltabControl.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ltabControl.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent,
        System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))};
            this.ltabControl.ItemBackgroundImage = global::SYSAFEN.Properties.Resources.white;
            this.ltabControl.ItemBackgroundImageHover = null;
            this.ltabControl.ItemBackgroundImageSelected = global::SYSAFEN.Properties.Resources.white;
            this.ltabControl.ItemSize = new System.Drawing.Size(110, 43);
            this.ltabControl.Location = new System.Drawing.Point(30, 173);
            this.ltabControl.Name = "ltabControl";
            this.ltabControl.NormalBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent};
            this.ltabControl.SelectedBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent};
            this.ltabControl.SelectedIndex = 0;
            this.ltabControl.Size = new System.Drawing.Size(655, 362);
            this.ltabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ltabControl.TabIndex = 110;
            this.ltabControl.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ltabControl.SelectedIndexChanged += new System.EventHandler(this.ltabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage1.Controls.Add(this.lbcClassD);
            this.tabPage1.Controls.Add(this.layeredBaseControl5);
            this.tabPage1.Controls.Add(this.lbcGradeD);
            this.tabPage1.Controls.Add(this.llboxClass);
            this.tabPage1.Controls.Add(this.llboxGrade);
            this.tabPage1.Controls.Add(this.lbxXX1);
            this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(150)))), ((int)(((byte)(241)))));
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(0, 43);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(655, 319);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "教室";
            // 
            // lbcClassD
            // 
            this.lbcClassD.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbcClassD.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeDown;
            this.lbcClassD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbcClassD.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcClassD.Borders.BottomWidth = 1;
            this.lbcClassD.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcClassD.Borders.LeftWidth = 1;
            this.lbcClassD.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcClassD.Borders.RightWidth = 1;
            this.lbcClassD.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcClassD.Borders.TopWidth = 1;
            this.lbcClassD.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcClassD.Canvas")));
            this.lbcClassD.Location = new System.Drawing.Point(257, 288);
            this.lbcClassD.Name = "lbcClassD";
            this.lbcClassD.Size = new System.Drawing.Size(248, 14);
            this.lbcClassD.TabIndex = 119;
            this.lbcClassD.Click += new System.EventHandler(this.lbcClassD_Click);
            this.lbcClassD.Visible = false;
            // 
            // layeredBaseControl5
            // 
            this.layeredBaseControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layeredBaseControl5.BackgroundImage = global::SYSAFEN.Properties.Resources.schoolSp;
            this.layeredBaseControl5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.layeredBaseControl5.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredBaseControl5.Borders.BottomWidth = 1;
            this.layeredBaseControl5.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredBaseControl5.Borders.LeftWidth = 1;
            this.layeredBaseControl5.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredBaseControl5.Borders.RightWidth = 1;
            this.layeredBaseControl5.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredBaseControl5.Borders.TopWidth = 1;
            this.layeredBaseControl5.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredBaseControl5.Canvas")));
            this.layeredBaseControl5.ForeColor = System.Drawing.Color.Silver;
            this.layeredBaseControl5.Location = new System.Drawing.Point(125, 30);
            this.layeredBaseControl5.Name = "layeredBaseControl5";
            this.layeredBaseControl5.Size = new System.Drawing.Size(1, 200);
            this.layeredBaseControl5.TabIndex = 118;
            this.layeredBaseControl5.Text = "报修原因";
            // 
            // lbcGradeD
            // 
            this.lbcGradeD.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbcGradeD.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeDown;
            this.lbcGradeD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbcGradeD.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcGradeD.Borders.BottomWidth = 1;
            this.lbcGradeD.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcGradeD.Borders.LeftWidth = 1;
            this.lbcGradeD.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcGradeD.Borders.RightWidth = 1;
            this.lbcGradeD.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcGradeD.Borders.TopWidth = 1;
            this.lbcGradeD.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcGradeD.Canvas")));
            this.lbcGradeD.Location = new System.Drawing.Point(16, 291);
            this.lbcGradeD.Name = "lbcGradeD";
            this.lbcGradeD.Size = new System.Drawing.Size(78, 14);
            this.lbcGradeD.TabIndex = 113;
            this.lbcGradeD.Text = "";
            this.lbcGradeD.Click += new System.EventHandler(this.lbcGradeD_Click);
            this.lbcGradeD.Visible = false;
            // 
            // llboxClass
            // 
            this.llboxClass.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llboxClass.AutoFocus = false;
            this.llboxClass.BackColor = System.Drawing.Color.Transparent;
            this.llboxClass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxClass.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxClass.Borders.BottomWidth = 1;
            this.llboxClass.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxClass.Borders.LeftWidth = 1;
            this.llboxClass.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxClass.Borders.RightWidth = 1;
            this.llboxClass.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxClass.Borders.TopWidth = 1;
            this.llboxClass.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxClass.Canvas")));
            this.llboxClass.EnabledMouseWheel = true;
            this.llboxClass.ForeColor = System.Drawing.Color.White;
            this.llboxClass.ItemSize = new System.Drawing.Size(120, 45);
            this.llboxClass.ListTop = 0;
            this.llboxClass.Location = new System.Drawing.Point(143, 6);
            this.llboxClass.Name = "llboxClass";
            this.llboxClass.Orientation = LayeredSkin.Controls.ListOrientation.RightToLeft;
            this.llboxClass.RollSize = 30;
            this.llboxClass.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxClass.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxClass.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxClass.ScrollBarWidth = 15;
            this.llboxClass.ShowScrollBar = false;
            this.llboxClass.Size = new System.Drawing.Size(509, 280);
            this.llboxClass.SmoothScroll = true;
            this.llboxClass.TabIndex = 112;
            this.llboxClass.Ulmul = true;
            this.llboxClass.Value = 0;
            // 
            // llboxGrade
            // 
            this.llboxGrade.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llboxGrade.AutoFocus = false;
            this.llboxGrade.BackColor = System.Drawing.Color.Transparent;
            this.llboxGrade.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxGrade.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxGrade.Borders.BottomWidth = 1;
            this.llboxGrade.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxGrade.Borders.LeftWidth = 1;
            this.llboxGrade.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxGrade.Borders.RightWidth = 1;
            this.llboxGrade.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxGrade.Borders.TopWidth = 1;
            this.llboxGrade.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxGrade.Canvas")));
            this.llboxGrade.EnabledMouseWheel = true;
            this.llboxGrade.ForeColor = System.Drawing.Color.White;
            this.llboxGrade.ItemSize = new System.Drawing.Size(100, 45);
            this.llboxGrade.ListTop = 0;
            this.llboxGrade.Location = new System.Drawing.Point(0, 6);
            this.llboxGrade.Name = "llboxGrade";
            this.llboxGrade.Orientation = LayeredSkin.Controls.ListOrientation.RightToLeft;
            this.llboxGrade.RollSize = 30;
            this.llboxGrade.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxGrade.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxGrade.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxGrade.ScrollBarWidth = 15;
            this.llboxGrade.ShowScrollBar = false;
            this.llboxGrade.Size = new System.Drawing.Size(105, 284);
            this.llboxGrade.SmoothScroll = true;
            this.llboxGrade.TabIndex = 111;
            this.llboxGrade.Ulmul = false;
            this.llboxGrade.Value = 0;
            // 
            // lbxXX1
            // 
            this.lbxXX1.BackgroundImage = global::SYSAFEN.Properties.Resources.xx1;
            this.lbxXX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbxXX1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbxXX1.Borders.BottomWidth = 1;
            this.lbxXX1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbxXX1.Borders.LeftWidth = 1;
            this.lbxXX1.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbxXX1.Borders.RightWidth = 1;
            this.lbxXX1.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbxXX1.Borders.TopWidth = 1;
            this.lbxXX1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbxXX1.Canvas")));
            this.lbxXX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbxXX1.Location = new System.Drawing.Point(3, 3);
            this.lbxXX1.Name = "lbxXX1";
            this.lbxXX1.Size = new System.Drawing.Size(649, 2);
            this.lbxXX1.TabIndex = 107;
            this.lbxXX1.Text = "报修原因";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage2.Controls.Add(this.lbcRoomD);
            this.tabPage2.Controls.Add(this.llboxRoom);
            this.tabPage2.Controls.Add(this.layeredBaseControl1);
            this.tabPage2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(0, 43);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(655, 319);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "功能室";
            // 
            // lbcRoomD
            // 
            this.lbcRoomD.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbcRoomD.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeDown;
            this.lbcRoomD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbcRoomD.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcRoomD.Borders.BottomWidth = 1;
            this.lbcRoomD.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcRoomD.Borders.LeftWidth = 1;
            this.lbcRoomD.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcRoomD.Borders.RightWidth = 1;
            this.lbcRoomD.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcRoomD.Borders.TopWidth = 1;
            this.lbcRoomD.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcRoomD.Canvas")));
            this.lbcRoomD.Location = new System.Drawing.Point(161, 288);
            this.lbcRoomD.Name = "lbcRoomD";
            this.lbcRoomD.Size = new System.Drawing.Size(330, 25);
            this.lbcRoomD.TabIndex = 114;
            this.lbcRoomD.Click += new System.EventHandler(this.lbcRoomD_Click);
            // 
            // llboxRoom
            // 
            this.llboxRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llboxRoom.AutoFocus = false;
            this.llboxRoom.BackColor = System.Drawing.Color.Transparent;
            this.llboxRoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxRoom.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxRoom.Borders.BottomWidth = 1;
            this.llboxRoom.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxRoom.Borders.LeftWidth = 1;
            this.llboxRoom.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxRoom.Borders.RightWidth = 1;
            this.llboxRoom.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxRoom.Borders.TopWidth = 1;
            this.llboxRoom.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxRoom.Canvas")));
            this.llboxRoom.EnabledMouseWheel = true;
            this.llboxRoom.ForeColor = System.Drawing.Color.White;
            this.llboxRoom.ItemSize = new System.Drawing.Size(125, 55);
            this.llboxRoom.ListTop = 0;
            this.llboxRoom.Location = new System.Drawing.Point(3, 5);
            this.llboxRoom.Name = "llboxRoom";
            this.llboxRoom.Orientation = LayeredSkin.Controls.ListOrientation.RightToLeft;
            this.llboxRoom.RollSize = 30;
            this.llboxRoom.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxRoom.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxRoom.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxRoom.ScrollBarWidth = 15;
            this.llboxRoom.ShowScrollBar = false;
            this.llboxRoom.Size = new System.Drawing.Size(649, 280);
            this.llboxRoom.SmoothScroll = true;
            this.llboxRoom.TabIndex = 113;
            this.llboxRoom.Ulmul = true;
            this.llboxRoom.Value = 0;
            // 
            // layeredBaseControl1
            // 
            this.layeredBaseControl1.BackgroundImage = global::SYSAFEN.Properties.Resources.xx2;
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
            this.layeredBaseControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layeredBaseControl1.Location = new System.Drawing.Point(3, 3);
            this.layeredBaseControl1.Name = "layeredBaseControl1";
            this.layeredBaseControl1.Size = new System.Drawing.Size(649, 2);
            this.layeredBaseControl1.TabIndex = 108;
            this.layeredBaseControl1.Text = "报修原因";
            // 
            // tabPage3
            // 
            this.tabPage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage3.Controls.Add(this.lpnlTeach);
            this.tabPage3.Controls.Add(this.lbcTeacherD);
            this.tabPage3.Controls.Add(this.llboxTeacher);
            this.tabPage3.Controls.Add(this.layeredBaseControl2);
            this.tabPage3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPage3.ImageIndex = 2;
            this.tabPage3.Location = new System.Drawing.Point(0, 43);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(655, 319);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "教师笔记本";
            // 
            // lbcTeacherD
            // 
            this.lbcTeacherD.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbcTeacherD.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeDown;
            this.lbcTeacherD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbcTeacherD.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcTeacherD.Borders.BottomWidth = 1;
            this.lbcTeacherD.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcTeacherD.Borders.LeftWidth = 1;
            this.lbcTeacherD.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcTeacherD.Borders.RightWidth = 1;
            this.lbcTeacherD.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcTeacherD.Borders.TopWidth = 1;
            this.lbcTeacherD.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcTeacherD.Canvas")));
            this.lbcTeacherD.Location = new System.Drawing.Point(161, 288);
            this.lbcTeacherD.Name = "lbcTeacherD";
            this.lbcTeacherD.Size = new System.Drawing.Size(330, 25);
            this.lbcTeacherD.TabIndex = 115;
            this.lbcTeacherD.Click += new System.EventHandler(this.lbcTeacherD_Click);
            // 
            // llboxTeacher
            // 
            this.llboxTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.llboxTeacher.ItemSize = new System.Drawing.Size(125, 55);
            this.llboxTeacher.ListTop = 0;
            this.llboxTeacher.Location = new System.Drawing.Point(3, 5);
            this.llboxTeacher.Name = "llboxTeacher";
            this.llboxTeacher.Orientation = LayeredSkin.Controls.ListOrientation.RightToLeft;
            this.llboxTeacher.RollSize = 30;
            this.llboxTeacher.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxTeacher.ScrollBarWidth = 15;
            this.llboxTeacher.ShowScrollBar = false;
            this.llboxTeacher.Size = new System.Drawing.Size(649, 280);
            this.llboxTeacher.SmoothScroll = true;
            this.llboxTeacher.TabIndex = 114;
            this.llboxTeacher.Ulmul = true;
            this.llboxTeacher.Value = 0;
            // 
            // layeredBaseControl2
            // 
            this.layeredBaseControl2.BackgroundImage = global::SYSAFEN.Properties.Resources.xx3;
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
            this.layeredBaseControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.layeredBaseControl2.Location = new System.Drawing.Point(3, 3);
            this.layeredBaseControl2.Name = "layeredBaseControl2";
            this.layeredBaseControl2.Size = new System.Drawing.Size(649, 2);
            this.layeredBaseControl2.TabIndex = 109;
            this.layeredBaseControl2.Text = "报修原因";
            // 
            // lblSelName
            // 
            this.lblSelName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblSelName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblSelName.Borders.BottomWidth = 1;
            this.lblSelName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblSelName.Borders.LeftWidth = 1;
            this.lblSelName.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblSelName.Borders.RightWidth = 1;
            this.lblSelName.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblSelName.Borders.TopWidth = 1;
            this.lblSelName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblMessage.Canvas")));
            this.lblSelName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSelName.HaloSize = 5;
            this.lblSelName.Location = new System.Drawing.Point(46, 134);
            this.lblSelName.Name = "lblMessage";
            this.lblSelName.Size = new System.Drawing.Size(596, 25);
            this.lblSelName.TabIndex = 111;
            this.lblSelName.Text = "";
            this.lblSelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelName.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblSelName.TextShowMode = LayeredSkin.TextShowModes.TextWithShadow;
            this.lblSelName.Click += new System.EventHandler(this.lblSelName_Click);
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
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HaloColor = System.Drawing.Color.White;
            this.btnSave.HaloSize = 5;
            this.btnSave.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.IsPureColor = true;
            this.btnSave.Location = new System.Drawing.Point(298, 551);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.Radius = 0;
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.TabIndex = 112;
            this.btnSave.Text = "绑 定";
            this.btnSave.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnSave.TextShowMode = LayeredSkin.TextShowModes.TextWithShadow;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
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
            // 
            // duiLabel1
            // 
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
            duiLabel1.ClientRectangle = new System.Drawing.Rectangle(0, 0, 65, 18);
            duiLabel1.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel1.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel1.Enabled = true;
            duiLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel1.ForeColor = System.Drawing.Color.Gray;
            duiLabel1.Height = 18;
            duiLabel1.IsMoveParentPaint = true;
            duiLabel1.Left = 0;
            duiLabel1.Location = new System.Drawing.Point(0, 0);
            duiLabel1.Margin = new System.Windows.Forms.Padding(0);
            duiLabel1.Name = null;
            duiLabel1.ParentInvalidate = true;
            duiLabel1.ShowBorder = true;
            duiLabel1.Size = new System.Drawing.Size(65, 18);
            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel1.StringFormat = stringFormat;
            duiLabel1.SuspendInvalidate = false;
            duiLabel1.Tag = null;
            duiLabel1.Text = "自定义安装";
            duiLabel1.TextPadding = 0;
            duiLabel1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel1.Top = 0;
            duiLabel1.Visible = true;
            duiLabel1.Width = 65;
            // 
            // duiPictureBox1
            // 
            duiPictureBox1.AutoPlay = true;
            duiPictureBox1.AutoSize = false;
            duiPictureBox1.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b35;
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
            duiPictureBox1.ClientRectangle = new System.Drawing.Rectangle(68, 4, 13, 8);
            duiPictureBox1.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox1.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox1.Enabled = true;
            duiPictureBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox1.ForeColor = System.Drawing.SystemColors.Control;
            duiPictureBox1.Height = 8;
            duiPictureBox1.Image = null;
            duiPictureBox1.Images = null;
            duiPictureBox1.Interval = 100;
            duiPictureBox1.IsMoveParentPaint = true;
            duiPictureBox1.Left = 68;
            duiPictureBox1.Location = new System.Drawing.Point(68, 4);
            duiPictureBox1.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox1.MultiImageAnimation = false;
            duiPictureBox1.Name = null;
            duiPictureBox1.ParentInvalidate = true;
            duiPictureBox1.ShowBorder = true;
            duiPictureBox1.Size = new System.Drawing.Size(13, 8);
            duiPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox1.SuspendInvalidate = false;
            duiPictureBox1.Tag = null;
            duiPictureBox1.Top = 4;
            duiPictureBox1.Visible = true;
            duiPictureBox1.Width = 13;
            // 
            // lpnlCustom
            // 
            this.lpnlCustom.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiLabel1,
            duiPictureBox1});
            this.lpnlCustom.Location = new System.Drawing.Point(576, 564);
            this.lpnlCustom.Name = "lpnlCustom";
            this.lpnlCustom.Size = new System.Drawing.Size(95, 23);
            this.lpnlCustom.TabIndex = 113;
            this.lpnlCustom.Tag = "0";
            this.lpnlCustom.Click += new System.EventHandler(this.lpnlCustom_Click);
            this.lpnlCustom.MouseEnter += new System.EventHandler(this.lpnlCustom_MouseEnter);
            this.lpnlCustom.MouseLeave += new System.EventHandler(this.lpnlCustom_MouseLeave);
            // 
            // lpAuto
            // 
            this.lpAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lpAuto.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lpAuto.Borders.BottomWidth = 1;
            this.lpAuto.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lpAuto.Borders.LeftWidth = 1;
            this.lpAuto.Borders.RightColor = System.Drawing.Color.Empty;
            this.lpAuto.Borders.RightWidth = 1;
            this.lpAuto.Borders.TopColor = System.Drawing.Color.Empty;
            this.lpAuto.Borders.TopWidth = 1;
            this.lpAuto.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lpAuto.Canvas")));
            // 
            // duiPictureBox2
            // 
            duiPictureBox2.AutoPlay = true;
            duiPictureBox2.AutoSize = false;
            duiPictureBox2.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox2.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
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
            duiPictureBox2.ClientRectangle = new System.Drawing.Rectangle(0, 0, 18, 14);
            duiPictureBox2.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox2.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox2.Enabled = true;
            duiPictureBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            duiPictureBox2.Height = 14;
            duiPictureBox2.Image = null;
            duiPictureBox2.Images = null;
            duiPictureBox2.Interval = 100;
            duiPictureBox2.IsMoveParentPaint = true;
            duiPictureBox2.Left = 0;
            duiPictureBox2.Location = new System.Drawing.Point(0, 0);
            duiPictureBox2.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox2.MultiImageAnimation = false;
            duiPictureBox2.Name = null;
            duiPictureBox2.ParentInvalidate = true;
            duiPictureBox2.ShowBorder = true;
            duiPictureBox2.Size = new System.Drawing.Size(18, 14);
            duiPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox2.SuspendInvalidate = false;
            duiPictureBox2.Tag = null;
            duiPictureBox2.Top = 0;
            duiPictureBox2.Visible = true;
            duiPictureBox2.Width = 18;
            // 
            // duiLabel2
            // 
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
            duiLabel2.ClientRectangle = new System.Drawing.Rectangle(18, 0, 57, 18);
            duiLabel2.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel2.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel2.Enabled = true;
            duiLabel2.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel2.ForeColor = System.Drawing.Color.Gray;
            duiLabel2.Height = 18;
            duiLabel2.IsMoveParentPaint = true;
            duiLabel2.Left = 18;
            duiLabel2.Location = new System.Drawing.Point(18, 0);
            duiLabel2.Margin = new System.Windows.Forms.Padding(0);
            duiLabel2.Name = null;
            duiLabel2.ParentInvalidate = true;
            duiLabel2.ShowBorder = true;
            duiLabel2.Size = new System.Drawing.Size(57, 18);
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel2.StringFormat = stringFormat2;
            duiLabel2.SuspendInvalidate = false;
            duiLabel2.Tag = null;
            duiLabel2.Text = "自动升级";
            duiLabel2.TextPadding = 0;
            duiLabel2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel2.Top = 0;
            duiLabel2.Visible = true;
            duiLabel2.Width = 57;
            // 
            // lpAuto
            // 
            this.lpAuto.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiPictureBox2,
            duiLabel2});
            this.lpAuto.Location = new System.Drawing.Point(70, 508);
            this.lpAuto.Name = "lpAuto";
            this.lpAuto.Size = new System.Drawing.Size(71, 26);
            this.lpAuto.TabIndex = 115;
            this.lpAuto.Visible = false;
            this.lpAuto.Tag = "0";
            this.lpAuto.Click += new System.EventHandler(this.lpAuto_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = System.Drawing.Color.White;
            this.txtFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtFilePath.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtFilePath.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtFilePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFilePath.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFilePath.ForeColor = System.Drawing.Color.Black;
            this.txtFilePath.Location = new System.Drawing.Point(5, 5);
            this.txtFilePath.MaxLength = 500;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(330, 24);
            this.txtFilePath.TabIndex = 27;
            this.txtFilePath.TransparencyKey = System.Drawing.Color.Empty;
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
            this.lbtnFilePath.TextShowMode = LayeredSkin.TextShowModes.TextWithShadow;
            this.lbtnFilePath.Click += new System.EventHandler(this.lbtnFilePath_Click);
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
            this.lpnlFloder.Location = new System.Drawing.Point(151, 502);
            this.lpnlFloder.Name = "lpnlFloder";
            this.lpnlFloder.Size = new System.Drawing.Size(424, 34);
            this.lpnlFloder.TabIndex = 114;
            this.lpnlFloder.Visible = false;
            // 
            // lbcSearchBg
            // 
            this.lbcSearchBg.BackgroundImage = global::SYSAFEN.Properties.Resources.searchTea;
            this.lbcSearchBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcSearchBg.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcSearchBg.Borders.BottomWidth = 1;
            this.lbcSearchBg.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcSearchBg.Borders.LeftWidth = 1;
            this.lbcSearchBg.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcSearchBg.Borders.RightWidth = 1;
            this.lbcSearchBg.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcSearchBg.Borders.TopWidth = 1;
            this.lbcSearchBg.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcSearchBg.Canvas")));
            this.lbcSearchBg.Location = new System.Drawing.Point(364, 184);
            this.lbcSearchBg.Name = "lbcSearchBg";
            this.lbcSearchBg.Size = new System.Drawing.Size(300, 26);
            this.lbcSearchBg.TabIndex = 116;
            this.lbcSearchBg.Visible = false;
            // 
            // txtSearRoom
            // 
            this.txtSearRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.txtSearRoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtSearRoom.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtSearRoom.Borders.BottomWidth = 1;
            this.txtSearRoom.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtSearRoom.Borders.LeftWidth = 1;
            this.txtSearRoom.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtSearRoom.Borders.RightWidth = 1;
            this.txtSearRoom.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtSearRoom.Borders.TopWidth = 1;
            this.txtSearRoom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearRoom.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtSearRoom.Canvas")));
            this.txtSearRoom.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtSearRoom.ForeColor = System.Drawing.Color.Black;
            this.txtSearRoom.Location = new System.Drawing.Point(374, 186);
            this.txtSearRoom.MaxLength = 50;
            this.txtSearRoom.Multiline = true;
            this.txtSearRoom.Name = "txtSearRoom";
            this.txtSearRoom.Size = new System.Drawing.Size(253, 22);
            this.txtSearRoom.TabIndex = 117;
            this.txtSearRoom.TransparencyKey = System.Drawing.Color.Empty;
            this.txtSearRoom.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtSearRoom.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtSearRoom.WaterText = "请输入教师名称";
            this.txtSearRoom.Visible = false;
            this.txtSearRoom.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtSearRoom.TextChanged += new System.EventHandler(this.txtSearRoom_TextChanged);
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
            // 
            // duiPictureBox3
            // 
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
            // 
            // duiLabel3
            // 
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
            // 
            // lpnlTeach
            // 
            this.lpnlTeach.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiPictureBox3,
            duiLabel3});
            this.lpnlTeach.Location = new System.Drawing.Point(543, 296);
            this.lpnlTeach.Name = "lpnlTeach";
            this.lpnlTeach.Size = new System.Drawing.Size(98, 17);
            this.lpnlTeach.TabIndex = 118;
            this.lpnlTeach.Tag = "1";
            this.lpnlTeach.Visible = true;
            this.lpnlTeach.Click += new System.EventHandler(this.lpnlTeach_Click);
            // 
            // frmSet2
            // 
            this.form.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.form.BackColor = System.Drawing.Color.Transparent;
            this.form.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_04;
            this.form.ClientSize = new System.Drawing.Size(715, 611);
            this.form.Controls.Add(this.txtSearRoom);
            this.form.Controls.Add(this.lbcSearchBg);
            this.form.Controls.Add(this.lpAuto);
            this.form.Controls.Add(this.lpnlFloder);
            this.form.Controls.Add(this.lpnlCustom);
            this.form.Controls.Add(this.btnSave);
            this.form.Controls.Add(this.lblSelName);
            this.form.Controls.Add(this.ltabControl);
            this.form.Controls.Add(this.lbcBg);
            this.form.Controls.Add(this.lbcViewSchool);
            this.form.Controls.Add(this.lpnlTop);
            this.form.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.form.Name = "frmSet2";
            this.form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.form.Text = "选择学校";
            this.form.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPosition_FormClosing);
            this.lpnlTop.ResumeLayout(false);
            this.ltabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.lpnlFloder.ResumeLayout(false);
            this.lpnlFloder.PerformLayout();
            this.form.ResumeLayout(false);
            this.form.PerformLayout();
        }

        public void Load()
        {
            // Controls must exist first, because getCurrentBind changes lpnlTeach and the Bind
            // methods fill the list boxes.
            InitializeComponent();
            // Shows the full school name. Clicking this label opens the school chooser through
            // lblSelName_Click.
            lblSelName.Text = SelSchool.FullName;
            lbtnMin.Cursor = Cursors.Hand;
            lbtnClose.Cursor = Cursors.Hand;
            // Starts from the stored data location. UpateSaveDataPath later compares the chosen
            // path with this same value to decide whether anything needs to move.
            txtFilePath.Text = AppConfigHelper.Location;
            // Runs before the three Bind calls because it fills SelClass, SelRoomID and
            // SelEmployeeID, which those methods use to preselect and flag the current binding. It
            // returns -1 when there is nothing to show, and the first tab then stays selected.
            int index = getCurrentBind();
            //加载年级
            BindGrade();
            //加载功能室
            BindRoom();
            //加载教师
            BindTeacher();
            // The handler is also called directly so that tab colours and the search box match the
            // chosen tab. This matters when index is 0, because setting SelectedIndex to the value
            // it already has raises no change event.
            if (index > -1)
            {
                ltabControl.SelectedIndex = index;
                ltabControl_SelectedIndexChanged(ltabControl, EventArgs.Empty);
            }
            // Reads the auto-upgrade setting from SQLite off the UI thread. Until that read
            // completes, lpAuto shows the image and Tag it was given at design time.
            ThreadPool.QueueUserWorkItem(new WaitCallback(LoadParamSetDelegate));
            // Runs last because it counts the items the Bind methods have just added.
            ArrowState();
        }

        /// <summary>
        /// 判断当前绑定信息
        /// </summary>
        private int getCurrentBind()
        {
            // Works out which tab should open: 0 for a class binding, 1 for a room, 2 for a
            // teacher, -1 when there is no binding or it belongs to another school. The checks run
            // in order. A class name with RoomType ClassRoom wins first, then a room ID with
            // MultiFunctionRoom, then any employee ID whatever its room type.
            int index = -1;
            SelClass = "";
            SelRoomID = "";
            SelEmployeeID = "";
            // Compares schools by full name rather than ID, so the current binding only counts
            // when the stored school name equals SelSchool.FullName exactly.
            if (CurrentTerminalInfo.TerminalInfoExtend != null && CurrentTerminalInfo.TerminalInfoExtend.SchoolName.Equals(SelSchool.FullName))
            {
                if (!string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.ClassName) && CurrentTerminalInfo.RoomType == RoomTypeEnum.ClassRoom)
                {
                    SelClass = CurrentTerminalInfo.TerminalInfoExtend.ClassName;
                    SelRoomID = CurrentTerminalInfo.ClassRoomID;
                    index = 0;
                }
                else if (!string.IsNullOrEmpty(CurrentTerminalInfo.ClassRoomID) && CurrentTerminalInfo.RoomType == RoomTypeEnum.MultiFunctionRoom)
                {
                    SelRoomID = CurrentTerminalInfo.ClassRoomID;
                    index = 1;
                }
                else if (!string.IsNullOrEmpty(CurrentTerminalInfo.EmployeeID))
                {
                    SelEmployeeID = CurrentTerminalInfo.EmployeeID;
                    // Only a TeachingAndOffice binding clears the "用于课堂教学" checkbox: it sets Tag "0"
                    // and the image for the unchecked state. Any other teacher type keeps the
                    // design-time Tag "1", which GetSaveInfo turns into Office.
                    if (CurrentTerminalInfo.RoomType == RoomTypeEnum.TeachingAndOffice)
                    {
                        lpnlTeach.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b28;
                        lpnlTeach.Tag = "0";
                    }
                    index = 2;
                }
            }
            return index;
        }

        /// <summary>
        /// Reads the auto-upgrade parameter and sets lpAuto to match. When called from the thread
        /// pool, it posts itself to the UI thread with the same argument. That second run queries
        /// SQLite again and then touches the control. Each run opens and closes its own connection,
        /// and errors are only logged.
        /// </summary>
        private void LoadParamSetDelegate(object param)
        {
            IParamSetService service = new ParamSetService();
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                string value = service.GetParamValueByName(sqliteHelper, conn, BasicParam.AutoUpgrade_Field_Name);
                // Controls may only be changed on the thread that created them, so the worker run
                // stops here once the repost is queued.
                if (form.InvokeRequired)
                {
                    InstallDelegate del = new InstallDelegate(LoadParamSetDelegate);
                    form.BeginInvoke(del, new object[] { param });
                }
                else
                {
                    // Any stored value other than the literal "0" counts as enabled, and it sets
                    // Tag "1". SaveParam writes this Tag back as "1" or "0".
                    if (value != "0")
                    {
                        lpAuto.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
                        lpAuto.Tag = "1";
                    }
                    else
                    {
                        lpAuto.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b28;
                        lpAuto.Tag = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// 加载年级列别
        /// </summary>
        private void BindGrade()
        {
            // Rebuilds the grade list for the school's learning section. If SelClass is empty, the
            // first grade is preselected. Otherwise a grade is preselected when its name is a
            // prefix of SelClass. For example, SelClass "3-2" matches grade "3".
            llboxGrade.Items.Clear();
            DuiBaseControl datalabel = null;
            // A null or empty result leaves the grade list empty and skips the class rebuild, so
            // the class list keeps whatever it held before.
            List<CommonItem> lsGrade = new LearningSectionService().GetGradeList(SelSchool.section_name);
            if (lsGrade != null && lsGrade.Count > 0)
            {
                string selGrade = SelClass;
                if (string.IsNullOrEmpty(selGrade))
                {
                    selGrade = lsGrade[0].name;
                }
                DuiLabel lab = null;
                DuiBaseControl listItem = null;
                foreach (CommonItem grade in lsGrade)
                {
                    listItem = new DuiBaseControl();
                    listItem.Size = llboxGrade.ItemSize;
                    lab = new DuiLabel();
                    lab.Size = new Size(86, 32);
                    lab.Location = new Point(13, 13);
                    lab.Text = grade.name;
                    lab.TextAlign = ContentAlignment.MiddleCenter;
                    lab.Font = new Font("微软雅黑", 10F);
                    lab.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    lab.MouseClick += new EventHandler<DuiMouseEventArgs>(GradeItem_MouseClick);
                    lab.Tag = grade;
                    // When several grade names are prefixes of selGrade, each gets the selected
                    // style here. The last one becomes datalabel, and the simulated click below
                    // then resets the highlight to that single grade.
                    if (selGrade.StartsWith(grade.name))
                    {
                        datalabel = lab;
                        lab.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeSel;
                        lab.ForeColor = Color.White;
                    }
                    listItem.Controls.Add(lab);
                    llboxGrade.Items.Add(listItem);
                }
            }
            // RefreshList runs before the simulated click so that the click handler walks the
            // finished item list.
            llboxGrade.RefreshList();
            if (datalabel != null)
            {
                // Passes null event arguments, which is safe because GradeItem_MouseClick never
                // reads e. The click stores the grade and builds its classes just as a user click
                // would.
                GradeItem_MouseClick(datalabel, null);
            }
        }

        private void GradeItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // The grade label's Tag carries its CommonItem. Storing it in llboxGrade.Tag is what
            // CheckSave tests for "grade chosen".
            CommonItem ResultItem = ((DuiLabel)sender).Tag as CommonItem;
            llboxGrade.Tag = ResultItem;
            for (int i = 0; i < llboxGrade.Items.Count; i++)
            {
                // Each item holds exactly one child, the label added by BindGrade. Matching uses
                // label text, so grades with the same name would all be highlighted.
                DuiLabel lb = (DuiLabel)llboxGrade.Items[i].Controls[0];
                if (lb.Text == ResultItem.name)
                {
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeSel;
                    lb.ForeColor = Color.White;
                }
                else
                {
                    lb.BackgroundImage = null;
                    lb.ForeColor = Color.Black;
                }
            }
            // Every grade choice refetches the school's classes from the server, because there is
            // no class cache.
            BindClass(ResultItem);
        }

        /// <summary>
        /// 加载班级
        /// </summary>
        private void BindClass(CommonItem grade)
        {
            // Builds the classes of one grade. LearningSectionService merges the school's class
            // list with the grade name and SelClass to produce vClassFull rows, each carrying
            // display Text, ClassName, ClassRoomID and TCount.
            llboxClass.Items.Clear();
            llboxClass.Tag = null;
            List<vClassList> lsClass = new ClassAdjustService(null).GetClassList(SelSchool.ID);
            DuiLabel datalabel = null;
            List<vClassFull> lsClassAll = new LearningSectionService().GetClassList(grade.name, SelClass, lsClass);
            if (lsClassAll != null && lsClassAll.Count > 0)
            {
                int iindex = 0;
                DuiLabel lab = null;
                DuiBaseControl listItem = null;
                foreach (vClassFull model in lsClassAll)
                {
                    listItem = new DuiBaseControl();
                    listItem.Size = llboxClass.ItemSize;
                    lab = new DuiLabel();
                    lab.Size = new Size(104, 32);
                    lab.Location = new Point(13, 13);
                    lab.Text = model.Text;
                    lab.Tag = model;
                    lab.TextAlign = ContentAlignment.MiddleCenter;
                    lab.Font = new Font("微软雅黑", 10F);
                    lab.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    lab.MouseClick += new EventHandler<DuiMouseEventArgs>(ClassItem_MouseClick);
                    // A class is preselected when SelClass contains its ClassName. Its TCount is
                    // set to -1, and because both ClassItem_MouseClick and CheckSave only prompt
                    // when TCount > 0, the terminal's own class never asks for an unbind. If
                    // several names match, the last one becomes the preselected label.
                    if (SelClass.Contains(model.ClassName))
                    {
                        model.TCount = -1;
                        lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classSel;
                        lab.ForeColor = System.Drawing.Color.White;
                        datalabel = lab;
                    }
                    listItem.Controls.Add(lab);
                    llboxClass.Items.Add(listItem);
                    iindex++;
                }
            }
            llboxClass.RefreshList();
            if (datalabel != null)
            {
                // Stores the current class in llboxClass.Tag through the same path as a user
                // click. When no class matches, the Tag stays empty.
                ClassItem_MouseClick(datalabel, null);
            }
        }

        private void ClassItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Highlights the clicked class by comparing label text with the item's Text. If the
            // class is bound elsewhere (TCount > 0), it asks ConfirmUnbound with category 0 and
            // the class's ClassRoomID.
            vClassFull ResultItem = ((DuiLabel)sender).Tag as vClassFull;
            for (int i = 0; i < llboxClass.Items.Count; i++)
            {
                DuiLabel lb = (DuiLabel)llboxClass.Items[i].Controls[0];
                if (lb.Text == ResultItem.Text)
                {
                    lb.ForeColor = System.Drawing.Color.White;
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.classSel;
                }
                else
                {
                    lb.ForeColor = System.Drawing.Color.Black;
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                }
            }
            // Declining restores the default look and clears the Tag so CheckSave refuses to save.
            if (ResultItem.TCount > 0)
            {
                // Accepting replaces Text with the plain ClassName and sets TCount to 0. A later
                // CheckSave therefore does not ask again.
                if (!ConfirmUnbound(0, "", ResultItem.ClassRoomID))
                {
                    ((DuiLabel)sender).ForeColor = System.Drawing.Color.Black;
                    ((DuiLabel)sender).BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    llboxClass.Tag = null;
                    return;
                }
                else
                {
                    ResultItem.Text = ResultItem.ClassName;
                    ResultItem.TCount = 0;
                    ((DuiLabel)sender).Tag = ResultItem;
                    ((DuiLabel)sender).Text = ResultItem.Text;
                }
            }
            // Only reached when no prompt was needed or the prompt was accepted, so a declined
            // class is never stored as the selection.
            llboxClass.Tag = ResultItem;
        }

        private void BindRoom()
        {
            // Rebuilds the room list from the cached rooms. The search box text is trimmed and
            // lowercased, then matched with Contains against the lowercased classRoomName. A blank
            // search shows every room.
            llboxRoom.Items.Clear();
            if (LsClassRoom == null)
            {
                LsClassRoom = new ClassAdjustService(null).GetMutiClassRoomBySchoolID(SelSchool.ID);
                if (LsClassRoom == null)
                {
                    LsClassRoom = new List<vClassRoom>();
                }
            }
            DuiLabel datalabel = null;
            if (LsClassRoom.Count > 0)
            {
                int iindex = 0;
                DuiLabel lab = null;
                DuiBaseControl listItem = null;
                string search = txtSearRoom.Text.Trim().ToLower();
                string title = "";
                foreach (vClassRoom model in LsClassRoom)
                {
                    if (search.Length <= 0 || model.classRoomName.ToLower().Contains(search))
                    {
                        title = model.classRoomName;
                        listItem = new DuiBaseControl();
                        listItem.Size = llboxRoom.ItemSize;
                        lab = new DuiLabel();
                        lab.Size = new Size(104, 32);
                        lab.Location = new Point(19, 20);
                        lab.Tag = model;
                        lab.TextAlign = ContentAlignment.MiddleCenter;
                        lab.Font = new Font("微软雅黑", 10F);
                        lab.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                        lab.MouseClick += new EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);
                        // The room whose id SelRoomID contains gets the "(当前)" suffix and TCount
                        // -1, so selecting it never prompts. It first gets the classBg background,
                        // and the simulated click at the end replaces that with classSel.
                        if (SelRoomID.Contains(model.id))
                        {
                            model.tCount = -1;
                            lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg;
                            lab.ForeColor = System.Drawing.Color.White;
                            lab.Text = title + "(当前)";
                            datalabel = lab;
                        }
                        else if (model.tCount > 0)
                        {
                            lab.Text = title + "(已装)";
                        }
                        else
                        {
                            lab.Text = title;
                        }
                        listItem.Controls.Add(lab);
                        llboxRoom.Items.Add(listItem);
                        iindex++;
                    }
                }
            }
            else
            {
                // When the school has no rooms, a single bare label is added without a wrapper
                // item. ArrowState then counts one item.
                DuiLabel lb = new DuiLabel();
                lb.Size = new Size(llboxRoom.Width, 200);
                lb.Text = "没有找到学校功能室";
                lb.Location = new Point(60, 120);
                lb.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lb.TextAlign = ContentAlignment.MiddleCenter;
                lb.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                lb.ForeColor = Color.Silver;
                llboxRoom.Items.Add(lb);
            }
            llboxRoom.RefreshList();
            if (datalabel != null)
            {
                // Reselects the current room after every rebuild, including rebuilds caused by
                // typing in the search box.
                RoomItem_MouseClick(datalabel, null);
            }
        }

        private void RoomItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Sets llboxRoom.Tag before any prompt and highlights by matching room id rather than
            // text, since text can carry a suffix.
            vClassRoom ResultItem = ((DuiLabel)sender).Tag as vClassRoom;
            llboxRoom.Tag = ResultItem;
            for (int i = 0; i < llboxRoom.Items.Count; i++)
            {
                DuiLabel lb = (DuiLabel)llboxRoom.Items[i].Controls[0];
                if (((vClassRoom)lb.Tag).id == ResultItem.id)
                {
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.classSel;
                    lb.ForeColor = Color.White;
                }
                else
                {
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    lb.ForeColor = Color.Black;
                }
            }
            // Same unbind flow as classes, keyed by room id. Declining clears the Tag. Accepting
            // sets tCount to 0 and removes the suffix by resetting Text to the bare room name.
            if (ResultItem.tCount > 0)
            {
                if (!ConfirmUnbound(0, "", ResultItem.id))
                {
                    ((DuiLabel)sender).ForeColor = System.Drawing.Color.Black;
                    ((DuiLabel)sender).BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    llboxRoom.Tag = null;
                    return;
                }
                else
                {
                    ResultItem.tCount = 0;
                    ((DuiLabel)sender).Tag = ResultItem;
                    ((DuiLabel)sender).Text = ResultItem.classRoomName;
                }
            }
        }

        private void txtSearRoom_TextChanged(object sender, EventArgs e)
        {
            // One search box serves both the room tab and the teacher tab, and it is hidden on tab
            // 0, so any index other than 1 rebuilds the teachers. Each keystroke rebuilds from the
            // cached lists without calling the server.
            if (ltabControl.SelectedIndex == 1)
            {
                BindRoom();
            }
            else
            {
                BindTeacher();
            }
        }

        private void BindTeacher()
        {
            // Same pattern as BindRoom, but for teachers matched on Name. The teacher list is
            // fetched with the school ID and an empty second argument.
            llboxTeacher.Items.Clear();
            if (LsEmployee == null)
            {
                LsEmployee = new CourseViewService(null).GetTeacherListBySchoolID(SelSchool.ID, "");
            }
            DuiLabel datalabel = null;
            if (LsEmployee != null && LsEmployee.Count > 0)
            {
                int iindex = 0;
                DuiLabel lab = null;
                DuiBaseControl listItem = null;
                string search = txtSearRoom.Text.Trim().ToLower();
                foreach (vEmpInstall model in LsEmployee)
                {
                    if (search.Length <= 0 || model.Name.ToLower().Contains(search))
                    {
                        listItem = new DuiBaseControl();
                        listItem.Size = llboxTeacher.ItemSize;
                        lab = new DuiLabel();
                        lab.Size = new Size(104, 32);
                        lab.Location = new Point(19, 20);
                        lab.Tag = model;
                        lab.TextAlign = ContentAlignment.MiddleCenter;
                        lab.Font = new Font("微软雅黑", 10F);
                        lab.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                        lab.MouseClick += new EventHandler<DuiMouseEventArgs>(TeacherItem_MouseClick);
                        // The teacher whose EmployeeID equals SelEmployeeID becomes the
                        // preselected teacher, with TCount -1 and the "(当前)" suffix.
                        if (SelEmployeeID == model.EmployeeID)
                        {
                            model.TCount = -1;
                            lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg;
                            lab.ForeColor = Color.White;
                            lab.Text = model.Name + "(当前)";
                            datalabel = lab;
                        }
                        else if (model.TCount > 0)
                        {
                            lab.Text = model.Name + "(已装)";
                        }
                        else
                        {
                            lab.Text = model.Name;
                        }
                        listItem.Controls.Add(lab);
                        llboxTeacher.Items.Add(listItem);
                        iindex++;
                    }
                }
            }
            else
            {
                DuiLabel lb = new DuiLabel();
                lb.Size = new Size(llboxTeacher.Width, 200);
                // A null list means the fetch failed and shows a server-connection message. An
                // empty list shows "no teachers found".
                lb.Text = LsEmployee == null ? "无法连接至服务器" : "没有找到学校教师";
                lb.Location = new Point(60, 120);
                lb.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lb.TextAlign = ContentAlignment.MiddleCenter;
                lb.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                lb.ForeColor = Color.Silver;
                llboxTeacher.Items.Add(lb);
            }
            llboxTeacher.RefreshList();
            if (datalabel != null)
            {
                TeacherItem_MouseClick(datalabel, null);
            }
        }

        private void TeacherItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DuiLabel lab = (DuiLabel)sender;
            // Compares teachers by EmployeeID. Already bound teachers prompt with category 1 and
            // the employee ID instead of a room ID.
            vEmpInstall ResultItem = ((DuiLabel)sender).Tag as vEmpInstall;
            llboxTeacher.Tag = ResultItem;
            for (int i = 0; i < llboxTeacher.Items.Count; i++)
            {
                lab = (DuiLabel)llboxTeacher.Items[i].Controls[0];
                if (((vEmpInstall)lab.Tag).EmployeeID == ResultItem.EmployeeID)
                {
                    lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classSel;
                    lab.ForeColor = Color.White;
                }
                else
                {
                    lab.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    lab.ForeColor = Color.Black;
                }
            }
            if (ResultItem.TCount > 0)
            {
                // Declining clears llboxTeacher.Tag. Accepting sets TCount to 0 and drops the
                // suffix by resetting Text to the teacher's plain name.
                if (!ConfirmUnbound(1, ResultItem.EmployeeID, ""))
                {
                    ((DuiLabel)sender).ForeColor = System.Drawing.Color.Black;
                    ((DuiLabel)sender).BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    llboxTeacher.Tag = null;
                    return;
                }
                else
                {
                    ResultItem.TCount = 0;
                    ((DuiLabel)sender).Tag = ResultItem;
                    ((DuiLabel)sender).Text = ResultItem.Name;
                }
            }
        }

        private void lblSelName_Click(object sender, EventArgs e)
        {
            // Passes the host form, company code and current school ID to schoolForm and runs its
            // Load.
            new schoolForm(form, this.CompanyCode, SelSchool.ID).Load();
        }
        #endregion
        #region 事件函数
        private void ltabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected tab's caption turns blue (12, 150, 241) and the others turn black. The
            // search box and its background show only on tabs 1 and 2, with a placeholder matching
            // the tab.
            TabControl tab = (TabControl)sender;
            if (tab.SelectedIndex == 0)
            {
                tabPage1.ForeColor = Color.FromArgb(12, 150, 241);
                tabPage2.ForeColor = Color.Black;
                tabPage3.ForeColor = Color.Black;
                txtSearRoom.Visible = false;
                lbcSearchBg.Visible = false;
            }
            else if (tab.SelectedIndex == 1)
            {
                tabPage1.ForeColor = Color.Black;
                tabPage2.ForeColor = Color.FromArgb(12, 150, 241);
                tabPage3.ForeColor = Color.Black;
                // Switching tabs keeps any typed search text, but a list is only rebuilt when that
                // text changes.
                txtSearRoom.Visible = true;
                txtSearRoom.WaterText = "请输入功能室名称";
                lbcSearchBg.Visible = true;
            }
            else
            {
                tabPage1.ForeColor = Color.Black;
                tabPage2.ForeColor = Color.Black;
                tabPage3.ForeColor = Color.FromArgb(12, 150, 241);
                txtSearRoom.Visible = true;
                txtSearRoom.WaterText = "请输入教师姓名";
                lbcSearchBg.Visible = true;
            }
        }

        //最小化
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            form.WindowState = FormWindowState.Minimized;
        }

        //关闭
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // Cancel is set before Close so the caller sees a cancelled setup.
            form.DialogResult = DialogResult.Cancel;
            form.Close();
        }

        private void frmPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close that has not already set a result, such as the system close, is reported
            // as Cancel. Only SaveInstall sets OK.
            if (form.DialogResult == DialogResult.None)
            {
                form.DialogResult = DialogResult.Cancel;
            }
        }
        private void lbcGradeD_Click(object sender, EventArgs e)
        {
            // The down arrows scroll their list by the step passed to DoSmoothScroll: 10 for
            // grades and classes, 15 for rooms and teachers.
            llboxGrade.DoSmoothScroll(10);
        }

        private void lbcClassD_Click(object sender, EventArgs e)
        {
            llboxClass.DoSmoothScroll(10);
        }

        private void lbcRoomD_Click(object sender, EventArgs e)
        {
            llboxRoom.DoSmoothScroll(15);
        }

        private void lbcTeacherD_Click(object sender, EventArgs e)
        {
            llboxTeacher.DoSmoothScroll(15);
        }

        private void lpnlCustom_Click(object sender, EventArgs e)
        {
            // Switches between the collapsed layout (Tag "0") and the expanded layout (Tag "1").
            // Expanding shows the auto-upgrade toggle and the folder box. It also shrinks the tab
            // control from 362 to 307 px high and lifts the lists and arrows by 55 px: lists go
            // from 280 to 225 and arrows from 288 to 233. The panel is hidden while it is
            // rearranged and shown again at the end.
            LayeredPanel lpnlDown = (LayeredPanel)sender;
            lpnlDown.Visible = false;
            if (lpnlDown.Tag.ToString() == "0")
            {
                lpnlDown.Tag = "1";
                lpAuto.Visible = true;
                lpnlFloder.Visible = true;
                lpnlCustom.Location = new System.Drawing.Point(581, 508);
                lpnlTeach.Location = new System.Drawing.Point(543, 240);
                ltabControl.Size = new Size(655, 307);
                llboxRoom.Size = new Size(649, 280);
                lbcRoomD.Location = new Point(161, 288);
                tabPage1.Size = new System.Drawing.Size(655, 290);
                tabPage1.Refresh();
                llboxGrade.Size = new Size(105, 239);
                llboxGrade.Refresh();
                lbcGradeD.Location = new Point(16, 246);
                llboxClass.Size = new Size(509, 225);
                llboxClass.Refresh();
                lbcClassD.Location = new Point(257, 233);
                tabPage2.Size = new System.Drawing.Size(655, 264);
                tabPage2.Refresh();
                llboxRoom.Size = new Size(649, 225);
                llboxRoom.Refresh();
                lbcRoomD.Location = new Point(161, 233);
                tabPage3.Size = new System.Drawing.Size(655, 264);
                tabPage3.Refresh();
                llboxTeacher.Size = new Size(649, 225);
                llboxTeacher.Refresh();
                lbcTeacherD.Location = new Point(161, 233);
                lbcBg.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg2;
                lbcBg.Size = new Size(667, 312);
                lbcBg.Refresh();
                // This second size for the grade list, 237, is the one that takes effect on
                // expanding.
                llboxGrade.Size = new Size(105, 237);
                llboxGrade.Refresh();
            }
            else
            {
                // Collapsing restores the sizes and positions set in InitializeComponent. The
                // class background image returns to its taller version.
                lpnlDown.Tag = "0";
                lpAuto.Visible = false;
                lpnlFloder.Visible = false;
                lpnlCustom.Location = new System.Drawing.Point(576, 564);
                lpnlTeach.Location = new System.Drawing.Point(543, 296);
                ltabControl.Size = new Size(655, 362);
                llboxRoom.Size = new Size(649, 225);
                lbcRoomD.Location = new Point(161, 233);
                tabPage1.Size = new System.Drawing.Size(655, 264);
                tabPage1.Refresh();
                llboxGrade.Size = new Size(105, 284);
                llboxGrade.Refresh();
                lbcGradeD.Location = new Point(16, 291);
                llboxClass.Size = new Size(509, 280);
                llboxClass.Refresh();
                lbcClassD.Location = new Point(257, 288);
                tabPage2.Size = new System.Drawing.Size(655, 319);
                tabPage2.Refresh();
                llboxRoom.Size = new Size(649, 280);
                llboxRoom.Refresh();
                lbcRoomD.Location = new Point(161, 288);
                tabPage3.Size = new System.Drawing.Size(655, 319);
                tabPage3.Refresh();
                llboxTeacher.Size = new Size(649, 280);
                llboxTeacher.Refresh();
                lbcTeacherD.Location = new Point(161, 288);
                lbcBg.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg;
                lbcBg.Size = new Size(667, 369);
                lbcBg.Refresh();

            }
            // Arrow thresholds depend on the Tag just changed, so this must follow the toggle.
            ArrowState();
            lpnlDown.Visible = true;
        }
        private void lpnlCustom_MouseEnter(object sender, EventArgs e)
        {
            LayeredPanel lpnlUp = (LayeredPanel)sender;
            // Chooses a hover arrow image by state. DUIControls[1] is the picture box, because the
            // label was added first.
            if (lpnlUp.Tag.ToString() == "0")
            {
                lpnlUp.DUIControls[1].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b37;
            }
            else
            {
                lpnlUp.DUIControls[1].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b38;
            }
        }

        private void lpnlCustom_MouseLeave(object sender, EventArgs e)
        {
            LayeredPanel lpnlUp = (LayeredPanel)sender;
            if (lpnlUp.Tag.ToString() == "0")
            {
                lpnlUp.DUIControls[1].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b35;
            }
            else
            {
                lpnlUp.DUIControls[1].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b36;
            }
        }

        private void lbtnFilePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog oDialog = new FolderBrowserDialog();
            // The dialog opens at the current path. A trailing backslash is trimmed, so a drive
            // root "D:\" becomes "D:".
            oDialog.SelectedPath = txtFilePath.Text.Trim();
            oDialog.Description = "请选择保存路径";
            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                string selPath = oDialog.SelectedPath;
                if (oDialog.SelectedPath.EndsWith("\\"))
                {
                    selPath = oDialog.SelectedPath.TrimEnd('\\');
                }
                if (selPath.Length > 0)
                {
                    // Keeps the path if its last segment contains "SYSAFEN" (case-sensitive),
                    // otherwise appends "\SYSAFEN". For example, "D:\Data" becomes "D:\Data\SYSAFEN",
                    // "E:\MySYSAFEN" is kept as it is, and "D:" has no backslash so it becomes
                    // "D:\SYSAFEN".
                    if (selPath.LastIndexOf("\\") > -1 && selPath.Substring(selPath.LastIndexOf("\\")).IndexOf("SYSAFEN") > -1)
                    {
                        txtFilePath.Text = selPath;
                    }
                    else
                    {
                        txtFilePath.Text = selPath + "\\SYSAFEN";
                    }
                }
            }
        }

        private void ArrowState()
        {
            // A down arrow shows only when the item count is greater than what the list displays.
            // Expanded (Tag "1"), the limits are 5 grades and 20 classes, rooms or teachers.
            // Collapsed, they are 6, 24, 25 and 25. For example, 22 classes show the arrow only
            // when expanded.
            if (lpnlCustom.Tag.ToString() == "1")
            {
                if (llboxGrade.Items.Count <= 5)
                {
                    lbcGradeD.Visible = false;
                }
                else
                {
                    lbcGradeD.Visible = true;
                }
                if (llboxClass.Items.Count <= 20)
                {
                    lbcClassD.Visible = false;
                }
                else
                {
                    lbcClassD.Visible = true;
                }
                if (llboxRoom.Items.Count <= 20)
                {
                    lbcRoomD.Visible = false;
                }
                else
                {
                    lbcRoomD.Visible = true;
                }
                if (llboxTeacher.Items.Count <= 20)
                {
                    lbcTeacherD.Visible = false;
                }
                else
                {
                    lbcTeacherD.Visible = true;
                }
            }
            else
            {
                if (llboxGrade.Items.Count <= 6)
                {
                    lbcGradeD.Visible = false;
                }
                else
                {
                    lbcGradeD.Visible = true;
                }
                if (llboxClass.Items.Count <= 24)
                {
                    lbcClassD.Visible = false;
                }
                else
                {
                    lbcClassD.Visible = true;
                }
                if (llboxRoom.Items.Count <= 25)
                {
                    lbcRoomD.Visible = false;
                }
                else
                {
                    lbcRoomD.Visible = true;
                }
                if (llboxTeacher.Items.Count <= 25)
                {
                    lbcTeacherD.Visible = false;
                }
                else
                {
                    lbcTeacherD.Visible = true;
                }
            }
        }

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            // The order below matters. Validation and confirmation come first, then the
            // connectivity check, then building the DTO, which needs a MAC address, then moving
            // the data folder. All of this runs on the UI thread before anything is queued.
            if (IsSubmit || !CheckSave())
            {
                return;
            }
            //绑定后仅学校管理员可更改
            if (!Tools.StandardConfirmMessage1("绑定后仅学校管理员可更改，     确定绑定？"))
            {
                return;
            }
            MainHttpClient client = new MainHttpClient();
            if (!client.IsConn())
            {
                Tools.StandardWarningMessage("无法连接至服务器，请检查网络！", "提示");
                return;
            }
            // Reads the current tab and list Tags, which CheckSave has just verified.
            InstallDto dto = GetSaveInfo();
            if (String.IsNullOrEmpty(dto.Mac))
            {
                Tools.StandardWarningMessage("无法获取本机MAC地址！", "提示");
                return;
            }
            string destPath = txtFilePath.Text.Replace("/", "\\");
            // Turns forward slashes into backslashes. If ":\" is missing from a path that is not
            // rooted, it is appended, so a bare drive letter "D" becomes "D:\". A path like
            // "D:\Data\SYSAFEN" is unchanged, and so is a rooted path without a drive (Mono's
            // "/tmp/data" becomes "\tmp\data").
            destPath = destPath.IndexOf(":\\") == -1 && !Path.IsPathRooted(txtFilePath.Text) ? destPath + ":\\" : destPath;
            //转移数据目录
            if (!UpateSaveDataPath(destPath))
            {
                Tools.StandardWarningMessage("更改存储路径失败！", "提示");
                return;
            }
            // Set only once every UI-thread check has passed. SaveInstall's finally block clears
            // it on every exit path.
            IsSubmit = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(SaveInstall), dto);
        }

        private bool CheckSave()
        {
            // For each tab, the list Tag must hold a selection. If the selected item still has
            // TCount above zero, ConfirmUnbound runs again before the save goes ahead.
            if (ltabControl.SelectedIndex == 0)
            {
                if (llboxGrade.Tag == null)
                {
                    Tools.StandardWarningMessage("请选择绑定年级！", "提示");
                    return false;
                }
                if (llboxClass.Tag == null)
                {
                    Tools.StandardWarningMessage("请选择绑定班级！", "提示");
                    return false;
                }
                vClassFull selClass = llboxClass.Tag as vClassFull;
                if (selClass == null)
                {
                    Tools.StandardWarningMessage("请选择绑定班级！", "提示");
                    return false;
                }
                if (selClass.TCount > 0)
                {
                    bool isConfirm = ConfirmUnbound(0, "", selClass.ClassRoomID);
                    if (!isConfirm)
                    {
                        return isConfirm;
                    }
                }
            }
            else if (ltabControl.SelectedIndex == 1)
            {
                if (llboxRoom.Tag == null)
                {
                    Tools.StandardWarningMessage("请选择绑定教室！", "提示");
                    return false;
                }
                vClassRoom selRoom = llboxRoom.Tag as vClassRoom;
                if (selRoom.tCount > 0)
                {
                    bool isConfirm = ConfirmUnbound(0, "", selRoom.id);
                    if (!isConfirm)
                    {
                        return isConfirm;
                    }
                }
            }
            else
            {
                if (llboxTeacher.Tag == null)
                {
                    Tools.StandardWarningMessage("请选择绑定教师！", "提示");
                    return false;
                }
                vEmpInstall selEmployee = llboxTeacher.Tag as vEmpInstall;
                if (selEmployee.TCount > 0)
                {
                    bool isConfirm = ConfirmUnbound(1, selEmployee.EmployeeID, "");
                    if (!isConfirm)
                    {
                        return isConfirm;
                    }
                }
            }
            //判断文件目录
            if (txtFilePath.Text.Length == 0)
            {
                Tools.StandardWarningMessage("请选择文件保存路径！", "提示");
                if (lpnlFloder.Visible)
                {
                    txtFilePath.SelectionStart = txtFilePath.Text.Length;
                    txtFilePath.Focus();
                }
                else
                {
                    lpnlCustom_Click(lpnlCustom, EventArgs.Empty);
                }
                return false;
            }
            string destPath = txtFilePath.Text.Replace("/", "\\");
            destPath = destPath.IndexOf(":\\") == -1 && !Path.IsPathRooted(txtFilePath.Text) ? destPath + ":\\" : destPath;
            // Only the drive root is checked: the text up to and including ":\". For
            // "D:\Data\SYSAFEN", that is "D:\"; a rooted path without a drive ("\tmp\data") has
            // its leading "\" checked. The folder itself is created later in UpateSaveDataPath.
            if (!Directory.Exists(destPath.Substring(0, destPath.IndexOf(":\\") + 2)))
            {
                Tools.StandardWarningMessage("文件路径无法保存，请检查！", "提示");
                if (lpnlFloder.Visible)
                {
                    txtFilePath.SelectionStart = txtFilePath.Text.Length;
                    txtFilePath.Focus();
                }
                else
                {
                    lpnlCustom_Click(lpnlCustom, EventArgs.Empty);
                }
                return false;
            }
            return true;
        }

        private InstallDto GetSaveInfo()
        {
            InstallDto dto = new InstallDto();
            // Collects the terminal's identity for the server: MAC address, host name, client IP,
            // app version, company and school. BtnSave_Click stops if the MAC address comes back
            // empty.
            dto.Mac = CommonMethod.GetMacAddressBySendARP();
            dto.TerName = CommonMethod.Get_HostName();
            dto.IP = new BasicService(null).GetClientIPAddress();
            dto.CompanyCode = CompanyCode;
            dto.SchoolID = SelSchool.ID;
            dto.SchoolCode = SelSchool.code;
            dto.Version = CommonMethod.GetVersion();
            // Class and room bindings use category 0, and teachers use 1. Fields that do not
            // belong to the chosen kind are set to empty strings, so SubmitToSvc's comparisons and
            // the server parameters see consistent values.
            if (ltabControl.SelectedIndex == 0)
            {
                vClassFull selClass = llboxClass.Tag as vClassFull;
                dto.Categroy = 0;
                dto.GradeName = selClass.GradeName;
                dto.ClassName = selClass.ClassName;
                // A class binding sends no ClassRoomID. SaveInstall copies the ID the server
                // returns, if any, into the DTO before saving locally.
                dto.ClassRoomID = "";
                dto.EmployeeID = "";
                dto.RoomType = RoomTypeEnum.ClassRoom;
            }
            else if (ltabControl.SelectedIndex == 1)
            {
                vClassRoom selRoom = llboxRoom.Tag as vClassRoom;
                dto.Categroy = 0;
                dto.GradeName = "";
                dto.ClassName = "";
                dto.ClassRoomID = selRoom.id;
                dto.EmployeeID = "";
                dto.RoomType = RoomTypeEnum.MultiFunctionRoom;
            }
            else
            {
                vEmpInstall selEmployee = llboxTeacher.Tag as vEmpInstall;
                dto.Categroy = 1;
                dto.GradeName = "";
                dto.ClassName = "";
                dto.ClassRoomID = "";
                dto.EmployeeID = selEmployee.EmployeeID;
                // Tag "0" (checkbox cleared) marks a teacher's notebook used in class teaching.
                // Any other value, including the default "1", gives Office.
                if (lpnlTeach.Tag != null && lpnlTeach.Tag.ToString() == "0")
                {
                    dto.RoomType = RoomTypeEnum.TeachingAndOffice;
                }
                else
                {
                    dto.RoomType = RoomTypeEnum.Office;
                }
            }
            return dto;
        }

        private BaseResult<InstallRstDto> SubmitToSvc(InstallDto dto)
        {
            // Runs on the save worker. The previous server record is found through the locally
            // stored terminal ID. If the school, category, room or employee differ, that record is
            // deleted first. Then every DTO field except RoomType and SchoolCode is posted as
            // strings to SaveTerminalInfo.
            BaseResult<InstallRstDto> result = new BaseResult<InstallRstDto>();
            ITerminalService serv = new TerminalService(null);
            ICcCompanyService compService = new CcCompanyService(null);
            try
            {
                TerminalInfo oldInfo = GetOldBind();
                if (oldInfo != null && oldInfo.ID.Length > 0)
                {
                    if (oldInfo.SchoolID != dto.SchoolID || oldInfo.Categroy != dto.Categroy ||
                        oldInfo.ClassRoomID != dto.ClassRoomID || oldInfo.EmployeeID != dto.EmployeeID)
                    {
                        serv.DeleteTerminalInfo(oldInfo.ID);
                    }
                }
                IDictionary<string, string> paramDict = new Dictionary<string, string>();
                paramDict.Add("Mac", dto.Mac);
                paramDict.Add("TerName", dto.TerName);
                paramDict.Add("IP", dto.IP);
                paramDict.Add("CompanyCode", dto.CompanyCode);
                paramDict.Add("SchoolID", dto.SchoolID);
                paramDict.Add("GradeName", dto.GradeName);
                paramDict.Add("ClassName", dto.ClassName);
                paramDict.Add("Version", dto.Version);
                paramDict.Add("Categroy", dto.Categroy.ToString());
                paramDict.Add("ClassRoomID", dto.ClassRoomID);
                paramDict.Add("EmployeeID", dto.EmployeeID);
                result = compService.SaveTerminalInfo(paramDict);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                result.IsSuccess = false;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 获取本地存储的绑定信息
        /// </summary>
        private TerminalInfo GetOldBind()
        {
            // Loads the terminal ID from local SQLite and fetches that record from the server. It
            // returns null when there is no local ID or on any error, and SubmitToSvc then skips
            // the delete.
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            ITerminalInfoService terminalLocalService = new TerminalInfoService();
            try
            {
                conn.Open();
                TerminalInfo terminal = terminalLocalService.GetTerminalInfo(sqliteHelper, conn);
                if (terminal != null && !string.IsNullOrEmpty(terminal.ID))
                {
                    terminal = new TerminalService(null).GetTerminalByID(terminal.ID);
                }
                else
                {
                    terminal = null;
                }
                return terminal;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return null;
            }
            finally
            {
                conn.Close();
            }
        }

        private vTerminalResult SaveTerminalInfoByService(string termID, ComputerTypeEnum categroy, string schoolID, string hostName,
            string mac, string ip, string version, string classRoomID, string employeeID)
        {
            string id = string.Empty;
            vTerminalResult result = new vTerminalResult();
            ITerminalService serv = new TerminalService(null);
            try
            {
                bool isUpdate = false;
                bool isDel = false;
                TerminalInfo terminalInfo = new TerminalInfo();
                if (!string.IsNullOrEmpty(termID))
                {
                    id = termID;
                    terminalInfo = serv.GetTerminalByID(id);
                    if (terminalInfo != null && terminalInfo.ID.Length > 0)
                    {
                        if (terminalInfo.SchoolID == schoolID && terminalInfo.Categroy == (int)categroy &&
                            terminalInfo.ClassRoomID == classRoomID && terminalInfo.EmployeeID == employeeID)
                        {
                            isUpdate = true;
                            terminalInfo.ModifyDate = DateConvert.DateTimeNow;
                        }
                        else
                        {
                            isDel = true;
                            id = Guid.NewGuid().ToString();
                            terminalInfo = new TerminalInfo();
                            terminalInfo.ID = id;
                            terminalInfo.CreateDate = DateConvert.DateTimeNow;
                        }
                    }
                    else
                    {
                        id = Guid.NewGuid().ToString();
                        terminalInfo = new TerminalInfo();
                        terminalInfo.ID = id;
                        terminalInfo.CreateDate = DateConvert.DateTimeNow;
                    }
                }
                else
                {
                    id = Guid.NewGuid().ToString();
                    terminalInfo = new TerminalInfo();
                    terminalInfo.ID = id;
                    terminalInfo.CreateDate = DateConvert.DateTimeNow;
                }
                terminalInfo.SchoolID = schoolID;
                terminalInfo.Name = hostName;
                terminalInfo.Mac = mac;
                terminalInfo.IP = ip;
                terminalInfo.Version = version;
                terminalInfo.Categroy = (int)categroy;
                terminalInfo.ClassRoomID = classRoomID;
                terminalInfo.EmployeeID = employeeID;
                string delResult = string.Empty;
                string updResult = string.Empty;
                if (isDel)
                {
                    delResult = serv.DeleteTerminalInfo(termID) == 1 ? "" : "error";
                }
                if (delResult.Length == 0)
                {
                    if (isUpdate)
                    {
                        updResult = serv.UpdateTerminalInfo(terminalInfo);
                    }
                    else
                    {
                        updResult = serv.AddTerminalInfo(terminalInfo);
                    }
                }
                result.ID = id;
                result.Message = "";
                if (updResult.Length == 0 || updResult != "1")
                {
                    result.ID = "";
                    result.Message = updResult;
                }
            }
            catch (Exception ex)
            {
                id = string.Empty;
                result.ID = "";
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }

        private bool SaveTerm(string id, InstallDto dto)
        {
            // Writes the binding locally under the terminal ID the server returned. An existing
            // row with that ID keeps its CreateDate and gets a new ModifyDate. Otherwise a new row
            // gets a CreateDate.
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            SQLiteTransaction trans = null;
            ITerminalInfoService terminalLocalService = new TerminalInfoService();
            ITerminalHardwareInfoService hardwareLocalService = new TerminalHardwareInfoService();
            ITerminalCompanyService compLocalService = new TerminalCompanyService();
            try
            {
                conn.Open();
                TerminalInfo terminalInfo = terminalLocalService.GetTerminalInfoByID(sqliteHelper, conn, id);
                if (terminalInfo != null && terminalInfo.ID.Length > 0)
                {
                    terminalInfo.ModifyDate = DateConvert.DateTimeNow;
                }
                else
                {
                    terminalInfo = new TerminalInfo();
                    terminalInfo.ID = id;
                    terminalInfo.CreateDate = DateConvert.DateTimeNow;
                }
                terminalInfo.SchoolID = dto.SchoolID;
                terminalInfo.Name = dto.TerName;
                terminalInfo.Mac = dto.Mac;
                terminalInfo.IP = dto.IP;
                terminalInfo.Version = dto.Version;
                terminalInfo.Categroy = dto.Categroy;
                terminalInfo.RoomType = (int)dto.RoomType;
                terminalInfo.ClassRoomID = dto.ClassRoomID;
                terminalInfo.EmployeeID = dto.EmployeeID;
                terminalInfo.SchoolCode = dto.SchoolCode;
                // The transaction starts after the read. Clearing the table and inserting happen
                // together, so the table always holds exactly one terminal row and never ends up
                // empty halfway through. The company code is added only if it is missing.
                trans = conn.BeginTransaction();
                terminalLocalService.ClearTerminalInfo(sqliteHelper, conn);
                terminalLocalService.AddTerminalInfo(sqliteHelper, conn, terminalInfo);
                if (!String.IsNullOrEmpty(dto.CompanyCode))
                {
                    if (!compLocalService.checkExists(sqliteHelper, conn, dto.CompanyCode))
                    {
                        compLocalService.add(sqliteHelper, conn, dto.CompanyCode);
                    }
                }
                trans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                if (trans != null)
                {
                    // Any failure rolls back the clear and insert, so the earlier local binding
                    // stays as it was. SaveInstall then reports failure.
                    trans.Rollback();
                }
                return false;
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
                conn.Close();
            }
        }

        private void SaveParam()
        {
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            IParamSetService serv = new ParamSetService();
            IUpgradeRecordService upgrSer = new UpgradeRecordService();
            try
            {
                // Stores the auto-upgrade choice as "1" or "0" from lpAuto's Tag. It then records
                // an install entry for the current version. This uses CurrentTerminalInfo, so it
                // must run after SetTerminalInfo in SaveInstall.
                conn.Open();
                string paramCurr = "0";
                if (lpAuto.Tag.ToString()=="1")
                {
                    paramCurr = "1";
                }
                serv.Save(sqliteHelper, conn, BasicParam.AutoUpgrade_Field_Name, paramCurr);

                //保存升级信息
                string current_version = ApplicationInfo.AssemblyVersion.Replace(".", "");//当前版本(格式：1321123)
                UpgradeRecord upgrModel = upgrSer.GetNewUpgradeRecord(sqliteHelper, conn);//获取最新升级记录

                // The version is reduced to its digits, so "1.3.2.1123" becomes "1321123". A new
                // record is written unless the newest one already has status 1 with the same
                // version and terminal ID. Otherwise UpgradeRecordCurrent runs first and the new
                // record is marked as current and not uploaded.
                if (upgrModel == null || upgrModel.status != 1 || upgrModel.current_version != current_version || upgrModel.terminalinfo_id != CurrentTerminalInfo.TerminalInfoID)
                {
                    upgrSer.UpgradeRecordCurrent(sqliteHelper, conn);
                    upgrModel = new UpgradeRecord();
                    upgrModel.school_id = CurrentTerminalInfo.SchoolID;
                    upgrModel.terminalinfo_id = CurrentTerminalInfo.TerminalInfoID;
                    upgrModel.current_version = current_version;
                    upgrModel.status = 1;
                    upgrModel.message = "install";
                    upgrModel.is_current = 1;
                    upgrModel.is_upload = 0;
                    upgrModel.create_date = VelnoRo.DateConvert.DateTimeNow;
                    upgrSer.AddUpgradeRecord(sqliteHelper, conn, upgrModel);
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged and do not undo the binding already saved.
                CommonMethod.WriteLogErr("保存参数失败：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 确认解绑
        /// </summary>
        public bool ConfirmUnbound(int category, string employeeID, string classRoomID)
        {
            // Shows a modal confirmation for the school. Category 0 comes with a classroom ID and
            // category 1 with an employee ID. It returns true only when that dialog ends with OK,
            // and it must be called on the UI thread.
            frmConfirm frm = new frmConfirm(SelSchool.ID, category, employeeID, classRoomID);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存终端信息
        /// </summary>
        private void SaveInstall(object param)
        {
            // Runs on a thread-pool thread. Every early return still passes through the finally
            // block, which closes the connection and clears IsSubmit.
            InstallDto dto = param as InstallDto;
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            SQLiteService serv = new SQLiteService();
            try
            {
                conn.Open();
                //获取本地存储的终端信息
                string oldTerID = CurrentTerminalInfo.TerminalInfoID;
                //验证是否被占用
                string terID = new TerminalService(null).GetTerIDByName(dto.Categroy, dto.SchoolID, dto.GradeName, dto.ClassName, dto.EmployeeID, dto.ClassRoomID);
                // If the server already maps this grade, class, room or employee to another
                // terminal ID, the target is held by a different terminal and the save stops. When
                // the ID equals this terminal's own, it is a rebind of the same device.
                if (terID.Length > 0 && oldTerID != terID)
                {
                    StandardErrorMessage("该设备已被占用，请刷新后重新选择！");
                    return;
                }
                //推送操作记录到服务器
                BaseResult<InstallRstDto> Result = SubmitToSvc(dto);
                if (!Result.IsSuccess)
                {
                    // On server failure, the support phone number from local parameters is added
                    // to the message, but only when the server supplied a reason.
                    string contactUs = new SystemParam().GetContactUS(sqliteHelper, conn, null);
                    CommonMethod.WriteLogErr("保存服务器设备信息失败" + (Result.Message.Length > 0 ? ",原因：" + Result.Message : ""));
                    StandardErrorMessage("保存失败，本次操作无效！\n" + (Result.Message.Length > 0 ? Result.Message + "\n客服电话:" + contactUs : ""));
                    return;
                }
                if (!string.IsNullOrEmpty(Result.Data.classRoomID))
                {
                    // The server may create or resolve the room for a class binding. Its ID
                    // replaces the empty ClassRoomID before the local save.
                    dto.ClassRoomID = Result.Data.classRoomID;
                }
                //清除过期课表
                if (!string.IsNullOrEmpty(oldTerID) && Result.Data.terminalID != oldTerID)
                {
                    new CourseRecordService().CourseRecordInvalid(sqliteHelper, conn);
                }
                if (!SaveTerm(Result.Data.terminalID, dto))
                {
                    CommonMethod.WriteLogErr("保存本地设备信息失败");
                    StandardErrorMessage("保存失败，本次操作无效！");
                    return;
                }
                // The category alone decides the computer type: 1 means Move, everything else
                // Fixed. The finer distinction is carried by RoomType.
                ComputerTypeEnum comType = dto.Categroy == 1 ? ComputerTypeEnum.Move : ComputerTypeEnum.Fixed;
                CurrentTerminalInfo.SetTerminalInfo(Result.Data.terminalID, dto.SchoolID, comType, dto.ClassRoomID, dto.EmployeeID, dto.Mac, dto.SchoolCode, dto.RoomType);
                SaveParam();
                // Invoke blocks until the UI thread has shown success and closed the form with OK.
                // Only then does the finally block clear IsSubmit.
                form.Invoke(new Action(() =>
                {
                    Tools.StandardSuccess("绑定成功");
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }));
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                StandardErrorMessage("保存失败，本次操作无效！");
                return;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                IsSubmit = false;
            }
        }

        /// <summary>
        /// 提示错误信息
        /// </summary>
        private void StandardErrorMessage(object message)
        {
            // The parameter is an object so the method fits InstallDelegate. From a worker thread
            // it posts asynchronously, so the worker goes on to its finally block without waiting
            // for the message box.
            if (form.InvokeRequired)
            {
                InstallDelegate del = new InstallDelegate(StandardErrorMessage);
                form.BeginInvoke(del, new object[] { message });
            }
            else
            {
                Tools.StandardErrorMessage(message.ToString(), "错误");
            }
        }

        //转移数据目录
        private bool UpateSaveDataPath(string destPath)
        {
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            try
            {
                // If the target folder exists, it is normalised to end with a backslash and
                // compared with the current location without regard to case. When they match,
                // nothing is copied. A missing folder is created and always goes through the copy.
                string oldPath = AppConfigHelper.Location;
                DirectoryInfo dir = new DirectoryInfo(destPath);
                if (!dir.Exists)
                {
                    Directory.CreateDirectory(dir.FullName);
                }
                else
                {
                    destPath = dir.FullName.EndsWith("\\") ? dir.FullName : dir.FullName.TrimEnd('/') + "\\";
                    if (oldPath.ToLower().Equals(destPath.ToLower()))
                    {
                        return true;
                    }
                }
                // Grants the local Users group read/write on the new folder before files are
                // copied into it.
                InstallManager.AddDirectorySecurity(destPath, "Users", "RW");
                string oldDBPath = sqliteHelper.GetDBFileName();
                if (File.Exists(oldDBPath))
                {
                    // Takes the database file name including its leading backslash, so
                    // "C:\SYSAFEN\sysafen.db" gives "\bbt.db". The copy overwrites any file of the same
                    // name at the target. The old database file is left in place.
                    string fileName = oldDBPath.Substring(oldDBPath.LastIndexOf("\\"), oldDBPath.Length - oldDBPath.LastIndexOf("\\"));
                    File.Copy(oldDBPath, destPath + fileName, true);
                }
                if (Directory.Exists(oldPath + "pictures"))
                {
                    FolderHelper.CopyDirectory(oldPath + "pictures", destPath.TrimEnd('\\'));
                }
                // Pictures are copied before the old ones are deleted. Any exception up to this
                // point returns false, and BtnSave_Click then aborts the save.
                DeleteOldFile(sqliteHelper, destPath);
                return true;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("更改目录失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除旧数据
        /// </summary>
        public void DeleteOldFile(SQLiteHelper sqliteHelper, string destPath)
        {
            // Deletes the picture files under the current location. It runs before the INI write
            // below points the application to destPath.
            FolderHelper.DeleteFiles(Path.Combine(AppConfigHelper.Location, "pictures"));
            IniFile.WriteIniData("APPLICATION", "location", destPath);
        }  

        private void lpAuto_Click(object sender, EventArgs e)
        {
            // Toggles the auto-upgrade checkbox: Tag "1" with image n_b29 means on, Tag "0" with
            // n_b28 means off. SaveParam reads this Tag when saving.
            LayeredPanel lpnlUp = (LayeredPanel)sender;
            if (lpnlUp.Tag.ToString() == "1")
            {
                lpnlUp.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b28;
                lpnlUp.Tag = "0";
            }
            else
            {
                lpnlUp.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
                lpnlUp.Tag = "1";
            }
        }

        private void lpnlTeach_Click(object sender, EventArgs e)
        {
            // Same toggle for the teacher-notebook class-teaching option. GetSaveInfo maps Tag "0"
            // to TeachingAndOffice, and getCurrentBind sets "0" for an existing class-teaching
            // binding.
            LayeredPanel lpnlUp = (LayeredPanel)sender;
            if (lpnlUp.Tag.ToString() == "1")
            {
                lpnlUp.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b28;
                lpnlUp.Tag = "0";
            }
            else
            {
                lpnlUp.DUIControls[0].BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
                lpnlUp.Tag = "1";
            }
        }

        #endregion
    }
}
