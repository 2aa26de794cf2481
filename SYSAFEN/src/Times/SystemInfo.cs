/*
 * The machine's load as ClientInfoTimer stores it: CPU load (the processor performance counter),
 * physical and available memory in bytes (GlobalMemoryStatusEx; /proc/meminfo where kernel32 is
 * not there), CPU temperature (ACPI thermal zone through WMI, else /sys/class/thermal; 0 when
 * neither answers), the hard disk temperature (SMART attribute 194 through WMI; 0 where it can't be
 * read), the local fixed disks, and the network speed NetTimer last measured.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using VelnoRo.Model;

namespace SYSAFEN.Times
{
    public class SystemInfo
    {
        [StructLayout(LayoutKind.Sequential)]
        private class MEMORYSTATUSEX
        {
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            public ulong ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile, ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX buffer);

        public SystemInfo()
        {
            try
            {
                MEMORYSTATUSEX status = new MEMORYSTATUSEX();
                if (GlobalMemoryStatusEx(status))
                {
                    PhysicalMemory = (long)status.ullTotalPhys;
                    MemoryAvailable = (long)status.ullAvailPhys;
                    return;
                }
            }
            catch (Exception) { }
            ReadProcMeminfo();
        }

        /// <summary>物理内存（字节）</summary>
        public long PhysicalMemory { get; private set; }

        /// <summary>可用内存（字节）</summary>
        public long MemoryAvailable { get; private set; }

        /// <summary>CPU占用率（%），取两次采样之间的值</summary>
        public float CpuLoad
        {
            get
            {
                try
                {
                    using (PerformanceCounter counter = new PerformanceCounter("Processor", "% Processor Time", "_Total"))
                    {
                        counter.NextValue();
                        Thread.Sleep(500);
                        return counter.NextValue();
                    }
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>CPU温度（℃）</summary>
        public float CpuTemperature
        {
            get
            {
                try
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\WMI", "select CurrentTemperature from MSAcpi_ThermalZoneTemperature"))
                    {
                        foreach (ManagementObject o in searcher.Get())
                            return (float)(Convert.ToDouble(o["CurrentTemperature"]) / 10 - 273.15);
                    }
                }
                catch (Exception) { }
                try
                {
                    string zone = "/sys/class/thermal/thermal_zone0/temp";
                    if (File.Exists(zone))
                        return float.Parse(File.ReadAllText(zone).Trim()) / 1000;
                }
                catch (Exception) { }
                return 0;
            }
        }

        /// <summary>硬盘温度（℃）：WMI 的 SMART 数据中属性 194 的原始值；读不到时为 0</summary>
        public float HarddiskTemperature
        {
            get
            {
                try
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\WMI", "select VendorSpecific from MSStorageDriver_ATAPISmartData"))
                    {
                        foreach (ManagementObject o in searcher.Get())
                        {
                            // After two revision bytes, attributes of 12 bytes each: the id first, the raw value from byte 5.
                            byte[] data = (byte[])o["VendorSpecific"];
                            for (int i = 2; i + 12 <= data.Length; i += 12)
                                if (data[i] == 194)
                                    return data[i + 5];
                        }
                    }
                }
                catch (Exception) { }
                return 0;
            }
        }

        public double UploadSpeedKbps
        {
            get { return NetSpeed.UploadSpeedKbps; }
        }

        public double DownloadSpeedKbps
        {
            get { return NetSpeed.DownloadSpeedKbps; }
        }

        /// <summary>本地已就绪的固定磁盘</summary>
        public List<DiskInfo> GetLogicalDrives()
        {
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(d => new DiskInfo
            {
                name = d.Name,
                total_size = d.TotalSize / 1024 / 1024,
                free_size = d.AvailableFreeSpace / 1024 / 1024,
            }).ToList();
        }

        private void ReadProcMeminfo()
        {
            try
            {
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                {
                    string[] parts = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 2) continue;
                    if (parts[0] == "MemTotal") PhysicalMemory = long.Parse(parts[1]) * 1024;
                    else if (parts[0] == "MemAvailable") MemoryAvailable = long.Parse(parts[1]) * 1024;
                }
            }
            catch (Exception) { }
        }
    }
}
