namespace VelnoRo.Model
{
    /// <summary>
    /// 网速记录信息
    /// </summary>
    public class vSpeedRecord
    {
        /// <summary>
        /// 终端记录编码
        /// </summary>
        public string TerminalInfoID { get; set; }

        /// <summary>
        /// 测速日期
        /// </summary>
        public string SpeedDate { get; set; }

        /// <summary>
        /// 下载速度
        /// </summary>
        public double DownloadSpeed { get; set; }

        /// <summary>
        /// 延迟
        /// </summary>
        public double Delayed { get; set; }

        /// <summary>
        /// 抖动
        /// </summary>
        public double Jitter { get; set; }

        /// <summary>
        /// 发送次数
        /// </summary>
        public int Request { get; set; }

        /// <summary>
        /// 丢包次数
        /// </summary>
        public int Loss { get; set; }
    }
}
