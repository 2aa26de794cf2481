namespace VelnoRo.Model
{
    /// <summary>
    /// vCourse返回视图
    /// </summary>
    public class vCourse
    {
        /// <summary>
        /// 课程编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName { get; set; }
    }
}
