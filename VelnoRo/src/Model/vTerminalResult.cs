namespace VelnoRo.Model
{
    /// <summary>
    /// 终端设备返回记录类
    /// </summary>
    public class vTerminalResult
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
    }
}
