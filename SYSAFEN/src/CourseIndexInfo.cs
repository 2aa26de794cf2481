using VelnoRo.Model;
using System;

namespace SYSAFEN
{
    /// <summary>
    /// 读取课程节数
    /// </summary>
    public class CourseIndexInfo
    {
        /// <summary>
        /// 课程索引
        /// </summary>
        public int CourseIndex { get; set; }
        /// <summary>
        /// 类型0上课中  1 下课了  2 等下课
        /// </summary>
        public int Category { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// 调课参数类
    /// </summary>
    public class ChangeParameter
    {
        /// <summary>
        /// 调课天
        /// </summary>
        public DateTime ChangeDateTime { get; set; }
        /// <summary>
        /// 当前天
        /// </summary>
        public int Week { get; set; }
        /// <summary>
        /// 调课第几节
        /// </summary>
        public int? PeriodIndex { get; set; }
        /// <summary>
        /// 停课第几节
        /// </summary>
        public int startHalf { get; set; }
        /// <summary>
        /// 补课第几节
        /// </summary>
        public int Half { get; set; }
        /// <summary>
        /// 课程索引
        /// </summary>
        public int courseIndex { get; set; }
        /// <summary>
        /// 校历课程类型  1调课 2假期 
        /// </summary>
        public int SchoolCalendarndarType { get; set; } = 3;


    }
}
