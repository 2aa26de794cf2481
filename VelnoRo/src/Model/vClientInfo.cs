using System;
using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 终端实时数据信息
    /// </summary>
    public class vClientInfo
    {
        /// <summary>
        /// 学校编码
        /// </summary>
        public Guid? school_id { get; set; }

        /// <summary>
        /// 教室编码
        /// </summary>
        public Guid? classroom_id { get; set; }

        /// <summary>
        /// 终端编码
        /// </summary>
        public Guid? terminal_id { get; set; }

        /// <summary>
        /// CPU使用率
        /// </summary>
        public float cpu_load { get; set; }

        /// <summary>
        /// 内存使用率
        /// </summary>
        public double memory_load { get; set; }

        /// <summary>
        /// CPU温度
        /// </summary>
        public float cpu_temperature { get; set; }

        /// <summary>
        /// 硬盘温度
        /// </summary>
        public float harddisk_temperature { get; set; }

        /// <summary>
        /// 上载带宽
        /// </summary>
        public double upload_speed { get; set; }

        /// <summary>
        /// 下载带宽
        /// </summary>
        public double download_speed { get; set; }

        /// <summary>
        /// 硬盘使用率
        /// </summary>
        public List<DiskInfo> harddisk_info { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_date { get; set; }
    }
}
