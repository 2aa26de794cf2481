/*
 * Builds a settings window that fills four horizontal lists during Load from
 * LearningSectionService and lets the user highlight one entry per list. Every list item is a
 * DuiBaseControl whose only child, a DuiLabel at Controls[0], is restyled by that list's click
 * handler. Each click handler compares the Tag strings of all items, so the highlight is the only
 * record of a selection and no field stores it. Other handlers swap the search box between tabs,
 * expand or collapse the custom-install area using a "0"/"1" Tag, and turn a browsed folder into a
 * path that ends in a SYSAFEN segment.
 */
using VelnoRo.Model;
using VelnoRo.LocalDB;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using LayeredSkin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    /// <summary>
    /// A LayeredForm whose controls are all created in InitializeComponent and then filled by the
    /// Load handler.
    /// </summary>
    public class frmSet2 : LayeredForm
    {
        /// <summary>
        /// LoadControlData加载完成委托
        /// </summary>
        /// <param name="param">参数</param>
        private delegate void LoadControlDataCallBack(object param);
        #region 变量声明
        /// <summary>
        /// Set once by the constructor from its argument.
        /// </summary>
        private string CompanyCode;
        /// <summary>
        /// Released by Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Takes the code that ends up in CompanyCode. The form's controls and event wiring are
        /// complete when the constructor returns, but the four lists stay empty until the Load
        /// event runs.
        /// </summary>
        public frmSet2(string code)
        {
            // Must run before anything else, because the Load handler and every click handler read
            // fields that only InitializeComponent assigns.
            InitializeComponent();
            // Assigned after InitializeComponent, so no designer code can read it. It holds
            // whatever the caller passed, including null.
            CompanyCode = code;
        }

        #region 控件事件
        /// <summary>
        /// Runs once when the form loads; the cursor casts rely on LayeredButton being usable as a
        /// LayeredBaseControl.
        /// </summary>
        private void frmSet1_Load(object sender, EventArgs e)
        {
            // Only the two title-bar buttons get the hand cursor, because the designer leaves
            // their Cursor unset.
            lbtnMin.Cursor = Cursors.Hand;
            lbtnClose.Cursor = Cursors.Hand;
            // Applies the search-box state of the tab shown on open.
            ltabControl_SelectedIndexChanged(ltabControl, EventArgs.Empty);

            // The four Bind calls do not depend on one another; each creates its own
            // LearningSectionService and rebuilds one list from scratch.
            BindGrade();
            // Class, room and teacher binding each run their own GetClassList query, so Load calls
            // the service three times with identical arguments.
            BindClass();
            BindRoom();
            BindTeacher();
        }
        /// <summary>
        /// 绑定年级
        /// </summary>
        private void BindGrade()
        {
            // Clearing first means a second call replaces the items rather than appending to them.
            llboxGrade.Items.Clear();
            // The argument is a fixed string, so the grade list does not change with any other
            // selection in the window.
            List<CommonItem> currGrades = new LearningSectionService().GetGradeList("十二年制");            
            // A null or empty result leaves the list empty, but RefreshList below still runs so
            // the cleared list is redrawn.
            if (currGrades != null && currGrades.Count > 0)
            {
                // Both variables are reused across iterations, but each pass assigns freshly
                // created controls, so every item keeps its own label.
                DuiLabel lblGrade = null;
                DuiBaseControl con = null;
                foreach (CommonItem eg in currGrades)
                {
                    // Each grade gets its own container, sized to the list's ItemSize, which the
                    // designer sets to 100x42.
                    con = new DuiBaseControl();
                    con.Size = llboxGrade.ItemSize;
                    // Every item shares GradeItem_MouseClick, which identifies the clicked item
                    // only through its Tag.
                    con.MouseClick += new EventHandler<DuiMouseEventArgs>(GradeItem_MouseClick);
                    // The grade id becomes the key for highlighting; two grades whose ids give the
                    // same string would be highlighted together.
                    con.Tag = eg.id;

                    lblGrade = new DuiLabel();
                    // An 86x32 label at (13,5) fits inside the 100x42 grade item size: 13+86=99
                    // and 5+32=37.
                    lblGrade.Size = new Size(86, 32);
                    lblGrade.Location = new Point(13, 5);
                    // The visible text comes from the grade's name while the Tag comes from its
                    // id, so two grades with the same name still match separately on click.
                    lblGrade.Text = eg.name;
                    lblGrade.TextAlign = ContentAlignment.MiddleCenter;
                    // Every label in all four lists uses a 10-point 微软雅黑 font, created anew for
                    // each label.
                    lblGrade.Font = new System.Drawing.Font("微软雅黑", 10f);
                    lblGrade.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    con.Controls.Add(lblGrade);

                    // The label must be the first child added, because the click handler reads
                    // Controls[0] as a DuiLabel.
                    llboxGrade.Items.Add(con);
                }
            }
            // Called after all items are added so the list lays out and draws the new set once.
            llboxGrade.RefreshList();
        }
        /// <summary>
        /// Restyles every grade label on each click. Labels whose item Tag string equals the
        /// clicked item's get gradeSel and white text, and all others get black text. Clicking an
        /// item that is already highlighted leaves it highlighted, so a selection can be moved but
        /// not cleared.
        /// </summary>
        private void GradeItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Tag was set from the grade id in BindGrade; a null Tag here would throw.
            string itemtag = ((DuiBaseControl)sender).Tag.ToString();
            DuiLabel lb;
            // Visits every item, not just the previous selection, so exactly the items matching
            // the clicked tag end up highlighted.
            for (int i = 0; i < llboxGrade.Items.Count; i++)
            {
                // The cast throws InvalidCastException if Controls[0] is not a DuiLabel, so the
                // child order from BindGrade must hold.
                lb = (DuiLabel)llboxGrade.Items[i].Controls[0];

                if (llboxGrade.Items[i].Tag.ToString() == itemtag)
                {
                    // The selected look needs both changes, the gradeSel background and white
                    // text, applied together.
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.gradeSel;
                    lb.ForeColor = Color.White;
                }
                else
                {
                    // Unselected grade labels have no background image, unlike class, room and
                    // teacher labels, which fall back to classDef.
                    lb.BackgroundImage = null;
                    lb.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// 绑定年级下的班级
        /// </summary>
        private void BindClass()
        {
            // Items are removed before the query runs. If GetClassList throws, the collection is
            // already empty and RefreshList is never reached.
            llboxClass.Items.Clear();
            // The grade is passed as a fixed string, so the class list is not filtered by the
            // grade the user clicks.
            List<vClassFull> classes = new LearningSectionService().GetClassList("一年级", "", new List<vClassList>());
            // A null result and an empty result are handled alike: no items are added, then the
            // list is refreshed.
            if (classes != null && classes.Count > 0)
            {
                // Counts items so each gets its position as a Tag; the third item gets 2, which
                // the click handler compares as "2".
                int idx = 0;
                DuiLabel lblclass = null;
                DuiBaseControl con = null;
                // The items are numbered in the order GetClassList returns them, and that order
                // fixes each item's position Tag.
                foreach (vClassFull ch in classes)
                {
                    con = new DuiBaseControl();
                    con.Size = llboxClass.ItemSize;
                    con.MouseClick += new EventHandler<DuiMouseEventArgs>(ClassItem_MouseClick);
                    // Because the Tag is a position rather than an id, two classes with identical
                    // Text are still separate items and highlight independently.
                    con.Tag = idx;

                    lblclass = new DuiLabel();
                    // A 104x32 label at (13,5) sits inside the 120x48 class item: 13+104=117 and
                    // 5+32=37.
                    lblclass.Size = new Size(104, 32);
                    lblclass.Location = new Point(13, 5);
                    lblclass.Text = ch.Text;
                    lblclass.TextAlign = ContentAlignment.MiddleCenter;
                    lblclass.Font = new System.Drawing.Font("微软雅黑", 10f);
                    lblclass.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    // Starts every label in the unselected style, which the click handler restores
                    // on the items that are not clicked.
                    lblclass.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    con.Controls.Add(lblclass);

                    llboxClass.Items.Add(con);
                    // Incremented after Add, so the first item gets 0 and the Tags run from 0 to
                    // Count-1 with no gaps.
                    idx++;
                }
            }
            llboxClass.RefreshList();
        }
        /// <summary>
        /// Position Tags are unique within llboxClass, so after any click exactly one class label
        /// shows classSel with white text. Every other label reverts to classDef with black text.
        /// </summary>
        private void ClassItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Tags here are list positions, so the match is by index string rather than by any
            // class id.
            string itemtag = ((DuiBaseControl)sender).Tag.ToString();
            DuiLabel lb;
            for (int i = 0; i < llboxClass.Items.Count; i++)
            {
                // The label must be the first child, as in the grade handler, or this cast throws.
                lb = (DuiLabel)llboxClass.Items[i].Controls[0];

                if (llboxClass.Items[i].Tag.ToString() == itemtag)
                {
                    // The class, room and teacher lists share the classSel and classDef images.
                    // Only the grade list uses gradeSel.
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.classSel;
                    lb.ForeColor = Color.White;
                }
                else
                {
                    lb.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    lb.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// 绑定功能室
        /// </summary>
        private void BindRoom()
        {
            llboxRoom.Items.Clear();
            // Same query and arguments as BindClass, so the room list shows the same entries as
            // the class list.
            List<vClassFull> classes = new LearningSectionService().GetClassList("一年级", "", new List<vClassList>());
            if (classes != null && classes.Count > 0)
            {
                // The counter restarts at 0 on every call, so rebinding renumbers the Tags from
                // scratch.
                int idx = 0;
                DuiLabel lblRoom = null;
                DuiBaseControl con = null;
                foreach (vClassFull ch in classes)
                {
                    con = new DuiBaseControl();
                    con.Size = llboxRoom.ItemSize;
                    con.MouseClick += new EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);
                    // Room Tags use the same 0-based numbers as class Tags. Each handler scans
                    // only its own list, so equal numbers in different lists never affect each
                    // other.
                    con.Tag = idx;

                    lblRoom = new DuiLabel();
                    lblRoom.Size = new Size(104, 32);
                    // Placed at (19,20) in the 125x55 room item, leaving 2 px on the right
                    // (19+104=123) and 3 px below (20+32=52).
                    lblRoom.Location = new Point(19, 20);
                    lblRoom.Text = ch.Text;
                    lblRoom.TextAlign = ContentAlignment.MiddleCenter;
                    lblRoom.Font = new System.Drawing.Font("微软雅黑", 10f);
                    lblRoom.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    // Starts unselected with classDef, as in the class list, so the first click
                    // only has to restyle.
                    lblRoom.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    con.Controls.Add(lblRoom);

                    llboxRoom.Items.Add(con);
                    idx++;
                }
            }
            llboxRoom.RefreshList();
        }
        /// <summary>
        /// Same highlight scheme as ClassItem_MouseClick, applied only to llboxRoom.
        /// </summary>
        private void RoomItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // A null Tag throws NullReferenceException here, before any label is restyled.
            string itemtag = ((DuiBaseControl)sender).Tag.ToString();
            DuiLabel lb;
            for (int i = 0; i < llboxRoom.Items.Count; i++)
            {
                lb = (DuiLabel)llboxRoom.Items[i].Controls[0];

                if (llboxRoom.Items[i].Tag.ToString() == itemtag)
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
        }
        /// <summary>
        /// 绑定教师笔记本
        /// </summary>
        private void BindTeacher()
        {
            // Cleared first, like the other lists, so calling BindTeacher twice does not duplicate
            // items.
            llboxTeacher.Items.Clear();
            // Same query as BindClass and BindRoom, so the teacher list is filled from class
            // entries.
            List<vClassFull> classes = new LearningSectionService().GetClassList("一年级", "", new List<vClassList>());
            if (classes != null && classes.Count > 0)
            {
                int idx = 0;
                // In this method lblRoom holds each teacher-list label.
                DuiLabel lblRoom = null;
                DuiBaseControl con = null;
                foreach (vClassFull ch in classes)
                {
                    con = new DuiBaseControl();
                    con.Size = llboxTeacher.ItemSize;
                    con.MouseClick += new EventHandler<DuiMouseEventArgs>(TeacherItem_MouseClick);
                    // The teacher list also uses position Tags, which TeacherItem_MouseClick
                    // compares by their string form.
                    con.Tag = idx;

                    lblRoom = new DuiLabel();
                    lblRoom.Size = new Size(104, 32);
                    // The teacher list uses the same 104x32 label at (19,20) as the room list,
                    // inside the 125x55 item size the two lists share.
                    lblRoom.Location = new Point(19, 20);
                    lblRoom.Text = ch.Text;
                    lblRoom.TextAlign = ContentAlignment.MiddleCenter;
                    lblRoom.Font = new System.Drawing.Font("微软雅黑", 10f);
                    lblRoom.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    lblRoom.BackgroundImage = global::SYSAFEN.Properties.Resources.classDef;
                    con.Controls.Add(lblRoom);

                    llboxTeacher.Items.Add(con);
                    idx++;
                }
            }
            // Runs whether or not items were added, so an empty result still redraws the cleared
            // list.
            llboxTeacher.RefreshList();
        }
        /// <summary>
        /// Same highlight scheme again, applied only to llboxTeacher.
        /// </summary>
        private void TeacherItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            string itemtag = ((DuiBaseControl)sender).Tag.ToString();
            DuiLabel lb;
            for (int i = 0; i < llboxTeacher.Items.Count; i++)
            {
                // The cast relies on BindTeacher adding the label as the container's only child.
                lb = (DuiLabel)llboxTeacher.Items[i].Controls[0];

                if (llboxTeacher.Items[i].Tag.ToString() == itemtag)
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
        }

        private void lblSelName_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            // Only minimizes; the window keeps its state and list selections.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 学校选择页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void lbcGradeD_Click(object sender, EventArgs e)
        {
            // Scrolls the list on each click of the down-arrow control beneath it; the grade and
            // class lists pass 10, while the room and teacher lists pass 15.
            this.llboxGrade.DoSmoothScroll(10);
        }
        /// <summary>
        /// The class list uses a scroll step of 10, the same as the grade list.
        /// </summary>
        private void lbcClassD_Click(object sender, EventArgs e)
        {
            this.llboxClass.DoSmoothScroll(10);
        }
        private void lbcRoomD_Click(object sender, EventArgs e)
        {
            this.llboxRoom.DoSmoothScroll(15);
        }
        private void lbcTeacherD_Click(object sender, EventArgs e)
        {
            this.llboxTeacher.DoSmoothScroll(15);
        }

        /// <summary>
        /// 切换教室、功能室、教师笔记本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Direct cast, so a sender that is not a TabControl throws InvalidCastException.
            TabControl tc = (TabControl)sender;
            // Index 0 is the classroom tab, which has no search box, so the search box and its
            // background are hidden there.
            if (tc.SelectedIndex == 0)
            {
                // The active tab caption is drawn in the accent colour (12,150,241) and the others
                // in black.
                tabPage1.ForeColor = Color.FromArgb(12,150,241);
                // The designer gives tabPage2 and tabPage3 dark gray (64,64,64) captions. The call
                // from Load with index 0 turns them black.
                tabPage2.ForeColor = Color.Black;
                tabPage3.ForeColor = Color.Black;
                // The search box and its background are form-level controls, not children of a tab
                // page, so switching tabs does not hide them; this handler has to toggle both.
                this.txtSearRoom.Visible = false;
                this.lbcSearchBg.Visible = false;
            }
            else if (tc.SelectedIndex == 1)
            {
                tabPage1.ForeColor = Color.Black;
                tabPage2.ForeColor = Color.FromArgb(12, 150, 241);
                tabPage3.ForeColor = Color.Black;
                // The room and teacher tabs share one search box; only its placeholder text
                // changes between them.
                this.txtSearRoom.Visible = true;
                // The designer's initial placeholder is replaced the first time tab 1 or tab 2 is
                // selected.
                this.txtSearRoom.WaterText = "请输入功能室名称";
                this.lbcSearchBg.Visible = true;
            }
            else
            {
                // Any index other than 0 or 1 lands here, including -1 when no tab is selected,
                // and is styled as the teacher tab.
                tabPage1.ForeColor = Color.Black;
                tabPage2.ForeColor = Color.Black;
                tabPage3.ForeColor = Color.FromArgb(12, 150, 241);
                this.txtSearRoom.Visible = true;
                this.txtSearRoom.WaterText = "请输入教师姓名";
                this.lbcSearchBg.Visible = true;
            }
        }
        /// <summary>
        /// 展开或收起自定义安装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lpnlCustom_Click(object sender, EventArgs e)
        {
            // The designer attaches this handler only to lpnlCustom, so the cast receives that
            // panel.
            LayeredPanel panel = (LayeredPanel)sender;
            // Hidden during the re-layout and shown again at the end so the moves and resizes
            // appear together.
            panel.Visible = false;
            // Tag "1" is the expanded state set in the designer, matching the designer sizes; a
            // null Tag would throw here.
            if (panel.Tag.ToString() == "0")
            {
                // Expanding restores the designer layout: tab 655x307, background classBg2 at
                // 667x312, link at (581,508).
                panel.Tag = "1";
                // lpAuto sits at y=508 and lpnlFloder at y=502. Both are below the 312-tall
                // background at y=170, which ends at 482, so they fit only in this layout.
                this.lpAuto.Visible = true;
                this.lpnlFloder.Visible = true;
                this.lpnlCustom.Location = new System.Drawing.Point(581, 508);
                // The tab control at y=173 with height 307 ends at 480, just inside the
                // background's bottom edge at 482.
                this.ltabControl.Size = new System.Drawing.Size(655, 307);
                this.lbcBg.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg2;
                this.lbcBg.Size = new System.Drawing.Size(667, 312);
                // Repaints the background at once after its image and size change.
                this.lbcBg.Refresh();
            }
            else
            {
                // Collapsing hides the auto-upgrade and folder panels and gives their room to the
                // lists: the tab grows from 307 to 362 (+55) and the background from 312 to 369
                // (+57).
                panel.Tag = "0";
                // Hiding lpnlFloder also hides the path box and its button, but txtFilePath keeps
                // its text for the next expand.
                this.lpAuto.Visible = false;
                this.lpnlFloder.Visible = false;
                // Moved down from y=508 to y=564 so the link stays below the taller background.
                this.lpnlCustom.Location = new System.Drawing.Point(576, 564);
                // 173+362=535, which stays inside the collapsed background's bottom edge at
                // 170+369=539.
                this.ltabControl.Size = new System.Drawing.Size(655, 362);
                // classBg is the taller image used with the collapsed layout; classBg2 is the one
                // the designer starts with.
                this.lbcBg.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg;
                this.lbcBg.Size = new System.Drawing.Size(667, 369);
                this.lbcBg.Refresh();
            }
            // Runs after both branches, so the panel is never left hidden.
            panel.Visible = true;
        }
        /// <summary>
        /// Picks the hover arrow from the Tag that the click handler flips: n_b38 when the Tag is
        /// "0", and n_b37 for any other value.
        /// </summary>
        private void lpnlCustom_MouseEnter(object sender, EventArgs e)
        {
            LayeredPanel panel = (LayeredPanel)sender;
            // DUIControls[1] is the arrow picture box, the second control added to lpnlCustom; the
            // hover image depends on the expand state.
            if (panel.Tag.ToString() == "0")
                ((DuiPictureBox)panel.DUIControls[1]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b38;
            else
                ((DuiPictureBox)panel.DUIControls[1]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b37;
        }
        /// <summary>
        /// Uses n_b36 for Tag "0" and n_b35 otherwise, the same test as in MouseEnter.
        /// </summary>
        private void lpnlCustom_MouseLeave(object sender, EventArgs e)
        {
            LayeredPanel panel = (LayeredPanel)sender;
            // Restores the non-hover arrow for the current expand state.
            if (panel.Tag.ToString() == "0")
                ((DuiPictureBox)panel.DUIControls[1]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b36;
            else
                ((DuiPictureBox)panel.DUIControls[1]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b35;
        }

        /// <summary>
        /// Lets the user pick a folder and writes a normalized path into txtFilePath. No folder is
        /// created and nothing is written to disk here.
        /// </summary>
        private void lbtnFilePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The dialog opens at the current text box value, trimmed of surrounding spaces.
            fbd.SelectedPath = txtFilePath.Text.Trim();
            fbd.Description = "请选择保存路径";
            // Cancelling leaves txtFilePath unchanged.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // pathName starts as the raw selection and changes only through the
                // trailing-backslash trim below.
                string pathName = fbd.SelectedPath;
                // A drive root such as "D:\" becomes "D:" so the suffix test and the append below
                // do not produce a double backslash.
                if (fbd.SelectedPath.EndsWith("\\"))
                {
                    // TrimEnd removes every trailing backslash, not just one, so a path ending in
                    // several of them loses them all.
                    pathName = fbd.SelectedPath.TrimEnd('\\');
                }
                // An empty result after trimming leaves the text box as it was.
                if (pathName.Length > 0)
                {
                    // Keeps the path when its last segment contains "SYSAFEN" (case-sensitive),
                    // otherwise appends one: "D:\Data" becomes "D:\Data\SYSAFEN",
                    // "D:\Res\SYSAFEN" stays, and "D:" (no backslash) becomes "D:\SYSAFEN".
                    if (pathName.LastIndexOf("\\") > -1 && pathName.Substring(pathName.LastIndexOf("\\")).IndexOf("SYSAFEN") > -1)
                        this.txtFilePath.Text = pathName;
                    else
                        this.txtFilePath.Text = pathName + "\\SYSAFEN";
                }
            }
        }

        /// <summary>
        /// Flips lpnlTeach's Tag and checkbox image on each click. lpnlTeach is created with
        /// Visible false, so it cannot receive this click while it is hidden.
        /// </summary>
        private void lpnlTeach_Click(object sender, EventArgs e)
        {
            // DUIControls[0] is the picture box added first to lpnlTeach; it shows the checked or
            // unchecked image.
            LayeredPanel cpb = (LayeredPanel)sender;
            // Toggles between Tag "1" (image n_b29, the designer start) and Tag "0" (image n_b28),
            // so the first click switches to n_b28.
            if (cpb.Tag.ToString() == "1")
            {
                ((DuiPictureBox)cpb.DUIControls[0]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b28;
                // The Tag and the image change together, so the picture always matches the stored
                // state.
                cpb.Tag = "0";
            }
            else
            {
                ((DuiPictureBox)cpb.DUIControls[0]).BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
                cpb.Tag = "1";
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called so the base form releases its own resources.
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSet2));
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox1 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiLabel duiLabel1 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            LayeredSkin.DirectUI.DuiLabel duiLabel3 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox3 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiPictureBox duiPictureBox5 = new LayeredSkin.DirectUI.DuiPictureBox();
            LayeredSkin.DirectUI.DuiLabel duiLabel4 = new LayeredSkin.DirectUI.DuiLabel();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();

            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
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
            this.lpnlTeach = new LayeredSkin.Controls.LayeredPanel();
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
            this.lpnlAutoUp.SuspendLayout();
            this.ltabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.lpnlFloder.SuspendLayout();
            this.SuspendLayout();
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
            this.lpnlAutoUp.Controls.Add(this.lbtnMin);
            this.lpnlAutoUp.Controls.Add(this.lbtnClose);
            this.lpnlAutoUp.Location = new System.Drawing.Point(621, 50);
            this.lpnlAutoUp.Name = "lpnlAutoUp";
            this.lpnlAutoUp.Size = new System.Drawing.Size(82, 37);
            this.lpnlAutoUp.TabIndex = 104;
            this.lpnlAutoUp.Tag = "1";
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
            this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.None;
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.None;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // lbcBg
            // 
            this.lbcBg.BackgroundImage = global::SYSAFEN.Properties.Resources.classBg2;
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
            this.lbcBg.Size = new System.Drawing.Size(667, 312);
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
            this.ltabControl.Size = new System.Drawing.Size(655, 307);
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
            this.tabPage1.Size = new System.Drawing.Size(655, 264);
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
            this.lbcClassD.Location = new System.Drawing.Point(257, 244);
            this.lbcClassD.Name = "lbcClassD";
            this.lbcClassD.Size = new System.Drawing.Size(248, 14);
            this.lbcClassD.TabIndex = 119;
            this.lbcClassD.Click += new System.EventHandler(this.lbcClassD_Click);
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
            this.lbcGradeD.Location = new System.Drawing.Point(16, 244);
            this.lbcGradeD.Name = "lbcGradeD";
            this.lbcGradeD.Size = new System.Drawing.Size(78, 14);
            this.lbcGradeD.TabIndex = 113;
            this.lbcGradeD.Text = "报修原因";
            this.lbcGradeD.Click += new System.EventHandler(this.lbcGradeD_Click);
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
            this.llboxClass.ItemSize = new System.Drawing.Size(120, 48);
            this.llboxClass.ListTop = 0;
            this.llboxClass.Location = new System.Drawing.Point(143, 6);
            this.llboxClass.Name = "llboxClass";
            this.llboxClass.Orientation = LayeredSkin.Controls.ListOrientation.Horizontal;
            this.llboxClass.RollSize = 30;
            this.llboxClass.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxClass.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxClass.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxClass.ScrollBarWidth = 15;
            this.llboxClass.ShowScrollBar = false;
            this.llboxClass.Size = new System.Drawing.Size(509, 237);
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
            this.llboxGrade.ItemSize = new System.Drawing.Size(100, 42);
            this.llboxGrade.ListTop = 0;
            this.llboxGrade.Location = new System.Drawing.Point(0, 6);
            this.llboxGrade.Name = "llboxGrade";
            this.llboxGrade.Orientation = LayeredSkin.Controls.ListOrientation.Horizontal;
            this.llboxGrade.RollSize = 30;
            this.llboxGrade.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxGrade.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxGrade.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxGrade.ScrollBarWidth = 15;
            this.llboxGrade.ShowScrollBar = false;
            this.llboxGrade.Size = new System.Drawing.Size(105, 237);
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
            this.tabPage2.Size = new System.Drawing.Size(655, 264);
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
            this.lbcRoomD.Location = new System.Drawing.Point(161, 233);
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
            this.llboxRoom.Orientation = LayeredSkin.Controls.ListOrientation.Horizontal;
            this.llboxRoom.RollSize = 30;
            this.llboxRoom.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxRoom.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxRoom.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxRoom.ScrollBarWidth = 15;
            this.llboxRoom.ShowScrollBar = false;
            this.llboxRoom.Size = new System.Drawing.Size(649, 225);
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
            this.tabPage3.Size = new System.Drawing.Size(655, 264);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "教师笔记本";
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
            duiLabel1.AutoSize = false;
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
            duiLabel1.ClientRectangle = new System.Drawing.Rectangle(18, 0, 100, 100);
            duiLabel1.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel1.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel1.Enabled = true;
            duiLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel1.ForeColor = System.Drawing.Color.Gray;
            duiLabel1.Height = 100;
            duiLabel1.IsMoveParentPaint = true;
            duiLabel1.Left = 18;
            duiLabel1.Location = new System.Drawing.Point(18, 0);
            duiLabel1.Margin = new System.Windows.Forms.Padding(0);
            duiLabel1.Name = null;
            duiLabel1.ParentInvalidate = true;
            duiLabel1.ShowBorder = true;
            duiLabel1.Size = new System.Drawing.Size(100, 100);
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel1.StringFormat = stringFormat1;
            duiLabel1.SuspendInvalidate = false;
            duiLabel1.Tag = null;
            duiLabel1.Text = "用于课堂教学";
            duiLabel1.TextPadding = 0;
            duiLabel1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel1.Top = 0;
            duiLabel1.Visible = true;
            duiLabel1.Width = 100;
            this.lpnlTeach.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiPictureBox1,
            duiLabel1});
            this.lpnlTeach.Location = new System.Drawing.Point(551, 236);
            this.lpnlTeach.Name = "lpnlTeach";
            this.lpnlTeach.Size = new System.Drawing.Size(98, 17);
            this.lpnlTeach.TabIndex = 118;
            this.lpnlTeach.Tag = "1";
            this.lpnlTeach.Visible = false;
            this.lpnlTeach.Click += new System.EventHandler(this.lpnlTeach_Click);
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
            this.lbcTeacherD.Location = new System.Drawing.Point(161, 233);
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
            this.llboxTeacher.Orientation = LayeredSkin.Controls.ListOrientation.Horizontal;
            this.llboxTeacher.RollSize = 30;
            this.llboxTeacher.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxTeacher.ScrollBarWidth = 15;
            this.llboxTeacher.ShowScrollBar = false;
            this.llboxTeacher.Size = new System.Drawing.Size(649, 225);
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
            this.lblSelName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblSelName.Canvas")));
            this.lblSelName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSelName.HaloSize = 5;
            this.lblSelName.Location = new System.Drawing.Point(46, 134);
            this.lblSelName.Name = "lblSelName";
            this.lblSelName.Size = new System.Drawing.Size(596, 25);
            this.lblSelName.TabIndex = 111;
            this.lblSelName.Text = "示例学校";
            this.lblSelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelName.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblSelName.TextShowMode = LayeredSkin.TextShowModes.Halo;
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
            this.btnSave.TextShowMode = LayeredSkin.TextShowModes.Halo;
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
            duiLabel3.AutoSize = true;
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
            duiLabel3.ClientRectangle = new System.Drawing.Rectangle(0, 0, 65, 18);
            duiLabel3.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel3.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel3.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel3.Enabled = true;
            duiLabel3.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel3.ForeColor = System.Drawing.Color.Gray;
            duiLabel3.Height = 18;
            duiLabel3.IsMoveParentPaint = true;
            duiLabel3.Left = 0;
            duiLabel3.Location = new System.Drawing.Point(0, 0);
            duiLabel3.Margin = new System.Windows.Forms.Padding(0);
            duiLabel3.Name = null;
            duiLabel3.ParentInvalidate = true;
            duiLabel3.ShowBorder = true;
            duiLabel3.Size = new System.Drawing.Size(65, 18);
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel3.StringFormat = stringFormat3;
            duiLabel3.SuspendInvalidate = false;
            duiLabel3.Tag = null;
            duiLabel3.Text = "自定义安装";
            duiLabel3.TextPadding = 0;
            duiLabel3.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel3.Top = 0;
            duiLabel3.Visible = true;
            duiLabel3.Width = 65;
            duiPictureBox3.AutoPlay = true;
            duiPictureBox3.AutoSize = false;
            duiPictureBox3.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox3.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b36;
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
            duiPictureBox3.ClientRectangle = new System.Drawing.Rectangle(68, 4, 13, 8);
            duiPictureBox3.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox3.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox3.Enabled = true;
            duiPictureBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox3.ForeColor = System.Drawing.SystemColors.Control;
            duiPictureBox3.Height = 8;
            duiPictureBox3.Image = null;
            duiPictureBox3.Images = null;
            duiPictureBox3.Interval = 100;
            duiPictureBox3.IsMoveParentPaint = true;
            duiPictureBox3.Left = 68;
            duiPictureBox3.Location = new System.Drawing.Point(68, 4);
            duiPictureBox3.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox3.MultiImageAnimation = false;
            duiPictureBox3.Name = null;
            duiPictureBox3.ParentInvalidate = true;
            duiPictureBox3.ShowBorder = true;
            duiPictureBox3.Size = new System.Drawing.Size(13, 8);
            duiPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox3.SuspendInvalidate = false;
            duiPictureBox3.Tag = null;
            duiPictureBox3.Top = 4;
            duiPictureBox3.Visible = true;
            duiPictureBox3.Width = 13;
            this.lpnlCustom.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiLabel3,
            duiPictureBox3});
            this.lpnlCustom.Location = new System.Drawing.Point(581, 508);
            this.lpnlCustom.Name = "lpnlCustom";
            this.lpnlCustom.Size = new System.Drawing.Size(95, 23);
            this.lpnlCustom.TabIndex = 113;
            this.lpnlCustom.Tag = "1";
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
            duiPictureBox5.AutoPlay = true;
            duiPictureBox5.AutoSize = false;
            duiPictureBox5.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox5.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b29;
            duiPictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiPictureBox5.BackgroundRender = null;
            duiPictureBox5.BitmapCache = false;
            duiPictureBox5.BorderPath = null;
            duiPictureBox5.BorderRender = null;
            duiPictureBox5.Borders.BottomColor = System.Drawing.Color.Empty;
            duiPictureBox5.Borders.BottomWidth = 1;
            duiPictureBox5.Borders.LeftColor = System.Drawing.Color.Empty;
            duiPictureBox5.Borders.LeftWidth = 1;
            duiPictureBox5.Borders.RightColor = System.Drawing.Color.Empty;
            duiPictureBox5.Borders.RightWidth = 1;
            duiPictureBox5.Borders.TopColor = System.Drawing.Color.Empty;
            duiPictureBox5.Borders.TopWidth = 1;
            duiPictureBox5.CanFocus = true;
            duiPictureBox5.ClientRectangle = new System.Drawing.Rectangle(0, 0, 18, 14);
            duiPictureBox5.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox5.Cursor = System.Windows.Forms.Cursors.Default;
            duiPictureBox5.Dock = System.Windows.Forms.DockStyle.None;
            duiPictureBox5.Enabled = true;
            duiPictureBox5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiPictureBox5.ForeColor = System.Drawing.SystemColors.ControlText;
            duiPictureBox5.Height = 14;
            duiPictureBox5.Image = null;
            duiPictureBox5.Images = null;
            duiPictureBox5.Interval = 100;
            duiPictureBox5.IsMoveParentPaint = true;
            duiPictureBox5.Left = 0;
            duiPictureBox5.Location = new System.Drawing.Point(0, 0);
            duiPictureBox5.Margin = new System.Windows.Forms.Padding(0);
            duiPictureBox5.MultiImageAnimation = false;
            duiPictureBox5.Name = null;
            duiPictureBox5.ParentInvalidate = true;
            duiPictureBox5.ShowBorder = true;
            duiPictureBox5.Size = new System.Drawing.Size(18, 14);
            duiPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            duiPictureBox5.SuspendInvalidate = false;
            duiPictureBox5.Tag = null;
            duiPictureBox5.Top = 0;
            duiPictureBox5.Visible = true;
            duiPictureBox5.Width = 18;
            duiLabel4.AutoSize = true;
            duiLabel4.BackColor = System.Drawing.Color.Transparent;
            duiLabel4.BackgroundImage = null;
            duiLabel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiLabel4.BackgroundRender = null;
            duiLabel4.BitmapCache = false;
            duiLabel4.BorderPath = null;
            duiLabel4.BorderRender = null;
            duiLabel4.Borders.BottomColor = System.Drawing.Color.Empty;
            duiLabel4.Borders.BottomWidth = 1;
            duiLabel4.Borders.LeftColor = System.Drawing.Color.Empty;
            duiLabel4.Borders.LeftWidth = 1;
            duiLabel4.Borders.RightColor = System.Drawing.Color.Empty;
            duiLabel4.Borders.RightWidth = 1;
            duiLabel4.Borders.TopColor = System.Drawing.Color.Empty;
            duiLabel4.Borders.TopWidth = 1;
            duiLabel4.CanFocus = true;
            duiLabel4.ClientRectangle = new System.Drawing.Rectangle(18, 0, 57, 18);
            duiLabel4.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiLabel4.Cursor = System.Windows.Forms.Cursors.Default;
            duiLabel4.Dock = System.Windows.Forms.DockStyle.None;
            duiLabel4.Enabled = true;
            duiLabel4.Font = new System.Drawing.Font("微软雅黑", 9F);
            duiLabel4.ForeColor = System.Drawing.Color.Gray;
            duiLabel4.Height = 18;
            duiLabel4.IsMoveParentPaint = true;
            duiLabel4.Left = 18;
            duiLabel4.Location = new System.Drawing.Point(18, 0);
            duiLabel4.Margin = new System.Windows.Forms.Padding(0);
            duiLabel4.Name = null;
            duiLabel4.ParentInvalidate = true;
            duiLabel4.ShowBorder = true;
            duiLabel4.Size = new System.Drawing.Size(57, 18);
            stringFormat4.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            duiLabel4.StringFormat = stringFormat4;
            duiLabel4.SuspendInvalidate = false;
            duiLabel4.Tag = null;
            duiLabel4.Text = "自动升级";
            duiLabel4.TextPadding = 0;
            duiLabel4.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            duiLabel4.Top = 0;
            duiLabel4.Visible = true;
            duiLabel4.Width = 57;
            this.lpAuto.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiPictureBox5,
            duiLabel4});
            this.lpAuto.Location = new System.Drawing.Point(70, 508);
            this.lpAuto.Name = "lpAuto";
            this.lpAuto.Size = new System.Drawing.Size(71, 26);
            this.lpAuto.TabIndex = 115;
            this.lpAuto.Tag = "1";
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
            this.lbtnFilePath.TextShowMode = LayeredSkin.TextShowModes.Halo;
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
            this.lbcSearchBg.Text = "报修原因";
            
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
            this.txtSearRoom.WaterTextOffset = new System.Drawing.Point(0, 0);

            // 
            // frmSet2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_04;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.ClientSize = new System.Drawing.Size(715, 611);
            this.Controls.Add(this.txtSearRoom);
            this.Controls.Add(this.lbcSearchBg);
            this.Controls.Add(this.lpAuto);
            this.Controls.Add(this.lpnlFloder);
            this.Controls.Add(this.lpnlCustom);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblSelName);
            this.Controls.Add(this.ltabControl);
            this.Controls.Add(this.lbcBg);
            this.Controls.Add(this.lbcViewSchool);
            this.Controls.Add(this.lpnlAutoUp);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSet2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择学校";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPosition_FormClosing);
            this.Load += new System.EventHandler(this.frmSet1_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            this.ltabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.lpnlFloder.ResumeLayout(false);
            this.lpnlFloder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 变量声明
        /// <summary>
        /// Holds the minimize and close buttons in the top-right corner.
        /// </summary>
        private LayeredPanel lpnlAutoUp;
        /// <summary>
        /// The minimize button sits at (12,3) inside lpnlAutoUp, anchored top and right, and gets a
        /// hand cursor at Load.
        /// </summary>
        private LayeredButton lbtnMin;
        /// <summary>
        /// The close button sits at (48,3), beside lbtnMin in the same panel.
        /// </summary>
        private LayeredButton lbtnClose;
        #endregion

        /// <summary>
        /// lpnlCustom_Click swaps it between classBg2 at 667x312 and classBg at 667x369.
        /// </summary>
        private LayeredBaseControl lbcBg;//切换页面背景
        private LayeredBaseControl lbcViewSchool;//选择显示学校文字背景
        /// <summary>
        /// Hosts the three tab pages. Its SelectedIndexChanged handler is also called directly once
        /// during Load.
        /// </summary>
        private LayeredTabControl ltabControl;
        /// <summary>
        /// Tab index 0 holds the grade and class lists. Its caption turns the accent color while it
        /// is selected.
        /// </summary>
        private TabPage tabPage1;
        /// <summary>
        /// Tab index 1 holds llboxRoom and its scroll arrow.
        /// </summary>
        private TabPage tabPage2;
        /// <summary>
        /// Tab index 2 holds llboxTeacher, its scroll arrow and the hidden lpnlTeach.
        /// </summary>
        private TabPage tabPage3;
        private LayeredLabel lblSelName;//已选择学校名称
        /// <summary>
        /// A 2-pixel strip docked to the top of tabPage1. layeredBaseControl1 and
        /// layeredBaseControl2 do the same on tabPage2 and tabPage3.
        /// </summary>
        private LayeredBaseControl lbxXX1;
        private LayeredBaseControl layeredBaseControl1;
        private LayeredBaseControl layeredBaseControl2;
        /// <summary>
        /// Grade items carry the grade id as a Tag; every other list uses the item's position.
        /// </summary>
        private LayeredListBox llboxGrade;
        /// <summary>
        /// Filled by BindClass with items tagged by 0-based position.
        /// </summary>
        private LayeredListBox llboxClass;
        /// <summary>
        /// Clicked to scroll llboxGrade; lbcClassD, lbcRoomD and lbcTeacherD do the same for their
        /// lists.
        /// </summary>
        private LayeredBaseControl lbcGradeD;
        /// <summary>
        /// Filled by BindRoom from the same GetClassList data as llboxClass.
        /// </summary>
        private LayeredListBox llboxRoom;
        private LayeredListBox llboxTeacher;
        private LayeredButton btnSave;
        /// <summary>
        /// Its Tag string ("0" or "1") records whether the custom-install area is collapsed or
        /// expanded.
        /// </summary>
        private LayeredPanel lpnlCustom;
        /// <summary>
        /// Shown and hidden together with lpnlFloder when lpnlCustom is clicked.
        /// </summary>
        private LayeredPanel lpAuto;
        /// <summary>
        /// Holds the resource path that lbtnFilePath_Click writes; its MaxLength is 500.
        /// </summary>
        private LayeredTextBox txtFilePath;
        /// <summary>
        /// Its Click opens the folder dialog in lbtnFilePath_Click.
        /// </summary>
        private LayeredButton lbtnFilePath;
        /// <summary>
        /// Contains txtFilePath and lbtnFilePath, so hiding it hides both.
        /// </summary>
        private LayeredPanel lpnlFloder;
        /// <summary>
        /// A search-box background at (364,184) that the tab handler shows and hides together with
        /// txtSearRoom.
        /// </summary>
        private LayeredBaseControl lbcSearchBg;
        /// <summary>
        /// Shared by the room and teacher tabs; the tab handler sets its visibility and
        /// placeholder.
        /// </summary>
        private LayeredTextBox txtSearRoom;
        /// <summary>
        /// The scroll arrow under llboxRoom. lbcTeacherD sits at the same spot on tabPage3.
        /// </summary>
        private LayeredBaseControl lbcRoomD;
        private LayeredBaseControl lbcTeacherD;
        /// <summary>
        /// A 1-pixel-wide, 200-pixel-tall strip at x=125 separating the grade list from the class
        /// list.
        /// </summary>
        private LayeredBaseControl layeredBaseControl5;
        /// <summary>
        /// The scroll arrow under llboxClass on tabPage1, anchored to the bottom edge.
        /// </summary>
        private LayeredBaseControl lbcClassD;
        /// <summary>
        /// Picture and label pair whose Tag is toggled between "1" and "0" by lpnlTeach_Click.
        /// </summary>
        private LayeredPanel lpnlTeach;
    }
}
