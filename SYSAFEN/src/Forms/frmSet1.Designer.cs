namespace SYSAFEN.Forms
{
    partial class frmSet1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSet1));
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.txtSearch = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredBaseControl1 = new LayeredSkin.Controls.LayeredBaseControl();
            this.lbcZmSearch = new LayeredSkin.Controls.LayeredBaseControl();
            this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
            this.llboxSchool = new LayeredSkin.Controls.LayeredListBox();
            this.lbcClearS = new LayeredSkin.Controls.LayeredBaseControl();
            this.lblNoConnect = new LayeredSkin.Controls.LayeredLabel();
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
            // 
            // llboxSchool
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
            this.lbcClearS.Text = "报修原因";
            this.lbcClearS.Click += new System.EventHandler(this.lbcClearS_Click);
            // 
            // lblNoConnect
            // 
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
            this.lblNoConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblNoConnect.HaloSize = 5;
            this.lblNoConnect.Location = new System.Drawing.Point(181, 287);
            this.lblNoConnect.Name = "lblNoConnect";
            this.lblNoConnect.Size = new System.Drawing.Size(353, 50);
            this.lblNoConnect.TabIndex = 113;
            this.lblNoConnect.Text = "无法连接至服务器，请检查网络";
            this.lblNoConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoConnect.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblNoConnect.Visible = false;
            // 
            // frmSet1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_04;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.ClientSize = new System.Drawing.Size(715, 611);
            this.Controls.Add(this.lblNoConnect);
            this.Controls.Add(this.lbcClearS);
            this.Controls.Add(this.llboxSchool);
            this.Controls.Add(this.layeredBaseControl3);
            this.Controls.Add(this.lbcZmSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.layeredBaseControl1);
            this.Controls.Add(this.lpnlAutoUp);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSet1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择学校";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPosition_FormClosing);
            this.Load += new System.EventHandler(this.frmSet1_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredTextBox txtSearch;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl1;
        private LayeredSkin.Controls.LayeredBaseControl lbcZmSearch;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl3;
        private LayeredSkin.Controls.LayeredListBox llboxSchool;
        private LayeredSkin.Controls.LayeredBaseControl lbcClearS;
        private LayeredSkin.Controls.LayeredLabel lblNoConnect;
    }
}
