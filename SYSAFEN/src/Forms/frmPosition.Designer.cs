using System;
namespace SYSAFEN.Forms {
    public partial class frmPosition {
        /// <summary>
        ///必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosition));
			this.llboxSchool = new LayeredSkin.Controls.LayeredListBox();
			this.txtSearch = new LayeredSkin.Controls.LayeredTextBox();
			this.lblMessage = new LayeredSkin.Controls.LayeredLabel();
			this.txtSchoolCode = new LayeredSkin.Controls.LayeredTextBox();
			this.lblSchooName = new System.Windows.Forms.Label();
			this.lpnlAutoUp = new LayeredSkin.Controls.LayeredPanel();
			this.lbtnMin = new LayeredSkin.Controls.LayeredButton();
			this.lbtnClose = new LayeredSkin.Controls.LayeredButton();
			this.layeredBaseControl1 = new LayeredSkin.Controls.LayeredBaseControl();
			this.layeredBaseControl3 = new LayeredSkin.Controls.LayeredBaseControl();
			this.lbtnNext = new LayeredSkin.Controls.LayeredButton();
			this.lbcTxtCode = new LayeredSkin.Controls.LayeredBaseControl();
			this.lblMsg = new System.Windows.Forms.Label();
			this.layeredBaseControl2 = new LayeredSkin.Controls.LayeredBaseControl();
			this.lblNoList = new System.Windows.Forms.Label();
			this.lpnlAutoUp.SuspendLayout();
			this.SuspendLayout();
			// 
			// llboxSchool
			// 
			this.llboxSchool.AutoFocus = false;
			this.llboxSchool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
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
			this.llboxSchool.ItemSize = new System.Drawing.Size(100, 100);
			this.llboxSchool.ListTop = 0;
			this.llboxSchool.Location = new System.Drawing.Point(54, 172);
			this.llboxSchool.Name = "llboxSchool";
			this.llboxSchool.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
			this.llboxSchool.RollSize = 30;
			this.llboxSchool.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
			this.llboxSchool.ScrollBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.llboxSchool.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(161)))), ((int)(((byte)(255)))));
			this.llboxSchool.ScrollBarWidth = 15;
			this.llboxSchool.ShowScrollBar = true;
			this.llboxSchool.Size = new System.Drawing.Size(248, 310);
			this.llboxSchool.SmoothScroll = true;
			this.llboxSchool.TabIndex = 7;
			this.llboxSchool.Text = "layeredListBox1";
			this.llboxSchool.Ulmul = false;
			this.llboxSchool.Value = 0D;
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
			this.txtSearch.Location = new System.Drawing.Point(56, 114);
			this.txtSearch.MaxLength = 50;
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(213, 25);
			this.txtSearch.TabIndex = 8;
			this.txtSearch.TransparencyKey = System.Drawing.Color.Empty;
			this.txtSearch.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.txtSearch.WaterFont = new System.Drawing.Font("微软雅黑", 11F);
			this.txtSearch.WaterText = "请搜索学校组织代码";
			this.txtSearch.WaterTextOffset = new System.Drawing.Point(0, 0);
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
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
			this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.lblMessage.HaloSize = 5;
			this.lblMessage.Location = new System.Drawing.Point(333, 361);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(359, 63);
			this.lblMessage.TabIndex = 9;
			this.lblMessage.Text = "您电脑系统时区不是北京标准时区，请修改时区，电脑重启后记得再检查时区是否正确！";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMessage.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.lblMessage.Visible = false;
			// 
			// txtSchoolCode
			// 
			this.txtSchoolCode.BackColor = System.Drawing.Color.White;
			this.txtSchoolCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.txtSchoolCode.Borders.BottomColor = System.Drawing.Color.Empty;
			this.txtSchoolCode.Borders.BottomWidth = 1;
			this.txtSchoolCode.Borders.LeftColor = System.Drawing.Color.Empty;
			this.txtSchoolCode.Borders.LeftWidth = 1;
			this.txtSchoolCode.Borders.RightColor = System.Drawing.Color.Empty;
			this.txtSchoolCode.Borders.RightWidth = 1;
			this.txtSchoolCode.Borders.TopColor = System.Drawing.Color.Empty;
			this.txtSchoolCode.Borders.TopWidth = 1;
			this.txtSchoolCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSchoolCode.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("txtSchoolCode.Canvas")));
			this.txtSchoolCode.Font = new System.Drawing.Font("微软雅黑", 13F);
			this.txtSchoolCode.ForeColor = System.Drawing.Color.Black;
			this.txtSchoolCode.Location = new System.Drawing.Point(438, 321);
			this.txtSchoolCode.MaxLength = 15;
			this.txtSchoolCode.Name = "txtSchoolCode";
			this.txtSchoolCode.Size = new System.Drawing.Size(120, 29);
			this.txtSchoolCode.TabIndex = 10;
			this.txtSchoolCode.TransparencyKey = System.Drawing.Color.Empty;
			this.txtSchoolCode.WaterColor = System.Drawing.Color.DarkGray;
			this.txtSchoolCode.WaterFont = new System.Drawing.Font("微软雅黑", 12F);
			this.txtSchoolCode.WaterText = "学校组织代码";
			this.txtSchoolCode.WaterTextOffset = new System.Drawing.Point(0, 0);
			// 
			// lblSchooName
			// 
			this.lblSchooName.BackColor = System.Drawing.Color.White;
			this.lblSchooName.Font = new System.Drawing.Font("微软雅黑", 17F);
			this.lblSchooName.Location = new System.Drawing.Point(326, 187);
			this.lblSchooName.Name = "lblSchooName";
			this.lblSchooName.Size = new System.Drawing.Size(366, 90);
			this.lblSchooName.TabIndex = 12;
			this.lblSchooName.Text = "请选择学校";
			this.lblSchooName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			this.lbtnMin.TextShowMode = LayeredSkin.TextShowModes.HaloText;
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
			this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.HaloText;
			this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
			// 
			// layeredBaseControl1
			// 
			this.layeredBaseControl1.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b9;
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
			this.layeredBaseControl1.Location = new System.Drawing.Point(40, 108);
			this.layeredBaseControl1.Name = "layeredBaseControl1";
			this.layeredBaseControl1.Size = new System.Drawing.Size(268, 32);
			this.layeredBaseControl1.TabIndex = 105;
			this.layeredBaseControl1.Text = "报修原因";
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
			this.layeredBaseControl3.Location = new System.Drawing.Point(33, 147);
			this.layeredBaseControl3.Name = "layeredBaseControl3";
			this.layeredBaseControl3.Size = new System.Drawing.Size(660, 130);
			this.layeredBaseControl3.TabIndex = 106;
			this.layeredBaseControl3.Text = "报修原因";
			// 
			// lbtnNext
			// 
			this.lbtnNext.AdaptImage = true;
			this.lbtnNext.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b13;
			this.lbtnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lbtnNext.BaseColor = System.Drawing.Color.Transparent;
			this.lbtnNext.Borders.BottomColor = System.Drawing.Color.Empty;
			this.lbtnNext.Borders.BottomWidth = 1;
			this.lbtnNext.Borders.LeftColor = System.Drawing.Color.Empty;
			this.lbtnNext.Borders.LeftWidth = 1;
			this.lbtnNext.Borders.RightColor = System.Drawing.Color.Empty;
			this.lbtnNext.Borders.RightWidth = 1;
			this.lbtnNext.Borders.TopColor = System.Drawing.Color.Empty;
			this.lbtnNext.Borders.TopWidth = 1;
			this.lbtnNext.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNext.Canvas")));
			this.lbtnNext.ControlState = LayeredSkin.Controls.ControlStates.Normal;
			this.lbtnNext.Font = new System.Drawing.Font("微软雅黑", 13F);
			this.lbtnNext.ForeColor = System.Drawing.Color.White;
			this.lbtnNext.HaloColor = System.Drawing.Color.White;
			this.lbtnNext.HaloSize = 5;
			this.lbtnNext.HoverImage = global::SYSAFEN.Properties.Resources.n_b14;
			this.lbtnNext.IsPureColor = true;
			this.lbtnNext.Location = new System.Drawing.Point(449, 440);
			this.lbtnNext.Name = "lbtnNext";
			this.lbtnNext.NormalImage = global::SYSAFEN.Properties.Resources.n_b13;
			this.lbtnNext.PressedImage = global::SYSAFEN.Properties.Resources.n_b14;
			this.lbtnNext.Radius = 0;
			this.lbtnNext.ShowBorder = false;
			this.lbtnNext.Size = new System.Drawing.Size(120, 40);
			this.lbtnNext.TabIndex = 107;
			this.lbtnNext.Text = "下一步";
			this.lbtnNext.TextLocationOffset = new System.Drawing.Point(0, 0);
			this.lbtnNext.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.lbtnNext.TextShowMode = LayeredSkin.TextShowModes.BorderText;
			this.lbtnNext.Click += new System.EventHandler(this.lbtnNext_Click);
			// 
			// lbcTxtCode
			// 
			this.lbcTxtCode.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b21;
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
			this.lbcTxtCode.Location = new System.Drawing.Point(432, 314);
			this.lbcTxtCode.Name = "lbcTxtCode";
			this.lbcTxtCode.Size = new System.Drawing.Size(154, 36);
			this.lbcTxtCode.TabIndex = 9;
			// 
			// lblMsg
			// 
			this.lblMsg.BackColor = System.Drawing.Color.Orange;
			this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.lblMsg.ForeColor = System.Drawing.Color.White;
			this.lblMsg.Location = new System.Drawing.Point(397, 147);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(228, 28);
			this.lblMsg.TabIndex = 108;
			this.lblMsg.Text = "班级已删除，需重新绑定";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// layeredBaseControl2
			// 
			this.layeredBaseControl2.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b45;
			this.layeredBaseControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.layeredBaseControl2.Borders.BottomColor = System.Drawing.Color.Empty;
			this.layeredBaseControl2.Borders.BottomWidth = 1;
			this.layeredBaseControl2.Borders.LeftColor = System.Drawing.Color.Empty;
			this.layeredBaseControl2.Borders.LeftWidth = 1;
			this.layeredBaseControl2.Borders.RightColor = System.Drawing.Color.Empty;
			this.layeredBaseControl2.Borders.RightWidth = 1;
			this.layeredBaseControl2.Borders.TopColor = System.Drawing.Color.Empty;
			this.layeredBaseControl2.Borders.TopWidth = 1;
			this.layeredBaseControl2.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredBaseControl2.Canvas")));
			this.layeredBaseControl2.Location = new System.Drawing.Point(50, 159);
			this.layeredBaseControl2.Name = "layeredBaseControl2";
			this.layeredBaseControl2.Size = new System.Drawing.Size(254, 338);
			this.layeredBaseControl2.TabIndex = 109;
			this.layeredBaseControl2.Text = "报修原因";
			// 
			// lblNoList
			// 
			this.lblNoList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			this.lblNoList.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.lblNoList.ForeColor = System.Drawing.Color.Silver;
			this.lblNoList.Location = new System.Drawing.Point(54, 300);
			this.lblNoList.Name = "lblNoList";
			this.lblNoList.Size = new System.Drawing.Size(248, 32);
			this.lblNoList.TabIndex = 110;
			this.lblNoList.Text = "没有找到学校";
			this.lblNoList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblNoList.Visible = false;
			// 
			// frmPosition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = global::SYSAFEN.Properties.Resources.bg_03;
			this.CaptionShowMode = LayeredSkin.TextShowModes.None;
			this.ClientSize = new System.Drawing.Size(714, 522);
			this.Controls.Add(this.lblNoList);
			this.Controls.Add(this.llboxSchool);
			this.Controls.Add(this.layeredBaseControl2);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.layeredBaseControl1);
			this.Controls.Add(this.lbtnNext);
			this.Controls.Add(this.lblSchooName);
			this.Controls.Add(this.lpnlAutoUp);
			this.Controls.Add(this.txtSchoolCode);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lbcTxtCode);
			this.Controls.Add(this.layeredBaseControl3);
			this.DrawIcon = false;
			this.EnableAnimation = false;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPosition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择学校";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPosition_FormClosing);
			this.Load += new System.EventHandler(this.frmPosition_Load);
			this.lpnlAutoUp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private LayeredSkin.Controls.LayeredListBox llboxSchool;
        private LayeredSkin.Controls.LayeredTextBox txtSearch;
        private LayeredSkin.Controls.LayeredLabel lblMessage;
        private LayeredSkin.Controls.LayeredTextBox txtSchoolCode;
        private System.Windows.Forms.Label lblSchooName;
        private LayeredSkin.Controls.LayeredPanel lpnlAutoUp;
        private LayeredSkin.Controls.LayeredButton lbtnMin;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl1;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl3;
        private LayeredSkin.Controls.LayeredButton lbtnNext;
        private LayeredSkin.Controls.LayeredBaseControl lbcTxtCode;
        private System.Windows.Forms.Label lblMsg;
        private LayeredSkin.Controls.LayeredBaseControl layeredBaseControl2;
        private System.Windows.Forms.Label lblNoList;
    }
}
