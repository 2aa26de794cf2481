namespace VelnoRo.Model
{
    public class TerminalHardwareInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 终端记录编号
        /// </summary>
        public string terminal_info_id { get; set; }

        /// <summary>
        /// 内存大小
        /// </summary>
        public string memory_size { get; set; }

        /// <summary>
        /// 内存制造商
        /// </summary>
        public string memory_manufacturer { get; set; }

        /// <summary>
        /// 硬盘信息
        /// </summary>
        public string disk_info { get; set; }

        /// <summary>
        /// CPU信息
        /// </summary>
        public string cpu_info { get; set; }

        /// <summary>
        /// CPU线程数
        /// </summary>
        public string cpu_thread { get; set; }

        /// <summary>
        /// 主板信息
        /// </summary>
        public string board_info { get; set; }

        /// <summary>
        /// BIOS信息
        /// </summary>
        public string bios_ver { get; set; }

        /// <summary>
        /// 显示适配器信息
        /// </summary>
        public string video_name { get; set; }

        /// <summary>
        /// 显示器名称
        /// </summary>
        public string monitor_name { get; set; }

        /// <summary>
        /// 显示器尺寸
        /// </summary>
        public string screen_size { get; set; }

        /// <summary>
        /// 存档信息
        /// </summary>
        public string IsArchive { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_date { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string modify_date { get; set; }
    }
}
