namespace SYSAFEN.Forms
{
    partial class frmReplace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReplace));
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.llboxTeacher = new LayeredSkin.Controls.LayeredListBox();
            this.llboxCourse = new LayeredSkin.Controls.LayeredListBox();
            this.btnSave = new LayeredSkin.Controls.LayeredButton();
            this.lblTitle = new LayeredSkin.Controls.LayeredLabel();
            this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
            this.layeredBaseControl1 = new LayeredSkin.Controls.LayeredBaseControl();
            this.txtTeacherName = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredBaseControl2 = new LayeredSkin.Controls.LayeredBaseControl();
            this.txtCourseName = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredLabel2 = new LayeredSkin.Controls.LayeredLabel();
            this.lbcBook = new LayeredSkin.Controls.LayeredBaseControl();
            this.llblPop = new LayeredSkin.Controls.LayeredLabel();
            this.lpnlAutoUp.SuspendLayout();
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
            this.lpnlAutoUp.Location = new System.Drawing.Point(580, 55);
            this.lpnlAutoUp.Name = "lpnlAutoUp";
            this.lpnlAutoUp.Size = new System.Drawing.Size(122, 35);
            this.lpnlAutoUp.TabIndex = 27;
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
            this.lbtnMin.Location = new System.Drawing.Point(41, 3);
            this.lbtnMin.Name = "lbtnMin";
            this.lbtnMin.NormalImage = global::SYSAFEN.Properties.Resources.min;
            this.lbtnMin.PressedImage = global::SYSAFEN.Properties.Resources.minMouse;
            this.lbtnMin.Radius = 10;
            this.lbtnMin.ShowBorder = true;
            this.lbtnMin.Size = new System.Drawing.Size(24, 24);
            this.lbtnMin.TabIndex = 28;
            this.lbtnMin.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lbtnMin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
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
            this.lbtnClose.Location = new System.Drawing.Point(82, 3);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.NormalImage = global::SYSAFEN.Properties.Resources.close;
            this.lbtnClose.PressedImage = global::SYSAFEN.Properties.Resources.closeMouse;
            this.lbtnClose.Radius = 10;
            this.lbtnClose.ShowBorder = true;
            this.lbtnClose.Size = new System.Drawing.Size(24, 24);
            this.lbtnClose.TabIndex = 27;
            this.lbtnClose.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lbtnClose.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // llboxTeacher
            // 
            this.llboxTeacher.AutoFocus = false;
            this.llboxTeacher.BackColor = System.Drawing.Color.White;
            this.llboxTeacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxTeacher.Borders.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxTeacher.Borders.BottomWidth = 1;
            this.llboxTeacher.Borders.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxTeacher.Borders.LeftWidth = 1;
            this.llboxTeacher.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxTeacher.Borders.RightWidth = 1;
            this.llboxTeacher.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxTeacher.Borders.TopWidth = 1;
            this.llboxTeacher.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxTeacher.Canvas")));
            this.llboxTeacher.EnabledMouseWheel = true;
            this.llboxTeacher.ItemSize = new System.Drawing.Size(100, 100);
            this.llboxTeacher.ListTop = 0;
            this.llboxTeacher.Location = new System.Drawing.Point(56, 232);
            this.llboxTeacher.Name = "llboxTeacher";
            this.llboxTeacher.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxTeacher.RollSize = 30;
            this.llboxTeacher.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxTeacher.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxTeacher.ScrollBarWidth = 15;
            this.llboxTeacher.ShowScrollBar = true;
            this.llboxTeacher.Size = new System.Drawing.Size(268, 219);
            this.llboxTeacher.SmoothScroll = true;
            this.llboxTeacher.TabIndex = 28;
            this.llboxTeacher.Text = "layeredListBox1";
            this.llboxTeacher.Ulmul = false;
            this.llboxTeacher.Value = 0D;
            // 
            // llboxCourse
            // 
            this.llboxCourse.AutoFocus = false;
            this.llboxCourse.BackColor = System.Drawing.Color.White;
            this.llboxCourse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxCourse.Borders.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxCourse.Borders.BottomWidth = 1;
            this.llboxCourse.Borders.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxCourse.Borders.LeftWidth = 1;
            this.llboxCourse.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxCourse.Borders.RightWidth = 1;
            this.llboxCourse.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.llboxCourse.Borders.TopWidth = 1;
            this.llboxCourse.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxCourse.Canvas")));
            this.llboxCourse.EnabledMouseWheel = true;
            this.llboxCourse.ItemSize = new System.Drawing.Size(100, 100);
            this.llboxCourse.ListTop = 0;
            this.llboxCourse.Location = new System.Drawing.Point(394, 232);
            this.llboxCourse.Name = "llboxCourse";
            this.llboxCourse.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxCourse.RollSize = 30;
            this.llboxCourse.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxCourse.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxCourse.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxCourse.ScrollBarWidth = 15;
            this.llboxCourse.ShowScrollBar = true;
            this.llboxCourse.Size = new System.Drawing.Size(268, 219);
            this.llboxCourse.SmoothScroll = true;
            this.llboxCourse.TabIndex = 29;
            this.llboxCourse.Text = "layeredListBox1";
            this.llboxCourse.Ulmul = false;
            this.llboxCourse.Value = 0D;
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
            this.btnSave.Location = new System.Drawing.Point(300, 464);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.Radius = 0;
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "代为上课";
            this.btnSave.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnSave.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTitle
            // 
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
            this.lblTitle.TabIndex = 31;
            this.lblTitle.Text = "八年级(1)班 第七节 李华·信息";
            this.lblTitle.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblTitle.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // layeredBaseControl3
            // 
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
            this.layeredBaseControl3.TabIndex = 36;
            this.layeredBaseControl3.Text = "报修原因";
            // 
            // layeredBaseControl1
            // 
            this.layeredBaseControl1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b9;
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
            this.layeredBaseControl1.Location = new System.Drawing.Point(56, 187);
            this.layeredBaseControl1.Name = "layeredBaseControl1";
            this.layeredBaseControl1.Size = new System.Drawing.Size(268, 32);
            this.layeredBaseControl1.TabIndex = 37;
            this.layeredBaseControl1.Text = "报修原因";
            // 
            // txtTeacherName
            // 
            this.txtTeacherName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.txtTeacherName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtTeacherName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtTeacherName.Borders.BottomWidth = 1;
            this.txtTeacherName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtTeacherName.Borders.LeftWidth = 1;
            this.txtTeacherName.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtTeacherName.Borders.RightWidth = 1;
            this.txtTeacherName.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtTeacherName.Borders.TopWidth = 1;
            this.txtTeacherName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTeacherName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtTeacherName.Canvas")));
            this.txtTeacherName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtTeacherName.ForeColor = System.Drawing.Color.Black;
            this.txtTeacherName.Location = new System.Drawing.Point(77, 192);
            this.txtTeacherName.Name = "txtTeacherName";
            this.txtTeacherName.Size = new System.Drawing.Size(206, 20);
            this.txtTeacherName.TabIndex = 38;
            this.txtTeacherName.TransparencyKey = System.Drawing.Color.Empty;
            this.txtTeacherName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtTeacherName.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtTeacherName.WaterText = "请输入教师姓名";
            this.txtTeacherName.WaterTextOffset = new System.Drawing.Point(1, 0);
            this.txtTeacherName.TextChanged += new System.EventHandler(this.txtTeacherName_TextChanged);
            // 
            // layeredBaseControl2
            // 
            this.layeredBaseControl2.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b9;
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
            this.layeredBaseControl2.Location = new System.Drawing.Point(394, 187);
            this.layeredBaseControl2.Name = "layeredBaseControl2";
            this.layeredBaseControl2.Size = new System.Drawing.Size(268, 32);
            this.layeredBaseControl2.TabIndex = 39;
            this.layeredBaseControl2.Text = "报修原因";
            // 
            // txtCourseName
            // 
            this.txtCourseName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.txtCourseName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtCourseName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtCourseName.Borders.BottomWidth = 1;
            this.txtCourseName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtCourseName.Borders.LeftWidth = 1;
            this.txtCourseName.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtCourseName.Borders.RightWidth = 1;
            this.txtCourseName.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtCourseName.Borders.TopWidth = 1;
            this.txtCourseName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCourseName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtCourseName.Canvas")));
            this.txtCourseName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtCourseName.ForeColor = System.Drawing.Color.Black;
            this.txtCourseName.Location = new System.Drawing.Point(417, 192);
            this.txtCourseName.Name = "txtCourseName";
            this.txtCourseName.Size = new System.Drawing.Size(206, 20);
            this.txtCourseName.TabIndex = 40;
            this.txtCourseName.TransparencyKey = System.Drawing.Color.Empty;
            this.txtCourseName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtCourseName.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtCourseName.WaterText = "请输入课程名称";
            this.txtCourseName.WaterTextOffset = new System.Drawing.Point(1, 0);
            this.txtCourseName.TextChanged += new System.EventHandler(this.txtCourseName_TextChanged);
            // 
            // layeredLabel2
            // 
            this.layeredLabel2.AutoSize = true;
            this.layeredLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredLabel2.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredLabel2.Borders.BottomWidth = 1;
            this.layeredLabel2.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredLabel2.Borders.LeftWidth = 1;
            this.layeredLabel2.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredLabel2.Borders.RightWidth = 1;
            this.layeredLabel2.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredLabel2.Borders.TopWidth = 1;
            this.layeredLabel2.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredLabel2.Canvas")));
            this.layeredLabel2.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.layeredLabel2.ForeColor = System.Drawing.Color.White;
            this.layeredLabel2.HaloSize = 5;
            this.layeredLabel2.Location = new System.Drawing.Point(52, 108);
            this.layeredLabel2.Name = "layeredLabel2";
            this.layeredLabel2.Size = new System.Drawing.Size(68, 32);
            this.layeredLabel2.TabIndex = 41;
            this.layeredLabel2.Text = "代课";
            this.layeredLabel2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel2.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // lbcBook
            // 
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
            this.lbcBook.TabIndex = 42;
            this.lbcBook.Text = "报修原因";
            // 
            // llblPop
            // 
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
            this.llblPop.TabIndex = 43;
            this.llblPop.Text = "选择其他教师即代课";
            this.llblPop.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.llblPop.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // frmReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
            this.CaptionShowMode = LayeredSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.llblPop);
            this.Controls.Add(this.lbcBook);
            this.Controls.Add(this.layeredLabel2);
            this.Controls.Add(this.txtCourseName);
            this.Controls.Add(this.layeredBaseControl2);
            this.Controls.Add(this.txtTeacherName);
            this.Controls.Add(this.layeredBaseControl1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.llboxCourse);
            this.Controls.Add(this.llboxTeacher);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.layeredBaseControl3);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "代课";
            this.Load += new System.EventHandler(this.frmReplace_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredListBox llboxTeacher;
        private LayeredSkin.Controls.LayeredListBox llboxCourse;
        private LayeredSkin.Controls.LayeredButton btnSave;
        private LayeredSkin.Controls.LayeredLabel lblTitle;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl3;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl1;
        private LayeredSkin.Controls.LayeredTextBox txtTeacherName;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl2;
        private LayeredSkin.Controls.LayeredTextBox txtCourseName;
        private LayeredSkin.Controls.LayeredLabel layeredLabel2;
        private LayeredSkin.Controls.LayeredBaseControl lbcBook;
        private LayeredSkin.Controls.LayeredLabel llblPop;
    }
}
