namespace VelnoRo.Model
{
    public class ClientInfo
    {
        public int ID { get; set; }

        /// <summary>
        /// CPU负载
        /// </summary>
        public float CpuLoad { get; set; }

        /// <summary>
        /// 内存负载
        /// </summary>
        public double MemoryLoad { get; set; }

        /// <summary>
        /// CPU温度
        /// </summary>
        public float CpuTemperature { get; set; }

        /// <summary>
        /// 硬盘温度
        /// </summary>
        public float HarddiskTemperature { get; set; }

        /// <summary>
        /// 上传速度
        /// </summary>
        public double UploadSpeed { get; set; }

        /// <summary>
        /// 下载速度
        /// </summary>
        public double DownloadSpeed { get; set; }

        /// <summary>
        /// 硬盘信息
        /// </summary>
        public string HarddiskInfo { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }
}
