namespace VelnoRo.Model
{
    /// <summary>
    /// vClassAdjust返回视图
    /// </summary>
    public class vClassAdjust
    {
        /// <summary>
        /// 班级编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string GradeClassName { get; set; }
    }
}
