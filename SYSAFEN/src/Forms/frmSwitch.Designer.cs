namespace SYSAFEN.Forms
{
    partial class frmSwitch
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSwitch));
            this.lblTool1 = new System.Windows.Forms.Label();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblEmpName = new System.Windows.Forms.Label();
            this.lblTool2 = new System.Windows.Forms.Label();
            this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
            this.btnSave = new LayeredSkin.Controls.LayeredButton();
            this.layeredLabel2 = new LayeredSkin.Controls.LayeredLabel();
            this.txtPassWord = new LayeredSkin.Controls.LayeredTextBox();
            this.layeredBaseControl12 = new LayeredSkin.Controls.LayeredBaseControl();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.lpnlAutoUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTool1
            // 
            this.lblTool1.AutoSize = true;
            this.lblTool1.BackColor = System.Drawing.Color.Transparent;
            this.lblTool1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTool1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(159)))), ((int)(((byte)(214)))));
            this.lblTool1.Location = new System.Drawing.Point(159, 253);
            this.lblTool1.Name = "lblTool1";
            this.lblTool1.Size = new System.Drawing.Size(259, 14);
            this.lblTool1.TabIndex = 32;
            this.lblTool1.Text = "贵校还未安排管理员，请先设置管理员！";
            // 
            // picWarning
            // 
            this.picWarning.BackColor = System.Drawing.Color.Transparent;
            this.picWarning.Image = global::SYSAFEN.Properties.Resources.warning;
            this.picWarning.Location = new System.Drawing.Point(133, 249);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(20, 20);
            this.picWarning.TabIndex = 33;
            this.picWarning.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(136, 226);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(385, 14);
            this.lblTitle.TabIndex = 31;
            this.lblTitle.Text = "重新设置后，将取消班级绑定。此操作需要学校管理员授权。";
            // 
            // lblEmpName
            // 
            this.lblEmpName.AutoSize = true;
            this.lblEmpName.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmpName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(159)))), ((int)(((byte)(214)))));
            this.lblEmpName.Location = new System.Drawing.Point(431, 255);
            this.lblEmpName.Name = "lblEmpName";
            this.lblEmpName.Size = new System.Drawing.Size(49, 14);
            this.lblEmpName.TabIndex = 35;
            this.lblEmpName.Text = "王明";
            this.lblEmpName.Visible = false;
            // 
            // lblTool2
            // 
            this.lblTool2.AutoSize = true;
            this.lblTool2.BackColor = System.Drawing.Color.Transparent;
            this.lblTool2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTool2.ForeColor = System.Drawing.Color.Black;
            this.lblTool2.Location = new System.Drawing.Point(486, 255);
            this.lblTool2.Name = "lblTool2";
            this.lblTool2.Size = new System.Drawing.Size(91, 14);
            this.lblTool2.TabIndex = 34;
            this.lblTool2.Text = "老师的密码：";
            this.lblTool2.Visible = false;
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
            this.lpnlAutoUp.TabIndex = 36;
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
            this.layeredBaseControl3.Location = new System.Drawing.Point(23, 175);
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
            this.btnSave.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HaloColor = System.Drawing.Color.White;
            this.btnSave.HaloSize = 5;
            this.btnSave.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.IsPureColor = true;
            this.btnSave.Location = new System.Drawing.Point(296, 433);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.btnSave.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.btnSave.Radius = 0;
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "确   定";
            this.btnSave.TextLocationOffset = new System.Drawing.Point(0, 3);
            this.btnSave.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnSave.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnSave.Click += new System.EventHandler(this.lblSave_Click);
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
            this.layeredLabel2.Size = new System.Drawing.Size(128, 38);
            this.layeredLabel2.TabIndex = 42;
            this.layeredLabel2.Text = "重新选择";
            this.layeredLabel2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.layeredLabel2.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            // 
            // txtPassWord
            // 
            this.txtPassWord.BackColor = System.Drawing.Color.White;
            this.txtPassWord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtPassWord.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtPassWord.Borders.BottomWidth = 1;
            this.txtPassWord.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtPassWord.Borders.LeftWidth = 1;
            this.txtPassWord.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtPassWord.Borders.RightWidth = 1;
            this.txtPassWord.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtPassWord.Borders.TopWidth = 1;
            this.txtPassWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassWord.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtPassWord.Canvas")));
            this.txtPassWord.Font = new System.Drawing.Font("宋体", 11F);
            this.txtPassWord.ForeColor = System.Drawing.Color.Black;
            this.txtPassWord.Location = new System.Drawing.Point(248, 318);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Size = new System.Drawing.Size(232, 17);
            this.txtPassWord.TabIndex = 44;
            this.txtPassWord.TransparencyKey = System.Drawing.Color.Empty;
            this.txtPassWord.UseSystemPasswordChar = true;
            this.txtPassWord.WaterColor = System.Drawing.Color.White;
            this.txtPassWord.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPassWord.WaterText = "";
            this.txtPassWord.WaterTextOffset = new System.Drawing.Point(6, 4);
            // 
            // layeredBaseControl12
            // 
            this.layeredBaseControl12.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b21;
            this.layeredBaseControl12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredBaseControl12.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredBaseControl12.Borders.BottomWidth = 1;
            this.layeredBaseControl12.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredBaseControl12.Borders.LeftWidth = 1;
            this.layeredBaseControl12.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredBaseControl12.Borders.RightWidth = 1;
            this.layeredBaseControl12.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredBaseControl12.Borders.TopWidth = 1;
            this.layeredBaseControl12.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredBaseControl12.Canvas")));
            this.layeredBaseControl12.Location = new System.Drawing.Point(242, 309);
            this.layeredBaseControl12.Name = "layeredBaseControl12";
            this.layeredBaseControl12.Size = new System.Drawing.Size(246, 36);
            this.layeredBaseControl12.TabIndex = 43;
            this.layeredBaseControl12.Text = "报修原因";
            // 
            // frmSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.ClientSize = new System.Drawing.Size(714, 522);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.layeredBaseControl12);
            this.Controls.Add(this.layeredLabel2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lpnlAutoUp);
            this.Controls.Add(this.lblEmpName);
            this.Controls.Add(this.lblTool2);
            this.Controls.Add(this.lblTool1);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.layeredBaseControl3);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSwitch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重新设置";
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.lpnlAutoUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblTool1;
        private System.Windows.Forms.PictureBox picWarning;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblEmpName;
        private System.Windows.Forms.Label lblTool2;
        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl3;
        private LayeredSkin.Controls.LayeredButton btnSave;
        private LayeredSkin.Controls.LayeredLabel layeredLabel2;
        private LayeredSkin.Controls.LayeredTextBox txtPassWord;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl12;

    }
}
