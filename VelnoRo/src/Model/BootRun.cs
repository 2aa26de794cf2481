using System;

namespace VelnoRo.Model
{
    public class BootRun
    {
        public int ID { get; set; }

        /// <summary>
        /// 开机类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 开机时间
        /// </summary>
        public string CreateDate { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remark { get; set; }
    }
}
