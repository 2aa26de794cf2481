namespace SYSAFEN.Forms
{
    partial class frmConfirm4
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirm4));
            this.picClose = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.lblMessage = new LayeredSkin.Controls.LayeredLabel();
            this.lbcType = new LayeredSkin.Controls.LayeredBaseControl();
            this.btnYes = new LayeredSkin.Controls.LayeredButton();
            this.picClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // picClose
            // 
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picClose.Borders.BottomColor = System.Drawing.Color.Empty;
            this.picClose.Borders.BottomWidth = 1;
            this.picClose.Borders.LeftColor = System.Drawing.Color.Empty;
            this.picClose.Borders.LeftWidth = 1;
            this.picClose.Borders.RightColor = System.Drawing.Color.Empty;
            this.picClose.Borders.RightWidth = 1;
            this.picClose.Borders.TopColor = System.Drawing.Color.Empty;
            this.picClose.Borders.TopWidth = 1;
            this.picClose.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("picClose.Canvas")));
            this.picClose.Controls.Add(this.lbtnClose);
            this.picClose.Location = new System.Drawing.Point(274, 3);
            this.picClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(34, 34);
            this.picClose.TabIndex = 111;
            this.picClose.Tag = "1";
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
            this.lbtnClose.Location = new System.Drawing.Point(4, 3);
            this.lbtnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            // lblMessage
            // 
            this.lblMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblMessage.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblMessage.Borders.BottomWidth = 1;
            this.lblMessage.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblMessage.Borders.LeftWidth = 1;
            this.lblMessage.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblMessage.Borders.RightWidth = 1;
            this.lblMessage.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblMessage.Borders.TopWidth = 1;
            this.lblMessage.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblMessage.Canvas")));
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.HaloSize = 4;
            this.lblMessage.Location = new System.Drawing.Point(75, 65);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(217, 60);
            this.lblMessage.TabIndex = 112;
            this.lblMessage.Text = "您是否确定继续操作？";
            this.lblMessage.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // 
            // lbcType
            // 
            this.lbcType.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b51;
            this.lbcType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbcType.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbcType.Borders.BottomWidth = 1;
            this.lbcType.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbcType.Borders.LeftWidth = 1;
            this.lbcType.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbcType.Borders.RightWidth = 1;
            this.lbcType.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbcType.Borders.TopWidth = 1;
            this.lbcType.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbcType.Canvas")));
            this.lbcType.Location = new System.Drawing.Point(34, 60);
            this.lbcType.Name = "lbcType";
            this.lbcType.Size = new System.Drawing.Size(30, 30);
            this.lbcType.TabIndex = 115;
            this.lbcType.Text = "报修原因";
            // 
            // btnYes
            // 
            this.btnYes.AdaptImage = true;
            this.btnYes.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b48;
            this.btnYes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnYes.BaseColor = System.Drawing.Color.Transparent;
            this.btnYes.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnYes.Borders.BottomWidth = 1;
            this.btnYes.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnYes.Borders.LeftWidth = 1;
            this.btnYes.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnYes.Borders.RightWidth = 1;
            this.btnYes.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnYes.Borders.TopWidth = 1;
            this.btnYes.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnYes.Canvas")));
            this.btnYes.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnYes.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnYes.ForeColor = System.Drawing.Color.White;
            this.btnYes.HaloColor = System.Drawing.Color.White;
            this.btnYes.HaloSize = 5;
            this.btnYes.HoverImage = global::SYSAFEN.Properties.Resources.n_b48_1;
            this.btnYes.IsPureColor = true;
            this.btnYes.Location = new System.Drawing.Point(119, 131);
            this.btnYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnYes.Name = "btnYes";
            this.btnYes.NormalImage = global::SYSAFEN.Properties.Resources.n_b48;
            this.btnYes.PressedImage = global::SYSAFEN.Properties.Resources.n_b48_1;
            this.btnYes.Radius = 0;
            this.btnYes.ShowBorder = false;
            this.btnYes.Size = new System.Drawing.Size(80, 28);
            this.btnYes.TabIndex = 116;
            this.btnYes.Text = "确 定";
            this.btnYes.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnYes.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnYes.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // frmConfirm4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b46;
            this.CaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.CaptionHeight = 40;
            this.CaptionOffset = new System.Drawing.Point(10, 2);
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.ClientSize = new System.Drawing.Size(318, 177);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lbcType);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picClose);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(15, 13, 16, 16);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmConfirm4";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.TopMost = true;
            this.picClose.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private LayeredSkin.Controls.LayeredPanel picClose;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredLabel lblMessage;
        private LayeredSkin.Controls.LayeredBaseControl lbcType;
        private LayeredSkin.Controls.LayeredButton btnYes;
    }
}
