using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 批量新增网速记录信息
    /// </summary>
    public class vBatchSpeedRecord
    {
        /// <summary>
        /// 新增集合
        /// </summary>
        public List<vSpeedRecord> AddList { get; set; }
    }
}
