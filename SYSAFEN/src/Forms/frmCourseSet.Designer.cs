namespace SYSAFEN.Forms
{
    partial class frmCourseSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCourseSet));
            this.wbb = new System.Windows.Forms.WebBrowser();
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.lpnlAutoUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // wbb
            // 
            this.wbb.IsWebBrowserContextMenuEnabled = false;
            this.wbb.Location = new System.Drawing.Point(4, 90);
            this.wbb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbb.Name = "wbb";
            this.wbb.ScrollBarsEnabled = false;
            this.wbb.Size = new System.Drawing.Size(706, 420);
            this.wbb.TabIndex = 5;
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
            // frmCourseSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
            this.CaptionShowMode = LayeredSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.wbb);
            this.DrawIcon = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCourseSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "课程设置";
            this.Load += new System.EventHandler(this.frmCourseSet_Load);
            this.lpnlAutoUp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.WebBrowser wbb;
        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
    }
}
