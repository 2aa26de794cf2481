namespace SYSAFEN.Forms
{
    partial class frmError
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmError));
            this.lblMessage = new LayeredSkin.Controls.LayeredLabel();
            this.lblSave1 = new LayeredSkin.Controls.LayeredButton();
            this.picClose = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.picClose.SuspendLayout();
            this.SuspendLayout();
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
            this.lblMessage.Font = new System.Drawing.Font("华文楷体", 16F);
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMessage.HaloSize = 4;
            this.lblMessage.Location = new System.Drawing.Point(27, 65);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(377, 95);
            this.lblMessage.TabIndex = 35;
            this.lblMessage.Text = "您的客户端可能已经被杀毒软件或操作系统禁用了某些功能，建议联系管理员或重新安装";
            this.lblMessage.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // 
            // lblSave1
            // 
            this.lblSave1.AdaptImage = true;
            this.lblSave1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.lblSave1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblSave1.BaseColor = System.Drawing.Color.Transparent;
            this.lblSave1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblSave1.Borders.BottomWidth = 1;
            this.lblSave1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblSave1.Borders.LeftWidth = 1;
            this.lblSave1.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblSave1.Borders.RightWidth = 1;
            this.lblSave1.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblSave1.Borders.TopWidth = 1;
            this.lblSave1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblSave1.Canvas")));
            this.lblSave1.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.lblSave1.ForeColor = System.Drawing.Color.White;
            this.lblSave1.HaloColor = System.Drawing.Color.White;
            this.lblSave1.HaloSize = 5;
            this.lblSave1.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.lblSave1.IsPureColor = true;
            this.lblSave1.Location = new System.Drawing.Point(147, 181);
            this.lblSave1.Name = "lblSave1";
            this.lblSave1.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.lblSave1.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.lblSave1.Radius = 0;
            this.lblSave1.ShowBorder = false;
            this.lblSave1.Size = new System.Drawing.Size(120, 40);
            this.lblSave1.TabIndex = 109;
            this.lblSave1.Text = "知道了";
            this.lblSave1.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lblSave1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.lblSave1.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.lblSave1.Click += new System.EventHandler(this.lblSave1_Click);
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
            this.picClose.Location = new System.Drawing.Point(365, 4);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(43, 35);
            this.picClose.TabIndex = 110;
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
            this.lbtnClose.Location = new System.Drawing.Point(9, 3);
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
            this.lbtnClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // frmError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b39;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.CaptionHeight = 40;
            this.CaptionOffset = new System.Drawing.Point(42, 6);
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.ClientSize = new System.Drawing.Size(416, 244);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.lblSave1);
            this.Controls.Add(this.lblMessage);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(15, 11, 16, 16);
            this.Name = "frmError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小助教提示";
            this.picClose.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LayeredSkin.Controls.LayeredLabel lblMessage;
        private LayeredSkin.Controls.LayeredButton lblSave1;
        private LayeredSkin.Controls.LayeredPanel picClose;
        private LayeredSkin.Controls.LayeredButton lbtnClose;

    }
}
