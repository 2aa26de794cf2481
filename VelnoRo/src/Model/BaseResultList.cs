using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class BaseResultList<T>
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
        public List<T> Data { get; set; }

        /// <summary>
        /// 分页数据总数
        /// </summary>
        public int? DataCount { get; set; }
    }
}
