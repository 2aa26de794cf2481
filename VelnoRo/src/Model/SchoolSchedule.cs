namespace VelnoRo.Model
{
    /// <summary>
    /// 学校作息
    /// </summary>
    public class SchoolSchedule
    {

        public string ID { get; set; }
        /// <summary>
        /// 学校编码
        /// </summary>
        public string schoolId { get; set; }

        /// <summary>
        /// 年级编码
        /// </summary>
        public string gradeId { get; set; }

        /// <summary>
        /// 学期开始日期：年月日，如20150831
        /// </summary>
        public string start { get; set; }

        /// <summary>
        /// 整型数值：0，全天上课；1，下午开始上课上课
        /// </summary>
        public int start_half { get; set; }

        /// <summary>
        /// 学期结束日期：年月日，如20160215
        /// </summary>
        public string end { get; set; }

        /// <summary>
        /// 整型数值：0，全天下课；1，上午结束上课
        /// </summary>
        public int end_half { get; set; }

        /// <summary>
        /// 调课日期，年月日，如20150912
        /// </summary>
        public string change_course { get; set; }

        /// <summary>
        /// 补课日期，年月日，如20150926
        /// </summary>
        public string change_date { get; set; }

        /// <summary>
        /// 该补课日期全天还是半天：0，全天；1，半天
        /// </summary>
        public int change_half { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

    }
}
