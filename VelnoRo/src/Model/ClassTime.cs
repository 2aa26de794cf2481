namespace VelnoRo.Model
{
    /// <summary>
    /// 课堂时间
    /// </summary>
    public class ClassTime
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 第几节课 
        /// </summary>
        public int CourseIndex { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string OverTime { get; set; }
    }
}
