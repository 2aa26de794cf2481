/*
 * Requires the school administrator's password before the terminal's setup is reset. The
 * constructor builds the controls, then calls InitData, which reads the default administrator from
 * the local SQLite database into AdminInfo and, when one exists, shows that name and lines up the
 * prompt labels. The save handler checks the typed password against the decrypted stored one, asks
 * for confirmation, closes this form and calls the home form's ReInitSet.
 */
using VelnoRo.LocalDB;
using VelnoRo.Model;
using System;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    public partial class frmSwitch : LayeredSkin.Forms.LayeredForm
    {
        /// <summary>
        /// Stays null when no administrator is found or the lookup throws, and the save handler
        /// then returns without doing anything.
        /// </summary>
        private AdminInfo AdminInfo = null;
        private frmHome FrmMain;
        private string TerminalInfoID;
        public frmSwitch(frmHome myfrmMain,string termID)
        {
            this.TerminalInfoID = termID;
            this.FrmMain = myfrmMain;
            InitializeComponent();
            this.lbtnClose.Cursor = Cursors.Hand;
            this.lbtnMin.Cursor = Cursors.Hand;
            // InitData must run after InitializeComponent, because it moves, fills and shows
            // labels that the designer code creates.
            InitData();
        }

        #region 初始化数据
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            new SystemParam();
            SQLiteHelper sqlhelp = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection sqlcon = sqlhelp.GetSQLiteConnection();
            IAdminInfoService iService = new AdminInfoService();
            try
            {
                sqlcon.Open();
                //查找管理员信息
                this.AdminInfo = iService.GetAdminByDefault(sqlhelp, sqlcon);
                if (this.AdminInfo != null)
                {
                    this.lblTool1.Text = "请输入";
                    this.lblTool1.ForeColor = System.Drawing.Color.Black;
                    this.lblTool1.Location = new System.Drawing.Point(this.lblTitle.Location.X, this.lblTool1.Location.Y);
                    this.lblEmpName.Text = this.AdminInfo.EmployeeName;
                    // Each label starts where the previous one ends, at its X plus its width, so a
                    // longer name pushes the password label further right; for example, if
                    // lblTool1 sits at X 136 and is 42 wide, the name starts at X 178.
                    this.lblEmpName.Location = new System.Drawing.Point(this.lblTool1.Location.X + lblTool1.Width, this.lblTool1.Location.Y);
                    this.lblTool2.Location = new System.Drawing.Point(this.lblEmpName.Location.X + lblEmpName.Width, lblEmpName.Location.Y);
                    this.picWarning.Visible = false;
                    this.lblEmpName.Visible = true;
                    this.lblTool2.Visible = true;
                    this.btnSave.Enabled = true;
                    this.txtPassWord.Enabled = true;
                    this.txtPassWord.SelectionStart = 0;
                    this.txtPassWord.Select();
                }
            }
            catch (Exception err)
            {
                // A database error is only logged, so the designer's warning text stays and
                // AdminInfo may remain null.
                VelnoRo.CommonMethod.WriteLogErr(err.Message);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        #endregion

        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 关闭本窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
      

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSave_Click(object sender, EventArgs e)
        {
            if (this.AdminInfo == null)
            {
                return;
            }

            // An empty entry passes this check only when the stored password is blank too, and
            // then goes on to the comparison below.
            if (this.txtPassWord.Text.Trim().Length==0 &&this.AdminInfo.PassWord.Trim().Length > 0)
            {
                Tools.StandardWarningMessage("请输入管理员密码！", "提示");
                return;
            }

            string pwd = string.Empty;
            // If decryption throws, pwd stays empty, so only a blank entry can match.
            try { pwd = VelnoRo.CommonMethod.Decrypt(this.AdminInfo.PassWord); }
            catch (Exception ex) { VelnoRo.CommonMethod.WriteLogErr(ex.Message); }

            if (pwd != this.txtPassWord.Text.Trim())
            {
                Tools.StandardWarningMessage("密码有误，请重新输入！", "提示");
                return;
            }

			if (!Tools.StandardConfirmMessage("您确定要重新设置吗?"))
			{
				return;
			}

            try
            {
                // An exception from closing or from ReInitSet is logged and reported, and the
                // reset counts as not done.
                this.Close();
                this.FrmMain.ReInitSet();
            }
            catch (Exception err)
            {
                VelnoRo.CommonMethod.WriteLogErr(err.Message);
				Tools.StandardErrorMessage("重新设置失败，本次操作无效！", "错误");
				return;
            }
        }
    }
}
