/*
 * Shows a repair request window whose data loads on thread-pool threads; each bind method checks
 * InvokeRequired and re-enters itself on the UI thread before it touches any control. Choosing a
 * location reloads the fault types for that location's category and ID, and choosing a fault type
 * reloads its quick phrases, which are appended to the reason box. Three pieces of state carry the
 * selection: lbcRoom.Tag holds the location ID, SelText holds its display text, and
 * llboxRepairType.Tag holds the index of the chosen fault type. btnSave_Click reads all three,
 * asks the service whether a matching request already exists, asks the user to confirm, then
 * saves. On first open a guide window is shown unless the local SQLite parameter RepairGuide has a
 * value.
 */
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using LayeredSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    public partial class frmRepair : LayeredSkin.Forms.LayeredForm
    {
        /// <summary>
        /// Overlay with a loading label and spinner, built by CreateLoading on the first location
        /// click and shown again on later ones, and hidden by BindRepairType; it stays null until
        /// the first click, so the hide is guarded.
        /// </summary>
        private LayeredSkin.Controls.LayeredBaseControl lbcLoading;
        /// <summary>
        /// True while a fault-type load started by a location click is running; GetRepairType
        /// clears it once the service call returns, and RoomItem_MouseClick ignores clicks while it
        /// is set.
        /// </summary>
        private bool _Click = false;
        /// <summary>
        /// Number of the latest fault-type load; only a result carrying this number is bound.
        /// Read and written on the UI thread only.
        /// </summary>
        private int _LoadSeq = 0;

        public frmRepair()
        {
            InitializeComponent();
            ShowGuide();
        }
        private void ShowGuide()
        {
            if (CheckGuide())
                return;
            // Setting Owner to this form keeps the guide above it and ties the guide's minimize
            // and close to it.
            new frmGuide3
            {
                Owner = this
            }.Show();
        }
        /// <summary>
        /// Returns true only when RepairGuide has a non-empty value; any exception is logged and
        /// gives false, so the guide is shown whenever the local database can't be read. The
        /// finally block closes the connection on every path, including both returns.
        /// </summary>
        private bool CheckGuide()
        {
            SQLiteHelper sqlHelper = new SQLiteHelper();
            SQLiteConnection conn = sqlHelper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                conn.Open();
                string guideVersion = service.GetParamValueByName(sqlHelper, conn, "RepairGuide");
                if (!string.IsNullOrEmpty(guideVersion))
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally {
                conn.Close();
            }
            return false;
        }

        private void frmRepair_Load(object sender, EventArgs e)
        {
            lbtnClose.Cursor = Cursors.Hand;
            lbtnMin.Cursor = Cursors.Hand;
            // Both loads go to the thread pool so the window can paint before the server answers.
            System.Threading.ThreadPool.QueueUserWorkItem(BindRoom);
            // Category 1 means a teacher's own device and 0 a classroom; e.g. a teacher terminal
            // with employee ID g sends "1,g".
            int type = CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move?1:0;
            string storageID = CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move ? CurrentTerminalInfo.EmployeeID : CurrentTerminalInfo.ClassRoomID;
            // QueueUserWorkItem passes a single object, so category, ID and load number are joined
            // with commas and GetRepairType splits them again.
            _LoadSeq++;
            System.Threading.ThreadPool.QueueUserWorkItem(GetRepairType, type.ToString() + "," + storageID + "," + _LoadSeq);
        }

        /// <summary>
        /// The type list is cleared first so the old location's types vanish while the new ones
        /// load; the spinner sits at x=130, just right of the 130-wide label.
        /// </summary>
        public void CreateLoading()
        {
            llboxRepairType.Items.Clear();
            if (lbcLoading != null)
            {
                lbcLoading.Visible = true;
                return;
            }
            lbcLoading = new LayeredSkin.Controls.LayeredBaseControl();
            lbcLoading.Size = new Size(160, 32);
            lbcLoading.Location = new Point(280, 230);
            lbcLoading.Visible = true;
            LayeredSkin.DirectUI.DuiLabel duiLoadWord = new DuiLabel();
            duiLoadWord.Size = new Size(130, 20);
            duiLoadWord.Location = new Point(0, 12);
            duiLoadWord.ForeColor = Color.Silver;
            duiLoadWord.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiLoadWord.Text = "加载中，请稍后";
            duiLoadWord.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            lbcLoading.DUIControls.Add(duiLoadWord);

            DuiPictureBox duiPictureBox1 = new DuiPictureBox();
            duiPictureBox1.Size = new System.Drawing.Size(32, 32);
            duiPictureBox1.Location = new Point(130, 4);
            duiPictureBox1.Image = SYSAFEN.Properties.Resources.loading;
            lbcLoading.DUIControls.Add(duiPictureBox1);
            this.Controls.Add(lbcLoading);
            // Places the overlay at z-order index 2 among the form's controls.
            this.Controls.SetChildIndex(lbcLoading, 2);
        }
        #region 绑定报修位置
        /// <summary>
        /// One-argument signature shared by BindRoom, BindRepairType and BindRepairDesc, so each
        /// can post itself back to the UI thread.
        /// </summary>
        private delegate void BindListBoxDelegate(object param);
        private void BindRoom(object param)
        {
            // On a worker thread the call is re-posted with BeginInvoke and the worker returns;
            // the re-posted call runs on the UI thread, so GetRepairRoomList also runs there.
            if (lbcRoom.InvokeRequired)
            {
                this.BeginInvoke(new BindListBoxDelegate(BindRoom), new object[] { param });
                return;
            }
            // The designer adds one DuiComboBox as DUIControls[0]; without it there is nothing to
            // fill.
            if (lbcRoom.DUIControls.Count == 0)
                return;
            // Hidden while its items are rebuilt and shown again after Refresh.
            lbcRoom.Visible = false;
            DuiComboBox resource = lbcRoom.DUIControls[0] as DuiComboBox;
            resource.Items.Clear();
            List<ComboBoxItem> classRoomList = GetRepairRoomList();
            // Items stack 40 px apart, so the third entry sits at y=80.
            int top = 0;
            //为combox绑定下拉框中的元素
            foreach (ComboBoxItem enitiy in classRoomList)
            {
                DuiBaseControl item = new DuiBaseControl();
                item.Size = new Size(320, 40);
                item.Location = new System.Drawing.Point(0, top);
                // Holds the location ID (classroom or employee), which RoomItem_MouseClick copies
                // into lbcRoom.Tag.
                item.Tag = enitiy.ItemValue;
                item.MouseClick += new EventHandler<DuiMouseEventArgs>(RoomItem_MouseClick);

                DuiLabel rResourceValue = new LayeredSkin.DirectUI.DuiLabel();
                rResourceValue.AutoSize = false;
                rResourceValue.Height = 25;
                rResourceValue.Size = item.Size;
                rResourceValue.Location = new Point(10, 10);
                rResourceValue.Text = enitiy.ItemText;
                rResourceValue.Font = new System.Drawing.Font("微软雅黑", 10F);
                rResourceValue.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                item.Controls.Add(rResourceValue);
                resource.Items.Add(item);
                top += item.Size.Height;
            }
            if (classRoomList.Count > 0)
            {
                resource.SelectedIndex = 0;
                // Calling the click handler directly sets lbcRoom.Tag and SelText for the default
                // entry and starts its type load; the handler never reads e, so null is accepted.
                RoomItem_MouseClick(resource.Items[0], null);
            }
            lbcRoom.Refresh();
            lbcRoom.Visible = true;
        }

        /// <summary>
        /// Display text of the chosen location; the category is 1 whenever it contains "个人设备",
        /// which matches both the teacher's own entry and every "(个人设备)" employee entry.
        /// </summary>
        string SelText = "";
        private void RoomItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (_Click)
                return;
            _Click = true;
            // The handler reads the location ID from the item's Tag and the display text from
            // Controls[0], the label added in BindRoom.
            lbcRoom.Tag = (sender as DuiBaseControl).Tag;
            SelText = (sender as DuiBaseControl).Controls[0].Text;
            int type = SelText.IndexOf("个人设备") > -1 ? 1 : 0;
            // Shows the overlay and clears the old types before the new load starts.
            CreateLoading();
            _LoadSeq++;
            System.Threading.ThreadPool.QueueUserWorkItem(GetRepairType, type.ToString() + "," + lbcRoom.Tag.ToString() + "," + _LoadSeq);
        }
        /// <summary>
        /// 获取报修范围的班级及教师列表
        /// </summary>
        /// <returns>报修范围列表</returns>
        List<ComboBoxItem> GetRepairRoomList()
        {
            // Teacher terminals get every classroom with the teacher's own device entry first.
            // Other terminals get their classroom first, then each employee's personal device,
            // with the teacher now in class moved ahead of the rest. For classroom C and employees
            // A and B, with B teaching, the list is [C, B(个人设备), A(个人设备)]. Exceptions are logged
            // and whatever was built so far is returned.
            SystemParam systemParam = new SystemParam();
            SQLiteHelper sqlHelper = new SQLiteHelper();
            SQLiteConnection conn = sqlHelper.GetSQLiteConnection();
            
            List<ComboBoxItem> retClassList = new List<ComboBoxItem>();
            StringBuilder sb = new StringBuilder();
            string teacherID = "";
            try
            {
                ClassCourseService classService = new ClassCourseService();
                if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move) //教师机报修
                {
                    teacherID = CurrentTerminalInfo.EmployeeID;
                    retClassList = classService.GetClassRoomList(sqlHelper, conn);
                    retClassList.Insert(0, new ComboBoxItem(teacherID, "教师个人设备"));
                }
                else
                {
                    string classRoomID = CurrentTerminalInfo.ClassRoomID;
                    // Stays null when no class is in session, so no employee is moved to the front
                    // and the service order is kept.
                    string currTeacherID = CurrentTerminalInfo.AttendClassInfo != null ? CurrentTerminalInfo.AttendClassInfo.EmployeeID : null;
                    List<ComboBoxItem> employyeList = classService.GetEmployeeList(sqlHelper, conn);
                    foreach (var enity in employyeList)
                    {
                        sb.Clear();
                        sb.Append(enity.ItemText);
                        sb.Append("(个人设备)");
                        if (enity.ItemValue == currTeacherID)
                            retClassList.Insert(0, new ComboBoxItem(enity.ItemValue, sb.ToString()));
                        else
                            retClassList.Add(new ComboBoxItem(enity.ItemValue, sb.ToString()));
                    }
                    // Inserted last at index 0, so the classroom comes before even the teacher in
                    // class.
                    retClassList.Insert(0, new ComboBoxItem(classRoomID, CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName));
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return retClassList;
        }
        #endregion

        #region 绑定报修类型
        /// <summary>
        /// 绑定报修类型与描述
        /// </summary>
        /// <param name="param"></param>
        private void GetRepairType(object param)
        {
            string paramStr = param.ToString();
            // Index 0 of the split is the storage category, index 1 the storage ID and index 2 the
            // load number.
            List<vRepairItem> dt = GetRepirTypeList(paramStr.Split(',')[0], paramStr.Split(',')[1]);
            int seq = Convert.ToInt32(paramStr.Split(',')[2]);
            this.BeginInvoke((MethodInvoker)delegate
            {
                if (seq != _LoadSeq)
                    return;
                // Cleared before binding, so another location click is accepted while the list is
                // still being drawn.
                _Click = false;
                BindRepairType(dt);
            });
        }
        /// <summary>
        /// 绑定报修类型及描述
        /// </summary>
        /// <param name="param"></param>
        private void BindRepairType(object param)
        {
            // BeginInvoke lets the worker thread finish without waiting for the UI.
            if (llboxRepairType.InvokeRequired)
            {
                this.BeginInvoke(new BindListBoxDelegate(BindRepairType), new object[] { param });
                return;
            }
            List<vRepairItem> dt = (List<vRepairItem>)param;
            llboxRepairType.Items.Clear();
            // i is both the list position and each item's Tag; llboxRepairType.Tag stores the
            // selected position.
            int i = 0;
            if (dt.Count > 0)
            {
                DuiPictureBox duiPictureBox1 = null;
                foreach (vRepairItem enity in dt)
                {
                    DuiBaseControl item = new DuiBaseControl();
                    // The first item starts out selected: highlighted background here and the tick
                    // image below, matching Tag "0".
                    if (i == 0)
                        item.BackgroundImage = SYSAFEN.Properties.Resources.n_b16_1;
                    else
                        item.BackgroundImage = SYSAFEN.Properties.Resources.n_b16;
                    item.BackgroundImageLayout = ImageLayout.Center;
                    item.Size = new Size(110, 44);
                    item.MouseEnter += new EventHandler(RepairTypeItem_MouseEnter);
                    item.MouseLeave += new EventHandler(RepairTypeItem_MouseLeave);
                    item.MouseClick += new EventHandler<DuiMouseEventArgs>(RepairTypeItem_MouseClick);
                    item.Tag = i;
                    DuiLabel rResourceValue = new LayeredSkin.DirectUI.DuiLabel();
                    rResourceValue.Size = item.Size;

                    rResourceValue.Text = enity.name;
                    // The label's Tag keeps the whole vRepairItem; the click handler,
                    // GetRepairTypeID and GetRepairTypeCode read it through Controls[0].
                    rResourceValue.Tag = enity;
                    rResourceValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    rResourceValue.Font = new System.Drawing.Font("微软雅黑", 10F);
                    rResourceValue.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item.Controls.Add(rResourceValue);
                    // The tick is always Controls[1] of the selected item, which lets
                    // RepairTypeItem_MouseClick remove it with RemoveAt(1).
                    if (i == 0)
                    {
                        duiPictureBox1 = new DuiPictureBox();
                        duiPictureBox1.Size = new Size(20, 22);
                        duiPictureBox1.Location = new Point(80, 0);
                        duiPictureBox1.Image = SYSAFEN.Properties.Resources.n_bSel;
                        item.Controls.Add(duiPictureBox1);
                    }
                    llboxRepairType.Items.Add(item);
                    i++;
                }
                llboxRepairType.Tag = "0";
                llboxRepairType.RefreshList();
                // Loads the quick phrases for the default first type.
                System.Threading.ThreadPool.QueueUserWorkItem(BindRepairDesc, dt[0].id);
            }
            else
            {
                // Reached when the service returned no types, and also after a failed call,
                // because GetRepirTypeList turns exceptions into an empty list;
                // llboxRepairType.Tag is left unchanged on this path.
                DuiLabel item = new DuiLabel();
                item.Size = llboxRepairType.Size;
                item.Text = "无法连接至服务器，请检查网络！";

                item.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                item.ForeColor = Color.Silver;
                item.Font = new System.Drawing.Font("隶书", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                llboxRepairType.Items.Add(item);
                llboxRepairType.RefreshList();
            }
            // Null on the first load from frmRepair_Load, which never creates the overlay.
            if (lbcLoading != null)
                lbcLoading.Visible = false;
        }
        /// <summary>
        /// Returns an empty list after logging any service exception, so BindRepairType's empty
        /// branch covers both "no types" and failure.
        /// </summary>
        private List<vRepairItem> GetRepirTypeList(string storageCageoty, string storageID)
        {
            List<vRepairItem> dt = new List<vRepairItem>();
            IRepairAppService service = new RepairAppService();
            try
            {
                dt = service.GetRepairTypeList(storageCageoty, storageID);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dt;
        }

        private void RepairTypeItem_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the highlight only on the selected item; both Tags are compared as strings
            // because the list Tag may be the string "0" or an int set by a click.
            if (llboxRepairType.Tag != null && llboxRepairType.Tag.ToString() == (sender as DuiBaseControl).Tag.ToString())
                (sender as DuiBaseControl).BackgroundImage = SYSAFEN.Properties.Resources.n_b16_1;
            else
                (sender as DuiBaseControl).BackgroundImage = SYSAFEN.Properties.Resources.n_b16;
        }

        private void RepairTypeItem_MouseEnter(object sender, EventArgs e)
        {
            (sender as DuiBaseControl).BackgroundImage = SYSAFEN.Properties.Resources.n_b16_1;
        }

        /// <summary>
        /// Clicking the selected item does nothing. Otherwise the old item loses its highlight and
        /// its tick (Controls[1]), the new one gains both, the reason text is cleared because its
        /// phrases belonged to the old type, and the new type's phrases are loaded.
        /// </summary>
        private void RepairTypeItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DuiBaseControl clickedItem = sender as DuiBaseControl;
            int tag = Convert.ToInt32(clickedItem.Tag.ToString());
            // ToString then Convert works whether the Tag holds "0" or a boxed int.
            int oldTag = Convert.ToInt32(llboxRepairType.Tag.ToString());
            if (oldTag != tag)
            {
                llboxRepairType.Tag = tag;
                txtReason.Text = "";
                llboxRepairType.Items[oldTag].BackgroundImage = SYSAFEN.Properties.Resources.n_b16;
                llboxRepairType.Items[oldTag].Controls.RemoveAt(1);
                clickedItem.BackgroundImage = SYSAFEN.Properties.Resources.n_b16_1;
                DuiPictureBox duiPictureBox1 = new DuiPictureBox();
                duiPictureBox1.Size = new Size(20, 22);
                duiPictureBox1.Location = new Point(80, 0);
                duiPictureBox1.Image = SYSAFEN.Properties.Resources.n_bSel;
                clickedItem.Controls.Add(duiPictureBox1);
                vRepairItem clickedEntity = clickedItem.Controls[0].Tag as vRepairItem;
                System.Threading.ThreadPool.QueueUserWorkItem(BindRepairDesc, clickedEntity.id);
            }
        }
        #endregion
        #region 绑定报修描述
        /// <summary>
        /// 绑定报修描述
        /// </summary>
        /// <param name="typeID">报修类型ID</param> 
        private void BindRepairDesc(object typeID)
        {
            if (llboxReson.InvokeRequired)
            {
                // Unlike the other binders this uses Invoke, so the worker waits until the phrases
                // are bound; the service call runs here on the worker and the list is passed on.
                List<ComboBoxItem> fetched = GetDescListByTypeID(typeID.ToString());
                this.Invoke(new BindListBoxDelegate(BindRepairDesc), new object[] { fetched });
                return;
            }
            llboxReson.Items.Clear();
            List<ComboBoxItem> descList = typeID as List<ComboBoxItem> ?? GetDescListByTypeID(typeID.ToString());
            DuiBaseControl item = null;
            DuiLabel rResourceValue = null;
            foreach (ComboBoxItem descEntity in descList)
            {
                item = new DuiBaseControl();
                // Each phrase is an 80x34 grey tile whose label fills it.
                item.BackColor = Color.FromArgb(225, 225, 225);
                item.Size = new Size(80, 34);
                item.MouseClick += new EventHandler<DuiMouseEventArgs>(ReasonItem_MouseClick);

                rResourceValue = new LayeredSkin.DirectUI.DuiLabel();
                rResourceValue.AutoSize = false;

                rResourceValue.Text = descEntity.ItemText;
                rResourceValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
                rResourceValue.Size = item.Size;
                rResourceValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                rResourceValue.Font = new System.Drawing.Font("微软雅黑", 10F);
                rResourceValue.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                item.Controls.Add(rResourceValue);
                llboxReson.Items.Add(item);
            }
            llboxReson.RefreshList();
        }
        /// <summary>
        /// 按类型ID获取描述列表
        /// </summary>
        /// <param name="repairType"></param>
        /// <returns></returns>
        public List<ComboBoxItem> GetDescListByTypeID(string repairType)
        {
            List<ComboBoxItem> retList = new List<ComboBoxItem>();
            IRepairAppService service = new RepairAppService();
            try
            {
                List<CommonItem> descList = service.GetDescListByTypeID(repairType);
                foreach (var enity in descList)
                {
                    retList.Add(new ComboBoxItem(enity.id, enity.name));
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return retList;
        }

        private void ReasonItem_MouseClick(object sender, DuiMouseEventArgs e)
        {
            string reson = (sender as DuiBaseControl).Controls[0].Text;
            // Skips the append when the text already ends with this phrase, so a second click on
            // the same tile adds nothing; "A", "B", "A" still gives "ABA".
            if (!txtReason.Text.EndsWith(reson))
                txtReason.Text += (sender as DuiBaseControl).Controls[0].Text;
            // Moves the caret to the end and focuses the box so typing continues after the phrase.
            txtReason.SelectionStart = txtReason.Text.Length;
            txtReason.Select();
        }
        #endregion

        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // lbcRoom.Tag is set only by RoomItem_MouseClick, so this catches a form with no
            // location list.
            if (lbcRoom.Tag == null || string.IsNullOrEmpty(lbcRoom.Tag.ToString()))
            {
                Tools.StandardWarningMessage("请选择故障设备所在位置！", "提示");
                return;
            }
            string storageID = lbcRoom.Tag.ToString();
            // Trimmed, so text made only of spaces is treated as empty below.
            string reson = txtReason.Text.Trim();

            if (reson.Length == 0)
            {
                Tools.StandardWarningMessage("请填写故障说明！", "提示");
                txtReason.Focus();
                return;
            }
            IRepairAppService service = new RepairAppService();
            try
            {

                // Guid.Parse throws FormatException on a malformed ID, and the catch below turns
                // that into the generic failure message.
                Guid schoolID = Guid.Parse(CurrentTerminalInfo.SchoolID);
                // Both values come from the fault type at the index kept in llboxRepairType.Tag.
                Guid repairType = GetRepairTypeID();
                string barCode = GetRepairTypeCode();
                // Same rule as RoomItem_MouseClick; the second test already covers the first,
                // because "教师个人设备" contains "个人设备".
                int storageCategory = SelText == "教师个人设备" || SelText.IndexOf("个人设备")>-1 ? 1 : 0;
                Guid storageIDGuid = Guid.Parse(storageID);
                // A DataCount above zero means a matching request already exists; the user may
                // still submit after confirming.
                if (service.CheckIsRepair(schoolID, repairType, storageIDGuid, storageCategory, barCode).DataCount > 0)
                {
                    if (!Tools.StandardConfirmMessage("当前装备已提交报修申请，是否继续提交?"))
                        return;
                }
                else if (!Tools.StandardConfirmMessage("您确定提交报修吗?"))
                    return;
                // A teacher terminal records its own employee; otherwise the teacher now in class,
                // if there is one; otherwise null.
                Guid? employeeID = null;
                if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move)
                    employeeID = Guid.Parse(CurrentTerminalInfo.EmployeeID);
                else if (CurrentTerminalInfo.AttendClassInfo != null && !string.IsNullOrWhiteSpace(CurrentTerminalInfo.AttendClassInfo.EmployeeID))
                    employeeID = Guid.Parse(CurrentTerminalInfo.AttendClassInfo.EmployeeID);

                vRepairApp savedEntity = new vRepairApp();

                savedEntity.school_id = schoolID;
                savedEntity.repair_type_id = repairType;
                savedEntity.breakdown_reason = reson;
                savedEntity.app_date = VelnoRo.DateConvert.CurrentTime;
                savedEntity.employee_id = employeeID;
                savedEntity.storage_id = storageIDGuid;
                savedEntity.storage_category = storageCategory;
                savedEntity.equipment_code = barCode;
                BaseResult result = service.AddRepairApp(savedEntity);
                // Success closes the window; on failure the server's message is shown and the form
                // stays open for another try.
                if (result.IsSuccess)
                    this.Close();
                else
                    Tools.StandardErrorMessage(result.Message, "错误");

            }
            catch (Exception ex)
            {
                // Any exception from parsing, the item lookup or either service call lands here
                // and is logged, and the window stays open.
                CommonMethod.WriteLogErr(ex.Message);
                Tools.StandardErrorMessage("提交失败，本次操作无效！", "错误");

                return;
            }
        }
        /// <summary>
        /// Looks up the item at the index in llboxRepairType.Tag, takes the vRepairItem from its
        /// label's Tag and parses its id as a Guid.
        /// </summary>
        private Guid GetRepairTypeID()
        {
            int index = Convert.ToInt32(llboxRepairType.Tag.ToString());
            vRepairItem repairEntity = llboxRepairType.Items[index].Controls[0].Tag as vRepairItem;
            return Guid.Parse(repairEntity.id);
        }
        /// <summary>
        /// Same lookup as GetRepairTypeID, returning the barcode that is sent to CheckIsRepair and
        /// saved as equipment_code.
        /// </summary>
        private string GetRepairTypeCode()
        {
            int index = Convert.ToInt32(llboxRepairType.Tag.ToString());
            vRepairItem repairEntity = llboxRepairType.Items[index].Controls[0].Tag as vRepairItem;
            return repairEntity.barcode;
        }
    }
}
