/*
 * Asks for the default administrator's password before the main window is re-set. On construction
 * it loads that administrator from the local SQLite database and, if one exists, rewrites the
 * prompt to name them and enables password entry. The confirm button compares the trimmed input
 * with the decrypted stored password, and only on a match closes the dialog and calls the main
 * window's ReInitSet. Failures are logged, and the user sees a warning or error box.
 */
using SYSAFEN.Forms;
using LayeredSkin.Forms;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace SYSAFEN
{
    /// <summary>
    /// 重新设置二级窗体
    /// </summary>
    public partial class frmConfirm2 : LayeredForm
    {
       //数据模型
        private VelnoRo.Model.AdminInfo AdminInfo;

        //主窗体实例
        private frmHome FrmMain;

        //终端信息ID
        private string TerminalInfoID;
   
        public frmConfirm2(frmHome myfrmMain, string termID)
        {
            TerminalInfoID = termID;
            FrmMain = myfrmMain;
            InitializeComponent();
            lbtnClose.Cursor = Cursors.Hand;

            // Must run after InitializeComponent because it rewrites the designer's labels,
            // positions and enabled states.
            InitData();
        }

     
    
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            VelnoRo.LocalDB.SystemParam SP = new VelnoRo.LocalDB.SystemParam();
            VelnoRo.LocalDB.SQLiteHelper SqlHelper = new VelnoRo.LocalDB.SQLiteHelper();
            SQLiteConnection Conn = SqlHelper.GetSQLiteConnection();
            VelnoRo.LocalDB.IAdminInfoService service = new VelnoRo.LocalDB.AdminInfoService();
            try
            {
                Conn.Open();
                AdminInfo = service.GetAdminByDefault(SqlHelper, Conn);
                // With no administrator, lblTool1 keeps its designer text, which lblSave_Click
                // later shows as the warning.
                if (AdminInfo != null)
                {
                    lblTool1.Text = "请输入";
                    lblTool1.ForeColor = Color.Black;
                    // Chains the three labels left to right, each starting at the previous one's X
                    // plus its auto-sized width, so the prompt reads as one line beginning at the
                    // title's left edge.
                    lblTool1.Location = new Point(lblTitle.Location.X, lblTool1.Location.Y);
                    lblEmpName.Text = AdminInfo.EmployeeName;
                    lblEmpName.Location = new Point(lblTool1.Location.X + lblTool1.Width, lblTool1.Location.Y);
                    lblTool2.Location = new Point(lblEmpName.Location.X + lblEmpName.Width, lblEmpName.Location.Y);
                    picWarning.Visible = false;
                    lblEmpName.Visible = true;
                    lblTool2.Visible = true;
                    lblSave1.Enabled = true;
                    txtPassWord.Enabled = true;
                    txtPassWord.SelectionStart = 0;
                    txtPassWord.Select();
                }
            
            }
            catch (Exception ex)
            {
                VelnoRo.CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                // Runs whether Open, the query or the layout step failed, so the connection is
                // closed on every path.
                Conn.Close();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 重新设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSave_Click(object sender, EventArgs e)
        {
                if (AdminInfo == null)
                {
                    // Shows the no-administrator message already held in lblTool1.
                    Tools.StandardWarningMessage(lblTool1.Text, "提示");
                    return;
                }
                // Empty input passes this check only when the stored password is blank after
                // trimming; it must still match at the comparison below.
                if (txtPassWord.Text.Trim().Length == 0&& AdminInfo.PassWord.Trim().Length>0)
                {
                    Tools.StandardWarningMessage("请输入管理员密码！","提示");
                    return;
                }
                string psd = string.Empty;
                try
                {
                    // If decryption throws, psd stays empty, so only empty input can then match.
                    psd = VelnoRo.CommonMethod.Decrypt(AdminInfo.PassWord);
                }catch (Exception ex)
                {
                    VelnoRo.CommonMethod.WriteLogErr(ex.Message);
                }
                if (psd != txtPassWord.Text.Trim())
                {
                    Tools.StandardWarningMessage("密码有误，请重新输入！", "提示");
                    return;
                }

                try
                {
                    // The dialog is closed before ReInitSet runs, so a failure there is reported
                    // after the dialog is gone.
                    this.Close();
                    FrmMain.ReInitSet();
                   
                }
                catch (Exception ex)
                {
                    VelnoRo.CommonMethod.WriteLogErr(ex.Message);
                    Tools.StandardErrorMessage("重新设置失败，本次操作无效！", "错误");
                }
        }
    }
}
