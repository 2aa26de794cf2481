namespace VelnoRo.Model
{
    /// <summary>
    /// 班级安装情况视图类
    /// </summary>
    public class vClassFull
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 展示文字
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 年级名称
        /// </summary>
        public string GradeName { get; set; }
        /// <summary>
        /// 班级名称
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// 安装设备统计
        /// </summary>
        public int TCount { get; set; }
        /// <summary>
        /// 教室编号
        /// </summary>
        public string ClassRoomID { get; set; }
        /// <summary>
        /// 教室名称
        /// </summary>
        public string ClassRoomName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public string Sort { get; set; }
    }
}
