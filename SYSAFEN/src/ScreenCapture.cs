/*
 * Grabs a bitmap of one display. When several displays are listed, CaptureScreen picks the
 * DeviceInfo whose bounds contain the mouse cursor. CaptureWindow then copies that rectangle from
 * the desktop window's device context through GDI into a managed Bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace SYSAFEN
{
    public class ScreenCapture
    {
        /// <summary>   
        /// 截取屏幕   
        /// </summary>    
        public static Bitmap CaptureScreen(List<DeviceInfo> lsInfo)
        {
            if (lsInfo.Count > 1)
            {
                //获取鼠标位置
                Point p = new Point(0, 0);
                User32.GetCursorPos(ref p);

                int i = 0;
                foreach (var n in lsInfo)
                {
                    //通过鼠标位置判断截取屏幕
                    if (p.X >= n.X && p.X < n.Width + n.X && p.Y >= n.Y && p.Y < n.Height + n.Y)
                    {
                        // Bounds include the left and top edges only. With displays at X 0 and X 1920,
                        // each 1920 wide, a cursor at X 2500 selects the second display, and one
                        // at exactly X 1920 also selects the second.
                        break;
                    }
                    i++;
                }
                if (i >= lsInfo.Count)
                {
                    i = 0;
                }
                return CaptureWindow(User32.GetDesktopWindow(), lsInfo[i].Width, lsInfo[i].Height, lsInfo[i].X, lsInfo[i].Y);

            }
            else
            {
                // With a single entry the cursor is not read; the list must hold at least one
                // item.
                return CaptureWindow(User32.GetDesktopWindow(), lsInfo[0].Width, lsInfo[0].Height, lsInfo[0].X, lsInfo[0].Y);
            }
        }

        /// <summary>   
        /// 指定窗口句柄截屏   
        /// </summary>   
        /// <param name="handle">指定窗口的句柄</param>     
        private static Bitmap CaptureWindow(IntPtr handle, int width, int height, int x, int y)
        {
            // 取得窗口整体大小
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            // 创建一个与该设备环境相兼容的设备环境
            IntPtr hdcDest = GDI32.CreateCompatibleDC(hdcSrc);
            // 创建一个与该设备环境相兼容的位图
            IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdcSrc, width, height);
            // 将新位图选入设备环境中
            IntPtr hOld = GDI32.SelectObject(hdcDest, hBitmap);
            // 复制指定源设备环境区域中的像素到目标设备环境中（SRCCOPY | CAPTUREBLT）
            GDI32.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, x, y, 0x40CC0020);
            // 释放
            GDI32.SelectObject(hdcDest, hOld); // 恢复之前的位图
            GDI32.DeleteDC(hdcDest); // 删除设备环境
            User32.ReleaseDC(handle, hdcSrc); // 释放设备环境
            // FromHbitmap builds a GDI+ copy, so the GDI bitmap can be deleted on the next line.
            // It was already deselected from the memory DC above.
            Bitmap bitmap = System.Drawing.Image.FromHbitmap(hBitmap);  // 从一个位图的句柄中创建位图          
            GDI32.DeleteObject(hBitmap); // 删除位图对象
            return bitmap;
        }
    }
}
