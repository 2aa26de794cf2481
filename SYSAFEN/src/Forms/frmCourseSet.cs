/*
 * Shows the school's timetable web page in an embedded browser and connects that page to a
 * scripting helper. On load the form queues a pool-thread task that builds the page address from
 * the configured server and the terminal's school, year, class-adjust and teacher IDs. That task
 * then switches back to the UI thread to set the browser's address and scripting object. The
 * minimize and close buttons act only on this window.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LayeredSkin.Forms;
using VelnoRo;
using System.Threading;
using SYSAFEN.Properties;
using VelnoRo.LocalDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using VelnoRo.ServerDB;
using VelnoRo.LocalDB.Services;

namespace SYSAFEN.Forms
{
    public partial class frmCourseSet : LayeredForm
    {       
        public frmCourseSet()
        {
            InitializeComponent();
        }

        private void frmCourseSet_Load(object sender, EventArgs e)
        {
            lbtnMin.Cursor = Cursors.Hand;
            lbtnClose.Cursor = Cursors.Hand;

            // The address is built on a pool thread, and the browser control is touched only later
            // through Invoke.
            ThreadPool.QueueUserWorkItem(new WaitCallback(InitWebBrowser));
        }
        private void InitWebBrowser(object obj)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AppConfigHelper.ServiceUrl);
            // An empty port or a port of "0" leaves the address without a port; any other value is
            // appended after a colon.
            if (!string.IsNullOrEmpty(AppConfigHelper.ServicePost) && AppConfigHelper.ServicePost != "0")
            {
                sb.Append(":");
                sb.Append(AppConfigHelper.ServicePost);
            }

            string employeeID = string.Empty;
            // The terminal's own employee ID is used first, and the attending class's employee ID
            // only when that one is null or empty.
            if (!string.IsNullOrEmpty(CurrentTerminalInfo.EmployeeID))
            {
                employeeID = CurrentTerminalInfo.EmployeeID;
            }
            else
            { 
                employeeID=CurrentTerminalInfo.AttendClassInfo.EmployeeID;
            }
            sb.AppendFormat("/Web/ClassRoomCourse?schoolid={0}&annualid={1}&classadjustid={2}&teacherid={3}",
                                    CurrentTerminalInfo.SchoolID, CurrentTerminalInfo.TerminalInfoExtend.AnnualID,
                                    CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID,employeeID);

            ObjectForScriptingHelper helper = new ObjectForScriptingHelper(this);
            // WebBrowser is a UI control, so it must be set on the form's own thread rather than
            // on this pool thread.
            this.Invoke(new Action(() =>
            {
                wbb.Url = new Uri(sb.ToString(), UriKind.Absolute);
                wbb.ObjectForScripting = helper;
            }));
           
        }
        private void lbtnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
