/*
 * Asks for the school's default administrator password and, when it matches, closes itself and
 * calls the home form's ReInfo. The constructor builds the controls, then InitData reads the
 * administrator from the local SQLite database. The designer layout shows a "no administrator"
 * warning, and only a found administrator replaces it with a prompt that names that person.
 * lblSave_Click compares the typed password with the decrypted stored one, and does nothing while
 * AdminInfo is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.Forms;

namespace SYSAFEN
{
    /// <summary>
    /// 重新登记弹出窗口
    /// </summary>
    public class frmConfirm5:LayeredForm
    {
        /// <summary>
        /// Stays null when no default administrator exists or the lookup throws, and lblSave_Click
        /// then returns at once.
        /// </summary>
        VelnoRo.Model.AdminInfo AdminInfo;
        
        string TerminalInfoID = string.Empty;
        /// <summary>
        /// Home form whose ReInfo is called after a correct password; it is set once in the
        /// constructor.
        /// </summary>
        Forms.frmHome FrmMain;


        #region 初始化方法

        /// <summary>
        /// 初始化
        /// </summary>
        public frmConfirm5(Forms.frmHome myfrmMain, string termID)
        {
            TerminalInfoID = termID;
            this.FrmMain = myfrmMain;
            InitializeComponent();
            // Gives the close button a hand cursor; the designer code sets no cursor on it.
            lbtnClose.Cursor = Cursors.Hand;

            // Runs after InitializeComponent because it moves and relabels the controls created
            // there.
            InitData();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitData()
        {
            // These objects are created before the try block, so an exception thrown while making
            // them reaches the constructor's caller instead of the log.
            VelnoRo.LocalDB.SystemParam sysParam = new VelnoRo.LocalDB.SystemParam();
            VelnoRo.LocalDB.SQLiteHelper sqlHelper = new VelnoRo.LocalDB.SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqlHelper.GetSQLiteConnection();
            VelnoRo.LocalDB.IAdminInfoService adminInfoService = new VelnoRo.LocalDB.AdminInfoService();
            try
            {
                // Opened inside try so that an open or query failure is only logged; finally
                // closes the connection on every path.
                conn.Open();

                // A null result leaves the designer layout untouched: the warning text, the
                // warning icon and the hidden name and suffix labels.
                AdminInfo = adminInfoService.GetAdminByDefault(sqlHelper, conn);
                if (AdminInfo != null)
                {
                    // Reuses the warning label as the first part of the prompt, in black instead
                    // of the designer's blue warning colour.
                    lblTool1.Text = "请输入";
                    lblTool1.ForeColor = Color.Black;
                    // Lays the prompt out as one sentence: lblTool1 moves to the title's X,
                    // lblEmpName starts at lblTool1's right edge and lblTool2 at lblEmpName's. For
                    // example, with the title at X 23 and a 60-pixel lblTool1, the name starts at
                    // 83.
                    lblTool1.Location = new Point(lblTitle.Location.X, lblTool1.Location.Y);


                    lblEmpName.Text = AdminInfo.EmployeeName;
                    lblEmpName.Location = new Point(lblTool1.Location.X+lblTool1.Width,lblTool1.Location.Y);
                    lblTool2.Location = new Point(lblEmpName.Location.X + lblEmpName.Width, lblEmpName.Location.Y);

                    // The warning icon is visible by default and belongs to the no-administrator
                    // message, so it is hidden here.
                    picWarning.Visible = false;
                    lblEmpName.Visible = true;
                    lblTool2.Visible = true;

                    // Enables the confirm button and the password box and gives the box focus, so
                    // the user can type at once.
                    lblSave1.Enabled = true;
                    txtPassWord.Enabled = true;
                    txtPassWord.SelectionStart = 0;
                    txtPassWord.Select();
                }
                // The finally block still runs after this return and closes the connection.
                return;
            }
            catch (Exception ex)
            {
                // Only the message is logged. If the failure comes after the lookup, AdminInfo
                // stays set even though the layout may be only half changed.
                VelnoRo.CommonMethod.WriteLogErr(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
            }
        }

        #endregion
        #region 事件方法
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // Closes without calling ReInfo, so nothing on the home form changes.
            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSave_Click(object sender, EventArgs e)
        {
            // With no administrator loaded, a click shows no message and changes nothing.
            if (AdminInfo == null)
            {
                return;
            }

            // An empty box is refused only when a password is stored; with a blank stored value
            // the empty input goes on to the comparison below.
            if (txtPassWord.Text.Trim().Length == 0 && AdminInfo.PassWord.Trim().Length > 0)
            {
                Tools.StandardWarningMessage("请输入管理员密码！", "提示");
                return;
            }

            // If Decrypt throws, the error is only logged and pwd keeps this initial value for the
            // comparison below.
            string pwd = string.Empty;
            try
            {
                pwd = VelnoRo.CommonMethod.Decrypt(AdminInfo.PassWord);
            }
            catch (Exception ex)
            {
                VelnoRo.CommonMethod.WriteLogErr(ex.Message);
            }

            // The typed text is trimmed but the decrypted value is not, and the match is
            // case-sensitive.
            if (pwd != txtPassWord.Text.Trim())
            {
                Tools.StandardWarningMessage("密码有误，请重新输入！", "提示");
                return;
            }

            try
            {
                // The dialog closes before ReInfo runs, so if ReInfo throws, the failure is logged
                // and the error box appears after the dialog is already gone.
                this.Close();
                // Runs only after the password matched; the home form's ReInfo carries out the
                // re-registration.
                FrmMain.ReInfo();
            }
            catch (Exception ex)
            {
                VelnoRo.CommonMethod.WriteLogErr(ex.Message);
                Tools.StandardErrorMessage("重新设置失败，本次操作无效！", "错误");
            }
        }
        #endregion
        #region 设计器自动添加代码
        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container first, then lets the base form release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirm5));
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
            this.lblTitle.Size = new System.Drawing.Size(289, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "重新登记信息。此操作需要学校管理员授权。";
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
            this.lblEmpName.Text = "张三";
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
            this.lblSave1.TextShowMode = LayeredSkin.TextShowModes.Real;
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
            this.lbtnClose.TextShowMode = LayeredSkin.TextShowModes.Glow;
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
            // frmConfirm5
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SYSAFEN.Properties.Resources.n_b39;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.CaptionHeight = 40;
            this.CaptionOffset = new System.Drawing.Point(42, 6);
            this.CaptionShowMode = LayeredSkin.TextShowModes.Real;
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
            this.Name = "frmConfirm5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登记信息";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.picClose.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Holds the no-administrator warning by default; InitData turns it into the opening words
        /// of the prompt.
        /// </summary>
        private System.Windows.Forms.Label lblTool1;
        private System.Windows.Forms.Label lblTool2;
        /// <summary>
        /// Shows the administrator's EmployeeName. It stays hidden until an administrator is found,
        /// and the designer text is only a placeholder.
        /// </summary>
        private System.Windows.Forms.Label lblEmpName;
        /// <summary>
        /// Warning icon at the left of the warning text; InitData hides it once an administrator is
        /// found.
        /// </summary>
        private System.Windows.Forms.PictureBox picWarning;
        /// <summary>
        /// The confirm button; its Click is wired to lblSave_Click.
        /// </summary>
        private LayeredButton lblSave1;
        /// <summary>
        /// Panel that hosts lbtnClose in the top-right corner.
        /// </summary>
        private LayeredPanel picClose;
        private LayeredSkin.Controls.LayeredButton lbtnClose;
        private LayeredSkin.Controls.LayeredBaseControl lbcTxtCode;
        /// <summary>
        /// Password input, masked with '●'. lblSave_Click trims its text before comparing.
        /// </summary>
        private LayeredSkin.Controls.LayeredTextBox txtPassWord;

    }
}
