namespace SYSAFEN.Forms
{
    partial class frmSuccess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSuccess));
            this.lblMessage = new LayeredSkin.Controls.LayeredLabel();
            this.lbcType = new LayeredSkin.Controls.LayeredBaseControl();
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
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.HaloSize = 4;
            this.lblMessage.Location = new System.Drawing.Point(12, 90);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(266, 30);
            this.lblMessage.TabIndex = 112;
            this.lblMessage.Text = "绑定成功";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMessage.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // 
            // lbcType
            // 
            this.lbcType.BackgroundImage = global::SYSAFEN.Properties.Resources.success;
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
            this.lbcType.Location = new System.Drawing.Point(125, 32);
            this.lbcType.Name = "lbcType";
            this.lbcType.Size = new System.Drawing.Size(40, 40);
            this.lbcType.TabIndex = 116;
            this.lbcType.Text = "报修原因";
            // 
            // frmSuccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.autoForm;
            this.CaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.CaptionHeight = 40;
            this.CaptionOffset = new System.Drawing.Point(10, 2);
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.ClientSize = new System.Drawing.Size(290, 146);
            this.Controls.Add(this.lbcType);
            this.Controls.Add(this.lblMessage);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(15, 13, 16, 16);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSuccess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSuccess_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private LayeredSkin.Controls.LayeredLabel lblMessage;
        private LayeredSkin.Controls.LayeredBaseControl lbcType;

    }
}
