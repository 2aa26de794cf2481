/*
 * Stand-in for jallevik.MiniTool.ProcessManager, the outside library's process helper: only the
 * members its callers use. ProcessStart(fileName) (BelreLix) starts the program and returns at
 * once; a missing file throws (Win32Exception), as Process.Start does. ServiceInstall (the client's
 * ReceivieParam) registers a program as a Windows service with the system's sc.exe and starts it.
 */
using System.Diagnostics;

namespace jallevik.MiniTool
{
    public static class ProcessManager
    {
        public static Process ProcessStart(string fileName)
        {
            ProcessStartInfo info = new ProcessStartInfo(fileName);
            info.UseShellExecute = false;
            return Process.Start(info);
        }

        /// <summary>
        /// ProcessStart(fileName, arguments, runAsAdmin, waitForExit), as the client calls it (the
        /// service opener in HeartbeatTimer, the updater in UpgradeManager). On Windows runAsAdmin
        /// starts it through the shell's "runas" (the elevation prompt); elsewhere it is started
        /// directly. waitForExit returns only when the program has ended.
        /// </summary>
        public static Process ProcessStart(string fileName, string arguments, bool runAsAdmin, bool waitForExit)
        {
            ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
            info.UseShellExecute = runAsAdmin && System.Environment.OSVersion.Platform == System.PlatformID.Win32NT;
            if (info.UseShellExecute)
                info.Verb = "runas";
            Process process = Process.Start(info);
            if (waitForExit)
                process.WaitForExit();
            return process;
        }

        /// <summary>
        /// Creates the service serviceName for fileName (started automatically at boot) and starts
        /// it, waiting up to timeout milliseconds for each sc.exe call (0: until it ends). Returns
        /// sc.exe's exit code (-1 past the wait), 0 when both calls succeeded. Where there is no sc.exe (not Windows),
        /// Process.Start throws Win32Exception.
        /// </summary>
        public static int ServiceInstall(string fileName, string serviceName, int timeout)
        {
            int code = Sc("create \"" + serviceName + "\" binPath= \"" + fileName + "\" start= auto", timeout);
            return code != 0 ? code : Sc("start \"" + serviceName + "\"", timeout);
        }

        private static int Sc(string arguments, int timeout)
        {
            ProcessStartInfo info = new ProcessStartInfo("sc.exe", arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            using (Process p = Process.Start(info))
            {
                if (timeout > 0 && !p.WaitForExit(timeout)) return -1;
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
