/*
 * The client's entry point: the command-line arguments first (ReceivieParam.AgrHandle, which may end
 * the process or set CommonAttribute.StartupType), then the Startup context on the UI thread.
 */
using SYSAFEN.Business;
using System;
using System.Windows.Forms;

namespace SYSAFEN
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
                new ReceivieParam().AgrHandle(args);
            Application.Run(new Startup(args));
        }
    }
}
