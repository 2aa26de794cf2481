/*
 * Shows a yes/no confirmation whose outcome the caller reads from DialogResult: the Yes button and
 * Alt+Y give OK, the No button and Alt+N give No, and the close button sets nothing. The
 * constructor fills in the message and optional hint after InitializeComponent creates the
 * controls.
 */
using System;
using System.Windows.Forms;

namespace SYSAFEN.Forms
{
    public partial class frmConfirm3 : LayeredSkin.Forms.LayeredForm
    {
        public frmConfirm3(int type, string message)
        {
            InitializeComponent();

            // Any type other than 1 leaves the hint hidden, as the designer created it.
            if (type == 1)
            {
                lblMsg2.Visible = true;
            }

            lbtnClose.Cursor = Cursors.Hand;

            btnYes.Cursor = Cursors.Hand;
            btnNo.Cursor = Cursors.Hand;
            lblMessage.Text = message;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Callers test for OK, not Yes, to detect confirmation.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 重写ProcessCmdKey 监听键盘的Alt事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Comparing the whole key value matches only exact Alt+Y, so Alt+Shift+Y fails.
            if (keyData == (Keys.Y | Keys.Alt))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (keyData == (Keys.N | Keys.Alt))
            {
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            // Returning false even after handling lets the key continue to normal processing.
            return false;
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // Under ShowDialog, closing without a set result gives Cancel, distinct from No.
            this.Close();
        }
    }
}
