/*
 * Stand-in for jallevik.MiniTool.ProcessManager, the outside library's process helper: only
 * ProcessStart(fileName), the one member 003_BelreLix calls. It starts the program and returns at
 * once; a missing file throws (Win32Exception), as Process.Start does.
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
    }
}
