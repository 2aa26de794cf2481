/*
 * Opens the yes/no confirmation the way the screens do (Tools.StandardConfirmMessage, a modal
 * frmConfirm3) and answers it with its Yes button; needs an X display (Xvfb).
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SYSAFEN;
using SYSAFEN.Forms;
using Xunit;

public class ConfirmDialogTests
{
    [Fact]
    public void ConfirmationAnsweredWithYesReturnsTrue()
    {
        bool answer = false;
        string shown = null;
        Exception error = null;
        Thread ui = new Thread(() =>
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is frmConfirm3) || !f.Visible) continue;
                    timer.Stop();
                    shown = f.Controls.Find("lblMessage", true)[0].Text;
                    Control yes = f.Controls.Find("btnYes", true)[0];
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(yes, new object[] { EventArgs.Empty });
                    return;
                }
            };
            timer.Start();
            try { answer = Tools.StandardConfirmMessage("确定继续吗？"); }
            catch (Exception ex) { error = ex; }
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        Assert.True(ui.Join(60000), "the dialog was not answered");
        Assert.Null(error);
        Assert.Equal("确定继续吗？", shown);
        Assert.True(answer);
    }
}
