/*
 * Shows a message, then fades out and closes itself. The Load handler hands closeForm to a
 * thread-pool worker, which waits and then passes each opacity change back to the form's thread
 * through Invoke until the form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using VelnoRo;

namespace SYSAFEN.Forms
{
    public partial class frmSuccess : LayeredSkin.Forms.LayeredForm
    {
        /// <summary>
        /// 提示窗体
        /// </summary>
        /// <param name="msg"></param>
        public frmSuccess(string msg)
       {
            InitializeComponent();
            this.lblMessage.Text = msg;
        }

        private void frmSuccess_Load(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(closeForm));
        }

        private void closeForm(object param)
        {
            try
            {
                Thread.Sleep(1500);
                // Each step lowers opacity by 0.25 from its current value. Starting at 1.0, this
                // gives 0.75, 0.5, 0.25, then 0.0, which closes the form about 2.5 seconds (1500 +
                // 4 × 250 ms) after loading.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(250);
                    double opacity = this.Opacity - 0.25;
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(
                                   delegate
                                   {
                                       if (opacity <= 0.1)
                                           this.Close();
                                       else
                                           this.Opacity = opacity;
                                   }));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                try
                {
                    if (!this.IsDisposed && this.IsHandleCreated)
                        this.BeginInvoke(new Action(this.Close));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
