namespace VelnoRo.Model
{
    public class TerminalHeartbeat
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 日期，整形，如20151106
        /// </summary>
        public int IntDate { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 心跳次数
        /// </summary>
        public int HeartbeatNum { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public int Enabled { get; set; }

        /// <summary>
        /// 是否使用
        /// </summary>
        public int IsUsed { get; set; }

        /// <summary>
        /// 是否已上传
        /// </summary>
        public int IsUpload { get; set; }

    }
}
