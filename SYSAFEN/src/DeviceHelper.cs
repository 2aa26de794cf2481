/*
 * Lists attached displays through the Win32 EnumDisplayDevices and EnumDisplaySettings calls,
 * returning each adapter's stored resolution, desktop position and primary flag as DeviceInfo
 * objects.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SYSAFEN
{
    /// <summary>
    /// 取设备的信息
    /// </summary>
    public class DeviceHelper
    {
        /// <summary>
        /// Win32 ENUM_REGISTRY_SETTINGS: reads the mode saved in the registry rather than the one
        /// currently in use.
        /// </summary>
        private static int ENUM_REGISTRY_SETTINGS = -2;

        /// <summary>
        /// 获取显示器的信息
        /// </summary>
        /// <returns></returns>
        public static List<DeviceInfo> GetDisplayInfo()
        {
            DeviceInfo device = null;
            uint i = 0;
            List<DeviceInfo> lsDeviceInfo = new List<DeviceInfo>();
            User32.DISPLAY_DEVICE dd = new User32.DISPLAY_DEVICE();
            // Win32 requires cb to hold the structure size before the call; the same structure is
            // reused for every index.
            dd.cb = Marshal.SizeOf(dd);

            while (User32.EnumDisplayDevices(null, i, ref dd, 0))
            {
                User32.DEVMODE lpDevMode = new User32.DEVMODE();
                lpDevMode.dmSize = (short)Marshal.SizeOf(lpDevMode);

                // Adapters with no stored mode, or with a zero width or height, are left out of
                // the list.
                if (User32.EnumDisplaySettings(dd.DeviceName, ENUM_REGISTRY_SETTINGS, ref lpDevMode) && (lpDevMode.dmPelsHeight > 0 && lpDevMode.dmPelsWidth > 0))
                {
                    device = new DeviceInfo();
                    device.DeviceName = dd.DeviceName;
                    device.Width = lpDevMode.dmPelsWidth;
                    device.Height = lpDevMode.dmPelsHeight;
                    device.X = (int)lpDevMode.dmPosition.x;
                    device.Y = (int)lpDevMode.dmPosition.y;


                    if ((dd.StateFlags & User32.DisplayDeviceStateFlags.PrimaryDevice) == User32.DisplayDeviceStateFlags.PrimaryDevice)
                    {
                        device.IsPrimary = true;
                    }
                    lsDeviceInfo.Add(device);
                }

                // The index advances for skipped adapters too; the loop ends when
                // EnumDisplayDevices reports no device at index i.
                i++;
            }
            return lsDeviceInfo;
        }
    }

    public class DeviceInfo
    {
        public bool IsPrimary { get; set; }

        public string DeviceName { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

    }
}
