/*
 * Shows the current lesson period and lets the user swap it for another course. On load, the form
 * works out the period from the clock and builds a title from terminal state and today's course
 * record. If there is a period, a thread-pool worker queries the switchable courses and marshals
 * back to the UI thread to build one tile per course. Each tile's Tag is its position in
 * AllClassCourse, which is cached after the first fetch. The list box Tag holds the index of the
 * highlighted tile. A click confirms the choice, hands the save to the home form and closes on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LayeredSkin.DirectUI;
using SYSAFEN.Properties;
using LayeredSkin.Controls;
using VelnoRo.Model;
using VelnoRo.LocalDB;
using VelnoRo;

namespace SYSAFEN.Forms
{
	/// <summary>
	/// 上课调课窗体
	/// </summary>
	public class frmExchange : LayeredSkin.Forms.LayeredForm
	{
		/// <summary>
		/// 主界面
		/// </summary>
		private frmHome FrmMenu;

		/// <summary>
		/// 上课节点
		/// </summary>
		private int CourseIndex = 0;

		/// <summary>
		/// 使用日期
		/// </summary>
		public string UseDate;
		
		/// <summary>
		/// 所有可调课程
		/// </summary>
		List<ClassCourse> AllClassCourse;

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="frmMenu">主界面</param>
		public frmExchange(frmHome frmMenu)
		{
			// Kept so the click handler can hand the actual save to the home form.
			this.FrmMenu = frmMenu;
			this.InitializeComponent();
			// Runs after InitializeComponent so the guide can be owned by a fully built dialog.
			ShowGuide();
		}

		/// <summary>
		/// 显示引导
		/// </summary>
		private void ShowGuide()
		{
			// The guide is skipped only when CheckGuide finds a non-empty stored value.
			if (CheckGuide())
			{
				return;
			}
			frmGuide1 frmGuide1 = new frmGuide1();
			// Owning the guide ties its lifetime and z-order to this dialog.
			frmGuide1.Owner = this;
			frmGuide1.Show();
		}

		/// <summary>
		/// 检查引导显示
		/// </summary>
		/// <returns></returns>
		private bool CheckGuide()
		{
            // Opens its own connection per call; any exception is logged and falls through to
            // false, so a failed read still shows the guide.
            SQLiteHelper sqlIDb = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqlIDb.GetSQLiteConnection();
            IParamSetService iPara = new ParamSetService();
            try
            {
                conn.Open();
                string isGuide = iPara.GetParamValueByName(sqlIDb, conn, "ExchangeGuide");
                if (!string.IsNullOrEmpty(isGuide))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return true, so the connection is always
                // closed.
                conn.Close();
            }
			return false;
		}

		/// <summary>
		/// 窗体加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmExchange_Load(object sender, EventArgs e)
		{
			// These two buttons are designer controls, so their cursors can only be set after
			// InitializeComponent.
			this.lbtnMin.Cursor = Cursors.Hand;
			this.lbtnClose.Cursor = Cursors.Hand;
			// Must run first: BindCourseView and NoCourseIndex both hide lbcLoading, which
			// CreateLoading assigns.
			CreateLoading();
			// Set before GetTitle and the worker, since both pass UseDate to GetCourseRecord.
			UseDate = DateConvert.ShortDate();
			// Set before GetTitle, because the title's period part and record lookup depend on
			// CourseIndex.
			this.CourseIndex = GetCourseIndex();
			this.lblTitle.Text = GetTitle();
			// The title is empty only when nothing was appended, for example when an exception was
			// thrown before the first Append; the book icon and hint are then hidden.
			if (this.lblTitle.Text.Length == 0)
			{
				this.lbcBook.Visible = false;
				this.llblPop.Visible = false;
			}
			if (this.CourseIndex > 0)
			{
				// A positive index loads the course list off the UI thread; 0 means no period is
				// running now.
				System.Threading.ThreadPool.QueueUserWorkItem(BindCourseView);
			}
			else
			{
				NoCourseIndex();
			}
		}

		/// <summary>
		/// 获取课节
		/// </summary>
		/// <returns></returns>
		private int GetCourseIndex()
		{
			// Queries period info for the current time; a null result maps to 0, which the rest of
			// the form treats as no period.
			ClassTimeManager classNodeMgr = new ClassTimeManager();
			CourseIndexInfo curCourseIndex = classNodeMgr.GetCourseIndexInfo(DateConvert.CurrentTime);
			if (curCourseIndex != null)
			{
				return curCourseIndex.CourseIndex;
			}
			return 0;
		}

		/// <summary>
		/// 获取标题
		/// </summary>
		/// <returns></returns>
		private string GetTitle()
		{
			// The title is the class name (or the classroom name when there is no class name),
			// then the period and teacher·course, or a resting text when there is no period.
			System.Text.StringBuilder sbTitle = new System.Text.StringBuilder();
            SQLiteHelper sqlIDb = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqlIDb.GetSQLiteConnection();
            ICourseRecordService iCourseRecord = new CourseRecordService();
			try
			{
				conn.Open();
                if ((CurrentTerminalInfo.AttendClassInfo.ClassName != null) && (!string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.ClassName)))
                {
                    sbTitle.Append(CurrentTerminalInfo.AttendClassInfo.ClassName);
                }
                else if ((CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName != null) && (!string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName)))
                {
                    sbTitle.Append(CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName);
                }
				// The period part is added only during a period on a class day; otherwise the else
				// branch adds the teacher name (teacher terminals only) and a resting marker.
				if (this.CourseIndex > 0 && CommonAttribute.ClassDay)
				{
					sbTitle.Append(" 第");
					sbTitle.Append(CommonMethod.ConvertToChineseInt(CourseIndex));
					sbTitle.Append("节 ");
					// With CourseIndex 3, class name A, and a record with teacher B and an empty
					// course name, the title becomes A, space, 第 + ConvertToChineseInt(3) + 节,
					// space, B·未知课程.
					CourseRecord courseRecord = iCourseRecord.GetCourseRecord(sqlIDb, conn, UseDate, this.CourseIndex);
					if (courseRecord != null)
					{
						if (!string.IsNullOrEmpty(courseRecord.EmployeeName))
						{
							sbTitle.Append(courseRecord.EmployeeName);
							sbTitle.Append("·");
						}
						if (!string.IsNullOrEmpty(courseRecord.CourseName))
						{
							sbTitle.Append(courseRecord.CourseName);
						}
						else
						{
							sbTitle.Append("未知课程");
						}
					}
					// The relax marker is appended after any teacher and course text, not instead
					// of it.
					if (CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus == ClassNodeStatus.课间休息)
					{
						sbTitle.Append("休息中");
					}
				}
				else
				{
					if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move && !string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.EmployeeName))
					{
						sbTitle.Append(CurrentTerminalInfo.TerminalInfoExtend.EmployeeName);
					}
					sbTitle.Append(" 休息中");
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
			// After an exception, the text appended before the failure is still returned.
			return sbTitle.ToString();
		}
		
		/// <summary>
		/// 展现课程信息
		/// </summary>
		/// <param name="param"></param>
		private void BindCourseView(object param)
		{
			// On the worker pass this does the database query. On the UI pass GetClassCourseList
			// normally returns the cached list, so the query is not repeated.
			string classAdjustID = GetClassAdjustID();
			List<ClassCourse> lst = GetClassCourseList(classAdjustID);
			if (this.IsDisposed)
			{
				return;
			}
			if (this.llboxCourse.InvokeRequired)
			{
				// Re-runs this same method on the UI thread with the same argument; the worker
				// pass ends here.
				try
				{
					this.BeginInvoke(new BindListBoxDelegate(BindCourseView), new object[] { param });
				}
				catch (InvalidOperationException)
				{
					// The form was closed while the query ran.
				}
				return;
			}
			llboxCourse.Items.Clear();
			// An empty list gets a placeholder label, a failed query (null) gets an error label,
			// and loading is hidden.
			if (lst == null || lst.Count < 1)
			{
				llboxCourse.Items.Clear();
				DuiLabel label = null;
				label = new DuiLabel();
				label.Size = this.llboxCourse.Size;
				label.Text = lst == null ? "课程加载失败" : "没有导入班级课程表";
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.ForeColor = Color.LightGray;
				label.Font = new Font("华文仿宋", 28F, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));
				label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				this.llboxCourse.Items.Add(label);
				this.llboxCourse.RefreshList();
				lbcLoading.Visible = false;
				lbcLoading.Refresh();
				return;
			}

			// i mirrors the position in lst, which is the same list object as AllClassCourse, so
			// the click handler can index that list by the tile Tag.
			int i = 0;
			DuiLabel dLabel = null;
			DuiPictureBox dpb = null;
			DuiBaseControl dItem = null;				
			// Identifiers of the lesson now running, used to pick the tile to highlight.
			string adjustClassAdjustID = CurrentTerminalInfo.AttendClassInfo.ClassAdjustID;
			string courseID = CurrentTerminalInfo.AttendClassInfo.CourseID;
			string employeeID = CurrentTerminalInfo.AttendClassInfo.EmployeeID;
			foreach (ClassCourse classCourse in lst)
			{
				dItem = new DuiBaseControl();
				dItem.Size = new Size(154, 64);
				dItem.BackgroundImage = Resources.n_b1;
				dItem.MouseClick += new EventHandler<DuiMouseEventArgs>(CourseItem_MouseClick);
				dItem.MouseEnter += new EventHandler(CourseItem_MouseEnter);
				dItem.MouseLeave += new EventHandler(CourseItem_MouseLeave);
				dItem.Tag = i;
				// A tile matching all three IDs is drawn selected and its index is stored in the
				// list box Tag; if several match, the last one wins.
				if (classCourse.ClassAdjustID == adjustClassAdjustID 
					&& classCourse.PublicCourseID == courseID
					&& classCourse.EmployeeID == employeeID)
				{
					dItem.BackgroundImage = Resources.n_b8;
					this.llboxCourse.Tag = i;
				}
				
				// When the teacher or course name is missing, a text-only tile shows whichever is
				// present; when both are missing it shows the empty course name.
				if (string.IsNullOrEmpty(classCourse.EmployeeName) || string.IsNullOrEmpty(classCourse.CourseName) )
				{
					string showContent = "";
					if (!string.IsNullOrEmpty(classCourse.EmployeeName))
					{
						showContent = classCourse.EmployeeName;
					}
					else
					{
						showContent = classCourse.CourseName;
					}
					// An empty classAdjustID (department rooms, or no ID found) means courses may
					// come from several classes, so the class name gets its own top row.
					if (classAdjustID.Length == 0)
					{
						dLabel = new DuiLabel();
						dLabel.Size = new Size(154, 32);
						dLabel.Text = classCourse.ClassName;
						dLabel.TextAlign = ContentAlignment.BottomCenter;
						dLabel.Font = new Font("微软雅黑", 10F);
						dLabel.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
						dItem.Controls.Add(dLabel);
						dLabel = new DuiLabel();
						dLabel.Size = new Size(154, 32);
						dLabel.Location = new Point(0, 33);
						dLabel.Text = showContent;
						dLabel.TextAlign = ContentAlignment.MiddleCenter;
						dLabel.Font = new Font("微软雅黑", 10F);						
						dLabel.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
						dItem.Controls.Add(dLabel);
					}
					else
					{
						dLabel = new DuiLabel();
						dLabel.Size = new Size(154, 64);
						dLabel.Text = showContent;
						dLabel.TextAlign = ContentAlignment.MiddleCenter;
						dLabel.Font = new Font("微软雅黑", 10F);
						dLabel.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
						dItem.Controls.Add(dLabel);
					}
				}
				else
				{
					// With both names present, the tile gets an icon, the teacher on the top line
					// and the course on the bottom line.
					dpb = new DuiPictureBox();
					dpb.Size = new Size(40, 64);
					dpb.Location = new Point(28, 12);
					dpb.Image = Resources.n_b3;
					dItem.Controls.Add(dpb);

					dLabel = new DuiLabel();
					dLabel.Size = new Size(114, 32);
					dLabel.Text = classCourse.EmployeeName ;
					dLabel.Location = new Point(55, 4);
					dLabel.TextAlign = ContentAlignment.MiddleLeft;
					dLabel.Font = new Font("微软雅黑", 10F);					
					dLabel.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
					dItem.Controls.Add(dLabel);

					dLabel = new DuiLabel();
					dLabel.Size = new Size(114, 32);
					// Without a class filter the course line also carries the class name, and a
					// course name longer than two characters is cut to its first two (for example
					// ABCD becomes AB).
					if (classAdjustID.Length == 0)
					{
						if (classCourse.CourseName.Length > 2)
						{
							dLabel.Text = classCourse.ClassName + " " + classCourse.CourseName.Substring(0, 2);
						}
						else
						{
							dLabel.Text = classCourse.ClassName + " " + classCourse.CourseName;
						}
						dLabel.Location = new Point(20, 30);
					}
					else
					{
						dLabel.Text = classCourse.CourseName;
						dLabel.Location = new Point(55, 30);
					}
					dLabel.TextAlign = ContentAlignment.MiddleLeft;
					dLabel.Font = new Font("微软雅黑", 10F);
					dLabel.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
					dItem.Controls.Add(dLabel);
				}
				llboxCourse.Items.Add(dItem);
				++i;
			}
			// Redraws the list once after all tiles are added, then hides the loading indicator.
			llboxCourse.RefreshList();
			lbcLoading.Visible = false;
			lbcLoading.Refresh();
		}

		/// <summary>
		/// 获取班级课程表
		/// </summary>
		/// <returns></returns>
		private List<ClassCourse> GetClassCourseList(string classAdjustID)
		{
			// The cache is returned whenever it is set, regardless of the classAdjustID passed in.
			if (AllClassCourse != null)
			{
				return AllClassCourse;
			}
			List<ClassCourse> allClassCourse = new List<ClassCourse>();
            SQLiteHelper sqlIDb = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqlIDb.GetSQLiteConnection();
            IClassCourseService iClassCourse = new ClassCourseService();
            ICourseRecordService iCourseRecord = new CourseRecordService();
            try
			{
				conn.Open();
				// The cache is assigned straight after this query, so a later failure in the
				// method still leaves the list cached.
				allClassCourse = iClassCourse.GetEmployeeListByID(sqlIDb, conn, classAdjustID, CurrentTerminalInfo.EmployeeID);
				AllClassCourse = allClassCourse;
					
				//当天课程
				CourseRecord dayClass = iCourseRecord.GetCourseRecord(sqlIDb, conn, UseDate, this.CourseIndex);
                // Today's record for this period is checked only when all three IDs are present.
                if (dayClass != null
                    && !string.IsNullOrEmpty(dayClass.EmployeeID)
                    && !string.IsNullOrEmpty(dayClass.PublicCourseID)
                    && !string.IsNullOrEmpty(dayClass.ClassAdjustID))
                {
                    //判断是否存在当天课程中
                    int existIndex = AllClassCourse.FindIndex(t => t.ClassAdjustID == dayClass.ClassAdjustID
                        && t.EmployeeID == dayClass.EmployeeID
                        && t.PublicCourseID == dayClass.PublicCourseID);
					// If the lesson now running is missing from the list, it is inserted at index
					// 0. This happens before any tiles are built, so the tile Tags still line up
					// with list positions, and BindCourseView can highlight that lesson.
					if (existIndex == -1)
					{
                        ClassCourse classCourse = new ClassCourse();
                        classCourse.EmployeeID = dayClass.EmployeeID;
                        classCourse.EmployeeName = dayClass.EmployeeName;
                        classCourse.PublicCourseID = dayClass.PublicCourseID;
                        classCourse.CourseName = dayClass.CourseName;
                        classCourse.ClassAdjustID = dayClass.ClassAdjustID;
                        classCourse.ClassName = dayClass.ClassName;
						//添加到集合首位
						AllClassCourse.Insert(0, classCourse);
					}
				}				
			}
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                allClassCourse = AllClassCourse;
            }
			finally
			{
				conn.Close();
			}
			// Returns null if the query threw.
			return allClassCourse;
		}

		/// <summary>
		/// 获取班级ID
		/// </summary>
		/// <returns></returns>
		private string GetClassAdjustID()
		{
			// Department rooms always get an empty ID. Other rooms use the attending class's ID,
			// falling back to the terminal's own class ID.
			string classAdjustID = string.Empty;
            if (CurrentTerminalInfo.RoomType != RoomTypeEnum.Office)
            {
                if (string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.ClassAdjustID))
                {
                    if (CurrentTerminalInfo.TerminalInfoExtend != null
                        && !string.IsNullOrEmpty(CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID))
                    {
                        classAdjustID = CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID;
                    }

                }
                else
                {
                    classAdjustID = CurrentTerminalInfo.AttendClassInfo.ClassAdjustID;
                }
            }
			return classAdjustID;
		}
		
		/// <summary>
		/// 鼠标移入
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CourseItem_MouseEnter(object sender, EventArgs e)
		{
			// Tags are compared as strings because both hold boxed ints. The selected tile keeps
			// its selected image while hovered.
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
		/// 鼠标离开
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CourseItem_MouseLeave(object sender, EventArgs e)
		{
			// Restores the normal image unless this is the selected tile.
			if (this.llboxCourse.Tag != null && this.llboxCourse.Tag.ToString() == ((DuiBaseControl)sender).Tag.ToString())
			{
				((DuiBaseControl)sender).BackgroundImage = Resources.n_b8;
			}
			else
			{
				((DuiBaseControl)sender).BackgroundImage = Resources.n_b1;
			}
		}

		/// <summary>
		/// 单击调课
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CourseItem_MouseClick(object sender, DuiMouseEventArgs e)
		{
			//已经超过允许调课时间
			if (string.IsNullOrEmpty(CurrentTerminalInfo.AttendClassInfo.CourseRecordID) 
				&& CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus != ClassNodeStatus.课间休息)
			{
				// With no course record ID outside a rest period, the lesson data is treated as
				// expired and nothing is changed.
				Tools.StandardWarningMessage("上课信息已过期，请重新打开！", "提示");
				return;
			}
			DuiBaseControl dItem = (DuiBaseControl)sender;
			try
			{
				// The tile Tag is its index into AllClassCourse, set in BindCourseView.
				int selectIndex = Convert.ToInt32(dItem.Tag.ToString()); 
				int oldIndex = -1;
				// oldIndex stays -1 when no tile was highlighted.
				if (this.llboxCourse.Tag != null && !string.IsNullOrEmpty(this.llboxCourse.Tag.ToString()))
				{
					oldIndex = Convert.ToInt32(this.llboxCourse.Tag.ToString());
				}
				// Choosing the course that is already running changes nothing and just closes the
				// dialog.
				if (oldIndex == selectIndex)
				{
					this.Close();
					return;
				}

				ClassCourse selCourse = this.AllClassCourse[selectIndex];
				// This writes the period onto the cached list entry itself before it is passed on.
				selCourse.CourseIndex = this.CourseIndex;
				// The prompt uses the raw period number, not the Chinese numeral used in the
				// title.
				if (!Tools.StandardConfirmMessage("确定第" + CourseIndex.ToString() + "节调成"
					+ selCourse.EmployeeName + "老师" + selCourse.CourseName + "课吗？"))
				{
					return;
				}
				// The save is handed to the home form with 0, the chosen course and the current
				// record ID; the dialog closes only when that call returns true. The list box Tag
				// and the tile images move to the new tile only then, so after a failed save they
				// still show the old choice.
				if (this.FrmMenu.AdjustCourseRecord(0, selCourse, CurrentTerminalInfo.AttendClassInfo.CourseRecordID))
				{
					this.llboxCourse.Tag = selectIndex;
					dItem.BackgroundImage = Resources.n_b8;
					if (oldIndex > -1)
					{
						// Resets the previously selected tile through its list position.
						llboxCourse.Items[oldIndex].BackgroundImage = Resources.n_b1;
					}
					this.Close();
				}
				else
				{
					Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
				}
			}
			catch (Exception ex)
			{
				// Errors from the index, confirm or save steps are logged and reported with the
				// same save-failed message.
				CommonMethod.WriteLogErr(ex.Message);
				Tools.StandardErrorMessage("保存失败，本次操作无效！", "错误");
			}
		}
		
		/// <summary>
		/// 没有课节显示
		/// </summary>
		private void NoCourseIndex()
		{
			// Called on the UI thread straight from Load, so no marshalling is needed here.
			llboxCourse.Items.Clear();
			DuiLabel label = null;
			label = new DuiLabel();
			label.Size = llboxCourse.Size;
			label.Text = "今天没有课了";
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.ForeColor = Color.Silver;
			label.Font = new Font("隶书", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));
			label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			llboxCourse.Items.Add(label);
			llboxCourse.RefreshList();
			this.lbcLoading.Visible = false;
		}

		/// <summary>
		/// 创建Loading
		/// </summary>
		public void CreateLoading()
		{
			//加载
			lbcLoading = new LayeredBaseControl();
			// Placed over the list area and added to Controls after the designer controls.
			this.lbcLoading.Size = new Size(160, 32);
			this.lbcLoading.Location = new Point(280, 280);
			this.lbcLoading.Visible = true;

			DuiLabel duiLabel1 = new DuiLabel();
			duiLabel1.Size = new Size(130, 20);
			duiLabel1.Location = new Point(0, 12);
			duiLabel1.ForeColor = Color.Silver;
			duiLabel1.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));
			duiLabel1.Text = "加载中，请稍后";
			duiLabel1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			lbcLoading.DUIControls.Add(duiLabel1);

			DuiPictureBox duiPictureBox1 = new DuiPictureBox();
			duiPictureBox1.Size = new Size(32, 32);
			duiPictureBox1.Location = new Point(130, 4);
			duiPictureBox1.Image = Resources.loading;
			lbcLoading.DUIControls.Add(duiPictureBox1);
			this.Controls.Add(lbcLoading);
		}

		/// <summary>
		/// 最小化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbtnMin_Click(object sender, EventArgs e)
		{
			// Minimizes instead of closing, so the loaded list is kept.
			this.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// 关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbtnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here; controls are released by the base class.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 班级信息界面
		/// <summary>
		/// 绑定列表委托
		/// </summary>
		private delegate void BindListBoxDelegate(object param);

		/// <summary>
		/// Holds designer components so Dispose can release them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private LayeredPanel lpnlAutoUp;
		private LayeredButton lbtnMin;
		private LayeredButton lbtnClose;
		private LayeredListBox llboxCourse;
		private LayeredLabel lblTitle;
		private LayeredLabel llblPop;
		private LayeredBaseControl lbcBook;
		private LayeredLabel layeredLabel3;
		private LayeredBaseControl lbcLoading;
		private LayeredBaseControl layeredBaseControl3;

		/// <summary>
		/// Designer layout: the title, hint and book icon above the course list, a strip behind the
		/// list header, the minimize and close buttons inside lpnlAutoUp, and the Load handler that
		/// starts the data flow.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExchange));
			this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
			this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
			this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
			this.llboxCourse = new LayeredSkin.Controls.LayeredListBox();
			this.lblTitle = new LayeredSkin.Controls.LayeredLabel();
			this.llblPop = new LayeredSkin.Controls.LayeredLabel();
			this.lbcBook = new LayeredSkin.Controls.LayeredBaseControl();
			this.layeredLabel3 = new LayeredSkin.Controls.LayeredLabel();
			this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
			this.lpnlAutoUp.SuspendLayout();
			this.SuspendLayout();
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
			this.lpnlAutoUp.TabIndex = 26;
			this.lpnlAutoUp.Tag = "1";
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
			this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.Outline;
			this.lbtnMin.Click += new System.EventHandler(this.lbtnMin_Click);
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
			this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Outline;
			this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
			this.llboxCourse.AutoFocus = false;
			this.llboxCourse.BackColor = System.Drawing.Color.Transparent;
			this.llboxCourse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.llboxCourse.Borders.BottomColor = System.Drawing.Color.Empty;
			this.llboxCourse.Borders.BottomWidth = 1;
			this.llboxCourse.Borders.LeftColor = System.Drawing.Color.Empty;
			this.llboxCourse.Borders.LeftWidth = 1;
			this.llboxCourse.Borders.RightColor = System.Drawing.Color.Empty;
			this.llboxCourse.Borders.RightWidth = 1;
			this.llboxCourse.Borders.TopColor = System.Drawing.Color.Empty;
			this.llboxCourse.Borders.TopWidth = 1;
			this.llboxCourse.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxCourse.Canvas")));
			this.llboxCourse.EnabledMouseWheel = true;
			this.llboxCourse.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.llboxCourse.ItemSize = new System.Drawing.Size(160, 84);
			this.llboxCourse.ListTop = 0;
			this.llboxCourse.Location = new System.Drawing.Point(44, 191);
			this.llboxCourse.Name = "llboxCourse";
			this.llboxCourse.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
			this.llboxCourse.RollSize = 30;
			this.llboxCourse.ScrollBarBackColor = System.Drawing.Color.White;
			this.llboxCourse.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
			this.llboxCourse.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
			this.llboxCourse.ScrollBarWidth = 15;
			this.llboxCourse.ShowScrollBar = true;
			this.llboxCourse.Size = new System.Drawing.Size(666, 319);
			this.llboxCourse.SmoothScroll = true;
			this.llboxCourse.TabIndex = 27;
			this.llboxCourse.Text = "layeredListBox1";
			this.llboxCourse.Ulmul = true;
			this.llboxCourse.Value = 0D;
			this.lblTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lblTitle.Borders.BottomColor = System.Drawing.Color.Empty;
			this.lblTitle.Borders.BottomWidth = 1;
			this.lblTitle.Borders.LeftColor = System.Drawing.Color.Empty;
			this.lblTitle.Borders.LeftWidth = 1;
			this.lblTitle.Borders.RightColor = System.Drawing.Color.Empty;
			this.lblTitle.Borders.RightWidth = 1;
			this.lblTitle.Borders.TopColor = System.Drawing.Color.Empty;
			this.lblTitle.Borders.TopWidth = 1;
			this.lblTitle.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblTitle.Canvas")));
			this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13F);
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.HaloSize = 5;
			this.lblTitle.Location = new System.Drawing.Point(150, 115);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(388, 25);
			this.lblTitle.TabIndex = 28;
			this.lblTitle.Text = "八年级(1)班 第七节 王明·信息";
			this.lblTitle.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.lblTitle.TextShowMode = LayeredSkin.TextShowModes.Hollow;
			this.llblPop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.llblPop.Borders.BottomColor = System.Drawing.Color.Empty;
			this.llblPop.Borders.BottomWidth = 1;
			this.llblPop.Borders.LeftColor = System.Drawing.Color.Empty;
			this.llblPop.Borders.LeftWidth = 1;
			this.llblPop.Borders.RightColor = System.Drawing.Color.Empty;
			this.llblPop.Borders.RightWidth = 1;
			this.llblPop.Borders.TopColor = System.Drawing.Color.Empty;
			this.llblPop.Borders.TopWidth = 1;
			this.llblPop.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llblPop.Canvas")));
			this.llblPop.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
			this.llblPop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.llblPop.HaloColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.llblPop.HaloSize = 5;
			this.llblPop.Location = new System.Drawing.Point(128, 145);
			this.llblPop.Name = "llblPop";
			this.llblPop.Size = new System.Drawing.Size(141, 20);
			this.llblPop.TabIndex = 32;
			this.llblPop.Text = "选择其他课程即调课";
			this.llblPop.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.llblPop.TextShowMode = LayeredSkin.TextShowModes.Hollow;
			this.lbcBook.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b4;
			this.lbcBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lbcBook.Borders.BottomColor = System.Drawing.Color.Empty;
			this.lbcBook.Borders.BottomWidth = 1;
			this.lbcBook.Borders.LeftColor = System.Drawing.Color.Empty;
			this.lbcBook.Borders.LeftWidth = 1;
			this.lbcBook.Borders.RightColor = System.Drawing.Color.Empty;
			this.lbcBook.Borders.RightWidth = 1;
			this.lbcBook.Borders.TopColor = System.Drawing.Color.Empty;
			this.lbcBook.Borders.TopWidth = 1;
			this.lbcBook.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcBook.Canvas")));
			this.lbcBook.Location = new System.Drawing.Point(131, 121);
			this.lbcBook.Name = "lbcBook";
			this.lbcBook.Size = new System.Drawing.Size(14, 14);
			this.lbcBook.TabIndex = 33;
			this.lbcBook.Text = "报修原因";
			this.layeredLabel3.AutoSize = true;
			this.layeredLabel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.layeredLabel3.Borders.BottomColor = System.Drawing.Color.Empty;
			this.layeredLabel3.Borders.BottomWidth = 1;
			this.layeredLabel3.Borders.LeftColor = System.Drawing.Color.Empty;
			this.layeredLabel3.Borders.LeftWidth = 1;
			this.layeredLabel3.Borders.RightColor = System.Drawing.Color.Empty;
			this.layeredLabel3.Borders.RightWidth = 1;
			this.layeredLabel3.Borders.TopColor = System.Drawing.Color.Empty;
			this.layeredLabel3.Borders.TopWidth = 1;
			this.layeredLabel3.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredLabel3.Canvas")));
			this.layeredLabel3.Font = new System.Drawing.Font("微软雅黑", 18F);
			this.layeredLabel3.ForeColor = System.Drawing.Color.White;
			this.layeredLabel3.HaloSize = 5;
			this.layeredLabel3.Location = new System.Drawing.Point(52, 108);
			this.layeredLabel3.Name = "layeredLabel3";
			this.layeredLabel3.Size = new System.Drawing.Size(68, 32);
			this.layeredLabel3.TabIndex = 42;
			this.layeredLabel3.Text = "调课";
			this.layeredLabel3.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.layeredLabel3.TextShowMode = LayeredSkin.TextShowModes.Hollow;
			this.layeredBaseControl3.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b10;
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
			this.layeredBaseControl3.Location = new System.Drawing.Point(28, 175);
			this.layeredBaseControl3.Name = "layeredBaseControl3";
			this.layeredBaseControl3.Size = new System.Drawing.Size(660, 38);
			this.layeredBaseControl3.TabIndex = 37;
			this.layeredBaseControl3.Text = "报修原因";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
			this.CaptionShowMode = LayeredSkin.TextShowModes.None;
			this.ClientSize = new System.Drawing.Size(714, 522);
			this.Controls.Add(this.layeredLabel3);
			this.Controls.Add(this.llboxCourse);
			this.Controls.Add(this.layeredBaseControl3);
			this.Controls.Add(this.lbcBook);
			this.Controls.Add(this.llblPop);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lpnlAutoUp);
			this.DrawIcon = false;
			this.EnableAnimation = false;
			this.Font = new System.Drawing.Font("宋体", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmExchange";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "调课";
			this.Load += new System.EventHandler(this.frmExchange_Load);
			this.lpnlAutoUp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
