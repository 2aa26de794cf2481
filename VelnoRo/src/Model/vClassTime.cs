namespace VelnoRo.Model
{
    /// <summary>
    /// 作息视图类
    /// </summary>
    public class vClassTime
    {
        /// <summary>
        /// 节次
        /// </summary>
        public int CourseIndex { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }
    }
}
