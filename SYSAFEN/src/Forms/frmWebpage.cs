/*
 * Shows a caller-supplied web address in an embedded MiniBlink browser inside a skinned window.
 * The constructor only stores the address, and the Load handler passes it to the browser after the
 * designer has created the control. Two small buttons minimize or close the window.
 */
using VelnoRo.LocalDB;
using LayeredSkin.Forms;
using MiniBlinkPinvoke;
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    public partial class frmWebpage : LayeredForm
    {
        #region 对外属性

        public string WebUrl
        {
            get { return url; }
        }

        #endregion

        #region 私有属性
        string url = "";
        /// <summary>
        /// Static, so every instance shares it; each Load replaces it with the browser of the most
        /// recently loaded form.
        /// </summary>
        private static BlinkBrowser mb;
        #endregion

        #region 构造函数
        public frmWebpage(string url)
        {
            this.url = url;
            InitializeComponent();
        }

        private void frmWebpage_Load(object sender, EventArgs e)
        {
            lbtnClose.Cursor = Cursors.Hand;
            lbtnMin.Cursor = Cursors.Hand;
            
            // Navigation waits until Load because the browser control exists only after
            // InitializeComponent has run.
            wbb.Url = WebUrl;
            wbb.GlobalObjectJs = this;
            mb = wbb;
        }

        #endregion

        #region 按钮事件
        #region 右边三个按钮事件
        /// <summary>
        /// 最小化该窗体
        /// </summary>
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 关闭该窗体
        /// </summary>
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #endregion
    }
}
