/*
 * The client's standard message boxes, each a skinned dialog shown modally: a warning or an error
 * (frmConfirm4 with its title), a yes/no question (frmConfirm3; true only for Yes), the same with
 * the hint to allow the action in security software (StandardConfirmMessage1), and a success
 * notice that fades by itself (frmSuccess).
 */
using System.Windows.Forms;
using SYSAFEN.Forms;

namespace SYSAFEN
{
    public static class Tools
    {
        public static void StandardWarningMessage(string message, string title)
        {
            ShowMessage(1, message, title);
        }

        public static void StandardErrorMessage(string message, string title)
        {
            ShowMessage(2, message, title);
        }

        public static bool StandardConfirmMessage(string message)
        {
            return Confirm(0, message);
        }

        public static bool StandardConfirmMessage1(string message)
        {
            return Confirm(1, message);
        }

        public static void StandardSuccess(string message)
        {
            using (frmSuccess frm = new frmSuccess(message))
            {
                frm.ShowDialog();
            }
        }

        private static void ShowMessage(int type, string message, string title)
        {
            using (frmConfirm4 frm = new frmConfirm4(type, message))
            {
                frm.Text = title;
                frm.ShowDialog();
            }
        }

        private static bool Confirm(int type, string message)
        {
            using (frmConfirm3 frm = new frmConfirm3(type, message))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
