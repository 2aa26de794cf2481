namespace VelnoRo.Model
{
    /// <summary>
    /// 服务端返回结果
    /// </summary>
    public class BaseResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 数据总数
        /// </summary>
        public int? DataCount { get; set; }
    }
}
