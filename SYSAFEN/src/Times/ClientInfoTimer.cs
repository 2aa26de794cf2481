/*
 * Three independent timers sample the machine and keep state shared through static classes.
 * ClientInfoTimer stores a load snapshot in SQLite every minute and prunes old rows. NetTimer
 * updates NetSpeed every second, and those speeds are later read into the snapshot. SystemTimer
 * advances DateConvert.SysDate by its interval on each tick, so the program keeps its own clock.
 */
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.LocalDB.Services;
using VelnoRo.Model;
using System;
using System.Timers;

namespace SYSAFEN.Times
{
    /// <summary>
    /// 电脑运行状况定时器
    /// </summary>
    public class ClientInfoTimer
    {
        Timer clientInfoTimer;
        private object clientInfoTimerLock = new object();

        public void Start()
        {
            clientInfoTimer = new Timer();
            clientInfoTimer.Elapsed += new ElapsedEventHandler(clientInfoTimer_Elapsed);
            // Fires every 60 seconds.
            clientInfoTimer.Interval = 1000 * 60;//间隔时间，单位为毫秒
            clientInfoTimer.Enabled = true;
            GC.KeepAlive(clientInfoTimer);
        }

        public void Stop()
        {
            if (clientInfoTimer != null)
            {
                clientInfoTimer.Enabled = false;
                clientInfoTimer.Elapsed -= new ElapsedEventHandler(clientInfoTimer_Elapsed);
                clientInfoTimer.Close();
                clientInfoTimer = null;
            }
        }

        /// <summary>
        /// No lock is taken here and the connection is handed to the service unopened.
        /// </summary>
        private void clientInfoTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            IClientInfoService service = new ClientInfoService();

            //系统信息
            SystemInfo systemInfo = new SystemInfo();

            var SQLite = new SQLiteHelper();
            var connection = SQLite.GetSQLiteConnection();
            ClientInfo model = new ClientInfo();
            model.CpuLoad = systemInfo.CpuLoad;
            model.CpuTemperature = systemInfo.CpuTemperature;
            // Used memory as a percentage rounded to two decimals: with 8000 physical and 2000
            // available, 6000/8000 = 0.75, which becomes 75.
            model.MemoryLoad = Math.Round((systemInfo.PhysicalMemory - systemInfo.MemoryAvailable) * 1.0 / systemInfo.PhysicalMemory, 4) * 100;
            model.HarddiskInfo = systemInfo.GetLogicalDrives().ToJSON();
            model.HarddiskTemperature = systemInfo.HarddiskTemperature;
            // Both speeds come from the values NetTimer last stored in NetSpeed.
            model.UploadSpeed = systemInfo.UploadSpeedKbps;
            model.DownloadSpeed = systemInfo.DownloadSpeedKbps;
            service.Add(SQLite, connection, model);

            service.GetLastTwoInfo(SQLite, connection);

            //只保留一小时记录
            service.DeleteOneHour(SQLite, connection);
        }
    }

    /// <summary>
    /// 记录网络数据，用来计算net封包的速度
    /// </summary>
    public class NetTimer
    {
        /// <summary>
        /// The interface list is read once when the object is created, so adapters added later are
        /// not counted.
        /// </summary>
        System.Net.NetworkInformation.NetworkInterface[] group = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

        Timer netTimer;
        private object netTimerLock = new object();

        public void Start()
        {
            netTimer = new Timer();
            netTimer.Elapsed += new ElapsedEventHandler(NetTimer_Elapsed);
            // The 1-second interval lets the byte difference between ticks serve directly as a
            // per-second rate.
            netTimer.Interval = 1000;//间隔时间，单位为毫秒
            netTimer.Enabled = true;
            GC.KeepAlive(netTimer);
        }

        public void Stop()
        {
            if (netTimer != null)
            {
                netTimer.Enabled = false;
                netTimer.Elapsed -= new ElapsedEventHandler(NetTimer_Elapsed);
                netTimer.Close();
                netTimer = null;
            }
        }

        private void NetTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (netTimerLock)
            {
                long received = 0;long sent = 0;
                foreach (var item in group)
                {
                    // Counters are summed over every interface to give one machine-wide total for
                    // each direction.
                    var info = item.GetIPv4Statistics();
                    if (info.BytesReceived != 0) { received += info.BytesReceived; }
                    if (info.BytesSent != 0) { sent += info.BytesSent; }
                }

                long recv = received - NetSpeed.LastReived;
                long upsd = sent - NetSpeed.LastSent;

                // On the first tick both stored totals are still 0, so the rates are forced to 0
                // rather than reporting all bytes since boot.
                if (NetSpeed.LastReived == 0 && NetSpeed.LastSent == 0)
                {
                    recv = 0;
                    upsd = 0;
                }

                // Bytes per tick divided by 1024: 10240 bytes since the last tick gives 10.00.
                NetSpeed.UploadSpeedKbps = Math.Round(upsd * 1.0 / 1024, 2);
                NetSpeed.DownloadSpeedKbps = Math.Round(recv * 1.0 / 1024, 2);
                NetSpeed.LastReived = received;
                NetSpeed.LastSent = sent;
            }
        }
    }

    /// <summary>
    /// 系统计时器
    /// </summary>
    public class SystemTimer
    {
        Timer systemTimer;
        private object systemTimerLock = new object();

        public void Start()
        {
            systemTimer = new Timer();
            systemTimer.Elapsed += new ElapsedEventHandler(SystemTimer_Elapsed);
            // SysTimerInterval is in seconds, so 5 gives a 5000 ms timer.
            systemTimer.Interval = (SystemParam.SysTimerInterval * 1000);//间隔时间，单位为毫秒
            systemTimer.Enabled = true;
            GC.KeepAlive(systemTimer);
        }

        public void Stop()
        {
            if (systemTimer != null)
            {
                systemTimer.Enabled = false;
                systemTimer.Elapsed -= new ElapsedEventHandler(SystemTimer_Elapsed);
                systemTimer.Close();
                systemTimer = null;
            }
        }

        private void SystemTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (systemTimerLock)
            {
                // Each tick adds the same number of seconds the timer waits, so SysDate moves
                // forward at roughly real-time speed from whatever value it was given.
                DateConvert.SysDate = DateConvert.SysDate.AddSeconds(SystemParam.SysTimerInterval);
            }
        }
    }
}
