/*
 * Asks whether to unbind the other device already bound to the chosen classroom (category 0) or
 * teacher (category 1) of a school, on the yes/no dialog frmConfirm3. Yes removes that binding on
 * the server; the dialog ends with OK only when the server removed it, else it reports the failure
 * and ends with Cancel.
 */
using System.Windows.Forms;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN.Forms
{
    public class frmConfirm : frmConfirm3
    {
        private readonly string schoolID, employeeID, classRoomID;
        private readonly int category;

        public frmConfirm(string schoolID, int category, string employeeID, string classRoomID)
            : base(0, category == 0 ? "该教室已绑定其他设备，确定解除绑定吗？" : "该教师已绑定其他设备，确定解除绑定吗？")
        {
            this.schoolID = schoolID;
            this.category = category;
            this.employeeID = employeeID;
            this.classRoomID = classRoomID;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && new TerminalService(null).DeleteTerminalInfo(schoolID, category, classRoomID, employeeID) != 1)
            {
                Tools.StandardErrorMessage("解除绑定失败，请稍后重试！", "错误");
                DialogResult = DialogResult.Cancel;
            }
            base.OnFormClosing(e);
        }
    }
}
