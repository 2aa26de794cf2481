/*
 * Stand-in for jallevik.MiniTool.User32, the outside library's user32.dll declarations: only the
 * window search, caption and message calls that BelreLix (OneKeyGhost, OneKeyGhost2) makes.
 * These are plain P/Invoke declarations, so on Windows they do the real work; under Mono there is
 * no user32, and every call throws DllNotFoundException or EntryPointNotFoundException.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace jallevik.MiniTool
{
    public static class User32
    {
        public const int WM_GETTEXT = 0x000D;
        public const int BM_CLICK = 0x00F5;

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, StringBuilder lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
