using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 数据服务器（Packet）返回结果，result 为列表
    /// </summary>
    public class AbpResult<T>
    {
        public bool success { get; set; }

        public List<T> result { get; set; }
    }

    /// <summary>
    /// 数据服务器（Packet）返回结果，result 为一个值
    /// </summary>
    public class AbpResult2<T>
    {
        public bool success { get; set; }

        public T result { get; set; }
    }
}
