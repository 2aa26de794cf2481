namespace SYSAFEN.Forms
{
    partial class frmConfirm3
    {
        private System.ComponentModel.IContainer components = null;

        private LayeredSkin.Controls.LayeredPanel picClose;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl3;
        private LayeredSkin.Controls.LayeredButton btnNo;
        private LayeredSkin.Controls.LayeredButton btnYes;
        private LayeredSkin.Controls.LayeredLabel lblMsg2;
        private LayeredSkin.Controls.LayeredLabel lblMessage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirm3));
            this.picClose = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
            this.btnNo = new LayeredSkin.Controls.LayeredButton();
            this.btnYes = new LayeredSkin.Controls.LayeredButton();
            this.lblMsg2 = new LayeredSkin.Controls.LayeredLabel();
            this.lblMessage = new LayeredSkin.Controls.LayeredLabel();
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Image;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            //
            // layeredBaseControl3
            //
            this.layeredBaseControl3.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b49;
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
            this.layeredBaseControl3.Location = new System.Drawing.Point(24, 60);
            this.layeredBaseControl3.Name = "layeredBaseControl3";
            this.layeredBaseControl3.Size = new System.Drawing.Size(30, 30);
            this.layeredBaseControl3.TabIndex = 115;
            this.layeredBaseControl3.Text = "报修原因";
            //
            // btnNo
            //
            this.btnNo.AdaptImage = true;
            this.btnNo.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b48;
            this.btnNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNo.BaseColor = System.Drawing.Color.Transparent;
            this.btnNo.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnNo.Borders.BottomWidth = 1;
            this.btnNo.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnNo.Borders.LeftWidth = 1;
            this.btnNo.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnNo.Borders.RightWidth = 1;
            this.btnNo.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnNo.Borders.TopWidth = 1;
            this.btnNo.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnNo.Canvas")));
            this.btnNo.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnNo.Font = new System.Drawing.Font("微软雅黑", 10);
            this.btnNo.ForeColor = System.Drawing.Color.White;
            this.btnNo.HaloColor = System.Drawing.Color.White;
            this.btnNo.HaloSize = 5;
            this.btnNo.HoverImage = global::SYSAFEN.Properties.Resources.n_b48_1;
            this.btnNo.IsPureColor = true;
            this.btnNo.Location = new System.Drawing.Point(175, 131);
            this.btnNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNo.Name = "btnNo";
            this.btnNo.NormalImage = global::SYSAFEN.Properties.Resources.n_b48;
            this.btnNo.PressedImage = global::SYSAFEN.Properties.Resources.n_b48_1;
            this.btnNo.Radius = 0;
            this.btnNo.ShowBorder = false;
            this.btnNo.Size = new System.Drawing.Size(80, 28);
            this.btnNo.TabIndex = 114;
            this.btnNo.Text = "否(N)";
            this.btnNo.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnNo.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnNo.TextShowMode = LayeredSkin.TextShowModes.Text;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            //
            // btnYes
            //
            this.btnYes.AdaptImage = true;
            this.btnYes.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b47;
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
            this.btnYes.Font = new System.Drawing.Font("微软雅黑", 10);
            this.btnYes.ForeColor = System.Drawing.Color.White;
            this.btnYes.HaloColor = System.Drawing.Color.White;
            this.btnYes.HaloSize = 5;
            this.btnYes.HoverImage = global::SYSAFEN.Properties.Resources.n_b47_1;
            this.btnYes.IsPureColor = true;
            this.btnYes.Location = new System.Drawing.Point(63, 131);
            this.btnYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnYes.Name = "btnYes";
            this.btnYes.NormalImage = global::SYSAFEN.Properties.Resources.n_b47;
            this.btnYes.PressedImage = global::SYSAFEN.Properties.Resources.n_b47_1;
            this.btnYes.Radius = 0;
            this.btnYes.ShowBorder = false;
            this.btnYes.Size = new System.Drawing.Size(80, 28);
            this.btnYes.TabIndex = 113;
            this.btnYes.Text = "是(Y)";
            this.btnYes.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnYes.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnYes.TextShowMode = LayeredSkin.TextShowModes.Text;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            //
            // lblMsg2
            //
            this.lblMsg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblMsg2.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lblMsg2.Borders.BottomWidth = 1;
            this.lblMsg2.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lblMsg2.Borders.LeftWidth = 1;
            this.lblMsg2.Borders.RightColor = System.Drawing.Color.Empty;
            this.lblMsg2.Borders.RightWidth = 1;
            this.lblMsg2.Borders.TopColor = System.Drawing.Color.Empty;
            this.lblMsg2.Borders.TopWidth = 1;
            this.lblMsg2.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lblMsg2.Canvas")));
            this.lblMsg2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblMsg2.ForeColor = System.Drawing.Color.Gray;
            this.lblMsg2.HaloSize = 4;
            this.lblMsg2.Location = new System.Drawing.Point(60, 104);
            this.lblMsg2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(195, 19);
            this.lblMsg2.TabIndex = 116;
            this.lblMsg2.Text = "安全软件拦截时，请允许操作";
            this.lblMsg2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblMsg2.Visible = false;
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
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 11);
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.HaloSize = 4;
            this.lblMessage.Location = new System.Drawing.Point(60, 60);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(233, 48);
            this.lblMessage.TabIndex = 112;
            this.lblMessage.Text = "您是否确定继续操作？";
            this.lblMessage.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            //
            // frmConfirm3
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b46;
            this.CaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.CaptionHeight = 40;
            this.CaptionOffset = new System.Drawing.Point(10, 2);
            this.CaptionShowMode = LayeredSkin.TextShowModes.Text;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.ClientSize = new System.Drawing.Size(318, 177);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.layeredBaseControl3);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picClose);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("微软雅黑", 9);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(15, 13, 16, 16);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmConfirm3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.TopMost = true;
            this.picClose.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
