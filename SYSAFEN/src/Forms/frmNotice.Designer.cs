namespace SYSAFEN.Forms
{
    partial class frmNotice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotice));
            this.lblMessage = new LayeredSkin.Controls.LayeredLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.layeredLabel1 = new LayeredSkin.Controls.LayeredLabel();
            this.lblCreater = new LayeredSkin.Controls.LayeredLabel();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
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
            this.lblMessage.Font = new System.Drawing.Font("宋体", 13F);
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblMessage.HaloSize = 1;
            this.lblMessage.Location = new System.Drawing.Point(20, 160);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(378, 186);
            this.lblMessage.TabIndex = 10;
            this.lblMessage.Text = "放学大扫除！！！！放学大扫除！！！！放学大扫除！！！！放学大扫除！！！！";
            this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);
            this.lblMessage.MouseEnter += new System.EventHandler(this.lblMessage_MouseEnter);
            this.lblMessage.MouseLeave += new System.EventHandler(this.lblMessage_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(392, 54);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "学校通知";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layeredLabel1
            // 
            this.layeredLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredLabel1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.BottomWidth = 1;
            this.layeredLabel1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.LeftWidth = 1;
            this.layeredLabel1.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.RightWidth = 1;
            this.layeredLabel1.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.TopWidth = 1;
            this.layeredLabel1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredLabel1.Canvas")));
            this.layeredLabel1.ForeColor = System.Drawing.Color.Gray;
            this.layeredLabel1.HaloSize = 5;
            this.layeredLabel1.Location = new System.Drawing.Point(20, 359);
            this.layeredLabel1.Name = "layeredLabel1";
            this.layeredLabel1.Size = new System.Drawing.Size(82, 23);
            this.layeredLabel1.TabIndex = 14;
            this.layeredLabel1.Text = "点击内容查看";
            // 
            // lblCreater
            // 
            this.lblCreater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblCreater.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblCreater.Borders.BottomWidth = 1;
            this.lblCreater.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblCreater.Borders.LeftWidth = 1;
            this.lblCreater.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblCreater.Borders.RightWidth = 1;
            this.lblCreater.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblCreater.Borders.TopWidth = 1;
            this.lblCreater.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblCreater.Canvas")));
            this.lblCreater.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCreater.ForeColor = System.Drawing.Color.Gray;
            this.lblCreater.HaloSize = 5;
            this.lblCreater.Location = new System.Drawing.Point(316, 358);
            this.lblCreater.Name = "lblCreater";
            this.lblCreater.Size = new System.Drawing.Size(82, 23);
            this.lblCreater.TabIndex = 15;
            this.lblCreater.Text = "陈华 宣";
            this.lblCreater.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.lbtnClose.Location = new System.Drawing.Point(378, 10);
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
            // frmNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b44;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.ClientSize = new System.Drawing.Size(416, 394);
            this.Controls.Add(this.lbtnClose);
            this.Controls.Add(this.lblCreater);
            this.Controls.Add(this.layeredLabel1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTitle);
            this.DrawIcon = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNotice";
            this.ShowInTaskbar = false;
            this.Text = "通知公告";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmNotice_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private LayeredSkin.Controls.LayeredLabel lblMessage;
        private System.Windows.Forms.Label lblTitle;
        private LayeredSkin.Controls.LayeredLabel layeredLabel1;
        private LayeredSkin.Controls.LayeredLabel lblCreater;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
    }
}
