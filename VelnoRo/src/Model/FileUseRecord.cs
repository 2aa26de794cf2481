using System;

namespace VelnoRo.Model
{
    public class FileUseRecord
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public string file_type { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string file_name { get; set; }

        /// <summary>
        /// 文件后缀
        /// </summary>
        public string file_suffix { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public string file_size { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string file_path { get; set; }

        /// <summary>
        /// 教师编号
        /// </summary>
        public string employee_id { get; set; }

        /// <summary>
        /// 教师姓名
        /// </summary>
        public string employee_name { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        public string school_id { get; set; }

        /// <summary>
        /// 学年编号
        /// </summary>
        public string annual_id { get; set; }

        /// <summary>
        /// 年级编号
        /// </summary>
        public string grade_id { get; set; }

        /// <summary>
        /// 班级编号
        /// </summary>
        public string class_adjust_id { get; set; }

        /// <summary>
        /// 教室编号
        /// </summary>
        public string class_room_id { get; set; }

        /// <summary>
        /// 终端编号
        /// </summary>
        public string terminal_id { get; set; }

        /// <summary>
        /// 课堂记录编号
        /// </summary>
        public string course_record_id { get; set; }

        /// <summary>
        /// 课程编号
        /// </summary>
        public string course_id { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string course_name { get; set; }

        /// <summary>
        /// 课时
        /// </summary>
        public int course_index { get; set; }

        /// <summary>
        /// 周次
        /// </summary>
        public int week_index { get; set; }

        /// <summary>
        /// 哈希值
        /// </summary>
        public string hash_code { get; set; }

        /// <summary>
        /// 上课日期
        /// </summary>
        public string use_date { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public string create_date { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string modify_date { get; set; }
    }
}
