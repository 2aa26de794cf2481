namespace VelnoRo.Model
{
    /// <summary>
    /// 课时视图类
    /// </summary>
    public class vCourseView
    {
        /// <summary>
        /// 课时
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 上课时间
        /// </summary>
        public int course_index { get; set; }

        /// <summary>
        /// 上课开始时间
        /// </summary>
        public string class_time { get; set; }

        /// <summary>
        /// 上课结束时间
        /// </summary>
        public string over_time { get; set; }
    }
}
