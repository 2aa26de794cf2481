namespace SYSAFEN.Forms
{
    partial class frmRepair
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepair));
            LayeredSkin.DirectUI.DuiComboBox duiComboBox1 = new LayeredSkin.DirectUI.DuiComboBox();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.llboxRepairType = new LayeredSkin.Controls.LayeredListBox();
            this.llboxReson = new LayeredSkin.Controls.LayeredListBox();
            this.txtReason = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
            this.btnSave = new LayeredSkin.Controls.LayeredButton();
            this.layeredLabel2 = new LayeredSkin.Controls.LayeredLabel();
            this.lbcRoom = new LayeredSkin.Controls.LayeredBaseControl();
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.lbcTxtCode = new LayeredSkin.Controls.LayeredBaseControl();
            this.lpnlAutoUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // llboxRepairType
            // 
            this.llboxRepairType.AutoFocus = false;
            this.llboxRepairType.BackColor = System.Drawing.Color.White;
            this.llboxRepairType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxRepairType.Borders.BottomColor = System.Drawing.Color.Gray;
            this.llboxRepairType.Borders.BottomWidth = 0;
            this.llboxRepairType.Borders.LeftColor = System.Drawing.Color.Gray;
            this.llboxRepairType.Borders.LeftWidth = 0;
            this.llboxRepairType.Borders.RightColor = System.Drawing.Color.Gray;
            this.llboxRepairType.Borders.RightWidth = 0;
            this.llboxRepairType.Borders.TopColor = System.Drawing.Color.Gray;
            this.llboxRepairType.Borders.TopWidth = 0;
            this.llboxRepairType.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxRepairType.Canvas")));
            this.llboxRepairType.EnabledMouseWheel = true;
            this.llboxRepairType.ItemSize = new System.Drawing.Size(120, 60);
            this.llboxRepairType.ListTop = 0;
            this.llboxRepairType.Location = new System.Drawing.Point(54, 195);
            this.llboxRepairType.Name = "llboxRepairType";
            this.llboxRepairType.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxRepairType.RollSize = 30;
            this.llboxRepairType.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxRepairType.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxRepairType.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxRepairType.ScrollBarWidth = 10;
            this.llboxRepairType.ShowScrollBar = true;
            this.llboxRepairType.Size = new System.Drawing.Size(614, 145);
            this.llboxRepairType.SmoothScroll = true;
            this.llboxRepairType.TabIndex = 3;
            this.llboxRepairType.Text = "layeredListBox1";
            this.llboxRepairType.Ulmul = true;
            this.llboxRepairType.Value = 0D;
            // 
            // llboxReson
            // 
            this.llboxReson.AutoFocus = false;
            this.llboxReson.BackColor = System.Drawing.Color.Transparent;
            this.llboxReson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.llboxReson.Borders.BottomColor = System.Drawing.Color.Empty;
            this.llboxReson.Borders.BottomWidth = 1;
            this.llboxReson.Borders.LeftColor = System.Drawing.Color.Empty;
            this.llboxReson.Borders.LeftWidth = 1;
            this.llboxReson.Borders.RightColor = System.Drawing.Color.Empty;
            this.llboxReson.Borders.RightWidth = 1;
            this.llboxReson.Borders.TopColor = System.Drawing.Color.Empty;
            this.llboxReson.Borders.TopWidth = 1;
            this.llboxReson.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("llboxReson.Canvas")));
            this.llboxReson.EnabledMouseWheel = true;
            this.llboxReson.ItemSize = new System.Drawing.Size(85, 32);
            this.llboxReson.ListTop = 0;
            this.llboxReson.Location = new System.Drawing.Point(54, 407);
            this.llboxReson.Name = "llboxReson";
            this.llboxReson.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxReson.RollSize = 30;
            this.llboxReson.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.llboxReson.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.llboxReson.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
            this.llboxReson.ScrollBarWidth = 10;
            this.llboxReson.ShowScrollBar = false;
            this.llboxReson.Size = new System.Drawing.Size(614, 38);
            this.llboxReson.SmoothScroll = true;
            this.llboxReson.TabIndex = 5;
            this.llboxReson.Text = "layeredListBox1";
            this.llboxReson.Ulmul = true;
            this.llboxReson.Value = 0D;
            // 
            // txtReason
            // 
            this.txtReason.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtReason.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtReason.Borders.BottomWidth = 1;
            this.txtReason.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtReason.Borders.LeftWidth = 1;
            this.txtReason.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtReason.Borders.RightWidth = 1;
            this.txtReason.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtReason.Borders.TopWidth = 1;
            this.txtReason.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReason.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtReason.Canvas")));
            this.txtReason.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtReason.ForeColor = System.Drawing.Color.Black;
            this.txtReason.Location = new System.Drawing.Point(55, 347);
            this.txtReason.Multiline = true;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(612, 53);
            this.txtReason.TabIndex = 7;
            this.txtReason.TransparencyKey = System.Drawing.Color.Empty;
            this.txtReason.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.txtReason.WaterFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtReason.WaterText = "请填写故障说明";
            this.txtReason.WaterTextOffset = new System.Drawing.Point(0, 2);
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
            this.layeredBaseControl3.Location = new System.Drawing.Point(31, 175);
            this.layeredBaseControl3.Name = "layeredBaseControl3";
            this.layeredBaseControl3.Size = new System.Drawing.Size(660, 38);
            this.layeredBaseControl3.TabIndex = 37;
            this.layeredBaseControl3.Text = "报修原因";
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
            this.btnSave.Location = new System.Drawing.Point(314, 462);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.Radius = 0;
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "申请报修";
            this.btnSave.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnSave.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layeredLabel2
            // 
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
            this.layeredLabel2.Location = new System.Drawing.Point(56, 120);
            this.layeredLabel2.Name = "layeredLabel2";
            this.layeredLabel2.Size = new System.Drawing.Size(64, 38);
            this.layeredLabel2.TabIndex = 42;
            this.layeredLabel2.Text = "报修";
            this.layeredLabel2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel2.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // lbcRoom
            // 
            this.lbcRoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcRoom.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcRoom.Borders.BottomWidth = 1;
            this.lbcRoom.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcRoom.Borders.LeftWidth = 1;
            this.lbcRoom.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcRoom.Borders.RightWidth = 1;
            this.lbcRoom.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcRoom.Borders.TopWidth = 1;
            this.lbcRoom.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcRoom.Canvas")));
            duiComboBox1.AdaptImage = true;
            duiComboBox1.AutoDrawSelecedItem = true;
            duiComboBox1.AutoSize = false;
            duiComboBox1.BackColor = System.Drawing.Color.Empty;
            duiComboBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("duiComboBox1.BackgroundImage")));
            duiComboBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            duiComboBox1.BackgroundRender = null;
            duiComboBox1.BaseColor = System.Drawing.Color.Empty;
            duiComboBox1.BitmapCache = false;
            duiComboBox1.BorderPath = null;
            duiComboBox1.BorderRender = null;
            duiComboBox1.Borders.BottomColor = System.Drawing.Color.Empty;
            duiComboBox1.Borders.BottomWidth = 1;
            duiComboBox1.Borders.LeftColor = System.Drawing.Color.Empty;
            duiComboBox1.Borders.LeftWidth = 1;
            duiComboBox1.Borders.RightColor = System.Drawing.Color.Empty;
            duiComboBox1.Borders.RightWidth = 1;
            duiComboBox1.Borders.TopColor = System.Drawing.Color.Empty;
            duiComboBox1.Borders.TopWidth = 1;
            duiComboBox1.CanFocus = true;
            duiComboBox1.ClientRectangle = new System.Drawing.Rectangle(0, 0, 268, 32);
            duiComboBox1.ControlState = LayeredSkin.DirectUI.ControlStates.Normal;
            duiComboBox1.CurrentCursor = System.Windows.Forms.Cursors.Default;
            duiComboBox1.Cursor = System.Windows.Forms.Cursors.Default;
            duiComboBox1.Dock = System.Windows.Forms.DockStyle.None;
            duiComboBox1.Enabled = true;
            duiComboBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            duiComboBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            duiComboBox1.Height = 32;
            duiComboBox1.HoverImage = global::SYSAFEN.Properties.Resources.n_b19;
            duiComboBox1.InnerListBox.AutoFocus = false;
            duiComboBox1.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            duiComboBox1.InnerListBox.Borders.BottomColor = System.Drawing.Color.Empty;
            duiComboBox1.InnerListBox.Borders.BottomWidth = 1;
            duiComboBox1.InnerListBox.Borders.LeftColor = System.Drawing.Color.Empty;
            duiComboBox1.InnerListBox.Borders.LeftWidth = 1;
            duiComboBox1.InnerListBox.Borders.RightColor = System.Drawing.Color.Empty;
            duiComboBox1.InnerListBox.Borders.RightWidth = 1;
            duiComboBox1.InnerListBox.Borders.TopColor = System.Drawing.Color.Empty;
            duiComboBox1.InnerListBox.Borders.TopWidth = 1;
            duiComboBox1.InnerListBox.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("resource.Canvas")));
            duiComboBox1.InnerListBox.EnabledMouseWheel = true;
            duiComboBox1.InnerListBox.ItemSize = new System.Drawing.Size(268, 180);
            duiComboBox1.InnerListBox.ListTop = 0;
            duiComboBox1.InnerListBox.Location = new System.Drawing.Point(1, 2);
            duiComboBox1.InnerListBox.Margin = new System.Windows.Forms.Padding(0);
            duiComboBox1.InnerListBox.Name = "";
            duiComboBox1.InnerListBox.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            duiComboBox1.InnerListBox.RollSize = 20;
            duiComboBox1.InnerListBox.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            duiComboBox1.InnerListBox.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            duiComboBox1.InnerListBox.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            duiComboBox1.InnerListBox.ScrollBarWidth = 10;
            duiComboBox1.InnerListBox.ShowScrollBar = true;
            duiComboBox1.InnerListBox.Size = new System.Drawing.Size(268, 180);
            duiComboBox1.InnerListBox.SmoothScroll = false;
            duiComboBox1.InnerListBox.TabIndex = 0;
            duiComboBox1.InnerListBox.Ulmul = false;
            duiComboBox1.InnerListBox.Value = 0D;
            duiComboBox1.IsMoveParentPaint = true;
            duiComboBox1.IsPureColor = true;
            duiComboBox1.Left = 0;
            duiComboBox1.Location = new System.Drawing.Point(0, 0);
            duiComboBox1.Margin = new System.Windows.Forms.Padding(0);
            duiComboBox1.Name = "combox";
            duiComboBox1.NormalImage = null;
            duiComboBox1.ParentInvalidate = true;
            duiComboBox1.PressedImage = null;
            duiComboBox1.Radius = 0;
            duiComboBox1.SelectedIndex = -1;
            duiComboBox1.ShowBorder = false;
            duiComboBox1.Size = new System.Drawing.Size(268, 32);
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            duiComboBox1.StringFormat = stringFormat1;
            duiComboBox1.SuspendInvalidate = false;
            duiComboBox1.Tag = null;
            duiComboBox1.Text = "";
            duiComboBox1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            duiComboBox1.TextPadding = 3;
            duiComboBox1.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            duiComboBox1.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            duiComboBox1.ToolStripDropDown.MinimumSize = new System.Drawing.Size(0, 0);
            duiComboBox1.ToolStripDropDown.Name = "";
            duiComboBox1.ToolStripDropDown.Resizable = false;
            duiComboBox1.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            duiComboBox1.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            duiComboBox1.ToolStripDropDown.Size = new System.Drawing.Size(272, 184);
            duiComboBox1.ToolStripDropDown.WhereIsResizeGrid = LayeredSkin.ResizeGridLocation.BottomRight;
            duiComboBox1.Top = 0;
            duiComboBox1.Visible = true;
            duiComboBox1.Width = 268;
            this.lbcRoom.DUIControls.AddRange(new LayeredSkin.DirectUI.DuiBaseControl[] {
            duiComboBox1});
            this.lbcRoom.Location = new System.Drawing.Point(421, 127);
            this.lbcRoom.Name = "lbcRoom";
            this.lbcRoom.Size = new System.Drawing.Size(277, 42);
            this.lbcRoom.TabIndex = 43;
            this.lbcRoom.Text = "layeredBaseControl1";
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
            this.lpnlAutoUp.TabIndex = 44;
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // lbcTxtCode
            // 
            this.lbcTxtCode.BackgroundImage = global::SYSAFEN.Properties.Resources.gzsm1;
            this.lbcTxtCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcTxtCode.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcTxtCode.Borders.BottomWidth = 1;
            this.lbcTxtCode.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcTxtCode.Borders.LeftWidth = 1;
            this.lbcTxtCode.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcTxtCode.Borders.RightWidth = 1;
            this.lbcTxtCode.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcTxtCode.Borders.TopWidth = 1;
            this.lbcTxtCode.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcTxtCode.Canvas")));
            this.lbcTxtCode.Location = new System.Drawing.Point(54, 346);
            this.lbcTxtCode.Name = "lbcTxtCode";
            this.lbcTxtCode.Size = new System.Drawing.Size(614, 55);
            this.lbcTxtCode.TabIndex = 118;
            // 
            // frmRepair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
            this.CaptionShowMode = LayeredSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.lbcRoom);
            this.Controls.Add(this.layeredLabel2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.llboxRepairType);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.llboxReson);
            this.Controls.Add(this.layeredBaseControl3);
            this.Controls.Add(this.lbcTxtCode);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRepair";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报修";
            this.Load += new System.EventHandler(this.frmRepair_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LayeredSkin.Controls.LayeredListBox llboxRepairType;
        private LayeredSkin.Controls.LayeredListBox llboxReson;
        private LayeredSkin.Controls.LayeredTextBox txtReason;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl3;
        private LayeredSkin.Controls.LayeredButton btnSave;
        private LayeredSkin.Controls.LayeredLabel layeredLabel2;
        private LayeredSkin.Controls.LayeredBaseControl lbcRoom;
        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl lbcTxtCode;
    }
}
