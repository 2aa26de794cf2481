namespace SYSAFEN.Forms
{
    partial class frmSelTeacher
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelTeacher));
            this.llboxCourse = new LayeredSkin.Controls.LayeredListBox();
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.layeredBaseControl1 = new LayeredSkin.Controls.LayeredBaseControl();
            this.lblMsg = new LayeredSkin.Controls.LayeredLabel();
            this.lblTitle = new LayeredSkin.Controls.LayeredLabel();
            this.lpnlAutoUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // llboxCourse
            // 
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
            this.llboxCourse.ItemSize = new System.Drawing.Size(160, 84);
            this.llboxCourse.ListTop = 0;
            this.llboxCourse.Location = new System.Drawing.Point(35, 214);
            this.llboxCourse.Name = "llboxCourse";
            this.llboxCourse.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.llboxCourse.RollSize = 30;
            this.llboxCourse.ScrollBarBackColor = System.Drawing.Color.LightGray;
            this.llboxCourse.ScrollBarColor = System.Drawing.Color.DarkGray;
            this.llboxCourse.ScrollBarHoverColor = System.Drawing.Color.FromArgb(120, 0, 0, 0);
            this.llboxCourse.ScrollBarWidth = 8;
            this.llboxCourse.ShowScrollBar = true;
            this.llboxCourse.Size = new System.Drawing.Size(674, 296);
            this.llboxCourse.SmoothScroll = true;
            this.llboxCourse.TabIndex = 28;
            this.llboxCourse.Text = "layeredListBox1";
            this.llboxCourse.Ulmul = true;
            this.llboxCourse.Value = 0D;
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
            this.lpnlAutoUp.TabIndex = 29;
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
            // layeredBaseControl1
            // 
            this.layeredBaseControl1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b4;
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
            this.layeredBaseControl1.Location = new System.Drawing.Point(38, 128);
            this.layeredBaseControl1.Name = "layeredBaseControl1";
            this.layeredBaseControl1.Size = new System.Drawing.Size(14, 14);
            this.layeredBaseControl1.TabIndex = 35;
            this.layeredBaseControl1.Text = "报修原因";
            // 
            // lblMsg
            // 
            this.lblMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblMsg.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblMsg.Borders.BottomWidth = 1;
            this.lblMsg.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblMsg.Borders.LeftWidth = 1;
            this.lblMsg.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblMsg.Borders.RightWidth = 1;
            this.lblMsg.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblMsg.Borders.TopWidth = 1;
            this.lblMsg.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblMsg.Canvas")));
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblMsg.HaloColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblMsg.HaloSize = 5;
            this.lblMsg.Location = new System.Drawing.Point(58, 163);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(183, 19);
            this.lblMsg.TabIndex = 34;
            this.lblMsg.Text = "请选择任课教师";
            this.lblMsg.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblMsg.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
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
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.HaloSize = 5;
            this.lblTitle.Location = new System.Drawing.Point(58, 120);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(311, 31);
            this.lblTitle.TabIndex = 36;
            this.lblTitle.Text = "第一节";
            this.lblTitle.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblTitle.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            // 
            // frmSelTeacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.layeredBaseControl1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.llboxCourse);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSelTeacher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择教师";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSelTeacher_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LayeredSkin.Controls.LayeredListBox llboxCourse;
        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl1;
        private LayeredSkin.Controls.LayeredLabel lblMsg;
        private LayeredSkin.Controls.LayeredLabel lblTitle;
    }
}
