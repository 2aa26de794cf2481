namespace SYSAFEN
{
    partial class frmConfirm2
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
     
        #region Windows Form Designer generated code
       
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirm2));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTool1 = new System.Windows.Forms.Label();
            this.lblTool2 = new System.Windows.Forms.Label();
            this.lblEmpName = new System.Windows.Forms.Label();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.lblSave1 = new LayeredSkin.Controls.LayeredButton();
            this.picClose = new LayeredSkin.Controls.LayeredPanel();
            this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
            this.lbcTxtCode = new LayeredSkin.Controls.LayeredBaseControl();
            this.txtPassWord = new LayeredSkin.Controls.LayeredTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.picClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(23, 62);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(387, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "重新设置后，将取消班级绑定。此操作需要学校管理员授权。";
            // 
            // lblTool1
            // 
            this.lblTool1.AutoSize = true;
            this.lblTool1.BackColor = System.Drawing.Color.Transparent;
            this.lblTool1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTool1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(159)))), ((int)(((byte)(214)))));
            this.lblTool1.Location = new System.Drawing.Point(56, 92);
            this.lblTool1.Name = "lblTool1";
            this.lblTool1.Size = new System.Drawing.Size(261, 20);
            this.lblTool1.TabIndex = 8;
            this.lblTool1.Text = "贵校还未安排管理员，请先设置管理员！";
            // 
            // lblTool2
            // 
            this.lblTool2.AutoSize = true;
            this.lblTool2.BackColor = System.Drawing.Color.Transparent;
            this.lblTool2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTool2.ForeColor = System.Drawing.Color.Black;
            this.lblTool2.Location = new System.Drawing.Point(137, 92);
            this.lblTool2.Name = "lblTool2";
            this.lblTool2.Size = new System.Drawing.Size(93, 20);
            this.lblTool2.TabIndex = 9;
            this.lblTool2.Text = "老师的密码：";
            this.lblTool2.Visible = false;
            // 
            // lblEmpName
            // 
            this.lblEmpName.AutoSize = true;
            this.lblEmpName.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblEmpName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(159)))), ((int)(((byte)(214)))));
            this.lblEmpName.Location = new System.Drawing.Point(82, 92);
            this.lblEmpName.Name = "lblEmpName";
            this.lblEmpName.Size = new System.Drawing.Size(51, 20);
            this.lblEmpName.TabIndex = 10;
            this.lblEmpName.Text = "王小明";
            this.lblEmpName.Visible = false;
            // 
            // picWarning
            // 
            this.picWarning.BackColor = System.Drawing.Color.Transparent;
            this.picWarning.Image = global::SYSAFEN.Properties.Resources.warning;
            this.picWarning.Location = new System.Drawing.Point(30, 89);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(20, 20);
            this.picWarning.TabIndex = 12;
            this.picWarning.TabStop = false;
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
            this.lblSave1.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lblSave1.ForeColor = System.Drawing.Color.White;
            this.lblSave1.HaloColor = System.Drawing.Color.White;
            this.lblSave1.HaloSize = 5;
            this.lblSave1.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.lblSave1.IsPureColor = true;
            this.lblSave1.Location = new System.Drawing.Point(148, 181);
            this.lblSave1.Name = "lblSave1";
            this.lblSave1.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
            this.lblSave1.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
            this.lblSave1.Radius = 0;
            this.lblSave1.ShowBorder = false;
            this.lblSave1.Size = new System.Drawing.Size(120, 40);
            this.lblSave1.TabIndex = 108;
            this.lblSave1.Text = "确  定";
            this.lblSave1.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.lblSave1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.lblSave1.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.lblSave1.Click += new System.EventHandler(this.lblSave_Click);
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
            this.picClose.TabIndex = 109;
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Drawing;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // lbcTxtCode
            // 
            this.lbcTxtCode.BackgroundImage = global::SYSAFEN.Properties.Resources.jx1;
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
            this.lbcTxtCode.Location = new System.Drawing.Point(85, 136);
            this.lbcTxtCode.Name = "lbcTxtCode";
            this.lbcTxtCode.Size = new System.Drawing.Size(248, 26);
            this.lbcTxtCode.TabIndex = 110;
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
            this.txtPassWord.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.txtPassWord.ForeColor = System.Drawing.Color.DimGray;
            this.txtPassWord.Location = new System.Drawing.Point(86, 137);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '●';
            this.txtPassWord.Size = new System.Drawing.Size(243, 23);
            this.txtPassWord.TabIndex = 111;
            this.txtPassWord.TransparencyKey = System.Drawing.Color.Empty;
            this.txtPassWord.WaterColor = System.Drawing.Color.DarkGray;
            this.txtPassWord.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txtPassWord.WaterText = "";
            this.txtPassWord.WaterTextOffset = new System.Drawing.Point(0, 1);
            // 
            // frmConfirm2
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b39;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.CaptionHeight = 40;
            this.CaptionOffset = new System.Drawing.Point(42, 6);
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.ClientSize = new System.Drawing.Size(416, 244);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.lblSave1);
            this.Controls.Add(this.lblTool1);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.lblEmpName);
            this.Controls.Add(this.lblTool2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lbcTxtCode);
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(22, 13, 16, 16);
            this.Name = "frmConfirm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重新设置";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.picClose.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTool1;
        private System.Windows.Forms.Label lblTool2;
        private System.Windows.Forms.Label lblEmpName;
        private System.Windows.Forms.PictureBox picWarning;
        private LayeredSkin.Controls.LayeredButton lblSave1;
        private LayeredSkin.Controls.LayeredPanel picClose;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl lbcTxtCode;
        private LayeredSkin.Controls.LayeredTextBox txtPassWord;
    }
}
