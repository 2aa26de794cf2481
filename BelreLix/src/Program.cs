/*
 * Picks the run mode from the first command-line argument. With no argument, the process is handed
 * to the service control manager. "i" installs the service and exits, and "u" uninstalls it and
 * exits. "sysafen_only_start" calls LoadData directly, outside the service host.
 */
using System;
using System.ServiceProcess;

namespace BelreLix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main(string[] arguments)
        {
            // An unrecognised argument matches no branch, so Main returns and the process ends
            // without doing anything.
            if (arguments.Length == 0)
            {
                ServiceBase.Run(new SYSAFENService());
            }
            else if (arguments.Length != 0 && arguments[0] == "i")
            {
                SYSAFENService.ServiceInstall();
                //退出
                Environment.Exit(0);
            }
            else if (arguments.Length != 0 && arguments[0] == "u")
            {
                SYSAFENService.ServiceUninstall();
                //退出
                Environment.Exit(0);
            }
            else if (arguments.Length != 0 && arguments[0] == "sysafen_only_start")
            {
                SYSAFENService sysafenService = new SYSAFENService();
                sysafenService.LoadData();
            }
        }
    }
}
