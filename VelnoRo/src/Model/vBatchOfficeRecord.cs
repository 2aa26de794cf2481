using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 批量传输办公系统记录
    /// </summary>
    public class vBatchOfficeRecord
    {
        /// <summary>
        /// 批量传输数据集合
        /// </summary>
        public List<vOfficeRecord> AddList { get; set; }
    }
}
