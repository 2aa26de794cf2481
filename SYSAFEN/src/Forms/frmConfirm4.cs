/*
 * Confirmation dialog that shows a warning or information icon with a message. Only the confirm
 * button sets DialogResult.OK before closing, so a caller can tell confirming apart from
 * dismissing.
 */
using System;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    public partial class frmConfirm4 : LayeredSkin.Forms.LayeredForm
    {
        /// <summary>
        /// 提示窗体
        /// </summary>
        /// <param name="type">1,警告 2，信息</param>
        /// <param name="message">显示信息</param>
        public frmConfirm4(int type, string message)
        {
            InitializeComponent();
            // Only type 1 selects the warning icon; 2 and any other value show the information
            // icon.
            if (type == 1)
            {
                this.lbcType.BackgroundImage = SYSAFEN.Properties.Resources.n_b50;
            }
            else
            {
                this.lbcType.BackgroundImage = SYSAFEN.Properties.Resources.n_b51;
            }
            this.lbtnClose.Cursor = Cursors.Hand;
            this.btnYes.Cursor = Cursors.Hand;
            this.lblMessage.Text = message;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
